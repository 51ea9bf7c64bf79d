using System;
using Chat.Engine;

namespace App.Engine.UI
{
	/// <summary>
	/// Start after set-up for an existing account: the log-on, through the main form's log-on item
	/// (which the engine handles), unless somebody is logged on already.
	/// </summary>
	public class StartupLauncher
	{
		public void Run()
		{
			if (AppState.MainForm.ConnectItem.Enabled)
			{
				AppState.MainForm.ConnectItem.PerformClick();
			}
		}
	}
}
