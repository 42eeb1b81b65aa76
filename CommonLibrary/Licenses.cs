/*
 * Keeps a list of LicenseInfo entries and converts it to and from XML, with one child element per
 * license.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace CommonLibrary
{
    public class Licenses
    {
        public List<LicenseInfo> RegdLicenses;
        #region Static Methods
        /// <summary>
        /// Only the root element's local name is checked, ignoring case; a null element throws
        /// inside the try and yields false.
        /// </summary>
        public static bool IsValidXml(XElement xElt) 
        {
            bool blRetVal = false;
            try             
            {
                if (String.Equals(xElt.Name.LocalName, "AIDC21Lic", StringComparison.InvariantCultureIgnoreCase))
                {
                    blRetVal = true;
                }                
            }
            catch { }
            return blRetVal;
        }

        public static Licenses GetLicensesFromXml(XElement xElt)
        {
            Licenses retLics = new Licenses();

            // Every child adds one entry, so a child that fails to decode still contributes a
            // LicenseInfo with default values.
            foreach (XElement x in xElt.Elements())
            {
                retLics.RegdLicenses.Add(LicenseInfo.ConvertLicKeyStrToClass(x.ToString()));
            }

            return retLics;
        }

        public XElement GetXmlFromInstance()
        {
            XElement xelt = new XElement("Licenses");
            foreach (LicenseInfo lic in RegdLicenses)
            {
                // Only each license's signature is written; GetLicensesFromXml recovers the other
                // fields by decoding it on load.
                xelt.Add(lic.ConvertLicStrToXml());
            }
            return xelt;
        }
        #endregion
        #region Constructors
        public Licenses()
        {
            RegdLicenses = new List<LicenseInfo>();
        }
        #endregion
    }
}
