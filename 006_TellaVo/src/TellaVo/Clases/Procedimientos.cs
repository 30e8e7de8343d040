/*
 * Calls two stored procedures through Conexion: one stores a request's XML and extra parameters,
 * the other returns a document's state.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace TellaVo.Clases
{
    public class Procedimientos
    {


        internal static void Sp_DocumentoEmisionInsertar(SoapRequest _Request)
        {
            Conexion conexion = new Conexion();

            try
            {

                // EXEC with named arguments binds each procedure parameter to the SqlParameter of
                // the same name, so the values travel as parameters rather than as SQL text.
                var strQuery = "Exec Dbo.Sp_DocumentoEmisionInsertar @vchXmlFactura=@vchXmlFactura,@vchXmlParametros =@vchXmlParametros";
                // A null property becomes an empty string because SqlClient treats a parameter
                // whose Value is null as not supplied.
                SqlParameter[] parametros =
                {
                    new SqlParameter("@vchXmlFactura", (object)_Request.Xml_peticion ?? string.Empty),
                    new SqlParameter("@vchXmlParametros", (object)_Request.Xml_parametros_adicionales ?? string.Empty)
                };
                conexion.ExecuteNonQuery(strQuery, parametros);
            }
            catch (Exception ex)
            {
                // Conexion already rethrows as ArgumentException, so this wraps that message a
                // second time, again keeping only the message.
                throw new ArgumentException(ex.Message);
            }
        }

        internal static DataTable Sp_DocumentoConsulta(string NitEmisor,string TipoDoc,string NumDoc)
        {
            Conexion conexion = new Conexion();

            try
            {

                var strQuery = "Exec Dbo.Sp_DocumentoConsultaEstado @nitEmisor=@nitEmisor,@tipoDoc=@tipoDoc,@numDoc=@numDoc";
                SqlParameter[] parametros =
                {
                    new SqlParameter("@nitEmisor", NitEmisor ?? string.Empty),
                    new SqlParameter("@tipoDoc", TipoDoc ?? string.Empty),
                    new SqlParameter("@numDoc", NumDoc ?? string.Empty)
                };
                // Returns the first result set of the procedure, however many rows it holds.
                DataTable dt =conexion.ExecuteQuery(strQuery, parametros);
                return dt;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }



    }
}
