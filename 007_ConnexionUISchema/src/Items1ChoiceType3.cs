using System;
using System.Windows.Forms;

namespace ConnexionUISchema
{
	public enum Items1ChoiceType3
	{
	}
}
