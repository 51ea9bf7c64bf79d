/*
 * Holds process-wide static references to the main form, network objects and IPC host, plus logon
 * and scanner flags, and builds a help address prefix from the current UI culture.
 */
using System;
using System.Globalization;

using App.Engine.UI;
using App.Network;


namespace Chat.Engine
{
	internal class AppState
	{
		public static MainForm MainForm;

		public static UdpListener LocalNetwork;

		public static ConnectionManager Network;

		public static App.Ipc.IpcServer IpcHost;

		public static bool IsLoggedOn;

		public static SessionInfo Profiles;

        public static bool IsVirusScannerLoaded;

        public static string GetHelpUrl()
		{
			string sLanguage = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
			sLanguage = sLanguage.ToLower();
			// English yields an upper-case EN code; any other two-letter code, such as "de", goes
			// in lower-cased, and the result ends with an empty topic parameter for the caller to
			// fill.
			if (sLanguage != "en")
			{
                sLanguage = "http://help.vendor.example/default.asp?lang=" + sLanguage + "&topic=";
			}
			else
			{
                sLanguage = "http://help.vendor.example/default.asp?lang=EN&topic=";
			}
			return sLanguage;
		}
	}
}
