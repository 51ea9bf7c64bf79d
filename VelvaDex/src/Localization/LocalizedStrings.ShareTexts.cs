/*
 * Each getter fetches one display string by passing an empty string and a fixed integer to
 * App.Engine.UI.Localizer.cc381ffa3ede662f, interning that result, and running it through
 * Translate. It stores any non-null translation in that getter's own backing field and then
 * returns the field. The fields therefore keep the last good value: when the lookup or translation
 * yields null or throws, the getter returns whatever the field already held. Failures are not
 * rethrown; they are recorded in the shared lastError and hasFailed members. Each setter only
 * writes its field, so a set value lasts only until a later getter call produces a non-null
 * translation.
 */
using System;

namespace Localization
{
    public partial class LocalizedStrings
    {
        /// <summary>
        /// Refreshes and returns the text for key 518630931. Callers never see an exception from
        /// this method, only the field's current value, which may be stale if this refresh failed.
        /// </summary>
        public String GetCachedText147()
        {
            // One try covers the lookup, String.Intern and Translate, so a throw at any step skips
            // the assignment and leaves cachedText147 unchanged. String.Intern throws
            // ArgumentNullException if the lookup hands back null. The catch stores the full
            // exception text, stack trace included, and sets hasFailed, which nothing in this file
            // clears.
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",518630931))); if (text != null) { cachedText147 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText147;
        }
        /// <summary>
        /// Overwrites the field directly, and the next GetCachedText147 call replaces it whenever
        /// Translate returns non-null. Example: after SetCachedText147("X"), a getter call where
        /// Translate returns null yields "X"; if Translate returns "Y", the getter yields "Y" and
        /// "X" is gone.
        /// </summary>
        public void SetCachedText147(String value){
            cachedText147 = value;
        }

        /// <summary>
        /// Same refresh-then-return pattern as GetCachedText147. The integer 1776608270 is the only
        /// thing that sets this entry's lookup apart from the others.
        /// </summary>
        public String GetCachedText148()
        {
            // A null from Translate counts as a miss, not an error: hasFailed and lastError stay
            // as they were, and the previous cachedText148 is returned.
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1776608270))); if (text != null) { cachedText148 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText148;
        }
        /// <summary>
        /// Accepts null as well. After SetCachedText148(null), the getter returns null until a
        /// translation succeeds.
        /// </summary>
        public void SetCachedText148(String value){
            cachedText148 = value;
        }

        public String GetCachedText149()
        {
            // lastError holds only the latest failure from any getter. If this call fails after an
            // earlier getter failed, the earlier text is overwritten, so read lastError right
            // after the call you care about.
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",2024668893))); if (text != null) { cachedText149 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText149;
        }
        public void SetCachedText149(String value){
            cachedText149 = value;
        }

        public String GetCachedText150()
        {
            // The lookup and Translate run on every call, even when the field already holds a
            // value. The field is used only as the fallback result, never to skip the work.
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",797435060))); if (text != null) { cachedText150 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText150;
        }
        public void SetCachedText150(String value){
            cachedText150 = value;
        }

        public String GetCachedText151()
        {
            // hasFailed being true does not mean this entry failed, because every getter sets the
            // same flag. Compare lastError or check the returned value instead.
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1899905240))); if (text != null) { cachedText151 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText151;
        }
        public void SetCachedText151(String value){
            cachedText151 = value;
        }

        public String GetCachedText152()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",783416292))); if (text != null) { cachedText152 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText152;
        }
        public void SetCachedText152(String value){
            cachedText152 = value;
        }

        public String GetCachedText153()
        {
            // String.Intern returns the pooled instance for equal text, so repeated calls for this
            // key hand Translate the same string reference.
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",19869335))); if (text != null) { cachedText153 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText153;
        }
        public void SetCachedText153(String value){
            cachedText153 = value;
        }

        public String GetCachedText154()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",247879989))); if (text != null) { cachedText154 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText154;
        }
        public void SetCachedText154(String value){
            cachedText154 = value;
        }

        public String GetCachedText155()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1357195480))); if (text != null) { cachedText155 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText155;
        }
        public void SetCachedText155(String value){
            cachedText155 = value;
        }

        public String GetCachedText156()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1378862810))); if (text != null) { cachedText156 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText156;
        }
        public void SetCachedText156(String value){
            cachedText156 = value;
        }

        public String GetCachedText157()
        {
            // Worked trace: a first call where Translate returns "A" stores and returns "A". A
            // second call where the lookup throws records the error and still returns "A".
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",304869884))); if (text != null) { cachedText157 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText157;
        }
        public void SetCachedText157(String value){
            cachedText157 = value;
        }

        public String GetCachedText158()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",996493165))); if (text != null) { cachedText158 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText158;
        }
        public void SetCachedText158(String value){
            cachedText158 = value;
        }

        public String GetCachedText159()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",189428602))); if (text != null) { cachedText159 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText159;
        }
        public void SetCachedText159(String value){
            cachedText159 = value;
        }

        public String GetCachedText160()
        {
            // Translate may return an empty string; it is non-null, so it replaces the cached text
            // and is returned as is.
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",214048654))); if (text != null) { cachedText160 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText160;
        }
        public void SetCachedText160(String value){
            cachedText160 = value;
        }

        public String GetCachedText161()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1860408035))); if (text != null) { cachedText161 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText161;
        }
        public void SetCachedText161(String value){
            cachedText161 = value;
        }

        public String GetCachedText162()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",2138800685))); if (text != null) { cachedText162 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText162;
        }
        public void SetCachedText162(String value){
            cachedText162 = value;
        }

        public String GetCachedText163()
        {
            // The assignment happens only after Translate has finished, so a throw inside
            // Translate never leaves cachedText163 partly updated.
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1720846790))); if (text != null) { cachedText163 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText163;
        }
        public void SetCachedText163(String value){
            cachedText163 = value;
        }

        public String GetCachedText164()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1218241188))); if (text != null) { cachedText164 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText164;
        }
        public void SetCachedText164(String value){
            cachedText164 = value;
        }

        public String GetCachedText165()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1081100494))); if (text != null) { cachedText165 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText165;
        }
        public void SetCachedText165(String value){
            cachedText165 = value;
        }

        public String GetCachedText166()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1191304102))); if (text != null) { cachedText166 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText166;
        }
        public void SetCachedText166(String value){
            cachedText166 = value;
        }

        public String GetCachedText167()
        {
            // Each exception type is caught here, including ones raised inside Translate, and each
            // is reduced to its ToString text in lastError.
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1496023379))); if (text != null) { cachedText167 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText167;
        }
        public void SetCachedText167(String value){
            cachedText167 = value;
        }

        public String GetCachedText168()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",591283037))); if (text != null) { cachedText168 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText168;
        }
        public void SetCachedText168(String value){
            cachedText168 = value;
        }

        public String GetCachedText169()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1378149011))); if (text != null) { cachedText169 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText169;
        }
        public void SetCachedText169(String value){
            cachedText169 = value;
        }

        /// <summary>
        /// Works like the numbered getters, with key 118827500 and its own field
        /// cachedInvitationText. The descriptive name does not change its behaviour.
        /// </summary>
        public String GetInvitationText()
        {
            // If this lookup keeps failing, the invitation text stays at whatever was last
            // translated or set through SetInvitationText.
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",118827500))); if (text != null) { cachedInvitationText = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedInvitationText;
        }
        /// <summary>
        /// This value is shown by GetInvitationText only while the lookup or Translate keeps
        /// failing or returning null.
        /// </summary>
        public void SetInvitationText(String value){
            cachedInvitationText = value;
        }

        public String GetCachedText171()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",896657107))); if (text != null) { cachedText171 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText171;
        }
        public void SetCachedText171(String value){
            cachedText171 = value;
        }

        public String GetCachedText172()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",186863891))); if (text != null) { cachedText172 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText172;
        }
        public void SetCachedText172(String value){
            cachedText172 = value;
        }

        public String GetCachedText173()
        {
            // Keys differ from entry to entry and follow no order in the file. To change which
            // text an entry shows, change only its integer; the surrounding pattern must stay the
            // same.
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1812660645))); if (text != null) { cachedText173 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText173;
        }
        public void SetCachedText173(String value){
            cachedText173 = value;
        }

        public String GetCachedText174()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1721719918))); if (text != null) { cachedText174 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText174;
        }
        public void SetCachedText174(String value){
            cachedText174 = value;
        }

        public String GetCachedText175()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1670054034))); if (text != null) { cachedText175 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText175;
        }
        public void SetCachedText175(String value){
            cachedText175 = value;
        }

        public String GetCachedText176()
        {
            // The null check runs on the translated text, not on the interned lookup result. A
            // null lookup result reaches String.Intern and fails there instead.
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1071054620))); if (text != null) { cachedText176 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText176;
        }
        public void SetCachedText176(String value){
            cachedText176 = value;
        }

        public String GetCachedText177()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",683925334))); if (text != null) { cachedText177 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText177;
        }
        public void SetCachedText177(String value){
            cachedText177 = value;
        }

        public String GetCachedText178()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",593128216))); if (text != null) { cachedText178 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText178;
        }
        public void SetCachedText178(String value){
            cachedText178 = value;
        }

        /// <summary>
        /// Same pattern, with key 1859890050 and the field cachedShareSelectFolderText.
        /// </summary>
        public String GetShareSelectFolderText()
        {
            // When a lookup fails, the last successful text keeps being returned, and hasFailed is
            // the only sign of that.
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1859890050))); if (text != null) { cachedShareSelectFolderText = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedShareSelectFolderText;
        }
        public void SetShareSelectFolderText(String value){
            cachedShareSelectFolderText = value;
        }

        public String GetCachedText180()
        {
            // Trace: with hasFailed already true from an earlier failure, a successful call here
            // still leaves it true. The flag never drops back to false in this file.
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",197508991))); if (text != null) { cachedText180 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText180;
        }
        public void SetCachedText180(String value){
            cachedText180 = value;
        }

        public String GetCachedText181()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1102002290))); if (text != null) { cachedText181 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText181;
        }
        public void SetCachedText181(String value){
            cachedText181 = value;
        }

        public String GetCachedText182()
        {
            // The field is written only on success, so concurrent callers of the same getter can
            // each store a translation, and whichever write happens last stays in the field.
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1225711401))); if (text != null) { cachedText182 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText182;
        }
        public void SetCachedText182(String value){
            cachedText182 = value;
        }

        public String GetCachedText183()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1955599601))); if (text != null) { cachedText183 = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText183;
        }
        public void SetCachedText183(String value){
            cachedText183 = value;
        }

        /// <summary>
        /// Uses key 460411668 and the field cachedShareFolderEnabledText. Like every getter here,
        /// it reports failure only through lastError and hasFailed, never by return value.
        /// </summary>
        public String GetShareFolderEnabledText()
        {
            // A setter call made between two getter calls is lost if the second call translates
            // successfully.
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",460411668))); if (text != null) { cachedShareFolderEnabledText = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedShareFolderEnabledText;
        }
        public void SetShareFolderEnabledText(String value){
            cachedShareFolderEnabledText = value;
        }

        /// <summary>
        /// Last entry, with key 729565409 and the field cachedShareMembersHint. It follows the same
        /// lookup, intern, translate and store order as each getter above.
        /// </summary>
        public String GetShareMembersHint()
        {
            try { String text = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",729565409))); if (text != null) { cachedShareMembersHint = text; } } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedShareMembersHint;
        }
        /// <summary>
        /// Lets callers seed the hint before the first lookup or replace it later. The seeded text
        /// is returned only until a getter call translates successfully.
        /// </summary>
        public void SetShareMembersHint(String value){
            cachedShareMembersHint = value;
        }
    }
}
