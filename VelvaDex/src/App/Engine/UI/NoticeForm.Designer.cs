namespace App.Engine.UI
{
  using System.Windows.Forms;

  public partial class NoticeForm
  {
    #region Initialize Components
    private void InitializeComponent()
    {
      this.gbForm = new System.Windows.Forms.GroupBox();
      this.lblMessage = new System.Windows.Forms.Label();
      this.btnOK = new System.Windows.Forms.Button();
      this.gbForm.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbForm
      // 
      this.gbForm.Controls.Add(this.lblMessage);
      this.gbForm.Location = new System.Drawing.Point(8, 0);
      this.gbForm.Name = "gbForm";
      this.gbForm.Size = new System.Drawing.Size(376, 88);
      this.gbForm.TabIndex = 0;
      this.gbForm.TabStop = false;
      // 
      // lblMessage
      // 
      this.lblMessage.Location = new System.Drawing.Point(8, 16);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new System.Drawing.Size(360, 64);
      this.lblMessage.TabIndex = 0;
      // 
      // btnOK
      // 
      this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnOK.Location = new System.Drawing.Point(309, 100);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 1;
      this.btnOK.Click += new System.EventHandler(this.btnForm_Click);
      // 
      // NoticeForm
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.ClientSize = new System.Drawing.Size(392, 132);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.gbForm);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "NoticeForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.NoticeForm_Paint);
      this.gbForm.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
