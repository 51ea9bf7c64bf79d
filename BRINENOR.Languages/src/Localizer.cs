using System;
using System.Globalization;
using System.Resources;
using System.Reflection;

namespace BRINENOR.Languages
{
	/// <summary>
	/// Verwalter für die Resource Datenbanken. Via Singleton-Pattern zu realisieren, da die
	/// Resourcen nur einmal als Kopie im Speicher gehalten werden müssen.
	/// </summary>
	public class Localizer
	{
		private static Localizer myLang = null;
		private static ResourceManager myResources;

		/// <summary>
		/// Liefert eine einzige Instanz der Klasse zurück. Bei ersten Aufruf wird die Instanz erzeugt
		/// und an alle anderen Anfragenden zurück gegeben.
		/// </summary>
		static public Localizer GetInstance()
		{
			try{
				if (myLang == null){
					myLang = new Localizer();
				}
			}
			catch(Exception myEx){
				LastError = myEx.ToString();
				return null;		// Bei Fehler kehren wir mit null zurück.
			}

			return myLang;		// Rückgabe der Instanz.
		}

		/// <summary>
		/// Liest den Resource mit dem angegebenen Namen aus.
		/// </summary>
		public string Translate(string resName)
		{
			Localizer.HasError = false;
			Localizer.LastError = "";
			string rVal = "";
			try{
				rVal = myResources.GetString(resName);
			}
			catch (Exception myEx){
				LastError = myEx.ToString();
				HasError = true;
			}
			return rVal;
		}

		/// <summary>
		/// Ermittelt aus dem CurrentCulture die zuständige Resource-Datenbank und liefert deren
		/// Namen zurück.
		/// </summary>
		private string getResourceDB()
		{
			string x2Lang  = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
			string xResDB;

			if (x2Lang.Length > 0)
			{
				x2Lang = x2Lang.ToUpper();
				CultureCode = x2Lang;
			}

			switch (x2Lang)
			{
				case "DE" : xResDB = "BRINENOR.Languages.Resources.Resources-german"; break;
				case "FR" : xResDB = "BRINENOR.Languages.Resources.Resources-french";  break;
				default : xResDB = "BRINENOR.Languages.Resources.Resources-english"; break;
			}
			return xResDB;
		}

		/// <summary>
		/// Liest den internationalisierten Namen des Programmes aus (Parameter ist 'ProgName')
		/// </summary>
		public string ProgramName = "";

		/// <summary>
		/// Zweistelliges Sprachkürzel der aktuellen Kultur in Großbuchstaben
		/// </summary>
		public string CultureCode = "";


		/// <summary>
		/// Konstruktor, der die globale Instanz des ResourceManagers erstellt.
		/// </summary>
		public Localizer()
		{
			try{
				string resourceDB = this.getResourceDB();
				myResources = new ResourceManager(resourceDB, System.Reflection.Assembly.GetExecutingAssembly());
				ProgramName = myResources.GetString("ProgName");
				if (ProgramName == null) ProgramName = "";
			}
			catch (Exception myEx){
				LastError = myEx.ToString();
				HasError = true;
			}
		}

		/// <summary>
		/// Letzte Fehlermeldung
		/// </summary>
		static public string LastError = "";

		/// <summary>
		/// Fehler aufgetreten
		/// </summary>
		static public bool HasError = false; 

	}
}
