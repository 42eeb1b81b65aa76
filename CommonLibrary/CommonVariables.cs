using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using GeneralLib.Common;

namespace CommonLibrary
{
    /// <summary>
    /// Содержит переменные окружения.
    /// </summary>
    public class CommonVariables
    {
        /// <summary>
        /// Имя компании.
        /// </summary>
        public static readonly string CompanyName = "Angels";

        /// <summary>
        /// Имя приложения.
        /// </summary>
        public static readonly string ApplicationName = "ADMgmt";
        /// <summary>
        /// Active Directory LDAP attribute names. Lookups by these strings must match the directory
        /// spelling exactly.
        /// </summary>
        public static readonly string DNAttribute = "distinguishedName";
        public static readonly string SAMAccountNameAttribute = "sAMAccountName";
        public static readonly string CanonicalNameAttribute = "canonicalName";
        public static readonly string PasswordAttribute = "password";
        public static readonly string PasswordAttributeColumn = "colPassword";

        /// <summary>
        /// Путь к директории исполняемой сборки.
        /// </summary>
        private static string exeDirectory;

        /// <summary>
        /// Отностительный путь для директории с конфигурационными файлами.
        /// </summary>
        public static readonly string ConfigDirName = "config";

        /// <summary>
        /// Отностительный путь для директории с GPO-отчетами.
        /// </summary>
        public static readonly string GPODirName = "GPOReports";

        /// <summary>
        /// Отностительный путь для директории с конфигурационными файлами настройки свойств атрибутов.
        /// </summary>
        public static readonly string PropertyFilesDirName = @"config\cfg".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Отностительный путь для директории с конфигурационными файлами настройки свойств атрибутов по умолчанию.
        /// </summary>
		public static readonly string DefaultPropertyFilesDirName = @"default-config\cfg".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Отностительный путь для директории с конфигурационными файлами настройки колонок.
        /// </summary>
        public static readonly string ColumnsDirName = @"config\Columns".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Отностительный путь для директории с конфигурационными файлами настройки колонок по умолчанию.
        /// </summary>
        public static readonly string DefaultColumnsDirName = @"default-config\Columns".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Отностительный путь для директории с конфигурационными файлами создания объектов в AD.
        /// </summary>
        public static readonly string ADObjectsCreateTemplateDirName = @"config\CreateTemplates".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Отностительный путь для директории с конфигурационными файлами создания объектов в AD по умолчанию.
        /// </summary>
        public static readonly string DefaultADObjectsCreateTemplateDirName = @"default-config\CreateTemplates".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Отностительный путь для файла с конфигурацией доменов.
        /// </summary>
        public static readonly string DomainSettingsFileName = @"config\DomainSettings.xml".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Имя файла с кодами стран.
        /// </summary>
        public static readonly string CountryCodesFileName = @"config\CountryCodes.xml".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Отностительный путь для файла настроек копирования.
        /// </summary>
        public static string GetCopyAttrsXmlFileName = @"config\CopyAttrsMap.xml".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Like the relative names above, backslashes become the platform separator. Names starting
        /// with config are joined to GetConfigDirectory, which already ends in config, so they
        /// resolve one level deeper. For example, GetDomainSettingsFilePath gives
        /// &lt;exe&gt;/config/config/DomainSettings.xml and GetPropertyFilesDirectory gives
        /// &lt;exe&gt;/config/config/cfg. Names starting with default-config are joined to the exe
        /// folder instead, giving for example &lt;exe&gt;/default-config/cfg.
        /// </summary>
        public static readonly string DashboardFileName = @"config\Dashboard.xml".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Имя файла с общими настройками.
        /// </summary>
        public static readonly string ADMgmtSettingsFileName = @"config\ADMgmtSettings.xml".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Имя файла с конфигурацией почтового сервера.
        /// </summary>
        public static readonly string MailServerConfigurationFileName = @"config\MailServerConfiguration.xml".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Имя файла с настройками поиска.
        /// </summary>
        public static readonly string SearchSettingsFileName = @"config\SearchSettings.xml".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Имя файла с настройками поиска по умолчанию.
        /// </summary>
        public static readonly string DefaultSearchSettingsFileName = @"default-config\SearchSettings.xml".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Имя файла с шаблонами сообщений.
        /// </summary>
        public static readonly string MailContentSettingsFileName = @"config\MailContentSettings.xml".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Имя файла с шаблонами сообщений по умолчанию.
        /// </summary>
        public static readonly string DefaultMailContentSettingsFileName = @"default-config\MailContentSettings.xml".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Имя файла с настройками макросов.
        /// </summary>
        public static readonly string MacroMgmtFileName = @"config\MacroManagement.xml".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Имя файла с настройками макросов по умолчанию.
        /// </summary>
        public static readonly string DefaultMacroManagementFileName = @"default-config\MacroManagement.xml".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Имя файла с действиями макросов.
        /// </summary>
        public static readonly string MacroActionsFileName = @"config\MacroActions.xml".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Имя файла с действиями макросов по умолчанию.
        /// </summary>
        public static readonly string DefaultMacroActionsFileName = @"default-config\MacroActions.xml".Replace('\\', Path.DirectorySeparatorChar);

		/// <summary>
		/// Имя файла с лицензиями.
		/// </summary>
		public static readonly string LicensesXmlFileName = @"default-config\licenses.xml".Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>
        /// Built by CountryCodesMapping on first access and kept for the rest of the process.
        /// </summary>
        private static Dictionary<string, string> countryCodesMapping;

        /// <summary>
        /// Разделитель для файла с входными параметрами расписания
        /// </summary>
        public static readonly string ScheduleInputSplitter = @"&";

        /// <summary>
        /// Имя директории с расписаниями
        /// </summary>
        public static readonly string ScheduleFolderName = "schedules";

        /// <summary>
        /// Имя сервиса (для установки)
        /// </summary>
        public static readonly string WindowsServiceName = @"ADMgmt Report Sender";

        /// <summary>
        /// Имя сервиса (для отображения в интерфейсе)
        /// </summary>
        public static readonly string WindowsServiceDisplayName = @"ADMgmt Report Sender windows service";
        public static readonly string ServicePackConf = "ServicePack.zip";
        public static readonly string ServicePack = "ServicePack";

        /// <summary>
        /// User-facing text. It names the service by the same string as WindowsServiceName, so the
        /// two must change together.
        /// </summary>
        public static readonly string ScheduleStartMsg = "The scheduler service \"ADMgmt Report Sender\" is not running. Please start the service and save the schedule again.";
        /// <summary>
        /// The scheduler service is reached over loopback, so it has to run on the same machine as
        /// this application.
        /// </summary>
        public static readonly string scheduler_Inip = "127.0.0.1";
        /// <summary>
        /// Reads the ADManagerPort attribute of the root element of config.xml again on every
        /// access. When the file or the attribute is absent, the port is 8884. A non-integer
        /// attribute value makes the cast throw, and a malformed file makes XElement.Load throw.
        /// </summary>
        public static int Schedulerport { get { return File.Exists(ServiceSettingsXmlFilePath) ? ((int?)System.Xml.Linq.XElement.Load(ServiceSettingsXmlFilePath).Attribute("ADManagerPort") ?? 8884) : 8884; } }

        /// <summary>
        /// Путь к директории исполняемой сборки.
        /// </summary>
        public static string GetExeDirectory
        {
            get
            {
                // Cached after the first computation. An empty result would be recomputed on every
                // call.
                if (string.IsNullOrEmpty(exeDirectory))
                {
                    // Нужно определять именно как Assembly.GetExecutingAssembly(),
                    // чтобы в консольном приложении он возвращал путь, куда запущено приложение.
                    exeDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                }

                return exeDirectory;
            }
        }
        
        /// <summary>
        /// Путь к директории с конфигурациоными файлами.
        /// </summary>
        public static string GetConfigDirectory { get { return Path.Combine(GetExeDirectory, ConfigDirName); } }

        /// <summary>
        /// Путь к директории с GPO-отчетами.
        /// </summary>
        public static string GetGPOReportsDirectoryDirectory
        { 
            // Reading this property creates the folder when it is missing, so the getter has a
            // side effect on disk.
            get {
				string gpoReportsDir = Path.Combine(GetExeDirectory, GPODirName);

				if (!Directory.Exists(gpoReportsDir))
				{
					Directory.CreateDirectory(gpoReportsDir);
				}

				return gpoReportsDir;
			}
        }

        /// <summary>
        /// Путь к директории с конфигурационными файлами настройки свойств атрибутов.
        /// </summary>
        public static string GetPropertyFilesDirectory { get { return Path.Combine(GetConfigDirectory, PropertyFilesDirName); } }

        /// <summary>
        /// Путь к директории с конфигурационными файлами настройки свойств атрибутов по умолчанию.
        /// </summary>
        public static string GetDefaultPropertyFilesDirectory { get { return Path.Combine(GetExeDirectory, DefaultPropertyFilesDirName); } }

        /// <summary>
        /// Путь к директории с конфигурационными файлами настройки колонок.
        /// </summary>
        public static string GetColumnsDirectory { get { return Path.Combine(GetConfigDirectory, ColumnsDirName); } }

        /// <summary>
        /// Путь к директории с конфигурационными файлами настройки колонок по умолчанию.
        /// </summary>
        public static string GetDefaultColumnsDirectory { get { return Path.Combine(GetExeDirectory, DefaultColumnsDirName); } }

        /// <summary>
        /// Путь к директории с конфигурационными файлами создания объектов в AD.
        /// </summary>
        public static string GetADObjectsCreateTemplateDirectory { get { return Path.Combine(GetConfigDirectory, ADObjectsCreateTemplateDirName); } }

        /// <summary>
        /// Путь к директории с конфигурационными файлами создания объектов в AD по умолчанию.
        /// </summary>
        public static string GetDefaultADObjectsCreateTemplateDirectory { get { return Path.Combine(GetExeDirectory, DefaultADObjectsCreateTemplateDirName); } }

        /// <summary>
        /// Путь к файлу с конфигурацией доменов.
        /// </summary>
        public static string GetDomainSettingsFilePath { get { return Path.Combine(GetConfigDirectory, DomainSettingsFileName); } }

        /// <summary>
        /// Путь к файлу с кодами стран.
        /// </summary>
        public static string GetCountryCodesFilePath { get { return Path.Combine(GetConfigDirectory, CountryCodesFileName); } }

        /// <summary>
        /// Путь к файлу с mapping'ом.
        /// </summary>
        public static string GetLdapMapFilePath { get { return Path.Combine(GetConfigDirectory, String.Format(@"config\ColumnsMap.xml", GeneralLanguages.eCultures.GetCultureInfo().TwoLetterISOLanguageName).Replace('\\', Path.DirectorySeparatorChar)); } }

        /// <summary>
        /// Путь к файлу с общими настройками.
        /// </summary>
        public static string GetADMgmtSettingsFilePath { get { return Path.Combine(GetConfigDirectory, ADMgmtSettingsFileName); } }

        /// <summary>
        /// Путь к файлу с конфигурацией почтового сервера.
        /// </summary>
        public static string GetMailServerConfigurationFilePath { get { return Path.Combine(GetConfigDirectory, MailServerConfigurationFileName); } }

        /// <summary>
        /// Путь к файлу с настройками поиска.
        /// </summary>
        public static string GetSearchSettingsFilePath { get { return Path.Combine(GetConfigDirectory, SearchSettingsFileName); } }

        /// <summary>
        /// Путь к файлу с настройками поиска по умолчанию.
        /// </summary>
        public static string GetDefaultSearchSettingsFilePath { get { return Path.Combine(GetExeDirectory, DefaultSearchSettingsFileName); } }

        /// <summary>
        /// Путь к файлу с шаблонами сообщений.
        /// </summary>
        public static string GetMailContentFilePath { get { return Path.Combine(GetConfigDirectory, MailContentSettingsFileName); } }

        /// <summary>
        /// Путь к файлу с шаблонами сообщений по умолчанию.
        /// </summary>
        public static string GetDefaultMailContentFilePath { get { return Path.Combine(GetExeDirectory, DefaultMailContentSettingsFileName); } }

        /// <summary>
        /// Путь к файлу с настройками макросов.
        /// </summary>
        public static string GetMacroManagementFilePath { get { return Path.Combine(GetConfigDirectory, MacroMgmtFileName); } }

        /// <summary>
        /// Путь к файлу с настройками макросов по умолчанию.
        /// </summary>
        public static string GetDefaultMacroManagementFilePath { get { return Path.Combine(GetExeDirectory, DefaultMacroManagementFileName); } }

        /// <summary>
        /// Путь к файлу с действиями макросов.
        /// </summary>
        public static string GetMacroActionsFilePath { get { return Path.Combine(GetExeDirectory, MacroActionsFileName); } }

        /// <summary>
        /// Путь к файлу с действиями макросов по умолчанию.
        /// </summary>
        public static string GetDefaultMacroActionsFilePath { get { return Path.Combine(GetExeDirectory, DefaultMacroActionsFileName); } }

		/// <summary>
		/// Путь к файлу с лицензиями.
		/// </summary>
		public static string GetLicenseFilePath {
			get { 
				// Licenses are read from default-config, not config:
				// <exe>/default-config/licenses.xml.
				return Path.Combine (GetExeDirectory, LicensesXmlFileName);
			}
		}

        /// <summary>
        /// Словарь для перевода кодов стран (RU, UA, NL и.т.д.) на две-буквенные коды (ru, uk, nl и.т.д.).
        /// </summary>
        public static Dictionary<string, string> CountryCodesMapping
        {
            get
            {
                // Filled once on first use, then the same instance is returned every time.
                if (countryCodesMapping == null)
                {
                    // Dictionary.Add throws on a duplicate key, so each country code may appear
                    // only once in the list below.
                    countryCodesMapping = new Dictionary<string, string>();

                    // Keys are upper-case two-letter country codes, and the default comparer is
                    // case-sensitive, so a lower-case key such as "ru" is not found. The indexer
                    // throws for any code not listed; TryGetValue avoids that.
                    countryCodesMapping.Add("AD", "ca");
                    countryCodesMapping.Add("AE", "ar");
                    countryCodesMapping.Add("AF", "fa");
                    countryCodesMapping.Add("AG", "en");
                    countryCodesMapping.Add("AI", "en");
                    countryCodesMapping.Add("AL", "sq");
                    countryCodesMapping.Add("AM", "hy");
                    countryCodesMapping.Add("AO", "pt");
                    countryCodesMapping.Add("AQ", "en");
                    countryCodesMapping.Add("AR", "es");
                    countryCodesMapping.Add("AS", "ja");
                    countryCodesMapping.Add("AT", "de");
                    countryCodesMapping.Add("AU", "en");
                    countryCodesMapping.Add("AW", "en");
                    countryCodesMapping.Add("AX", "sv");
                    countryCodesMapping.Add("AZ", "az");
                    countryCodesMapping.Add("BA", "bs");
                    countryCodesMapping.Add("BB", "en");
                    countryCodesMapping.Add("BD", "bn");
                    countryCodesMapping.Add("BE", "nl");
                    countryCodesMapping.Add("BF", "fr");
                    countryCodesMapping.Add("BG", "bg");
                    countryCodesMapping.Add("BH", "ar");
                    countryCodesMapping.Add("BI", "rn");
                    countryCodesMapping.Add("BJ", "fr");
                    countryCodesMapping.Add("BL", "fr");
                    countryCodesMapping.Add("BM", "en");
                    countryCodesMapping.Add("BN", "ms");
                    countryCodesMapping.Add("BO", "es");
                    countryCodesMapping.Add("BQ", "nl");
                    countryCodesMapping.Add("BR", "pt");
                    countryCodesMapping.Add("BS", "en");
                    countryCodesMapping.Add("BT", "dz");
                    countryCodesMapping.Add("BV", "no");
                    countryCodesMapping.Add("BW", "en");
                    countryCodesMapping.Add("BY", "be");
                    countryCodesMapping.Add("BZ", "en");
                    countryCodesMapping.Add("CA", "en");
                    countryCodesMapping.Add("CC", "ms");
                    countryCodesMapping.Add("CD", "fr");
                    countryCodesMapping.Add("CF", "fr");
                    countryCodesMapping.Add("CG", "fr");
                    countryCodesMapping.Add("CH", "de");
                    countryCodesMapping.Add("CI", "fr");
                    countryCodesMapping.Add("CK", "en");
                    countryCodesMapping.Add("CL", "es");
                    countryCodesMapping.Add("CM", "fr");
                    countryCodesMapping.Add("CN", "zh");
                    countryCodesMapping.Add("CO", "es");
                    countryCodesMapping.Add("CR", "es");
                    countryCodesMapping.Add("CU", "es");
                    countryCodesMapping.Add("CV", "pt");
                    countryCodesMapping.Add("CW", "en");
                    countryCodesMapping.Add("CX", "en");
                    countryCodesMapping.Add("CY", "el");
                    countryCodesMapping.Add("CZ", "cs");
                    countryCodesMapping.Add("DE", "de");
                    countryCodesMapping.Add("DJ", "so");
                    countryCodesMapping.Add("DK", "da");
                    countryCodesMapping.Add("DM", "en");
                    countryCodesMapping.Add("DO", "es");
                    countryCodesMapping.Add("DZ", "ar");
                    countryCodesMapping.Add("EC", "es");
                    countryCodesMapping.Add("EE", "et");
                    countryCodesMapping.Add("EG", "ar");
                    countryCodesMapping.Add("EH", "ar");
                    countryCodesMapping.Add("ER", "ti");
                    countryCodesMapping.Add("ES", "es");
                    countryCodesMapping.Add("ET", "am");
                    countryCodesMapping.Add("FI", "fi");
                    countryCodesMapping.Add("FJ", "hi");
                    countryCodesMapping.Add("FK", "en");
                    countryCodesMapping.Add("FM", "en");
                    countryCodesMapping.Add("FO", "fo");
                    countryCodesMapping.Add("FR", "fr");
                    countryCodesMapping.Add("GA", "fr");
                    countryCodesMapping.Add("GB", "en");
                    countryCodesMapping.Add("GD", "en");
                    countryCodesMapping.Add("GE", "ka");
                    countryCodesMapping.Add("GF", "fr");
                    countryCodesMapping.Add("GG", "en");
                    countryCodesMapping.Add("GH", "en");
                    countryCodesMapping.Add("GI", "en");
                    countryCodesMapping.Add("GL", "kl");
                    countryCodesMapping.Add("GM", "en");
                    countryCodesMapping.Add("GN", "fr");
                    countryCodesMapping.Add("GP", "fr");
                    countryCodesMapping.Add("GQ", "es");
                    countryCodesMapping.Add("GR", "el");
                    countryCodesMapping.Add("GS", "en");
                    countryCodesMapping.Add("GT", "es");
                    countryCodesMapping.Add("GU", "en");
                    countryCodesMapping.Add("GW", "pt");
                    countryCodesMapping.Add("GY", "en");
                    countryCodesMapping.Add("HK", "zh");
                    countryCodesMapping.Add("HM", "en");
                    countryCodesMapping.Add("HN", "es");
                    countryCodesMapping.Add("HR", "hr");
                    countryCodesMapping.Add("HT", "fr");
                    countryCodesMapping.Add("HU", "hu");
                    countryCodesMapping.Add("ID", "id");
                    countryCodesMapping.Add("IE", "en");
                    countryCodesMapping.Add("IL", "be");
                    countryCodesMapping.Add("IM", "en");
                    countryCodesMapping.Add("IN", "hi");
                    countryCodesMapping.Add("IO", "en");
                    countryCodesMapping.Add("IQ", "ar");
                    countryCodesMapping.Add("IR", "fa");
                    countryCodesMapping.Add("IS", "is");
                    countryCodesMapping.Add("IT", "it");
                    countryCodesMapping.Add("JE", "fr");
                    countryCodesMapping.Add("JM", "en");
                    countryCodesMapping.Add("JO", "ar");
                    countryCodesMapping.Add("JP", "ja");
                    countryCodesMapping.Add("KE", "sw");
                    countryCodesMapping.Add("KG", "ky");
                    countryCodesMapping.Add("KH", "mn");
                    countryCodesMapping.Add("KI", "en");
                    countryCodesMapping.Add("KM", "ar");
                    countryCodesMapping.Add("KN", "en");
                    countryCodesMapping.Add("KP", "ko");
                    countryCodesMapping.Add("KR", "ko");
                    countryCodesMapping.Add("KW", "ar");
                    countryCodesMapping.Add("KY", "en");
                    countryCodesMapping.Add("KZ", "kk");
                    countryCodesMapping.Add("LA", "lo");
                    countryCodesMapping.Add("LB", "ar");
                    countryCodesMapping.Add("LC", "en");
                    countryCodesMapping.Add("LI", "de");
                    countryCodesMapping.Add("LK", "si");
                    countryCodesMapping.Add("LR", "en");
                    countryCodesMapping.Add("LS", "en");
                    countryCodesMapping.Add("LT", "lt");
                    countryCodesMapping.Add("LU", "fr");
                    countryCodesMapping.Add("LV", "lv");
                    countryCodesMapping.Add("LY", "ar");
                    countryCodesMapping.Add("MA", "ar");
                    countryCodesMapping.Add("MC", "fr");
                    countryCodesMapping.Add("MD", "ro");
                    countryCodesMapping.Add("ME", "sr");
                    countryCodesMapping.Add("MF", "fr");
                    countryCodesMapping.Add("MG", "fr");
                    countryCodesMapping.Add("MH", "en");
                    countryCodesMapping.Add("MK", "mk");
                    countryCodesMapping.Add("ML", "fr");
                    countryCodesMapping.Add("MM", "my");
                    countryCodesMapping.Add("MN", "mn");
                    countryCodesMapping.Add("MO", "zh");
                    countryCodesMapping.Add("MP", "en");
                    countryCodesMapping.Add("MQ", "fr");
                    countryCodesMapping.Add("MR", "ar");
                    countryCodesMapping.Add("MS", "en");
                    countryCodesMapping.Add("MT", "mt");
                    countryCodesMapping.Add("MU", "en");
                    countryCodesMapping.Add("MV", "dv");
                    countryCodesMapping.Add("MW", "en");
                    countryCodesMapping.Add("MX", "es");
                    countryCodesMapping.Add("MY", "ms");
                    countryCodesMapping.Add("MZ", "pt");
                    countryCodesMapping.Add("NA", "en");
                    countryCodesMapping.Add("NC", "fr");
                    countryCodesMapping.Add("NE", "fr");
                    countryCodesMapping.Add("NF", "en");
                    countryCodesMapping.Add("NG", "ha");
                    countryCodesMapping.Add("NI", "es");
                    countryCodesMapping.Add("NL", "nl");
                    countryCodesMapping.Add("NO", "no");
                    countryCodesMapping.Add("NP", "ne");
                    countryCodesMapping.Add("NR", "na");
                    countryCodesMapping.Add("NU", "niu");
                    countryCodesMapping.Add("NZ", "mi");
                    countryCodesMapping.Add("OM", "ar");
                    countryCodesMapping.Add("PA", "es");
                    countryCodesMapping.Add("PE", "es");
                    countryCodesMapping.Add("PF", "fr");
                    countryCodesMapping.Add("PG", "en");
                    countryCodesMapping.Add("PH", "en");
                    countryCodesMapping.Add("PK", "en");
                    countryCodesMapping.Add("PL", "pl");
                    countryCodesMapping.Add("PM", "fr");
                    countryCodesMapping.Add("PN", "en");
                    countryCodesMapping.Add("PR", "es");
                    countryCodesMapping.Add("PS", "ar");
                    countryCodesMapping.Add("PT", "pt");
                    countryCodesMapping.Add("PW", "pau");
                    countryCodesMapping.Add("PY", "es");
                    countryCodesMapping.Add("QA", "ar");
                    countryCodesMapping.Add("RE", "fr");
                    countryCodesMapping.Add("RO", "ro");
                    countryCodesMapping.Add("RS", "sr");
                    countryCodesMapping.Add("RU", "ru");
                    countryCodesMapping.Add("RW", "rw");
                    countryCodesMapping.Add("SA", "ar");
                    countryCodesMapping.Add("SB", "en");
                    countryCodesMapping.Add("SC", "en");
                    countryCodesMapping.Add("SD", "ar");
                    countryCodesMapping.Add("SE", "sv");
                    countryCodesMapping.Add("SG", "en");
                    countryCodesMapping.Add("SH", "en");
                    countryCodesMapping.Add("SJ", "no");
                    countryCodesMapping.Add("SK", "sk");
                    countryCodesMapping.Add("SL", "en");
                    countryCodesMapping.Add("SM", "ca");
                    countryCodesMapping.Add("SN", "fr");
                    countryCodesMapping.Add("SO", "so");
                    countryCodesMapping.Add("SR", "nl");
                    countryCodesMapping.Add("SS", "en");
                    countryCodesMapping.Add("ST", "pot");
                    countryCodesMapping.Add("SV", "es");
                    countryCodesMapping.Add("SX", "nl");
                    countryCodesMapping.Add("SY", "ar");
                    countryCodesMapping.Add("SZ", "en");
                    countryCodesMapping.Add("TC", "en");
                    countryCodesMapping.Add("TD", "fr");
                    countryCodesMapping.Add("TF", "fr");
                    countryCodesMapping.Add("TG", "fr");
                    countryCodesMapping.Add("TH", "th");
                    countryCodesMapping.Add("TJ", "tg");
                    countryCodesMapping.Add("TK", "tko");
                    countryCodesMapping.Add("TL", "pt");
                    countryCodesMapping.Add("TM", "tk");
                    countryCodesMapping.Add("TN", "ar");
                    countryCodesMapping.Add("TO", "tog");
                    countryCodesMapping.Add("TR", "ru");
                    countryCodesMapping.Add("TT", "en");
                    countryCodesMapping.Add("TV", "tvl");
                    countryCodesMapping.Add("TW", "sia");
                    countryCodesMapping.Add("TZ", "sw");
                    countryCodesMapping.Add("UA", "uk");
                    countryCodesMapping.Add("UG", "en");
                    countryCodesMapping.Add("UM", "en");
                    countryCodesMapping.Add("US", "en");
                    countryCodesMapping.Add("UY", "es");
                    countryCodesMapping.Add("UZ", "uz");
                    countryCodesMapping.Add("VA", "it");
                    countryCodesMapping.Add("VC", "en");
                    countryCodesMapping.Add("VE", "es");
                    countryCodesMapping.Add("VG", "en");
                    countryCodesMapping.Add("VI", "en");
                    countryCodesMapping.Add("VN", "vi");
                    countryCodesMapping.Add("VU", "bi");
                    countryCodesMapping.Add("WF", "wls");
                    countryCodesMapping.Add("WS", "sm");
                    countryCodesMapping.Add("XK", "sq");
                    countryCodesMapping.Add("YE", "ar");
                    countryCodesMapping.Add("YT", "fr");
                    countryCodesMapping.Add("ZA", "en");
                    countryCodesMapping.Add("ZM", "en");
                    countryCodesMapping.Add("ZW", "en");
                }

                return countryCodesMapping;
            }
        }

        /// <summary>
        /// Путь к директории с конфигурационными файлами домена.
        /// </summary>
        /// <param name="domainName">Имя домена.</param>
        /// <returns>Возвращает путь к директории с конфигурационными файлами домена.</returns>
        public static string GetDomainConfigFolder(string domainName)
        {
            // For domain corp this is <exe>/config/corp. An empty domainName returns the config
            // folder itself, and a rooted one replaces the base entirely, as Path.Combine does.
            return Path.Combine(GetConfigDirectory, domainName);
        }

        /// <summary>
        /// Путь к директории с файлами задачи расписания
        /// </summary>
        /// <param name="domainName">Имя домена</param>
        /// <returns>Возвращает путь к директории с файлами задачи расписания задачи</returns>
        public static string GetSchedulesFolder(string domainName)
        {
            // For domain corp this is <exe>/config/corp/schedules.
            return Path.Combine(GetConfigDirectory, domainName, ScheduleFolderName);
        }

        /// <summary>
        /// Путь к файлу с настройками сервиса
        /// </summary>
        public static string ServiceSettingsXmlFilePath
        {
            get{
                // Schedulerport takes its port from this file, <exe>/config/config.xml.
                return Path.Combine(GetConfigDirectory, @"config.xml");
            }
        }

        /// <summary>
        /// Путь к исполняемому файлу Windows-сервиса
        /// </summary>
        public static string WindowsServiceExecutablePath
        {
            get
            {
                // The service executable is expected inside the config folder, not beside this
                // assembly.
                return Path.Combine(GetConfigDirectory, @"ADMgmt.WinService.exe");
            }
        }
    }
}
