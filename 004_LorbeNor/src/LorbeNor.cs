/*
 * Wraps FtpWebRequest calls for one FTP server and one remote path, so that a Windows Forms
 * program can download, upload, check, delete, rename and create folders. The constructor builds a
 * base URL from the scheme, host and port, and normalizes the remote path. Each public method then
 * builds a new request against that base, using the stored credentials, binary mode and the chosen
 * passive setting. Uploads go through cargarArchivoFtp or crearArchivoFtp, which first create
 * every folder level of the stored path. They may then check for an existing file and delete it
 * after asking the user, and finally send the text as UTF-8.
 */
using System;
using System.Text;

namespace LorbeNor
{
    using System;
    using System.Text;
    using System.Net;
    using System.IO;
    using System.Windows.Forms;

    public class LorbeNor
    {
        private string host;
        private string usuario;
        private string clave;
        private bool pasivo;
        /// <summary>
        /// Chunk size in bytes for each read in descargar. A 5000-byte file is copied in three
        /// reads of 2048, 2048 and 904 bytes, and a final read of 0 ends the loop.
        /// </summary>
        private int Tamañobuffer = 2048;
        /// <summary>
        /// Remote path with backslashes turned into slashes. descargar and renombrarArchivoFtp
        /// treat it as the file itself, while crearDirectorios, existeArchivoFtp and
        /// crearArchivoFtp treat it as the folder that holds the file.
        /// </summary>
        private string rutaArchivoFtp;

        /// <summary>
        /// Every method assigns these fields, and a successful call sets ftpRequest back to null,
        /// so their values belong only to the latest request. crearDirectorioFtp replaces the
        /// request made inside ExisteDirectorio with its own.
        /// </summary>
        private FtpWebRequest ftpRequest;
        private FtpWebResponse ftpResponse;
        private Stream ftpStream;


        public LorbeNor(string host, int puerto, string usuario, string clave, bool pasivo, string rutaArchivoFtp)
        {
            if (!host.ToLower().StartsWith("ftp://"))
            {
                host = "ftp://" + host;
            }

            this.host = host + ":" + puerto;
            this.usuario = usuario;
            this.clave = clave;
            this.pasivo = pasivo;
            this.rutaArchivoFtp = rutaArchivoFtp.Replace("\\", "/");
        }

        public void descargar(string rutaLocal)
        {
            try
            {
                ftpRequest = (FtpWebRequest)WebRequest.Create(host + "//" + rutaArchivoFtp);
                ftpRequest.Credentials = new NetworkCredential(usuario, clave);
                ftpRequest.UseBinary = true;
                ftpRequest.UsePassive = pasivo;
                ftpRequest.KeepAlive = true;
                ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;

                // The response and its stream are opened before the local file is checked, so the
                // branch where the user declines must close them itself.
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();

                ftpStream = ftpResponse.GetResponseStream();

                // If the local file exists, the user decides. Yes deletes it and the download goes
                // on, while No closes the response and leaves the local file as it was.
                if (File.Exists(rutaLocal))
                {
                    if (MessageBox.Show("El archivo ya existe, ¿Desea reemplazar este archivo?\n" +
                            "Nota: Si escoge la opción NO el archivo no será descargado.",
                            "Archivo Ftp", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        File.Delete(rutaLocal);
                    }
                    else
                    {
                        ftpStream.Close();
                        ftpResponse.Close();
                        ftpRequest = null;
                        return;
                    }
                }

                FileStream fs = new FileStream(rutaLocal, FileMode.Create);

                Byte[] buffer = new Byte[Tamañobuffer];

                // Read returns 0 only at the end of the stream, so the loop copies chunk by chunk
                // until the whole file is written. An empty remote file gives an empty local file.
                int tamañodatos = ftpStream.Read(buffer, 0, Tamañobuffer);
                try
                {
                    while (tamañodatos > 0)
                    {
                        fs.Write(buffer, 0, tamañodatos);
                        tamañodatos = ftpStream.Read(buffer, 0, Tamañobuffer);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // The local file is closed first, then the response stream, then the response.
                fs.Close();
                ftpStream.Close();
                ftpResponse.Close();
                ftpRequest = null;
            }
            catch (WebException webex)
            {
                throw webex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool ExisteDirectorio(string ruta)
        {
            // Starts as true, so any outcome other than a "file unavailable" (550) reply counts as
            // existing, including a WebException that carries no response.
            bool existe = true;
            try
            {
                // The trailing slashes ask the server to list the path as a folder. A successful
                // listing alone is taken as proof that the folder exists, and its contents are
                // never read.
                ftpRequest = (FtpWebRequest)WebRequest.Create(host + "//" + ruta + "//");
                ftpRequest.Credentials = new NetworkCredential(usuario, clave);
                ftpRequest.UseBinary = true;
                ftpRequest.UsePassive = pasivo;
                ftpRequest.KeepAlive = true;
                ftpRequest.Method = WebRequestMethods.Ftp.ListDirectory;

                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                ftpResponse.Close();
                ftpRequest = null;
            }
            catch (WebException ex)
            {
                // Exceptions other than WebException are not caught here and reach the caller,
                // such as crearDirectorioFtp.
                if (ex.Response != null)
                {
                    FtpWebResponse response = (FtpWebResponse)ex.Response;
                    if (response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                    {
                        existe = false;
                    }
                }
            }

            return existe;
        }

        /// <summary>
        /// Lists the stored folder rutaArchivoFtp rather than a folder taken from the argument.
        /// Each returned line is compared with nombreArchivoFtp by exact, case-sensitive equality,
        /// the first match stops the read, and an empty listing gives false.
        /// </summary>
        public bool existeArchivoFtp(string nombreArchivoFtp)
        {
            bool existe = false;
            try
            {
                ftpRequest = (FtpWebRequest)WebRequest.Create(host + "//" + rutaArchivoFtp);
                ftpRequest.Credentials = new NetworkCredential(usuario, clave);
                ftpRequest.UseBinary = true;
                ftpRequest.UsePassive = pasivo;
                ftpRequest.KeepAlive = true;
                ftpRequest.Method = WebRequestMethods.Ftp.ListDirectory;

                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                ftpStream = ftpResponse.GetResponseStream();

                StreamReader sr = new StreamReader(ftpStream);

                try
                {
                    string lineaListado;
                    while ((lineaListado = sr.ReadLine()) != null)
                    {
                        if (lineaListado.Equals(nombreArchivoFtp))
                        {
                            existe = true;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                sr.Close();
                ftpStream.Close();
                ftpResponse.Close();
                ftpRequest = null;

                return existe;
            }
            catch (WebException webex)
            {
                throw webex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The parameter hides the field of the same name, so this deletes whatever path the caller
        /// passes. crearArchivoFtp builds that path as the folder, then "//", then the file name.
        /// </summary>
        public void eliminarArchivoFtp(string rutaArchivoFtp)
        {
            try
            {
                ftpRequest = (FtpWebRequest)WebRequest.Create(host + "//" + rutaArchivoFtp);
                ftpRequest.Credentials = new NetworkCredential(usuario, clave);
                ftpRequest.UseBinary = true;
                ftpRequest.UsePassive = pasivo;
                ftpRequest.KeepAlive = true;
                ftpRequest.Method = WebRequestMethods.Ftp.DeleteFile;

                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();

                ftpResponse.Close();
                ftpRequest = null;
            }
            catch (WebException webex)
            {
                throw webex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void crearDirectorios()
        {
            // Each segment is added to a growing path, so "a/b" creates "/a" and then "/a/b". An
            // empty stored path splits into one empty segment, and only "/" is tried.
            string[] Directorios = rutaArchivoFtp.Split('/');
            string rutaString = "";

            foreach (string dir in Directorios)
            {
                // Errors are swallowed for each level, so a failure on one folder does not stop
                // the attempts on deeper ones.
                try
                {
                    rutaString = rutaString + "/" + dir;
                    crearDirectorioFtp(rutaString);
                }
                catch (Exception) { };
            }
        }

        public void crearDirectorioFtp(string rutaFtp)
        {
            try
            {
                // Skips the MakeDirectory request when the listing succeeds, so existing folders
                // are not created again. Because ExisteDirectorio reports unclear failures as
                // existing, creation is skipped in those cases too.
                if (ExisteDirectorio(rutaFtp))
                {
                    return;
                }

                ftpRequest = (FtpWebRequest)WebRequest.Create(host + "//" + rutaFtp);
                ftpRequest.Credentials = new NetworkCredential(usuario, clave);
                ftpRequest.UseBinary = true;
                ftpRequest.UsePassive = pasivo;
                ftpRequest.KeepAlive = true;
                ftpRequest.Method = WebRequestMethods.Ftp.MakeDirectory;

                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                ftpResponse.Close();
                ftpRequest = null;
            }
            catch (WebException webex)
            {
                throw webex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void cargarArchivoFtp(string rutaArchivoLocal, string NombreArchivoFtp, bool validarExistenciaArchivoFtp)
        {
            // The source is the local folder, a backslash, then the name, so the same name is used
            // for the local source and the remote file.
            StreamReader sr = new StreamReader(rutaArchivoLocal + "\\" + NombreArchivoFtp);
            string contenido = "";

            try
            {
                // Each line is rebuilt with "\r\n", so "\n" endings become "\r\n" and a last line
                // with no newline gains one. For example, "a\nb" is sent as "a\r\nb\r\n".
                while (sr.Peek() != -1)
                {
                    contenido = contenido + sr.ReadLine() + "\r\n";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The reader is closed even when reading fails, before any network call is made.
                sr.Close();
            }

            crearArchivoFtp(contenido, NombreArchivoFtp, validarExistenciaArchivoFtp);
        }

        public void crearArchivoFtp(string datos, string NombreArchivoFtp, bool validarExistenciaArchivoFtp)
        {
            // Folders are created before the existence check and the upload, so the target path
            // exists when the file is written.
            crearDirectorios();
            if (validarExistenciaArchivoFtp)
            {
                // The user is asked only when validarExistenciaArchivoFtp is set. Yes deletes the
                // remote file first, and No returns without uploading.
                if (existeArchivoFtp(NombreArchivoFtp))
                {
                    if (MessageBox.Show("El archivo ya existe, ¿Desea reemplazar este archivo?\n" +
                            "Nota: Si escoge la opción NO el archivo no será cargado.",
                            "Archivo Ftp", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        eliminarArchivoFtp(rutaArchivoFtp + "//" + NombreArchivoFtp);
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // The field keeps the folder, so later uploads on the same instance go to it too.
            string rutaArchivo;
            if (rutaArchivoFtp.Length == 0)
            {
                rutaArchivo = NombreArchivoFtp;
            }
            else
            {
                rutaArchivo = rutaArchivoFtp + "//" + NombreArchivoFtp;
            }

            try
            {
                ftpRequest = (FtpWebRequest)WebRequest.Create(host + "//" + rutaArchivo);
                ftpRequest.Credentials = new NetworkCredential(usuario, clave);
                ftpRequest.UseBinary = true;
                ftpRequest.UsePassive = pasivo;
                ftpRequest.KeepAlive = true;
                ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
                // The body is written through the request stream and no response is requested, so
                // ftpResponse keeps whatever an earlier call left in it.
                ftpStream = ftpRequest.GetRequestStream();

                // The text is encoded as UTF-8 and sent in binary mode, so the server receives
                // these bytes without line-ending translation.
                byte[] bytesDatos = Encoding.UTF8.GetBytes(datos);

                ftpStream.Write(bytesDatos, 0, bytesDatos.Length);

                ftpStream.Close();
                ftpRequest = null;
            }
            catch (WebException webex)
            {
                throw webex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Renames the stored path to nuevoNombreArchivoFtp. A WebException, such as a refusal from
        /// the server, reaches the caller, and any other exception becomes false. rutaArchivoFtp is
        /// not updated, so later calls on this instance still use the old name.
        /// </summary>
        public bool renombrarArchivoFtp(string nuevoNombreArchivoFtp)
        {
            try
            {
                ftpRequest = (FtpWebRequest)WebRequest.Create(host + "//" + rutaArchivoFtp);
                ftpRequest.Credentials = new NetworkCredential(usuario, clave);
                ftpRequest.UseBinary = true;
                ftpRequest.UsePassive = pasivo;
                ftpRequest.KeepAlive = true;
                ftpRequest.Method = WebRequestMethods.Ftp.Rename;
                ftpRequest.RenameTo = nuevoNombreArchivoFtp;

                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                ftpResponse.Close();
                ftpRequest = null;

                return true;
            }
            catch (WebException webex)
            {
                throw webex;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
