using System;
using System.Windows.Forms;

namespace ConnexionUISchema
{
	public class leaderFieldType1
	{
	}
}
