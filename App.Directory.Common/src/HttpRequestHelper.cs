#region Using directives

using System;
using System.IO;
using System.Net;
using System.Collections;
using System.Diagnostics;
using System.Security.Principal;
using System.Runtime.Serialization;

#endregion

namespace App.Directory.Common
{
	/// <summary>
	/// Posts requests to the back-end services.
	/// </summary>
	public sealed class HttpRequestHelper
	{
		private const string ServiceUrl = "https://directory.example/default.aspx";
		
		/// <summary>
		/// Default constructor.  This is a utility class; its methods are all 
		/// public static members.
		/// </summary>
		private HttpRequestHelper()
		{
		}

		/// <summary>
		/// Executes a remote method against the back-end services.
		/// </summary>
		/// <param name="clientVersion">The client version, or null to leave it out.</param>
		/// <param name="licenseSerialNumber">The license serial number.</param>
		/// <param name="request">The method request.</param>
		/// <param name="headers">The back-end services HTTP response header collection.</param>
		/// <returns>A byte array containing the method response or null if the back-end services are not available.</returns>
		public static byte[] Post(string clientVersion, string licenseSerialNumber, SerializableTable request, out WebHeaderCollection headers)
		{
			headers = null;
			try
			{
				byte[] retval = Post(clientVersion, licenseSerialNumber, request.Serialize(), out headers);
				if(retval != null && retval.Length > 0)
				{
					return retval;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(String.Intern("Could not connect to the remote services. ") + e);
			}
			return null;
		}

		/// <summary>
		/// Executes a remote method against the back-end services.
		/// </summary>
		/// <param name="clientVersion">The client version, or null to leave it out.</param>
		/// <param name="licenseSerialNumber">The license serial number.</param>
		/// <param name="request">The method request.</param>
		/// <returns>A byte array containing the method response or null if the back-end services are not available.</returns>
		public static byte[] Post(string clientVersion, string licenseSerialNumber, SerializableTable request)
		{
			WebHeaderCollection dummy;
			return Post(clientVersion, licenseSerialNumber, request, out dummy);
		}
		
		/// <summary>
		/// Executes a remote method against the back-end services.
		/// </summary>
		/// <param name="clientVersion">The client version, or null to leave it out.</param>
		/// <param name="licenseSerialNumber">The license serial number.</param>
		/// <param name="request">The method request.</param>
		/// <param name="headers">The back-end services HTTP response header collection.</param>
		/// <returns>A byte array containing the method response or null if the back-end services are not available.</returns>
		public static byte[] Post(string clientVersion, string licenseSerialNumber, byte[] request, out WebHeaderCollection headers)
		{
			headers = null;
			
			try
			{
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(String.Intern(Environment.GetEnvironmentVariable("VELVADEX_DIRECTORY_URL") ?? ServiceUrl));
				req.Timeout = 60000;
				req.Method = string.Intern("POST");
				req.ContentLength = request.Length;
				req.KeepAlive = false;
				req.Headers.Add(String.Intern("BRINENOR-LNSN"), licenseSerialNumber);
				if(clientVersion != null) req.Headers.Add(String.Intern("BRINENOR-DompelaarVersion"), clientVersion);
				using(Stream s = req.GetRequestStream())
				{
					s.Write(request, 0, request.Length);
					s.Close();
				}
				HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
				headers = resp.Headers;
				// Without a content length (a chunked answer, say) the answer runs to the end of the stream.
				if(resp.ContentLength < 0)
				{
					using(Stream s = resp.GetResponseStream())
					using(MemoryStream all = new MemoryStream())
					{
						s.CopyTo(all);
						return all.ToArray();
					}
				}
				byte[] retval = new byte[resp.ContentLength];
				int read = 0, offset = 0;
				using(Stream s = resp.GetResponseStream())
				{
					do
					{
						read = s.Read(retval, offset, retval.Length - offset);
						offset += read;
					}
					while(read > 0 && offset < retval.Length);
					s.Close();
				}
				return retval;
			}
			catch(Exception e)
			{
				Trace.WriteLine(String.Intern("Could not connect to the remote services. ") + e);
			}
			return null;
		}

		/// <summary>
		/// Executes a remote method against the back-end services.
		/// </summary>
		/// <param name="clientVersion">The client version, or null to leave it out.</param>
		/// <param name="licenseSerialNumber">The license serial number.</param>
		/// <param name="request">The method request.</param>
		/// <returns>A byte array containing the method response or null if the back-end services are not available.</returns>
		public static byte[] Post(string clientVersion, string licenseSerialNumber, byte[] request)
		{
			WebHeaderCollection dummy;
			return Post(clientVersion, licenseSerialNumber, request, out dummy);
		}
	}

	/// <summary>
	/// Defines a binder to enable the 'fast' serialization of a hashtable.
	/// </summary>
	sealed class TypeNameBinder : SerializationBinder
	{
		private Hashtable _types;
		
		public TypeNameBinder(Hashtable types)
		{
			_types = types;	
		}
		
		public override Type BindToType(string assemblyName, string typeName)
		{
			string typeFound = typeName.ToUpper();
			if(_types.Contains(typeFound))
			{
				return (Type)_types[typeFound];	
			}
			else
			{
				return Type.GetType(typeName);
			}
		}
	}

	/// <summary>
	/// Provides a modifier to enable the serialization of a hashtable.
	/// </summary>
	[Serializable]
	sealed class SerializableHashtable : Hashtable
	{
		[NonSerialized]
		private Hashtable _inner;

		public SerializableHashtable(Hashtable ht)
		{
			_inner = ht;	
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			info.AssemblyName = typeof(Hashtable).Assembly.FullName;
			info.FullTypeName = typeof(Hashtable).FullName;
			_inner.GetObjectData(info, context);
			if(info.MemberCount < 7)
			{
				info.AddValue("Comparer", null, typeof(IComparer));
				info.AddValue("HashCodeProvider", null, typeof(IHashCodeProvider));
			}
		}
	}
	
	/// <summary>
	/// Provides a custom policy for SSL authentication that accepts a server 
	/// certificate only when the run-time reports no problem with it.
	/// </summary>
	public class ValidCertificatePolicy : ICertificatePolicy
	{
		/// <summary>
		/// Default location policy checker.
		/// </summary>
		public ValidCertificatePolicy()
		{
		}

		/// <summary>
		/// Checks the certificate validation result.
		/// </summary>
		/// <remarks>
		/// This method will be kicked off by the run-time for certificate checking.
		/// </remarks>
		public bool CheckValidationResult(ServicePoint srvPoint, System.Security.Cryptography.X509Certificates.X509Certificate certificate, WebRequest request, int certificateProblem) 
		{
			return certificateProblem == 0;
		}
	}

	/// <summary>
	/// Defines the results of the back-end calls.
	/// </summary>
	public enum ResultCode
	{
		Success,
		Timeout,
		ServerError,
		InvalidLicense,
		EmailInUse,
		InvalidPassword,
		Item6,
		Item7,
		Item8,
		Item9,
		Item10,
		Unknown
	}
}
