/*
 * Keeps a list of database server entries (name, user, password) and saves it to, or loads it
 * from, DBServerNames.xml in the application data folder with XmlSerializer. The password reaches
 * the file only through ProtectedPwd. Serializing calls its getter, which encrypts the password.
 * Deserializing calls its setter, which decrypts it back into Pwd.
 */
namespace SQLColumnSearch
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using System.Xml.Serialization;

    public class DBServerInfo
    {
        public string Name, User, Pwd;

        public DBServerInfo()
        {
            Name = string.Empty;
            User = string.Empty;
            Pwd = string.Empty;
        }

        public void UpdateInfo(string inName, string iUser, string iPwd)
        {
            Name = inName;
            User = iUser;
            Pwd = iPwd;
        }

        /// <summary>
        /// Pwd as it is saved: encrypted for the current Windows user. Pwd itself is read from
        /// files saved before, but never written.
        /// </summary>
        public string ProtectedPwd
        {
            get { return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(Pwd), null, DataProtectionScope.CurrentUser)); }
            // Decryption succeeds only for the Windows user who saved the file. Otherwise
            // Unprotect throws, and the load below falls back to an empty list.
            set { Pwd = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser)); }
        }

        /// <summary>
        /// XmlSerializer calls ShouldSerialize plus the member name, so returning false keeps Pwd
        /// out of the XML.
        /// </summary>
        public bool ShouldSerializePwd()
        {
            return false;
        }
    }

    public class DBServerNames
    {
        public List<DBServerInfo> DBServerList = new List<DBServerInfo>();

        /// <summary>
        /// The comparison is case-sensitive and ordinal, and the loop does not stop at the first
        /// match. An empty list, or a null inName, gives false.
        /// </summary>
        public bool Exists(string inName)
        {
            var b = false;

            foreach (var serverInfo in DBServerList)
            {
                if (serverInfo.Name.Equals(inName))
                {
                    b = true;
                }
            }

            return b;
        }

        #region Helper Functions

        public static void saveDBServerNamesToFile(DBServerNames xDBServerNames)
        {
            var xmlSerializer = new XmlSerializer(typeof(DBServerNames));

            // FileMode.Create replaces any existing file, so the saved list is always the whole
            // current list.
            using (var xmlFile = new FileStream((Configuration.AppDataFolderName + @"\DBServerNames.xml"), FileMode.Create))
            {
                xmlSerializer.Serialize(xmlFile, xDBServerNames);
            }
        }

        public static DBServerNames loadDBServerNamesFromFile()
        {
            var xmlSerializer = new XmlSerializer(typeof(DBServerNames));

            var results = new DBServerNames();

            // Any failure, such as a missing file, bad XML or an undecryptable password, returns a
            // new empty DBServerNames.
            try
            {
                using (var xmlFile = new FileStream((Configuration.AppDataFolderName + @"\DBServerNames.xml"), FileMode.Open))
                {
                    results = (DBServerNames)xmlSerializer.Deserialize(xmlFile);
                }
            }
            catch (Exception)
            { }

            return results;
        }

        #endregion
    }
}
