/*
 * Exposes translated interface strings as properties that fall back to a cached copy when a lookup
 * comes back empty. Every getter asks Translate for text, copies any non-null result into that
 * property's own cache field and then returns the field. So a null from Translate yields the last
 * good or last assigned text rather than null. The Text properties and the block and delete
 * contacts-menu entries build their Translate key at runtime with Localizer.GetString and
 * string.Intern; the other properties pass a fixed key literal. Setters write only the cache
 * field, so an assigned value lasts only until Translate next returns non-null for that key.
 */
namespace Localization
{
	public partial class LocalizedStrings
	{
		/// <summary>
		/// The key for Translate comes from App.Engine.UI.Localizer.GetString, called with an empty
		/// string and a numeric argument. string.Intern then hands back the pooled instance of that
		/// result, so equal keys share one string object.
		/// </summary>
		public string Text109
		{
			get
			{
				// node is local to each read; only cachedText109 keeps a value between calls.
				string node;
				// string.Intern throws ArgumentNullException when given null, so if GetString
				// returned null this getter would throw instead of falling back to the cache; the
				// fallback covers only a null from Translate.
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 2064961491)));
				// Skipping the assignment on null keeps the previous translation; assigning
				// unconditionally would replace good text with null whenever a later lookup fails.
				if (node != null)
				{cachedText109 = node;}
				// Worked case: on the first read Translate returns "Abc", so the cache becomes
				// "Abc" and "Abc" is returned; on a second read where Translate returns null,
				// "Abc" is still returned.
				return cachedText109;
			}
			// Writes only the cache; a later get whose Translate call succeeds overwrites the
			// assigned text, so setting acts as a fallback, not as an override.
			set
			{cachedText109 = value;}
		}

		/// <summary>
		/// Uses the same two-step key lookup as Text109 with its own numeric argument and its own
		/// cache field, so a fallback stored for one Text property never shows up in another.
		/// </summary>
		public string Text82
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 857753848)));
				if (node != null)
				{cachedText82 = node;}
				return cachedText82;
			}
			set
			{cachedText82 = value;}
		}

		/// <summary>
		/// Every read calls GetString and Translate again and nothing checks the cache first, so
		/// the field saves no work and serves only as the value returned when translation fails.
		/// </summary>
		public string Text83
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 1668372950)));
				if (node != null)
				{cachedText83 = node;}
				return cachedText83;
			}
			set
			{cachedText83 = value;}
		}

		public string Text84
		{
			get
			{
				string node;
				// Changing the numeric argument here changes the interned key and so the text
				// looked up, while cachedText84 keeps text from the old key until the first
				// successful lookup with the new one.
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 80155272)));
				if (node != null)
				{cachedText84 = node;}
				return cachedText84;
			}
			set
			{cachedText84 = value;}
		}

		public string Text85
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 726796762)));
				if (node != null)
				{cachedText85 = node;}
				// Before any successful lookup or assignment, this returns the field's current
				// value, which for a string field that was never assigned is null.
				return cachedText85;
			}
			set
			{cachedText85 = value;}
		}

		public string Text86
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 1228151716)));
				if (node != null)
				{cachedText86 = node;}
				return cachedText86;
			}
			set
			{cachedText86 = value;}
		}

		public string Text87
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 880049435)));
				if (node != null)
				{cachedText87 = node;}
				return cachedText87;
			}
			set
			{cachedText87 = value;}
		}

		public string Text88
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 1734226189)));
				if (node != null)
				{cachedText88 = node;}
				return cachedText88;
			}
			set
			{cachedText88 = value;}
		}

		public string Text89
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 1633537228)));
				if (node != null)
				{cachedText89 = node;}
				return cachedText89;
			}
			set
			{cachedText89 = value;}
		}

		public string Text90
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 1016658410)));
				if (node != null)
				{cachedText90 = node;}
				return cachedText90;
			}
			set
			{cachedText90 = value;}
		}

		public string Text91
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 1834681875)));
				if (node != null)
				{cachedText91 = node;}
				return cachedText91;
			}
			set
			{cachedText91 = value;}
		}

		public string Text92
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 567760412)));
				if (node != null)
				{cachedText92 = node;}
				return cachedText92;
			}
			set
			{cachedText92 = value;}
		}

		public string Text93
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 1824101885)));
				if (node != null)
				{cachedText93 = node;}
				return cachedText93;
			}
			set
			{cachedText93 = value;}
		}

		public string Text94
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 831209871)));
				if (node != null)
				{cachedText94 = node;}
				return cachedText94;
			}
			set
			{cachedText94 = value;}
		}

		/// <summary>
		/// Declared ahead of Text95 but independent of it; the order of these properties has no
		/// effect because each reads and writes only its own cache field.
		/// </summary>
		public string Text96
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 1700228190)));
				if (node != null)
				{cachedText96 = node;}
				return cachedText96;
			}
			set
			{cachedText96 = value;}
		}

		public string Text95
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 1092247219)));
				if (node != null)
				{cachedText95 = node;}
				return cachedText95;
			}
			set
			{cachedText95 = value;}
		}

		public string Text107
		{
			get
			{
				string node;
				// The numeric argument to GetString is what tells this lookup apart from its
				// neighbours. A new property copied from this one needs both a different argument
				// and its own cache field, or two properties would share text.
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 422866551)));
				if (node != null)
				{cachedText107 = node;}
				return cachedText107;
			}
			set
			{cachedText107 = value;}
		}

		public string Text108
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 831009605)));
				if (node != null)
				{cachedText108 = node;}
				return cachedText108;
			}
			set
			{cachedText108 = value;}
		}

		public string Text101
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 1399778558)));
				if (node != null)
				{cachedText101 = node;}
				return cachedText101;
			}
			set
			{cachedText101 = value;}
		}

		public string Text106
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 1023190968)));
				if (node != null)
				{cachedText106 = node;}
				return cachedText106;
			}
			set
			{cachedText106 = value;}
		}

		public string Text105
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 335913829)));
				if (node != null)
				{cachedText105 = node;}
				return cachedText105;
			}
			set
			{cachedText105 = value;}
		}

		public string Text104
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 1267526431)));
				if (node != null)
				{cachedText104 = node;}
				return cachedText104;
			}
			set
			{cachedText104 = value;}
		}

		public string Text103
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 1105332255)));
				if (node != null)
				{cachedText103 = node;}
				return cachedText103;
			}
			set
			{cachedText103 = value;}
		}

		/// <summary>
		/// If GetString, string.Intern or Translate throws, the exception leaves the getter before
		/// the assignment, so cachedText102 keeps its earlier value.
		/// </summary>
		public string Text102
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 884956658)));
				if (node != null)
				{cachedText102 = node;}
				return cachedText102;
			}
			set
			{cachedText102 = value;}
		}

		/// <summary>
		/// Resolves its key through Localizer.GetString like the Text properties, whereas the
		/// neighbouring ContactsMenuUnblock and ContactsMenuRemove pass literal keys directly to
		/// Translate.
		/// </summary>
		public string ContactsMenuBlock
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 60285937)));
				if (node != null)
				{cachedContactsMenuBlock = node;}
				return cachedContactsMenuBlock;
			}
			set
			{cachedContactsMenuBlock = value;}
		}

		public string ContactsMenuUnblock
		{
			get
			{
				string message;
				// With a literal key there is no GetString call and no interning, so a null from
				// Translate is the only path to the cachedContactsMenuUnblock fallback.
				message = Translate("SD_CONTACTS_MNU_UNBLOCK");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedContactsMenuUnblock = message;
				}
				return cachedContactsMenuUnblock;
			}
			set
			{cachedContactsMenuUnblock = value;}
		}

		/// <summary>
		/// Uses the runtime-built key path, so the string.Intern null rule that holds for the Text
		/// properties holds here as well.
		/// </summary>
		public string ContactsMenuDelete
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 478916773)));
				if (node != null)
				{cachedContactsMenuDelete = node;}
				return cachedContactsMenuDelete;
			}
			set
			{cachedContactsMenuDelete = value;}
		}

		public string ContactsMenuRemove
		{
			get
			{
				string message;
				message = Translate("SD_CONTACTS_MNU_REMOVE");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedContactsMenuRemove = message;
				}
				return cachedContactsMenuRemove;
			}
			set
			{cachedContactsMenuRemove = value;}
		}

	////////////////////////////////////////
	//
	// text strings that may consitute a
	// logon error message
	//
		public string LogonErrorEmailNotVerified
		{
			get
			{
				string message;
				// Translate receives the literal key unchanged; a null result leaves in place the
				// text from an earlier successful read or from the setter.
				message = Translate("SD_LOGON_ERROR_EMAILNOTVERIFIED");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedLogonErrorEmailNotVerified = message;
				}
				return cachedLogonErrorEmailNotVerified;
			}
			set
			{cachedLogonErrorEmailNotVerified = value;}
		}


		public string LogonErrorLicenseExpired
		{
			get
			{
				string message;
				message = Translate("SD_LOGON_ERROR_LICENSEEXPIRED");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedLogonErrorLicenseExpired = message;
				}
				return cachedLogonErrorLicenseExpired;
			}
			set
			{cachedLogonErrorLicenseExpired = value;}
		}


		public string LogonErrorTrialExpired
		{
			get
			{
				string message;
				message = Translate("SD_LOGON_ERROR_TRIALEXPIRED");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedLogonErrorTrialExpired = message;
				}
				return cachedLogonErrorTrialExpired;
			}
			set
			{cachedLogonErrorTrialExpired = value;}
		}

		/// <summary>
		/// Reading this property has a side effect: a non-null translation replaces any value a
		/// caller assigned earlier, so a read right after an assignment may not return what was
		/// assigned.
		/// </summary>
		public string BrowserExtensionsYes
		{
			get
			{
				string message;
				message = Translate("SD_BROWSEREXTENSIONS_YES");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedBrowserExtensionsYes = message;
				}
				return cachedBrowserExtensionsYes;
			}
			set
			{cachedBrowserExtensionsYes = value;}
		}


		public string BrowserExtensionsNo
		{
			get
			{
				string message;
				message = Translate("SD_BROWSEREXTENSIONS_NO");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedBrowserExtensionsNo = message;
				}
				return cachedBrowserExtensionsNo;
			}
			set
			{cachedBrowserExtensionsNo = value;}
		}


		public string BrowserExtensionsHelp
		{
			get
			{
				string message;
				message = Translate("SD_BROWSEREXTENSIONS_HELP");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedBrowserExtensionsHelp = message;
				}
				return cachedBrowserExtensionsHelp;
			}
			set
			{cachedBrowserExtensionsHelp = value;}
		}


		public string BrowserExtensionsTitle
		{
			get
			{
				string message;
				message = Translate("SD_BROWSEREXTENSIONS_TITLE");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedBrowserExtensionsTitle = message;
				}
				return cachedBrowserExtensionsTitle;
			}
			set
			{cachedBrowserExtensionsTitle = value;}
		}


		public string BrowserExtensionsMessage
		{
			get
			{
				string message;
				message = Translate("SD_BROWSEREXTENSIONS_MESSAGE");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedBrowserExtensionsMessage = message;
				}
				return cachedBrowserExtensionsMessage;
			}
			set
			{cachedBrowserExtensionsMessage = value;}
		}


		public string BrowserExtensionsSecurityError
		{
			get
			{
				string message;
				// The getter returns the text as it came from Translate or the setter, with no
				// formatting, trimming or validation applied.
				message = Translate("SD_BROWSEREXTENSIONS_SECURITYERROR");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedBrowserExtensionsSecurityError = message;
				}
				return cachedBrowserExtensionsSecurityError;
			}
			set
			{cachedBrowserExtensionsSecurityError = value;}
		}


		public string BrowserExtensionsNoEnable
		{
			get
			{
				string message;
				message = Translate("SD_BROWSEREXTENSIONS_NOENABLE");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedBrowserExtensionsNoEnable = message;
				}
				return cachedBrowserExtensionsNoEnable;
			}
			set
			{cachedBrowserExtensionsNoEnable = value;}
		}

	//
	// used for tray menu item
	//
		public string TrayMenuRelay
		{
			get
			{
				string message;
				message = Translate("SD_TRAY_MNU_RELAY");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedTrayMenuRelay = message;
				}
				return cachedTrayMenuRelay;
			}
			set
			{cachedTrayMenuRelay = value;}
		}


		public string RelayUsageTitle
		{
			get
			{
				string message;
				// Starts a run of relay-usage strings that all follow the same literal-key
				// pattern; each has its own cache, so a failed lookup for one leaves the others
				// untouched.
				message = Translate("SD_RELAYUSAGE_TITLE");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedRelayUsageTitle = message;
				}
				return cachedRelayUsageTitle;
			}
			set
			{cachedRelayUsageTitle = value;}
		}


		public string RelayUsageQuota
		{
			get
			{
				string message;
				message = Translate("SD_RELAYUSAGE_QUOTA");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedRelayUsageQuota = message;
				}
				return cachedRelayUsageQuota;
			}
			set
			{cachedRelayUsageQuota = value;}
		}


		public string RelayUsageCurrent
		{
			get
			{
				string message;
				message = Translate("SD_RELAYUSAGE_CURRENT");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedRelayUsageCurrent = message;
				}
				return cachedRelayUsageCurrent;
			}
			set
			{cachedRelayUsageCurrent = value;}
		}


		public string RelayUsageReset
		{
			get
			{
				string message;
				message = Translate("SD_RELAYUSAGE_RESET");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedRelayUsageReset = message;
				}
				return cachedRelayUsageReset;
			}
			set
			{cachedRelayUsageReset = value;}
		}


		public string RelayUsageMessage
		{
			get
			{
				string message;
				message = Translate("SD_RELAYUSAGE_MSG");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedRelayUsageMessage = message;
				}
				return cachedRelayUsageMessage;
			}
			set
			{cachedRelayUsageMessage = value;}
		}


		public string RelayUsageUnlimited
		{
			get
			{
				string message;
				message = Translate("SD_RELAYUSAGE_UNLIMITED");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedRelayUsageUnlimited = message;
				}
				return cachedRelayUsageUnlimited;
			}
			set
			{cachedRelayUsageUnlimited = value;}
		}


		public string RelayUsageUpgradeLink
		{
			get
			{
				string message;
				// Only null triggers the fallback; a non-null result of any length, including zero
				// length, counts as found and replaces cachedRelayUsageUpgradeLink.
				message = Translate("SD_RELAYUSAGE_UPGRADELINK");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedRelayUsageUpgradeLink = message;
				}
				return cachedRelayUsageUpgradeLink;
			}
			set
			{cachedRelayUsageUpgradeLink = value;}
		}


		public string RelayUsageLinkText
		{
			get
			{
				string message;
				message = Translate("SD_RELAYUSAGE_LINKTEXT");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedRelayUsageLinkText = message;
				}
				return cachedRelayUsageLinkText;
			}
			set
			{cachedRelayUsageLinkText = value;}
		}


		public string RelayUsageDays
		{
			get
			{
				string message;
				message = Translate("SD_RELAYUSAGE_DAYS");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedRelayUsageDays = message;
				}
				return cachedRelayUsageDays;
			}
			set
			{cachedRelayUsageDays = value;}
		}


		public string RelayUsageHours
		{
			get
			{
				string message;
				message = Translate("SD_RELAYUSAGE_HOURS");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedRelayUsageHours = message;
				}
				return cachedRelayUsageHours;
			}
			set
			{cachedRelayUsageHours = value;}
		}

		public string PlanTypeDescription
		{
			get
			{
				string message;
				message = Translate("SD_PLANTYPE_DESCRIPTION");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedPlanTypeDescription = message;
				}
				return cachedPlanTypeDescription;
			}
			set
			{cachedPlanTypeDescription = value;}
		}


		public string RelayExceededError
		{
			get
			{
				string message;
				// The relay-exceeded and will-be-exceeded texts are looked up independently on
				// each read; neither falls back to the other when its own lookup returns null.
				message = Translate("SD_EXP_ERROR_RELAYEXCEEDED");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedRelayExceededError = message;
				}
				return cachedRelayExceededError;
			}
			set
			{cachedRelayExceededError = value;}
		}


		public string RelayWillBeExceededError
		{
			get
			{
				string message;
				message = Translate("SD_EXP_ERROR_RELAYWILLBEEXCEEDED");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedRelayWillBeExceededError = message;
				}
				return cachedRelayWillBeExceededError;
			}
			set
			{cachedRelayWillBeExceededError = value;}
		}


		public string PasswordInvalidError
		{
			get
			{
				string message;
				message = Translate("SD_EXP_ERROR_PASSWORDINVALID");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedPasswordInvalidError = message;
				}
				return cachedPasswordInvalidError;
			}
			set
			{cachedPasswordInvalidError = value;}
		}


		public string EmailMatchError
		{
			get
			{
				string message;
				message = Translate("SD_ERROR_EMAILMATCH");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedEmailMatchError = message;
				}
				return cachedEmailMatchError;
			}
			set
			{cachedEmailMatchError = value;}
		}


		public string ReEmailLabel
		{
			get
			{
				string message;
				message = Translate("SD_REG_IDC_REEMAIL");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedReEmailLabel = message;
				}
				return cachedReEmailLabel;
			}
			set
			{cachedReEmailLabel = value;}
		}

		public string InsufficientDiskSpaceError
		{
			get
			{
				string message;
				// A failed Translate call here leaves the previous disk-space text in place, so
				// the error can still be shown with the last text that was found.
				message = Translate("SD_EXP_ERROR_INSUFFICIENTDISKSPACE");
				if (message != null)
				{
					cachedInsufficientDiskSpaceError = message;

				}
				return cachedInsufficientDiskSpaceError;
			}
			set
			{cachedInsufficientDiskSpaceError = value;}
		}

		public string ConsoleNotLoggedOn
		{
			get
			{
				string message;
				message = Translate("SD_CONSOLE_NOTLOGGEDON");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedConsoleNotLoggedOn = message;
				}
				return cachedConsoleNotLoggedOn;
			}
			set
			{cachedConsoleNotLoggedOn = value;}
		}

		//
		// Exitwarning title
		//
		public string ExitWarningTitle
		{
			get
			{
				string message;
				message = Translate("SD_EXITWARNING_TITLE");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedExitWarningTitle = message;
				}
				return cachedExitWarningTitle;
			}
			set
			{cachedExitWarningTitle = value;}
		}

	////////////////////////////////////////
	//
	// message for an overwrite dialog
	// against a file that already exists.
	//
		public string OverwriteExistingMessage
		{
			get
			{
				string message;
				message = Translate("SD_EXP_FILES_OVERWRITEEXISTING");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedOverwriteExistingMessage = message;
				}
				return cachedOverwriteExistingMessage;
			}
			set
			{cachedOverwriteExistingMessage = value;}
		}

	////////////////////////////////////////
	//
	// "yes to overwrite" string
	//
		public string OverwriteYes
		{
			get
			{
				string message;
				// Together with OverwriteYesToAll this supplies two separate choices whose caches
				// are filled independently, so one can hold a fresh translation while the other
				// still falls back.
				message = Translate("SD_EXP_OVERWRITE_YES");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedOverwriteYes = message;
				}
				return cachedOverwriteYes;
			}
			set
			{cachedOverwriteYes = value;}
		}

	////////////////////////////////////////
	//
	// "yes to overwrite to all" string
	//
		public string OverwriteYesToAll
		{
			// Unlike every other property here, this one has no setter, so callers cannot seed a
			// fallback for it; within these properties its cache gets a value from a non-null
			// Translate result.
			get
			{
				string message;
				message = Translate("SD_EXP_OVERWRITE_YESTOALL");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedOverwriteYesToAll = message;
				}
				// If Translate has never returned non-null and the field was never assigned, this
				// returns the string field's default value, null.
				return cachedOverwriteYesToAll;
			}
		}
	}
}
