/*
 * Turns a JSON array of stage objects from a REST response into status entries.
 * getValidacionLineaTiempo parses the response body and looks at each stage object. If the
 * object's current stage has metadata, the method picks a status code and a message from two
 * names: the stage name and the current-stage name. It adds that result as an EtapasCicloVida to
 * the caller's dictionary, keyed by the stage constant. It then returns the same response object
 * with its Content replaced by the last message set, so the caller gets both the dictionary and a
 * text result. The dictionary must not already hold any key this array produces, because
 * Dictionary.Add throws on a duplicate key.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using TellaVo._Code.Colombia.Facture;
using Newtonsoft.Json;
using log4net;
using Newtonsoft.Json.Linq;
using System.Net.Http.Formatting;
using PLColab.Client;
using System.Web;
using System.Security.Cryptography.X509Certificates;

namespace TellaVo
{
    public partial class ProcesarPeticiones_Innapsis
    {
        /// <summary>
        /// Fills dicEstadosEmision in place and returns the response it was given, after
        /// overwriting its Content. The old body is read first, so it is lost once the method
        /// returns.
        /// </summary>
        private static RestSharp.IRestResponse getValidacionLineaTiempo(RestSharp.IRestResponse response, ref Dictionary<string, EtapasCicloVida> dicEstadosEmision)
        {
            // Starts empty and is overwritten, not appended to, on every matched case. If no
            // element matches, Content ends up as an empty string. With stages DELIVER then
            // ACCEPTANCE, only the ACCEPTANCE message survives.
            string strMensajePasoLinea = "";
            var content = response.Content;
            // Throws if the body is not a JSON array, for example when the service returns a
            // single error object.
            JArray jsonObject = JArray.Parse(content);
            // Children<JObject>() yields only object elements, so a number or string inside the
            // array is passed over.
            foreach (dynamic data_jsonObject in jsonObject.Children<JObject>())
            {
                // A missing name gives null through the dynamic JObject, and the ToUpper call
                // below would then throw NullReferenceException.
                string strNombreEtapa = data_jsonObject.name;

                // Stages whose current stage has no metadata add nothing to the dictionary and
                // leave the message unchanged.
                if (contiene_propiedad(jsonObject: data_jsonObject.currentStage, propiedad: "metadata"))
                {
                    string strEtapaActual = data_jsonObject.currentStage.name;

                    // The stage name is upper-cased before matching, while the current-stage name
                    // in each inner switch is compared exactly as received.
                    switch (strNombreEtapa.ToUpper())
                    {
                        case REVOKE:

                            switch (strEtapaActual)
                            {
                                //Issued            
                                case ISSUED:

                                    strMensajePasoLinea = "\r\nRevocación: Documento Emitido. ";
                                    // Two array elements with the same stage name would reach Add
                                    // twice for one key, and the second call throws
                                    // ArgumentException.
                                    dicEstadosEmision.Add(REVOKE, new EtapasCicloVida(EMITIDO, strMensajePasoLinea));

                                    break;
                                case REVOKED: //Rejected
                                    strMensajePasoLinea = "\r\nRevocación: Documento rechazado. ";
                                    dicEstadosEmision.Add(REVOKE, new EtapasCicloVida(RECHAZADO, strMensajePasoLinea));
                                    break;
                                default:
                                    strMensajePasoLinea = "\r\nRevocación: Sin respuesta. ";
                                    dicEstadosEmision.Add(REVOKE, new EtapasCicloVida(SINRESPUESTA, strMensajePasoLinea));
                                    break;
                            }

                            break;
                        case DELIVER:
                            switch (strEtapaActual)
                            {
                                case DELIVERED:

                                    strMensajePasoLinea = "\r\nEntrega DIAN: Entregado Dian. ";
                                    // A successful delivery is stored with the literal code "1"
                                    // rather than a named constant. DELIVERED and RECEIVED share
                                    // that code and differ only in the message text.
                                    dicEstadosEmision.Add(DELIVER, new EtapasCicloVida("1", strMensajePasoLinea));

                                    break;
                                case RECEIVED:
                                    strMensajePasoLinea = "\r\nEntrega DIAN: Recibido Dian. ";
                                    dicEstadosEmision.Add(DELIVER, new EtapasCicloVida("1", strMensajePasoLinea));
                                    break;
                                default:
                                    strMensajePasoLinea = "\r\nEntrega DIAN: Sin respuesta. ";
                                    dicEstadosEmision.Add(DELIVER, new EtapasCicloVida(SINRESPUESTA, strMensajePasoLinea));
                                    break;
                            }
                            break;
                        case DIANSTATUSES:

                            switch (strEtapaActual)
                            {
                                case ACCEPTED:

                                    strMensajePasoLinea = "\r\nValidación DIAN: Aceptado Dian. ";
                                    dicEstadosEmision.Add(DIANSTATUSES, new EtapasCicloVida("1", strMensajePasoLinea));

                                    break;
                                case RECEIVED:
                                    strMensajePasoLinea = "\r\nValidación DIAN: Rechazado Dian. ";
                                    dicEstadosEmision.Add(DIANSTATUSES, new EtapasCicloVida(RECHAZADO, strMensajePasoLinea));
                                    break;
                                default:
                                    strMensajePasoLinea = "\r\nValidación DIAN: Sin respuesta. ";
                                    dicEstadosEmision.Add(DIANSTATUSES, new EtapasCicloVida(SINRESPUESTA, strMensajePasoLinea));
                                    break;
                            }

                            break;
                        case ACKNOWLEDGE:
                            switch (strEtapaActual)
                            {
                                //Sent            
                                case SENT:

                                    // SENT is the only current stage treated as a positive result
                                    // here. Every other value falls to the no-response entry.
                                    strMensajePasoLinea = "\r\nRecepción: Documento entregado al sistema de recepción del receptor. ";
                                    dicEstadosEmision.Add(ACKNOWLEDGE, new EtapasCicloVida("1", strMensajePasoLinea));

                                    break;
                                default:
                                    strMensajePasoLinea = "\r\nRecepción: Sin respuesta. ";
                                    dicEstadosEmision.Add(ACKNOWLEDGE, new EtapasCicloVida(SINRESPUESTA, strMensajePasoLinea));
                                    break;
                            }
                            break;
                        case VALIDATION:
                            switch (strEtapaActual)
                            {
                                //Validated        
                                case VALIDATED:

                                    strMensajePasoLinea = "\r\nValidación DIAN: Documento validado por el sistema de recepción. ";

                                    bool blnExitoso = false;
                                    // A missing IsSucessful field reads as null, so blnExitoso
                                    // stays false and the stage is recorded as a failure.
                                    if (data_jsonObject.currentStage.metadata.IsSucessful != null)
                                    {
                                        blnExitoso = data_jsonObject.currentStage.metadata.IsSucessful;
                                    }

                                    if (blnExitoso)
                                    {
                                        dicEstadosEmision.Add(VALIDATION, new EtapasCicloVida("1", strMensajePasoLinea));
                                    }
                                    else
                                    {
                                        // On failure the entry gets code "2" and the service's
                                        // Comments text instead of the prepared message.
                                        // strMensajePasoLinea still holds the "validated" text, so
                                        // Content can report validation while the dictionary holds
                                        // the error.
                                        string error_IsSucessful = data_jsonObject.currentStage.metadata.Comments;

                                        dicEstadosEmision.Add(VALIDATION, new EtapasCicloVida("2", error_IsSucessful));
                                    }


                                    break;
                                default:
                                    strMensajePasoLinea = "\r\nValidación DIAN: Sin respuesta. ";
                                    dicEstadosEmision.Add(VALIDATION, new EtapasCicloVida(SINRESPUESTA, strMensajePasoLinea));
                                    break;
                            }
                            break;
                        case ACCEPTANCE:
                            switch (strEtapaActual)
                            {
                                case ACKNOWLEDGED:
                                    strMensajePasoLinea = "\r\nAceptación Cliente: Recibido por el receptor. ";
                                    // Acknowledged by the receiver is stored with code "0", which
                                    // sets it apart from acceptance ("1") and rejection
                                    // (RECHAZADO).
                                    dicEstadosEmision.Add(ACCEPTANCE, new EtapasCicloVida("0", strMensajePasoLinea));
                                    break;
                                case ACCEPTED:
                                    strMensajePasoLinea = "\r\nAceptación Cliente: Aceptado por el receptor. ";
                                    dicEstadosEmision.Add(ACCEPTANCE, new EtapasCicloVida("1", strMensajePasoLinea));
                                    break;
                                case REJECTED:
                                    strMensajePasoLinea = "\r\nAceptación Cliente: Rechazado por el receptor. ";
                                    dicEstadosEmision.Add(ACCEPTANCE, new EtapasCicloVida(RECHAZADO, strMensajePasoLinea));
                                    break;
                                default:
                                    strMensajePasoLinea = "\r\nAceptación Cliente: Sin respuesta. ";
                                    dicEstadosEmision.Add(ACCEPTANCE, new EtapasCicloVida(SINRESPUESTA, strMensajePasoLinea));
                                    break;
                            }
                            break;
                        // Stage names outside the handled set are skipped. They add no entry and
                        // leave the message unchanged.
                        default:

                            break;
                    }
                }
            }

            // Callers that read response.Content after this call get only the last message, not
            // the original JSON.
            response.Content = strMensajePasoLinea;

            return response;
        }
    }
}
