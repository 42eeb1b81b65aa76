/*
 * Keeps a table of macro placeholders and their descriptions, stored as XML per domain under the
 * config directory. The isNotify flag picks one of two files, one for notification macros and one
 * for management macros. Load reads the stored pairs and then adds any built-in default
 * placeholder the file lacked, so defaults never override stored descriptions. Save writes the
 * current Macros dictionary back to the same path that Load reads.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace CommonLibrary
{
    public class MacroSettings
    {
        public Dictionary<string, string> Macros;

        public MacroSettings()
        {
            Macros = new Dictionary<string, string>();
        }
        
        /// <summary>
        /// Built afresh on every get, so Load can never alter a shared default table.
        /// </summary>
        private static Dictionary<string, string> defNotifyMacros
        {
            get
            {
                var res = new Dictionary<string, string>();
                res["%BID%"] = "Branche-ID";
                res["%CRITERIA%"] = "Grenzwertbezeichnung";
                res["%MEASUREMENT%"] = "Aktueller Messwert";
                res["%LIMIT%"] = "Grenzwert";
                res["%UNIT%"] = "Einheit";
                res["%TIMERANGE%"] = "Grenzwertzeitraum";
                res["%TIME%"] = "Alarmauslösungszeitpunkt";
                return res;
            }
        }
        
        private static Dictionary<string, string> defMgmtMacros
        {
            get
            {
                var res = new Dictionary<string, string>();
                res["%REPORTNAME%"] = "Name des Reports";
                res["%TO%"] = "Senderadresse";
                res["%FROM%"] = "Empfängeradresse";
                res["%PERIOD%"] = "Definierter Berichtszeitraum";
                return res;
            }
        }

        /// <summary>
        /// A missing or unreadable file is not an error: the result then holds only the defaults
        /// for the chosen kind, or the pairs read before the failure plus the defaults.
        /// </summary>
        public static MacroSettings Load(bool isNotify, string domainName)
        {
            var res = new MacroSettings();
            
            var path = Path.Combine(Path.Combine(CommonVariables.GetConfigDirectory, domainName), isNotify ? CommonVariables.MacroActionsFileName : CommonVariables.MacroMgmtFileName);
            if (File.Exists(path))
            {
                try
                {
                    var doc = XElement.Load(path);

                    // Each child element gives one pair; a missing Command or Description
                    // attribute becomes an empty string, and a repeated Command keeps the last
                    // Description read.
                    foreach (var m in doc.Elements())
                        res.Macros[(m.Attribute("Command") ?? new XAttribute("Command", string.Empty)).Value] = (m.Attribute("Description") ?? new XAttribute("Description", string.Empty)).Value;
                }
                catch { }
            }

            var macrosToDefaultIfEmpty = isNotify ? defNotifyMacros : defMgmtMacros;

            foreach (var macro in macrosToDefaultIfEmpty)
            {
                // Only absent keys are filled, so a stored empty description stays empty.
                if (!res.Macros.ContainsKey(macro.Key))
                    res.Macros[macro.Key] = macro.Value;
            }

            return res;
        }
        
        /// <summary>
        /// Returns true with message "success", or false with the exception's message when building
        /// or writing the file fails.
        /// </summary>
        public bool Save(bool isNotify, string domainName, out string message)
        {
            var res = false;
            message = string.Empty;
            try
            {
                var doc = new XElement("Macros");
                foreach (var m in Macros)
                {
                    var el = new XElement("Macro");
                    el.Add(new XAttribute("Command", m.Key));
                    el.Add(new XAttribute("Description", m.Value));
                    doc.Add(el);
                }
                var path = Path.Combine(Path.Combine(CommonVariables.GetConfigDirectory, domainName), isNotify ? CommonVariables.MacroActionsFileName : CommonVariables.MacroMgmtFileName);
                doc.Save(path);
                message = "success";
                res = true;
            }
            catch (System.Exception e)
            {
                message = e.Message;
            }
            return res;
        }
    }
}
