using System.Collections.Generic;
using System.Resources;
using App.Engine.UI;
using System.Windows.Forms;

namespace Localization
{
    public partial class LocalizedStrings
    {
        /// <summary>
        ///  Message for Transfers User Interface List Title Path
        /// </summary>
        public string SD_TRANSFERS_LIST_TITLE_PATH
        {
            get
            {
                string translation = Translate("SD_TRANSFERS_LIST_TITLE_PATH");
                if (translation != null)
                {
                    cachedText29 = translation;
                }
                return cachedText29;
            }

            set
            {
                cachedText29 = value;
            }
        }


        /// <summary>
        ///  Message for Transfers User Interface List Title Status
        /// </summary>
        public string SD_TRANSFERS_LIST_TITLE_STATUS
        {
            get
            {
                string translation = Translate("SD_TRANSFERS_LIST_TITLE_STATUS");
                if (translation != null)
                {
                    cachedText30 = translation;
                }
                return cachedText30;
            }

            set
            {
                cachedText30 = value;
            }
        }


        /// <summary>
        ///  Message for Transfers User Interface List Title Percent Done
        /// </summary>
        public string SD_TRANSFERS_LIST_TITLE_PERCENT
        {
            get
            {
                string translation = Translate("SD_TRANSFERS_LIST_TITLE_PERCENT");
                if (translation != null)
                {
                    cachedText31 = translation;
                }
                return cachedText31;
            }

            set
            {
                cachedText31 = value;
            }
        }


        /// <summary>
        ///  Message for Transfers User Interface List Title Date added
        /// </summary>
        public string SD_TRANSFERS_LIST_TITLE_DATETIME
        {
            get
            {
                string translation = Translate("SD_TRANSFERS_LIST_TITLE_DATETIME");
                if (translation != null)
                {
                    cachedText32 = translation;
                }
                return cachedText32;
            }

            set
            {
                cachedText32 = value;
            }
        }


        /// <summary>
        ///  Message for Transfers User Interface Clean All
        /// </summary>
        public string SD_TRANSFERS_BTN_CLEAR
        {
            get
            {
                string translation = Translate("SD_TRANSFERS_BTN_CLEAR");
                if (translation != null)
                {
                    cachedText33 = translation;
                }
                return cachedText33;
            }

            set
            {
                cachedText33 = value;
            }
        }


        /// <summary>
        ///  Message for Transfers User Interface Tab Downloads
        /// </summary>
        public string SD_TRANSFERS_TAB_DOWNLOADS
        {
            get
            {
                string translation = Translate("SD_TRANSFERS_TAB_DOWNLOADS");
                if (translation != null)
                {
                    cachedText34 = translation;
                }
                return cachedText34;
            }

            set
            {
                cachedText34 = value;
            }
        }


        /// <summary>
        ///  Message for Transfers User Interface Title
        /// </summary>
        public string SD_TRANSFERS_TITLE
        {
            get
            {
                string translation = Translate("SD_TRANSFERS_TITLE");
                if (translation != null)
                {
                    cachedText36 = translation;
                }
                return cachedText36;
            }

            set
            {
                cachedText36 = value;
            }
        }


        /// <summary>
        ///  Message for Transfers User Interface Tab Uploads
        /// </summary>
        public string SD_TRANSFERS_TAB_UPLOADS
        {
            get
            {
                string translation = Translate("SD_TRANSFERS_TAB_UPLOADS");
                if (translation != null)
                {
                    cachedText35 = translation;
                }
                return cachedText35;
            }

            set
            {
                cachedText35 = value;
            }
        }


        /// <summary>
        ///  Message for Transfers System Tray Menu
        /// </summary>
        public string SD_TRAY_MNU_TRANSFERS
        {
            get
            {
                string translation = Translate("SD_TRAY_MNU_TRANSFERS");
                if (translation != null)
                {
                    cachedText37 = translation;
                }
                return cachedText37;
            }

            set
            {
                cachedText37 = value;
            }
        }


        /// <summary>
        ///  Message for Missing Dll Text
        /// </summary>
        public string SD_MISSING_DLL_TEXT
        {
            get
            {
                string translation = Translate("SD_MISSING_DLL_TEXT");
                if (translation != null)
                {
                    cachedText38 = translation;
                }
                return cachedText38;
            }

            set
            {
                cachedText38 = value;
            }
        }


        /// <summary>
        ///  Message for Missing Dll Title
        /// </summary>
        public string SD_MISSING_DLL_CAP
        {
            get
            {
                string translation = Translate("SD_MISSING_DLL_CAP");
                if (translation != null)
                {
                    cachedText39 = translation;
                }
                return cachedText39;
            }

            set
            {
                cachedText39 = value;
            }
        }


        /// <summary>
        ///  Message for Register Microsoft Visual C++ Warning Title
        /// </summary>
        public string SD_REGVCRT_WARN_CAP
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 892792593)));
                if (translation != null)
                {
                    cachedText40 = translation;
                }
                return cachedText40;
            }

            set
            {
                cachedText40 = value;
            }
        }


        /// <summary>
        ///  Message for SendMsg close Title
        /// </summary>
        public string SD_SEND_MSG_TOUT_POPUP_CAP
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1288942148)));
                if (translation != null)
                {
                    cachedText41 = translation;
                }
                return cachedText41;
            }

            set
            {
                cachedText41 = value;
            }
        }


        /// <summary>
        ///  Message for SendMsg error email
        /// </summary>
        public string SD_ERROR_EMAIL
        {
            get
            {
                string translation = Translate("SD_ERROR_EMAIL");
                if (translation != null)
                {
                    cachedText42 = translation;
                }
                return cachedText42;
            }

            set
            {
                cachedText42 = value;
            }
        }


        /// <summary>
        ///  Message for SendMsg close Title
        /// </summary>
        public string SD_SENDMSG_TOUT_CAP
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1548282360)));
                if (translation != null)
                {
                    cachedText44 = translation;
                }
                return cachedText44;
            }

            set
            {
                cachedText44 = value;
            }
        }


        /// <summary>
        ///  Message for SendMsg timeout error
        /// </summary>
        public string SD_SENDMSG_TOUT_TEXT
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 139742700)));
                if (translation != null)
                {
                    cachedText45 = translation;
                }
                return cachedText45;
            }

            set
            {
                cachedText45 = value;
            }
        }


        /// <summary>
        ///  Message for space warning Title
        /// </summary>
        public string SD_LOWSPACE_TOUT_POPUP_CAP
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1124449336)));
                if (translation != null)
                {
                    cachedText46 = translation;
                }
                return cachedText46;
            }

            set
            {
                cachedText46 = value;
            }
        }


        /// <summary>
        ///  Message for Low Space Close Title
        /// </summary>
        public string SD_LOWSPACE_TOUT_CAP
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 892975382)));
                if (translation != null)
                {
                    cachedText47 = translation;
                }
                return cachedText47;
            }

            set
            {
                cachedText47 = value;
            }
        }


        /// <summary>
        ///  Message for Low Space Close
        /// </summary>
        public string SD_LOWSPACE_TOUT_TEXT
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1791934546)));
                if (translation != null)
                {
                    cachedText48 = translation;
                }
                return cachedText48;
            }

            set
            {
                cachedText48 = value;
            }
        }


        /// <summary>
        ///  Message for Low Disk Title
        /// </summary>
        public string SD_LOWDISKSPACE_TOUT_POPUP_CAP
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1114096015)));
                if (translation != null)
                {
                    cachedText49 = translation;
                }
                return cachedText49;
            }

            set
            {
                cachedText49 = value;
            }
        }


        /// <summary>
        ///  Message for Low Disk Space Close Title
        /// </summary>
        public string SD_LOWDISKSPACE_TOUT_CAP
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1111881397)));
                if (translation != null)
                {
                    cachedText50 = translation;
                }
                return cachedText50;
            }

            set
            {
                cachedText50 = value;
            }
        }


        /// <summary>
        ///  Message for  Low Disk space timeout error
        /// </summary>
        public string SD_LOWDISKSPACE_TOUT_TEXT
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1649551370)));
                if (translation != null)
                {
                    cachedText51 = translation;
                }
                return cachedText51;
            }

            set
            {
                cachedText51 = value;
            }
        }


        /// <summary>
        ///  Message for No Space Title
        /// </summary>
        public string SD_ERR_NOSPACE
        {
            get
            {
                string translation = Translate("SD_ERR_NOSPACE");
                if (translation != null)
                {
                    cachedText52 = translation;
                }
                return cachedText52;
            }

            set
            {
                cachedText52 = value;
            }
        }


        /// <summary>
        ///  Message for SendMsg Reply 
        /// </summary>
        public string SD_SENDMSG_REPLY
        {
            get
            {
                string translation = Translate("SD_SENDMSG_REPLY");
                if (translation != null)
                {
                    cachedText53 = translation;
                }
                return cachedText53;
            }

            set
            {
                cachedText53 = value;
            }
        }


        /// <summary>
        ///  Message for SendMsg Note popup User Interface
        /// </summary>
        public string SD_SENDMSG_NOTE
        {
            get
            {
                string translation = Translate("SD_SENDMSG_NOTE");
                if (translation != null)
                {
                    cachedText54 = translation;
                }
                return cachedText54;
            }

            set
            {
                cachedText54 = value;
            }
        }


        /// <summary>
        ///  Message for SendMsg CHecksAll User Interface Title
        /// </summary>
        public string SD_SENDMSG_CHECKALL
        {
            get
            {
                string translation = Translate("SD_SENDMSG_CHECKALL");
                if (translation != null)
                {
                    cachedText55 = translation;
                }
                return cachedText55;
            }

            set
            {
                cachedText55 = value;
            }
        }


        /// <summary>
        ///  Message for Register Beta dialog choiche text
        /// </summary>
        public string SD_REGBETA_OPT_REGION
        {
            get
            {
                string translation = Translate("SD_REGBETA_OPT_REGION");
                if (translation != null)
                {
                    cachedText56 = translation;
                }
                return cachedText56;
            }

            set
            {
                cachedText56 = value;
            }
        }


        /// <summary>
        ///  Message for USB File Transfers title
        /// </summary>
        public string SD_USB_FILES_TITLE_RCV
        {
            get
            {
                string translation = Translate("SD_USB_FILES_TITLE_RCV");
                if (translation != null)
                {
                    cachedText57 = translation;
                }
                return cachedText57;
            }

            set
            {
                cachedText57 = value;
            }
        }

        public string SD_USB_FILES_TITLE_SND
        {
            get
            {
                string translation = Translate("SD_USB_FILES_TITLE_SND");
                if (translation != null)
                {
                    cachedText59 = translation;
                }
                return cachedText59;
            }

            set
            {
                cachedText59 = value;
            }
        }

        /// <summary>
        ///  Message for USB File Transfers Popup Message Text
        /// </summary>
        public string SD_USB_FILES_TEXT_RCV
        {
            get
            {
                string translation = Translate("SD_USB_FILES_TEXT_RCV");
                if (translation != null)
                {
                    cachedText60 = translation;
                }
                return cachedText60;
            }

            set
            {
                cachedText60 = value;
            }
        }

        public string SD_USB_FILES_TEXT_SND
        {
            get
            {
                string translation = Translate("SD_USB_FILES_TEXT_SND");
                if (translation != null)
                {
                    cachedText61 = translation;
                }
                return cachedText61;
            }

            set
            {
                cachedText61 = value;
            }
        }


        /// <summary>
        ///  Message for USB transfer completed title 
        /// </summary>
        public string SD_USB_FILES_COMPLETED_CAP
        {
            get
            {
                string translation = Translate("SD_USB_FILES_COMPLETED_CAP");
                if (translation != null)
                {
                    cachedText62 = translation;
                }
                return cachedText62;
            }

            set
            {
                cachedText62 = value;
            }
        }


        /// <summary>
        ///  Message for USB transfer completed text 
        /// </summary>
        public string SD_USB_FILES_COMPLETED_TEXT
        {
            get
            {
                string translation = Translate("SD_USB_FILES_COMPLETED_TEXT");
                if (translation != null)
                {
                    cachedText63 = translation;
                }
                return cachedText63;
            }

            set
            {
                cachedText63 = value;
            }
        }


        /// <summary>
        /// Message for language not available title
        /// </summary>
        public string SD_LANGUAGE_SERVER_NOTPRESENT_TITLE
        {
            get
            {
                string translation = Translate("SD_LANGUAGE_SERVER_NOTPRESENT_TITLE");
                if (translation != null)
                {
                    cachedText64 = translation;
                }
                return cachedText64;
            }

            set
            {
                cachedText64 = value;
            }
        }


        /// <summary>
        /// Message for language not available text
        /// </summary>
        public string SD_LANGUAGE_SERVER_NOTPRESENT_TEXT
        {
            get
            {
                string translation = Translate("SD_LANGUAGE_SERVER_NOTPRESENT_TEXT");
                if (translation != null)
                {
                    cachedText65 = translation;
                }
                return cachedText65;
            }

            set
            {
                cachedText65 = value;
            }
        }


        /// <summary>
        /// Message for update check disabled
        /// </summary>
        public string SD_UPDATE_FORCECHECK_DISABLED
        {
            get
            {
                string translation = Translate("SD_UPDATE_FORCECHECK_DISABLED");
                if (translation != null)
                {
                    cachedText66 = translation;
                }
                return cachedText66;
            }

            set
            {
                cachedText66 = value;
            }
        }


        /// <summary>
        /// Message for Register Microsoft Warning Caption
        /// </summary>
        public string SD_REGVCRT_WARN_TCAP
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1951312518)));
                if (translation != null)
                {
                    cachedText72 = translation;
                }
                return cachedText72;
            }

            set
            {
                cachedText72 = value;
            }
        }


        /// <summary>
        /// Message for Register Microsoft Information Caption
        /// </summary>
        public string SD_REGVCRT_INFO_TCAP
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 2004406552)));
                if (translation != null)
                {
                    cachedText73 = translation;
                }
                return cachedText73;
            }

            set
            {
                cachedText73 = value;
            }
        }


        /// <summary>
        /// Message for Register Microsoft Information Message
        /// </summary>
        public string SD_REGVCRT_INFO_TEXT
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1935126774)));
                if (translation != null)
                {
                    cachedText74 = translation;
                }
                return cachedText74;
            }

            set
            {
                cachedText74 = value;
            }
        }


        /// <summary>
        /// Messge to inform of unauthenticated login on Remote PC
        /// </summary>
        public string SD_POPUP_NOTLOGGEDONWARN
        {
            get
            {
                string translation = Translate("SD_POPUP_NOTLOGGEDONWARN");
                if (translation != null)
                {
                    cachedText75 = translation;
                }
                return cachedText75;
            }

            set
            {
                cachedText75 = value;
            }
        }


        /// <summary>
        /// Messages for flow controls warnings
        /// </summary>
        public string SD_TROUBLE_CAP1
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 906977888)));
                if (translation != null)
                {
                    cachedText76 = translation;
                }
                return cachedText76;
            }

            set
            {
                cachedText76 = value;
            }
        }


        /// <summary>
        /// Messages for flow controls warnings
        /// </summary>
        public string SD_TROUBLE_TEXT1
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1778595134)));
                if (translation != null)
                {
                    cachedText113 = translation;
                }
                return cachedText113;
            }

            set
            {
                cachedText113 = value;
            }
        }


        /// <summary>
        /// Messages for flow controls warnings
        /// </summary>
        public string SD_TROUBLE_TEXT2
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1053810078)));
                if (translation != null)
                {
                    cachedText77 = translation;
                }
                return cachedText77;
            }

            set
            {
                cachedText77 = value;
            }
        }


        /// <summary>
        /// Messages for flow controls warnings
        /// </summary>
        public string SD_TROUBLE_TEXT3
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1347504211)));
                if (translation != null)
                {
                    cachedText121 = translation;
                }
                return cachedText121;
            }

            set
            {
                cachedText121 = value;
            }
        }


        /// <summary>
        /// VelvaDex is on Tool Tip 
        /// </summary>
        public string SD_TRAY_TOOLTIP_ON
        {
            get
            {
                string translation = Translate("SD_TRAY_TOOLTIP_ON");
                if (translation != null)
                {
                    cachedText123 = translation;
                }
                return cachedText123;
            }

            set
            {
                cachedText123 = value;
            }
        }


        /// <summary>
        /// VelvaDex is off Tool Tip
        /// </summary>
        public string SD_TRAY_TOOLTIP_OFF
        {
            get
            {
                string translation = Translate("SD_TRAY_TOOLTIP_OFF");
                if (translation != null)
                {
                    cachedText124 = translation;
                }
                return cachedText124;
            }

            set
            {
                cachedText124 = value;
            }
        }


        /// <summary>
        /// Customer in Company popup caption
        /// </summary>
        public string SD_CUSTINCOMP_TOUT_CAP
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 632964624)));
                if (translation != null)
                {
                    cachedText114 = translation;
                }
                return cachedText114;
            }

            set
            {
                cachedText114 = value;
            }
        }


        /// <summary>
        /// Popup Text for a new friend
        /// </summary>
        public string SD_NEWFRND_TOUT_TEXT
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 517489481)));
                if (translation != null)
                {
                    cachedText112 = translation;
                }
                return cachedText112;
            }

            set
            {
                cachedText112 = value;
            }
        }


        /// <summary>
        /// Popup Caption for a new friend
        /// </summary>
        public string SD_NEWFRND_TOUT_CAP
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1928475308)));
                if (translation != null)
                {
                    cachedText116 = translation;
                }
                return cachedText116;
            }

            set
            {
                cachedText116 = value;
            }
        }


        public string SD_REG_MB_TEXT
        {
            get
            {
                string translation = Translate("SD_REG_MB_TEXT");
                if (translation != null)
                {
                    cachedText68 = translation;
                }
                return cachedText68;
            }

            set
            {
                cachedText68 = value;
            }
        }


        public string SD_REG_MB_CAP
        {
            get
            {
                string translation = Translate("SD_REG_MB_CAP");
                if (translation != null)
                {
                    cachedText67 = translation;
                }
                return cachedText67;
            }

            set
            {
                cachedText67 = value;
            }
        }


        public string Message78
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1460730422)));
                if (translation != null)
                {
                    cachedText78 = translation;
                }
                return cachedText78;
            }

            set
            {
                cachedText78 = value;
            }
        }


        public string Message79
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1918409489)));
                if (translation != null)
                {
                    cachedText79 = translation;
                }
                return cachedText79;
            }

            set
            {
                cachedText79 = value;
            }
        }


        public string Message80
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 652315591)));
                if (translation != null)
                {
                    cachedText80 = translation;
                }
                return cachedText80;
            }

            set
            {
                cachedText80 = value;
            }
        }


        public string Message81
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 213099075)));
                if (translation != null)
                {
                    cachedText81 = translation;
                }
                return cachedText81;
            }

            set
            {
                cachedText81 = value;
            }
        }
    }
}
