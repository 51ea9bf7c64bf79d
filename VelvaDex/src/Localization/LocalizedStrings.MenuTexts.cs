/*
 * Supplies menu, dialog and error texts for the contacts, groups, overwrite prompt and other
 * menus, each through a getter and setter pair backed by a cache field of this partial class. Each
 * getter asks Translate for a key and writes the answer into its cache field, so callers receive
 * whichever text was fetched or set most recently. The getters come in two styles: the first keeps
 * the old cached text when Translate returns null and lets exceptions reach the caller. The second
 * stores whatever Translate returns, catches exceptions into lastError and hasFailed, and then
 * returns the last cached text.
 */
namespace Localization
{
    using System;
    using App.Engine.UI;

    public partial class LocalizedStrings
    {
        /// <summary>
        /// Writes only the cache field and does no lookup, so this value stands until the matching
        /// getter replaces it with a fetched text.
        /// </summary>
        public void SetOverwriteYesToAll(string value) { cachedOverwriteYesToAll = value; }

        /// <summary>
        /// A null from Translate counts as "no text found", so the earlier cached text is kept. No
        /// exception is caught here, so any throw from Translate reaches the caller and the cache
        /// stays unchanged. For example, after SetOverwriteNo("No"), a null lookup returns "No",
        /// while a lookup giving "Nein" stores and returns "Nein".
        /// </summary>
        public string GetOverwriteNo() { string ret_val = Translate("SD_EXP_OVERWRITE_NO"); if (ret_val != null) { cachedOverwriteNo = ret_val; } return cachedOverwriteNo; }
        /// <summary>
        /// A value set here acts as a fallback. It is returned only while Translate keeps giving
        /// null for "SD_EXP_OVERWRITE_NO", and the first non-null lookup overwrites it for good.
        /// </summary>
        public void SetOverwriteNo(string value) { cachedOverwriteNo = value; }

        /// <summary>
        /// This getter has the same null-keeping pattern as the other overwrite-prompt texts.
        /// Before any setter call or successful lookup, it returns whatever the cache field starts
        /// with.
        /// </summary>
        public string GetOverwriteCancel() { string ret_val = Translate("SD_EXP_OVERWRITE_CANCEL"); if (ret_val != null) { cachedOverwriteCancel = ret_val; } return cachedOverwriteCancel; }
        public void SetOverwriteCancel(string value) { cachedOverwriteCancel = value; }

        /// <summary>
        /// The title and caption of the new-group dialog use separate keys and separate cache
        /// fields, so one can change without affecting the other.
        /// </summary>
        public string GetNewGroupTitle() { string ret_val = Translate("SD_NEWGROUP_TITLE"); if (ret_val != null) { cachedNewGroupTitle = ret_val; } return cachedNewGroupTitle; }
        public void SetNewGroupTitle(string value) { cachedNewGroupTitle = value; }

        public string GetNewGroupCaption() { string ret_val = Translate("SD_NEWGROUP_CAPTION"); if (ret_val != null) { cachedNewGroupCaption = ret_val; } return cachedNewGroupCaption; }
        public void SetNewGroupCaption(string value) { cachedNewGroupCaption = value; }

        /// <summary>
        /// Worked example: SetNewGroupAdd("Add") followed by this call returns "Add" if
        /// Translate("SD_NEWGROUP_ADD") gives null. If the lookup gives "Hinzufügen", that value
        /// replaces "Add", and a later null lookup still returns "Hinzufügen".
        /// </summary>
        public string GetNewGroupAdd() { string ret_val = Translate("SD_NEWGROUP_ADD"); if (ret_val != null) { cachedNewGroupAdd = ret_val; } return cachedNewGroupAdd; }
        public void SetNewGroupAdd(string value) { cachedNewGroupAdd = value; }

        /// <summary>
        /// Each call repeats the lookup, with no check of whether a text is already cached, so the
        /// cost of Translate is paid on every read.
        /// </summary>
        public string GetNewGroupCancel() { string ret_val = Translate("SD_NEWGROUP_CANCEL"); if (ret_val != null) { cachedNewGroupCancel = ret_val; } return cachedNewGroupCancel; }
        public void SetNewGroupCancel(string value) { cachedNewGroupCancel = value; }

        /// <summary>
        /// The File menu header and its Close item use separate keys, one under
        /// "SD_CONTACTS_MENU_FILE" and one with a "_CLOSE" suffix.
        /// </summary>
        public string GetContactsMenuFile() { string ret_val = Translate("SD_CONTACTS_MENU_FILE"); if (ret_val != null) { cachedContactsMenuFile = ret_val; } return cachedContactsMenuFile; }
        public void SetContactsMenuFile(string value) { cachedContactsMenuFile = value; }

        public string GetContactsMenuFileClose() { string ret_val = Translate("SD_CONTACTS_MENU_FILE_CLOSE"); if (ret_val != null) { cachedContactsMenuFileClose = ret_val; } return cachedContactsMenuFileClose; }
        public void SetContactsMenuFileClose(string value) { cachedContactsMenuFileClose = value; }

        /// <summary>
        /// The Groups menu header is read here. Its Add, Delete and Rename items follow with their
        /// own keys and cache fields.
        /// </summary>
        public string GetContactsMenuGroups() { string ret_val = Translate("SD_CONTACTS_MENU_GROUPS"); if (ret_val != null) { cachedContactsMenuGroups = ret_val; } return cachedContactsMenuGroups; }
        public void SetContactsMenuGroups(string value) { cachedContactsMenuGroups = value; }

        public string GetContactsMenuGroupsAdd() { string ret_val = Translate("SD_CONTACTS_MENU_GROUPS_ADD"); if (ret_val != null) { cachedContactsMenuGroupsAdd = ret_val; } return cachedContactsMenuGroupsAdd; }
        public void SetContactsMenuGroupsAdd(string value) { cachedContactsMenuGroupsAdd = value; }

        /// <summary>
        /// Like every getter in this style, a throwing Translate leaves
        /// cachedContactsMenuGroupsDelete unchanged and sends the exception to the caller.
        /// </summary>
        public string GetContactsMenuGroupsDelete() { string ret_val = Translate("SD_CONTACTS_MENU_GROUPS_DELETE"); if (ret_val != null) { cachedContactsMenuGroupsDelete = ret_val; } return cachedContactsMenuGroupsDelete; }
        public void SetContactsMenuGroupsDelete(string value) { cachedContactsMenuGroupsDelete = value; }

        public string GetContactsMenuGroupsRename() { string ret_val = Translate("SD_CONTACTS_MENU_GROUPS_RENAME"); if (ret_val != null) { cachedContactsMenuGroupsRename = ret_val; } return cachedContactsMenuGroupsRename; }
        public void SetContactsMenuGroupsRename(string value) { cachedContactsMenuGroupsRename = value; }

        /// <summary>
        /// The View menu header is read here. The two items after it switch between a status view
        /// and a groups view.
        /// </summary>
        public string GetContactsMenuView() { string ret_val = Translate("SD_CONTACTS_MENU_VIEW"); if (ret_val != null) { cachedContactsMenuView = ret_val; } return cachedContactsMenuView; }
        public void SetContactsMenuView(string value) { cachedContactsMenuView = value; }

        public string GetContactsMenuViewStatus() { string ret_val = Translate("SD_CONTACTS_MENU_VIEW_STATUS"); if (ret_val != null) { cachedContactsMenuViewStatus = ret_val; } return cachedContactsMenuViewStatus; }
        public void SetContactsMenuViewStatus(string value) { cachedContactsMenuViewStatus = value; }

        public string GetContactsMenuViewGroups() { string ret_val = Translate("SD_CONTACTS_MENU_VIEW_GROUPS"); if (ret_val != null) { cachedContactsMenuViewGroups = ret_val; } return cachedContactsMenuViewGroups; }
        public void SetContactsMenuViewGroups(string value) { cachedContactsMenuViewGroups = value; }

        /// <summary>
        /// The context-menu keys use the "SD_CONTACTS_MENU_CX_" prefix, separate from the main View
        /// menu keys. This lets the context menu carry different wording for the same two views.
        /// </summary>
        public string GetContactsContextMenuViewStatus() { string ret_val = Translate("SD_CONTACTS_MENU_CX_VIEW_STATUS"); if (ret_val != null) { cachedContactsContextMenuViewStatus = ret_val; } return cachedContactsContextMenuViewStatus; }
        public void SetContactsContextMenuViewStatus(string value) { cachedContactsContextMenuViewStatus = value; }

        public string GetContactsContextMenuViewGroups() { string ret_val = Translate("SD_CONTACTS_MENU_CX_VIEW_GROUPS"); if (ret_val != null) { cachedContactsContextMenuViewGroups = ret_val; } return cachedContactsContextMenuViewGroups; }
        public void SetContactsContextMenuViewGroups(string value) { cachedContactsContextMenuViewGroups = value; }

        /// <summary>
        /// The returned text can differ between calls whenever Translate yields a new non-null
        /// value. A caller that stored an earlier result may therefore hold a different string than
        /// this returns now.
        /// </summary>
        public string GetContactsDefaultGroupName() { string ret_val = Translate("SD_CONTACTS_DEFAULT_GROUPNAME"); if (ret_val != null) { cachedContactsDefaultGroupName = ret_val; } return cachedContactsDefaultGroupName; }
        public void SetContactsDefaultGroupName(string value) { cachedContactsDefaultGroupName = value; }

        /// <summary>
        /// This getter reads key "SD_CONTACTS_MENU_COPY_MEMBER" into cachedText255 and keeps the
        /// cached text on a null result, like the named getters above.
        /// </summary>
        public string get_Text255() { string ret_val = Translate("SD_CONTACTS_MENU_COPY_MEMBER"); if (ret_val != null) { cachedText255 = ret_val; } return cachedText255; }
        public void set_Text255(string value) { cachedText255 = value; }

        /// <summary>
        /// This getter reads key "SD_CONTACTS_MENU_MOVE_MEMBER" into cachedText256 and follows the
        /// same null-keeping pattern.
        /// </summary>
        public string get_Text256() { string ret_val = Translate("SD_CONTACTS_MENU_MOVE_MEMBER"); if (ret_val != null) { cachedText256 = ret_val; } return cachedText256; }
        public void set_Text256(string value) { cachedText256 = value; }

        /// <summary>
        /// This is the last getter in the null-keeping style. The getters after it catch exceptions
        /// and store a null result.
        /// </summary>
        public string GetContactsErrorGroupExists() { string ret_val = Translate("SD_CONTACTS_ERROR_GROUPEXISTS"); if (ret_val != null) { cachedContactsErrorGroupExists = ret_val; } return cachedContactsErrorGroupExists; }
        public void SetContactsErrorGroupExists(string value) { cachedContactsErrorGroupExists = value; }

        /// <summary>
        /// Here the cache field is assigned unconditionally, so a null from Translate overwrites it
        /// and null is returned. If building the key or calling Translate throws, the assignment is
        /// skipped. lastError then receives the exception text, hasFailed becomes true, and the
        /// previous cached text is returned.
        /// </summary>
        public string GetLogOffMenuText() { try { cachedLogOffMenuText = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, -1872467616)), 2018439883)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedLogOffMenuText; }
        /// <summary>
        /// A value set here survives only until the next getter call that completes without an
        /// exception, even one whose lookup yields null.
        /// </summary>
        public void SetLogOffMenuText(string value) { cachedLogOffMenuText = value; }

        /// <summary>
        /// The key is built in two steps. Localizer.cc381ffa3ede662f is first called with null and
        /// one number, its result is interned, and then it is passed back with a second number.
        /// Nothing from these steps is cached, so the key is rebuilt on every call.
        /// </summary>
        public string get_Text111() { try { cachedText111 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, 187183549)), 1648670272)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText111; }
        public void set_Text111(string value) { cachedText111 = value; }

        /// <summary>
        /// hasFailed is set to true in these catch blocks and never cleared in this file, so one
        /// failure stays recorded. lastError keeps only the text of the latest exception.
        /// </summary>
        public string get_Text115() { try { cachedText115 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, -1008822257)), 1429356305)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText115; }
        public void set_Text115(string value) { cachedText115 = value; }

        /// <summary>
        /// This getter follows the catching pattern with a run-time key. A failure leaves
        /// cachedMySharedFoldersMenuText at its earlier value.
        /// </summary>
        public string GetMySharedFoldersMenuText() { try { cachedMySharedFoldersMenuText = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, 637044063)), 26443448)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedMySharedFoldersMenuText; }
        public void SetMySharedFoldersMenuText(string value) { cachedMySharedFoldersMenuText = value; }

        /// <summary>
        /// This getter uses the same catching pattern with a run-time key. A null from Translate
        /// replaces cachedMyContactsMenuText.
        /// </summary>
        public string GetMyContactsMenuText() { try { cachedMyContactsMenuText = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, 827229808)), 1613759565)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedMyContactsMenuText; }
        public void SetMyContactsMenuText(string value) { cachedMyContactsMenuText = value; }

        /// <summary>
        /// Each numbered getter passes its own pair of numbers to Localizer.cc381ffa3ede662f, so
        /// changing either number changes which key Translate is asked for.
        /// </summary>
        public string get_Text119() { try { cachedText119 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, 1973992856)), 1620633221)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText119; }
        public void set_Text119(string value) { cachedText119 = value; }

        public string get_Text120() { try { cachedText120 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, -440131272)), 854836024)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText120; }
        public void set_Text120(string value) { cachedText120 = value; }

        public string get_Text125() { try { cachedText125 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, 915316385)), 1832784847)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText125; }
        public void set_Text125(string value) { cachedText125 = value; }

        public string get_Text126() { try { cachedText126 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, -1694937765)), 1257846728)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText126; }
        public void set_Text126(string value) { cachedText126 = value; }

        /// <summary>
        /// This is the same catching pattern. The exception is swallowed, so the caller cannot tell
        /// a failed lookup from an unchanged text except by reading hasFailed or lastError.
        /// </summary>
        public string get_Text127() { try { cachedText127 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, -1469962544)), 481987002)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText127; }
        public void set_Text127(string value) { cachedText127 = value; }

        public string get_Text128() { try { cachedText128 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, -1498946003)), 11146725)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText128; }
        public void set_Text128(string value) { cachedText128 = value; }

        public string get_Text129() { try { cachedText129 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, 1161696077)), 1379046096)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText129; }
        public void set_Text129(string value) { cachedText129 = value; }

        /// <summary>
        /// This getter uses the same catching pattern with a run-time key. A null from Translate
        /// replaces cachedText130.
        /// </summary>
        public string get_Text130() { try { cachedText130 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, -1293312025)), 1482469873)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText130; }
        public void set_Text130(string value) { cachedText130 = value; }

        public string get_Text131() { try { cachedText131 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, 1949742428)), 808495521)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText131; }
        public void set_Text131(string value) { cachedText131 = value; }

        public string get_Text132() { try { cachedText132 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, 1989211772)), 1792525604)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText132; }
        public void set_Text132(string value) { cachedText132 = value; }

        public string get_Text133() { try { cachedText133 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, 241120141)), 217086329)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText133; }
        public void set_Text133(string value) { cachedText133 = value; }

        /// <summary>
        /// This getter has a literal key but uses the catching style. A null from Translate
        /// therefore overwrites cachedConsoleContextMenuOpen, unlike the literal-key getters
        /// earlier in the file.
        /// </summary>
        public string GetConsoleContextMenuOpen() { try { cachedConsoleContextMenuOpen = Translate("SD_SDCONSOLE_CM_OPEN"); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedConsoleContextMenuOpen; }
        public void SetConsoleContextMenuOpen(string value) { cachedConsoleContextMenuOpen = value; }

        /// <summary>
        /// This getter returns to the two-step run-time key pattern. The exception handling matches
        /// the getters above.
        /// </summary>
        public string get_Text135() { try { cachedText135 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, 1614455530)), 370869324)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText135; }
        public void set_Text135(string value) { cachedText135 = value; }

        public string get_Text136() { try { cachedText136 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, 1484396695)), 918468364)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText136; }
        public void set_Text136(string value) { cachedText136 = value; }

        public string get_Text137() { try { cachedText137 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, -1749392065)), 1219779660)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText137; }
        public void set_Text137(string value) { cachedText137 = value; }

        public string get_Text138() { try { cachedText138 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, 396639936)), 486049666)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText138; }
        public void set_Text138(string value) { cachedText138 = value; }

        /// <summary>
        /// This getter uses the same catching pattern. A value given to set_Text139 is lost on the
        /// next call that completes without an exception.
        /// </summary>
        public string get_Text139() { try { cachedText139 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, -1661534130)), 956346386)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText139; }
        public void set_Text139(string value) { cachedText139 = value; }

        public string get_Text140() { try { cachedText140 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, -896516667)), 947385263)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText140; }
        public void set_Text140(string value) { cachedText140 = value; }

        /// <summary>
        /// This getter has a literal key in the catching style. Failures go to lastError and
        /// hasFailed, and the previous cachedExpMenuFile is returned.
        /// </summary>
        public string GetExpMenuFile() { try { cachedExpMenuFile = Translate("SD_EXP_MNU_FILE"); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedExpMenuFile; }
        public void SetExpMenuFile(string value) { cachedExpMenuFile = value; }

        /// <summary>
        /// The Actions menu header uses the same literal-key catching pattern as the File header
        /// just above it.
        /// </summary>
        public string GetExpMenuActions() { try { cachedExpMenuActions = Translate("SD_EXP_MNU_ACTIONS"); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedExpMenuActions; }
        public void SetExpMenuActions(string value) { cachedExpMenuActions = value; }

        /// <summary>
        /// This getter has a run-time key. A null from Translate overwrites cachedText143, and an
        /// exception keeps the old value.
        /// </summary>
        public string get_Text143() { try { cachedText143 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, -813921831)), 964744938)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText143; }
        public void set_Text143(string value) { cachedText143 = value; }

        public string get_Text144() { try { cachedText144 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, 57259057)), 836228089)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText144; }
        public void set_Text144(string value) { cachedText144 = value; }

        /// <summary>
        /// This getter uses the same catching pattern. String.Intern on the inner result means
        /// repeated calls reuse one pooled instance of that intermediate string.
        /// </summary>
        public string get_Text145() { try { cachedText145 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, 976714591)), 924637660)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText145; }
        public void set_Text145(string value) { cachedText145 = value; }

        /// <summary>
        /// This getter uses the same catching pattern. set_Text146 below only writes cachedText146
        /// and performs no lookup.
        /// </summary>
        public string get_Text146() { try { cachedText146 = Translate(Localizer.cc381ffa3ede662f(string.Intern(Localizer.cc381ffa3ede662f(null, -181789753)), 629720817)); } catch (Exception exception1) { lastError = exception1.ToString(); hasFailed = true; } return cachedText146; }
        public void set_Text146(string value) { cachedText146 = value; }
    }
}
