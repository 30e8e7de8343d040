/*
 * Implements IWebProxy by reading the proxy host, port and credentials from appSettings on each
 * call. Every destination goes through that single proxy because no host is bypassed.
 */
using System;
using System.Configuration;
using System.Net;

namespace TellaVo
{
    public class Helper_Proxy : IWebProxy
    {
        public ICredentials Credentials
        {
            get {
                string domain;
                ICredentials result;
                string UserProxy = ConfigurationManager.AppSettings["UserProxy"];
                string PassProxy = ConfigurationManager.AppSettings["PassProxy"];
                string DomainProxy = ConfigurationManager.AppSettings["DomainProxy"];

                if (String.IsNullOrEmpty(DomainProxy))
                {
                    result = new NetworkCredential(UserProxy, PassProxy);
                    return result;
                }
                else
                {
                    domain = DomainProxy;
                }

                result = new NetworkCredential(UserProxy, PassProxy, domain);

                return result;
            }
            // Assigned values are discarded, so the credentials are always rebuilt from
            // configuration.
            set {
                
            }
        }

        public Uri GetProxy(Uri destination)
        {
            string HostProxy = ConfigurationManager.AppSettings["HostProxy"];
            string PortProxy = ConfigurationManager.AppSettings["PortProxy"];

            string URI = PortProxy.Equals(string.Empty) ? "http://" + HostProxy : "http://" + HostProxy + ":" + PortProxy;

            return new Uri(URI);
        }

        /// <summary>
        /// Returning false sends every host, local ones included, through the proxy.
        /// </summary>
        public bool IsBypassed(Uri host)
        {
            return false;
        }
    }
}
