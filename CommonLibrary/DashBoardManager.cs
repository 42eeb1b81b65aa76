/*
 * Stores dashboard entries for the current domain as an XML file in the config directory and reads
 * them back. GetDashData builds a new manager from that file, and SetDashData writes the current
 * instance over it. Each entry has an object type, a title and a map from query strings to integer
 * values. The root LastUpdated timestamp is written and parsed with the invariant culture, so the
 * file reads back the same under any locale.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Globalization;
using GeneralLib;

#pragma warning disable 1591

namespace CommonLibrary
{
    public class DashBoardManager
    {
        
        public List<DashBoardData> dashData;
        public DateTime LastUpdated;

        public DashBoardManager()
        {
            dashData = new List<DashBoardData>();
            LastUpdated = DateTime.MinValue;
        }

        /// <summary>
        /// Returns null, not an empty manager, when the file is missing, so callers must check the
        /// result before using it.
        /// </summary>
        public static DashBoardManager GetDashData()
        {

            {
                DashBoardManager dashBoardManager = null;

                string fname = Path.Combine(CommonVariables.GetConfigDirectory, CurrentSettings.CurrentDomainName);
                fname = Path.Combine(fname, CommonVariables.DashboardFileName);

                if (File.Exists(fname))
                {
                    var rootE = XElement.Load(fname);
                    dashBoardManager = GetInstanceFromXml(rootE);
                }
                return dashBoardManager;
            }
        }

        public void SetDashData()
        {
            var fname = Path.Combine(CommonVariables.GetConfigDirectory, CurrentSettings.CurrentDomainName);
            fname = Path.Combine(fname, CommonVariables.DashboardFileName);

            var d = GetXmlFromInstance();
            // Saving replaces any existing file at this path; the domain folder under the config
            // directory must already exist.
            d.Save(fname);
        }

        private static DashBoardManager GetInstanceFromXml(object xElt)
        {
            var rootElt = (XElement)xElt;
            var d = new DashBoardManager();
            // A missing LastUpdated attribute falls back to DateTime.MinValue, which is formatted
            // the same way GetXmlFromInstance writes it.
            d.LastUpdated = DateTime.Parse((rootElt.Attribute("LastUpdated") ?? new XAttribute("LastUpdated", DateTime.MinValue.ToString(CultureInfo.InvariantCulture))).Value, CultureInfo.InvariantCulture);
            // Every child of the root becomes an entry, whatever the element's name.
            foreach (var element in rootElt.Elements())
            {
                {
                    var obj = new DashBoardData();
                    obj.Title = (element.Attribute("Title") ?? new XAttribute("Title", string.Empty)).Value;
                    // A missing Type attribute falls back to User; a type name that is not a
                    // member of ObjectType makes Enum.Parse throw.
                    obj.ObjType = (ObjectType)Enum.Parse(typeof(ObjectType), (element.Attribute("Type") ?? new XAttribute("Type", ObjectType.User)).Value);
                    foreach (var valueElt in element.Elements())
                    {
                        // A repeated qry key overwrites the earlier value; a missing value
                        // attribute makes int.Parse fail on an empty string.
                        obj.Values[(valueElt.Attribute("qry") ?? new XAttribute("qry", string.Empty)).Value] = int.Parse((valueElt.Attribute("value") ?? new XAttribute("value", string.Empty)).Value);
                    }
                    d.dashData.Add(obj);
                }
            }

            return d;
        }

        private XElement GetXmlFromInstance()
        {
            var root = new XElement("Dashboard");
            root.Add(new XAttribute("LastUpdated", LastUpdated.ToString(CultureInfo.InvariantCulture)));

            foreach (var line in dashData)
            {
                var valuesE = new XElement("Entry");
                // The enum is stored as its member name, which Enum.Parse reads back when loading.
                valuesE.Add(new XAttribute("Type", line.ObjType));
                valuesE.Add(new XAttribute("Title", line.Title));

                foreach (var value in line.Values)
                {
                    XElement valueE = null;
                    valueE = new XElement("Value");
                    valueE.Add(new XAttribute("qry", value.Key));
                    valueE.Add(new XAttribute("value", value.Value));

                    valuesE.Add(valueE);
                }

                root.Add(valuesE);
            }
            return root;
        }

    }

    public class DashBoardData
    {
        public ObjectType ObjType;
        public string Title;
        /// <summary>
        /// Each pair is saved as one Value element with qry and value attributes.
        /// </summary>
        public Dictionary<string, int> Values;

        public DashBoardData()
        {
            Title = string.Empty;
            Values = new Dictionary<string, int>();
        }
    }



}
