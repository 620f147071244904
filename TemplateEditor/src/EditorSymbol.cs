/*
 * Shows an image loaded from an embedded resource of the executing assembly, and keeps the
 * resource name so that the same image can be reloaded before it is shown again.
 */
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using UtilityLib ;

namespace TemplateEditor
{
	public class EditorSymbol : System.Windows.Forms.PictureBox
	{
		protected string sImageName = "";


		public EditorSymbol()
		{

		}

		public void SetImage( string sImage )
		{
			sImageName = sImage ;

			Stream str = Assembly.GetExecutingAssembly().GetManifestResourceStream( sImage ) ;
			this.Image = Image.FromStream( str ) ;
			this.Show() ;
		}

		public void ShowSymbol()
		{
			// This reloads from the stored name, so it relies on an earlier SetImage call having
			// stored a resource name.
			SetImage( sImageName ) ;
			this.Show() ;
		}

		public void HideSymbol()
		{
			this.Hide() ;
		}
	}
}
