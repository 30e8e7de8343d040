using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;


namespace WelveLor
{
    #region Disable warnings
#pragma warning disable 0219
#pragma warning disable 0642
#pragma warning disable 0168
#endregion


    public partial class ClsSeguridadServer
    {

        public string VerifVctoXML(string Serie, string CodigoCliente, string NuevoVencimiento, string NombreCliente, string Fecha, string CodAplic, string ResultMd5, out string KeyOut)
        {
            string Resul = string.Empty;

            // ComputeHash reorders its arguments, so the expected hash covers Serie,
            // CodigoCliente, NuevoVencimiento, NombreCliente, Fecha, CodAplic in that order, which
            // differs from the order used for KeyOut below.
            Resul = ComputeHash(NuevoVencimiento, Serie, NombreCliente, CodigoCliente, Fecha, CodAplic);

            // This is an exact ordinal comparison, so a difference in letter case or a null
            // ResultMd5 takes the mismatch branch.
            if (Resul.Equals(ResultMd5))
            {
                KeyOut = FuncMd5.HashParam(NuevoVencimiento, Serie, NombreCliente, CodigoCliente, Fecha, CodAplic);

                // The return value hashes the new expiry with one of two fixed literals, so the
                // caller can tell a match from a mismatch by recomputing both.
                Resul = FuncMd5.HashParam(NuevoVencimiento, "192.168.168.168");
            }
            else
            {
                KeyOut = string.Empty;
                Resul = FuncMd5.HashParam(NuevoVencimiento, "PPXXAAAABBBBSSSSAAAATTTTUUUUNNNN");
            }

            return Resul;
        }

        private string ComputeHash(string param2, string param4, string param1, string param3, string param5, string param6)
        {
            string Resul = FuncMd5.HashParam(param4, param3, param2, param1, param5, param6);

            return Resul;
        }

        public string ReturnVcto(string KEY, uint IntVar, bool local)
        {
            string Resul = string.Empty;

            // These methods only ever set UseXML to true. A true value left by an earlier call
            // keeps the XML path even when the key connects.
            if (local) // En local siempre se busca en el que conecto anteriormente
            {
                // A successful connection is signalled by this exact literal. Otherwise the XML
                // file is used if it exists, and "EX" is returned if it does not.
                if (!Conectar(KEY).Equals("192.168.168.168")) // Si no se conecta a la KEY
                    if (ZImpKey.existXml()) // Pero existe archivo XML
                        ZImpKey.UseXML = true; // LLama a funciones XML
                    else
                        return "EX"; //devuelve error por No existe KEY ni XML
            }
            else
            if (!ConectarNoLocal(KEY).Equals("192.168.168.168")) // Si se busca en el entorno de red y no encuentra KEY
                if (ZImpKey.existXml()) // Busca XML
                    ZImpKey.UseXML = true; // LLama a funciones XML
                else
                    return "EX"; // no existe KEY ni XML

            if (ZImpKey.UseXML) // Si llama a XML
            {
                Resul = ZImpKey.getFromXml(ZImpKey.XMLAppName, "vcto").ToString();
            }
            else // Si existe la KEY
            {
                // The read is keyed by a hash of IntVar's decimal text, for example "5" for IntVar
                // 5, combined with the same literal.
                string md5 = FuncMd5.HashParam(IntVar.ToString(), "192.168.168.168");
                Resul = Get_Variable_String(IntVar, 10, md5, sentinelKey.getLicHandle(), string.Empty);
            }
      
           return Resul;
        }


        public string ReturnVersion(string KEY, uint IntVar, bool local)
        {
            string Resul = string.Empty;

            if (local) // En local siempre se busca en el que conecto anteriormente
            {
                if (!Conectar(KEY).Equals("192.168.168.168")) // Si no se conecta a la KEY
                    if (ZImpKey.existXml()) // Pero existe archivo XML
                        ZImpKey.UseXML = true; // LLama a funciones XML
                    else
                        return "EX"; //devuelve error por No existe KEY ni XML
            }
            else
            if (!ConectarNoLocal(KEY).Equals("192.168.168.168")) // Si se busca en el entorno de red y no encuentra KEY
                if (ZImpKey.existXml()) // Busca XML
                    ZImpKey.UseXML = true; // LLama a funciones XML
                else
                    return "EX"; // no existe KEY ni XML

            if (ZImpKey.UseXML)
                Resul = ZImpKey.getFromXml(ZImpKey.XMLAppName, "version").ToString();
            else
            {
                string md5 = FuncMd5.HashParam(IntVar.ToString(), "192.168.168.168");
                Resul = Get_Variable_String(IntVar, 10, md5, sentinelKey.getLicHandle(), string.Empty);
                Resul = ZImpKey.getVersionApp(Resul, ZImpKey.XMLAppName);
            }
                

            // An empty result or one containing "#" becomes "BDA" on both the XML path and the key
            // path.
            if (!string.IsNullOrEmpty(Resul) && !Resul.Contains("#"))
                Resul = ZImpKey.formatVersion(Resul);
            else
                Resul = "BDA";
            return Resul;
        }

        public string ReturnVersion(string KEY, uint IntVar, bool local, string nombre_app)
        {
            string Resul = string.Empty;

            if (local) // En local siempre se busca en el que conecto anteriormente
            {
                if (!Conectar(KEY).Equals("192.168.168.168")) // Si no se conecta a la KEY
                    if (ZImpKey.existXml()) // Pero existe archivo XML
                        ZImpKey.UseXML = true; // LLama a funciones XML
                    else
                        return "EX"; //devuelve error por No existe KEY ni XML
            }
            else
            if (!ConectarNoLocal(KEY).Equals("192.168.168.168")) // Si se busca en el entorno de red y no encuentra KEY
                if (ZImpKey.existXml()) // Busca XML
                    ZImpKey.UseXML = true; // LLama a funciones XML
                else
                    return "EX"; // no existe KEY ni XML

            if (ZImpKey.UseXML) // Busca en XML
                Resul = ZImpKey.getFromXml(ZImpKey.XMLAppName, "version").ToString();
            else
            {

                string md5 = FuncMd5.HashParam(IntVar.ToString(), "192.168.168.168");
                Resul = Get_Variable_String(IntVar, 10, md5, sentinelKey.getLicHandle(), string.Empty);
                // Only the key path uses nombre_app. The XML path above still reads under
                // XMLAppName.
                Resul = ZImpKey.getVersionApp(Resul, nombre_app);

            }



            if (!string.IsNullOrEmpty(Resul) && !Resul.Contains("#"))
                Resul = ZImpKey.formatVersion(Resul);
            else
                Resul = "BDA";

            

            return Resul;
        }

        public string ReturnLicencias(string KEY, uint IntVar, bool local)
        {
            string Resul = string.Empty;

            if (local) // En local siempre se busca en el que conecto anteriormente
            {
                if (!Conectar(KEY).Equals("192.168.168.168")) // Si no se conecta a la KEY
                    if (ZImpKey.existXml()) // Pero existe archivo XML
                        ZImpKey.UseXML = true; // LLama a funciones XML
                    else
                        return "EX"; //devuelve error por No existe KEY ni XML
            }
            else
            if (!ConectarNoLocal(KEY).Equals("192.168.168.168")) // Si se busca en el entorno de red y no encuentra KEY
                if (ZImpKey.existXml()) // Busca XML
                    ZImpKey.UseXML = true; // LLama a funciones XML
                else
                    return "EX"; // no existe KEY ni XML

            if (!ZImpKey.UseXML)
            {
                decimal vNroLicencias = Get_Variable_Numeric(IntVar, FuncMd5.HashParam(IntVar.ToString(), "192.168.168.168"), sentinelKey.getLicHandle(), string.Empty);
                // decimal.ToString uses the current culture, so any decimal separator depends on
                // the machine.
                Resul = vNroLicencias.ToString();
            }
            else
                Resul = ZImpKey.getFromXml(ZImpKey.XMLAppName, "nro_lic").ToString();
           
            return Resul;
        }


        
        /// <summary>
        /// Returns true with an empty myUser on success, otherwise false with a message in myUser.
        /// </summary>
        private bool RunLogQuery(out string myUser)
        {
            myUser = string.Empty;
            bool Salida = false;

            string memoryUser;
            SqlCommand cmd = new SqlCommand();


            try
            {
                // The log entry is written before the command runs, so it is recorded even when
                // the call fails.
                if (ZImpKey.logActivo)
                    ZImpKey.InsertLog(logSource, logCategory, logDetail, "sp_login_unlockx");

                cmd.CommandText = "ZEUSSPTOOLS.sp_login_unlockx";

                // As Text, a batch made only of the procedure name is executed by SQL Server as a
                // call to it.
                cmd.CommandType = CommandType.Text;
                cmd.Connection = ConnBase;

                // ExecuteScalar returns null when there are no rows, so ToString throws here and
                // the catch path reports the error.
                memoryUser = cmd.ExecuteScalar().ToString();

                // The procedure answers "2" when it does not exist.
                if (memoryUser == "2")
                {
                    myUser = "No existe el procedimiento sp_login_unlockx";
                    cmd = null;
                    return false;
                }
                else
                {
                    myUser = string.Empty;
                }

                Salida = true;
            }
            catch
            {
                {
                    myUser = "Error el ejecutar sp_login_unlockx En base de datos ";
                    Salida = false;
                }
            }

            return Salida;

        }
    }
}
