/*
 * Loads country codes from an XML file on first access and keeps the list in a static field, so
 * every later call returns the same instance. Each child element of the file's root becomes one
 * CountryCode, and any missing attribute is read as an empty string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace CommonLibrary
{
    public class CountryCodesManager
    {
        private static List<CountryCode> countryCodes;
        public static List<CountryCode> CountryCodes
        {
            get
            {
                // The list is cached before loading. A missing file or a load failure therefore
                // leaves an empty or partial list that is never reloaded.
                if (countryCodes == null)
                {
                    countryCodes = new List<CountryCode>();

                    if (File.Exists(CommonVariables.GetCountryCodesFilePath))
                    {
                        // If an error occurs partway through, the items added before it are kept
                        // and the exception is discarded.
                        try
                        {
                            XElement xElt = XElement.Load(CommonVariables.GetCountryCodesFilePath);
                            foreach (var item in xElt.Elements())
                            {
                                CountryCode cs = new CountryCode();
                                cs.CountryName = (item.Attribute("countryName") ?? new XAttribute("countryName", "")).Value;
                                cs.CountryShortName = (item.Attribute("countryShortName") ?? new XAttribute("countryShortName", "")).Value;
                                cs.CountryNo = (item.Attribute("countryNo") ?? new XAttribute("countryNo", "")).Value;

                                countryCodes.Add(cs);
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                return countryCodes;
            }
        }
    }
}
