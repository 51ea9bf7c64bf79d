using System;

namespace Localization
{
    public partial class LocalizedStrings
    {

        private static LocalizedStrings instance = null;
        public static LocalizedStrings Instance()
        {
            if (instance == null)
                instance = new LocalizedStrings();

            return instance;
        }

        private bool hasFailed = false;
        private bool lookupEnabled = false;


        private string Translate(string key)
        {
            string text = null;
            try
            {
                if (lookupEnabled)
                {
                    text = languagePack.Translate(key);
                }
            }
            catch (Exception ex)
            {
                lastError = ex.ToString();
                hasFailed = true;
            }
            return text;
        }

        public string LanguageCode = null;

        string TutorialLinkText = null;
        string TutorialLink = null;
        string UpdateButton = null;
        string ImTypingNotice = null;
        string cachedText01 = null;
        string cachedText02 = null;
        string cachedText03 = null;
        string cachedText04 = null;
        string cachedText05 = null;
        string cachedText06 = null;
        string cachedText07 = null;
        string cachedText08 = null;
        string cachedText09 = null;
        string cachedText10 = null;
        string cachedText11 = null;
        string cachedText12 = null;
        string cachedText13 = null;
        string cachedText14 = null;
        string cachedText15 = null;
        string cachedText16 = null;
        string cachedText17 = null;
        string cachedText18 = null;
        string cachedText19 = null;
        string cachedText20 = null;
        string cachedText21 = null;
        string cachedText22 = null;
        string cachedText23 = null;
        string cachedText24 = null;
        string cachedText25 = null;
        string cachedText26 = null;
        string cachedText27 = null;
        string cachedText28 = null;
        string DefaultText = null;
        string ImTitle = null;
        string ImSays = null;
        string ContactsChat = null;
        string NetVersionBad = null;
        string AppMissingFiles = null;
        string ConsoleStop = null;
        string TrayWebLink = null;
        string TrayTutorial = null;
        string TransfersMenuOpen = null;
        string TransfersMenuCancel = null;
        string RegRequired = null;
        string AboutTitle = null;
        string ConsoleMenuClose = null;
        string AboutCopyright = null;
        string TransferColFile = null;
        string TransferColLocation = null;
        string AboutAssemblyInfo = null;
        string AboutSerialNumber = null;
        string ConsoleMenuActions = null;
        string ConsoleMenuFile = null;
        string TransferRemoteUserName = null;
        string TransferPending = null;
        string TransferInProgress = null;
        string TransferStopped = null;
        string TransferPaused = null;
        string TransferComplete = null;
        string TransferInfected = null;
        string TransferQueued = null;
        string TransferCancelled = null;
        string TrayLogOnAs = null;
        string ContactsDeleteConfirm = null;
        string ContactsDeleteConfirmAll = null;
        string TransferMenuCancelDown = null;
        string TransferMenuCancelUp = null;
        string TransferMenuOpen = null;
        string StaticDownloads = null;
        string StaticUploads = null;
        string cachedText29 = null;
        string cachedText30 = null;
        string cachedText31 = null;
        string cachedText32 = null;
        string cachedText33 = null;
        string cachedText34 = null;
        string cachedText35 = null;
        string cachedText36 = null;

        string cachedText37 = null;
        string cachedText38 = null;
        string cachedText39 = null;
        string cachedText40 = null;
        string cachedText41 = null;
        string cachedText42 = null;
        string cachedText43 = null;

        string cachedText44 = null;
        string cachedText45 = null;
        string cachedText46 = null;
        string cachedText47 = null;
        string cachedText48 = null;
        string cachedText49 = null;
        string cachedText50 = null;
        string cachedText51 = null;
        string cachedText52 = null;
        string cachedText53 = null;
        string cachedText54 = null;
        string cachedText55 = null;
        string cachedText56 = null;
        string cachedText57 = null;
        string cachedText58 = null;
        string cachedText59 = null;
        string cachedText60 = null;
        string cachedText61 = null;
        string cachedText62 = null;
        string cachedText63 = null;
        string cachedText64 = null;
        string cachedText65 = null;
        string cachedText66 = null;
        string cachedText67 = null;
        string cachedText68 = null;
        string cachedText69 = null;
        string cachedText70 = null;
        string cachedText71 = null;
        string cachedText72 = null;
        string cachedText73 = null;
        string cachedText74 = null;
        string cachedText75 = null;
        string cachedText76 = null;
        string cachedText77 = null;
        string cachedText78 = null;
        string cachedText79 = null;
        string cachedText80 = null;
        string cachedText81 = null;
        string cachedText82 = null;
        string cachedText83 = null;
        string cachedText84 = null;
        string cachedText85 = null;
        string cachedText86 = null;
        string cachedText87 = null;
        string cachedText88 = null;
        string cachedText89 = null;
        string cachedText90 = null;
        string cachedText91 = null;
        string cachedText92 = null;
        string cachedText93 = null;
        string cachedText94 = null;
        string cachedText95 = null;
        string cachedText96 = null;
        string cachedText97 = null;
        string cachedText98 = null;
        string cachedText99 = null;
        string cachedText100 = null;
        string cachedText101 = null;
        string cachedText102 = null;
        string cachedText103 = null;
        string cachedText104 = null;
        string cachedText105 = null;
        string cachedText106 = null;

        string cachedText107 = null;
        string cachedText108 = null;
        string cachedText109 = null;
        string cachedText110 = null;
        string cachedText111 = null;
        string locale = null;
        string lastError = null;
        string cachedText112 = null;
        string cachedText113 = null;
        string cachedText114 = null;
        string cachedText115 = null;
        string cachedText116 = null;
        string cachedText117 = null;
        string cachedText118 = null;
        string cachedText119 = null;
        string cachedText120 = null;
        string cachedText121 = null;
        string cachedText122 = null;
        string cachedText123 = null;
        string cachedText124 = null;
        string cachedText125 = null;
        string cachedText126 = null;
        string cachedText127 = null;
        string cachedText128 = null;
        string cachedText129 = null;
        string cachedText130 = null;
        string cachedText131 = null;
        string cachedText132 = null;
        string cachedText133 = null;
        string cachedText134 = null;
        string cachedText135 = null;
        string cachedText136 = null;
        string cachedText137 = null;
        string cachedText138 = null;
        string cachedText139 = null;
        string cachedText140 = null;
        string cachedText141 = null;
        string cachedText142 = null;
        string cachedText143 = null;
        string cachedText144 = null;
        string cachedText145 = null;
        string cachedText146 = null;
        string cachedText147 = null;
        string cachedText148 = null;
        string cachedText149 = null;
        string cachedText150 = null;
        string cachedText151 = null;
        string cachedText152 = null;
        string cachedText153 = null;
        string cachedText154 = null;
        string cachedText155 = null;


        string cachedText156 = null;
        string cachedText157 = null;
        string cachedText158 = null;
        string cachedText159 = null;
        string cachedText160 = null;
        string cachedText161 = null;
        string cachedText162 = null;
        string cachedText163 = null;
        string cachedText164 = null;

        string cachedText165 = null;
        string cachedText166 = null;
        string cachedText167 = null;
        string cachedText168 = null;
        string cachedText169 = null;
        string cachedText170 = null;
        string cachedText171 = null;
        string cachedText172 = null;
        string cachedText173 = null;
        string cachedText174 = null;
        string cachedText175 = null;
        string cachedText176 = null;
        string cachedText177 = null;
        string cachedText178 = null;
        string cachedText179 = null;
        string cachedText180 = null;
        string cachedText181 = null;
        string cachedText182 = null;
        string cachedText183 = null;
        string cachedText184 = null;
        string cachedText185 = null;
        string cachedText186 = null;
        string cachedText187 = null;
        string cachedText188 = null;
        string cachedText189 = null;
        string cachedText190 = null;
        string cachedText191 = null;
        string cachedText192 = null;
        string cachedText193 = null;
        string cachedText194 = null;
        string cachedText195 = null;
        string cachedText196 = null;
        string cachedText197 = null;
        string cachedText198 = null;
        string cachedText199 = null;
        string cachedText200 = null;
        string cachedText201 = null;
        string cachedText202 = null;
        string cachedText203 = null;
        string cachedText204 = null;
        string cachedText205 = null;
        string cachedText206 = null;
        string cachedText207 = null;
        string cachedText208 = null;
        string cachedText209 = null;
        string cachedText210 = null;
        string cachedText211 = null;
        string cachedText212 = null;
        string cachedText213 = null;
        string cachedText214 = null;
        string cachedText215 = null;
        string cachedText216 = null;
        string cachedText217 = null;
        string cachedText218 = null;
        string cachedText219 = null;
        string cachedText220 = null;
        string cachedText221 = null;
        string cachedText222 = null;
        string cachedText223 = null;
        string cachedText224 = null;
        string cachedText225 = null;
        string cachedText226 = null;
        string cachedText227 = null;
        string cachedText228 = null;
        string cachedText229 = null;
        string cachedText230 = null;
        string cachedText231 = null;
        string cachedText232 = null;
        string cachedText233 = null;
        string cachedText234 = null;
        string cachedText235 = null;
        string cachedText236 = null;

        string cachedText237 = null;

        string cachedText238 = null;
        string cachedText239 = null;
        string cachedText240 = null;
        string cachedText241 = null;



        string cachedText242 = null;
        string cachedText243 = null;
        string cachedText244 = null;
        string cachedText245 = null;
        string cachedText246 = null;
        string cachedText247 = null;
        string cachedText248 = null;
        string cachedText249 = null;
        string cachedText250 = null;
        string cachedText251 = null;
        string cachedText252 = null;
        string cachedText253 = null;
        string cachedText254 = null;
        string cachedText255 = null;
        string cachedText256 = null;
        string cachedText257 = null;
        string cachedText258 = null;
        string cachedText259 = null;
        string cachedText260 = null;
        string cachedText261 = null;
        string cachedText262 = null;
        string cachedText263 = null;
        string cachedText264 = null;
        string cachedText265 = null;
        string cachedText266 = null;
        string cachedText267 = null;
        string cachedText268 = null;
        string cachedText269 = null;
        string cachedText270 = null;
        string cachedText271 = null;
        string cachedText272 = null;
        string cachedText273 = null;
        string cachedText274 = null;
        string cachedText275 = null;
        string cachedText276 = null;
        string cachedText277 = null;
        string cachedText278 = null;
        string cachedText279 = null;
        string cachedText280 = null;
        string cachedText281 = null;
        string cachedText282 = null;
        string cachedText283 = null;
        string cachedText284 = null;
        string cachedText285 = null;
        string cachedText286 = null;
        string cachedText287 = null;
        string cachedText288 = null;
        string cachedText289 = null;
        string cachedText290 = null;
        string cachedText291 = null;
        string cachedText292 = null;
        string cachedText293 = null;
        string cachedText294 = null;
        string cachedText295 = null;
        string cachedText296 = null;
        string cachedText297 = null;
        string cachedText298 = null;
        string cachedText299 = null;
        string cachedText300 = null;
        string cachedText301 = null;
        string cachedText302 = null;
        string cachedText303 = null;
        string cachedText304 = null;
        string cachedText305 = null;
        string cachedText306 = null;
        string cachedText307 = null;
        string cachedText308 = null;
        string cachedText309 = null;
        string cachedText310 = null;
        string cachedText311 = null;
        string cachedText312 = null;
        string cachedText313 = null;
        string cachedText314 = null;
        string cachedText315 = null;
        string cachedText316 = null;
        string cachedText317 = null;
        string cachedText318 = null;
        string cachedText319 = null;
        string cachedText320 = null;
        string cachedText321 = null;
        string cachedText322 = null;
        string cachedText323 = null;
        string cachedText324 = null;
        string cachedText325 = null;
        string cachedText326 = null;
        string cachedText327 = null;
        string cachedText328 = null;

        public string GetLocale()
        {
            return locale;
        }

        public void SetLocale(string value)
        {
            locale = value;
        }

        public string GetTutorialLinkText()
        {
            string text = Translate("SD_TRAY_MNU_TUTORIAL_LINK_TEXT");
            if (text != null)
            {
                TutorialLinkText = text;
            }
            return TutorialLinkText;
        }

        public void SetTutorialLinkText(string value)
        {
            TutorialLinkText = value;
        }

        public string GetTutorialLink()
        {
            string text = Translate("SD_TRAY_MNU_TUTORIAL_LINK");
            if (text != null)
            {
                TutorialLink = text;
            }
            return TutorialLink;
        }

        public void SetTutorialLink(string value)
        {
            TutorialLink = value;
        }

        public string GetUpdateButton()
        {
            string text = Translate("SD_MSGBOX_UPDATE_BUTTON");
            if (text != null)
            {
                UpdateButton = text;
            }
            return UpdateButton;
        }

        public void SetUpdateButton(string value)
        {
            UpdateButton = value;
        }

        public string GetImTypingNotice()
        {
            string text = Translate("SD_IM_SETTYPING");
            if (text != null)
            {
                ImTypingNotice = text;
            }
            return ImTypingNotice;
        }

        public void SetImTypingNotice(string value)
        {
            ImTypingNotice = value;
        }

        public string GetDefaultText()
        {
            string text = Translate("");
            if (text != null)
            {
                DefaultText = text;
            }
            return DefaultText;
        }

        public void SetDefaultText(string value)
        {
            DefaultText = value;
        }

        public string GetImTitle()
        {
            string text = Translate("SD_IM_TITLE");
            if (text != null)
            {
                ImTitle = text;
            }
            return ImTitle;
        }

        public void SetImTitle(string value)
        {
            ImTitle = value;
        }

        public string GetImSays()
        {
            string text = Translate("SD_IM_SAYS");
            if (text != null)
            {
                ImSays = text;
            }
            return ImSays;
        }

        public void SetImSays(string value)
        {
            ImSays = value;
        }

        public string GetContactsChat()
        {
            string text = Translate("SD_CONTACTS_CHAT");
            if (text != null)
            {
                ContactsChat = text;
            }
            return ContactsChat;
        }

        public void SetContactsChat(string value)
        {
            ContactsChat = value;
        }

        public string GetNetVersionBad()
        {
            string text = Translate("SD_NET_VERSION_BAD");
            if (text != null)
            {
                NetVersionBad = text;
            }
            return NetVersionBad;
        }

        public void SetNetVersionBad(string value)
        {
            NetVersionBad = value;
        }

        public string GetTrayWebLink()
        {
            string text = Translate("SD_TRAY_MNU_WEBLINK");
            if (text != null)
            {
                TrayWebLink = text;
            }
            return TrayWebLink;
        }

        public void SetTrayWebLink(string value)
        {
            TrayWebLink = value;
        }

        public string GetTrayTutorial()
        {
            string text = Translate("SD_TRAY_MNU_TUTORIAL");
            if (text != null)
            {
                TrayTutorial = text;
            }
            return TrayTutorial;
        }

        public void SetTrayTutorial(string value)
        {
            TrayTutorial = value;
        }

        public string GetAppMissingFiles()
        {
            string text = Translate("SD_APP_MISSING_FILES");
            if (text != null)
            {
                AppMissingFiles = text;
            }
            return AppMissingFiles;
        }

        public void SetAppMissingFiles(string value)
        {
            AppMissingFiles = value;
        }

        public string GetConsoleStop()
        {
            string text = Translate("SD_CONSOLE_STOP");
            if (text != null)
            {
                ConsoleStop = text;
            }
            return ConsoleStop;
        }

        public void SetConsoleStop(string value)
        {
            ConsoleStop = value;
        }

        public string GetTransfersMenuOpen()
        {
            string text = Translate("SD_TRANSFERS_MNU_OPEN");
            if (text != null)
            {
                TransfersMenuOpen = text;
            }
            return TransfersMenuOpen;
        }

        public void SetTransfersMenuOpen(string value)
        {
            TransfersMenuOpen = value;
        }

        public string GetTransfersMenuCancel()
        {
            string text = Translate("SD_TRANSFERS_MNU_CANCEL");
            if (text != null)
            {
                TransfersMenuCancel = text;
            }
            return TransfersMenuCancel;
        }

        public void SetTransfersMenuCancel(string value)
        {
            TransfersMenuCancel = value;
        }

        public string GetRegRequired()
        {
            string text = Translate("SD_REG_REQUIRED");
            if (text != null)
            {
                RegRequired = text;
            }
            return RegRequired;
        }

        public void SetRegRequired(string value)
        {
            RegRequired = value;
        }

        public string GetAboutTitle()
        {
            string text = Translate("SD_ABOUT_TITLE");
            if (text != null)
            {
                AboutTitle = text;
            }
            return AboutTitle;
        }

        public void SetAboutTitle(string value)
        {
            AboutTitle = value;
        }

        public string GetConsoleMenuClose()
        {
            string text = Translate("SD_SDCONSOLE_MNU_CLOSE");
            if (text != null)
            {
                ConsoleMenuClose = text;
            }
            return ConsoleMenuClose;
        }

        public void SetConsoleMenuClose(string value)
        {
            ConsoleMenuClose = value;
        }

        public string GetAboutCopyright()
        {
            string text = Translate("SD_ABOUT_COPYRIGHT");
            if (text != null)
            {
                AboutCopyright = text;
            }
            return AboutCopyright;
        }

        public void SetAboutCopyright(string value)
        {
            AboutCopyright = value;
        }

        public string GetTransferColFile()
        {
            string text = Translate("SD_TRANSFER_COL_FILE");
            if (text != null)
            {
                TransferColFile = text;
            }
            return TransferColFile;
        }

        public void SetTransferColFile(string value)
        {
            TransferColFile = value;
        }

        public string GetTransferColLocation()
        {
            string text = Translate("SD_TRANSFER_COL_LOCATION");
            if (text != null)
            {
                TransferColLocation = text;
            }
            return TransferColLocation;
        }

        public void SetTransferColLocation(string value)
        {
            TransferColLocation = value;
        }

        public string GetAboutAssemblyInfo()
        {
            string text = Translate("SD_ABOUT_ASSEMBLYINFO");
            if (text != null)
            {
                AboutAssemblyInfo = text;
            }
            return AboutAssemblyInfo;
        }

        public void SetAboutAssemblyInfo(string value)
        {
            AboutAssemblyInfo = value;
        }

        public string GetAboutSerialNumber()
        {
            string text = Translate("SD_ABOUT_SERIALNUMBER");
            if (text != null)
            {
                AboutSerialNumber = text;
            }
            return AboutSerialNumber;
        }

        public void SetAboutSerialNumber(string value)
        {
            AboutSerialNumber = value;
        }

        public string GetConsoleMenuActions()
        {
            string text = Translate("SD_SDCONSOLE_MNU_ACTIONS");
            if (text != null)
            {
                ConsoleMenuActions = text;
            }
            return ConsoleMenuActions;
        }

        public void SetConsoleMenuActions(string value)
        {
            ConsoleMenuActions = value;
        }

        public string GetConsoleMenuFile()
        {
            string text = Translate("SD_SDCONSOLE_MNU_FILE");
            if (text != null)
            {
                ConsoleMenuFile = text;
            }
            return ConsoleMenuFile;
        }

        public void SetConsoleMenuFile(string value)
        {
            ConsoleMenuFile = value;
        }

        public string GetTransferRemoteUserName()
        {
            string text = Translate("SD_TRANSFER_REMOTEUSERNAME");
            if (text != null)
            {
                TransferRemoteUserName = text;
            }
            return TransferRemoteUserName;
        }

        public void SetTransferRemoteUserName(string value)
        {
            TransferRemoteUserName = value;
        }

        public string GetTransferPending()
        {
            string text = Translate("SD_TRANSFER_PENDING");
            if (text != null)
            {
                TransferPending = text;
            }
            return TransferPending;
        }

        public void SetTransferPending(string value)
        {
            TransferPending = value;
        }

        public string GetTransferInProgress()
        {
            string text = Translate("SD_TRANSFER_INPROGRESS");
            if (text != null)
            {
                TransferInProgress = text;
            }
            return TransferInProgress;
        }

        public void SetTransferInProgress(string value)
        {
            TransferInProgress = value;
        }

        public string GetTransferStopped()
        {
            string text = Translate("SD_TRANSFER_STOPPED");
            if (text != null)
            {
                TransferStopped = text;
            }
            return TransferStopped;
        }

        public void SetTransferStopped(string value)
        {
            TransferStopped = value;
        }

        public string GetTransferPaused()
        {
            string text = Translate("SD_TRANSFER_PAUSED");
            if (text != null)
            {
                TransferPaused = text;
            }
            return TransferPaused;
        }

        public void SetTransferPaused(string value)
        {
            TransferPaused = value;
        }

        public string GetTransferComplete()
        {
            string text = Translate("SD_TRANSFER_COMPLETE");
            if (text != null)
            {
                TransferComplete = text;
            }
            return TransferComplete;
        }

        public void SetTransferComplete(string value)
        {
            TransferComplete = value;
        }

        public string GetTransferInfected()
        {
            string text = Translate("SD_TRANSFER_INFECTED");
            if (text != null)
            {
                TransferInfected = text;
            }
            return TransferInfected;
        }

        public void SetTransferInfected(string value)
        {
            TransferInfected = value;
        }

        public string GetTransferQueued()
        {
            string text = Translate("SD_TRANSFER_QUEUED");
            if (text != null)
            {
                TransferQueued = text;
            }
            return TransferQueued;
        }

        public void SetTransferQueued(string value)
        {
            TransferQueued = value;
        }

        public string GetTransferCancelled()
        {
            string text = Translate("SD_TRANSFER_CANCELLED");
            if (text != null)
            {
                TransferCancelled = text;
            }
            return TransferCancelled;
        }

        public void SetTransferCancelled(string value)
        {
            TransferCancelled = value;
        }

        public string GetTrayLogOnAs()
        {
            string text = Translate("SD_TRAY_MNU_LOGONAS");
            if (text != null)
            {
                TrayLogOnAs = text;
            }
            return TrayLogOnAs;
        }

        public void SetTrayLogOnAs(string value)
        {
            TrayLogOnAs = value;
        }

        public string GetContactsDeleteConfirm()
        {
            string text = Translate("SD_CONTACTS_DELETE_CONFIRM");
            if (text != null)
            {
                ContactsDeleteConfirm = text;
            }
            return ContactsDeleteConfirm;
        }

        public void SetContactsDeleteConfirm(string value)
        {
            ContactsDeleteConfirm = value;
        }

        public string GetContactsDeleteConfirmAll()
        {
            string text = Translate("SD_CONTACTS_DELETE_CONFIRM_ALL");
            if (text != null)
            {
                ContactsDeleteConfirmAll = text;
            }
            return ContactsDeleteConfirmAll;
        }

        public void SetContactsDeleteConfirmAll(string value)
        {
            ContactsDeleteConfirmAll = value;
        }

        public string GetTransferMenuCancelDown()
        {
            string text = Translate("SD_TRANSFER_MNU_CANCELDOWN");
            if (text != null)
            {
                TransferMenuCancelDown = text;
            }
            return TransferMenuCancelDown;
        }

        public void SetTransferMenuCancelDown(string value)
        {
            TransferMenuCancelDown = value;
        }

        public string GetTransferMenuCancelUp()
        {
            string text = Translate("SD_TRANSFER_MNU_CANCELUP");
            if (text != null)
            {
                TransferMenuCancelUp = text;
            }
            return TransferMenuCancelUp;
        }

        public void SetTransferMenuCancelUp(string value)
        {
            TransferMenuCancelUp = value;
        }

        public string GetTransferMenuOpen()
        {
            string text = Translate("SD_TRANSFER_MNU_OPEN");
            if (text != null)
            {
                TransferMenuOpen = text;
            }
            return TransferMenuOpen;
        }

        public void SetTransferMenuOpen(string value)
        {
            TransferMenuOpen = value;
        }

        public string GetStaticDownloads()
        {
            string text = Translate("SD_STATIC_DOWNLOADS");
            if (text != null)
            {
                StaticDownloads = text;
            }
            return StaticDownloads;
        }

        public void SetStaticDownloads(string value)
        {
            StaticDownloads = value;
        }

        public string GetStaticUploads()
        {
            string text = Translate("SD_STATIC_UPLOADS");
            if (text != null)
            {
                StaticUploads = text;
            }
            return StaticUploads;
        }

        public void SetStaticUploads(string value)
        {
            StaticUploads = value;
        }
    }
}
