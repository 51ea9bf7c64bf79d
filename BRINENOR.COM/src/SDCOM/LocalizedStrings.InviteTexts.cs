namespace SDCOM
{
	public partial class LocalizedStrings
	{
		// Texts of the invite and new-contact forms: from the language pack, else the built-in language.
		public string InviteLabel { get { return Translate("SD_EXP_INVITE_LABEL"); } }
		public string Include { get { return Translate("SD_EXP_INVITE_INCLUDE"); } }
		public string Cancel { get { return Translate("SD_EXP_INVITE_CANCEL"); } }
		public string NewContact { get { return Translate("SD_EXP_INVITE_NEWCONTACT"); } }
		public string InviteStaff { get { return Translate("SD_EXP_INVITE_TITLE"); } }
		public string EnterContactStringMessage { get { return Translate("SD_EXP_ADDCONTACT_ENTER"); } }
		public string CancelStringMessage { get { return Translate("SD_EXP_ADDCONTACT_CANCEL"); } }
		public string OKStringMessage { get { return Translate("SD_EXP_ADDCONTACT_OK"); } }
		public string AddNewContactStringMessage { get { return Translate("SD_EXP_ADDCONTACT_TITLE"); } }
	}
}
