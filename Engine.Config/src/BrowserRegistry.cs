/*
 * Reads and writes a few registry values: a database name under HKLM\SOFTWARE\IxdaZo, an
 * auto-login value under HKCU\Software\Telmeto_Login, and the Internet Explorer "Enable Browser
 * Extensions" setting. Each method opens its keys, reads or writes one value and closes them. The
 * first three methods catch every exception, trace it with a numeric code and fall back to a
 * default result.
 */
using System;
using System.Windows.Forms;
using System.Security;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace Engine.Config
{
	/// <summary>此类为读取和设置系统信息的类</summary>
	public class BrowserRegistry
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public BrowserRegistry()
		{
		}

		/// <summary>取得数据库名称</summary>
		/// <returns>取得的数据库名称</returns>
		public string ReadLocalMachineValue()
		{
			string str = string.Empty;
			try
			{
				//只读打开：普通用户没有写本机注册表的权限
				RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE");
				// OpenSubKey returns null when the key is absent, so the null check leaves str
				// empty; a missing value also yields the "" default.
				using(RegistryKey rk1 = rk.OpenSubKey("IxdaZo"))
				{
					if (rk1!=null)
						str = (string)rk1.GetValue("dbname","");
				}
				rk.Close();
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("7116: " + ex.ToString());
			}
			return str;
		}

		/// <summary>返回是否进行后台自动登陆</summary>
		/// <returns>是否进行后台自动登陆</returns>
		public bool IsRegistered()
		{
			bool bLogin = false;
			try
			{
				// CreateSubKey opens the key with write access and creates it if missing, so even
				// this read-only check can leave an empty Telmeto_Login key behind.
				RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software");
				using(RegistryKey rk1 = rk.CreateSubKey("Telmeto_Login"))
				{
					if (rk1!=null)
					{
						string strName = (string)rk1.GetValue("AutoLogin","");		//获取登陆标志
						// Any non-empty stored value counts as auto-login; the stored text itself
						// is not checked.
						bLogin = strName.Length>0;
					}
				}
				rk.Close();
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("7119: " + ex.ToString()); 
			}
			return bLogin;
		}

		/// <summary>设置是否自动登陆</summary>
		/// <param name="bLogin">是否自动登陆</param>
		/// <param name="strName">用户名</param>
		/// <returns>是否成功保存了用户名</returns>
		public bool SetUserValue(bool bLogin,string strName)
		{
			try
			{
				if (bLogin)
				{
					RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software");
					using(RegistryKey rk1 = rk.CreateSubKey("Telmeto_Login"))
					{
						if (rk1!=null)
							rk1.SetValue("AutoLogin",strName);		//保存登陆标志
					}
					rk.Close();
				}
				else 
				{
					RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software");
					using(RegistryKey rk1 = rk.CreateSubKey("Telmeto_Login"))
					{
						if (rk1!=null)
							rk1.DeleteValue("AutoLogin",true);
					}
					rk.Close();
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("7120: " + ex.ToString()); 
				return false;
			}

			return true;
		}

		/// <summary>是否检测浏览器的插件</summary>
		public bool CheckExtension
		{
			get
			{
				//读取是否检测IE的插件
				using(RegistryKey r = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer"))
				using(RegistryKey r1 = r.CreateSubKey("Main"))
				{
					// A missing value defaults to "yes", and ToLower makes the comparison
					// case-insensitive, so only an explicit value other than yes turns checking
					// off.
					string str = (string)r1.GetValue("Enable Browser Extensions","yes");
					str = str.ToLower();
					return str == "yes";
				}
			}
			set
			{
				//设置是否检测IE的插件
				using(RegistryKey r = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer"))
				using(RegistryKey r1 = r.CreateSubKey("Main"))
				{
					r1.SetValue("Enable Browser Extensions",value?"yes":"no");
				}
			}
		}

	}
}
