using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Engine.Config
{
    /// <summary>The product's data folder and the file helpers the config stores share.</summary>
    public class AppStorage
    {
        /// <summary>%LOCALAPPDATA%\Elretra\VelvaDex, created when missing.</summary>
        public static string AppDataFolder
        {
            get
            {
                string folder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Elretra"), "VelvaDex");
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                return folder;
            }
        }

        /// <summary>Drops the hidden and system marks so that the file can be overwritten.</summary>
        public static void ClearHiddenAndSystem(string path)
        {
            if (File.Exists(path))
            {
                File.SetAttributes(path, File.GetAttributes(path) & ~(FileAttributes.Hidden | FileAttributes.System));
            }
        }

        public static void MarkHiddenAndSystem(string path)
        {
            if (File.Exists(path))
            {
                File.SetAttributes(path, File.GetAttributes(path) | FileAttributes.Hidden | FileAttributes.System);
            }
        }

        /// <summary>Sets the text of the child element, adding the element when it is missing.</summary>
        public static void SetXmlElementText(XmlNode parent, string name, string text)
        {
            XmlNode node = parent.SelectSingleNode("./" + name);
            if (node == null)
            {
                node = parent.AppendChild(parent.OwnerDocument.CreateElement(name));
            }
            node.InnerText = text;
        }

        /// <summary>Encrypts a secret for the current user (DPAPI), so that the config files hold no plain secret.</summary>
        public static string Protect(string text)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>Decrypts what Protect wrote; empty when it cannot (not encrypted, or another user's).</summary>
        public static string Unprotect(string text)
        {
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser));
            }
            catch (FormatException)
            {
                return "";
            }
            catch (CryptographicException)
            {
                return "";
            }
        }
    }
}
