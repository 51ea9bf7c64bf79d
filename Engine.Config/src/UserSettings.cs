/*
 * Keeps per-user settings in an XML document held in memory and mirrored to config.ini under
 * AppStorage.AppDataFolder. The constructor loads that file. When the file is absent or fails to
 * load, it builds a fresh document with a config root and a few seeded children and writes that
 * out instead. Each property reads one child element of the root by name and falls back to a fixed
 * default when the element is missing or blank. Each setter creates its element if needed, writes
 * the new text and rewrites the whole file through Update. LoadBounds and SaveBounds keep window
 * rectangles as attributes of a Size element nested under an element named after the window.
 */
namespace Engine.Config {

	using System;
	using System.Xml;
	using System.Drawing;
	using System.IO;
	using System.Diagnostics;

	/// <summary>
	///		Provides access to local config.ini values.
	/// </summary>
	public class UserSettings {
		/// <summary>
		/// Static, so it is shared by every UserSettings instance: the constructor's read and the
		/// writes in SaveBounds and CreateEmptyInternal are serialized across instances, while
		/// Update does not take it.
		/// </summary>
		private static Object _lockObject = new Object();
		private String _fileName = string.Empty;
		/// <summary>
		/// Single in-memory copy of the settings that every getter reads, so changes written to
		/// config.ini by another instance after construction are not seen here.
		/// </summary>
		private XmlDocument _xmlDocument;

		/// <summary>
		/// A missing file goes straight to CreateEmptyInternal, which both builds the default
		/// document and saves it. Opening with FileShare.ReadWrite lets the load succeed while
		/// another handle has the file open. Any exception while opening or parsing, such as
		/// malformed XML, leads to the defaults being rebuilt and written over the file, and the
		/// exception is traced with a 7117 prefix.
		/// </summary>
		public UserSettings() {
			_xmlDocument = new XmlDocument();
			_fileName = Path.Combine(AppStorage.AppDataFolder, "config.ini");
			if (File.Exists(_fileName) == false) {
				CreateEmptyInternal();
				return;
			}
			lock (_lockObject) {
				FileStream fs = null;
				try {
					fs = File.Open(_fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
					_xmlDocument.Load(fs);
					return;
				}
				catch(Exception ex) {
					// The stream is closed before CreateEmptyInternal because that method reopens
					// the same path with FileMode.Create.
					if (fs != null) {
						fs.Close();
					}
					CreateEmptyInternal();
					Trace.WriteLine("7117: "+ex.ToString());
				}
				finally { if (fs != null) { fs.Close(); } }
			}
		}
		public Int32 PlayIMSound {
			get {
				// A missing or blank element means 1; otherwise the trimmed text goes through
				// Convert.ToInt32, which throws FormatException on text such as "yes".
				XmlNode playIM = _xmlDocument.DocumentElement.SelectSingleNode("./PlayIMSound");
				if (playIM == null) {//defaults to 1
					return 1;
				}
				if (playIM.InnerText.Trim().Length == 0) {
					return 1;
				}
				return Convert.ToInt32(playIM.InnerText.Trim());
			}
			set {
				XmlNode playIM = _xmlDocument.DocumentElement.SelectSingleNode("./PlayIMSound");
				// AppendChild returns the element it appended, so after one pass playIM is
				// non-null and the loop ends.
				while (playIM == null) {
					playIM = _xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("PlayIMSound"));
				}
				playIM.InnerText = value.ToString();
				// Each setter ends with Update, so each assignment rewrites the whole file;
				// setting five values in a row writes config.ini five times.
				Update();
			}
		}

		public Boolean IMChatLog {
			// Only the exact text "1" reads as true; the text is not trimmed here, so " 1" or
			// "true" read as false.
			get {
				XmlNode chatLogIM = _xmlDocument.DocumentElement.SelectSingleNode(@"./IMChatLog");
				if (chatLogIM != null) {
					if (chatLogIM.InnerText == "1") {
						return true;
					}
				}
				return false;
			}
			set {
				XmlNode chatLogIM = _xmlDocument.DocumentElement.SelectSingleNode(@"./IMChatLog");
				while (chatLogIM == null) {
					chatLogIM = _xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("IMChatLog"));
				}
				if (chatLogIM != null) {
					if (value == true) {
						// Convert.ToInt32(1).ToString() is "1" and the else branch gives "0", the
						// same encoding the getter and the other flag properties use.
						chatLogIM.InnerText = Convert.ToInt32(1).ToString();
					} else {
						chatLogIM.InnerText = Convert.ToInt32(0).ToString();
					}
					Update();
				}
			}
		}
		public Int32 IMClientPort {
			get {
				XmlNode port = _xmlDocument.DocumentElement.SelectSingleNode("./IMClientPort");
				// A missing or whitespace-only element yields 2706, the same value
				// CreateEmptyInternal seeds into a new file.
				if (port == null || port.InnerText.Trim().Length == 0) {//default to 2706
					return 2706;
				}
				return Convert.ToInt32(port.InnerText.Trim());
			}
			set {
				XmlNode port = _xmlDocument.DocumentElement.SelectSingleNode("./IMClientPort");
				if (port == null) {
					port = _xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("IMClientPort"));
				}
				if (port != null) {
					port.InnerText = value.ToString();
				}
				Update();
			}
		}
		public String IMFontType {
			get {
				// Returns the trimmed text, or String.Empty when the element is missing or blank;
				// the setter stores its value untrimmed.
				XmlNode imFont = _xmlDocument.DocumentElement.SelectSingleNode("./IMFontType");
				if (imFont == null || imFont.InnerText.Trim().Length == 0) {
					return String.Empty;
				}
				return imFont.InnerText.Trim();
			}
			set {
				XmlNode imFont = _xmlDocument.DocumentElement.SelectSingleNode("./IMFontType");
				if (imFont == null) {
					imFont = _xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("IMFontType"));
				}
				if (imFont != null) {
					imFont.InnerText = value;
				}
				Update();
			}
		}
		public Single IMFontSize {
			get {
				XmlNode imFont = _xmlDocument.DocumentElement.SelectSingleNode("./IMFontSize");
				if (imFont == null || imFont.InnerText.Trim().Length == 0) {
					return 10F;
				}
				// Both this parse and the setter's value.ToString() use the current culture: under
				// a culture with a comma separator, 10.5 is written as "10,5" and parses back the
				// same way.
				return Convert.ToSingle(imFont.InnerText.Trim());
			}
			set {
				XmlNode imFont = _xmlDocument.DocumentElement.SelectSingleNode("./IMFontSize");
				if (imFont == null) {
					imFont = _xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("IMFontSize"));
				}
				if (imFont != null) {
					imFont.InnerText = value.ToString();
				}
				Update();
			}
		}
		public String IMFontStyle {
			get {
				XmlNode imFont = _xmlDocument.DocumentElement.SelectSingleNode("./IMFontStyle");
				if (imFont == null || imFont.InnerText.Trim().Length == 0) {
					return String.Empty;
				}
				return imFont.InnerText.Trim();
			}
			set {
				XmlNode imFont = _xmlDocument.DocumentElement.SelectSingleNode("./IMFontStyle");
				if (imFont == null) {
					imFont = _xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("IMFontStyle"));
				}
				if (imFont != null) {
					imFont.InnerText = value;
				}
				Update();
			}
		}
		public String IMFontColour {
			get {
				XmlNode imFont = _xmlDocument.DocumentElement.SelectSingleNode("./IMFontColour");
				if (imFont == null || imFont.InnerText.Trim().Length == 0) {
					// A missing or blank colour reads as the string "Black"; any other stored text
					// is returned trimmed, without checking it against known colour names.
					return "Black";
				}
				return imFont.InnerText.Trim();
			}
			set {
				XmlNode imFont = _xmlDocument.DocumentElement.SelectSingleNode("./IMFontColour");
				if (imFont == null) {
					imFont = _xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("IMFontColour"));
				}
				if (imFont != null) {
					imFont.InnerText = value;
				}
				Update();
			}
		}
		public String LastLoggedInPassword {
			get {
				// The stored text is whatever AppStorage.Protect returned. An empty or missing
				// element returns String.Empty without calling AppStorage.Unprotect.
				XmlNode imFont = _xmlDocument.DocumentElement.SelectSingleNode("./LastLoggedInPassword");
				if (imFont == null || imFont.InnerText.Trim().Length == 0) {
					return String.Empty;
				}
				return AppStorage.Unprotect(imFont.InnerText.Trim());
			}
			set {
				XmlNode imFont = _xmlDocument.DocumentElement.SelectSingleNode("./LastLoggedInPassword");
				if (imFont == null) {
					imFont = _xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("LastLoggedInPassword"));
				}
				if (imFont != null) {
					imFont.InnerText = AppStorage.Protect(value);
				}
				Update();
			}
		}
		public Boolean AutoSignIn {
			get {
				XmlNode autoSignIn = _xmlDocument.DocumentElement.SelectSingleNode("./AutoSignIn");
				if (autoSignIn == null) {
					return false;
				}
				if (autoSignIn.InnerText.Trim().Length == 0) {
					return false;
				}
				// The blank check above trims, but this comparison uses the raw text, so only
				// exactly "1" yields true.
				if (autoSignIn.InnerText == "1") {
					return true;
				}
				return false;
			}
			set {
				XmlNode autoSignIn = _xmlDocument.DocumentElement.SelectSingleNode("./AutoSignIn");
				if (autoSignIn == null) {
					autoSignIn = _xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("AutoSignIn"));
				}
				if (autoSignIn != null) {
					if (value == true) {
						autoSignIn.InnerText = "1";
					}
					else {
						autoSignIn.InnerText = "0";
					}
				}
				Update();
			}
		}
		public Boolean HideBrowserExtensionsWarning {
			get {
				// Same encoding as AutoSignIn: missing or blank is false, exact "1" is true, and
				// the setter writes "1" or "0".
				XmlNode scriptWarning = _xmlDocument.DocumentElement.SelectSingleNode("./HideBrowserExtensionsWarning");
				if (scriptWarning == null || scriptWarning.InnerText.Trim().Length == 0) {
					return false;
				}
				if (scriptWarning.InnerText == "1") {
					return true;
				}
				return false;
			}
			set {
				XmlNode scriptWarning = _xmlDocument.DocumentElement.SelectSingleNode("./HideBrowserExtensionsWarning");
				if (scriptWarning == null) {
					scriptWarning = _xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("HideBrowserExtensionsWarning"));
				}
				if (scriptWarning != null) {
					if (value == true) {
						scriptWarning.InnerText = "1";
					}
					else {
						scriptWarning.InnerText = "0";
					}
				}
				Update();
			}
		}
		public Boolean HideExitWarning {
			get {
				// Seeded as "0" by CreateEmptyInternal, so a freshly created file reads false
				// here.
				XmlNode exitWarning = _xmlDocument.DocumentElement.SelectSingleNode("./HideExitWarning");
				if (exitWarning == null || exitWarning.InnerText.Trim().Length == 0) {
					return false;
				}
				if (exitWarning.InnerText == "1") {
					return true;
				}
				return false;
			}
			set {
				XmlNode exitWarning = _xmlDocument.DocumentElement.SelectSingleNode("./HideExitWarning");
				if (exitWarning == null) {
					exitWarning = _xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("HideExitWarning"));
				}
				if (exitWarning != null) {
					if (value) {
						exitWarning.InnerText = "1";
					}
					else {
						exitWarning.InnerText = "0";
					}
				}
				Update();
			}
		}
		public Boolean ShowMemberGroups {
			get {
				// Also seeded as "0" in a new file; any text other than exactly "1" reads as
				// false.
				XmlNode showGroups = _xmlDocument.DocumentElement.SelectSingleNode("./ShowMemberGroups");
				if (showGroups == null || showGroups.InnerText.Trim().Length == 0) {
					return false;
				}
				if (showGroups.InnerText == "1") {
					return true;
				}
				return false;
			}
			set {
				XmlNode showGroups = _xmlDocument.DocumentElement.SelectSingleNode("./ShowMemberGroups");
				if (showGroups == null) {
					showGroups = _xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("ShowMemberGroups"));
				}
				if (showGroups != null) {
					if (value == true) {
						showGroups.InnerText = "1";
					}
					else {
						showGroups.InnerText = "0";
					}
				}
				Update();
			}
		}
		public Boolean ShowDashboard {
			get {
				// Not seeded by CreateEmptyInternal, so the element is absent and reads false
				// until the setter first creates it.
				XmlNode dashboard = _xmlDocument.DocumentElement.SelectSingleNode("./ShowDashboard");
				if (dashboard == null || dashboard.InnerText.Trim().Length == 0) {
					return false;
				}
				return dashboard.InnerText == "1";
			}
			set {
				XmlNode dashboard = _xmlDocument.DocumentElement.SelectSingleNode("./ShowDashboard");
				if (dashboard == null) {
					dashboard = _xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("ShowDashboard"));
				}
				dashboard.InnerText = value ? "1" : "0";
				Update();
			}
		}
		public Int32 AutoShow {
			get {
				// A missing or blank element reads as 0; other text is parsed as a trimmed Int32
				// and throws on non-numeric content.
				XmlNode autoShow = _xmlDocument.DocumentElement.SelectSingleNode("./AutoShow");
				if (autoShow == null || autoShow.InnerText.Trim().Length == 0) {
					return 0;
				}
				return Convert.ToInt32(autoShow.InnerText.Trim());
			}
			set {
				XmlNode autoShow = _xmlDocument.DocumentElement.SelectSingleNode("./AutoShow");
				if (autoShow == null) {
					autoShow = _xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("AutoShow"));
				}
				autoShow.InnerText = value.ToString();
				Update();
			}
		}
		public Boolean SuppressFolderPrompt {
			get {
				// Not seeded in a new file, so it reads false until the first set; the setter
				// writes "1" or "0".
				XmlNode folderPrompt = _xmlDocument.DocumentElement.SelectSingleNode("./SuppressFolderPrompt");
				if (folderPrompt == null || folderPrompt.InnerText.Trim().Length == 0) {
					return false;
				}
				return folderPrompt.InnerText == "1";
			}
			set {
				XmlNode folderPrompt = _xmlDocument.DocumentElement.SelectSingleNode("./SuppressFolderPrompt");
				if (folderPrompt == null) {
					folderPrompt = _xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("SuppressFolderPrompt"));
				}
				folderPrompt.InnerText = value ? "1" : "0";
				Update();
			}
		}
		/// <summary>
		/// The window name is spliced into the XPath "./window/Size", so it must form a valid path
		/// step. Each of x, y, width and height stays 0 when its attribute is missing or empty, and
		/// a present value is parsed as base 10. For example, &lt;Main&gt;&lt;Size x="10" y="20"
		/// width="800"/&gt;&lt;/Main&gt; gives (10, 20, 800, 0). With no Size element the result is
		/// Rectangle.Empty, which equals the result for a Size element with no attributes.
		/// </summary>
		public Rectangle LoadBounds(String window) {
			XmlNode size = _xmlDocument.DocumentElement.SelectSingleNode("./" + window + "/Size");
			Int32 x = 0, y = 0, width = 0, height = 0;

			if (size != null) {
				XmlAttributeCollection attributes = size.Attributes;
				XmlAttribute xAttribute = attributes["x"];
				if (xAttribute != null && xAttribute.InnerText.Length > 0) {
					x = Convert.ToInt32(xAttribute.InnerText, 10);
				}
				XmlAttribute yAttribute = size.Attributes["y"];
				if (yAttribute != null && yAttribute.InnerText.Length > 0) {
					y = Convert.ToInt32(yAttribute.InnerText, 10);
				}
				XmlAttribute widthAttribute = size.Attributes["width"];
				if (widthAttribute != null && widthAttribute.InnerText.Length > 0) {
					width = Convert.ToInt32(widthAttribute.InnerText, 10);
				}
				else {
					width = 0;
				}
				XmlAttribute heightAttribute = size.Attributes["height"];
				if (heightAttribute != null) {
					if (heightAttribute.InnerText.Length > 0) {
						height = Convert.ToInt32(heightAttribute.InnerText, 10);
					}
				}
				return new Rectangle(x, y, width, height);
			}
			return Rectangle.Empty;
		}
		/// <summary>
		/// When a Size element exists, each of the four attributes is overwritten in place, or
		/// appended if absent. Otherwise a new window element with a Size child is appended to the
		/// root, even if an element with that window name already exists without a Size child.
		/// </summary>
		public void SaveBounds(String windowName, Rectangle rectangle) {
			XmlNode root = _xmlDocument.DocumentElement;
			String searchPattern = "./" + windowName + "/Size";
			XmlNode size = root.SelectSingleNode(searchPattern);

			if (size != null) {
				XmlAttribute xAttribute = size.Attributes["x"];
				if (xAttribute != null) {
					xAttribute.InnerText = rectangle.X.ToString();
				} else {
					xAttribute = _xmlDocument.CreateAttribute("x");
					xAttribute.InnerText = rectangle.X.ToString();
					size.Attributes.Append(xAttribute);
				}
				XmlAttribute yAttribute = size.Attributes["y"];
				if (yAttribute != null) {
					yAttribute.InnerText = rectangle.Y.ToString();
				} else {
					yAttribute = _xmlDocument.CreateAttribute("y");
					yAttribute.InnerText = rectangle.Y.ToString();
					size.Attributes.Append(yAttribute);
				}
				XmlAttribute widthAttribute = size.Attributes["width"];
				if (widthAttribute != null) {
					widthAttribute.InnerText = rectangle.Width.ToString();
				} else {
					widthAttribute = _xmlDocument.CreateAttribute("width");
					widthAttribute.InnerText = rectangle.Width.ToString();
					size.Attributes.Append(widthAttribute);
				}
				XmlAttribute heightAttribute = size.Attributes["height"];
				if (heightAttribute != null) {
					heightAttribute.InnerText = rectangle.Height.ToString();
				} else {
					heightAttribute = _xmlDocument.CreateAttribute("height");
					heightAttribute.InnerText = rectangle.Height.ToString();
					size.Attributes.Append(heightAttribute);
				}
			} else {
				// CreateElement throws XmlException when windowName is not a valid XML element
				// name, so names with spaces cannot be stored.
				XmlElement windowNode = _xmlDocument.CreateElement(windowName);
				XmlElement sizeNode = _xmlDocument.CreateElement("Size");
				XmlAttribute xAttribute = _xmlDocument.CreateAttribute("x");
				xAttribute.InnerText = rectangle.X.ToString();

				sizeNode.Attributes.Append(xAttribute);
				XmlAttribute yAttribute = _xmlDocument.CreateAttribute("y");
				yAttribute.InnerText = rectangle.Y.ToString();
				sizeNode.Attributes.Append(yAttribute);

				XmlAttribute widthAttribute = _xmlDocument.CreateAttribute("width");
				widthAttribute.InnerText = rectangle.Width.ToString();
				sizeNode.Attributes.Append(widthAttribute);

				XmlAttribute heightAttribute = _xmlDocument.CreateAttribute("height");
				heightAttribute.InnerText = rectangle.Height.ToString();
				sizeNode.Attributes.Append(heightAttribute);

				windowNode.AppendChild(sizeNode);

				_xmlDocument.DocumentElement.AppendChild(windowNode);
			}

			// Save the config
			lock (_lockObject) {
				FileStream fs = null;
				try {
					// The file is written here directly under the shared lock rather than through
					// Update; FileMode.Create truncates the old contents before the document is
					// saved.
					fs = File.Open(_fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
					_xmlDocument.Save(fs);
				}
				finally { if (fs != null) { fs.Close(); } }
			}
		}
		/// <summary>
		/// Only these three flags are reset, and each assignment calls Update, so the file is
		/// rewritten three times; fonts, port, password and bounds are left as they are.
		/// </summary>
		public void ResetDefaults() {
			AutoSignIn = false;
			HideBrowserExtensionsWarning = false;
			HideExitWarning = false;
		}
		private void CreateEmptyInternal() {
			// RemoveAll clears everything, including anything partly loaded before a parse
			// failure, so the new root is the only document element.
			_xmlDocument.RemoveAll();
			_xmlDocument.AppendChild(_xmlDocument.CreateXmlDeclaration("1.0", null, null));
			_xmlDocument.AppendChild(_xmlDocument.CreateElement("config"));
			// AvatarId is appended with no text; the seeded elements are created empty first and
			// then located again by XPath to set their values.
			_xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("AvatarId"));
			_xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("IMClientPort"));
			_xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("IMChatLog"));
			_xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("IMChatLogFolder"));
			_xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("HideBrowserExtensionsWarning"));
			_xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("HideExitWarning"));
			_xmlDocument.DocumentElement.AppendChild(_xmlDocument.CreateElement("ShowMemberGroups"));
			XmlNode newNode;
			newNode = _xmlDocument.DocumentElement.SelectSingleNode(@"./IMClientPort");
			if (null != newNode) {
				newNode.InnerText = "2706";
			}
			XmlNode imChatLogFolderNode = _xmlDocument.DocumentElement.SelectSingleNode(@"./IMChatLogFolder");
			if (imChatLogFolderNode != null) {
				imChatLogFolderNode.InnerText = @"BRINENOR Engine\Chat Log\";
			}
			XmlNode imChatLogNode = _xmlDocument.DocumentElement.SelectSingleNode(@"./IMChatLog");
			if (imChatLogNode != null) {
				// IMChatLog is cleared here and then set to "0" just below, so a new file ends
				// with "0" in that element.
				imChatLogNode.InnerText = string.Empty;
			}
			XmlNode chatLog = _xmlDocument.DocumentElement.SelectSingleNode("./IMChatLog");
			if (null != chatLog) {
				chatLog.InnerText = "0";
			}
			XmlNode browserWarning = _xmlDocument.DocumentElement.SelectSingleNode("./HideBrowserExtensionsWarning");
			if (browserWarning != null) {
				browserWarning.InnerText = "0";
			}
			XmlNode exitWarning = _xmlDocument.DocumentElement.SelectSingleNode("./HideExitWarning");
			if (exitWarning != null) {
				exitWarning.InnerText = "0";
			}
			XmlNode showGroups = _xmlDocument.DocumentElement.SelectSingleNode("./ShowMemberGroups");
			if (showGroups != null) {
				showGroups.InnerText = "0";
			}
			lock (_lockObject) {
				FileStream fs = null;
				try {
					// The defaults are written to disk immediately under the shared lock, so the
					// file exists with this content once the constructor returns.
					fs = File.Open(_fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
					_xmlDocument.Save(fs);
				}
				finally { if (null != fs) { fs.Close(); } }
			}
		}
		/// <summary>
		/// Returns true only after Save completes. There is no catch, so a failure in File.Open or
		/// Save propagates to the setter's caller as an exception rather than producing false.
		/// </summary>
		private Boolean Update() {
			Boolean returnValue = false;
			FileStream fs = null;
			try {
				fs = File.Open(_fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
				_xmlDocument.Save(fs);
				returnValue = true;
			}
			finally { if (fs != null) { fs.Close(); } }
			return returnValue;
		}
	}
}
