using System;
using System.Diagnostics;
using System.Windows.Forms;
using Engine.Config;
using Localization;

namespace App.Engine.UI
{
	/// <summary>The notices the engine shows about the log-on state.</summary>
	public sealed class MessageDialogs
	{
		/// <summary>A request came in while nobody is logged on.</summary>
		public static void ShowInfo()
		{
			NotificationPopup.ShowMessage(LocalizedStrings.Instance().SD_POPUP_NOTLOGGEDONWARN);
		}

		/// <summary>
		/// After a log-on: browser extensions are needed to share and download; offers to enable
		/// them when they are off, and tells what follows when the user declines.
		/// </summary>
		public static void ShowNotice()
		{
			try
			{
				BrowserRegistry registry = new BrowserRegistry();
				if (new UserSettings().HideBrowserExtensionsWarning || registry.CheckExtension)
				{
					return;
				}
				LocalizedStrings strings = LocalizedStrings.Instance();
				MessageForm question = new MessageForm(strings.BrowserExtensionsTitle, strings.BrowserExtensionsMessage, true);
				question.AddButton(strings.BrowserExtensionsNo, DialogResult.No, false, true);
				question.AddButton(strings.BrowserExtensionsYes, DialogResult.Yes, true, false);
				if (question.ShowDialog() != DialogResult.Yes)
				{
					new NoticeForm(strings.BrowserExtensionsNoEnable, strings.OkButton).ShowDialog();
					return;
				}
				try
				{
					registry.CheckExtension = true;
				}
				catch (Exception ex)
				{
					Trace.WriteLine("9080: " + ex);
					new NoticeForm(strings.BrowserExtensionsSecurityError, strings.OkButton).ShowDialog();
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine("9079: " + ex);
			}
		}

		private MessageDialogs()
		{
		}
	}
}
