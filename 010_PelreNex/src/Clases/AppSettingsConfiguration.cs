/*
 * Holds the four API credential values that FileConfiguration reads from, and writes to, the
 * appSettings entries of a .config file.
 */
namespace PelreNex.Clases
{
    public class AppSettingsConfiguration
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SubscriptionKey { get; set; }
        public string SubscriptionKeyReception { get; set; }

        /// <summary>
        /// Each value is stored exactly as given; nothing is checked for null or empty.
        /// </summary>
        public AppSettingsConfiguration(string userName, string password, string subscriptionKey, string subscriptionKeyReception)
        {
            UserName = userName;
            Password = password;
            SubscriptionKey = subscriptionKey;
            SubscriptionKeyReception = subscriptionKeyReception;
        }
    }
}
