using System;
using System.Windows.Forms;
using Localization;

namespace App.Engine.UI
{
	/// <summary>The contacts window: the person tree of the logged-on user.</summary>
	public class ConnectForm : System.Windows.Forms.Form
	{
		private PersonTree personTree;

		public ConnectForm()
		{
			personTree = new PersonTree();
			personTree.Dock = DockStyle.Fill;
			Controls.Add(personTree);
			ClientSize = new System.Drawing.Size(260, 400);
			StartPosition = FormStartPosition.CenterScreen;
			Text = LocalizedStrings.Instance().get_Text118().Replace("&", "");
		}

		public void RefreshChannels()
		{
			personTree.RebuildTree();
		}
	}
}
