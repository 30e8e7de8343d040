/*
 * Stores one set of credentials and an integration status loaded by SetCredenciales, then turns
 * each request into a remote call and folds the reply into a string of XML fragments, mostly
 * ExisteError, CodigoError and Descripcion. SetCredenciales must run first, because
 * validaCredenciales reads the stored user, password and ruc and, through validaAccesos, the
 * loaded status. When validation does not return "0", its error text is handed back unchanged
 * instead of XML. Several methods count the service codes "95" and "0016" as success when setting
 * the error flag. Serializar is a standalone static helper that turns an object into XML text.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using TellaVo.Clases;

namespace BrasaTo
{
    /// <summary>
    /// COM-visible wrapper over four service clients. Every operation first revalidates the
    /// credentials with a remote call, then sends the request to one client chosen by
    /// estatusruc.fase. Phases "1" and "2" use production, "0" uses the general demo, and
    /// "lanlerel" and "hka" use their own test services.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    class ConnectLanlerel
    {
        /// <summary>
        /// Filled in by SetCredenciales. They are reset to empty when the status lookup reports no
        /// integrations, which makes validaCredenciales fail with its user error.
        /// </summary>
        String user = "";
        String password = "";
        string ruc = "";
        /// <summary>
        /// Status returned by peruadmin faseRUC, null until SetCredenciales runs. Its fase chooses
        /// the client, and its integraciones flag gates validaAccesos.
        /// </summary>
        peruadmin.RespuestaIntegracion estatusruc = null;
        /// <summary>
        /// One client per service, all created in the constructor and reused for every call.
        /// Production serves both phase "1" and phase "2".
        /// </summary>
        produccion.MetodosClient envioproduccion = null;
        demogeneral.MetodosClient enviodemogral = null;
        demolanlerel.MetodosClient enviolanlerel = null;
        demohka.MetodosClient enviohka = null;

        public ConnectLanlerel()
        {
            envioproduccion = new produccion.MetodosClient();
            enviodemogral = new demogeneral.MetodosClient();
            enviolanlerel = new demolanlerel.MetodosClient();
            enviohka = new demohka.MetodosClient();
        }

        /// <summary>
        /// Asks the selected service whether a document exists and reduces the reply to an error
        /// flag, with the code and message joined in Descripcion.
        /// </summary>
        internal string getDocumentStatus(string nomdoc)
        {
            object obt;
            string res = validaCredenciales();
            string respuesta = "";
            if (res == "0")
            {
                if (estatusruc.fase == "1")
                {
                    obt = this.envioproduccion.getDocumentStatus(this.ruc, nomdoc);
                }
                else if (estatusruc.fase == "2")
                {
                    obt = this.envioproduccion.getDocumentStatus(this.ruc, nomdoc);
                }
                else if (estatusruc.fase == "0")
                {
                    obt = this.enviodemogral.getDocumentStatus(this.ruc, nomdoc);
                }
                else {
                    if (estatusruc.fase == "lanlerel")
                        obt = this.enviolanlerel.getDocumentStatus(this.ruc, nomdoc);
                    else
                        if (estatusruc.fase == "hka")
                        obt = this.enviohka.getDocumentStatus(this.ruc, nomdoc);
                    else
                        obt = "ERROR NO HAY ACCESOS";
                }
                // The service returns an untyped object, which is read as an XML node array with
                // the code node first and the message node second.
                XmlNode[] respuestas = (XmlNode[])obt;
                XmlNode nodoCodigo = respuestas[0];
                XmlNode nodoMensaje = respuestas[1];
                string codrespuesta = nodoCodigo.InnerText;
                string mensajeRespuesta = nodoMensaje.InnerText;
                // Two steps. "95" and "0016" map to "0", then anything other than "0" collapses to
                // "1". Example: "0016" becomes "0" and stays "0", "0098" stays "0098" and then
                // becomes "1", and "0" stays "0".
                string existe = codrespuesta.Equals("95") || codrespuesta.Equals("0016") ? "0" : codrespuesta;
                existe = existe.Equals("0") ? "0" : "1";

                // Placeholder {0} is used twice, so CodigoError carries the 0/1 flag and not the
                // service code. The code appears only inside Descripcion, as code-message.
                respuesta = string.Format(@"<ExisteError>{0}</ExisteError><CodigoError>{0}</CodigoError><Descripcion>{1}-{2}</Descripcion>", existe, codrespuesta, mensajeRespuesta);
            }
            else
            {
                respuesta = res;
            }
            return respuesta;
        }

        /// <summary>
        /// Serializes any object with XmlSerializer into a string. Exceptions are swallowed, so the
        /// caller gets whatever text was written before the failure, possibly an empty string. A
        /// null argument also gives an empty string, since GetType throws inside the try.
        /// </summary>
        public static string Serializar(object obj)
        {
            var tretW = new StringWriter();
            XmlTextWriter xmlserializando = null;
            try
            {
                var serializador = new System.Xml.Serialization.XmlSerializer(obj.GetType());
                xmlserializando = new XmlTextWriter(tretW);
                serializador.Serialize(xmlserializando, obj);
            }
            catch (Exception) { }
            finally
            {
                // Closing the StringWriter before ToString keeps the text, because ToString still
                // reads its buffer after Close.
                tretW.Close();
                if (xmlserializando != null)
                {
                    xmlserializando.Close();
                }
            }
            return tretW.ToString();
        }

        /// <summary>
        /// Sends a cancellation (baja) document and turns the returned Cancelacion into XML.
        /// respuesta stays empty only when a service was actually called. An unknown fase returns
        /// its no-access XML at once, and a failed validation passes its error text through.
        /// </summary>
        internal string comunicacion_baja(string docbaja)
        {
            string respuesta = "";
            string res = validaCredenciales();
            // Gives proc a value on every path. It is replaced by the service reply on each path
            // that reaches the formatting block.
            Cancelacion proc = new Cancelacion();
            if (res == "0")
            {
                if (estatusruc.fase == "1")
                {
                    proc = envioproduccion.ComunicacionBaja(ruc, user, password, docbaja);
                }
                else if (estatusruc.fase == "2")
                {
                    proc = envioproduccion.ComunicacionBaja(ruc, user, password, docbaja);
                }
                else if (estatusruc.fase == "0")
                {
                    proc = enviodemogral.ComunicacionBaja(ruc, user, password, docbaja);
                }
                else if (estatusruc.fase == "lanlerel") {
                    proc = enviolanlerel.ComunicacionBaja(ruc, user, password, docbaja);
                }
                else if (estatusruc.fase == "hka") {
                    proc = enviohka.ComunicacionBaja(ruc, user, password, docbaja);
                }
                else
                {
                    respuesta = "NO HAY ACCESOS";
                    respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", "1", "0000", "NO HAY ACCESOS" );
                    return respuesta;
                }
            }
            else
            {
                respuesta = res;
            }
            // Empty here means a service reply is waiting to be formatted. A validation error
            // already sits in respuesta and is returned as is.
            if (respuesta.Equals(""))
            {
                string serie = "";
                string correlativo = "";
                string mensaje = "";
                string codrespuesta = proc.NumeroError;
                // "95" and "0016" count as success for the flag only. NumeroError itself is still
                // printed unchanged in Descripcion.
                if (proc.NumeroError.Equals("95") || proc.NumeroError.Equals("0016"))
                {
                    codrespuesta = "0";
                }
                // When the message holds an "-RA-" marker, the text from the R onward is split
                // into a two-character series and the rest after the next separator. Example:
                // "X-RA-01-5" gives IndexOf 1, start 1+1=2, mensaje "RA-01-5", serie "RA" and
                // correlativo "01-5".
                if (proc.MensajeError.Contains("-RA-"))
                {
                    mensaje = proc.MensajeError;
                    int indexinicial = mensaje.IndexOf("-RA-")+1;
                    mensaje = mensaje.Substring(indexinicial, mensaje.Length - indexinicial);
                    serie = mensaje.Substring(0, 2);
                    correlativo = mensaje.Substring(3, mensaje.Length-3);
                    // {0} is the flag and appears in both ExisteError and CodigoError.
                    // Documment_type receives the series, Documment_id the correlativo, and
                    // Descripcion ends with the trimmed message as the evaluated correlativo.
                    respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{0}</CodigoError>
<Descripcion>{1}-{2}, Correlativo evaluado: {5}</Descripcion>
<Documment_type>{3}</Documment_type>
<Documment_id>{4}</Documment_id>", (!codrespuesta.Equals("0") ? "1" : "0"), proc.NumeroError, proc.MensajeError, serie,correlativo, mensaje);
                }
                else
                {
                    // Without the marker, the type and id elements are emitted empty. The sixth
                    // argument has no placeholder, so string.Format ignores it.
                    respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{0}</CodigoError>
<Descripcion>{1}-{2}</Descripcion>
<Documment_type>{3}</Documment_type>
<Documment_id>{4}</Documment_id>", (!codrespuesta.Equals("0") ? "1" : "0"), proc.NumeroError, proc.MensajeError, "", "", "");
                }
            }
            return respuesta;
        }

        /// <summary>
        /// Returns the raw string from the selected service's DescargaCDR without wrapping it in
        /// XML. An unknown fase yields the plain text "ERROR NO HAY ACCESOS", and a failed
        /// validation yields the validation error.
        /// </summary>
        internal string descargacdr(string nomdoc)
        {
            string respuesta;
            string res = validaCredenciales();
            if (res == "0")
            {
                if (estatusruc.fase == "1")
                {
                    respuesta = envioproduccion.DescargaCDR(ruc, nomdoc);
                }
                else if (estatusruc.fase == "2")
                {
                    respuesta = envioproduccion.DescargaCDR(ruc, nomdoc);
                }
                else if (estatusruc.fase == "0")
                {
                    respuesta = enviodemogral.DescargaCDR(ruc, nomdoc);
                }
                else {
                    if (estatusruc.fase == "lanlerel") {
                        respuesta = enviolanlerel.DescargaCDR(ruc, nomdoc);
                    } else {
                        if (estatusruc.fase == "hka") {
                            respuesta = enviohka.DescargaCDR(ruc, nomdoc);
                        } else {
                            respuesta = "ERROR NO HAY ACCESOS";
                        }
                    }
                }
            }
            else
            {
                respuesta = res;
            }
            return respuesta;
        }
        
        /// <summary>
        /// Same routing and fallbacks as descargacdr, but calls DescargaPDF and passes its reply
        /// through untouched.
        /// </summary>
        internal string descargapdf(string nomdoc)
        {
            string respuesta;
            string res = validaCredenciales();
            if (res == "0")
            {
                if (estatusruc.fase == "1")
                {
                    respuesta = envioproduccion.DescargaPDF(ruc, nomdoc);
                }
                else if (estatusruc.fase == "2")
                {
                    respuesta = envioproduccion.DescargaPDF(ruc, nomdoc);
                }
                else if (estatusruc.fase == "0")
                {
                    respuesta = enviodemogral.DescargaPDF(ruc, nomdoc);
                }
                else {
                    if (estatusruc.fase == "lanlerel") {
                        respuesta = enviolanlerel.DescargaPDF(ruc, nomdoc);
                    } else {
                        if (estatusruc.fase == "hka") {
                            respuesta = enviohka.DescargaPDF(ruc, nomdoc);
                        } else {
                            respuesta = "ERROR NO HAY ACCESOS";
                        }
                    }
                }
            }
            else
            {
                respuesta = res;
            }
            return respuesta;
        }

        

        /// <summary>
        /// Same routing and fallbacks as descargacdr, but calls DescargaXML and returns its reply
        /// as is.
        /// </summary>
        internal string descargaxml(string nomdoc)
        {
            string respuesta;
            string res = validaCredenciales();
            if (res == "0")
            {
                if (estatusruc.fase == "1")
                {
                    respuesta = envioproduccion.DescargaXML(ruc, nomdoc);
                }
                else if (estatusruc.fase == "2")
                {
                    respuesta = envioproduccion.DescargaXML(ruc, nomdoc);
                }
                else if (estatusruc.fase == "0")
                {
                    respuesta = enviodemogral.DescargaXML(ruc, nomdoc);
                }
                else {
                    if (estatusruc.fase == "lanlerel") {
                        respuesta = enviolanlerel.DescargaXML(ruc, nomdoc);
                    } else {
                        if (estatusruc.fase == "hka") {
                            respuesta = enviohka.DescargaXML(ruc, nomdoc);
                        } else {
                            respuesta = "ERROR NO HAY ACCESOS";
                        }
                    }
                }
            }
            else
            {
                respuesta = res;
            }
            return respuesta;
        }

        /// <summary>
        /// Queries the status of a ticket. Each service has its own Proceso type, so the formatting
        /// is repeated per branch. Codes "95" and "0016" are not treated as success here: the flag
        /// is "0" only when NumeroError is exactly "0", and CodigoError carries the raw code.
        /// </summary>
        internal string Estatus(string noticket)
        {
            string respuesta;
            string res = validaCredenciales();
            if (res == "0")
            {
                if (estatusruc.fase == "1")
                {
                    produccion.Proceso proc = envioproduccion.Estatus(ruc, user, password, noticket);
                    respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", (!proc.NumeroError.Equals("0") ? "1" : "0"), proc.NumeroError, proc.MensajeError);
                }
                else if (estatusruc.fase == "2")
                {
                    produccion.Proceso proc = envioproduccion.Estatus(ruc, user, password, noticket);
                    respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", (!proc.NumeroError.Equals("0") ? "1" : "0"), proc.NumeroError, proc.MensajeError);
                }
                else if (estatusruc.fase == "0")
                {
                    demogeneral.Proceso proc = enviodemogral.Estatus(ruc, user, password, noticket);
                    respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", (!proc.NumeroError.Equals("0") ? "1" : "0"), proc.NumeroError, proc.MensajeError);
                }
                else if (estatusruc.fase == "lanlerel"){
                    demolanlerel.Proceso proc = enviolanlerel.Estatus(ruc, user, password, noticket);
                    respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", (!proc.NumeroError.Equals("0") ? "1" : "0"), proc.NumeroError, proc.MensajeError);
                }
                else if (estatusruc.fase == "hka") {
                    demohka.Proceso proc = enviohka.Estatus(ruc, user, password, noticket);
                    respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", (!proc.NumeroError.Equals("0") ? "1" : "0"), proc.NumeroError, proc.MensajeError);
                }
                else
                {
                    respuesta = "NO HAY ACCESOS";
                    respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", "1", "0000", "NO HAY ACCESOS");
                }
            }
            else
            {
                respuesta = res;
            }
            return respuesta;
        }

        /// <summary>
        /// Sends a document's bytes through timbraEnviaTXT32 of the selected service. Phase "0" is
        /// checked before "2" here, but the checks are exclusive, so the order does not change
        /// which client is used.
        /// </summary>
        [ComVisible(true)]
        public string factura_boleta(Byte[] factura_boleta)
        {
            string respuesta = "";
            string res = validaCredenciales();
            RespuestaTimbradoTXT enviodocumento = new RespuestaTimbradoTXT();
            if (res == "0")
            {
                if (estatusruc.fase == "1")
                {
                    enviodocumento = envioproduccion.timbraEnviaTXT32(ruc, user, password, factura_boleta);
                }
                else if (estatusruc.fase == "0")
                {
                    enviodocumento = enviodemogral.timbraEnviaTXT32(ruc, user, password, factura_boleta);
                }
                else if (estatusruc.fase == "2")
                {
                    enviodocumento = envioproduccion.timbraEnviaTXT32(ruc, user, password, factura_boleta);
                }
                else {
                    if (estatusruc.fase == "lanlerel")
                        enviodocumento = enviolanlerel.timbraEnviaTXT32(ruc, user, password, factura_boleta);
                    else {
                        if (estatusruc.fase == "hka")
                            enviodocumento = enviohka.timbraEnviaTXT32(ruc, user, password, factura_boleta);
                        else {
                            respuesta = "NO HAY ACCESOS";
                            // This fallback already sets respuesta, so the formatting block below
                            // is skipped and this fixed text is returned.
                            respuesta = @"<ExisteError>Error</ExisteError>
<CodigoError>0000</CodigoError>
<Descripcion>{NO HAY ACCESOS}</Descripcion>";
                        }
                    }
                }
            }
            else
            {
                respuesta = res;
            }
            // Reached with an empty respuesta only after a service reply. Validation errors and
            // the no-access text bypass this block.
            if (respuesta.Equals(""))
            {
                string codrespuesta = enviodocumento.NumeroError;
                // Example: NumeroError "95" makes codrespuesta "0", so both flags are "0" while
                // Descripcion still begins with "95-".
                if (enviodocumento.NumeroError.Equals("95") || enviodocumento.NumeroError.Equals("0016"))
                {
                    codrespuesta = "0";
                }
                // CodigoError repeats the 0/1 flag. Descripcion pairs the raw code with the text
                // from ErroresLanleRel.obtener_Error, and ErrorOrigen keeps the service message
                // inserted as is.
                respuesta = "<ExisteError>" + (!codrespuesta.Equals("0") ? "1" : "0") + "</ExisteError>\r\n<CodigoError>" + (!codrespuesta.Equals("0") ? "1" : "0") + "</CodigoError>\r\n<Descripcion>" + enviodocumento.NumeroError + "-" + ErroresLanleRel.obtener_Error(enviodocumento.NumeroError, enviodocumento.MensajeError) + "</Descripcion><ErrorOrigen>" + enviodocumento.MensajeError + "</ErrorOrigen>";
            }
            return respuesta;
        }

        /// <summary>
        /// Reports the remaining stamps, with the description text taken from
        /// ErroresLanleRel.obtener_Error.
        /// </summary>
        internal string getTimbresRestantes()
        {
            string respuesta;
            string res = validaCredenciales();
            if (res == "0")
            {
                // The reply carries only the error fields of Timbresrestantes. The flag is "0"
                // only for NumeroError "0", CodigoError holds the raw code, and Descripcion holds
                // just the translated text.
                if (estatusruc.fase == "1")
                {
                    produccion.Timbresrestantes tiemb = envioproduccion.TimbresRestantes(ruc, user, password);
                    respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", (!tiemb.NumeroError.Equals("0") ? "1" : "0"), tiemb.NumeroError, ErroresLanleRel.obtener_Error(tiemb.NumeroError, tiemb.MensajeError));
                }
                else if (estatusruc.fase == "2")
                {
                    produccion.Timbresrestantes tiemb = envioproduccion.TimbresRestantes(ruc, user, password);
                    respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", (!tiemb.NumeroError.Equals("0") ? "1" : "0"), tiemb.NumeroError, ErroresLanleRel.obtener_Error(tiemb.NumeroError, tiemb.MensajeError));
                }
                else if (estatusruc.fase == "0")
                {
                    demogeneral.Timbresrestantes tiemb = enviodemogral.TimbresRestantes(ruc, user, password);
                    respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", (!tiemb.NumeroError.Equals("0") ? "1" : "0"), tiemb.NumeroError, ErroresLanleRel.obtener_Error(tiemb.NumeroError, tiemb.MensajeError));
                }
                else {
                    if (estatusruc.fase == "lanlerel")
                    {
                        demolanlerel.Timbresrestantes tiemb = enviolanlerel.TimbresRestantes(ruc, user, password);
                        respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", (!tiemb.NumeroError.Equals("0") ? "1" : "0"), tiemb.NumeroError, ErroresLanleRel.obtener_Error(tiemb.NumeroError, tiemb.MensajeError));
                    }
                    else {
                        if (estatusruc.fase == "hka")
                        {
                            demohka.Timbresrestantes tiemb = enviohka.TimbresRestantes(ruc, user, password);
                            respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", (!tiemb.NumeroError.Equals("0") ? "1" : "0"), tiemb.NumeroError, ErroresLanleRel.obtener_Error(tiemb.NumeroError, tiemb.MensajeError));
                        }
                        else {
                            respuesta = "NO HAY ACCESOS";
                            respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", "1", "0000", "NO HAY ACCESOS");
                        }
                    }
                }
            }
            else
            {
                respuesta = res;
            }
            return respuesta;
        }

        /// <summary>
        /// Sends a daily summary as bytes through ResumenDiario and formats the reply the same way
        /// as getTimbresRestantes. The flag is "0" only for code "0", the raw code goes in
        /// CodigoError, and the translated text goes in Descripcion.
        /// </summary>
        [ComVisible(true)]
        internal string resumen(Byte[] resumen)
        {
            string respuesta;
            string res = validaCredenciales();
            if (res == "0")
            {
                if (estatusruc.fase == "1")
                {
                    produccion.Resumen recumen = envioproduccion.ResumenDiario(ruc, user, password, resumen);
                    respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", (!recumen.NumeroError.Equals("0") ? "1" : "0"), recumen.NumeroError, ErroresLanleRel.obtener_Error(recumen.NumeroError, recumen.MensajeError));
                }
                else if (estatusruc.fase == "2")
                {
                    produccion.Resumen recumen = envioproduccion.ResumenDiario(ruc, user, password, resumen);
                    respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", (!recumen.NumeroError.Equals("0") ? "1" : "0"), recumen.NumeroError, ErroresLanleRel.obtener_Error(recumen.NumeroError, recumen.MensajeError));
                }
                else if (estatusruc.fase == "0")
                {
                    demogeneral.Resumen recumen = enviodemogral.ResumenDiario(ruc, user, password, resumen);
                    respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", (!recumen.NumeroError.Equals("0") ? "1" : "0"), recumen.NumeroError, ErroresLanleRel.obtener_Error(recumen.NumeroError, recumen.MensajeError));
                }
                else {
                    if (estatusruc.fase == "lanlerel")
                    {
                        demolanlerel.Resumen recumen = enviolanlerel.ResumenDiario(ruc, user, password, resumen);
                        respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", (!recumen.NumeroError.Equals("0") ? "1" : "0"), recumen.NumeroError, ErroresLanleRel.obtener_Error(recumen.NumeroError, recumen.MensajeError));
                    }
                    else {
                        if (estatusruc.fase == "hka")
                        {
                            demohka.Resumen recumen = enviohka.ResumenDiario(ruc, user, password, resumen);
                            respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", (!recumen.NumeroError.Equals("0") ? "1" : "0"), recumen.NumeroError, ErroresLanleRel.obtener_Error(recumen.NumeroError, recumen.MensajeError));
                        }
                        else {
                            respuesta = "NO HAY ACCESOS";
                            respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion>", "1", "0000", "NO HAY ACCESOS");
                        }
                    }
                }
            }
            else
            {
                respuesta = res;
            }
            return respuesta;
        }

        /// <summary>
        /// Sends a retention or perception document. Most phases fill a StampingResult, whose
        /// ErrorCode and ErrorMessage are formatted in the shared block at the end. The hka and
        /// no-access branches set respuesta themselves, so that block is skipped for them.
        /// </summary>
        internal string RetencionPercepcion(Byte[] documento)
        {
            string respuesta = "";
            string res = validaCredenciales();
            StampingResult enviodocumento = new StampingResult();
            if (res == "0")
            {
                if (estatusruc.fase == "1")
                {
                    enviodocumento = envioproduccion.RetencionPercepcion(ruc, user, password, documento);
                }
                else if (estatusruc.fase == "2")
                {
                    enviodocumento = envioproduccion.RetencionPercepcion(ruc, user, password, documento);
                }
                else if (estatusruc.fase == "0")
                {
                    enviodocumento = enviodemogral.RetencionPercepcion(ruc, user, password, documento);
                }
                else {
                    if (estatusruc.fase == "lanlerel")
                        enviodocumento = enviolanlerel.RetencionPercepcion(ruc, user, password, documento);
                    else {
                        if (estatusruc.fase == "hka")
                        {
                            // This branch formats its reply right away with the same rules as the
                            // shared block: "95" and "0016" count as success, and ErrorOrigen
                            // keeps the raw message.
                            var envio = enviohka.ResumenDiario(ruc, user, password, documento);
                            string codrespuesta = envio.NumeroError;
                            if (envio.NumeroError.Equals("95") || envio.NumeroError.Equals("0016"))
                            {
                                codrespuesta = "0";
                            }
                            respuesta = "<ExisteError>" + (!codrespuesta.Equals("0") ? "1" : "0") + "</ExisteError>\r\n<CodigoError>" + (!codrespuesta.Equals("0") ? "1" : "0") + "</CodigoError>\r\n<Descripcion>" + envio.NumeroError + "-" + ErroresLanleRel.obtener_Error(envio.NumeroError, envio.MensajeError) + "</Descripcion><ErrorOrigen>" + envio.MensajeError + "</ErrorOrigen>";
                        }
                        else {
                            respuesta = "NO HAY ACCESOS";
                            // This no-access reply also includes an empty ErrorOrigen element,
                            // matching the shape of the formatted replies.
                            respuesta = string.Format(@"<ExisteError>{0}</ExisteError>
<CodigoError>{1}</CodigoError>
<Descripcion>{2}</Descripcion><ErrorOrigen></ErrorOrigen>", "1", "0000", "NO HAY ACCESOS");
                        }
                    }
                }
            }
            else
            {
                respuesta = res;
            }
            if (respuesta.Equals(""))
            {
                // Example: ErrorCode "0016" gives flag "0" in both ExisteError and CodigoError.
                // Descripcion starts with "0016-", followed by the text from
                // ErroresLanleRel.obtener_Error.
                string codrespuesta = enviodocumento.ErrorCode;
                if (enviodocumento.ErrorCode.Equals("95") || enviodocumento.ErrorCode.Equals("0016"))
                {
                    codrespuesta = "0";
                }
                respuesta = "<ExisteError>" + (!codrespuesta.Equals("0") ? "1" : "0") + "</ExisteError>\r\n<CodigoError>" + (!codrespuesta.Equals("0") ? "1" : "0") + "</CodigoError>\r\n<Descripcion>" + enviodocumento.ErrorCode + "-" + ErroresLanleRel.obtener_Error(enviodocumento.ErrorCode, enviodocumento.ErrorMessage) + "</Descripcion><ErrorOrigen>" + enviodocumento.ErrorMessage + "</ErrorOrigen>";
            }
            return respuesta;
        }        

        /// <summary>
        /// Stores the credentials, asks peruadmin for the status of the ruc and sets fase from
        /// ambiente. When the lookup reports no integrations, the stored credentials are blanked so
        /// later validation fails. Any exception here, including one from the remote lookup, is
        /// replaced by an ArgumentException whose message is a fixed XML text asking to check the
        /// ruc and credentials.
        /// </summary>
        [ComVisible(true)]
        internal void SetCredenciales(string ruc, string usuario, string password, Boolean ambiente)
        {
            try
            {
                this.user = usuario;
                this.ruc = ruc;
                this.password = password;
                estatusruc = (new peruadmin.IntegracionPeru()).faseRUC(ruc);
                if (estatusruc == null || !estatusruc.integraciones)
                {
                    this.user = "";
                    this.ruc = "";
                    this.password = "";
                }
                // Overwrites the phase returned by the lookup: true gives "1" (production) and
                // false gives "0" (general demo). The client used therefore depends on ambiente.
                estatusruc.fase = (ambiente ? "1" : "0");
            }
            catch (Exception e)
            {
                string msjerror = string.Format(@"<respuesta><zenrilin><error>ok</error></zenrilin><respuesta_facturador><ExisteError>1</ExisteError><CodigoError>0000</CodigoError><Descripcion>Favor verificar el RUC y las credenciales.</Descripcion></respuesta_facturador></respuesta>", e.Message);
                throw new ArgumentException(msjerror);
            }
        }

        /// <summary>
        /// Asks the selected service whether the stored ruc, user and password are valid. It
        /// returns false without a remote call when no status is loaded, the status has no
        /// integrations, or the fase is unknown. Any exception is rethrown as an ArgumentException
        /// carrying only the original message.
        /// </summary>
        [ComVisible(true)]
        private Boolean validaAccesos()
        {
            try
            {
                Boolean respuesta;
                if (estatusruc != null && estatusruc.integraciones)
                {
                    if (estatusruc.fase == "0")
                    {
                        respuesta = enviodemogral.validaAccesos(ruc, user, password);
                    }
                    else if (estatusruc.fase == "1")
                    {
                        respuesta = envioproduccion.validaAccesos(ruc, user, password);
                    }
                    else if (estatusruc.fase == "2")
                    {
                        respuesta = envioproduccion.validaAccesos(ruc, user, password);
                    }
                    else {
                        if (estatusruc.fase == "lanlerel")
                        {
                            respuesta = enviolanlerel.validaAccesos(ruc, user, password);
                        }
                        else
                        {
                            if (estatusruc.fase == "hka")
                            {
                                respuesta = enviohka.validaAccesos(ruc, user, password);
                            }
                            else
                                respuesta = false;
                        }
                    }
                }
                else
                {
                    respuesta = false;
                }
                return respuesta;
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }

        /// <summary>
        /// Checks user, then password, then ruc, and makes the remote validaAccesos call only when
        /// all three are present. Returns "0" on success, otherwise an error string. Every
        /// operation compares the result with "0" and returns the string unchanged when it differs.
        /// Nothing is cached, so each operation triggers a fresh remote check.
        /// </summary>
        [ComVisible(true)]
        internal string validaCredenciales()
        {
            string respuesta;
            if (String.IsNullOrEmpty(this.user))
            {
                respuesta = "ERROR: el usuario es incorrecto";
            }
            else if (String.IsNullOrEmpty(this.password))
            {
                respuesta = "ERROR: el password es incorrecto";
            }
            else if (!string.IsNullOrEmpty(this.ruc))
            {

                respuesta = this.validaAccesos() ? "0" : "ERROR: user y/o password no corresponden";
            }
            else
            {
                respuesta = "ERROR: el ruc es incorrecto";
            }
            return respuesta;
        }
    }
}
