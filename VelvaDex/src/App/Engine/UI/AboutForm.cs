using System;
using System.Drawing;
using System.Windows.Forms;
using Localization;

namespace App.Engine.UI
{
	/// <summary>Product name and version, copyright and trademark notes.</summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		public AboutForm()
		{
			LocalizedStrings strings = LocalizedStrings.Instance();
			Label info = new Label();
			info.Location = new Point(16, 16);
			info.Size = new Size(360, 120);
			info.Text = Application.ProductName + " " + Application.ProductVersion + Environment.NewLine + Environment.NewLine
				+ strings.GetAboutCopyright() + Environment.NewLine + Environment.NewLine + strings.GetAboutAssemblyInfo();
			Button ok = new Button();
			ok.DialogResult = DialogResult.OK;
			ok.FlatStyle = FlatStyle.System;
			ok.Location = new Point(301, 144);
			ok.Size = new Size(75, 23);
			ok.Text = strings.OkButton;
			ok.Click += new EventHandler(OnOkClick);
			Controls.Add(info);
			Controls.Add(ok);
			AcceptButton = ok;
			CancelButton = ok;
			BackColor = SystemColors.ControlLightLight;
			ClientSize = new Size(392, 180);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = strings.GetAboutTitle();
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
