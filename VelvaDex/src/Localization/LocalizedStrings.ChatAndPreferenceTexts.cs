/*
 * Supplies localized chat, contact, member and preference texts. Each text has a getter that asks
 * Translate for a key and stores the answer in a cached field, plus a setter that writes that
 * field directly. Most getters store only a non-null answer; GetText194 and GetText195 store null
 * as well. The numbered getters and GetLogOffPrompt build their key with Localizer.DecodeString
 * and string.Intern inside a try/catch that records failures in lastError and hasFailed, while the
 * rest pass a literal key and let exceptions escape. Every getter calls Translate again on each
 * call, so the cache serves only as a fallback, and a setter's value lasts only until its getter
 * next stores a translation.
 */
using System;
using App.Engine.UI;


namespace Localization
{
	public partial class LocalizedStrings
	{
		/// <summary>
		/// GetText186 never reads the cache before calling Translate. Each call pays for one
		/// decode, one intern and one lookup, and the cached field only matters when the lookup
		/// yields null or throws.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText186() {
		try {
			  // string.Intern throws ArgumentNullException if the decoded key is null, and that,
			  // like any throw from DecodeString or Translate, is handled by the catch below. A
			  // null translation leaves cachedText186 untouched, so the text from an earlier call
			  // or from SetText186 comes back instead.
			  string text = Translate(string.Intern(Localizer.DecodeString("", 1375214080))); if (text != null) { cachedText186 = text; }
		} catch (Exception __e) {
			// Exception.ToString gives type, message and stack trace; lastError keeps only the
			// most recent failure from any getter that writes it.
			lastError = __e.ToString();
			// None of these methods resets hasFailed, so after one failure it stays true even when
			// later lookups succeed.
			hasFailed = true;
      // This returns the same value the normal path would, so the result alone cannot show that
      // the lookup failed. Callers must read hasFailed and lastError, which may also reflect an
      // earlier failure in another getter.
      return cachedText186;
		}
		// Before any non-null translation or SetText186 call, this is whatever cachedText186 held
		// initially.
		return cachedText186;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText186(string value) {
            // A value written here is a fallback, not an override: the next GetText186 call whose
            // lookup returns non-null replaces it.
            cachedText186 = value;
        }
		
		/// <summary>
		/// Same steps as GetText186 with its own key and cachedText187. There is no shared helper,
		/// so any change to the caching or error rule has to be repeated in every getter.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText187() {
		try {
			  // Worked trace: if the first call translates to "Chat" and a later call gets null,
			  // both return "Chat"; had SetText187("X") run between them, the later call would
			  // return "X".
			  string text = Translate(string.Intern(Localizer.DecodeString("", 1359176761))); if (text != null) { cachedText187 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText187;
		}
		return cachedText187;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText187(string value) {
            // Stores the value as given, so a null written here is returned by GetText187 whenever
            // Translate also yields null.
            cachedText187 = value;
        }
		
		/// <summary>
		/// Same null-checked pattern; the numeric argument passed to DecodeString is what selects
		/// this text's key.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText188() {
		try {
			  string text = Translate(string.Intern(Localizer.DecodeString("", 1234589884))); if (text != null) { cachedText188 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      // Returning inside the catch changes nothing compared with falling through, since the only
      // statement after the try block is the same return.
      return cachedText188;
		}
		return cachedText188;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText188(string value) {
            cachedText188 = value;
        }
		
		/// <summary>
		/// Because the key is interned, repeated calls hand Translate the same string instance,
		/// although the decode itself still runs on every call.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText189() {
		try {
			  string text = Translate(string.Intern(Localizer.DecodeString("", 1598783688))); if (text != null) { cachedText189 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText189;
		}
		return cachedText189;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText189(string value) {
            // Writes cachedText189 only; it neither calls Translate nor clears hasFailed or
            // lastError.
            cachedText189 = value;
        }
		
		/// <summary>
		/// GetLogOffPrompt behaves exactly like the numbered getters around it, including writing
		/// the shared lastError and hasFailed on failure.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetLogOffPrompt() {
		try {
			  // Only cachedLogOffPrompt changes here, so a failure in this lookup cannot alter any
			  // other getter's cached text.
			  string text = Translate(string.Intern(Localizer.DecodeString("", 413662794))); if (text != null) { cachedLogOffPrompt = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedLogOffPrompt;
		}
		return cachedLogOffPrompt;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetLogOffPrompt(string value) {
            // Whatever is set here shows through only while Translate returns null for this key or
            // the lookup throws.
            cachedLogOffPrompt = value;
        }
		
		/// <summary>
		/// Same null-checked lookup, caching into cachedText191.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText191() {
		try {
			  string text = Translate(string.Intern(Localizer.DecodeString("", 2059700092))); if (text != null) { cachedText191 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText191;
		}
		return cachedText191;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText191(string value) {
            cachedText191 = value;
        }
		
		/// <summary>
		/// Two successful lookups in a row return the same text as Translate; the result diverges
		/// from Translate's output only when Translate yields null.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText192() {
		try {
			  string text = Translate(string.Intern(Localizer.DecodeString("", 1521859806))); if (text != null) { cachedText192 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText192;
		}
		return cachedText192;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText192(string value) {
            cachedText192 = value;
        }
		
		/// <summary>
		/// Exceptions from decoding or translating this key are absorbed rather than rethrown, so a
		/// caller never sees them from GetText193.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText193() {
		try {
			  string text = Translate(string.Intern(Localizer.DecodeString("", 729039762))); if (text != null) { cachedText193 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText193;
		}
		return cachedText193;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText193(string value) {
            cachedText193 = value;
        }
		
		/// <summary>
		/// GetText194 departs from the getters above by routing the result through SetText194
		/// instead of a null check.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText194() {
		try {
			  // SetText194 receives Translate's result as is, so a null translation overwrites the
			  // cache. For example, with cachedText194 holding "Send", a null lookup makes this
			  // call return null and leaves null for later fallbacks.
			  SetText194(Translate(string.Intern(Localizer.DecodeString("", 1005731006))));
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      // If decoding, interning or Translate throws, SetText194 is not reached, so the earlier
      // cached value survives and is returned.
      return cachedText194;
		}
		return cachedText194;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText194(string value) {
            // GetText194 calls this on every lookup that does not throw, so a value set directly
            // lasts only until the next such call, even if Translate returns null.
            cachedText194 = value;
        }
		
		/// <summary>
		/// GetText195 shares GetText194's unchecked store: any result, null included, replaces
		/// cachedText195.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText195() {
		try {
			  SetText195(Translate(string.Intern(Localizer.DecodeString("", 773125278))));
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText195;
		}
		return cachedText195;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText195(string value) {
            // Called both by callers and by GetText195 itself, so any logic added here also runs
            // on every successful GetText195 lookup.
            cachedText195 = value;
        }
		
		/// <summary>
		/// Back to the null-checked form: a null lookup keeps cachedText196 as it was.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText196() {
		try {
			  string text = Translate(string.Intern(Localizer.DecodeString("", 965029348))); if (text != null) { cachedText196 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText196;
		}
		return cachedText196;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText196(string value) {
            cachedText196 = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText197() {
		try {
			  // The catch returns the value cached so far, which may come from a call made long
			  // before the failure.
			  string text = Translate(string.Intern(Localizer.DecodeString("", 1374022120))); if (text != null) { cachedText197 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText197;
		}
		return cachedText197;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText197(string value) {
            cachedText197 = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText198() {
		try {
			  string text = Translate(string.Intern(Localizer.DecodeString("", 1893987397))); if (text != null) { cachedText198 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText198;
		}
		return cachedText198;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText198(string value) {
            cachedText198 = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText199() {
		try {
			  string text = Translate(string.Intern(Localizer.DecodeString("", 1902611242))); if (text != null) { cachedText199 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText199;
		}
		return cachedText199;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText199(string value) {
            cachedText199 = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText200() {
		try {
			  string text = Translate(string.Intern(Localizer.DecodeString("", 1880817205))); if (text != null) { cachedText200 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText200;
		}
		return cachedText200;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText200(string value) {
            cachedText200 = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText201() {
		try {
			  // Failure handling matches GetText186: the cached value is returned and the error
			  // text recorded.
			  string text = Translate(string.Intern(Localizer.DecodeString("", 1281181085))); if (text != null) { cachedText201 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText201;
		}
		return cachedText201;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText201(string value) {
            cachedText201 = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText202() {
		try {
			  string text = Translate(string.Intern(Localizer.DecodeString("", 2074831541))); if (text != null) { cachedText202 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText202;
		}
		return cachedText202;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText202(string value) {
            cachedText202 = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText203() {
		try {
			  string text = Translate(string.Intern(Localizer.DecodeString("", 398459259))); if (text != null) { cachedText203 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText203;
		}
		return cachedText203;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText203(string value) {
            cachedText203 = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText204() {
		try {
			  string text = Translate(string.Intern(Localizer.DecodeString("", 1905841393))); if (text != null) { cachedText204 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText204;
		}
		return cachedText204;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText204(string value) {
            cachedText204 = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText205() {
		try {
			  // An empty translation is non-null, so it passes this check and replaces the cached
			  // text.
			  string text = Translate(string.Intern(Localizer.DecodeString("", 2048261600))); if (text != null) { cachedText205 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText205;
		}
		return cachedText205;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText205(string value) {
            cachedText205 = value;
        }
		
		/// <summary>
		/// GetText69 through GetText71 follow the same flow, error fields and fallback rule as the
		/// 186 to 205 series.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText69() {
		try {
			  string text = Translate(string.Intern(Localizer.DecodeString("", 1713041349))); if (text != null) { cachedText69 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText69;
		}
		return cachedText69;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText69(string value) {
            // The value is stored as given, and a later non-null lookup by GetText69 replaces it.
            cachedText69 = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText70() {
		try {
			  string text = Translate(string.Intern(Localizer.DecodeString("", 1118239294))); if (text != null) { cachedText70 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText70;
		}
		return cachedText70;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText70(string value) {
            cachedText70 = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetText71() {
		try {
			  // GetText71 is the last getter here with exception handling; the getters after it
			  // let errors propagate.
			  string text = Translate(string.Intern(Localizer.DecodeString("", 445633064))); if (text != null) { cachedText71 = text; }
		} catch (Exception __e) {
			lastError = __e.ToString();
			hasFailed = true;
      return cachedText71;
		}
		return cachedText71;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetText71(string value) {
            cachedText71 = value;
        }
		
		/// <summary>
		/// From here on, getters take a literal key and have no try/catch. An exception from
		/// Translate reaches the caller, the cache is left as it was, and lastError and hasFailed
		/// are not written.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetImClear() {
		   // A C# string literal is already interned, so passing it directly gives Translate the
		   // same instance on each call without an Intern step.
		   var value = Translate("SD_IM_CLEAR");
		   // The null check keeps the last good text, or one set through SetImClear, when
		   // Translate has nothing for SD_IM_CLEAR.
		   if (value != null) {
			 cachedImClear = value;
		   }
		   // Returns the field rather than value, so the result equals value only when value was
		   // non-null.
		   return cachedImClear;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetImClear(string value) {
            // A value set here is visible to GetImClear only while Translate returns null for
            // SD_IM_CLEAR.
            cachedImClear = value;
        }
		
		/// <summary>
		/// The key is fixed in the code, so renaming SD_IM_FONTSCOLOURS in the translations means
		/// editing this literal too.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetImFontsColours() {
		   var value = Translate("SD_IM_FONTSCOLOURS");
		   if (value != null) {
			 cachedImFontsColours = value;
		   }
		   return cachedImFontsColours;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetImFontsColours(string value) {
            cachedImFontsColours = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetImCopy() {
		   var value = Translate("SD_IM_COPY");
		   if (value != null) {
			 cachedImCopy = value;
		   }
		   return cachedImCopy;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetImCopy(string value) {
            cachedImCopy = value;
        }
		
		/// <summary>
		/// If Translate throws here, cachedImSelectAll is not written and the caller must handle
		/// the exception itself.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetImSelectAll() {
		   var value = Translate("SD_IM_SELECTALL");
		   if (value != null) {
			 cachedImSelectAll = value;
		   }
		   return cachedImSelectAll;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetImSelectAll(string value) {
            cachedImSelectAll = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetImPaste() {
		   var value = Translate("SD_IM_PASTE");
		   if (value != null) {
			 cachedImPaste = value;
		   }
		   return cachedImPaste;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetImPaste(string value) {
            cachedImPaste = value;
        }
		
		/// <summary>
		/// When the key has no translation, the getter returns a possibly stale cached string
		/// rather than null, as long as some earlier call or setter stored a value.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetImToText() {
		   var value = Translate("SD_IM_TO_TEXT");
		   if (value != null) {
			 cachedImToText = value;
		   }
		   return cachedImToText;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetImToText(string value) {
            cachedImToText = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetImOfflineText() {
		   var value = Translate("SD_IM_OFFLINE_TEXT");
		   if (value != null) {
			 cachedImOfflineText = value;
		   }
		   return cachedImOfflineText;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetImOfflineText(string value) {
            cachedImOfflineText = value;
        }
		
		/// <summary>
		/// Keys starting with SD_PREF_ go through the same Translate call and caching rule as the
		/// SD_IM_ keys.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetPreferencesImTabName() {
		   var value = Translate("SD_PREF_IM_TABNAME");
		   if (value != null) {
			 cachedPreferencesImTabName = value;
		   }
		   return cachedPreferencesImTabName;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetPreferencesImTabName(string value) {
            cachedPreferencesImTabName = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetPreferencesImGroupBox() {
		   var value = Translate("SD_PREF_IM_GROUPBOX");
		   if (value != null) {
			 cachedPreferencesImGroupBox = value;
		   }
		   return cachedPreferencesImGroupBox;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetPreferencesImGroupBox(string value) {
            cachedPreferencesImGroupBox = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetPreferencesImFont() {
		   var value = Translate("SD_PREF_IM_FONT");
		   if (value != null) {
			 cachedPreferencesImFont = value;
		   }
		   return cachedPreferencesImFont;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetPreferencesImFont(string value) {
            cachedPreferencesImFont = value;
        }
		
		/// <summary>
		/// Returns the text for SD_PREF_IM_SIZE as a string; nothing here parses or checks it as a
		/// number.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetPreferencesImSize() {
		   var value = Translate("SD_PREF_IM_SIZE");
		   if (value != null) {
			 cachedPreferencesImSize = value;
		   }
		   return cachedPreferencesImSize;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetPreferencesImSize(string value) {
            cachedPreferencesImSize = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetPreferencesImChange() {
		   var value = Translate("SD_PREF_IM_CHANGE");
		   if (value != null) {
			 cachedPreferencesImChange = value;
		   }
		   return cachedPreferencesImChange;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetPreferencesImChange(string value) {
            cachedPreferencesImChange = value;
        }
		
		/// <summary>
		/// The key is matched exactly as written, so a different spelling would reach Translate as
		/// another key and fall back to the cache.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetImColour() {
		   var value = Translate("SD_IM_COLOUR");
		   if (value != null) {
			 cachedImColour = value;
		   }
		   return cachedImColour;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetImColour(string value) {
            cachedImColour = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetImStyles() {
		   var value = Translate("SD_IM_STYLES");
		   if (value != null) {
			 cachedImStyles = value;
		   }
		   return cachedImStyles;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetImStyles(string value) {
            cachedImStyles = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetPreferencesImPlaySound() {
		   var value = Translate("SD_PREF_IM_PLAYSOUND");
		   if (value != null) {
			 cachedPreferencesImPlaySound = value;
		   }
		   return cachedPreferencesImPlaySound;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetPreferencesImPlaySound(string value) {
            cachedPreferencesImPlaySound = value;
        }
		
		/// <summary>
		/// The text is returned exactly as Translate or the cache supplies it; this method does no
		/// formatting.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetContactsGroupDeleteConfirm() {
		   var value = Translate("SD_CONTACTS_GROUP_DELETECONFIRM");
		   if (value != null) {
			 cachedContactsGroupDeleteConfirm = value;
		   }
		   return cachedContactsGroupDeleteConfirm;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetContactsGroupDeleteConfirm(string value) {
            cachedContactsGroupDeleteConfirm = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetContactIsNotOnline() {
		   var value = Translate("SD_CONTACT_IS_NOT_ONLINE");
		   if (value != null) {
			 cachedContactIsNotOnline = value;
		   }
		   return cachedContactIsNotOnline;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetContactIsNotOnline(string value) {
            cachedContactIsNotOnline = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetContactsMenuMembers() {
		   var value = Translate("SD_CONTACTS_MENU_MEMBERS");
		   if (value != null) {
			 cachedContactsMenuMembers = value;
		   }
		   return cachedContactsMenuMembers;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetContactsMenuMembers(string value) {
            cachedContactsMenuMembers = value;
        }
		
		/// <summary>
		/// The members and actions menu texts use separate keys and cached fields, so one missing
		/// translation does not affect the other.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetContactsMenuActions() {
		   var value = Translate("SD_CONTACTS_MENU_ACTIONS");
		   if (value != null) {
			 cachedContactsMenuActions = value;
		   }
		   return cachedContactsMenuActions;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetContactsMenuActions(string value) {
            cachedContactsMenuActions = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetMemberAddTitle() {
		   var value = Translate("SD_MEM_ADD_TITLE");
		   if (value != null) {
			 cachedMemberAddTitle = value;
		   }
		   return cachedMemberAddTitle;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetMemberAddTitle(string value) {
            cachedMemberAddTitle = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetMemberAddLabel() {
		   var value = Translate("SD_MEM_ADD_LABEL");
		   if (value != null) {
			 cachedMemberAddLabel = value;
		   }
		   return cachedMemberAddLabel;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetMemberAddLabel(string value) {
            cachedMemberAddLabel = value;
        }
		
		/// <summary>
		/// The member-add texts are fetched independently, so showing all four costs four Translate
		/// calls, each with its own fallback.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetMemberAddAddButton() {
		   var value = Translate("SD_MEM_ADD_BTNADD");
		   if (value != null) {
			 cachedMemberAddAddButton = value;
		   }
		   return cachedMemberAddAddButton;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetMemberAddAddButton(string value) {
            cachedMemberAddAddButton = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetMemberAddCancelButton() {
		   var value = Translate("SD_MEM_ADD_BTNCANCEL");
		   if (value != null) {
			 cachedMemberAddCancelButton = value;
		   }
		   return cachedMemberAddCancelButton;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetMemberAddCancelButton(string value) {
            cachedMemberAddCancelButton = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetPreferencesPrivacyTabTitle() {
		   var value = Translate("SD_PREF_PRIVACY_TAB_TITLE");
		   if (value != null) {
			 cachedPreferencesPrivacyTabTitle = value;
		   }
		   return cachedPreferencesPrivacyTabTitle;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetPreferencesPrivacyTabTitle(string value) {
            cachedPreferencesPrivacyTabTitle = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetPreferencesUnblockButton() {
		   var value = Translate("SD_PREF_BTN_UNBLOCK");
		   if (value != null) {
			 cachedPreferencesUnblockButton = value;
		   }
		   return cachedPreferencesUnblockButton;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetPreferencesUnblockButton(string value) {
            cachedPreferencesUnblockButton = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetPreferencesGroupBoxTitle() {
		   var value = Translate("SD_PREF_GRP_TITLE");
		   if (value != null) {
			 cachedPreferencesGroupBoxTitle = value;
		   }
		   return cachedPreferencesGroupBoxTitle;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetPreferencesGroupBoxTitle(string value) {
            cachedPreferencesGroupBoxTitle = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetMembersMenuAdd() {
		   var value = Translate("SD_MEMBERS_MENU_ADD");
		   if (value != null) {
			 cachedMembersMenuAdd = value;
		   }
		   return cachedMembersMenuAdd;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetMembersMenuAdd(string value) {
            cachedMembersMenuAdd = value;
        }
		
		/// <summary>
		/// The link text is handled like any other string: nothing checks its form before it is
		/// cached or returned.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetRegLink() {
		   var value = Translate("SD_REG_LINK");
		   if (value != null) {
			 cachedRegLink = value;
		   }
		   return cachedRegLink;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetRegLink(string value) {
            cachedRegLink = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetRegLinkLabel() {
		   var value = Translate("SD_REG_LINK_LABEL");
		   if (value != null) {
			 cachedRegLinkLabel = value;
		   }
		   return cachedRegLinkLabel;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetRegLinkLabel(string value) {
            cachedRegLinkLabel = value;
        }
		
		[System.Runtime.CompilerServices.SpecialName]
		public string GetContactsMemberRemoveConfirm() {
		   var value = Translate("SD_CONTACTS_MEMBER_REMOVECONFIRM");
		   if (value != null) {
			 cachedContactsMemberRemoveConfirm = value;
		   }
		   return cachedContactsMemberRemoveConfirm;
        }

		[System.Runtime.CompilerServices.SpecialName]
		public void SetContactsMemberRemoveConfirm(string value) {
            cachedContactsMemberRemoveConfirm = value;
        }
		
		/// <summary>
		/// Caches into cachedText03 rather than a field named after this method. It is the only
		/// getter here without a matching setter, so its fallback is whatever cachedText03 last
		/// held.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public string GetPreferencesImFontExample() {
		   var value = Translate("SD_PREF_IMFONT_EXAMPLE");
		   if (value != null) {
			 cachedText03 = value;
		   }
		   return cachedText03;
        }
	}
}
