using System;
using System.Windows.Forms;
using App.Controls;

namespace App.Engine.UI
{
	public partial class FolderPickerForm
	{
	#region Generated dialog code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.LabelTop = new System.Windows.Forms.Label();
			this.FolderLabel = new System.Windows.Forms.Label();
			this.RadioRemote = new System.Windows.Forms.RadioButton();
			this.RadioLocal = new System.Windows.Forms.RadioButton();
			this.RadioCustom = new System.Windows.Forms.RadioButton();
			this.TargetFolder = new System.Windows.Forms.TextBox();
			this.TargetBrowse = new System.Windows.Forms.Button();
			this.cbDontAskAgain = new System.Windows.Forms.CheckBox();
			this.Divider = new LineDivider();
			this.Help = new System.Windows.Forms.Button();
			this.Ok = new System.Windows.Forms.Button();
			this.FolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
			this.HelpProvider = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// LabelTop
			// 
			this.LabelTop.Location = new System.Drawing.Point(16, 8);
			this.LabelTop.Name = "LabelTop";
			this.LabelTop.Size = new System.Drawing.Size(408, 48);
			this.LabelTop.TabIndex = 0;
			// 
			// FolderLabel
			// 
			this.FolderLabel.Location = new System.Drawing.Point(16, 60);
			this.FolderLabel.Name = "FolderLabel";
			this.FolderLabel.Size = new System.Drawing.Size(408, 16);
			this.FolderLabel.TabIndex = 1;
			// 
			// RadioRemote
			// 
			this.RadioRemote.Location = new System.Drawing.Point(32, 80);
			this.RadioRemote.Name = "RadioRemote";
			this.RadioRemote.Size = new System.Drawing.Size(392, 20);
			this.RadioRemote.TabIndex = 2;
			this.RadioRemote.CheckedChanged += new System.EventHandler(this.ShowOpDialog_CheckedChanged);
			// 
			// RadioLocal
			// 
			this.RadioLocal.Checked = true;
			this.RadioLocal.Location = new System.Drawing.Point(32, 100);
			this.RadioLocal.Name = "RadioLocal";
			this.RadioLocal.Size = new System.Drawing.Size(392, 20);
			this.RadioLocal.TabIndex = 3;
			this.RadioLocal.TabStop = true;
			this.RadioLocal.CheckedChanged += new System.EventHandler(this.ShowOpDialog_CheckedChanged);
			// 
			// RadioCustom
			// 
			this.RadioCustom.Location = new System.Drawing.Point(32, 120);
			this.RadioCustom.Name = "RadioCustom";
			this.RadioCustom.Size = new System.Drawing.Size(392, 20);
			this.RadioCustom.TabIndex = 4;
			this.RadioCustom.CheckedChanged += new System.EventHandler(this.ShowOpDialog_CheckedChanged);
			// 
			// TargetFolder
			// 
			this.TargetFolder.Enabled = false;
			this.TargetFolder.Location = new System.Drawing.Point(48, 144);
			this.TargetFolder.Name = "TargetFolder";
			this.TargetFolder.Size = new System.Drawing.Size(288, 20);
			this.TargetFolder.TabIndex = 5;
			this.TargetFolder.TextChanged += new System.EventHandler(this.TargetFolder_TextChanged);
			// 
			// TargetBrowse
			// 
			this.TargetBrowse.Enabled = false;
			this.TargetBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.TargetBrowse.Location = new System.Drawing.Point(344, 142);
			this.TargetBrowse.Name = "TargetBrowse";
			this.TargetBrowse.Size = new System.Drawing.Size(80, 23);
			this.TargetBrowse.TabIndex = 6;
			this.TargetBrowse.Click += new System.EventHandler(this.FolderBrowse_Click);
			// 
			// cbDontAskAgain
			// 
			this.cbDontAskAgain.Enabled = false;
			this.cbDontAskAgain.Location = new System.Drawing.Point(48, 170);
			this.cbDontAskAgain.Name = "cbDontAskAgain";
			this.cbDontAskAgain.Size = new System.Drawing.Size(376, 20);
			this.cbDontAskAgain.TabIndex = 7;
			// 
			// Divider
			// 
			this.Divider.Location = new System.Drawing.Point(0, 200);
			this.Divider.Name = "Divider";
			this.Divider.Size = new System.Drawing.Size(460, 2);
			this.Divider.TabIndex = 8;
			// 
			// Help
			// 
			this.Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Help.Location = new System.Drawing.Point(16, 212);
			this.Help.Name = "Help";
			this.Help.Size = new System.Drawing.Size(75, 23);
			this.Help.TabIndex = 10;
			this.Help.Click += new System.EventHandler(this.Help_Click);
			// 
			// Ok
			// 
			this.Ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Ok.Location = new System.Drawing.Point(349, 212);
			this.Ok.Name = "Ok";
			this.Ok.Size = new System.Drawing.Size(75, 23);
			this.Ok.TabIndex = 9;
			this.Ok.Text = "OK";
			this.Ok.Click += new System.EventHandler(this.Ok_Click);
			// 
			// FolderPickerForm
			// 
			this.AcceptButton = this.Ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(440, 247);
			this.Controls.Add(this.Ok);
			this.Controls.Add(this.Help);
			this.Controls.Add(this.Divider);
			this.Controls.Add(this.cbDontAskAgain);
			this.Controls.Add(this.TargetBrowse);
			this.Controls.Add(this.TargetFolder);
			this.Controls.Add(this.RadioCustom);
			this.Controls.Add(this.RadioLocal);
			this.Controls.Add(this.RadioRemote);
			this.Controls.Add(this.FolderLabel);
			this.Controls.Add(this.LabelTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FolderPickerForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FolderPickerForm_Paint);
			this.ResumeLayout(false);
		}

	#endregion
	}
}
