/*
 * Supplies user-interface text by pairing a cached field with a lookup through Translate, and
 * shares one object through Instance. Each getter asks Translate for its key; a non-null answer
 * replaces the cached field, and the caller receives the cached field. A disabled or failed lookup
 * therefore yields whatever was stored last, or null if nothing was ever stored. Each setter
 * writes the same field directly, so callers can seed a fallback that a later successful lookup
 * replaces. Translate catches any exception from languagePack and records it in lastError and
 * hasFailed, so no getter throws because a lookup failed.
 */
using System;

namespace Localization
{
    public partial class LocalizedStrings
    {

        /// <summary>
        /// Shared object returned by Instance; it starts null and is created on the first call.
        /// </summary>
        private static LocalizedStrings instance = null;
        /// <summary>
        /// Creates the shared object lazily on the first call and returns that same reference
        /// afterwards. Text cached or set through it is therefore seen by every caller that uses
        /// Instance.
        /// </summary>
        public static LocalizedStrings Instance()
        {
            if (instance == null)
                instance = new LocalizedStrings();

            return instance;
        }

        /// <summary>
        /// Set to true by Translate when a lookup throws; lastError holds the text of that
        /// exception.
        /// </summary>
        private bool hasFailed = false;
        /// <summary>
        /// Gate for Translate. While false, every lookup returns null without calling languagePack,
        /// so each getter returns its cached field. It starts false.
        /// </summary>
        private bool lookupEnabled = false;


        /// <summary>
        /// Returns the translation for key, or null when lookups are disabled or the lookup threw.
        /// Getters treat null as "keep the cached value", so a null from here never clears a field.
        /// Example: with lookupEnabled false, GetImTitle gets null, skips its assignment and
        /// returns whatever ImTitle already held.
        /// </summary>
        private string Translate(string key)
        {
            // Null is the result on both the disabled path and the failed path. The return value
            // alone cannot tell them apart; hasFailed and lastError mark a failure.
            string text = null;
            try
            {
                if (lookupEnabled)
                {
                    // A null returned by languagePack is passed back unchanged. Getters handle it
                    // the same way as a disabled lookup and keep their cached text.
                    text = languagePack.Translate(key);
                }
            }
            catch (Exception ex)
            {
                // ToString on an exception includes its type, message and stack trace. Each new
                // failure overwrites the text of the previous one.
                lastError = ex.ToString();
                // The flag is only ever raised here, not lowered, so it stays true after the first
                // failed lookup even if later lookups succeed.
                hasFailed = true;
            }
            return text;
        }

        /// <summary>
        /// Public language code that starts null. Translate does not read it, and it is a separate
        /// value from the private locale field behind GetLocale and SetLocale.
        /// </summary>
        public string LanguageCode = null;

        /// <summary>
        /// Cached text for the getter and setter pairs below. Each field starts null and holds
        /// whichever came last: the most recent non-null translation or the most recent setter
        /// value.
        /// </summary>
        string TutorialLinkText = null;
        string TutorialLink = null;
        string UpdateButton = null;
        string ImTypingNotice = null;
        /// <summary>
        /// The cached fields follow the same pattern: each is a null-initialised string holding one
        /// piece of interface text.
        /// </summary>
        string cachedRegistrationLinkUrl = null;
        string cachedValidEmailText = null;
        string cachedText03 = null;
        string cachedRegLinkLabel = null;
        string cachedRegLink = null;
        string cachedMembersMenuAdd = null;
        string cachedPreferencesGroupBoxTitle = null;
        string cachedPreferencesUnblockButton = null;
        string cachedPreferencesPrivacyTabTitle = null;
        string cachedMemberAddCancelButton = null;
        string cachedMemberAddAddButton = null;
        string cachedMemberAddLabel = null;
        string cachedMemberAddTitle = null;
        string cachedPreferencesImPlaySound = null;
        string cachedImStyles = null;
        string cachedImColour = null;
        string cachedPreferencesImChange = null;
        string cachedPreferencesImSize = null;
        string cachedPreferencesImFont = null;
        string cachedPreferencesImGroupBox = null;
        string cachedPreferencesImTabName = null;
        string cachedImOfflineText = null;
        string cachedImToText = null;
        string cachedImPaste = null;
        string cachedImFontsColours = null;
        string cachedImSelectAll = null;
        string cachedImClear = null;
        string cachedImCopy = null;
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
        string cachedSD_TRANSFERS_LIST_TITLE_PATH = null;
        string cachedSD_TRANSFERS_LIST_TITLE_STATUS = null;
        string cachedSD_TRANSFERS_LIST_TITLE_PERCENT = null;
        string cachedSD_TRANSFERS_LIST_TITLE_DATETIME = null;
        string cachedSD_TRANSFERS_BTN_CLEAR = null;
        string cachedSD_TRANSFERS_TAB_DOWNLOADS = null;
        string cachedSD_TRANSFERS_TAB_UPLOADS = null;
        string cachedSD_TRANSFERS_TITLE = null;

        string cachedSD_TRAY_MNU_TRANSFERS = null;
        string cachedSD_MISSING_DLL_TEXT = null;
        string cachedSD_MISSING_DLL_CAP = null;
        string cachedSD_REGVCRT_WARN_CAP = null;
        string cachedSD_SEND_MSG_TOUT_POPUP_CAP = null;
        string cachedSD_ERROR_EMAIL = null;
        string cachedEmailMatchError = null;

        string cachedSD_SENDMSG_TOUT_CAP = null;
        string cachedSD_SENDMSG_TOUT_TEXT = null;
        string cachedSD_LOWSPACE_TOUT_POPUP_CAP = null;
        string cachedSD_LOWSPACE_TOUT_CAP = null;
        string cachedSD_LOWSPACE_TOUT_TEXT = null;
        string cachedSD_LOWDISKSPACE_TOUT_POPUP_CAP = null;
        string cachedSD_LOWDISKSPACE_TOUT_CAP = null;
        string cachedSD_LOWDISKSPACE_TOUT_TEXT = null;
        string cachedSD_ERR_NOSPACE = null;
        string cachedSD_SENDMSG_REPLY = null;
        string cachedSD_SENDMSG_NOTE = null;
        string cachedSD_SENDMSG_CHECKALL = null;
        string cachedSD_REGBETA_OPT_REGION = null;
        string cachedSD_USB_FILES_TITLE_RCV = null;
        string cachedReEmailLabel = null;
        string cachedSD_USB_FILES_TITLE_SND = null;
        string cachedSD_USB_FILES_TEXT_RCV = null;
        string cachedSD_USB_FILES_TEXT_SND = null;
        string cachedSD_USB_FILES_COMPLETED_CAP = null;
        string cachedSD_USB_FILES_COMPLETED_TEXT = null;
        string cachedSD_LANGUAGE_SERVER_NOTPRESENT_TITLE = null;
        string cachedSD_LANGUAGE_SERVER_NOTPRESENT_TEXT = null;
        string cachedSD_UPDATE_FORCECHECK_DISABLED = null;
        string cachedSD_REG_MB_CAP = null;
        string cachedSD_REG_MB_TEXT = null;
        string cachedText69 = null;
        string cachedText70 = null;
        string cachedText71 = null;
        string cachedSD_REGVCRT_WARN_TCAP = null;
        string cachedSD_REGVCRT_INFO_TCAP = null;
        string cachedSD_REGVCRT_INFO_TEXT = null;
        string cachedSD_POPUP_NOTLOGGEDONWARN = null;
        string cachedSD_TROUBLE_CAP1 = null;
        string cachedSD_TROUBLE_TEXT2 = null;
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
        string cachedContactsMenuBlock = null;
        string cachedContactsMenuUnblock = null;
        string cachedContactsMenuRemove = null;
        string cachedContactsMenuDelete = null;
        string cachedText101 = null;
        string cachedText102 = null;
        string cachedText103 = null;
        string cachedText104 = null;
        string cachedText105 = null;
        string cachedText106 = null;

        string cachedText107 = null;
        string cachedText108 = null;
        string cachedText109 = null;
        string cachedLogOffMenuText = null;
        string cachedText111 = null;
        /// <summary>
        /// Locale string stored through SetLocale and returned by GetLocale, unchanged and without
        /// any lookup.
        /// </summary>
        string locale = null;
        /// <summary>
        /// Text of the most recent exception caught by Translate; it stays null until a lookup
        /// throws.
        /// </summary>
        string lastError = null;
        string cachedSD_NEWFRND_TOUT_TEXT = null;
        string cachedSD_TROUBLE_TEXT1 = null;
        string cachedSD_CUSTINCOMP_TOUT_CAP = null;
        string cachedText115 = null;
        string cachedSD_NEWFRND_TOUT_CAP = null;
        string cachedMySharedFoldersMenuText = null;
        string cachedMyContactsMenuText = null;
        string cachedText119 = null;
        string cachedText120 = null;
        string cachedSD_TROUBLE_TEXT3 = null;
        string cachedTrayMenuRelay = null;
        string cachedSD_TRAY_TOOLTIP_ON = null;
        string cachedSD_TRAY_TOOLTIP_OFF = null;
        string cachedText125 = null;
        string cachedText126 = null;
        string cachedText127 = null;
        string cachedText128 = null;
        string cachedText129 = null;
        string cachedText130 = null;
        string cachedText131 = null;
        string cachedText132 = null;
        string cachedText133 = null;
        string cachedConsoleContextMenuOpen = null;
        string cachedText135 = null;
        string cachedText136 = null;
        string cachedText137 = null;
        string cachedText138 = null;
        string cachedText139 = null;
        string cachedText140 = null;
        string cachedExpMenuFile = null;
        string cachedExpMenuActions = null;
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
        string cachedInvitationText = null;
        string cachedText171 = null;
        string cachedText172 = null;
        string cachedText173 = null;
        string cachedText174 = null;
        string cachedText175 = null;
        string cachedText176 = null;
        string cachedText177 = null;
        string cachedText178 = null;
        string cachedShareSelectFolderText = null;
        string cachedText180 = null;
        string cachedText181 = null;
        string cachedText182 = null;
        string cachedText183 = null;
        string cachedShareFolderEnabledText = null;
        string cachedShareMembersHint = null;
        string cachedText186 = null;
        string cachedText187 = null;
        string cachedText188 = null;
        string cachedText189 = null;
        string cachedLogOffPrompt = null;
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
        string cachedBrowserExtensionsYes = null;
        string cachedBrowserExtensionsNo = null;
        string cachedBrowserExtensionsHelp = null;
        string cachedBrowserExtensionsTitle = null;
        string cachedBrowserExtensionsMessage = null;
        string cachedBrowserExtensionsSecurityError = null;
        string cachedBrowserExtensionsNoEnable = null;
        string cachedRelayUsageTitle = null;
        string cachedRelayUsageQuota = null;
        string cachedRelayUsageCurrent = null;
        string cachedRelayUsageReset = null;
        string cachedRelayUsageUnlimited = null;
        string cachedRelayUsageDays = null;
        string cachedRelayUsageHours = null;
        string cachedPlanTypeDescription = null;
        string cachedRelayUsageLinkText = null;
        string cachedRelayUsageUpgradeLink = null;
        string cachedRelayUsageMessage = null;
        string cachedRelayExceededError = null;
        string cachedRelayWillBeExceededError = null;
        string cachedPasswordInvalidError = null;
        string cachedLogonErrorEmailNotVerified = null;
        string cachedLogonErrorLicenseExpired = null;
        string cachedLogonErrorTrialExpired = null;
        string cachedInsufficientDiskSpaceError = null;
        string cachedConsoleNotLoggedOn = null;
        string cachedExitWarningTitle = null;
        string cachedOverwriteExistingMessage = null;
        string cachedOverwriteYes = null;
        string cachedOverwriteYesToAll = null;
        string cachedOverwriteNo = null;

        string cachedOverwriteCancel = null;

        string cachedNewGroupTitle = null;
        string cachedNewGroupCaption = null;
        string cachedNewGroupAdd = null;
        string cachedNewGroupCancel = null;



        string cachedContactsMenuFile = null;
        string cachedContactsMenuFileClose = null;
        string cachedContactsMenuGroups = null;
        string cachedContactsMenuGroupsAdd = null;
        string cachedContactsMenuGroupsDelete = null;
        string cachedContactsMenuGroupsRename = null;
        string cachedContactsMenuMembers = null;
        string cachedContactsMenuActions = null;
        string cachedContactsMenuView = null;
        string cachedContactsMenuViewStatus = null;
        string cachedContactsMenuViewGroups = null;
        string cachedContactsContextMenuViewStatus = null;
        string cachedContactsContextMenuViewGroups = null;
        string cachedText255 = null;
        string cachedText256 = null;
        string cachedContactsErrorGroupExists = null;
        string cachedContactsGroupDeleteConfirm = null;
        string cachedContactIsNotOnline = null;
        string cachedContactsMemberRemoveConfirm = null;
        string cachedContactsDefaultGroupName = null;
        string cachedPreviousText = null;
        string cachedNextText = null;
        string cachedCancelButton = null;
        string cachedOkButton = null;
        string cachedApplyButton = null;
        string cachedFinishText = null;
        string cachedBrowseText = null;
        string cachedTitle = null;
        string cachedBrowseFolderDescription = null;
        string cachedCopyWithResumeText = null;
        string cachedPreferencesTitle = null;
        string cachedGeneralTab = null;
        string cachedPreferencesInstructions = null;
        string cachedPreferencesRunOnStartup = null;
        string cachedPreferencesRunOnStartupTip = null;
        string cachedPreferencesDashboard = null;
        string cachedPreferencesDashboardTip = null;
        string cachedPreferencesAutoShow = null;
        string cachedPreferencesResetOption = null;
        string cachedPreferencesResetTip = null;
        string cachedSettingsTitle = null;
        string cachedUserIdLabel = null;
        string cachedPasswordLabel = null;
        string cachedConfigureSettingsLabel = null;
        string cachedLoginButton = null;
        string cachedInvalidPasswordTitle = null;
        string cachedAppStrCRM005_newAccount_reTypePassword = null;
        string cachedAppStrCRM008_newAccount_organization = null;
        string cachedAppStrCRM009_newAccount_lastName = null;
        string cachedAppStrCRM010_newAccount_firstName = null;
        string cachedAppStrCRM016_newAccount_authInfo = null;
        string cachedAppStrCRM018_newAccount_Email = null;
        string cachedAppStrCRM028_newAccount_licenseInformation = null;
        string cachedAppStrCRM042_newAccount_passwordMismatch = null;
        string cachedAppStrCRM045_newAccount_accountCreatedTitle = null;
        string cachedAppStrCRM048_newAccount_serverError = null;
        string cachedAppStrCRM050_newAccount_emailInUse_1 = null;
        string cachedAppStrCRM051_newAccount_emailInUse_2 = null;
        string cachedAppStrCRM052_newAccount_unknownError = null;
        string cachedFolderPickerTitle = null;
        string cachedFolderLabelText = null;
        string cachedRemoteOptionText = null;
        string cachedLocalOptionText = null;
        string cachedCustomOptionText = null;
        string cachedDontAskAgainText = null;
        string cachedFolderBrowserDescription = null;
        string cachedConflictDialogTitle = null;
        string cachedConflictDialogMessage = null;
        string cachedShowDifferencesToolTip = null;
        string cachedUploadText = null;
        string cachedUploadToolTip = null;
        string cachedIgnoreText = null;
        string cachedIgnoreToolTip = null;
        string cachedCleanOfflineDirsTitle = null;
        string cachedCleanOfflineDirsCaption = null;
        string cachedCleanOfflineDirsAllow = null;
        string cachedCleanOfflineDirsDeny = null;
        string cachedConfirmCaption = null;
        string cachedOfflineCaption = null;
        string cachedOnlineGroupText = null;
        string cachedOfflineGroupText = null;
        string cachedVirusFoundFormat = null;
        string cachedVirusFoundCaption = null;
        string cachedAccountMenuText = null;
        string cachedSearchMenuText = null;
        string cachedAboutMenuText = null;
        string cachedExitMenuText = null;

        /// <summary>
        /// Plain accessor: returns the stored locale as is, or null if SetLocale has not been
        /// called.
        /// </summary>
        public string GetLocale()
        {
            return locale;
        }

        /// <summary>
        /// Stores the value without validation. Translate takes no part in this, so changing the
        /// locale does not by itself change what the getters return.
        /// </summary>
        public void SetLocale(string value)
        {
            locale = value;
        }

        /// <summary>
        /// Looks up SD_TRAY_MNU_TUTORIAL_LINK_TEXT and caches any non-null result before returning
        /// the field. If SetTutorialLinkText("Help") was called and the lookup returns null, the
        /// caller gets "Help".
        /// </summary>
        public string GetTutorialLinkText()
        {
            string text = Translate("SD_TRAY_MNU_TUTORIAL_LINK_TEXT");
            if (text != null)
            {
                TutorialLinkText = text;
            }
            return TutorialLinkText;
        }

        /// <summary>
        /// A value set here is returned until the next successful lookup in GetTutorialLinkText
        /// replaces it.
        /// </summary>
        public void SetTutorialLinkText(string value)
        {
            TutorialLinkText = value;
        }

        /// <summary>
        /// Same lookup-then-cache flow for SD_TRAY_MNU_TUTORIAL_LINK. The returned string is
        /// whatever the language pack or the setter supplied; nothing here checks that it forms a
        /// link.
        /// </summary>
        public string GetTutorialLink()
        {
            string text = Translate("SD_TRAY_MNU_TUTORIAL_LINK");
            if (text != null)
            {
                TutorialLink = text;
            }
            return TutorialLink;
        }

        /// <summary>
        /// Seeds or replaces TutorialLink. A non-null result from a later GetTutorialLink call
        /// overwrites it.
        /// </summary>
        public void SetTutorialLink(string value)
        {
            TutorialLink = value;
        }

        /// <summary>
        /// Translates SD_MSGBOX_UPDATE_BUTTON. When the lookup yields null, the previous
        /// UpdateButton text is kept, so a label shown once keeps showing after lookups stop.
        /// </summary>
        public string GetUpdateButton()
        {
            string text = Translate("SD_MSGBOX_UPDATE_BUTTON");
            if (text != null)
            {
                UpdateButton = text;
            }
            return UpdateButton;
        }

        /// <summary>
        /// Overrides UpdateButton until GetUpdateButton next gets a non-null translation.
        /// </summary>
        public void SetUpdateButton(string value)
        {
            UpdateButton = value;
        }

        /// <summary>
        /// Translates SD_IM_SETTYPING into ImTypingNotice. Returns null only if no translation has
        /// ever succeeded and SetImTypingNotice was never called.
        /// </summary>
        public string GetImTypingNotice()
        {
            string text = Translate("SD_IM_SETTYPING");
            if (text != null)
            {
                ImTypingNotice = text;
            }
            return ImTypingNotice;
        }

        /// <summary>
        /// Direct write to ImTypingNotice; no lookup happens here.
        /// </summary>
        public void SetImTypingNotice(string value)
        {
            ImTypingNotice = value;
        }

        /// <summary>
        /// Passes an empty key to Translate. The result caches into DefaultText with the same
        /// non-null rule as the other getters.
        /// </summary>
        public string GetDefaultText()
        {
            string text = Translate("");
            if (text != null)
            {
                DefaultText = text;
            }
            return DefaultText;
        }

        /// <summary>
        /// Stores DefaultText directly. The next non-null lookup in GetDefaultText replaces it.
        /// </summary>
        public void SetDefaultText(string value)
        {
            DefaultText = value;
        }

        /// <summary>
        /// Translates SD_IM_TITLE. Example: the first call returns "Chat" and caches it; lookups
        /// are then disabled; the second call gets null and still returns "Chat".
        /// </summary>
        public string GetImTitle()
        {
            string text = Translate("SD_IM_TITLE");
            if (text != null)
            {
                ImTitle = text;
            }
            return ImTitle;
        }

        /// <summary>
        /// Replaces ImTitle. GetImTitle keeps this value only while its own lookup returns null.
        /// </summary>
        public void SetImTitle(string value)
        {
            ImTitle = value;
        }

        /// <summary>
        /// Translates SD_IM_SAYS and keeps the last non-null answer in ImSays.
        /// </summary>
        public string GetImSays()
        {
            string text = Translate("SD_IM_SAYS");
            if (text != null)
            {
                ImSays = text;
            }
            return ImSays;
        }

        /// <summary>
        /// Direct write to ImSays, later overwritten by any successful GetImSays lookup.
        /// </summary>
        public void SetImSays(string value)
        {
            ImSays = value;
        }

        /// <summary>
        /// Translates SD_CONTACTS_CHAT into ContactsChat and returns the cached field, so a failed
        /// lookup does not blank a label that was filled earlier.
        /// </summary>
        public string GetContactsChat()
        {
            string text = Translate("SD_CONTACTS_CHAT");
            if (text != null)
            {
                ContactsChat = text;
            }
            return ContactsChat;
        }

        /// <summary>
        /// Seeds ContactsChat; a non-null lookup in GetContactsChat takes precedence on its next
        /// call.
        /// </summary>
        public void SetContactsChat(string value)
        {
            ContactsChat = value;
        }

        /// <summary>
        /// Translates SD_NET_VERSION_BAD. If lookups are off and nothing was set, this returns
        /// null, and callers must be ready for that.
        /// </summary>
        public string GetNetVersionBad()
        {
            string text = Translate("SD_NET_VERSION_BAD");
            if (text != null)
            {
                NetVersionBad = text;
            }
            return NetVersionBad;
        }

        /// <summary>
        /// Stores NetVersionBad without consulting the language pack.
        /// </summary>
        public void SetNetVersionBad(string value)
        {
            NetVersionBad = value;
        }

        /// <summary>
        /// Translates SD_TRAY_MNU_WEBLINK and caches a non-null result in TrayWebLink.
        /// </summary>
        public string GetTrayWebLink()
        {
            string text = Translate("SD_TRAY_MNU_WEBLINK");
            if (text != null)
            {
                TrayWebLink = text;
            }
            return TrayWebLink;
        }

        /// <summary>
        /// Direct write to TrayWebLink that a later successful lookup replaces.
        /// </summary>
        public void SetTrayWebLink(string value)
        {
            TrayWebLink = value;
        }

        /// <summary>
        /// Translates SD_TRAY_MNU_TUTORIAL into TrayTutorial. This key differs from
        /// SD_TRAY_MNU_TUTORIAL_LINK_TEXT used by GetTutorialLinkText, and each is cached in its
        /// own field.
        /// </summary>
        public string GetTrayTutorial()
        {
            string text = Translate("SD_TRAY_MNU_TUTORIAL");
            if (text != null)
            {
                TrayTutorial = text;
            }
            return TrayTutorial;
        }

        /// <summary>
        /// Sets TrayTutorial; GetTrayTutorial returns it only while its lookup yields null.
        /// </summary>
        public void SetTrayTutorial(string value)
        {
            TrayTutorial = value;
        }

        /// <summary>
        /// Translates SD_APP_MISSING_FILES and falls back to the cached AppMissingFiles. Any
        /// exception during the lookup is absorbed by Translate rather than thrown here.
        /// </summary>
        public string GetAppMissingFiles()
        {
            string text = Translate("SD_APP_MISSING_FILES");
            if (text != null)
            {
                AppMissingFiles = text;
            }
            return AppMissingFiles;
        }

        /// <summary>
        /// Direct write to AppMissingFiles.
        /// </summary>
        public void SetAppMissingFiles(string value)
        {
            AppMissingFiles = value;
        }

        /// <summary>
        /// Translates SD_CONSOLE_STOP into ConsoleStop, keeping the previous text when the lookup
        /// gives null.
        /// </summary>
        public string GetConsoleStop()
        {
            string text = Translate("SD_CONSOLE_STOP");
            if (text != null)
            {
                ConsoleStop = text;
            }
            return ConsoleStop;
        }

        /// <summary>
        /// Stores ConsoleStop; the next non-null GetConsoleStop lookup replaces it.
        /// </summary>
        public void SetConsoleStop(string value)
        {
            ConsoleStop = value;
        }

        /// <summary>
        /// Translates SD_TRANSFERS_MNU_OPEN (plural TRANSFERS). GetTransferMenuOpen uses the
        /// singular SD_TRANSFER_MNU_OPEN key and a separate field, so the two results can differ.
        /// </summary>
        public string GetTransfersMenuOpen()
        {
            string text = Translate("SD_TRANSFERS_MNU_OPEN");
            if (text != null)
            {
                TransfersMenuOpen = text;
            }
            return TransfersMenuOpen;
        }

        /// <summary>
        /// Direct write to TransfersMenuOpen.
        /// </summary>
        public void SetTransfersMenuOpen(string value)
        {
            TransfersMenuOpen = value;
        }

        /// <summary>
        /// Translates SD_TRANSFERS_MNU_CANCEL and caches it in TransfersMenuCancel.
        /// </summary>
        public string GetTransfersMenuCancel()
        {
            string text = Translate("SD_TRANSFERS_MNU_CANCEL");
            if (text != null)
            {
                TransfersMenuCancel = text;
            }
            return TransfersMenuCancel;
        }

        /// <summary>
        /// Sets TransfersMenuCancel until a later successful lookup replaces it.
        /// </summary>
        public void SetTransfersMenuCancel(string value)
        {
            TransfersMenuCancel = value;
        }

        /// <summary>
        /// Translates SD_REG_REQUIRED into RegRequired with the usual fallback to the last stored
        /// value.
        /// </summary>
        public string GetRegRequired()
        {
            string text = Translate("SD_REG_REQUIRED");
            if (text != null)
            {
                RegRequired = text;
            }
            return RegRequired;
        }

        /// <summary>
        /// Direct write to RegRequired.
        /// </summary>
        public void SetRegRequired(string value)
        {
            RegRequired = value;
        }

        /// <summary>
        /// Translates SD_ABOUT_TITLE and returns the cached AboutTitle. The result is null only if
        /// no lookup or setter has ever filled it.
        /// </summary>
        public string GetAboutTitle()
        {
            string text = Translate("SD_ABOUT_TITLE");
            if (text != null)
            {
                AboutTitle = text;
            }
            return AboutTitle;
        }

        /// <summary>
        /// Stores AboutTitle; GetAboutTitle replaces it on its next non-null lookup.
        /// </summary>
        public void SetAboutTitle(string value)
        {
            AboutTitle = value;
        }

        /// <summary>
        /// Translates SD_SDCONSOLE_MNU_CLOSE and caches the result in ConsoleMenuClose.
        /// </summary>
        public string GetConsoleMenuClose()
        {
            string text = Translate("SD_SDCONSOLE_MNU_CLOSE");
            if (text != null)
            {
                ConsoleMenuClose = text;
            }
            return ConsoleMenuClose;
        }

        /// <summary>
        /// Direct write to ConsoleMenuClose.
        /// </summary>
        public void SetConsoleMenuClose(string value)
        {
            ConsoleMenuClose = value;
        }

        /// <summary>
        /// Translates SD_ABOUT_COPYRIGHT and caches a non-null result in AboutCopyright.
        /// </summary>
        public string GetAboutCopyright()
        {
            string text = Translate("SD_ABOUT_COPYRIGHT");
            if (text != null)
            {
                AboutCopyright = text;
            }
            return AboutCopyright;
        }

        /// <summary>
        /// Stores AboutCopyright without a lookup.
        /// </summary>
        public void SetAboutCopyright(string value)
        {
            AboutCopyright = value;
        }

        /// <summary>
        /// Translates SD_TRANSFER_COL_FILE. This text and the location column text are cached
        /// independently, so one can update while the other keeps older text.
        /// </summary>
        public string GetTransferColFile()
        {
            string text = Translate("SD_TRANSFER_COL_FILE");
            if (text != null)
            {
                TransferColFile = text;
            }
            return TransferColFile;
        }

        /// <summary>
        /// Direct write to TransferColFile.
        /// </summary>
        public void SetTransferColFile(string value)
        {
            TransferColFile = value;
        }

        /// <summary>
        /// Translates SD_TRANSFER_COL_LOCATION into TransferColLocation with the same keep-on-null
        /// rule.
        /// </summary>
        public string GetTransferColLocation()
        {
            string text = Translate("SD_TRANSFER_COL_LOCATION");
            if (text != null)
            {
                TransferColLocation = text;
            }
            return TransferColLocation;
        }

        /// <summary>
        /// Sets TransferColLocation until the next non-null lookup.
        /// </summary>
        public void SetTransferColLocation(string value)
        {
            TransferColLocation = value;
        }

        /// <summary>
        /// Translates SD_ABOUT_ASSEMBLYINFO and caches it in AboutAssemblyInfo.
        /// </summary>
        public string GetAboutAssemblyInfo()
        {
            string text = Translate("SD_ABOUT_ASSEMBLYINFO");
            if (text != null)
            {
                AboutAssemblyInfo = text;
            }
            return AboutAssemblyInfo;
        }

        /// <summary>
        /// Direct write to AboutAssemblyInfo.
        /// </summary>
        public void SetAboutAssemblyInfo(string value)
        {
            AboutAssemblyInfo = value;
        }

        /// <summary>
        /// Translates SD_ABOUT_SERIALNUMBER and returns the cached AboutSerialNumber.
        /// </summary>
        public string GetAboutSerialNumber()
        {
            string text = Translate("SD_ABOUT_SERIALNUMBER");
            if (text != null)
            {
                AboutSerialNumber = text;
            }
            return AboutSerialNumber;
        }

        /// <summary>
        /// Stores AboutSerialNumber; a later successful lookup replaces it.
        /// </summary>
        public void SetAboutSerialNumber(string value)
        {
            AboutSerialNumber = value;
        }

        /// <summary>
        /// Translates SD_SDCONSOLE_MNU_ACTIONS and keeps the last non-null result in
        /// ConsoleMenuActions.
        /// </summary>
        public string GetConsoleMenuActions()
        {
            string text = Translate("SD_SDCONSOLE_MNU_ACTIONS");
            if (text != null)
            {
                ConsoleMenuActions = text;
            }
            return ConsoleMenuActions;
        }

        /// <summary>
        /// Direct write to ConsoleMenuActions.
        /// </summary>
        public void SetConsoleMenuActions(string value)
        {
            ConsoleMenuActions = value;
        }

        /// <summary>
        /// Translates SD_SDCONSOLE_MNU_FILE into ConsoleMenuFile.
        /// </summary>
        public string GetConsoleMenuFile()
        {
            string text = Translate("SD_SDCONSOLE_MNU_FILE");
            if (text != null)
            {
                ConsoleMenuFile = text;
            }
            return ConsoleMenuFile;
        }

        /// <summary>
        /// Sets ConsoleMenuFile; GetConsoleMenuFile keeps it only while its lookup returns null.
        /// </summary>
        public void SetConsoleMenuFile(string value)
        {
            ConsoleMenuFile = value;
        }

        /// <summary>
        /// Translates SD_TRANSFER_REMOTEUSERNAME and caches the result in TransferRemoteUserName.
        /// </summary>
        public string GetTransferRemoteUserName()
        {
            string text = Translate("SD_TRANSFER_REMOTEUSERNAME");
            if (text != null)
            {
                TransferRemoteUserName = text;
            }
            return TransferRemoteUserName;
        }

        /// <summary>
        /// Direct write to TransferRemoteUserName.
        /// </summary>
        public void SetTransferRemoteUserName(string value)
        {
            TransferRemoteUserName = value;
        }

        /// <summary>
        /// Translates SD_TRANSFER_PENDING, the first of several transfer-state texts that each
        /// follow this lookup-then-cache pattern with their own key and field.
        /// </summary>
        public string GetTransferPending()
        {
            string text = Translate("SD_TRANSFER_PENDING");
            if (text != null)
            {
                TransferPending = text;
            }
            return TransferPending;
        }

        /// <summary>
        /// Stores TransferPending until GetTransferPending next gets a non-null translation.
        /// </summary>
        public void SetTransferPending(string value)
        {
            TransferPending = value;
        }

        /// <summary>
        /// Translates SD_TRANSFER_INPROGRESS into TransferInProgress.
        /// </summary>
        public string GetTransferInProgress()
        {
            string text = Translate("SD_TRANSFER_INPROGRESS");
            if (text != null)
            {
                TransferInProgress = text;
            }
            return TransferInProgress;
        }

        /// <summary>
        /// Direct write to TransferInProgress.
        /// </summary>
        public void SetTransferInProgress(string value)
        {
            TransferInProgress = value;
        }

        /// <summary>
        /// Translates SD_TRANSFER_STOPPED and returns the cached TransferStopped.
        /// </summary>
        public string GetTransferStopped()
        {
            string text = Translate("SD_TRANSFER_STOPPED");
            if (text != null)
            {
                TransferStopped = text;
            }
            return TransferStopped;
        }

        /// <summary>
        /// Sets TransferStopped without a lookup.
        /// </summary>
        public void SetTransferStopped(string value)
        {
            TransferStopped = value;
        }

        /// <summary>
        /// Translates SD_TRANSFER_PAUSED into TransferPaused.
        /// </summary>
        public string GetTransferPaused()
        {
            string text = Translate("SD_TRANSFER_PAUSED");
            if (text != null)
            {
                TransferPaused = text;
            }
            return TransferPaused;
        }

        /// <summary>
        /// Direct write to TransferPaused.
        /// </summary>
        public void SetTransferPaused(string value)
        {
            TransferPaused = value;
        }

        /// <summary>
        /// Translates SD_TRANSFER_COMPLETE and keeps the previous TransferComplete text when the
        /// lookup yields null.
        /// </summary>
        public string GetTransferComplete()
        {
            string text = Translate("SD_TRANSFER_COMPLETE");
            if (text != null)
            {
                TransferComplete = text;
            }
            return TransferComplete;
        }

        /// <summary>
        /// Stores TransferComplete; the next non-null lookup replaces it.
        /// </summary>
        public void SetTransferComplete(string value)
        {
            TransferComplete = value;
        }

        /// <summary>
        /// Translates SD_TRANSFER_INFECTED into TransferInfected.
        /// </summary>
        public string GetTransferInfected()
        {
            string text = Translate("SD_TRANSFER_INFECTED");
            if (text != null)
            {
                TransferInfected = text;
            }
            return TransferInfected;
        }

        /// <summary>
        /// Direct write to TransferInfected.
        /// </summary>
        public void SetTransferInfected(string value)
        {
            TransferInfected = value;
        }

        /// <summary>
        /// Translates SD_TRANSFER_QUEUED and caches it in TransferQueued.
        /// </summary>
        public string GetTransferQueued()
        {
            string text = Translate("SD_TRANSFER_QUEUED");
            if (text != null)
            {
                TransferQueued = text;
            }
            return TransferQueued;
        }

        /// <summary>
        /// Sets TransferQueued until a successful lookup replaces it.
        /// </summary>
        public void SetTransferQueued(string value)
        {
            TransferQueued = value;
        }

        /// <summary>
        /// Translates SD_TRANSFER_CANCELLED into TransferCancelled. It is the last of the
        /// transfer-state texts.
        /// </summary>
        public string GetTransferCancelled()
        {
            string text = Translate("SD_TRANSFER_CANCELLED");
            if (text != null)
            {
                TransferCancelled = text;
            }
            return TransferCancelled;
        }

        /// <summary>
        /// Direct write to TransferCancelled.
        /// </summary>
        public void SetTransferCancelled(string value)
        {
            TransferCancelled = value;
        }

        /// <summary>
        /// Translates SD_TRAY_MNU_LOGONAS and returns the cached TrayLogOnAs. Nothing here inserts
        /// a user name into the text.
        /// </summary>
        public string GetTrayLogOnAs()
        {
            string text = Translate("SD_TRAY_MNU_LOGONAS");
            if (text != null)
            {
                TrayLogOnAs = text;
            }
            return TrayLogOnAs;
        }

        /// <summary>
        /// Stores TrayLogOnAs without a lookup.
        /// </summary>
        public void SetTrayLogOnAs(string value)
        {
            TrayLogOnAs = value;
        }

        /// <summary>
        /// Translates SD_CONTACTS_DELETE_CONFIRM. The all-contacts variant uses its own key and
        /// field, so the two confirmations are cached separately.
        /// </summary>
        public string GetContactsDeleteConfirm()
        {
            string text = Translate("SD_CONTACTS_DELETE_CONFIRM");
            if (text != null)
            {
                ContactsDeleteConfirm = text;
            }
            return ContactsDeleteConfirm;
        }

        /// <summary>
        /// Direct write to ContactsDeleteConfirm.
        /// </summary>
        public void SetContactsDeleteConfirm(string value)
        {
            ContactsDeleteConfirm = value;
        }

        /// <summary>
        /// Translates SD_CONTACTS_DELETE_CONFIRM_ALL into ContactsDeleteConfirmAll.
        /// </summary>
        public string GetContactsDeleteConfirmAll()
        {
            string text = Translate("SD_CONTACTS_DELETE_CONFIRM_ALL");
            if (text != null)
            {
                ContactsDeleteConfirmAll = text;
            }
            return ContactsDeleteConfirmAll;
        }

        /// <summary>
        /// Sets ContactsDeleteConfirmAll until the next non-null lookup.
        /// </summary>
        public void SetContactsDeleteConfirmAll(string value)
        {
            ContactsDeleteConfirmAll = value;
        }

        /// <summary>
        /// Translates SD_TRANSFER_MNU_CANCELDOWN and caches it in TransferMenuCancelDown.
        /// </summary>
        public string GetTransferMenuCancelDown()
        {
            string text = Translate("SD_TRANSFER_MNU_CANCELDOWN");
            if (text != null)
            {
                TransferMenuCancelDown = text;
            }
            return TransferMenuCancelDown;
        }

        /// <summary>
        /// Direct write to TransferMenuCancelDown.
        /// </summary>
        public void SetTransferMenuCancelDown(string value)
        {
            TransferMenuCancelDown = value;
        }

        /// <summary>
        /// Translates SD_TRANSFER_MNU_CANCELUP into TransferMenuCancelUp, independently of the
        /// download variant.
        /// </summary>
        public string GetTransferMenuCancelUp()
        {
            string text = Translate("SD_TRANSFER_MNU_CANCELUP");
            if (text != null)
            {
                TransferMenuCancelUp = text;
            }
            return TransferMenuCancelUp;
        }

        /// <summary>
        /// Stores TransferMenuCancelUp; a later successful lookup replaces it.
        /// </summary>
        public void SetTransferMenuCancelUp(string value)
        {
            TransferMenuCancelUp = value;
        }

        /// <summary>
        /// Translates the singular SD_TRANSFER_MNU_OPEN into TransferMenuOpen, a separate field
        /// from TransfersMenuOpen.
        /// </summary>
        public string GetTransferMenuOpen()
        {
            string text = Translate("SD_TRANSFER_MNU_OPEN");
            if (text != null)
            {
                TransferMenuOpen = text;
            }
            return TransferMenuOpen;
        }

        /// <summary>
        /// Direct write to TransferMenuOpen.
        /// </summary>
        public void SetTransferMenuOpen(string value)
        {
            TransferMenuOpen = value;
        }

        /// <summary>
        /// Translates SD_STATIC_DOWNLOADS and returns the cached StaticDownloads.
        /// </summary>
        public string GetStaticDownloads()
        {
            string text = Translate("SD_STATIC_DOWNLOADS");
            if (text != null)
            {
                StaticDownloads = text;
            }
            return StaticDownloads;
        }

        /// <summary>
        /// Sets StaticDownloads until GetStaticDownloads next gets a non-null translation.
        /// </summary>
        public void SetStaticDownloads(string value)
        {
            StaticDownloads = value;
        }

        /// <summary>
        /// Translates SD_STATIC_UPLOADS into StaticUploads with the same keep-on-null fallback as
        /// every other getter here.
        /// </summary>
        public string GetStaticUploads()
        {
            string text = Translate("SD_STATIC_UPLOADS");
            if (text != null)
            {
                StaticUploads = text;
            }
            return StaticUploads;
        }

        /// <summary>
        /// Direct write to StaticUploads. Like every setter here, its value lasts only until the
        /// paired getter's lookup returns non-null text.
        /// </summary>
        public void SetStaticUploads(string value)
        {
            StaticUploads = value;
        }
    }
}
