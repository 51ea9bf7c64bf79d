#region Using directives

using System;
using System.Diagnostics;

#endregion

namespace App.Directory.Common
{
	/// <summary>
	/// The account calls of the back-end services.
	/// </summary>
	public sealed class AccountService
	{
		private AccountService()
		{
		}

		/// <summary>
		/// Creates an account; the license key goes with the request.
		/// </summary>
		/// <returns>The result; ServerError when the back-end services are not available.</returns>
		public static ValidationResult CreateAccount(AccountRecord account)
		{
			ValidationResult result = new ValidationResult();
			if(!Call(account.LicenseKey, account, result))
			{
				result.Code = ResultCode.ServerError;
			}
			return result;
		}

		/// <summary>
		/// Logs an account on and tells the directory where its node is reached.
		/// </summary>
		/// <returns>The result; ServerError when the back-end services are not available.</returns>
		public static ConfigRecord Login(DirectoryEntry entry)
		{
			ConfigRecord result = new ConfigRecord();
			if(!Call(null, entry, result))
			{
				result.Result = ResultCode.ServerError;
			}
			return result;
		}

		/// <summary>
		/// Renews the lease of a logged-on account.
		/// </summary>
		/// <returns>The lease; Timeout when the back-end services are not available.</returns>
		public static LeaseResponse RenewLease(LeaseRequest request)
		{
			LeaseResponse result = new LeaseResponse();
			if(!Call(null, request, result))
			{
				result.Code = ResultCode.Timeout;
			}
			return result;
		}

		/// <summary>
		/// Looks an account up by its user name.
		/// </summary>
		/// <returns>The profile (no Id when none is found), or null when the back-end services are not available.</returns>
		public static ProfileResult FindProfile(ProfileQuery query)
		{
			ProfileResult result = new ProfileResult();
			return Call(null, query, result) ? result : null;
		}

		/// <summary>
		/// Posts a request and reads the answer into response.
		/// </summary>
		internal static bool Call(string licenseSerialNumber, SerializableTable request, SerializableTable response)
		{
			byte[] data = HttpRequestHelper.Post(null, licenseSerialNumber, request);
			if(data == null)
			{
				return false;
			}
			try
			{
				response.Deserialize(data);
				return true;
			}
			catch(Exception e)
			{
				Trace.WriteLine(String.Intern("Could not read the remote services' response. ") + e);
			}
			return false;
		}
	}

	/// <summary>
	/// The node (peer) lookup of the back-end services.
	/// </summary>
	public sealed class NodeProperties
	{
		private NodeProperties()
		{
		}

		/// <summary>
		/// Looks up the node of a user: its public key, host, port and version.
		/// </summary>
		/// <returns>The credentials (Found false when the node is not known), or null when the back-end services are not available.</returns>
		public static NodeCredentials GetPublicKey(NodePropertiesList list)
		{
			NodeCredentials result = new NodeCredentials();
			return AccountService.Call(null, list, result) ? result : null;
		}
	}
}
