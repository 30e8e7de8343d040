using System;
using System.IO;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;

/// <summary>
/// Certificate helpers of the WSAA login: loads the signer's certificate with its private key and
/// signs the login ticket request as CMS (PKCS#7).
/// </summary>
class CertificadosX509Lib
{
    public static bool VerboseMode = false;

    /// <summary>
    /// argArchivo is a PKCS#12 file without password holding the certificate and its private key.
    /// </summary>
    public static X509Certificate2 ObtieneCertificadoDesdeArchivo(string argArchivo)
    {
        X509Certificate2 objCert = new X509Certificate2(File.ReadAllBytes(argArchivo), (string)null, X509KeyStorageFlags.Exportable);
        if (VerboseMode)
        {
            TellaVo.Log.CreateLog(string.Format("Certificado leido: {0}", objCert.Subject), false, "", true, "log");
        }
        return objCert;
    }

    /// <summary>
    /// Returns the encoded SignedCms of argBytesMsg (content attached) signed by argCertFirmante.
    /// </summary>
    public static byte[] FirmaBytesMensaje(byte[] argBytesMsg, X509Certificate2 argCertFirmante)
    {
        ContentInfo infoContenido = new ContentInfo(argBytesMsg);
        SignedCms cmsFirmado = new SignedCms(infoContenido);

        CmsSigner cmsFirmante = new CmsSigner(argCertFirmante);
        cmsFirmante.IncludeOption = X509IncludeOption.EndCertOnly;

        cmsFirmado.ComputeSignature(cmsFirmante);

        if (VerboseMode)
        {
            TellaVo.Log.CreateLog(string.Format("Mensaje firmado por: {0}", argCertFirmante.Subject), false, "", true, "log");
        }
        return cmsFirmado.Encode();
    }
}
