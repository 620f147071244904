using System;
using System.Windows.Forms;

namespace ConnexionUISchema
{
	public class v1100FieldType
	{
	}
}
