using System;

namespace Localization
{
    public partial class LocalizedStrings
    {
        public String GetCachedText147()
        {
            try { cachedText147 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",518630931))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText147;
        }
        public void SetCachedText147(String value){
            cachedText147 = value;
        }

        public String GetCachedText148()
        {
            try { cachedText148 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1776608270))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText148;
        }
        public void SetCachedText148(String value){
            cachedText148 = value;
        }

        public String GetCachedText149()
        {
            try { cachedText149 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",2024668893))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText149;
        }
        public void SetCachedText149(String value){
            cachedText149 = value;
        }

        public String GetCachedText150()
        {
            try { cachedText150 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",797435060))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText150;
        }
        public void SetCachedText150(String value){
            cachedText150 = value;
        }

        public String GetCachedText151()
        {
            try { cachedText151 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1899905240))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText151;
        }
        public void SetCachedText151(String value){
            cachedText151 = value;
        }

        public String GetCachedText152()
        {
            try { cachedText152 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",783416292))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText152;
        }
        public void SetCachedText152(String value){
            cachedText152 = value;
        }

        public String GetCachedText153()
        {
            try { cachedText153 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",19869335))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText153;
        }
        public void SetCachedText153(String value){
            cachedText153 = value;
        }

        public String GetCachedText154()
        {
            try { cachedText154 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",247879989))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText154;
        }
        public void SetCachedText154(String value){
            cachedText154 = value;
        }

        public String GetCachedText155()
        {
            try { cachedText155 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1357195480))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText155;
        }
        public void SetCachedText155(String value){
            cachedText155 = value;
        }

        public String GetCachedText156()
        {
            try { cachedText156 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1378862810))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText156;
        }
        public void SetCachedText156(String value){
            cachedText156 = value;
        }

        public String GetCachedText157()
        {
            try { cachedText157 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",304869884))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText157;
        }
        public void SetCachedText157(String value){
            cachedText157 = value;
        }

        public String GetCachedText158()
        {
            try { cachedText158 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",996493165))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText158;
        }
        public void SetCachedText158(String value){
            cachedText158 = value;
        }

        public String GetCachedText159()
        {
            try { cachedText159 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",189428602))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText159;
        }
        public void SetCachedText159(String value){
            cachedText159 = value;
        }

        public String GetCachedText160()
        {
            try { cachedText160 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",214048654))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText160;
        }
        public void SetCachedText160(String value){
            cachedText160 = value;
        }

        public String GetCachedText161()
        {
            try { cachedText161 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1860408035))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText161;
        }
        public void SetCachedText161(String value){
            cachedText161 = value;
        }

        public String GetCachedText162()
        {
            try { cachedText162 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",2138800685))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText162;
        }
        public void SetCachedText162(String value){
            cachedText162 = value;
        }

        public String GetCachedText163()
        {
            try { cachedText163 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1720846790))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText163;
        }
        public void SetCachedText163(String value){
            cachedText163 = value;
        }

        public String GetCachedText164()
        {
            try { cachedText164 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1218241188))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText164;
        }
        public void SetCachedText164(String value){
            cachedText164 = value;
        }

        public String GetCachedText165()
        {
            try { cachedText165 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1081100494))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText165;
        }
        public void SetCachedText165(String value){
            cachedText165 = value;
        }

        public String GetCachedText166()
        {
            try { cachedText166 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1191304102))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText166;
        }
        public void SetCachedText166(String value){
            cachedText166 = value;
        }

        public String GetCachedText167()
        {
            try { cachedText167 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1496023379))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText167;
        }
        public void SetCachedText167(String value){
            cachedText167 = value;
        }

        public String GetCachedText168()
        {
            try { cachedText168 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",591283037))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText168;
        }
        public void SetCachedText168(String value){
            cachedText168 = value;
        }

        public String GetCachedText169()
        {
            try { cachedText169 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1378149011))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText169;
        }
        public void SetCachedText169(String value){
            cachedText169 = value;
        }

        public String GetCachedText170()
        {
            try { cachedText170 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",118827500))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText170;
        }
        public void SetCachedText170(String value){
            cachedText170 = value;
        }

        public String GetCachedText171()
        {
            try { cachedText171 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",896657107))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText171;
        }
        public void SetCachedText171(String value){
            cachedText171 = value;
        }

        public String GetCachedText172()
        {
            try { cachedText172 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",186863891))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText172;
        }
        public void SetCachedText172(String value){
            cachedText172 = value;
        }

        public String GetCachedText173()
        {
            try { cachedText173 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1812660645))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText173;
        }
        public void SetCachedText173(String value){
            cachedText173 = value;
        }

        public String GetCachedText174()
        {
            try { cachedText174 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1721719918))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText174;
        }
        public void SetCachedText174(String value){
            cachedText174 = value;
        }

        public String GetCachedText175()
        {
            try { cachedText175 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1670054034))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText175;
        }
        public void SetCachedText175(String value){
            cachedText175 = value;
        }

        public String GetCachedText176()
        {
            try { cachedText176 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1071054620))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText176;
        }
        public void SetCachedText176(String value){
            cachedText176 = value;
        }

        public String GetCachedText177()
        {
            try { cachedText177 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",683925334))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText177;
        }
        public void SetCachedText177(String value){
            cachedText177 = value;
        }

        public String GetCachedText178()
        {
            try { cachedText178 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",593128216))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText178;
        }
        public void SetCachedText178(String value){
            cachedText178 = value;
        }

        public String GetCachedText179()
        {
            try { cachedText179 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1859890050))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText179;
        }
        public void SetCachedText179(String value){
            cachedText179 = value;
        }

        public String GetCachedText180()
        {
            try { cachedText180 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",197508991))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText180;
        }
        public void SetCachedText180(String value){
            cachedText180 = value;
        }

        public String GetCachedText181()
        {
            try { cachedText181 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1102002290))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText181;
        }
        public void SetCachedText181(String value){
            cachedText181 = value;
        }

        public String GetCachedText182()
        {
            try { cachedText182 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1225711401))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText182;
        }
        public void SetCachedText182(String value){
            cachedText182 = value;
        }

        public String GetCachedText183()
        {
            try { cachedText183 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",1955599601))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText183;
        }
        public void SetCachedText183(String value){
            cachedText183 = value;
        }

        public String GetCachedText184()
        {
            try { cachedText184 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",460411668))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText184;
        }
        public void SetCachedText184(String value){
            cachedText184 = value;
        }

        public String GetCachedText185()
        {
            try { cachedText185 = Translate(String.Intern(App.Engine.UI.Localizer.cc381ffa3ede662f("",729565409))); } catch (Exception e){ lastError = e.ToString();hasFailed = true;}
            return cachedText185;
        }
        public void SetCachedText185(String value){
            cachedText185 = value;
        }
    }
}
