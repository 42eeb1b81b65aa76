/*
 * Converts a mail schedule's settings to an XML string and back, including target mail ids,
 * subject, content, run-as account, scope, a compression flag and a list of ADMScheduleInfo
 * entries. Settings become attributes of a Schedule element, subject and content become child
 * elements, and each entry nests as its own child. The password is encrypted through PasswordUtil
 * on write and decrypted on read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using GeneralLib.PasswordUtil;

namespace CommonLibrary
{
    public class ADMSchedule
    {
        public List<string> TargetMailIds = new List<string>();

        public string ScheduleName = string.Empty;

        public string MailSubject = string.Empty;

        public string MailContent = string.Empty;

        public string RunAs = string.Empty;

        public string Password = string.Empty;

        public string ManagedScope = string.Empty;

        public bool EnableCompress = true;

        public List<ADMScheduleInfo> Info = new List<ADMScheduleInfo>();

        public string GetXmlStringFromInstance()
        {
            XElement element = new XElement("Schedule");
         

            element.Add(new XAttribute("Name", this.ScheduleName));

            element.Add(new XAttribute("ManagedScope", ManagedScope));

            // Ids are joined with commas and split on commas when read, so an id containing a
            // comma comes back as two ids; an empty list is read back as one empty string.
            element.Add(new XAttribute("TargetMailIds", string.Join(",", TargetMailIds.ToArray())));

            element.Add(new XAttribute("RunAs", RunAs));

            element.Add(new XAttribute("Password", PasswordUtil.GetEncryptPasswordString(this.Password)));

            {
                // The bool is written as "True" or "False", which bool.Parse accepts on read.
                element.Add(new XAttribute("EnableCompress", EnableCompress));
            }

            element.Add(new XElement("MailSubject",MailSubject));

            element.Add(new XElement("MailContent", MailContent));

            foreach (ADMScheduleInfo entry in this.Info)
            {
                // Parsing each entry's string back into an XElement nests it as markup instead of
                // escaped text.
                element.Add(XElement.Parse(entry.GetXmlStringFromInstance()));
            }
            return element.ToString();

        }

        /// <summary>
        /// Missing attributes or elements fall back to empty strings, and EnableCompress falls back
        /// to true.
        /// </summary>
        public static ADMSchedule GetInstanceFromXmlStr(string xmlStr)
        {
            ADMSchedule s = new ADMSchedule();

            XElement rt = XElement.Parse(xmlStr);

            s.ScheduleName = rt.Attribute("Name") != null ? rt.Attribute("Name").Value : string.Empty;

            string ids = rt.Attribute("TargetMailIds") != null ? rt.Attribute("TargetMailIds").Value : string.Empty;
            s.TargetMailIds = new List<string>(ids.Split(','));

            s.RunAs = rt.Attribute("RunAs") != null ? rt.Attribute("RunAs").Value : string.Empty;

            s.Password = rt.Attribute("Password") != null ? rt.Attribute("Password").Value : string.Empty;
            // If decryption throws, the exception is swallowed and Password keeps the stored
            // encrypted text.
            try
            {
                s.Password = string.IsNullOrEmpty(s.Password) ? s.Password : PasswordUtil.GetDecryptedPasswordString(s.Password);
            }
            catch
            {
            }

            s.ManagedScope = rt.Attribute("ManagedScope") != null ? rt.Attribute("ManagedScope").Value : string.Empty;
            // A value that is not a boolean makes bool.Parse throw, aborting the whole read.
            s.EnableCompress = rt.Attribute("EnableCompress") != null ? bool.Parse(rt.Attribute("EnableCompress").Value) : true;
            s.MailSubject = rt.Element("MailSubject") != null ? rt.Element("MailSubject").Value : string.Empty;

            s.MailContent = rt.Element("MailContent") != null ? rt.Element("MailContent").Value : string.Empty;

            // Only direct children named JobScheduleInfo are read as entries.
            foreach (XElement el in rt.Elements("JobScheduleInfo"))
            {
                s.Info.Add(ADMScheduleInfo.GetInstanceFromXmlStr(el.ToString()));
            }
            return s;
        }

    }
}
