// Stand-in for the directory service (sign-in, accounts, leases, profile and node lookup) that
// App.Directory.Common's HttpRequestHelper posts to. It is not the service: it answers the calls
// of AccountService and NodeProperties from the accounts it holds and what logged-on nodes told it.
//
//   mono DirectoryStub.exe <port> <accounts file>
//
// It listens on http://127.0.0.1:<port>/ and writes "listening" once it is ready.
// The accounts file holds one account a line, fields separated by tabs:
//   account id, user name, password as the engine sends it, first name, last name, description, lease limit
// CreateAccount is always refused as a licence failure; no account is ever created here.
// Log-on checks the account id and password and keeps what the node sends (its public key, host, port
// and version) for node lookups, and opens a lease that RenewLease renews.

using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using App.Directory.Common;

namespace DirectoryStub
{
	class Program
	{
		const int LeaseSeconds = 600;

		class Account
		{
			public string[] Fields;
			public DirectoryEntry Node;
			public string Token;
			public DateTime Expires;
		}

		static Hashtable _accounts = new Hashtable();

		static void Main(string[] args)
		{
			foreach(string line in File.ReadAllLines(args[1]))
			{
				string[] fields = line.Split('\t');
				if(fields.Length >= 7)
				{
					Account account = new Account();
					account.Fields = fields;
					_accounts[fields[0]] = account;
				}
			}
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
			listener.Start();
			Console.WriteLine("listening");
			while(true)
			{
				HttpListenerContext context = listener.GetContext();
				try
				{
					MemoryStream body = new MemoryStream();
					context.Request.InputStream.CopyTo(body);
					byte[] reply = Answer((SerializableTable)Read(body.ToArray())).Serialize();
					context.Response.ContentLength64 = reply.Length;
					context.Response.OutputStream.Write(reply, 0, reply.Length);
				}
				catch(Exception e)
				{
					Console.Error.WriteLine(e);
					context.Response.StatusCode = 500;
				}
				context.Response.Close();
			}
		}

		// The requests come under their upper-cased class names.
		class Binder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				foreach(Type type in typeof(SerializableTable).Assembly.GetTypes())
				{
					if(type.Name.ToUpper() == typeName)
						return type;
				}
				return null;
			}
		}

		static object Read(byte[] data)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			formatter.Binder = new Binder();
			return formatter.Deserialize(new MemoryStream(data));
		}

		static Account FindByName(string name)
		{
			foreach(Account account in _accounts.Values)
			{
				if(string.Compare(account.Fields[1], name, true) == 0)
					return account;
			}
			return null;
		}

		static SerializableTable Answer(SerializableTable request)
		{
			if(request is AccountRecord)
			{
				ValidationResult result = new ValidationResult();
				result.Success = false;
				result.Code = ResultCode.InvalidLicense;
				return result;
			}
			if(request is DirectoryEntry)
			{
				DirectoryEntry entry = (DirectoryEntry)request;
				Account account = (Account)_accounts[entry.Key ?? ""];
				ConfigRecord result = new ConfigRecord();
				if(account == null)
				{
					result.Result = ResultCode.Unknown;
				}
				else if(account.Fields[2] != entry.Password)
				{
					result.Result = ResultCode.InvalidPassword;
				}
				else
				{
					account.Node = entry;
					account.Token = Guid.NewGuid().ToString();
					account.Expires = DateTime.Now.AddSeconds(LeaseSeconds);
					result.Succeeded = true;
					result.Result = ResultCode.Success;
					result.IsVerified = true;
					result.Nickname = account.Fields[1];
					result.Token = account.Token;
					result.Interval = LeaseSeconds / 2;
					result.Expiry = LeaseSeconds;
					result.Limit = long.Parse(account.Fields[6]);
				}
				return result;
			}
			if(request is LeaseRequest)
			{
				Account account = (Account)_accounts[((LeaseRequest)request).Id ?? ""];
				LeaseResponse result = new LeaseResponse();
				if(account == null || account.Token == null || account.Expires < DateTime.Now)
				{
					result.Code = ResultCode.Unknown;
					return result;
				}
				account.Expires = DateTime.Now.AddSeconds(LeaseSeconds);
				result.Code = ResultCode.Success;
				result.Interval = LeaseSeconds / 2;
				result.Expiry = LeaseSeconds;
				result.Limit = long.Parse(account.Fields[6]);
				result.Token = account.Token;
				return result;
			}
			if(request is ProfileQuery)
			{
				Account account = FindByName(((ProfileQuery)request).UserName);
				ProfileResult result = new ProfileResult();
				if(account != null)
				{
					result.Id = account.Fields[0];
					result.Name = account.Fields[1];
					result.Title = account.Fields[3];
					result.Subtitle = account.Fields[4];
					result.Description = account.Fields[5];
				}
				return result;
			}
			if(request is NodePropertiesList)
			{
				string id = ((NodePropertiesList)request).UserId ?? "";
				Account account = (Account)_accounts[id];
				NodeCredentials result = new NodeCredentials();
				result.UserId = id;
				if(account != null && account.Node != null && account.Node.PublicKey != null && account.Expires >= DateTime.Now)
				{
					result.Found = true;
					result.PublicKey = account.Node.PublicKey;
					result.Host = account.Node.Host;
					result.Port = account.Node.Port;
					result.ProductVersion = account.Node.ProductVersion;
				}
				return result;
			}
			throw new ArgumentException("Unknown request " + request.TypeName);
		}
	}
}
