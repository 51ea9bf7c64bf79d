using System;
using Chat.Engine;

namespace App.Engine.UI
{
	/// <summary>Shows the transfers window and makes it the main form's downloads window.</summary>
	public class DownloadsLauncher
	{
		public void Open()
		{
			TransfersForm window = TransfersForm.GetInstance();
			AppState.MainForm.DownloadsWindow = window;
			window.Show();
			window.Activate();
		}
	}
}
