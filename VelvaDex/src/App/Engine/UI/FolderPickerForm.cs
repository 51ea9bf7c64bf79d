/*
 * Shows a modal dialog that asks where a named source should come from: remote, local, or a custom
 * folder that the user types or browses to. The caller sets the source with SetSource, shows the
 * dialog, and after OK reads SelectedFolder, ReturnOption and ReturnDontAskAgain. The radio and
 * text handlers turn OK on only when the current choice is complete. A custom folder is confirmed
 * in a second dialog unless the user settings suppress that prompt.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using Localization;
using App.Controls;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using Chat.Engine;
using Engine.Config;
using System.IO;

namespace App.Engine.UI
{
	public partial class FolderPickerForm : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Undefined is the result for a custom folder, and Local is the default.
		/// </summary>
		internal enum SourceMode
		{
			Undefined = 0,
			Remote = 1,
			Local = 2
		}
		
	#region Controls
		
		private LineDivider Divider;
		private System.Windows.Forms.FolderBrowserDialog FolderBrowser;
		private System.Windows.Forms.Button Ok;
		private System.Windows.Forms.Label LabelTop;
		private System.Windows.Forms.ToolTip _toolTip;
		private System.Windows.Forms.RadioButton RadioCustom;
		private System.Windows.Forms.Label FolderLabel;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton RadioRemote;
		private System.Windows.Forms.RadioButton RadioLocal;
		private System.Windows.Forms.TextBox TargetFolder;
		private System.Windows.Forms.Button TargetBrowse;
		private System.Windows.Forms.CheckBox cbDontAskAgain;
		private System.Windows.Forms.HelpProvider HelpProvider;
		private System.Windows.Forms.Button Help;
		
	#endregion

		/// <summary>
		/// Set only when the custom option is accepted, so it stays null for the remote and local
		/// choices.
		/// </summary>
		private string sFolder;
		private SourceMode returnOption;
		private bool bReturnDontAskAgain;
		private string sSourceName;
		private LocalizedStrings _strings;
		/// <summary>
		/// Passed to the chat window when Help is clicked.
		/// </summary>
		private System.Guid sSpecialID;
		private System.Drawing.Bitmap _Logo;

		internal string SelectedFolder
		{
			get { return sFolder; }
		}

		internal SourceMode ReturnOption
		{
			get { return returnOption; }
		}

		internal bool ReturnDontAskAgain
		{
			get { return bReturnDontAskAgain; }
		}
	
		/// <summary>
		/// Creates the dialog box
		/// </summary>
		public FolderPickerForm()
		{
			_strings = LocalizedStrings.Instance();
			System.Resources.ResourceManager rm = new System.Resources.ResourceManager(ResourceNames.BaseName, Assembly.GetExecutingAssembly() );
			this.Icon = (System.Drawing.Icon)(rm.GetObject(ResourceNames.FormIcon));
			_Logo = (System.Drawing.Bitmap)(rm.GetObject(ResourceNames.Logo));
		
			InitializeComponent();

			HelpProvider.HelpNamespace = AppState.GetHelpUrl() + "010";
			HelpProvider.SetShowHelp(this, true);
			
			// Holds unless OK is accepted, so a closed or cancelled dialog still reports Local;
			// callers should check DialogResult first.
			returnOption = SourceMode.Local;
			bReturnDontAskAgain = false;
			
			SetText();
		}
		
		
		
	#region Generated dialog code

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
		
		/// <summary>
		/// The sFolder parameter hides the field, so this call only affects the label text and
		/// leaves SelectedFolder unchanged.
		/// </summary>
		internal void SetSource(string sName, string sFolder, System.Guid idIndex)
		{
			sSpecialID = idIndex;
			sSourceName = sName;
			// The invitation format receives the name as argument 0 and the folder as argument 1.
			LabelTop.Text = string.Format(_strings.GetInvitationText(),  sName, sFolder);
		}
		
		private void SetText()
		{
			FolderLabel.Text = _strings.FolderLabelText;
			RadioCustom.Text = _strings.CustomOptionText;
			RadioRemote.Text = _strings.RemoteOptionText;
			RadioLocal.Text = _strings.LocalOptionText;
			TargetBrowse.Text = _strings.BrowseText;
			cbDontAskAgain.Text = _strings.DontAskAgainText;
			
			FolderBrowser.Description = _strings.FolderBrowserDescription;
			
			Help.Text = _strings.BrowserExtensionsHelp;
			this.Text = _strings.FolderPickerTitle;
		}
		
	#endregion
		
		private void Ok_Click(object sender, System.EventArgs e)
		{
			if (RadioRemote.Checked == true)
				returnOption = SourceMode.Remote;
			else if (RadioLocal.Checked == true)
				returnOption = SourceMode.Local;
			else if (RadioCustom.Checked == true)
			{
				// Trimmed here, whereas TargetFolder_TextChanged tested the untrimmed text for
				// existence.
				sFolder = TargetFolder.Text.Trim();
				returnOption = SourceMode.Undefined;
				UserSettings settings = new UserSettings();
				if (! settings.SuppressFolderPrompt) {
					// Hides the picker while the confirmation dialog is open.
					Visible = false;
					DialogResult answer;
					ConfirmFolderForm mf = new ConfirmFolderForm();
					mf.SetMessageText(sFolder, sSourceName);
					answer = mf.ShowDialog();
					mf.Dispose();
					// On cancel, the choice reverts to Local and the picker reappears; because
					// DialogResult is not set, the picker stays open.
					if (answer == DialogResult.Cancel) {
						returnOption = SourceMode.Local;
						Visible = true;
						return;
					}
				}
			}

			
			// Read for every choice, so a box ticked before switching away from custom is still
			// reported.
			this.bReturnDontAskAgain = cbDontAskAgain.Checked;
			// Setting DialogResult closes the modal form.
			DialogResult = DialogResult.OK;
		}
		
		private void FolderBrowse_Click(object sender, System.EventArgs e)
		{
			if (FolderBrowser.ShowDialog() == DialogResult.OK)
			{				
				TargetFolder.Text = FolderBrowser.SelectedPath;
			}
		}

		private void ShowOpDialog_CheckedChanged(object sender, System.EventArgs e)
		{
			if (RadioCustom.Checked)
			{
				TargetFolder.Enabled = true;
				TargetBrowse.Enabled = true;
				cbDontAskAgain.Enabled = true;
				// Only checks that the text is non-empty, not that the folder exists; the
				// TextChanged handler does that.
				if (TargetFolder.Text.Length > 0) {
					Ok.Enabled = true;
				} else
					Ok.Enabled = false;
			}
			else
			{
				TargetFolder.Enabled = false;
				TargetBrowse.Enabled = false;
				cbDontAskAgain.Enabled = false;
				Ok.Enabled = true;
			}
		}

		private void TargetFolder_TextChanged(object sender, System.EventArgs e)
		{
			// For example, while a path is only partly typed the directory does not exist, so OK
			// stays disabled.
			if (System.IO.Directory.Exists(TargetFolder.Text)) {
				Ok.Enabled = true;
			} else
				Ok.Enabled = false;
		}

		private void FolderPickerForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The gradient covers the area from the divider's bottom edge to the bottom of the
			// form.
			int height = Divider.Location.Y + Divider.Height;

			int h = base.Height - height;
			Rectangle rWindow = new Rectangle(0, height, base.Width, h);
			using (LinearGradientBrush lgb = new LinearGradientBrush(rWindow, GradientColors.Yellow1, GradientColors.Yellow2, LinearGradientMode.Horizontal))
				e.Graphics.FillRectangle(lgb, rWindow); 			
				

			// The colour of the top-left pixel becomes transparent, and this runs on every paint.
			_Logo.MakeTransparent(_Logo.GetPixel(0,0));
			// Anchors the logo to the bottom-right corner of the client area.
			e.Graphics.DrawImage(this._Logo, base.ClientRectangle.Width - _Logo.Width, 
			base.ClientRectangle.Height  - _Logo.Height);
		}

		private void Help_Click(object sender, System.EventArgs e)
		{
	        ChatWindowManager hc = ChatWindowManager.GetInstance();
       		hc.OpenChatWindow(sSpecialID, false);
		}
	}
}
