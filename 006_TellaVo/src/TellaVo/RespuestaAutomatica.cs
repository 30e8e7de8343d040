/*
 * Fixed XML replies for a successful document submission and a successful status query, plus an
 * enum choosing whether an XSLT transformation targets requests or responses.
 */
namespace TellaVo
{
    public static class RespuestaAutomatica
    {
        /// <summary>
        /// Reports error "ok" and result_code 1 with empty observations.
        /// </summary>
        public const string RESPUESTA_ENVIO_DOCUMENTO_EXITOSA = "<respuesta><zenrilin><error>ok</error></zenrilin><respuesta_facturador><result_code>1</result_code><result_message>Documento XML generado correctamente</result_message><result_observations/></respuesta_facturador></respuesta>";
        /// <summary>
        /// Same envelope as the submission reply, adding authorization number, URL, observations
        /// and access code, each set to the same fixed text.
        /// </summary>
        public const string RESPUESTA_ESTADO_DOCUMENTO_EXITOSA = "<respuesta><zenrilin><error>ok</error></zenrilin><respuesta_facturador><result_code>1</result_code><result_message>Documento XML generado correctamente</result_message><result_authorization_number>XML generado</result_authorization_number><result_url>XML generado</result_url><result_observations>XML generado</result_observations><result_access_code>XML generado</result_access_code></respuesta_facturador></respuesta>";
    }

    public enum TipoXsltTransformation
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no member.
        /// </summary>
        Requests = 1,
        Responses = 2
    }

}
