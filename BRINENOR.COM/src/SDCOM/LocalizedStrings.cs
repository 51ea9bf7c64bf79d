/*
 * Supplies the user-interface text for this library as a set of string properties, each resolved
 * by a key at the moment it is read. Every getter passes its key to Translate, which asks the
 * external language pack first and falls back to the resource set embedded in this assembly. If
 * neither source yields text, the getter returns its backing field, which starts with a built-in
 * default. The constructor sets up both sources and switches the thread's UI culture, so it must
 * finish before any lookup. GetInstance hands out one shared object, and some backing fields are
 * static, so their values are shared across every instance.
 */
using System;
using System.Diagnostics;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Text;

namespace SDCOM
{
	public partial class LocalizedStrings
	{
		// # Properties
		public string InviteHeader {
			// Resolves the text on each read. A non-null result from Translate replaces the
			// backing field, so the last translation found is kept and returned even if a later
			// lookup gives null. When no translation is found, the field keeps its initial
			// default. The key is decoded at run time and interned, so repeated reads use the
			// pooled string.
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1630186078)));
				if(x != null) _inviteHeader = x;
				return _inviteHeader;
			}
			// A value set here is returned only while Translate gives null for this key. Any
			// non-null translation on the next read overwrites it.
			set {
				this._inviteHeader = value;
			}
		}
		/// <summary>
		/// This is an instance field, so its default is decoded again for each new object, before
		/// the constructor body runs. It is the text shown when neither language source has the
		/// key.
		/// </summary>
		private string _inviteHeader = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 730219439));

		public string InviteCannotAdd {
			get {
				// Literal keys like this one take the same path through Translate as the decoded
				// keys above, so translators must use exactly this key name.
				string t = Translate("SD_EXP_INVITE_CANTADD");
				if(t != null) _inviteCannotAdd = t;
				return _inviteCannotAdd;
			}
			set {
				this._inviteCannotAdd = value;
			}
		}
		private string _inviteCannotAdd = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 898725541));

		public string InviteAlreadyMember {
			get {
				string t = Translate("SD_EXP_INVITE_ALREADY");
				if(t != null) _inviteAlreadyMember = t;
				return _inviteAlreadyMember;
			}
			set {
				this._inviteAlreadyMember = value;
			}
		}
		private string _inviteAlreadyMember = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 2074912027));

		public string InviteUnableToFind {
			get {
				string t = Translate("SD_EXP_INVITE_UNABLETOFIND");
				if(t != null) _inviteUnableToFind = t;
				return _inviteUnableToFind;
			}
			set {
				this._inviteUnableToFind = value;
			}
		}
		private string _inviteUnableToFind = " is not a registered VelvaDex user.";

		public string InviteEmpty {
			get {
				string t = Translate("SD_EXP_INVITE_EMPTY");
				if(t != null) _inviteEmpty = t;
				return _inviteEmpty;
			}
			set {
				this._inviteEmpty = value;
			}
		}
		private string _inviteEmpty = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 892485393));

		public string InviteError {
			get {
				string t = Translate("SD_EXP_INVITE_ERR");
				if(t != null) _inviteError = t;
				return _inviteError;
			}
			set {
				this._inviteError = value;
			}
		}
		private string _inviteError = "An error occurred while adding this contact. Please check the email address and try again.";

		public string RemoveConfirm {
			get {
				string t = Translate("SD_REMOVE_CONFIRM");
				if(t != null) _removeConfirm = t;
				return _removeConfirm;
			}
			set {
				this._removeConfirm = value;
			}
		}
		private string _removeConfirm = "Are you sure you wish to remove the selected members?";

		public string MenuDownload {
			get {
				string t = Translate("SD_EXP_MNU_DOWNLOAD");
				if(t != null) _menuDownload = t;
				return _menuDownload;
			}
			set {
				this._menuDownload = value;
			}
		}
		private string _menuDownload = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 624283247));

		public string MenuDownloadAndOpen {
			get {
				string t = Translate("SD_EXP_MNU_DOWNLOADANDOPEN");
				if(t != null) _menuDownloadAndOpen = t;
				return _menuDownloadAndOpen;
			}
			set {
				this._menuDownloadAndOpen = value;
			}
		}
		private string _menuDownloadAndOpen = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1722502160));

		public string MenuCancelDownload {
			get {
				string t = Translate("SD_EXP_MNU_CANCELDOWNLOAD");
				if(t != null) _menuCancelDownload = t;
				return _menuCancelDownload;
			}
			set {
				this._menuCancelDownload = value;
			}
		}
		private string _menuCancelDownload = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 2006534443));

		/// <summary>
		/// From here through FilesVirusScan, the backing fields are static even though the
		/// properties are instance members. A translation cached or a value set through any
		/// instance is therefore seen by every instance.
		/// </summary>
		public string InviteTitle {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 2095334473)));
				if(x != null) _inviteTitle = x;
				return _inviteTitle;
			}
			set {
				_inviteTitle = value;
			}
		}
		/// <summary>
		/// The static default is assigned once, when the type is first used, and not when each
		/// object is built.
		/// </summary>
		private static string _inviteTitle = "VelvaDex Invite";

		public string Says {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1319864534)));
				if(x != null) _says = x;
				return _says;
			}
			set {
				_says = value;
			}
		}
		private static string _says = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1391559063));

		public string AddMore {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1139713653)));
				if(x != null) _addMore = x;
				return _addMore;
			}
			set {
				_addMore = value;
			}
		}
		private static string _addMore = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 632964624));

		public string InviteAnother {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1428650980)));
				if(x != null) _inviteAnother = x;
				return _inviteAnother;
			}
			set {
				_inviteAnother = value;
			}
		}
		private static string _inviteAnother = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1778595134));

		public string AddMoreNow {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1615622874)));
				if(x != null) _addMoreNow = x;
				return _addMoreNow;
			}
			set {
				_addMoreNow = value;
			}
		}
		private static string _addMoreNow = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 517489481));

		public string SharedFolderInvite {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 919153110)));
				if(x != null) _sharedFolderInvite = x;
				return _sharedFolderInvite;
			}
			set {
				_sharedFolderInvite = value;
			}
		}
		private static string _sharedFolderInvite = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1111881397));

		public string SharedFolderInviteMessage {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 346515951)));
				if(x != null) _sharedFolderInviteMessage = x;
				return _sharedFolderInviteMessage;
			}
			set {
				_sharedFolderInviteMessage = value;
			}
		}
		private static string _sharedFolderInviteMessage = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1210347966));

		public string AcceptFolder {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 303943406)));
				if(x != null) _acceptFolder = x;
				return _acceptFolder;
			}
			set {
				_acceptFolder = value;
			}
		}
		private static string _acceptFolder = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1984548274));

		public string DeclineFolder {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1560265919)));
				if(x != null) _declineFolder = x;
				return _declineFolder;
			}
			set {
				_declineFolder = value;
			}
		}
		private static string _declineFolder = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 140476583));

		public string AllMembers {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 251242050)));
				if(x != null) _allMembers = x;
				return _allMembers;
			}
			set {
				_allMembers = value;
			}
		}
		private static string _allMembers = "All Members";

		public string Eliminated {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 69768105)));
				if(x != null) _eliminated = x;
				return _eliminated;
			}
			set {
				_eliminated = value;
			}
		}
		private static string _eliminated = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1288942148));

		public string Predrop {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 942986433)));
				if(x != null) _predrop = x;
				return _predrop;
			}
			set {
				_predrop = value;
			}
		}
		private static string _predrop = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1548282360));

		public string UpdateNow {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 844859877)));
				if(x != null) _updateNow = x;
				return _updateNow;
			}
			set {
				_updateNow = value;
			}
		}
		private static string _updateNow = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1507151615));

		public string InstallNew {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 505969008)));
				if(x != null) _installNew = x;
				return _installNew;
			}
			set {
				_installNew = value;
			}
		}
		private static string _installNew = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1459201368));

		public string Launch {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1900461147)));
				if(x != null) _launch = x;
				return _launch;
			}
			set {
				_launch = value;
			}
		}
		private static string _launch = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 61782988));

		public string Today {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 619383029)));
				if(x != null) _today = x;
				return _today;
			}
			set {
				_today = value;
			}
		}
		private static string _today = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 2036647237));

		public string Yesterday {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1423816933)));
				if(x != null) _yesterday = x;
				return _yesterday;
			}
			set {
				_yesterday = value;
			}
		}
		private static string _yesterday = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 525091391));

		public string DateAtTime {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 600919379)));
				if(x != null) _dateAtTime = x;
				return _dateAtTime;
			}
			set {
				_dateAtTime = value;
			}
		}
		private static string _dateAtTime = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1951312518));

		public string Never {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1327524760)));
				if(x != null) _never = x;
				return _never;
			}
			set {
				_never = value;
			}
		}
		private static string _never = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 2004406552));

		public string BuddyHasShared {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 944778120)));
				if(x != null) _buddyHasShared = x;
				return _buddyHasShared;
			}
			set {
				_buddyHasShared = value;
			}
		}
		private static string _buddyHasShared = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1935126774));

		public string VirusFound {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1985735179)));
				if(x != null) _virusFound = x;
				return _virusFound;
			}
			set {
				_virusFound = value;
			}
		}
		private static string _virusFound = "Virus Found!";

		public string AddedMeAsContact {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 981238458)));
				if(x != null) _addedMeAsContact = x;
				return _addedMeAsContact;
			}
			set {
				_addedMeAsContact = value;
			}
		}
		private static string _addedMeAsContact = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1175324572));

		public string MyContactsMenuItem {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 207983137)));
				if(x != null) _myContactsMenuItem = x;
				return _myContactsMenuItem;
			}
			set {
				_myContactsMenuItem = value;
			}
		}
		/// <summary>
		/// In Windows Forms menu text, the character after '&amp;' becomes the access key, so this
		/// item shows an underlined M and can be chosen with Alt+M. A translation has to carry its
		/// own '&amp;' to keep a shortcut.
		/// </summary>
		private static string _myContactsMenuItem = "&My Contacts";

		public string AddMoreContactsNow {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1637645930)));
				if(x != null) _addMoreContactsNow = x;
				return _addMoreContactsNow;
			}
			set {
				_addMoreContactsNow = value;
			}
		}
		private static string _addMoreContactsNow = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1339740850));

		public string MyContacts {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1409974874)));
				if(x != null) _myContacts = x;
				return _myContacts;
			}
			set {
				_myContacts = value;
			}
		}
		private static string _myContacts = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1679519675));

		public string BuddyIsSharing {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 405274908)));
				if(x != null) _buddyIsSharing = x;
				return _buddyIsSharing;
			}
			set {
				_buddyIsSharing = value;
			}
		}
		private static string _buddyIsSharing = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 906977888));

		public string LastChange {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1082088483)));
				if(x != null) _lastChange = x;
				return _lastChange;
			}
			set {
				_lastChange = value;
			}
		}
		private static string _lastChange = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1053810078));

		public string AtWork {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 206039368)));
				if(x != null) _atWork = x;
				return _atWork;
			}
			set {
				_atWork = value;
			}
		}
		private static string _atWork = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 139742700));

		public string MyComputer {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1059867990)));
				if(x != null) _myComputer = x;
				return _myComputer;
			}
			set {
				_myComputer = value;
			}
		}
		private static string _myComputer = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1124449336));

		public string MySharedFiles {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 53114304)));
				if(x != null) _mySharedFiles = x;
				return _mySharedFiles;
			}
			set {
				_mySharedFiles = value;
			}
		}
		private static string _mySharedFiles = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 892975382));

		public string MySharedFoldersMenu {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 352841775)));
				if(x != null) _mySharedFoldersMenu = x;
				return _mySharedFoldersMenu;
			}
			set {
				_mySharedFoldersMenu = value;
			}
		}
		private static string _mySharedFoldersMenu = "My Shared &Folders";

		public string MyContactsMenu {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1041927180)));
				if(x != null) _myContactsMenu = x;
				return _myContactsMenu;
			}
			set {
				_myContactsMenu = value;
			}
		}
		/// <summary>
		/// The '&amp;' sits before 'y', so this variant uses Y as its access key instead of the M
		/// used by MyContactsMenuItem.
		/// </summary>
		private static string _myContactsMenu = "M&y Contacts";

		public string Buddies {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1750729230)));
				if(x != null) _buddies = x;
				return _buddies;
			}
			set {
				_buddies = value;
			}
		}
		private static string _buddies = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1649551370));

		public string Media {
			get {
				// Language support
				string x = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1312823849)));
				if(x != null) _media = x;
				return _media;
			}
			set {
				_media = value;
			}
		}
		private static string _media = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 18676106));

		public string ConnectDirect {
			get {
				// The connection-mode labels follow the same lookup-then-cache pattern, with
				// static fields, so one translated value serves every instance.
				string t = Translate("SD_EXP_CONNECT_DIRECT");
				if(t != null) _connectDirect = t;
				return _connectDirect;
			}
			set {
				_connectDirect = value;
			}
		}
		private static string _connectDirect = "Direct";

		public string ConnectRelay {
			get {
				string t = Translate("SD_EXP_CONNECT_RELAY");
				if(t != null) _connectRelay = t;
				return _connectRelay;
			}
			set {
				_connectRelay = value;
			}
		}
		private static string _connectRelay = "Premium";

		public string ConnectUnavailable {
			get {
				string t = Translate("SD_EXP_CONNECT_UNAVAILABLE");
				if(t != null) _connectUnavailable = t;
				return _connectUnavailable;
			}
			set {
				_connectUnavailable = value;
			}
		}
		private static string _connectUnavailable = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1791934546));

		public string FilesVirusInfected {
			get {
				string t = Translate("SD_EXP_FILES_VIRUSINFECTED");
				if(t != null) _filesVirusInfected = t;
				return _filesVirusInfected;
			}
			set {
				_filesVirusInfected = value;
			}
		}
		private static string _filesVirusInfected = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 2045883922));

		public string FilesDownloaded {
			get {
				string t = Translate("SD_EXP_FILES_DOWNLOADED");
				if(t != null) _filesDownloaded = t;
				return _filesDownloaded;
			}
			set {
				_filesDownloaded = value;
			}
		}
		private static string _filesDownloaded = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1114096015));

		public string FilesPending {
			get {
				string t = Translate("SD_EXP_FILES_PENDING");
				if(t != null) _filesPending = t;
				return _filesPending;
			}
			set {
				_filesPending = value;
			}
		}
		private static string _filesPending = "Pending";

		public string FilesDownloadingPercent {
			get {
				string t = Translate("SD_EXP_FILES_DOWNLOADINGPERCENT");
				if(t != null) _filesDownloadingPercent = t;
				return _filesDownloadingPercent;
			}
			set {
				_filesDownloadingPercent = value;
			}
		}
		/// <summary>
		/// The text is a composite format string. For example, String.Format with 42 gives
		/// "Downloading (42%)", so a translation must keep the {0} placeholder or formatting loses
		/// the number.
		/// </summary>
		private static string _filesDownloadingPercent = "Downloading ({0}%)";

		public string FilesCancelled {
			get {
				string t = Translate("SD_EXP_FILES_CANCELLED");
				if(t != null) _filesCancelled = t;
				return _filesCancelled;
			}
			set {
				_filesCancelled = value;
			}
		}
		private static string _filesCancelled = "Cancelled";

		public string FilesVirusScan {
			get {
				string t = Translate("SD_EXP_FILES_VIRUSSCAN");
				if(t != null) _filesVirusScan = t;
				return _filesVirusScan;
			}
			set {
				_filesVirusScan = value;
			}
		}
		private static string _filesVirusScan = "Scanning for Virus";

		public string OverwriteExisting {
			get {
				string t = Translate("SD_EXP_FILES_OVERWRITEEXISTING");
				if(t != null) _overwriteExisting = t;
				return _overwriteExisting;
			}
			set {
				this._overwriteExisting = value;
			}
		}
		/// <summary>
		/// {0} receives the conflicting file name, and the two CR-LF pairs put a blank line between
		/// the two sentences. A translation needs the same placeholder.
		/// </summary>
		private string _overwriteExisting = "This folder already contains a file named '{0}'. \r\n\r\nWould you like to replace the existing file with this one?";

		public string OverwriteYes {
			get {
				string t = Translate("SD_EXP_OVERWRITE_YES");
				if(t != null) _overwriteYes = t;
				return _overwriteYes;
			}
			set {
				this._overwriteYes = value;
			}
		}
		/// <summary>
		/// The overwrite-dialog buttons carry access keys ('&amp;Yes', Yes to '&amp;All',
		/// '&amp;No'), so each translation should keep distinct mnemonic letters. These fields,
		/// like EditionName and ServerUrl, are per instance.
		/// </summary>
		private string _overwriteYes = "&Yes";

		public string OverwriteYesToAll {
			get {
				string t = Translate("SD_EXP_OVERWRITE_YESTOALL");
				if(t != null) _overwriteYesToAll = t;
				return _overwriteYesToAll;
			}
			set {
				this._overwriteYesToAll = value;
			}
		}
		private string _overwriteYesToAll = "Yes to &All";

		public string OverwriteNo {
			get {
				string t = Translate("SD_EXP_OVERWRITE_NO");
				if(t != null) _overwriteNo = t;
				return _overwriteNo;
			}
			set {
				this._overwriteNo = value;
			}
		}
		private string _overwriteNo = "&No";

		public string OverwriteCancel {
			get {
				string t = Translate("SD_EXP_OVERWRITE_CANCEL");
				if(t != null) _overwriteCancel = t;
				return _overwriteCancel;
			}
			set {
				this._overwriteCancel = value;
			}
		}
		private string _overwriteCancel = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1882067919));

		public string EditionName {
			get {
				// Any exception during the lookup is caught here, so reading this property does
				// not throw.
				try {
					string t = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1194251287)));
					if(t != null) _editionName = t;
				} catch(System.Exception e) {
					// The failure is recorded in the error fields and the last known value is
					// returned, which is the built-in default if no translation has ever been
					// found.
					this._errorMessage = e.ToString();
					this._hasError = true;
					return _editionName;
				}
				return _editionName;
			}
			set {
				this._editionName = value;
			}
		}
		private string _editionName = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 797090508));

		public string ServerUrl {
			get {
				try {
					// Takes the same guarded path as EditionName. On any exception, the error
					// state is set and the cached or default value is returned instead of
					// throwing.
					string t = Translate(string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1838678159)));
					if(t != null) _serverUrl = t;
				} catch(System.Exception e) {
					this._errorMessage = e.ToString();
					this._hasError = true;
					return _serverUrl;
				}
				return _serverUrl;
			}
			set {
				this._serverUrl = value;
			}
		}
		private string _serverUrl = string.Intern(BRINENOR.COM.StringDecoder.Decode("", 1078757291));

		// # Singleton Instance + CTor
		public static LocalizedStrings GetInstance() {
			// Creates the shared object on the first call and returns that same object afterwards.
			// Because the constructor is public, other instances can still exist, and they share
			// the static fields and the embedded ResourceManager.
			if(LocalizedStrings._instance == null) {
				LocalizedStrings._instance = new LocalizedStrings();
			}
			return LocalizedStrings._instance;
		}
		/// <summary>
		/// Starts by assuming the language pack is usable and clears the error state. The language
		/// pack and the embedded resources are then set up so that Translate can choose between
		/// them.
		/// </summary>
		public LocalizedStrings() {
			this._languagesAvailable = true;
			this._hasError = false;
			this._errorMessage = "";

			//  SD.Languages is not nice as this library shouldn't need working languages.
			try {
				// The external language pack is optional. If getting it throws, the object stays
				// usable with embedded text only.
				this._languagePack = BRINENOR.Languages.Localizer.GetInstance();
			}
			catch(System.Exception x) {
				// The "7041" prefix marks a language-pack setup failure in the trace output,
				// separate from 7042 (culture setup) and 7040 (lookup).
				System.Diagnostics.Trace.WriteLine("7041: " + x.ToString());
				// Only the message is recorded here, and _hasError is left false, so a missing
				// language pack on its own is not reported as an error.
				this._errorMessage = x.ToString();
				this._languagesAvailable = false;
			}

			if(this._languagePack == null) this._languagesAvailable = false;	// manageLanguage object not created
			// The field is static, so each construction replaces the ResourceManager used by every
			// instance. It reads the resources embedded under this base name in the assembly that
			// contains this code.
			_embeddedResources = new ResourceManager("Velvadex.NG.Embedded", Assembly.GetExecutingAssembly());

			if(_embeddedResources != null) {
				try {
					string s = CultureInfo.CurrentCulture.TwoLetterISOLanguageName; //this should give us 'en' or 'sv' etc for the current user.
					// Builds the neutral culture from the two-letter code without user overrides.
					// For example, a current culture of "sv-SE" yields "sv", so embedded lookups
					// use the Swedish neutral resources, if present, before falling back.
					CultureInfo ciCulture = new CultureInfo(s, false);
					// Sets the UI culture of only the calling thread. ResourceManager.GetString
					// without a culture argument uses this culture, so lookups made from other
					// threads may resolve to a different language.
					Thread.CurrentThread.CurrentUICulture = ciCulture;
					// Reads once into a static field after the culture is set, so the text
					// reflects the culture chosen above.
					_menuOptionsText = this.Translate("SD_EXP_MENU_OPTS");

				} catch(System.Exception x) {
					// A failure in culture setup or in this first lookup is traced with "7042" and
					// marks the object as in error, but the constructor still completes.
					System.Diagnostics.Trace.WriteLine("7042: " + x.ToString());
					this._errorMessage = x.ToString();
					this._hasError = true;
				}
			} else {
				this._hasError = true;
				this._errorMessage = "Cannot create ResourceManager instance";
			}
		}
		/// <summary>
		/// Returns the text for a key, or null when nothing is found. With the language pack
		/// available, its text wins unless it is null or empty, in which case the embedded
		/// resources are asked. Without the pack, only the embedded resources are used.
		/// ResourceManager.GetString returns null for a key it lacks, so getters then keep their
		/// defaults.
		/// </summary>
		string Translate(string key) {
			string text = null;
			try {
				// _languagesAvailable is true only when the constructor obtained a non-null
				// language pack.
				if( this._languagesAvailable == true) {
					text = this._languagePack.Translate(key);
					if(string.IsNullOrEmpty(text)) {
						text = _embeddedResources.GetString(key);  // use built-in language
					}
				}
				else {
					text = _embeddedResources.GetString(key);  // use built-in language
				}
			} catch(System.Exception ex) {
				// Exceptions are swallowed and logged with "7040", and the error state is
				// recorded. The method then returns whatever text held when the exception
				// occurred, which is null if the first call threw.
				Trace.WriteLine("7040: " + ex.ToString());
				this._errorMessage = ex.ToString();
				this._hasError = true;
			}
			return text;
		}

		/// <summary>
		/// Holds the object returned by GetInstance. It stays null until the first call.
		/// </summary>
		private static LocalizedStrings _instance;
		/// <summary>
		/// The external translation source. It is null when GetInstance on the localizer threw or
		/// returned null.
		/// </summary>
		private BRINENOR.Languages.Localizer _languagePack;		// language pack

		private bool _languagesAvailable;		// language manager available?

		/// <summary>
		/// Set by the constructor, by Translate and by the guarded getters whenever a step fails.
		/// Nothing in this class clears it after construction.
		/// </summary>
		private bool _hasError;		// error occured during initialisation
		/// <summary>
		/// Holds the text of the latest recorded exception, so each new failure replaces the
		/// previous message.
		/// </summary>
		private string _errorMessage;		// error message

		/// <summary>
		/// Static, so all instances look up embedded text through the same ResourceManager, the one
		/// created by the most recent constructor call.
		/// </summary>
		private static ResourceManager _embeddedResources;		// embedded language
		/// <summary>
		/// Filled once per construction from the "SD_EXP_MENU_OPTS" key. It stays null if that
		/// lookup fails or finds nothing.
		/// </summary>
		private static string _menuOptionsText;
	}
}
