using System;
using System.Drawing;
using System.Windows.Forms;
using Engine.Config;
using Localization;

namespace App.Engine.UI
{
	/// <summary>
	/// Asks Yes/No before the engine exits; "don't ask again" with Yes sets the setting that skips
	/// this question.
	/// </summary>
	public class ExitConfirmationForm : MessageForm
	{
		private CheckBox dontAskAgain;

		public ExitConfirmationForm()
			: base(LocalizedStrings.Instance().ExitWarningTitle, LocalizedStrings.Instance().ExitWarningTitle, true)
		{
			LocalizedStrings strings = LocalizedStrings.Instance();
			dontAskAgain = new CheckBox();
			dontAskAgain.Location = new Point(8, 56);
			dontAskAgain.Size = new Size(368, 20);
			dontAskAgain.Text = strings.DontAskAgainText;
			Controls.Add(dontAskAgain);
			dontAskAgain.BringToFront();
			AddButton(strings.GetOverwriteNo(), DialogResult.No, false, true);
			AddButton(strings.OverwriteYes, DialogResult.Yes, true, false);
		}

		protected override void OnClosed(EventArgs e)
		{
			if (DialogResult == DialogResult.Yes && dontAskAgain.Checked)
			{
				UserSettings settings = new UserSettings();
				settings.HideExitWarning = true;
			}
			base.OnClosed(e);
		}
	}
}
