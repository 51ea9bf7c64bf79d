using System;
using System.IO;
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
    }
}
