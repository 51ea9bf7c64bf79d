/*
 * Exposes registration texts looked up by translation key, each caching the last non-null
 * translation so a null lookup still returns the previous or explicitly set value.
 */
namespace Localization
{
	public partial class LocalizedStrings
	{
		public string RegistrationLinkUrl
		{
			get
			{
				string value = Translate("SD_REG_LINK_URL");
				// On null, the cache keeps whatever was stored before.
				if (value != null)
				{
					cachedRegistrationLinkUrl = value;
				}
				return cachedRegistrationLinkUrl;
			}
			set
			{
				cachedRegistrationLinkUrl = value;
			}
		}

		public string ValidEmailText
		{
			get
			{
				string value = Translate("SD_REG_VALIDEMAIL");
				if (value != null)
				{
					cachedValidEmailText = value;
				}
				return cachedValidEmailText;
			}
			set
			{
				cachedValidEmailText = value;
			}
		}

		/// <summary>
		/// Write-only: it only stores into cachedText03.
		/// </summary>
		public string AdditionalText
		{
			set
			{
				cachedText03 = value;
			}
		}
	}
}
