/*
 * Keeps per-domain connection settings and stores them as an XML file at
 * CommonVariables.GetDomainSettingsFilePath. Save writes each ScopeManagement as an MGR element
 * under an AllSettings root, with the password encrypted and the controller list joined by commas.
 * Load and GetInstanceFromXmlStr reverse this: they read the attributes, decrypt the password and
 * split the controller list. Save reports failure as false. Load reports it by returning whatever
 * it had read so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace CommonLibrary
{
    public class ScopeManagement
    {
        public string DomainName;
        public string Scope;
        public string Username;
        public string Password;
        /// <summary>
        /// Stored in XML as one comma-joined attribute, so a controller name containing a comma
        /// does not survive a save and load.
        /// </summary>
        public List<string> DomainControllers;
        public string Status;
        /// <summary>
        /// No method here reads or writes this field, so it is never persisted.
        /// </summary>
        public string ConnectedDC;

        /// <summary>
        /// 取得ScopeManagement專屬物件
        /// </summary>
        /// <param name="xmlStr">數值來源字串</param>
        /// <returns>ScopeManagement專屬物件</returns>
        public static ScopeManagement GetInstanceFromXmlStr(string xmlStr)
        {
            ScopeManagement reMgr = new ScopeManagement();
            XElement xele = XElement.Parse(xmlStr);
            // A missing attribute yields an empty string, never null, so a partial element still
            // parses.
            reMgr.DomainName = (xele.Attribute("DomainName") ?? new XAttribute("DomainName", string.Empty)).Value;
            reMgr.Scope = (xele.Attribute("Scope") ?? new XAttribute("Scope", string.Empty)).Value;
            reMgr.Username = (xele.Attribute("Username") ?? new XAttribute("Username", string.Empty)).Value;
            // The stored value is expected to be in the encrypted form that Save produces.
            reMgr.Password = GeneralLib.PasswordUtil.PasswordUtil.GetDecryptedPasswordString((xele.Attribute("Password") ?? new XAttribute("Password", string.Empty)).Value);
            // "dc1,dc2" becomes ["dc1","dc2"], while a missing or empty attribute becomes a
            // one-item list holding "" rather than an empty list.
            reMgr.DomainControllers = (xele.Attribute("DomainControllers") ?? new XAttribute("DomainControllers", string.Empty)).Value.Split(',').ToList();
            reMgr.Status = (xele.Attribute("Status") ?? new XAttribute("Status", string.Empty)).Value;
            return reMgr;
        }

        public ScopeManagement()
        {
            // DomainName, Scope, Username and Password stay null until set.
            DomainControllers = new List<string>();
            Status = string.Empty;
            ConnectedDC = string.Empty;
        }
    }

    public class DomainSettings
    {
        public List<ScopeManagement> Scopes;

        /// <summary>
        /// 存檔
        /// </summary>
        /// <returns>成功</returns>
        public bool Save()
        {
            bool reSuccess = false;
            try
            {
                XElement allEle = new XElement("AllSettings");
                // XAttribute throws on a null value, so any null field in any item ends the save
                // and the method returns false.
                foreach (var item in Scopes)
                {
                    XElement mainEle = new XElement("MGR");
                    mainEle.Add(new XAttribute("DomainName", item.DomainName));
                    mainEle.Add(new XAttribute("Scope", item.Scope));
                    mainEle.Add(new XAttribute("Username", item.Username));
                    mainEle.Add(new XAttribute("Password", GeneralLib.PasswordUtil.PasswordUtil.GetEncryptPasswordString(item.Password)));
                    mainEle.Add(new XAttribute("DomainControllers", string.Join(",", item.DomainControllers.ToArray())));
                    mainEle.Add(new XAttribute("Status", item.Status));
                    allEle.Add(mainEle);
                }
                // The file is written only after every element is built, so a failure partway
                // through leaves the existing file untouched.
                allEle.Save(CommonVariables.GetDomainSettingsFilePath);
                reSuccess = true;
            }
            catch
            { }
            return reSuccess;
        }

        /// <summary>
        /// 讀取並回傳DomainSetting實體
        /// </summary>
        /// <returns>DomainSetting實體</returns>
        public static DomainSettings Load()
        {
            DomainSettings reMgr = new DomainSettings();
            try
            {
                // If there is no file, the result has an empty Scopes list.
                if (System.IO.File.Exists(CommonVariables.GetDomainSettingsFilePath))
                {
                    XElement xele = XElement.Load(CommonVariables.GetDomainSettingsFilePath);
                    // Every child element is read whatever its name, not just MGR elements.
                    foreach (XElement eleItem in xele.Elements())
                    {
                        ScopeManagement item = new ScopeManagement();
                        item.DomainControllers = (eleItem.Attribute("DomainControllers") ?? new XAttribute("DomainControllers", string.Empty)).Value.Split(',').ToList();
                        item.Status = (eleItem.Attribute("Status") ?? new XAttribute("Status", string.Empty)).Value;
                        item.Password = GeneralLib.PasswordUtil.PasswordUtil.GetDecryptedPasswordString((eleItem.Attribute("Password") ?? new XAttribute("Password", string.Empty)).Value);
                        item.Username = (eleItem.Attribute("Username") ?? new XAttribute("Username", string.Empty)).Value;
                        item.DomainName = (eleItem.Attribute("DomainName") ?? new XAttribute("DomainName", string.Empty)).Value;
                        item.Scope = (eleItem.Attribute("Scope") ?? new XAttribute("Scope", string.Empty)).Value;
                        reMgr.Scopes.Add(item);
                    }
                }
            }
            catch (Exception)
            { }
            // If the file cannot be parsed, Scopes is empty. If a later element fails, the items
            // read before it are kept.
            return reMgr;
        }

        public DomainSettings()
        {
            Scopes = new List<ScopeManagement>();
        }
    }
}
