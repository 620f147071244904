using System;
using System.Globalization;
using System.Windows.Forms;

namespace TemplateEditor
{
	public partial class RecordEditor
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Highlight bar behind the active variable field line.
		/// </summary>
		private System.Windows.Forms.Panel VarSelectPanel;
		/// <summary>
		/// Highlight bar behind the active fixed field.
		/// </summary>
		private System.Windows.Forms.Panel FixSelectPanel;
		/// <summary>
		/// Modified indicator of the fixed fields.
		/// </summary>
		private ModMarcBox m_FixFieldModIndicator;

		public RecordEditor(CultureInfo ci)
		{
			InitializeComponent();
			m_CI = ci;
			m_SystemStringManager = new System.Resources.ResourceManager("TemplateEditor.SystemStrings", typeof(RecordEditor).Assembly);
			this.Activated += new EventHandler(OnEditorActivated);
			this.Deactivate += new EventHandler(OnEditorDeactivate);
			this.FormClosing += new FormClosingEventHandler(OnEditorClosing);
			this.Resize += new EventHandler(OnEditorResize);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.VarSelectPanel = new System.Windows.Forms.Panel();
			this.FixSelectPanel = new System.Windows.Forms.Panel();
			this.m_FixFieldModIndicator = new ModMarcBox();
			this.SuspendLayout();
			// 
			// VarSelectPanel
			// 
			this.VarSelectPanel.BackColor = System.Drawing.SystemColors.Highlight;
			this.VarSelectPanel.Name = "VarSelectPanel";
			this.VarSelectPanel.TabStop = false;
			this.VarSelectPanel.Visible = false;
			// 
			// FixSelectPanel
			// 
			this.FixSelectPanel.BackColor = System.Drawing.SystemColors.Highlight;
			this.FixSelectPanel.Name = "FixSelectPanel";
			this.FixSelectPanel.TabStop = false;
			this.FixSelectPanel.Visible = false;
			// 
			// m_FixFieldModIndicator
			// 
			this.m_FixFieldModIndicator.Name = "m_FixFieldModIndicator";
			this.m_FixFieldModIndicator.ReadOnly = true;
			this.m_FixFieldModIndicator.TabStop = false;
			this.m_FixFieldModIndicator.Visible = false;
			// 
			// RecordEditor
			// 
			// The name must stay "RecordEditor": AppDesktop finds editor windows by it.
			this.AutoScroll = true;
			this.Controls.Add(this.VarSelectPanel);
			this.Controls.Add(this.FixSelectPanel);
			this.Controls.Add(this.m_FixFieldModIndicator);
			this.Name = "RecordEditor";
			this.ResumeLayout(false);
		}
	}
}
