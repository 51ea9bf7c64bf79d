/*
 * Exposes localized interface texts as string properties of LocalizedStrings, each pairing one
 * lookup key with its own cache field. On every read, a getter passes its key to Translate; a
 * non-null result is stored in the cache field and returned, while a null result leaves the field
 * as it was, so the last stored text is returned instead. A key is either a string literal equal
 * to the property name or the interned result of Localizer.DecodeString called with a fixed
 * number. Setters write only the cache field, so a text set by hand is returned only until a read
 * on which Translate yields non-null. No call order is required, but a read before any successful
 * lookup or set returns whatever the field held at first.
 */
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
            // Translate is called on every read. The cache field never skips the lookup; it only
            // supplies the text when the lookup returns null.
            get
            {
                // The literal key equals the property name, so renaming one without the other
                // makes the getter ask Translate for a different entry.
                string translation = Translate("SD_TRANSFERS_LIST_TITLE_PATH");
                // Only null counts as a miss. Any other result, even an empty one, replaces the
                // cached text.
                if (translation != null)
                {
                    // Once a lookup succeeds, its text stays available. Example: a read where
                    // Translate returns "Path" stores it, and a later read where Translate returns
                    // null still returns "Path".
                    cachedSD_TRANSFERS_LIST_TITLE_PATH = translation;
                }
                // Both paths return the field, so hit and miss need no separate return statements.
                return cachedSD_TRANSFERS_LIST_TITLE_PATH;
            }

            // The setter changes only the fallback. It never calls Translate and never influences
            // what a later lookup returns.
            set
            {
                // Example: after setting "A", a read where Translate returns "B" returns "B" and
                // overwrites "A", while a read where Translate returns null returns "A".
                cachedSD_TRANSFERS_LIST_TITLE_PATH = value;
            }
        }


        /// <summary>
        ///  Message for Transfers User Interface List Title Status
        /// </summary>
        public string SD_TRANSFERS_LIST_TITLE_STATUS
        {
            // The getter has a side effect: any evaluation of it, including one made by a debugger
            // watch, can rewrite the cache field.
            get
            {
                // Each property owns its key and its field. When this block is copied for a new
                // text, the name, key and field must all change, or two properties end up sharing
                // a field or a key.
                string translation = Translate("SD_TRANSFERS_LIST_TITLE_STATUS");
                // If Translate returns null on the very first read and nothing was set before, the
                // result is the field's starting value.
                if (translation != null)
                {
                    cachedSD_TRANSFERS_LIST_TITLE_STATUS = translation;
                }
                // The returned value is the field as it stands after the possible update above.
                return cachedSD_TRANSFERS_LIST_TITLE_STATUS;
            }

            // A value assigned here lasts only while Translate keeps returning null for this key.
            set
            {
                cachedSD_TRANSFERS_LIST_TITLE_STATUS = value;
            }
        }


        /// <summary>
        ///  Message for Transfers User Interface List Title Percent Done
        /// </summary>
        public string SD_TRANSFERS_LIST_TITLE_PERCENT
        {
            // Same lookup-then-fallback flow, keyed by this property's own name.
            get
            {
                string translation = Translate("SD_TRANSFERS_LIST_TITLE_PERCENT");
                // A successful lookup always wins over an earlier assignment through the setter.
                if (translation != null)
                {
                    cachedSD_TRANSFERS_LIST_TITLE_PERCENT = translation;
                }
                // The returned value may come from an earlier read, not this one, whenever the
                // current lookup missed.
                return cachedSD_TRANSFERS_LIST_TITLE_PERCENT;
            }

            // Setting a text is useful as a default only where Translate misses for this key;
            // where it hits, the assignment is replaced on the next read.
            set
            {
                cachedSD_TRANSFERS_LIST_TITLE_PERCENT = value;
            }
        }


        /// <summary>
        ///  Message for Transfers User Interface List Title Date added
        /// </summary>
        public string SD_TRANSFERS_LIST_TITLE_DATETIME
        {
            get
            {
                // The key string must match the name Translate knows for this text. The property
                // name itself plays no part in the lookup beyond being spelled the same as the
                // literal.
                string translation = Translate("SD_TRANSFERS_LIST_TITLE_DATETIME");
                if (translation != null)
                {
                    // The assignment happens even when the new text equals the cached one; the
                    // field is simply written again with an equal value.
                    cachedSD_TRANSFERS_LIST_TITLE_DATETIME = translation;
                }
                return cachedSD_TRANSFERS_LIST_TITLE_DATETIME;
            }

            set
            {
                // No validation occurs, so null can be assigned. A following read that also misses
                // then returns null.
                cachedSD_TRANSFERS_LIST_TITLE_DATETIME = value;
            }
        }


        /// <summary>
        ///  Message for Transfers User Interface Clean All
        /// </summary>
        public string SD_TRANSFERS_BTN_CLEAR
        {
            get
            {
                // The key is the literal "SD_TRANSFERS_BTN_CLEAR", matching the property name
                // exactly.
                string translation = Translate("SD_TRANSFERS_BTN_CLEAR");
                if (translation != null)
                {
                    // Because the field is updated on each hit, a lookup whose result changes
                    // between reads is reflected at once, and the latest non-null text is kept.
                    cachedSD_TRANSFERS_BTN_CLEAR = translation;
                }
                return cachedSD_TRANSFERS_BTN_CLEAR;
            }

            set
            {
                cachedSD_TRANSFERS_BTN_CLEAR = value;
            }
        }


        /// <summary>
        ///  Message for Transfers User Interface Tab Downloads
        /// </summary>
        public string SD_TRANSFERS_TAB_DOWNLOADS
        {
            get
            {
                // Each read repeats the lookup, so callers that read this property in a loop call
                // Translate once per iteration.
                string translation = Translate("SD_TRANSFERS_TAB_DOWNLOADS");
                if (translation != null)
                {
                    // The field keeps only the most recent non-null result; earlier texts are not
                    // retained.
                    cachedSD_TRANSFERS_TAB_DOWNLOADS = translation;
                }
                return cachedSD_TRANSFERS_TAB_DOWNLOADS;
            }

            set
            {
                cachedSD_TRANSFERS_TAB_DOWNLOADS = value;
            }
        }


        /// <summary>
        ///  Message for Transfers User Interface Title
        /// </summary>
        public string SD_TRANSFERS_TITLE
        {
            get
            {
                // The title follows the same rule: a hit replaces the cached text, a miss returns
                // it unchanged.
                string translation = Translate("SD_TRANSFERS_TITLE");
                if (translation != null)
                {
                    cachedSD_TRANSFERS_TITLE = translation;
                }
                return cachedSD_TRANSFERS_TITLE;
            }

            set
            {
                // Example: setting "Transfers" and then reading while Translate misses returns
                // "Transfers".
                cachedSD_TRANSFERS_TITLE = value;
            }
        }


        /// <summary>
        ///  Message for Transfers User Interface Tab Uploads
        /// </summary>
        public string SD_TRANSFERS_TAB_UPLOADS
        {
            get
            {
                // Literal key equal to the property name, looked up afresh on each read.
                string translation = Translate("SD_TRANSFERS_TAB_UPLOADS");
                if (translation != null)
                {
                    cachedSD_TRANSFERS_TAB_UPLOADS = translation;
                }
                return cachedSD_TRANSFERS_TAB_UPLOADS;
            }

            set
            {
                // Overwrites whatever the last successful lookup stored.
                cachedSD_TRANSFERS_TAB_UPLOADS = value;
            }
        }


        /// <summary>
        ///  Message for Transfers System Tray Menu
        /// </summary>
        public string SD_TRAY_MNU_TRANSFERS
        {
            get
            {
                // The key is the property name, so a lookup source must hold an entry under
                // exactly this name for a hit.
                string translation = Translate("SD_TRAY_MNU_TRANSFERS");
                if (translation != null)
                {
                    cachedSD_TRAY_MNU_TRANSFERS = translation;
                }
                return cachedSD_TRAY_MNU_TRANSFERS;
            }

            set
            {
                // A miss on the next read returns this assigned value.
                cachedSD_TRAY_MNU_TRANSFERS = value;
            }
        }


        /// <summary>
        ///  Message for Missing Dll Text
        /// </summary>
        public string SD_MISSING_DLL_TEXT
        {
            get
            {
                // Same pattern, with the literal "SD_MISSING_DLL_TEXT" as key.
                string translation = Translate("SD_MISSING_DLL_TEXT");
                if (translation != null)
                {
                    // After one hit, this text stays returnable even if later reads miss.
                    cachedSD_MISSING_DLL_TEXT = translation;
                }
                return cachedSD_MISSING_DLL_TEXT;
            }

            set
            {
                cachedSD_MISSING_DLL_TEXT = value;
            }
        }


        /// <summary>
        ///  Message for Missing Dll Title
        /// </summary>
        public string SD_MISSING_DLL_CAP
        {
            get
            {
                // Key and property share the name "SD_MISSING_DLL_CAP".
                string translation = Translate("SD_MISSING_DLL_CAP");
                if (translation != null)
                {
                    cachedSD_MISSING_DLL_CAP = translation;
                }
                return cachedSD_MISSING_DLL_CAP;
            }

            set
            {
                // Assignment is kept only until a read gets a non-null result from Translate.
                cachedSD_MISSING_DLL_CAP = value;
            }
        }


        /// <summary>
        ///  Message for Register Microsoft Visual C++ Warning Title
        /// </summary>
        public string SD_REGVCRT_WARN_CAP
        {
            // Unlike the literal-keyed getters, this one builds its key at each read before the
            // lookup.
            get
            {
                // The key comes from Localizer.DecodeString with a fixed number and is then passed
                // through string.Intern, which returns the pooled instance of an equal string, so
                // every read hands Translate the same reference. The number decides the key, so
                // changing it changes which entry is looked up. If DecodeString returned null,
                // string.Intern would throw ArgumentNullException before Translate or the cache
                // were reached.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 892792593)));
                // From here on the flow matches the literal-keyed properties: only a non-null
                // result updates the cache.
                if (translation != null)
                {
                    cachedSD_REGVCRT_WARN_CAP = translation;
                }
                // The fallback text is returned when the lookup for the built key misses.
                return cachedSD_REGVCRT_WARN_CAP;
            }

            set
            {
                // Setting this field does not depend on the key built in the getter.
                cachedSD_REGVCRT_WARN_CAP = value;
            }
        }


        /// <summary>
        ///  Message for SendMsg close Title
        /// </summary>
        public string SD_SEND_MSG_TOUT_POPUP_CAP
        {
            get
            {
                // The key is built by Localizer.DecodeString from this property's own number and
                // interned; each property uses a different number, so each asks for its own entry.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1288942148)));
                if (translation != null)
                {
                    // A hit replaces the cached text for this property only.
                    cachedSD_SEND_MSG_TOUT_POPUP_CAP = translation;
                }
                return cachedSD_SEND_MSG_TOUT_POPUP_CAP;
            }

            set
            {
                // The assigned text is returned by reads whose lookup misses.
                cachedSD_SEND_MSG_TOUT_POPUP_CAP = value;
            }
        }


        /// <summary>
        ///  Message for SendMsg error email
        /// </summary>
        public string SD_ERROR_EMAIL
        {
            get
            {
                // This property uses a literal key, unlike its neighbours with built keys; both
                // forms end up as a string passed to Translate.
                string translation = Translate("SD_ERROR_EMAIL");
                if (translation != null)
                {
                    cachedSD_ERROR_EMAIL = translation;
                }
                return cachedSD_ERROR_EMAIL;
            }

            set
            {
                // Same fallback-only setter as the other properties.
                cachedSD_ERROR_EMAIL = value;
            }
        }


        /// <summary>
        ///  Message for SendMsg close Title
        /// </summary>
        public string SD_SENDMSG_TOUT_CAP
        {
            get
            {
                // Built, interned key. The decode call runs on every read, so its cost is paid as
                // often as the property is read.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1548282360)));
                if (translation != null)
                {
                    // A successful lookup overwrites any assigned or earlier text.
                    cachedSD_SENDMSG_TOUT_CAP = translation;
                }
                return cachedSD_SENDMSG_TOUT_CAP;
            }

            set
            {
                cachedSD_SENDMSG_TOUT_CAP = value;
            }
        }


        /// <summary>
        ///  Message for SendMsg timeout error
        /// </summary>
        public string SD_SENDMSG_TOUT_TEXT
        {
            get
            {
                // Key built from a fixed number and interned before Translate is called.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 139742700)));
                if (translation != null)
                {
                    // Only a non-null result is stored; a null result keeps the previous text.
                    cachedSD_SENDMSG_TOUT_TEXT = translation;
                }
                return cachedSD_SENDMSG_TOUT_TEXT;
            }

            set
            {
                // Acts as the text returned while lookups for this key miss.
                cachedSD_SENDMSG_TOUT_TEXT = value;
            }
        }


        /// <summary>
        ///  Message for space warning Title
        /// </summary>
        public string SD_LOWSPACE_TOUT_POPUP_CAP
        {
            get
            {
                // Built key; if it ever matched another property's key, both would show the same
                // translation while keeping separate caches.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1124449336)));
                if (translation != null)
                {
                    // Cache write on hit, as elsewhere.
                    cachedSD_LOWSPACE_TOUT_POPUP_CAP = translation;
                }
                return cachedSD_LOWSPACE_TOUT_POPUP_CAP;
            }

            set
            {
                // Assigned text survives only a missing lookup.
                cachedSD_LOWSPACE_TOUT_POPUP_CAP = value;
            }
        }


        /// <summary>
        ///  Message for Low Space Close Title
        /// </summary>
        public string SD_LOWSPACE_TOUT_CAP
        {
            get
            {
                // Interned key from Localizer.DecodeString, computed on each read.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 892975382)));
                if (translation != null)
                {
                    // Keeps the last non-null translation for use when a later lookup misses.
                    cachedSD_LOWSPACE_TOUT_CAP = translation;
                }
                return cachedSD_LOWSPACE_TOUT_CAP;
            }

            set
            {
                cachedSD_LOWSPACE_TOUT_CAP = value;
            }
        }


        /// <summary>
        ///  Message for Low Space Close
        /// </summary>
        public string SD_LOWSPACE_TOUT_TEXT
        {
            get
            {
                // Key built from a fixed number; the result is interned and passed to Translate.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1791934546)));
                if (translation != null)
                {
                    cachedSD_LOWSPACE_TOUT_TEXT = translation;
                }
                return cachedSD_LOWSPACE_TOUT_TEXT;
            }

            set
            {
                // Fallback write, overwritten by the next hit.
                cachedSD_LOWSPACE_TOUT_TEXT = value;
            }
        }


        /// <summary>
        ///  Message for Low Disk Title
        /// </summary>
        public string SD_LOWDISKSPACE_TOUT_POPUP_CAP
        {
            get
            {
                // Same built-key lookup as the neighbouring low-space properties, each with its
                // own number.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1114096015)));
                if (translation != null)
                {
                    // A non-null result is cached before being returned.
                    cachedSD_LOWDISKSPACE_TOUT_POPUP_CAP = translation;
                }
                return cachedSD_LOWDISKSPACE_TOUT_POPUP_CAP;
            }

            set
            {
                cachedSD_LOWDISKSPACE_TOUT_POPUP_CAP = value;
            }
        }


        /// <summary>
        ///  Message for Low Disk Space Close Title
        /// </summary>
        public string SD_LOWDISKSPACE_TOUT_CAP
        {
            get
            {
                // Built and interned key, recomputed on each read.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1111881397)));
                if (translation != null)
                {
                    cachedSD_LOWDISKSPACE_TOUT_CAP = translation;
                }
                return cachedSD_LOWDISKSPACE_TOUT_CAP;
            }

            set
            {
                // A set text is returned only while Translate returns null here.
                cachedSD_LOWDISKSPACE_TOUT_CAP = value;
            }
        }


        /// <summary>
        ///  Message for  Low Disk space timeout error
        /// </summary>
        public string SD_LOWDISKSPACE_TOUT_TEXT
        {
            get
            {
                // The key is derived from this property's number; the decoded string itself is
                // never stored by the getter, only the translation is.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1649551370)));
                if (translation != null)
                {
                    // The cache holds translated text, not the key.
                    cachedSD_LOWDISKSPACE_TOUT_TEXT = translation;
                }
                return cachedSD_LOWDISKSPACE_TOUT_TEXT;
            }

            set
            {
                cachedSD_LOWDISKSPACE_TOUT_TEXT = value;
            }
        }


        /// <summary>
        ///  Message for No Space Title
        /// </summary>
        public string SD_ERR_NOSPACE
        {
            get
            {
                // Literal key equal to the property name.
                string translation = Translate("SD_ERR_NOSPACE");
                if (translation != null)
                {
                    cachedSD_ERR_NOSPACE = translation;
                }
                return cachedSD_ERR_NOSPACE;
            }

            set
            {
                // Plain field write with no side effects.
                cachedSD_ERR_NOSPACE = value;
            }
        }


        /// <summary>
        ///  Message for SendMsg Reply 
        /// </summary>
        public string SD_SENDMSG_REPLY
        {
            get
            {
                // Literal key "SD_SENDMSG_REPLY", looked up on each read.
                string translation = Translate("SD_SENDMSG_REPLY");
                if (translation != null)
                {
                    // A hit replaces the cache; a miss falls back to it.
                    cachedSD_SENDMSG_REPLY = translation;
                }
                return cachedSD_SENDMSG_REPLY;
            }

            set
            {
                cachedSD_SENDMSG_REPLY = value;
            }
        }


        /// <summary>
        ///  Message for SendMsg Note popup User Interface
        /// </summary>
        public string SD_SENDMSG_NOTE
        {
            get
            {
                // Same literal-key pattern for the note text.
                string translation = Translate("SD_SENDMSG_NOTE");
                if (translation != null)
                {
                    cachedSD_SENDMSG_NOTE = translation;
                }
                return cachedSD_SENDMSG_NOTE;
            }

            set
            {
                // Remains the returned value only until a lookup hits.
                cachedSD_SENDMSG_NOTE = value;
            }
        }


        /// <summary>
        ///  Message for SendMsg CHecksAll User Interface Title
        /// </summary>
        public string SD_SENDMSG_CHECKALL
        {
            get
            {
                // The literal key equals the property name, including its capitalisation; a lookup
                // that matches keys exactly would miss if the casing differed.
                string translation = Translate("SD_SENDMSG_CHECKALL");
                if (translation != null)
                {
                    cachedSD_SENDMSG_CHECKALL = translation;
                }
                return cachedSD_SENDMSG_CHECKALL;
            }

            set
            {
                // Fallback write for this property's cache.
                cachedSD_SENDMSG_CHECKALL = value;
            }
        }


        /// <summary>
        ///  Message for Register Beta dialog choiche text
        /// </summary>
        public string SD_REGBETA_OPT_REGION
        {
            get
            {
                // Literal key; the cache keeps the last non-null translation.
                string translation = Translate("SD_REGBETA_OPT_REGION");
                if (translation != null)
                {
                    cachedSD_REGBETA_OPT_REGION = translation;
                }
                return cachedSD_REGBETA_OPT_REGION;
            }

            set
            {
                // Setter does not touch any other property's field.
                cachedSD_REGBETA_OPT_REGION = value;
            }
        }


        /// <summary>
        ///  Message for USB File Transfers title
        /// </summary>
        public string SD_USB_FILES_TITLE_RCV
        {
            get
            {
                // Receive-side title, keyed by its own literal name.
                string translation = Translate("SD_USB_FILES_TITLE_RCV");
                if (translation != null)
                {
                    cachedSD_USB_FILES_TITLE_RCV = translation;
                }
                return cachedSD_USB_FILES_TITLE_RCV;
            }

            set
            {
                cachedSD_USB_FILES_TITLE_RCV = value;
            }
        }

        /// <summary>
        /// Send-side title, separate from the receive-side one: it has its own key and cache, so
        /// translating one never changes the other.
        /// </summary>
        public string SD_USB_FILES_TITLE_SND
        {
            get
            {
                // The literal key ends in "_SND", matching this property.
                string translation = Translate("SD_USB_FILES_TITLE_SND");
                if (translation != null)
                {
                    cachedSD_USB_FILES_TITLE_SND = translation;
                }
                return cachedSD_USB_FILES_TITLE_SND;
            }

            set
            {
                // Assigning here leaves the receive-side cache unchanged.
                cachedSD_USB_FILES_TITLE_SND = value;
            }
        }

        /// <summary>
        ///  Message for USB File Transfers Popup Message Text
        /// </summary>
        public string SD_USB_FILES_TEXT_RCV
        {
            get
            {
                // The receive-side text uses its own literal key and field.
                string translation = Translate("SD_USB_FILES_TEXT_RCV");
                if (translation != null)
                {
                    cachedSD_USB_FILES_TEXT_RCV = translation;
                }
                return cachedSD_USB_FILES_TEXT_RCV;
            }

            set
            {
                cachedSD_USB_FILES_TEXT_RCV = value;
            }
        }

        /// <summary>
        /// Send-side counterpart of the receive-side text, with an independent key and cache.
        /// </summary>
        public string SD_USB_FILES_TEXT_SND
        {
            get
            {
                // Looked up afresh on each read, as with every property here.
                string translation = Translate("SD_USB_FILES_TEXT_SND");
                if (translation != null)
                {
                    cachedSD_USB_FILES_TEXT_SND = translation;
                }
                return cachedSD_USB_FILES_TEXT_SND;
            }

            set
            {
                // Fallback only; replaced on the next hit.
                cachedSD_USB_FILES_TEXT_SND = value;
            }
        }


        /// <summary>
        ///  Message for USB transfer completed title 
        /// </summary>
        public string SD_USB_FILES_COMPLETED_CAP
        {
            get
            {
                // Literal key; a hit is cached before it is returned.
                string translation = Translate("SD_USB_FILES_COMPLETED_CAP");
                if (translation != null)
                {
                    cachedSD_USB_FILES_COMPLETED_CAP = translation;
                }
                return cachedSD_USB_FILES_COMPLETED_CAP;
            }

            set
            {
                // Set value persists only through misses.
                cachedSD_USB_FILES_COMPLETED_CAP = value;
            }
        }


        /// <summary>
        ///  Message for USB transfer completed text 
        /// </summary>
        public string SD_USB_FILES_COMPLETED_TEXT
        {
            get
            {
                // Same pattern for the completion text.
                string translation = Translate("SD_USB_FILES_COMPLETED_TEXT");
                if (translation != null)
                {
                    cachedSD_USB_FILES_COMPLETED_TEXT = translation;
                }
                return cachedSD_USB_FILES_COMPLETED_TEXT;
            }

            set
            {
                // Write to this property's own field only.
                cachedSD_USB_FILES_COMPLETED_TEXT = value;
            }
        }


        /// <summary>
        /// Message for language not available title
        /// </summary>
        public string SD_LANGUAGE_SERVER_NOTPRESENT_TITLE
        {
            get
            {
                // The key is the full property name, including the "_TITLE" suffix.
                string translation = Translate("SD_LANGUAGE_SERVER_NOTPRESENT_TITLE");
                if (translation != null)
                {
                    cachedSD_LANGUAGE_SERVER_NOTPRESENT_TITLE = translation;
                }
                return cachedSD_LANGUAGE_SERVER_NOTPRESENT_TITLE;
            }

            set
            {
                // Used as the returned text while lookups miss.
                cachedSD_LANGUAGE_SERVER_NOTPRESENT_TITLE = value;
            }
        }


        /// <summary>
        /// Message for language not available text
        /// </summary>
        public string SD_LANGUAGE_SERVER_NOTPRESENT_TEXT
        {
            get
            {
                // Literal key; a non-null result replaces the cache.
                string translation = Translate("SD_LANGUAGE_SERVER_NOTPRESENT_TEXT");
                if (translation != null)
                {
                    cachedSD_LANGUAGE_SERVER_NOTPRESENT_TEXT = translation;
                }
                return cachedSD_LANGUAGE_SERVER_NOTPRESENT_TEXT;
            }

            set
            {
                // Fallback write.
                cachedSD_LANGUAGE_SERVER_NOTPRESENT_TEXT = value;
            }
        }


        /// <summary>
        /// Message for update check disabled
        /// </summary>
        public string SD_UPDATE_FORCECHECK_DISABLED
        {
            get
            {
                // Literal key matching the property name.
                string translation = Translate("SD_UPDATE_FORCECHECK_DISABLED");
                if (translation != null)
                {
                    cachedSD_UPDATE_FORCECHECK_DISABLED = translation;
                }
                return cachedSD_UPDATE_FORCECHECK_DISABLED;
            }

            set
            {
                // The assigned text is returned until Translate produces a non-null result.
                cachedSD_UPDATE_FORCECHECK_DISABLED = value;
            }
        }


        /// <summary>
        /// Message for Register Microsoft Warning Caption
        /// </summary>
        public string SD_REGVCRT_WARN_TCAP
        {
            get
            {
                // Built key from a fixed number, interned before the lookup; a different number
                // from SD_REGVCRT_WARN_CAP, so the two properties query separate entries.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1951312518)));
                if (translation != null)
                {
                    // Cache update on a hit.
                    cachedSD_REGVCRT_WARN_TCAP = translation;
                }
                return cachedSD_REGVCRT_WARN_TCAP;
            }

            set
            {
                cachedSD_REGVCRT_WARN_TCAP = value;
            }
        }


        /// <summary>
        /// Message for Register Microsoft Information Caption
        /// </summary>
        public string SD_REGVCRT_INFO_TCAP
        {
            get
            {
                // Interned key from Localizer.DecodeString for this property's number.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 2004406552)));
                if (translation != null)
                {
                    cachedSD_REGVCRT_INFO_TCAP = translation;
                }
                return cachedSD_REGVCRT_INFO_TCAP;
            }

            set
            {
                // Fallback write for the information caption.
                cachedSD_REGVCRT_INFO_TCAP = value;
            }
        }


        /// <summary>
        /// Message for Register Microsoft Information Message
        /// </summary>
        public string SD_REGVCRT_INFO_TEXT
        {
            get
            {
                // Built key, recomputed each read; the text and caption keep separate caches.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1935126774)));
                if (translation != null)
                {
                    cachedSD_REGVCRT_INFO_TEXT = translation;
                }
                return cachedSD_REGVCRT_INFO_TEXT;
            }

            set
            {
                // Set text is returned while lookups miss.
                cachedSD_REGVCRT_INFO_TEXT = value;
            }
        }


        /// <summary>
        /// Messge to inform of unauthenticated login on Remote PC
        /// </summary>
        public string SD_POPUP_NOTLOGGEDONWARN
        {
            get
            {
                // Literal key equal to the property name.
                string translation = Translate("SD_POPUP_NOTLOGGEDONWARN");
                if (translation != null)
                {
                    cachedSD_POPUP_NOTLOGGEDONWARN = translation;
                }
                return cachedSD_POPUP_NOTLOGGEDONWARN;
            }

            set
            {
                // Plain fallback assignment.
                cachedSD_POPUP_NOTLOGGEDONWARN = value;
            }
        }


        /// <summary>
        /// Messages for flow controls warnings
        /// </summary>
        public string SD_TROUBLE_CAP1
        {
            get
            {
                // The four trouble texts each build their own key from a distinct number; none
                // shares a cache field with another.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 906977888)));
                if (translation != null)
                {
                    // A hit replaces this property's cached caption.
                    cachedSD_TROUBLE_CAP1 = translation;
                }
                return cachedSD_TROUBLE_CAP1;
            }

            set
            {
                cachedSD_TROUBLE_CAP1 = value;
            }
        }


        /// <summary>
        /// Messages for flow controls warnings
        /// </summary>
        public string SD_TROUBLE_TEXT1
        {
            get
            {
                // Built, interned key for the first trouble text.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1778595134)));
                if (translation != null)
                {
                    cachedSD_TROUBLE_TEXT1 = translation;
                }
                return cachedSD_TROUBLE_TEXT1;
            }

            set
            {
                // Fallback write, replaced on the next hit.
                cachedSD_TROUBLE_TEXT1 = value;
            }
        }


        /// <summary>
        /// Messages for flow controls warnings
        /// </summary>
        public string SD_TROUBLE_TEXT2
        {
            get
            {
                // Built key for the second text; its number differs from the first and third.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1053810078)));
                if (translation != null)
                {
                    cachedSD_TROUBLE_TEXT2 = translation;
                }
                return cachedSD_TROUBLE_TEXT2;
            }

            set
            {
                // Independent of the other trouble texts' fields.
                cachedSD_TROUBLE_TEXT2 = value;
            }
        }


        /// <summary>
        /// Messages for flow controls warnings
        /// </summary>
        public string SD_TROUBLE_TEXT3
        {
            get
            {
                // Built key for the third text.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1347504211)));
                if (translation != null)
                {
                    cachedSD_TROUBLE_TEXT3 = translation;
                }
                return cachedSD_TROUBLE_TEXT3;
            }

            set
            {
                // Fallback only.
                cachedSD_TROUBLE_TEXT3 = value;
            }
        }


        /// <summary>
        /// VelvaDex is on Tool Tip 
        /// </summary>
        public string SD_TRAY_TOOLTIP_ON
        {
            get
            {
                // Literal key; the "on" and "off" tooltips are looked up and cached independently.
                string translation = Translate("SD_TRAY_TOOLTIP_ON");
                if (translation != null)
                {
                    cachedSD_TRAY_TOOLTIP_ON = translation;
                }
                return cachedSD_TRAY_TOOLTIP_ON;
            }

            set
            {
                // Assigning the "on" tooltip does not affect the "off" one.
                cachedSD_TRAY_TOOLTIP_ON = value;
            }
        }


        /// <summary>
        /// VelvaDex is off Tool Tip
        /// </summary>
        public string SD_TRAY_TOOLTIP_OFF
        {
            get
            {
                // Literal key for the "off" tooltip.
                string translation = Translate("SD_TRAY_TOOLTIP_OFF");
                if (translation != null)
                {
                    cachedSD_TRAY_TOOLTIP_OFF = translation;
                }
                return cachedSD_TRAY_TOOLTIP_OFF;
            }

            set
            {
                // Fallback write for the "off" tooltip.
                cachedSD_TRAY_TOOLTIP_OFF = value;
            }
        }


        /// <summary>
        /// Customer in Company popup caption
        /// </summary>
        public string SD_CUSTINCOMP_TOUT_CAP
        {
            get
            {
                // Built, interned key from this property's number.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 632964624)));
                if (translation != null)
                {
                    cachedSD_CUSTINCOMP_TOUT_CAP = translation;
                }
                return cachedSD_CUSTINCOMP_TOUT_CAP;
            }

            set
            {
                // Set text lasts while lookups miss.
                cachedSD_CUSTINCOMP_TOUT_CAP = value;
            }
        }


        /// <summary>
        /// Popup Text for a new friend
        /// </summary>
        public string SD_NEWFRND_TOUT_TEXT
        {
            get
            {
                // Key built from a fixed number; the text and caption properties for this popup
                // use different numbers.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 517489481)));
                if (translation != null)
                {
                    cachedSD_NEWFRND_TOUT_TEXT = translation;
                }
                return cachedSD_NEWFRND_TOUT_TEXT;
            }

            set
            {
                // Fallback write.
                cachedSD_NEWFRND_TOUT_TEXT = value;
            }
        }


        /// <summary>
        /// Popup Caption for a new friend
        /// </summary>
        public string SD_NEWFRND_TOUT_CAP
        {
            get
            {
                // Built key for the caption, interned before Translate.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1928475308)));
                if (translation != null)
                {
                    cachedSD_NEWFRND_TOUT_CAP = translation;
                }
                return cachedSD_NEWFRND_TOUT_CAP;
            }

            set
            {
                // Fallback write for the caption.
                cachedSD_NEWFRND_TOUT_CAP = value;
            }
        }


        /// <summary>
        /// Undocumented text property with a literal key equal to its name; it follows the same
        /// lookup-then-fallback flow.
        /// </summary>
        public string SD_REG_MB_TEXT
        {
            get
            {
                string translation = Translate("SD_REG_MB_TEXT");
                if (translation != null)
                {
                    cachedSD_REG_MB_TEXT = translation;
                }
                return cachedSD_REG_MB_TEXT;
            }

            set
            {
                // Fallback only; replaced on the next hit.
                cachedSD_REG_MB_TEXT = value;
            }
        }


        /// <summary>
        /// Companion of SD_REG_MB_TEXT with its own literal key and field.
        /// </summary>
        public string SD_REG_MB_CAP
        {
            get
            {
                string translation = Translate("SD_REG_MB_CAP");
                if (translation != null)
                {
                    cachedSD_REG_MB_CAP = translation;
                }
                return cachedSD_REG_MB_CAP;
            }

            set
            {
                // Assigned text survives only missing lookups.
                cachedSD_REG_MB_CAP = value;
            }
        }


        /// <summary>
        /// Numbered property whose backing field is cachedText78, not a field named after the
        /// property, so renaming one does not rename the other.
        /// </summary>
        public string Message78
        {
            get
            {
                // The key is built from a fixed number and interned, like the other built-key
                // properties.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1460730422)));
                if (translation != null)
                {
                    // A hit replaces cachedText78.
                    cachedText78 = translation;
                }
                return cachedText78;
            }

            set
            {
                // Writes cachedText78 only.
                cachedText78 = value;
            }
        }


        /// <summary>
        /// Backed by cachedText79; property number and field number must stay paired.
        /// </summary>
        public string Message79
        {
            get
            {
                // Built key for this property's own number.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 1918409489)));
                if (translation != null)
                {
                    cachedText79 = translation;
                }
                return cachedText79;
            }

            set
            {
                // Fallback write to cachedText79.
                cachedText79 = value;
            }
        }


        /// <summary>
        /// Backed by cachedText80 with a built key.
        /// </summary>
        public string Message80
        {
            get
            {
                string translation = Translate(string.Intern(Localizer.DecodeString("", 652315591)));
                if (translation != null)
                {
                    // A hit replaces cachedText80.
                    cachedText80 = translation;
                }
                return cachedText80;
            }

            set
            {
                // Fallback write to cachedText80.
                cachedText80 = value;
            }
        }


        /// <summary>
        /// Backed by cachedText81 with a built key.
        /// </summary>
        public string Message81
        {
            get
            {
                // Key from Localizer.DecodeString for this number, interned before lookup.
                string translation = Translate(string.Intern(Localizer.DecodeString("", 213099075)));
                if (translation != null)
                {
                    // A hit replaces cachedText81; a miss returns what it held.
                    cachedText81 = translation;
                }
                return cachedText81;
            }

            set
            {
                // Fallback write to cachedText81, kept until the next hit.
                cachedText81 = value;
            }
        }
    }
}
