/*
 * Modal prompt that asks how to save. Its layout and text come from the form's resource file. Each
 * button ends the dialog with its own DialogResult: Local gives Yes, OnLine gives No, IDCANCEL
 * gives Cancel and CloseRecord gives Abort. The caller reads that result after ShowDialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using UtilityLib;

namespace TemplateEditor
{
	internal class SaveLocalOrOnlinePromptDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label PromptLabel;
		protected System.Windows.Forms.Button Local;
		protected System.Windows.Forms.Button OnLine;
		protected System.Windows.Forms.Button IDCANCEL;
		private System.Windows.Forms.Button CloseRecord;
		private System.ComponentModel.Container components;

		public SaveLocalOrOnlinePromptDlg()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent() 
		{
			System.Resources.ResourceManager oManager = new  System.Resources.ResourceManager(typeof(TemplateEditor.SaveLocalOrOnlinePromptDlg));
			this.IDCANCEL = new System.Windows.Forms.Button();
			this.Local = new System.Windows.Forms.Button();
			this.OnLine = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.CloseRecord = new System.Windows.Forms.Button();
			this.PromptLabel = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// IDCANCEL
			// 
			this.IDCANCEL.AccessibleDescription = oManager.GetString("IDCANCEL.AccessibleDescription");
			this.IDCANCEL.AccessibleName = oManager.GetString("IDCANCEL.AccessibleName");
			this.IDCANCEL.Anchor = ((System.Windows.Forms.AnchorStyles)(oManager.GetObject("IDCANCEL.Anchor")));
			this.IDCANCEL.BackgroundImage = ((System.Drawing.Image)(oManager.GetObject("IDCANCEL.BackgroundImage")));
			this.IDCANCEL.Cursor = System.Windows.Forms.Cursors.Default;
			this.IDCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.IDCANCEL.Dock = ((System.Windows.Forms.DockStyle)(oManager.GetObject("IDCANCEL.Dock")));
			this.IDCANCEL.Enabled = ((bool)(oManager.GetObject("IDCANCEL.Enabled")));
			this.IDCANCEL.FlatStyle = ((System.Windows.Forms.FlatStyle)(oManager.GetObject("IDCANCEL.FlatStyle")));
			this.IDCANCEL.Font = ((System.Drawing.Font)(oManager.GetObject("IDCANCEL.Font")));
			this.IDCANCEL.Image = ((System.Drawing.Image)(oManager.GetObject("IDCANCEL.Image")));
			this.IDCANCEL.ImageAlign = ((System.Drawing.ContentAlignment)(oManager.GetObject("IDCANCEL.ImageAlign")));
			this.IDCANCEL.ImageIndex = ((int)(oManager.GetObject("IDCANCEL.ImageIndex")));
			this.IDCANCEL.ImeMode = ((System.Windows.Forms.ImeMode)(oManager.GetObject("IDCANCEL.ImeMode")));
			this.IDCANCEL.Location = ((System.Drawing.Point)(oManager.GetObject("IDCANCEL.Location")));
			this.IDCANCEL.Name = "IDCANCEL";
			this.IDCANCEL.RightToLeft = ((System.Windows.Forms.RightToLeft)(oManager.GetObject("IDCANCEL.RightToLeft")));
			this.IDCANCEL.Size = ((System.Drawing.Size)(oManager.GetObject("IDCANCEL.Size")));
			this.IDCANCEL.TabIndex = ((int)(oManager.GetObject("IDCANCEL.TabIndex")));
			this.IDCANCEL.Text = oManager.GetString("IDCANCEL.Text");
			this.IDCANCEL.TextAlign = ((System.Drawing.ContentAlignment)(oManager.GetObject("IDCANCEL.TextAlign")));
			this.IDCANCEL.Visible = ((bool)(oManager.GetObject("IDCANCEL.Visible")));
			this.IDCANCEL.Click += new System.EventHandler(OnCancel);
			// 
			// Local
			// 
			this.Local.AccessibleDescription = oManager.GetString("Local.AccessibleDescription");
			this.Local.AccessibleName = oManager.GetString("Local.AccessibleName");
			this.Local.Anchor = ((System.Windows.Forms.AnchorStyles)(oManager.GetObject("Local.Anchor")));
			this.Local.BackgroundImage = ((System.Drawing.Image)(oManager.GetObject("Local.BackgroundImage")));
			this.Local.Cursor = System.Windows.Forms.Cursors.Default;
			this.Local.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.Local.Dock = ((System.Windows.Forms.DockStyle)(oManager.GetObject("Local.Dock")));
			this.Local.Enabled = ((bool)(oManager.GetObject("Local.Enabled")));
			this.Local.FlatStyle = ((System.Windows.Forms.FlatStyle)(oManager.GetObject("Local.FlatStyle")));
			this.Local.Font = ((System.Drawing.Font)(oManager.GetObject("Local.Font")));
			this.Local.Image = ((System.Drawing.Image)(oManager.GetObject("Local.Image")));
			this.Local.ImageAlign = ((System.Drawing.ContentAlignment)(oManager.GetObject("Local.ImageAlign")));
			this.Local.ImageIndex = ((int)(oManager.GetObject("Local.ImageIndex")));
			this.Local.ImeMode = ((System.Windows.Forms.ImeMode)(oManager.GetObject("Local.ImeMode")));
			this.Local.Location = ((System.Drawing.Point)(oManager.GetObject("Local.Location")));
			this.Local.Name = "Local";
			this.Local.RightToLeft = ((System.Windows.Forms.RightToLeft)(oManager.GetObject("Local.RightToLeft")));
			this.Local.Size = ((System.Drawing.Size)(oManager.GetObject("Local.Size")));
			this.Local.TabIndex = ((int)(oManager.GetObject("Local.TabIndex")));
			this.Local.Text = oManager.GetString("Local.Text");
			this.Local.TextAlign = ((System.Drawing.ContentAlignment)(oManager.GetObject("Local.TextAlign")));
			this.Local.Visible = ((bool)(oManager.GetObject("Local.Visible")));
			this.Local.Click += new System.EventHandler(OnSaveLocal);
			// 
			// OnLine
			// 
			this.OnLine.AccessibleDescription = oManager.GetString("OnLine.AccessibleDescription");
			this.OnLine.AccessibleName = oManager.GetString("OnLine.AccessibleName");
			this.OnLine.Anchor = ((System.Windows.Forms.AnchorStyles)(oManager.GetObject("OnLine.Anchor")));
			this.OnLine.BackgroundImage = ((System.Drawing.Image)(oManager.GetObject("OnLine.BackgroundImage")));
			this.OnLine.Cursor = System.Windows.Forms.Cursors.Default;
			this.OnLine.DialogResult = System.Windows.Forms.DialogResult.No;
			this.OnLine.Dock = ((System.Windows.Forms.DockStyle)(oManager.GetObject("OnLine.Dock")));
			this.OnLine.Enabled = ((bool)(oManager.GetObject("OnLine.Enabled")));
			this.OnLine.FlatStyle = ((System.Windows.Forms.FlatStyle)(oManager.GetObject("OnLine.FlatStyle")));
			this.OnLine.Font = ((System.Drawing.Font)(oManager.GetObject("OnLine.Font")));
			this.OnLine.Image = ((System.Drawing.Image)(oManager.GetObject("OnLine.Image")));
			this.OnLine.ImageAlign = ((System.Drawing.ContentAlignment)(oManager.GetObject("OnLine.ImageAlign")));
			this.OnLine.ImageIndex = ((int)(oManager.GetObject("OnLine.ImageIndex")));
			this.OnLine.ImeMode = ((System.Windows.Forms.ImeMode)(oManager.GetObject("OnLine.ImeMode")));
			this.OnLine.Location = ((System.Drawing.Point)(oManager.GetObject("OnLine.Location")));
			this.OnLine.Name = "OnLine";
			this.OnLine.RightToLeft = ((System.Windows.Forms.RightToLeft)(oManager.GetObject("OnLine.RightToLeft")));
			this.OnLine.Size = ((System.Drawing.Size)(oManager.GetObject("OnLine.Size")));
			this.OnLine.TabIndex = ((int)(oManager.GetObject("OnLine.TabIndex")));
			this.OnLine.Text = oManager.GetString("OnLine.Text");
			this.OnLine.TextAlign = ((System.Drawing.ContentAlignment)(oManager.GetObject("OnLine.TextAlign")));
			this.OnLine.Visible = ((bool)(oManager.GetObject("OnLine.Visible")));
			this.OnLine.Click += new System.EventHandler(OnSaveOnline);
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = oManager.GetString("panel1.AccessibleDescription");
			this.panel1.AccessibleName = oManager.GetString("panel1.AccessibleName");
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(oManager.GetObject("panel1.Anchor")));
			this.panel1.AutoScroll = ((bool)(oManager.GetObject("panel1.AutoScroll")));
			this.panel1.AutoScrollMargin = ((System.Drawing.Size)(oManager.GetObject("panel1.AutoScrollMargin")));
			this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(oManager.GetObject("panel1.AutoScrollMinSize")));
			this.panel1.BackgroundImage = ((System.Drawing.Image)(oManager.GetObject("panel1.BackgroundImage")));
			this.panel1.Controls.Add(this.IDCANCEL);
			this.panel1.Controls.Add(this.OnLine);
			this.panel1.Controls.Add(this.Local);
			this.panel1.Controls.Add(this.CloseRecord);
			this.panel1.Dock = ((System.Windows.Forms.DockStyle)(oManager.GetObject("panel1.Dock")));
			this.panel1.Enabled = ((bool)(oManager.GetObject("panel1.Enabled")));
			this.panel1.Font = ((System.Drawing.Font)(oManager.GetObject("panel1.Font")));
			this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(oManager.GetObject("panel1.ImeMode")));
			this.panel1.Location = ((System.Drawing.Point)(oManager.GetObject("panel1.Location")));
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(oManager.GetObject("panel1.RightToLeft")));
			this.panel1.Size = ((System.Drawing.Size)(oManager.GetObject("panel1.Size")));
			this.panel1.TabIndex = ((int)(oManager.GetObject("panel1.TabIndex")));
			this.panel1.Text = oManager.GetString("panel1.Text");
			this.panel1.Visible = ((bool)(oManager.GetObject("panel1.Visible")));
			// 
			// CloseRecord
			// 
			this.CloseRecord.AccessibleDescription = oManager.GetString("CloseRecord.AccessibleDescription");
			this.CloseRecord.AccessibleName = oManager.GetString("CloseRecord.AccessibleName");
			this.CloseRecord.Anchor = ((System.Windows.Forms.AnchorStyles)(oManager.GetObject("CloseRecord.Anchor")));
			this.CloseRecord.BackgroundImage = ((System.Drawing.Image)(oManager.GetObject("CloseRecord.BackgroundImage")));
			this.CloseRecord.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.CloseRecord.Dock = ((System.Windows.Forms.DockStyle)(oManager.GetObject("CloseRecord.Dock")));
			this.CloseRecord.Enabled = ((bool)(oManager.GetObject("CloseRecord.Enabled")));
			this.CloseRecord.FlatStyle = ((System.Windows.Forms.FlatStyle)(oManager.GetObject("CloseRecord.FlatStyle")));
			this.CloseRecord.Font = ((System.Drawing.Font)(oManager.GetObject("CloseRecord.Font")));
			this.CloseRecord.Image = ((System.Drawing.Image)(oManager.GetObject("CloseRecord.Image")));
			this.CloseRecord.ImageAlign = ((System.Drawing.ContentAlignment)(oManager.GetObject("CloseRecord.ImageAlign")));
			this.CloseRecord.ImageIndex = ((int)(oManager.GetObject("CloseRecord.ImageIndex")));
			this.CloseRecord.ImeMode = ((System.Windows.Forms.ImeMode)(oManager.GetObject("CloseRecord.ImeMode")));
			this.CloseRecord.Location = ((System.Drawing.Point)(oManager.GetObject("CloseRecord.Location")));
			this.CloseRecord.Name = "CloseRecord";
			this.CloseRecord.RightToLeft = ((System.Windows.Forms.RightToLeft)(oManager.GetObject("CloseRecord.RightToLeft")));
			this.CloseRecord.Size = ((System.Drawing.Size)(oManager.GetObject("CloseRecord.Size")));
			this.CloseRecord.TabIndex = ((int)(oManager.GetObject("CloseRecord.TabIndex")));
			this.CloseRecord.Text = oManager.GetString("CloseRecord.Text");
			this.CloseRecord.TextAlign = ((System.Drawing.ContentAlignment)(oManager.GetObject("CloseRecord.TextAlign")));
			this.CloseRecord.Visible = ((bool)(oManager.GetObject("CloseRecord.Visible")));
			this.CloseRecord.Click += new System.EventHandler(OnClose);
			// 
			// PromptLabel
			// 
			this.PromptLabel.AccessibleDescription = oManager.GetString("PromptLabel.AccessibleDescription");
			this.PromptLabel.AccessibleName = oManager.GetString("PromptLabel.AccessibleName");
			this.PromptLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(oManager.GetObject("PromptLabel.Anchor")));
			this.PromptLabel.AutoSize = ((bool)(oManager.GetObject("PromptLabel.AutoSize")));
			this.PromptLabel.Dock = ((System.Windows.Forms.DockStyle)(oManager.GetObject("PromptLabel.Dock")));
			this.PromptLabel.Enabled = ((bool)(oManager.GetObject("PromptLabel.Enabled")));
			this.PromptLabel.Font = ((System.Drawing.Font)(oManager.GetObject("PromptLabel.Font")));
			this.PromptLabel.Image = ((System.Drawing.Image)(oManager.GetObject("PromptLabel.Image")));
			this.PromptLabel.ImageAlign = ((System.Drawing.ContentAlignment)(oManager.GetObject("PromptLabel.ImageAlign")));
			this.PromptLabel.ImageIndex = ((int)(oManager.GetObject("PromptLabel.ImageIndex")));
			this.PromptLabel.ImeMode = ((System.Windows.Forms.ImeMode)(oManager.GetObject("PromptLabel.ImeMode")));
			this.PromptLabel.Location = ((System.Drawing.Point)(oManager.GetObject("PromptLabel.Location")));
			this.PromptLabel.Name = "PromptLabel";
			this.PromptLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(oManager.GetObject("PromptLabel.RightToLeft")));
			this.PromptLabel.Size = ((System.Drawing.Size)(oManager.GetObject("PromptLabel.Size")));
			this.PromptLabel.TabIndex = ((int)(oManager.GetObject("PromptLabel.TabIndex")));
			this.PromptLabel.Text = oManager.GetString("PromptLabel.Text");
			this.PromptLabel.TextAlign = ((System.Drawing.ContentAlignment)(oManager.GetObject("PromptLabel.TextAlign")));
			this.PromptLabel.Visible = ((bool)(oManager.GetObject("PromptLabel.Visible")));
			// 
			// $this
			// 
			this.AccessibleDescription = oManager.GetString("$this.AccessibleDescription");
			this.AccessibleName = oManager.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(oManager.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(oManager.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(oManager.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(oManager.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(oManager.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.IDCANCEL;
			this.ClientSize = ((System.Drawing.Size)(oManager.GetObject("$this.ClientSize")));
			this.Controls.Add(this.PromptLabel);
			this.Controls.Add(this.panel1);
			this.Enabled = ((bool)(oManager.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(oManager.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(oManager.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(oManager.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(oManager.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(oManager.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(oManager.GetObject("$this.MinimumSize")));
			this.Name = "SaveLocalOrOnlinePromptDlg";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(oManager.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(oManager.GetObject("$this.StartPosition")));
			this.Tag = "SaveLocalOrOnlinePromptDlg";
			this.Text = oManager.GetString("$this.Text");
			this.Load += new System.EventHandler(this.SaveLocalOrOnlinePromptDlg_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SaveLocalOrOnlinePromptDlg_HelpRequested);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Write-only; set this before showing the dialog to replace the resource-supplied prompt.
		/// </summary>
		public string LabelText 
		{
			set 
			{
				PromptLabel.Text = value;
			}
		}

		private void SaveLocalOrOnlinePromptDlg_Load(object sender, System.EventArgs e)
		{

		}

		private void SaveLocalOrOnlinePromptDlg_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// The form's Tag, set in InitializeComponent, serves as the help context key.
			ClientHelp.ShowContextHelp(this, this.Tag.ToString());
			hlpevent.Handled = true;
		}

		private void OnCancel(object sender, System.EventArgs e)
		{
			// Each handler repeats its button's DialogResult, so the mapping holds even if the
			// designer value changes.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void OnClose(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Abort;
			Close();
		}

		private void OnSaveLocal(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Yes;
			Close();
		}

		private void OnSaveOnline(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.No;
			Close();
		}
	}
}
