using System.Xml;
using System.Data.SqlClient;

namespace PelreNex.Clases
{
    public class FileConfiguration
    {
        
        /// <summary>
        /// Escribe los datos de configuración de la cadena de conexión del archivo App.config o del archivo web.config
        /// </summary>
        /// <param name="ruta">Ruta del archivo</param>
        /// <param name="value">cadena de conexión</param>
        public static void SetConnectionString(string ruta, string value)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);
            // Only the first add element under connectionStrings is changed. If none exists,
            // SelectSingleNode returns null and the next line throws NullReferenceException.
            XmlNode node = doc.SelectSingleNode("//connectionStrings/add/@connectionString");
            node.InnerText = value;
            doc.Save(ruta);
        }

        /// <summary>
        /// Retorna los datos de configuración de la cadena de conexión ConnectionStringBuilder del archivo App.config o del archivo web.config
        /// </summary>
        /// <param name="ruta">Ruta del archivo</param>
        /// <returns>ConnectionStringBuilder</returns>
        public static SqlConnectionStringBuilder GetConnectionString(string ruta)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);
            XmlNode node = doc.SelectSingleNode("//connectionStrings/add/@connectionString");
            string connection = node.InnerText;
            // The builder parses the text, so a malformed connection string throws here rather
            // than when connecting.
            return new SqlConnectionStringBuilder(connection);
        }

        /// <summary>
        /// Escribe los datos de configuración de la cadena de conexión AppSettings del archivo App.config o del archivo web.config
        /// </summary>
        /// <param name="ruta">Ruta del archivo</param>
        /// <param name="appSettingsConfiguration">AppSettingsConfiguration</param>
        public static void SetAppSettings(string ruta, AppSettingsConfiguration appSettingsConfiguration)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);
            // Each key must already exist in the file. This method edits values but never adds
            // missing entries.
            XmlNode nodeUserName = doc.SelectSingleNode("//appSettings/add[@key='PLColab.Api.UserName']/@value");
            nodeUserName.InnerText = appSettingsConfiguration.UserName;

            XmlNode nodePassword = doc.SelectSingleNode("//appSettings/add[@key='PLColab.Api.Password']/@value");
            nodePassword.InnerText = appSettingsConfiguration.Password;

            XmlNode nodeSubscriptionKey = doc.SelectSingleNode("//appSettings/add[@key='PLColab.Api.SubscriptionKey']/@value");
            nodeSubscriptionKey.InnerText = appSettingsConfiguration.SubscriptionKey;

            XmlNode nodeSubscriptionKeyReception = doc.SelectSingleNode("//appSettings/add[@key='PLColab.Api.SubscriptionKeyReception']/@value");
            nodeSubscriptionKeyReception.InnerText = appSettingsConfiguration.SubscriptionKeyReception;

            // The file is written only after all four nodes were found and set, so a missing key
            // leaves it unchanged on disk.
            doc.Save(ruta);
        }

        /// <summary>
        /// Retorna los datos de configuración AppSettings del archivo App.config o del archivo web.config
        /// </summary>
        /// <param name="ruta">Ruta del archivo</param>
        /// <returns>AppSettingsConfiguration</returns>
        public static AppSettingsConfiguration GetAppSettings(string ruta)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);
            XmlNode userNameNode = doc.SelectSingleNode("//appSettings/add[@key='PLColab.Api.UserName']/@value");
            XmlNode passwordNode = doc.SelectSingleNode("//appSettings/add[@key='PLColab.Api.Password']/@value");
            XmlNode subscriptionKeyNode = doc.SelectSingleNode("//appSettings/add[@key='PLColab.Api.SubscriptionKey']/@value");
            XmlNode subscriptionKeyReceptionNode = doc.SelectSingleNode("//appSettings/add[@key='PLColab.Api.SubscriptionKeyReception']/@value");
            // The values are passed in constructor order: user name, password, subscription key,
            // reception key. Any missing key throws before this line.
            return new AppSettingsConfiguration(userNameNode.InnerText, passwordNode.InnerText, subscriptionKeyNode.InnerText, subscriptionKeyReceptionNode.InnerText);
        }

    }
}
