/*
 * Maps logical names to resource keys and file names. RelayUsageForm uses Background as its
 * ResourceManager base name and BackgroundLogo as its bitmap key. Many properties share a value,
 * so several names resolve to the same resource, mainly "BG", "AppIcon" or "BGLogo", and changing
 * one of those resources affects every name that points to it. The private constructor stops the
 * class from being instantiated, so callers use only the static properties.
 */
namespace App.Engine.UI {

	internal sealed class ResourceNames
	{
		public static string Background
		{
			get { return "BG"; }
		}

		public static string TrayIcon1
		{
			get { return "TrayIcon1"; }
		}

		public static string TrayIcon2
		{
			get { return "TrayIcon2"; }
		}

		public static string TrayIcon3
		{
			get { return ""; }
		}

		public static string TrayIcon4
		{
			get { return ""; }
		}

		public static string BackgroundLogo
		{
			get { return "BGLogo"; }
		}

		public static string Folder
		{
			get { return "SDFolder"; }
		}

		/// <summary>
		/// The IM button names include a .bmp extension, unlike the bare keys above; the _DE and
		/// _FR groups below repeat the same four states: up, down, hover and disabled.
		/// </summary>
		public static string ImButtonUp
		{
			get { return "IMBG_BTNUP.bmp"; }
		}

		public static string ImButtonDown
		{
			get { return "IMBG_BTNDWN.bmp"; }
		}

		public static string ImButtonHover
		{
			get { return "IMBG_BTNHOVER.bmp"; }
		}

		public static string ImButtonDisabled
		{
			get { return "IMBG_BTNDISABLED.bmp"; }
		}

		/// <summary>
		/// A sound file name, the only .wav entry here.
		/// </summary>
		public static string ImSound
		{
			get { return "imsound.wav"; }
		}

		public static string ImButtonUpDe
		{
			get { return "IMBG_BTNUP_DE.bmp"; }
		}

		public static string ImButtonDownDe
		{
			get { return "IMBG_BTNDWN_DE.bmp"; }
		}

		public static string ImButtonHoverDe
		{
			get { return "IMBG_BTNHOVER_DE.bmp"; }
		}

		public static string ImButtonDisabledDe
		{
			get { return "IMBG_BTNDISABLED_DE.bmp"; }
		}

		public static string ImButtonUpFr
		{
			get { return "IMBG_BTNUP_FR.bmp"; }
		}

		public static string ImButtonDownFr
		{
			get { return "IMBG_BTNDWN_FR.bmp"; }
		}

		public static string ImButtonHoverFr
		{
			get { return "IMBG_BTNHOVER_FR.bmp"; }
		}

		public static string ImButtonDisabledFr
		{
			get { return "IMBG_BTNDISABLED_FR.bmp"; }
		}

		/// <summary>
		/// This property and the seven after it, through BaseName, all return "BG", the same value
		/// as Background.
		/// </summary>
		public static string ShareFolderFormResources
		{
			get { return "BG"; }
		}

		public static string ResourceBaseName
		{
			get { return "BG"; }
		}

		public static string Labels
		{
			get { return "BG"; }
		}

		public static string ResourceFile
		{
			get { return "BG"; }
		}

		public static string PreferencesFormResources
		{
			get { return "BG"; }
		}

		public static string GraphicContent
		{
			get { return "BG"; }
		}

		public static string CreateSharesUI
		{
			get { return "BG"; }
		}

		public static string BaseName
		{
			get { return "BG"; }
		}

		/// <summary>
		/// These five properties, through IconResourceID, all return "AppIcon".
		/// </summary>
		public static string ShareFolderFormIcon
		{
			get { return "AppIcon"; }
		}

		public static string FormIcon
		{
			get { return "AppIcon"; }
		}

		public static string ApplicationIcon
		{
			get { return "AppIcon"; }
		}

		public static string AppIcon
		{
			get { return "AppIcon"; }
		}

		public static string IconResourceID
		{
			get { return "AppIcon"; }
		}

		/// <summary>
		/// These seven properties, through SdConflict, all return "BGLogo", the same key
		/// RelayUsageForm loads as its corner logo.
		/// </summary>
		public static string SeparatorBitmap
		{
			get { return "BGLogo"; }
		}

		public static string LogoBitmap
		{
			get { return "BGLogo"; }
		}

		public static string SideBarImage
		{
			get { return "BGLogo"; }
		}

		public static string Logo
		{
			get { return "BGLogo"; }
		}

		public static string BannerImage
		{
			get { return "BGLogo"; }
		}

		public static string BitmapHorizontalID
		{
			get { return "BGLogo"; }
		}

		public static string SdConflict
		{
			get { return "BGLogo"; }
		}

		/// <summary>
		/// ArrowUp is the only key here whose value matches its property name and is used by no
		/// other property.
		/// </summary>
		public static string ArrowUp
		{
			get { return "ArrowUp"; }
		}

		private ResourceNames()
		{
		}
	}
}
