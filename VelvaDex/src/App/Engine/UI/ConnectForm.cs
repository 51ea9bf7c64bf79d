using System;
using System.Drawing;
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
			LocalizedStrings strings = LocalizedStrings.Instance();
			personTree = new PersonTree();
			personTree.Dock = DockStyle.Fill;
			Controls.Add(personTree);
			Menu = new MainMenu(new MenuItem[] {
				new MenuItem(strings.GetContactsMenuGroups(), new MenuItem[] { new MenuItem(strings.GetContactsMenuGroupsAdd(), new EventHandler(OnNewGroupClick)) }) });
			ClientSize = new System.Drawing.Size(260, 400);
			StartPosition = FormStartPosition.CenterScreen;
			Text = strings.GetMyContactsMenuText().Replace("&", "");
		}

		public void RefreshChannels()
		{
			personTree.RebuildTree();
		}

		/// <summary>Asks for the name of a new group and adds it in the group view.</summary>
		private void OnNewGroupClick(object sender, EventArgs e)
		{
			LocalizedStrings strings = LocalizedStrings.Instance();
			MessageForm form = new MessageForm(strings.GetNewGroupTitle(), strings.GetNewGroupCaption(), false);
			TextBox name = new TextBox();
			name.Location = new Point(8, 32);
			name.Size = new Size(368, 20);
			form.Controls.Add(name);
			name.BringToFront();
			form.AddButton(strings.CancelButton, DialogResult.Cancel, false, true);
			form.AddButton(strings.OkButton, DialogResult.OK, true, false);
			if (form.ShowDialog(this) == DialogResult.OK && name.Text.Trim().Length > 0)
			{
				if (!personTree.IsEditing())
				{
					personTree.SetEditMode(true);
				}
				if (personTree.LabelExists(name.Text.Trim()))
				{
					MessageBox.Show(strings.GetContactsErrorGroupExists());
				}
				else
				{
					personTree.AddNode(name.Text.Trim(), true);
				}
			}
			form.Dispose();
		}
	}
}
