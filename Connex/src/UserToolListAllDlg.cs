/*
 * Shows user tools and their definitions in a two-column list view that can be sorted by column
 * and printed. Tool names and definition strings arrive as two parallel string collections. On
 * load, each definition is rewritten for display and added beside its tool name. Printing reads
 * the list view's current rows and uses a counter field to carry the position from one printed
 * page to the next.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using UtilityLib;
namespace Connex
{
	internal class UserToolListAllDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button IDHELP;
		private System.Windows.Forms.ListView UserToolsListView;
		private System.Windows.Forms.ColumnHeader UserToolHeader;
		private System.Windows.Forms.ColumnHeader DefinitionHeader;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		private Button PrintButton;
		private Button IDCANCEL;
		/// <summary>
		/// Entry i here and entry i of m_scItems form one row; the load loop counts by this
		/// collection, so m_scItems needs at least as many entries.
		/// </summary>
		StringCollection m_scTools;
		StringCollection m_scItems;
		char	m_Tab			= Convert.ToChar(Keys.Tab);
		/// <summary>
		/// Printed rows put the second column 180 units from the left margin, with a further stop
		/// 100 units after that.
		/// </summary>
		float [] m_fTabStops= {180.0f, 100.0f};
		Font	m_Font;
		/// <summary>
		/// Index of the next list row to print. PrintButton_Click resets it, and it advances across
		/// PrintPage calls, so each page resumes where the last one stopped.
		/// </summary>
		int		m_nPrintCount;

		public UserToolListAllDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the parameterless constructor, so the controls exist before the collections
		/// are stored.
		/// </summary>
		public UserToolListAllDlg(StringCollection scTools, StringCollection scItems):this()
		{
			m_scTools = scTools;
			m_scItems	= scItems;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserToolListAllDlg));
			this.panel1 = new System.Windows.Forms.Panel();
			this.IDHELP = new System.Windows.Forms.Button();
			this.PrintButton = new System.Windows.Forms.Button();
			this.IDCANCEL = new System.Windows.Forms.Button();
			this.UserToolsListView = new System.Windows.Forms.ListView();
			this.UserToolHeader = new System.Windows.Forms.ColumnHeader();
			this.DefinitionHeader = new System.Windows.Forms.ColumnHeader();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.IDHELP);
			this.panel1.Controls.Add(this.PrintButton);
			this.panel1.Controls.Add(this.IDCANCEL);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// IDHELP
			// 
			resources.ApplyResources(this.IDHELP, "IDHELP");
			this.IDHELP.Name = "IDHELP";
			this.IDHELP.Click += new System.EventHandler(this.IDHELP_Click);
			// 
			// PrintButton
			// 
			resources.ApplyResources(this.PrintButton, "PrintButton");
			this.PrintButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
			// 
			// IDCANCEL
			// 
			resources.ApplyResources(this.IDCANCEL, "IDCANCEL");
			this.IDCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.IDCANCEL.Name = "IDCANCEL";
			this.IDCANCEL.Click += new System.EventHandler(this.IDCANCEL_Click);
			// 
			// UserToolsListView
			// 
			resources.ApplyResources(this.UserToolsListView, "UserToolsListView");
			this.UserToolsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.UserToolHeader,
            this.DefinitionHeader});
			this.UserToolsListView.Name = "UserToolsListView";
			this.UserToolsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.UserToolsListView.UseCompatibleStateImageBehavior = false;
			this.UserToolsListView.View = System.Windows.Forms.View.Details;
			this.UserToolsListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.UserToolsListView_ColumnClick);
			// 
			// UserToolHeader
			// 
			resources.ApplyResources(this.UserToolHeader, "UserToolHeader");
			// 
			// DefinitionHeader
			// 
			resources.ApplyResources(this.DefinitionHeader, "DefinitionHeader");
			// 
			// UserToolListAllDlg
			// 
			this.AcceptButton = this.IDCANCEL;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.IDCANCEL;
			this.Controls.Add(this.UserToolsListView);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserToolListAllDlg";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Tag = "UserToolListAllDlg";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.UserToolListAllDlg_HelpRequested);
			this.Load += new System.EventHandler(this.UserToolListAllDlg_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void IDCANCEL_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void IDHELP_Click(object sender, System.EventArgs e)
		{
			ClientHelp.ShowContextHelp(this, this.Tag.ToString());
		}

		private void UserToolListAllDlg_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// The Tag set in InitializeComponent to the dialog's name is the help context key,
			// shared with the Help button.
			ClientHelp.ShowContextHelp(this, this.Tag.ToString());
			// Marks the F1 request handled so it is not passed on to a parent control.
			hlpevent.Handled = true;
		}

		private void UserToolListAllDlg_Load(object sender, System.EventArgs e)
		{
			UserToolsListView.ListViewItemSorter = new ListViewItemComparer();
			// If either collection is null, the list stays empty.
			if	( m_scTools != null	&&  m_scItems != null)
			{
				// parse TAG/DEFINITION:TOOLTIP string
				int nPos = -1;
				string sCharacter;
				string sCommand;
				string sMenuItem;
				sCharacter = AppDesktop.m_SystemResourceMgr.GetString("Character", AppDesktop.m_ci);
				sCommand = AppDesktop.m_SystemResourceMgr.GetString("Command", AppDesktop.m_ci);
				sMenuItem = AppDesktop.m_SystemResourceMgr.GetString("Menu Item", AppDesktop.m_ci);
				for	(int i = 0; i < m_scTools.Count; ++i)
				{
					string sDefinition = m_scItems[i];
					// Colons become spaces and the localized Command word becomes the Menu Item
					// word. For definitions starting with the Character word, only the text after
					// the last tab is kept; with Character word C, "C:x\ty" becomes "C x\ty" and
					// then "C y".
					sDefinition = sDefinition.Replace(':',' ');
					sDefinition = sDefinition.Replace(sCommand, sMenuItem);
					if (sDefinition.StartsWith(sCharacter))
					{
						// With no tab in the definition, it is kept as rewritten above.
						nPos = sDefinition.LastIndexOf('\t');
						if (nPos != -1 && nPos < sDefinition.Length + 1)
						{
							sDefinition = sCharacter + " " + sDefinition.Substring(nPos+1);
						}
					}
					UserToolsListView.Items.Add(new ListViewItem(new string [] {m_scTools[i], sDefinition}));
				}
			}
		}

		/// <summary>
		/// Each click flips between ascending and descending whichever column was clicked, then
		/// re-sorts with a new comparer for that column.
		/// </summary>
		private void UserToolsListView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Toggle the sort order.
			if ( UserToolsListView.Sorting == SortOrder.Ascending )
			{
				UserToolsListView.Sorting = SortOrder.Descending; 
			}
			else{
				UserToolsListView.Sorting = SortOrder.Ascending; 
			}
			// Create a comparer.
			UserToolsListView.ListViewItemSorter = new ListViewItemComparer(e.Column); 
			// Sort the items in the list view.
			UserToolsListView.Sort(); 
		}

		private void PrintButton_Click(object sender, System.EventArgs e)
		{
			m_nPrintCount = 0;
			// All printed lines, header included, use the list view's font face at a fixed 10
			// points.
			m_Font = new Font(UserToolsListView.Font.Name, 10);
			PrintDocument PrintDocument = new PrintDocument();
			PrintDocument.PrintPage += new PrintPageEventHandler(this.PrintDocument_PrintList);
			// Print raises PrintPage once per page until the handler sets HasMorePages to false.
			PrintDocument.Print();		
		}
		// print the list
		private void PrintDocument_PrintList(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
		{
			int nListCount = UserToolsListView.Items.Count;
			// Nothing is drawn when the list is empty or when no font was set up by
			// PrintButton_Click.
			if	(nListCount > 0 &&  m_Font != null && ev != null)
			{
				float fLinesPerPage = 0;
				float yPos = 0;
				float fLeftMargin = ev.MarginBounds.Left;
				float fTopMargin = ev.MarginBounds.Top;
				string sLine = null;
				StringFormat StringFormat = new StringFormat();
				StringFormat.SetTabStops(0.0f, m_fTabStops);
				// print header
				if	(m_nPrintCount == 0)
				{
					// The header is drawn only on the first page, while no row has been printed
					// yet, and without the tab-stop format. It then pushes the row area down by
					// two line heights.
					sLine = UserToolsListView.Columns[0].Text + m_Tab + m_Tab + UserToolsListView.Columns[1].Text;
					ev.Graphics.DrawString(sLine, m_Font, Brushes.Black, fLeftMargin, fTopMargin );
					// Lines per page come from the space left below the top. With a margin height
					// of 900, a top of 100 and 20-unit lines, the first page gets (900 - 140) / 20
					// = 38 rows, and later pages get (900 - 100) / 20 = 40.
					fTopMargin+= (m_Font.GetHeight(ev.Graphics) * 2);
				}
				// calc lines per page
				fLinesPerPage = (ev.MarginBounds.Height - fTopMargin) / m_Font.GetHeight(ev.Graphics);
				// print each line of the list for a page
				for ( int i=0; m_nPrintCount < nListCount && i < fLinesPerPage; i++ ) 
				{
					// create line text
					sLine = UserToolsListView.Items[m_nPrintCount].SubItems[0].Text + m_Tab + 
						UserToolsListView.Items[m_nPrintCount].SubItems[1].Text;

					// Row i lands one line below the top plus i lines, so no row overlaps the
					// header area.
					yPos = fTopMargin + (i + 1) * m_Font.GetHeight(ev.Graphics);
					ev.Graphics.DrawString(sLine, m_Font, Brushes.Black, fLeftMargin, yPos, StringFormat );
					// The shared counter moves forward per row, and the HasMorePages check below
					// reads it to decide whether Print calls this handler again for another page.
					m_nPrintCount++;
				}
				// page break
				if(m_nPrintCount < nListCount)
					ev.HasMorePages = true;
				else
					ev.HasMorePages = false;
			}
		}
	}
}
