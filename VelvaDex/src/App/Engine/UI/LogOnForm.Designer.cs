namespace App.Engine.UI
{
  using System.Windows.Forms;
  using App.Controls;
  using App.Directory.Common;
  using Chat.Engine;

  public partial class LogOnForm
  {
    private ConfigRecord _ResponseFromLogin;

    #region Initialize Components
    private void Initialize()
    {
      this.lblUserID = new System.Windows.Forms.Label();
      this.cboUserId = new System.Windows.Forms.ComboBox();
      this.lblPassword = new System.Windows.Forms.Label();
      this.pwdPassword = new System.Windows.Forms.TextBox();
      this.chkRememberPassword = new System.Windows.Forms.CheckBox();
      this.dividerLine = new LineDivider();
      this.btnLogin = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.SuspendLayout();
      // 
      // lblUserID
      // 
      this.lblUserID.Location = new System.Drawing.Point(16, 18);
      this.lblUserID.Name = "lblUserID";
      this.lblUserID.Size = new System.Drawing.Size(88, 16);
      this.lblUserID.TabIndex = 0;
      // 
      // cboUserId
      // 
      this.cboUserId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboUserId.Location = new System.Drawing.Point(112, 16);
      this.cboUserId.Name = "cboUserId";
      this.cboUserId.Size = new System.Drawing.Size(192, 21);
      this.cboUserId.TabIndex = 1;
      // 
      // lblPassword
      // 
      this.lblPassword.Location = new System.Drawing.Point(16, 50);
      this.lblPassword.Name = "lblPassword";
      this.lblPassword.Size = new System.Drawing.Size(88, 16);
      this.lblPassword.TabIndex = 2;
      // 
      // pwdPassword
      // 
      this.pwdPassword.Location = new System.Drawing.Point(112, 48);
      this.pwdPassword.Name = "pwdPassword";
      this.pwdPassword.PasswordChar = '*';
      this.pwdPassword.Size = new System.Drawing.Size(192, 20);
      this.pwdPassword.TabIndex = 3;
      // 
      // chkRememberPassword
      // 
      this.chkRememberPassword.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.chkRememberPassword.Location = new System.Drawing.Point(112, 76);
      this.chkRememberPassword.Name = "chkRememberPassword";
      this.chkRememberPassword.Size = new System.Drawing.Size(192, 20);
      this.chkRememberPassword.TabIndex = 4;
      // 
      // dividerLine
      // 
      this.dividerLine.Location = new System.Drawing.Point(0, 108);
      this.dividerLine.Name = "dividerLine";
      this.dividerLine.Size = new System.Drawing.Size(400, 2);
      this.dividerLine.TabIndex = 5;
      // 
      // btnLogin
      // 
      this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnLogin.Location = new System.Drawing.Point(148, 120);
      this.btnLogin.Name = "btnLogin";
      this.btnLogin.Size = new System.Drawing.Size(75, 23);
      this.btnLogin.TabIndex = 6;
      this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnCancel.Location = new System.Drawing.Point(229, 120);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 7;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // LogOnForm
      // 
      this.AcceptButton = this.btnLogin;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.ClientSize = new System.Drawing.Size(320, 156);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnLogin);
      this.Controls.Add(this.dividerLine);
      this.Controls.Add(this.chkRememberPassword);
      this.Controls.Add(this.pwdPassword);
      this.Controls.Add(this.lblPassword);
      this.Controls.Add(this.cboUserId);
      this.Controls.Add(this.lblUserID);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "LogOnForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Load += new System.EventHandler(this.Login_Load);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.LogOnForm_Paint);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
