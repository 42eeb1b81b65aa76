/*
 * Stores and reads a domain's mail server settings as an XML file under the config directory, in a
 * subfolder named by the domain. Save writes each public field as a child element under one root,
 * and Load reads them back by the same static element names. The password goes through
 * PasswordUtil on both paths, and missing elements fall back to defaults when loading.
 */
using GeneralLib.PasswordUtil;
using System;
using System.IO;
using System.Xml.Linq;

namespace CommonLibrary
{
    public class MailServerConfiguration
    {
        /// <summary>
        /// Element names shared by Save and Load, so a file written by one can be read by the
        /// other.
        /// </summary>
        public static readonly string attrHost = StringDecryptor.Decrypt( 39910 );
        public static readonly string attrPort = StringDecryptor.Decrypt( 39922 );
        public static readonly string attrTimeout = StringDecryptor.Decrypt( 39934 );
        public static readonly string attrSender = StringDecryptor.Decrypt( 39952 );
        public static readonly string attrUser = StringDecryptor.Decrypt( 39968 );
        public static readonly string attrPwd = StringDecryptor.Decrypt( 39980 );
        public static readonly string attrSsl = StringDecryptor.Decrypt( 39990 );

        public string HostName;
        public int Port;
        public int TimeOut;
        public string SenderId;
        public string LoginMailId;
        public string LoginPassword;
        public bool EnableSSL;

        /// <summary>
        /// Port stays 0 and EnableSSL stays false unless set; Load relies on these defaults when
        /// parsing fails partway.
        /// </summary>
        public MailServerConfiguration()
        {
            HostName = string.Empty;
            TimeOut = 100;
        }

        /// <summary>
        /// Returns a fixed string on success or the exception's message on failure, so callers must
        /// compare the text rather than catch errors.
        /// </summary>
        public string Save( string domainName )
        {
            string configFile = null;
            string returnValue = string.Empty;
            try
            {
                XElement root = new XElement( StringDecryptor.Decrypt( 39782 ) );
                root.Add( new XElement( attrHost, HostName ) );
                root.Add( new XElement( attrPort, Port ) );
                root.Add( new XElement( attrTimeout, TimeOut ) );
                root.Add( new XElement( attrSender, SenderId ) );
                root.Add( new XElement( attrUser, LoginMailId ) );
                root.Add( new XElement( attrPwd, PasswordUtil.GetEncryptPasswordString( LoginPassword ) ) );
                root.Add( new XElement( attrSsl, EnableSSL ) );
                // The domain folder must already exist, or saving throws and the message is
                // returned.
                configFile = Path.Combine( Path.Combine( CommonVariables.GetConfigDirectory, domainName ), CommonVariables.MailServerConfigurationFileName );
                root.Save( configFile );
                returnValue = StringDecryptor.Decrypt( 39832 );
            }
            catch( Exception e )
            {
                returnValue = e.Message;
            }
            return returnValue;
        }

        public static MailServerConfiguration Load( string domainName )
        {
            MailServerConfiguration config=null;
            string configFile = Path.Combine( Path.Combine( CommonVariables.GetConfigDirectory, domainName ), CommonVariables.MailServerConfigurationFileName );
            // A missing file gives null rather than a default object.
            if( !File.Exists( configFile ) )
                return config;
            config = new MailServerConfiguration();
            // Fields are filled in order, so a parse error keeps earlier values and leaves later
            // ones at constructor defaults. For example, non-numeric Port text keeps the loaded
            // HostName, but TimeOut stays 100.
            try
            {
                XElement mailElement = XElement.Load( configFile );
                config.HostName = ( mailElement.Element( attrHost ) ?? new XElement( attrHost, string.Empty ) ).Value;
                config.Port = Int32.Parse( ( mailElement.Element( attrPort ) ?? new XElement( attrPort, StringDecryptor.Decrypt( 39878 ) ) ).Value );
                config.TimeOut = Int32.Parse( ( mailElement.Element( attrTimeout ) ?? new XElement( attrTimeout, StringDecryptor.Decrypt( 39886 ) ) ).Value );
                config.SenderId = ( mailElement.Element( attrSender ) ?? new XElement( attrSender, string.Empty ) ).Value;
                config.LoginMailId = ( mailElement.Element( attrUser ) ?? new XElement( attrUser, string.Empty ) ).Value;
                config.LoginPassword = PasswordUtil.GetDecryptedPasswordString( ( mailElement.Element( attrPwd ) ?? new XElement( attrPwd, string.Empty ) ).Value );
                config.EnableSSL = bool.Parse( ( mailElement.Element( attrSsl ) ?? new XElement( attrSsl, StringDecryptor.Decrypt( 39896 ) ) ).Value );
            }
            catch( Exception e )
            {
                // The error is only printed, and the partly filled config is still returned.
                Console.WriteLine( e.Message );
            }
            return config;
        }
    }
}
