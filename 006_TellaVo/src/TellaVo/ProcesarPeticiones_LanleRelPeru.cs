/*
 * Routes a request to LanleRel21 or LanleRel2 by the parametros_adicionales/version value and
 * returns that handler's response. Any failure, whether in reading the parameters or in the
 * handler, is rewrapped with the version it reached.
 */
using System;
using System.Xml.Serialization;
using TellaVo.Clases;

namespace TellaVo
{
    /// <summary>
    /// Chooses the LanleRel implementation from parametros_adicionales/version.
    /// </summary>
    public class ProcesarPeticiones_LanleRelPeru
    {
        const string version21 = "2.1";
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            SoapResponse res = new SoapResponse();
            string version = "";

            try
            {
                ClsXMLFile xml = new ClsXMLFile(_Request.Xml_parametros_adicionales);
                string ver = xml.GetValueNodo("parametros_adicionales/version", "");

                // Only "2.1" goes to LanleRel21. Any other value, including a missing node, goes
                // to LanleRel2.
                switch (ver.ToUpper())
                {
                    case "2.1":
                        version = version21;
                        res = LanleRel21.Procesar(_Request);
                        break;

                    default:
                        version = "2.0";
                        res = LanleRel2.Procesar(_Request);
                        break;
                }
                
               
                return res;
            }
            catch (Exception ex)
            {
                // version stays empty if reading the parameters failed before the switch;
                // otherwise it is "2.1" or "2.0", as in "... - TheFacture Versión: 2.0".
                throw new ArgumentException(ex.Message + " - TheFacture Versión: " + version);  
            }
        }
    }
}
