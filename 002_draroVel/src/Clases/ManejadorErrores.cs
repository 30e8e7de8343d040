/*
 * Records an exception through the stored procedure ZeusFW_Manejar_Errores and keeps the returned
 * DataSet in ds. It then picks how to tell the user from the State of a SqlException; any other
 * exception type gets the form's error banner. States 3 and 6 also email that logged DataSet, so
 * the logging call has to run before enviarCorreoErrores reads ds. A failure while logging or
 * showing the error ends up in a plain message box instead of propagating.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Net.Mail;
using System.Net;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Windows.Forms.VisualStyles;

namespace draroVel.Clases
{
    public class ManejadorErrores
    {
        /// <summary>
        /// Result of the last logging call, kept as a field because enviarCorreoErrores reads it
        /// rather than taking it as a parameter.
        /// </summary>
        public DataSet ds;
        public string estadoMsj = "error";

        public void manejarError(Exception ex, zForm form)
        {
            try
            {
                // getMetodoError is evaluated here, inside manejarError, and its frame-skip count
                // depends on being called from this exact depth.
                ds = AppDatabase.ZeusFW_Global_Method("ZeusFW_Manejar_Errores", new object[]{"@ds_codigo", form.Name + "_error",
                "@ds_nombreForm", form.Name,
                "@ds_metodoError", this.getMetodoError(),
                "@ds_tipo", ex.GetType().Name,
                "@ds_mensajeError", ex.Message,
                "@ds_trace", ex.StackTrace}).GetToData();

                // The comparison uses the short type name, and a match is what allows the cast to
                // SqlException below.
                if (ex.GetType().Name.Equals("SqlException"))
                {
                    // State selects the output: 1 shows an error banner, 2 shows a success banner,
                    // 3 emails and then shows both a generic translated box and the banner, 4 and
                    // 5 show boxes with different titles, 6 emails and then shows two boxes, and
                    // any other state falls back to the banner.
                    switch (((SqlException)ex).State)
                    {
                        case 1:
                            form.mostrarMensaje(ex.Message, false, "error");
                            break;
                        case 2:
                            form.mostrarMensaje(ex.Message, false, "exito");
                            break;
                        case 3:
                            this.enviarCorreoErrores();
                            MessageBox.Show(Aplicacion.obtenerTraduccion("MensajeErrorApp"), Aplicacion.obtenerTraduccion("TituloError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            form.mostrarMensaje(ex.Message, false, "error");
                            break;
                        case 4:
                            MessageBox.Show(ex.Message, Aplicacion.obtenerTraduccion("TituloError"),MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                            break;
                        case 5:
                            MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break; 
                        case 6:
                            this.enviarCorreoErrores();
                            MessageBox.Show(ex.Message, Aplicacion.obtenerTraduccion("TituloError"),MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                            MessageBox.Show(Aplicacion.obtenerTraduccion("MensajeErrorApp"), Aplicacion.obtenerTraduccion("TituloError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                        default:
                            form.mostrarMensaje(ex.Message, false, "error");
                            break;
                    }

                }
                else
                {
                    form.mostrarMensaje(ex.Message, false, "error");
                }


            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// StackTrace(3) skips this method, manejarError and manejarError's caller, so frame 0 is
        /// the method one level above whoever called manejarError; with a shallower stack frame is
        /// null and the exception is caught in manejarError.
        /// </summary>
        private string getMetodoError()
        {
            StackTrace st = new StackTrace(3);
            StackFrame frame = st.GetFrame(0);
            return frame.GetMethod().ToString();
        }

        /// <summary>
        /// Only the first table is used. One row with columns A=1 and B=2 yields
        /// "*****\nA:\n1\n*****\nB:\n2\n*****\n". With no tables, the access throws.
        /// </summary>
        private string datasetToString(DataSet ds)
        {
            DataTable ta = ds.Tables[0];
            string infoError = "";
            foreach (DataRow row in ta.Rows)
            {
                infoError += "*****\n";
                foreach (DataColumn column in ta.Columns)
                {
                    infoError += column.ColumnName + ":\n" + row[column] + "\n*****\n";
                }
            }
            return infoError;
        }

        /// <summary>
        /// Sends the text form of ds over SSL with explicit credentials; a failure is shown in a
        /// box and swallowed, so the caller's case still shows its own messages.
        /// </summary>
        private void enviarCorreoErrores()
        {
            try
            {
                MailMessage msg = new MailMessage();
                MailAddress mailDe = new MailAddress("error-sender@example.com");
                MailAddress mailA = new MailAddress("error-inbox@example.com");
                msg.From = mailDe;
                msg.To.Add(mailA);
                msg.Subject = "Error en la aplicación";
                msg.Body = "INFORMACION DEL ERROR:\n\n" + this.datasetToString(this.ds);

                SmtpClient smtpClient = new SmtpClient("smtp.gmail.com");
                smtpClient.EnableSsl = true;
                smtpClient.UseDefaultCredentials = false;
                smtpClient.Credentials = new NetworkCredential("error-sender@example.com", "<SMTP_PASSWORD>");
                smtpClient.Send(msg);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
