namespace Localization
{
	public partial class LocalizedStrings
	{
		public string Text109
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 2064961491)));
				if (node != null)
				{cachedText109 = node;}
				return cachedText109;
			}
			set
			{cachedText109 = value;}
		}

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

		public string ContactsMenuBlock
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 60285937)));
				if (node != null)
				{cachedText97 = node;}
				return cachedText97;
			}
			set
			{cachedText97 = value;}
		}

		public string ContactsMenuUnblock
		{
			get
			{
				string message;
				message = Translate("SD_CONTACTS_MNU_UNBLOCK");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedText98 = message;
				}
				return cachedText98;
			}
			set
			{cachedText98 = value;}
		}

		public string ContactsMenuDelete
		{
			get
			{
				string node;
				node = Translate(string.Intern(App.Engine.UI.Localizer.GetString("", 478916773)));
				if (node != null)
				{cachedText100 = node;}
				return cachedText100;
			}
			set
			{cachedText100 = value;}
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
					cachedText99 = message;
				}
				return cachedText99;
			}
			set
			{cachedText99 = value;}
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
				message = Translate("SD_LOGON_ERROR_EMAILNOTVERIFIED");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedText227 = message;
				}
				return cachedText227;
			}
			set
			{cachedText227 = value;}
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
					cachedText228 = message;
				}
				return cachedText228;
			}
			set
			{cachedText228 = value;}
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
					cachedText229 = message;
				}
				return cachedText229;
			}
			set
			{cachedText229 = value;}
		}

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
					cachedText206 = message;
				}
				return cachedText206;
			}
			set
			{cachedText206 = value;}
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
					cachedText207 = message;
				}
				return cachedText207;
			}
			set
			{cachedText207 = value;}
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
					cachedText208 = message;
				}
				return cachedText208;
			}
			set
			{cachedText208 = value;}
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
					cachedText209 = message;
				}
				return cachedText209;
			}
			set
			{cachedText209 = value;}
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
					cachedText210 = message;
				}
				return cachedText210;
			}
			set
			{cachedText210 = value;}
		}


		public string BrowserExtensionsSecurityError
		{
			get
			{
				string message;
				message = Translate("SD_BROWSEREXTENSIONS_SECURITYERROR");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedText211 = message;
				}
				return cachedText211;
			}
			set
			{cachedText211 = value;}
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
					cachedText212 = message;
				}
				return cachedText212;
			}
			set
			{cachedText212 = value;}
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
					cachedText122 = message;
				}
				return cachedText122;
			}
			set
			{cachedText122 = value;}
		}


		public string RelayUsageTitle
		{
			get
			{
				string message;
				message = Translate("SD_RELAYUSAGE_TITLE");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedText213 = message;
				}
				return cachedText213;
			}
			set
			{cachedText213 = value;}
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
					cachedText214 = message;
				}
				return cachedText214;
			}
			set
			{cachedText214 = value;}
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
					cachedText215 = message;
				}
				return cachedText215;
			}
			set
			{cachedText215 = value;}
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
					cachedText216 = message;
				}
				return cachedText216;
			}
			set
			{cachedText216 = value;}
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
					cachedText223 = message;
				}
				return cachedText223;
			}
			set
			{cachedText223 = value;}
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
					cachedText217 = message;
				}
				return cachedText217;
			}
			set
			{cachedText217 = value;}
		}


		public string RelayUsageUpgradeLink
		{
			get
			{
				string message;
				message = Translate("SD_RELAYUSAGE_UPGRADELINK");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedText222 = message;
				}
				return cachedText222;
			}
			set
			{cachedText222 = value;}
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
					cachedText221 = message;
				}
				return cachedText221;
			}
			set
			{cachedText221 = value;}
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
					cachedText218 = message;
				}
				return cachedText218;
			}
			set
			{cachedText218 = value;}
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
					cachedText219 = message;
				}
				return cachedText219;
			}
			set
			{cachedText219 = value;}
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
					cachedText220 = message;
				}
				return cachedText220;
			}
			set
			{cachedText220 = value;}
		}


		public string RelayExceededError
		{
			get
			{
				string message;
				message = Translate("SD_EXP_ERROR_RELAYEXCEEDED");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedText224 = message;
				}
				return cachedText224;
			}
			set
			{cachedText224 = value;}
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
					cachedText225 = message;
				}
				return cachedText225;
			}
			set
			{cachedText225 = value;}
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
					cachedText226 = message;
				}
				return cachedText226;
			}
			set
			{cachedText226 = value;}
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
					cachedText43 = message;
				}
				return cachedText43;
			}
			set
			{cachedText43 = value;}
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
					cachedText58 = message;
				}
				return cachedText58;
			}
			set
			{cachedText58 = value;}
		}

		public string InsufficientDiskSpaceError
		{
			get
			{
				string message;
				message = Translate("SD_EXP_ERROR_INSUFFICIENTDISKSPACE");
				if (message != null)
				{
					cachedText230 = message;

				}
				return cachedText230;
			}
			set
			{cachedText230 = value;}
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
					cachedText231 = message;
				}
				return cachedText231;
			}
			set
			{cachedText231 = value;}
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
					cachedText232 = message;
				}
				return cachedText232;
			}
			set
			{cachedText232 = value;}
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
					cachedText233 = message;
				}
				return cachedText233;
			}
			set
			{cachedText233 = value;}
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
				message = Translate("SD_EXP_OVERWRITE_YES");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedText234 = message;
				}
				return cachedText234;
			}
			set
			{cachedText234 = value;}
		}

	////////////////////////////////////////
	//
	// "yes to overwrite to all" string
	//
		public string OverwriteYesToAll
		{
			get
			{
				string message;
				message = Translate("SD_EXP_OVERWRITE_YESTOALL");
				if (message != null)
				{
					//
					// we got something, let's use it
					//
					cachedText235 = message;
				}
				return cachedText235;
			}
		}
	}
}
