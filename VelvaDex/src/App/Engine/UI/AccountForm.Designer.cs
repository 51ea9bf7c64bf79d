using System;
using System.Windows.Forms;
using App.Controls;

namespace App.Engine.UI
{
	public partial class AccountForm
	{
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.nbWizard1 = new PagedTabControl();
			this.userInfoPage = new System.Windows.Forms.TabPage();
			this.licInfoPage = new System.Windows.Forms.TabPage();
			this.label25 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.txtemailAgain = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtPassConfirm = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.tbLicense = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.tbFirst = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbLast = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tbOrgName = new System.Windows.Forms.TextBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.ph4 = new LineDivider();
			this.lblFatalError = new System.Windows.Forms.Label();
			this.bPrev = new System.Windows.Forms.Button();
			this.bNext = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.hpNewAccount = new System.Windows.Forms.HelpProvider();
			this.nbWizard1.SuspendLayout();
			this.userInfoPage.SuspendLayout();
			this.licInfoPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// nbWizard1
			// 
			this.nbWizard1.Controls.Add(this.userInfoPage);
			this.nbWizard1.Controls.Add(this.licInfoPage);
			this.nbWizard1.Location = new System.Drawing.Point(0, 0);
			this.nbWizard1.Name = "nbWizard1";
			this.nbWizard1.Size = new System.Drawing.Size(480, 332);
			// 
			// userInfoPage
			// 
			this.userInfoPage.Controls.Add(this.label25);
			this.userInfoPage.Controls.Add(this.label2);
			this.userInfoPage.Controls.Add(this.Label3);
			this.userInfoPage.Controls.Add(this.txtEmail);
			this.userInfoPage.Controls.Add(this.label23);
			this.userInfoPage.Controls.Add(this.txtemailAgain);
			this.userInfoPage.Controls.Add(this.label5);
			this.userInfoPage.Controls.Add(this.txtPassword);
			this.userInfoPage.Controls.Add(this.label10);
			this.userInfoPage.Controls.Add(this.txtPassConfirm);
			this.userInfoPage.Controls.Add(this.label6);
			this.userInfoPage.Controls.Add(this.Label4);
			this.userInfoPage.Controls.Add(this.tbLicense);
			this.userInfoPage.Controls.Add(this.linkLabel1);
			this.userInfoPage.Controls.Add(this.label8);
			this.userInfoPage.Controls.Add(this.label9);
			this.userInfoPage.Controls.Add(this.tbFirst);
			this.userInfoPage.Controls.Add(this.label1);
			this.userInfoPage.Controls.Add(this.tbLast);
			this.userInfoPage.Controls.Add(this.label7);
			this.userInfoPage.Controls.Add(this.tbOrgName);
			this.userInfoPage.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.userInfoPage.Name = "userInfoPage";
			this.userInfoPage.Size = new System.Drawing.Size(472, 318);
			this.label25.Location = new System.Drawing.Point(16, 10);
			this.label25.Size = new System.Drawing.Size(440, 16);
			this.label25.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(16, 38);
			this.label2.Size = new System.Drawing.Size(440, 16);
			this.label2.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.Label3.Location = new System.Drawing.Point(24, 62);
			this.Label3.Size = new System.Drawing.Size(120, 16);
			this.txtEmail.Location = new System.Drawing.Point(152, 60);
			this.txtEmail.Size = new System.Drawing.Size(200, 20);
			this.label23.Location = new System.Drawing.Point(24, 86);
			this.label23.Size = new System.Drawing.Size(120, 16);
			this.txtemailAgain.Location = new System.Drawing.Point(152, 84);
			this.txtemailAgain.Size = new System.Drawing.Size(200, 20);
			this.label5.Location = new System.Drawing.Point(24, 110);
			this.label5.Size = new System.Drawing.Size(120, 16);
			this.txtPassword.Location = new System.Drawing.Point(152, 108);
			this.txtPassword.Size = new System.Drawing.Size(200, 20);
			this.txtPassword.PasswordChar = '*';
			this.label10.Location = new System.Drawing.Point(24, 134);
			this.label10.Size = new System.Drawing.Size(120, 16);
			this.txtPassConfirm.Location = new System.Drawing.Point(152, 132);
			this.txtPassConfirm.Size = new System.Drawing.Size(200, 20);
			this.txtPassConfirm.PasswordChar = '*';
			this.label6.Location = new System.Drawing.Point(16, 162);
			this.label6.Size = new System.Drawing.Size(440, 16);
			this.label6.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.Label4.Location = new System.Drawing.Point(24, 186);
			this.Label4.Size = new System.Drawing.Size(120, 16);
			this.tbLicense.Location = new System.Drawing.Point(152, 184);
			this.tbLicense.Size = new System.Drawing.Size(200, 20);
			this.label8.Location = new System.Drawing.Point(16, 234);
			this.label8.Size = new System.Drawing.Size(440, 16);
			this.label8.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.label9.Location = new System.Drawing.Point(24, 258);
			this.label9.Size = new System.Drawing.Size(120, 16);
			this.tbFirst.Location = new System.Drawing.Point(152, 256);
			this.tbFirst.Size = new System.Drawing.Size(200, 20);
			this.label1.Location = new System.Drawing.Point(24, 282);
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.tbLast.Location = new System.Drawing.Point(152, 280);
			this.tbLast.Size = new System.Drawing.Size(200, 20);
			this.label7.Location = new System.Drawing.Point(24, 306);
			this.label7.Size = new System.Drawing.Size(120, 16);
			this.tbOrgName.Location = new System.Drawing.Point(152, 304);
			this.tbOrgName.Size = new System.Drawing.Size(200, 20);
			this.label25.Click += new System.EventHandler(this.turnOnMouseOverDescriptions);
			this.txtEmail.MouseEnter += new System.EventHandler(this.txtEmail_MouseEnter);
			this.linkLabel1.Location = new System.Drawing.Point(152, 208);
			this.linkLabel1.Size = new System.Drawing.Size(200, 16);
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_Clicked);
			// 
			// licInfoPage
			// 
			this.licInfoPage.Controls.Add(this.label12);
			this.licInfoPage.Controls.Add(this.label13);
			this.licInfoPage.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.licInfoPage.Name = "licInfoPage";
			this.licInfoPage.Size = new System.Drawing.Size(472, 318);
			this.label13.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.label13.Location = new System.Drawing.Point(16, 16);
			this.label13.Size = new System.Drawing.Size(440, 24);
			this.label12.Location = new System.Drawing.Point(16, 48);
			this.label12.Size = new System.Drawing.Size(440, 120);
			// 
			// ph4, lblFatalError
			// 
			this.ph4.Location = new System.Drawing.Point(0, 336);
			this.ph4.Name = "ph4";
			this.ph4.Size = new System.Drawing.Size(480, 2);
			this.lblFatalError.BackColor = System.Drawing.Color.Transparent;
			this.lblFatalError.Location = new System.Drawing.Point(16, 352);
			this.lblFatalError.Size = new System.Drawing.Size(120, 16);
			this.bPrev.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bPrev.Location = new System.Drawing.Point(232, 348);
			this.bPrev.Size = new System.Drawing.Size(75, 23);
			this.bPrev.TabIndex = 1;
			this.bPrev.Click += new System.EventHandler(this.bPrev_Click);
			this.bNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bNext.Location = new System.Drawing.Point(312, 348);
			this.bNext.Size = new System.Drawing.Size(75, 23);
			this.bNext.TabIndex = 2;
			this.bNext.Click += new System.EventHandler(this.bNext_Click);
			this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bCancel.Location = new System.Drawing.Point(392, 348);
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 3;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			this.bPrev.Enabled = false;
			// 
			// AccountForm
			// 
			this.AcceptButton = this.bNext;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(480, 380);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bNext);
			this.Controls.Add(this.bPrev);
			this.Controls.Add(this.lblFatalError);
			this.Controls.Add(this.ph4);
			this.Controls.Add(this.nbWizard1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AccountForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.AccountForm_Paint);
			this.nbWizard1.ResumeLayout(false);
			this.userInfoPage.ResumeLayout(false);
			this.licInfoPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
