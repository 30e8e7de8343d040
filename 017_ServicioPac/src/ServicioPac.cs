/*
 * Holds the result of a stamping or cancellation call in three string fields, which each operation
 * overwrites and callers then read through the properties. Neither operation reads its arguments;
 * each assigns fixed text.
 */
namespace ServicioPac
{
    public class ServicioPac
    {
        #region Variables Globales

        private string mDescripcionError;
        private string mack;
        private string mCodigoError;

        #endregion

        #region Propiedades
        public string DescripcionError
        {
            // Gives an empty string in place of null, so it can be read before any operation has
            // run.
            get { return mDescripcionError == null ? "" : mDescripcionError; }
            set { mDescripcionError = value; }
        }
        public string CodigoError
        {
            get { return mCodigoError == null ? "" : mCodigoError; }
            set { mCodigoError = value; }
        }
        public string Ack
        {
            // Unlike the two error properties, this returns null until an operation has run.
            get { return mack; }
            set { mack = value; }
        }

        #endregion

        public void Timbrar(string UsuarioPac, string PswPac, string parametro1, string parametro2, string parametro3,
                     string archivoXmlSellado, bool modoPruebas, string mRutaCer, string mRutaKey, string mPwdKey, string MotivoCancelacion)
        {
            mDescripcionError = "error";
            mCodigoError = "num de error";
            mack = "contenido del archivo de timbrado ";
        }


        public void cancelaCFDi(string UsuarioPac, string PswPac, string parametro1, string parametro2, string parametro3,
           string archivoXmlSellado, bool modoPruebas, string mRutaCer, string mRutaKey, string mPwdKey, string mUUID, string AMotivoCancelacion)
        {
            mDescripcionError = "error";
            mCodigoError = "num de error";
            // Writes the same fields as Timbrar, so the later call's result replaces the earlier
            // one.
            mack = "contenido del acuse de cancelación ";
        }
    }
}
