using System;
using System.Windows.Forms;

namespace App.Engine.UI
{
    public partial class PreferencesForm
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.m_tabPreferences = new System.Windows.Forms.TabControl();
            this.m_tabGeneral = new System.Windows.Forms.TabPage();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.chkRunOnStartup = new System.Windows.Forms.CheckBox();
            this.chkDashboard = new System.Windows.Forms.CheckBox();
            this.chkAutoShow = new System.Windows.Forms.CheckBox();
            this.chkResetSettings = new System.Windows.Forms.CheckBox();
            this.m_tabFonts = new System.Windows.Forms.TabPage();
            this.grbFont = new System.Windows.Forms.GroupBox();
            this.lblFontFamily = new System.Windows.Forms.Label();
            this.txtFontFamily = new System.Windows.Forms.TextBox();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.txtFontSize = new System.Windows.Forms.TextBox();
            this.lblFontColor = new System.Windows.Forms.Label();
            this.txtFontColor = new System.Windows.Forms.TextBox();
            this.lblFontStyle = new System.Windows.Forms.Label();
            this.txtFontStyle = new System.Windows.Forms.TextBox();
            this.btnFont = new System.Windows.Forms.Button();
            this.txtFontSample = new System.Windows.Forms.TextBox();
            this.m_tabBlocked = new System.Windows.Forms.TabPage();
            this.grbBlockedUsers = new System.Windows.Forms.GroupBox();
            this.lstBlockedUsers = new System.Windows.Forms.ListBox();
            this.btnUnblock = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.m_tabPreferences.SuspendLayout();
            this.m_tabGeneral.SuspendLayout();
            this.m_tabFonts.SuspendLayout();
            this.grbFont.SuspendLayout();
            this.m_tabBlocked.SuspendLayout();
            this.grbBlockedUsers.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tabPreferences
            // 
            this.m_tabPreferences.Controls.Add(this.m_tabGeneral);
            this.m_tabPreferences.Controls.Add(this.m_tabFonts);
            this.m_tabPreferences.Controls.Add(this.m_tabBlocked);
            this.m_tabPreferences.Location = new System.Drawing.Point(8, 8);
            this.m_tabPreferences.Name = "m_tabPreferences";
            this.m_tabPreferences.SelectedIndex = 0;
            this.m_tabPreferences.Size = new System.Drawing.Size(384, 264);
            this.m_tabPreferences.TabIndex = 0;
            this.m_tabPreferences.SelectedIndexChanged += new System.EventHandler(this.m_TabSelectedIndexChanged);
            // 
            // m_tabGeneral
            // 
            this.m_tabGeneral.Controls.Add(this.chkResetSettings);
            this.m_tabGeneral.Controls.Add(this.chkAutoShow);
            this.m_tabGeneral.Controls.Add(this.chkDashboard);
            this.m_tabGeneral.Controls.Add(this.chkRunOnStartup);
            this.m_tabGeneral.Controls.Add(this.lblInstructions);
            this.m_tabGeneral.Name = "m_tabGeneral";
            this.m_tabGeneral.Size = new System.Drawing.Size(376, 238);
            this.lblInstructions.Location = new System.Drawing.Point(8, 8);
            this.lblInstructions.Size = new System.Drawing.Size(360, 32);
            this.chkRunOnStartup.Location = new System.Drawing.Point(16, 48);
            this.chkRunOnStartup.Size = new System.Drawing.Size(352, 20);
            this.chkRunOnStartup.CheckedChanged += new System.EventHandler(this.chkRunOnStartup_CheckedChanged);
            this.chkDashboard.Location = new System.Drawing.Point(16, 72);
            this.chkDashboard.Size = new System.Drawing.Size(352, 20);
            this.chkDashboard.CheckedChanged += new System.EventHandler(this.chkDashboard_CheckedChanged);
            this.chkAutoShow.Location = new System.Drawing.Point(16, 96);
            this.chkAutoShow.Size = new System.Drawing.Size(352, 20);
            this.chkAutoShow.CheckedChanged += new System.EventHandler(this.chkAutoShow_CheckedChanged);
            this.chkResetSettings.Location = new System.Drawing.Point(16, 120);
            this.chkResetSettings.Size = new System.Drawing.Size(352, 20);
            this.chkResetSettings.CheckedChanged += new System.EventHandler(this.chkResetSettings_CheckedChanged);
            // 
            // m_tabFonts
            // 
            this.m_tabFonts.Controls.Add(this.grbFont);
            this.m_tabFonts.Name = "m_tabFonts";
            this.m_tabFonts.Size = new System.Drawing.Size(376, 238);
            this.grbFont.Controls.Add(this.txtFontSample);
            this.grbFont.Controls.Add(this.btnFont);
            this.grbFont.Controls.Add(this.txtFontStyle);
            this.grbFont.Controls.Add(this.lblFontStyle);
            this.grbFont.Controls.Add(this.txtFontColor);
            this.grbFont.Controls.Add(this.lblFontColor);
            this.grbFont.Controls.Add(this.txtFontSize);
            this.grbFont.Controls.Add(this.lblFontSize);
            this.grbFont.Controls.Add(this.txtFontFamily);
            this.grbFont.Controls.Add(this.lblFontFamily);
            this.grbFont.Location = new System.Drawing.Point(8, 8);
            this.grbFont.Size = new System.Drawing.Size(360, 224);
            this.lblFontFamily.Location = new System.Drawing.Point(12, 24);
            this.lblFontFamily.Size = new System.Drawing.Size(80, 16);
            this.txtFontFamily.Location = new System.Drawing.Point(96, 22);
            this.txtFontFamily.ReadOnly = true;
            this.txtFontFamily.Size = new System.Drawing.Size(160, 20);
            this.lblFontSize.Location = new System.Drawing.Point(12, 50);
            this.lblFontSize.Size = new System.Drawing.Size(80, 16);
            this.txtFontSize.Location = new System.Drawing.Point(96, 48);
            this.txtFontSize.ReadOnly = true;
            this.txtFontSize.Size = new System.Drawing.Size(60, 20);
            this.lblFontColor.Location = new System.Drawing.Point(12, 76);
            this.lblFontColor.Size = new System.Drawing.Size(80, 16);
            this.txtFontColor.Location = new System.Drawing.Point(96, 74);
            this.txtFontColor.ReadOnly = true;
            this.txtFontColor.Size = new System.Drawing.Size(160, 20);
            this.lblFontStyle.Location = new System.Drawing.Point(12, 102);
            this.lblFontStyle.Size = new System.Drawing.Size(80, 16);
            this.txtFontStyle.Location = new System.Drawing.Point(96, 100);
            this.txtFontStyle.ReadOnly = true;
            this.txtFontStyle.Size = new System.Drawing.Size(160, 20);
            this.btnFont.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnFont.Location = new System.Drawing.Point(264, 20);
            this.btnFont.Size = new System.Drawing.Size(80, 23);
            this.btnFont.Click += new System.EventHandler(this.getFont);
            this.txtFontSample.Location = new System.Drawing.Point(12, 130);
            this.txtFontSample.Multiline = true;
            this.txtFontSample.ReadOnly = true;
            this.txtFontSample.Size = new System.Drawing.Size(336, 80);
            // 
            // m_tabBlocked
            // 
            this.m_tabBlocked.Controls.Add(this.grbBlockedUsers);
            this.m_tabBlocked.Name = "m_tabBlocked";
            this.m_tabBlocked.Size = new System.Drawing.Size(376, 238);
            this.grbBlockedUsers.Controls.Add(this.btnUnblock);
            this.grbBlockedUsers.Controls.Add(this.lstBlockedUsers);
            this.grbBlockedUsers.Location = new System.Drawing.Point(8, 8);
            this.grbBlockedUsers.Size = new System.Drawing.Size(360, 224);
            this.lstBlockedUsers.Location = new System.Drawing.Point(12, 20);
            this.lstBlockedUsers.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstBlockedUsers.Size = new System.Drawing.Size(336, 160);
            this.lstBlockedUsers.SelectedIndexChanged += new System.EventHandler(this.lstBlockedUsers_SelectedIndexChanged);
            this.btnUnblock.Enabled = false;
            this.btnUnblock.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUnblock.Location = new System.Drawing.Point(268, 188);
            this.btnUnblock.Size = new System.Drawing.Size(80, 23);
            this.btnUnblock.Click += new System.EventHandler(this.btnUnblock_Click);
            // 
            // btnOK, btnCancel, btnApply
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Location = new System.Drawing.Point(152, 284);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Click += new System.EventHandler(this.m_OKButtonClick);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(234, 284);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Click += new System.EventHandler(this.m_CancelButtonClick);
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnApply.Location = new System.Drawing.Point(316, 284);
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Click += new System.EventHandler(this.m_ApplyButtonClick);
            // 
            // PreferencesForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 318);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.m_tabPreferences);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferencesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.btnDefault_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintEventHandler);
            this.m_tabPreferences.ResumeLayout(false);
            this.m_tabGeneral.ResumeLayout(false);
            this.m_tabFonts.ResumeLayout(false);
            this.grbFont.ResumeLayout(false);
            this.m_tabBlocked.ResumeLayout(false);
            this.grbBlockedUsers.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
