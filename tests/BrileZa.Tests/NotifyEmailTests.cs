/*
 * Exercises NotifyEmail against a database built from email.sql. Each ZenrilinFW_EmailNotify* call
 * queues one row in ZenrilinFW_Email_Queue and returns its id, and the tests use that id to read
 * the stored columns back. Files added later go to ZenrilinFW_Email_Attachment under the same id.
 * The server is shared through the class fixture, while each test gets its own temporary folder
 * for the files it queues, deleted in Dispose.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using BrileZa;
using Tests.Shared;
using Xunit;

namespace BrileZa.Tests
{
    /// <summary>The e-mail queue (ZenrilinFW_Notify_Email of 013_BrileZa/db) through the SQL Server stand-in.</summary>
    public class NotifyEmailTests : IClassFixture<NotifyEmailTests.Servidor>, IDisposable
    {
        public sealed class Servidor : IDisposable
        {
            /// <summary>
            /// One database for the whole class: xUnit creates the fixture once, and the fixture
            /// disposes the server when the class is done.
            /// </summary>
            public readonly SqlServerStandIn Sql = new SqlServerStandIn("correo", "013_BrileZa/db/email.sql");
            public void Dispose() { Sql.Dispose(); }
        }

        private readonly string cadena, dir;
        private readonly NotifyEmail notify;

        public NotifyEmailTests(Servidor servidor)
        {
            cadena = servidor.Sql.ConnectionString;
            notify = new NotifyEmail { ConnectionString = cadena };
            // A new GUID-named folder for each test instance, so tests don't share or overwrite
            // each other's files.
            dir = Path.Combine(Path.GetTempPath(), "brileza-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
        }

        public void Dispose() { Directory.Delete(dir, true); }

        private object Sql(string sql, params object[] valores) => SqlServerStandIn.Scalar(cadena, sql, valores);

        private string Archivo(string nombre, string texto)
        {
            string ruta = Path.Combine(dir, nombre);
            File.WriteAllText(ruta, texto);
            return ruta;
        }

        [Fact]
        public void EmailNotify_QueuesTheEmailWithItsFileAndReturnsItsId()
        {
            string factura = Archivo("factura.xml", "<factura numero=\"7\"/>");
            // Argument order decides the columns: the row checked next shows where the address,
            // the two codes, the HTML flag and the config id land.
            int id = notify.ZenrilinFW_EmailNotify("Ana", "ana@example.com", "cc@example.com", null, "FACTURA", "CLIENTE", 1, "/srv/adjuntos", factura, 3, 1, 0);
            // CONCAT_WS joins several columns with '|' so one scalar checks them all; it skips
            // NULL columns, so a NULL would shift the rest. Only the file name goes to ds_name,
            // and the server folder goes to ds_path_server.
            Assert.Equal("ana@example.com|FACTURA|CLIENTE|1|3|factura.xml|/srv/adjuntos", Sql("SELECT CONCAT_WS('|', ds_to_email, cd_email_body, cd_email_to, in_html_body, id_email_config, ds_name, ds_path_server) FROM ZenrilinFW_Email_Queue WHERE id_email = @p0", id));
            // The file's bytes are stored in the row itself, so the queued email doesn't depend on
            // the temporary file staying.
            Assert.Equal(File.ReadAllBytes(factura), Sql("SELECT filebytes FROM ZenrilinFW_Email_Queue WHERE id_email = @p0", id));
        }

        [Fact]
        public void OtherForms_QueueTheirEmailOrAddAFile()
        {
            string nota = Archivo("nota.txt", "nota");
            // The body is the 13-character "Cuerpo largo " plus 9000 x's, 9013 characters in all,
            // so the check below shows long bodies are stored whole.
            int conTexto = notify.ZenrilinFW_EmailNotifyFileBody("Luis", "luis@example.com", null, null, 1, "/srv", nota, 2, 0, "Cuerpo largo " + new string('x', 9000), "Asunto");
            int plantilla = notify.ZenrilinFW_EmailNotifyTemplate("Eva", "eva@example.com", null, "bcc@example.com", "BIENVENIDA", "USUARIO", 2, 1, 1);
            int cliente = notify.ZenrilinFW_EmailNotifyClientBody("Rosa", "rosa@example.com", null, null, 4, 1, "<p>Hola</p>", "Saludo");
            Assert.Equal("luis@example.com|Asunto|9013|nota.txt", Sql("SELECT CONCAT_WS('|', ds_to_email, ds_subject, CHAR_LENGTH(ds_body), ds_name) FROM ZenrilinFW_Email_Queue WHERE id_email = @p0", conTexto));
            // The template form puts its codes in cd_email_body and cd_email_to as EmailNotify
            // does, and sets in_template_xslt to 1.
            Assert.Equal("bcc@example.com|BIENVENIDA|USUARIO|1", Sql("SELECT CONCAT_WS('|', ds_bcc_email, cd_email_body, cd_email_to, in_template_xslt) FROM ZenrilinFW_Email_Queue WHERE id_email = @p0", plantilla));
            // The client-body form takes no file, and in_attachament reads 0.
            Assert.Equal("rosa@example.com|<p>Hola</p>|Saludo|4|0", Sql("SELECT CONCAT_WS('|', ds_to_email, ds_body, ds_subject, id_email_config, in_attachament) FROM ZenrilinFW_Email_Queue WHERE id_email = @p0", cliente));

            string anexo = Archivo("anexo.pdf", "%PDF anexo");
            // A file can be added to an email already queued: the call returns true and writes a
            // row keyed by that email's id.
            Assert.True(notify.ZenrilinFW_EmailNotifyAttachement(1, "/srv/anexos", anexo, cliente));
            // CAST(filebytes AS CHAR) turns the stored bytes back into text so they can be
            // compared with the file's content.
            Assert.Equal("anexo.pdf|/srv/anexos|%PDF anexo", Sql("SELECT CONCAT_WS('|', ds_name, ds_path_server, CAST(filebytes AS CHAR)) FROM ZenrilinFW_Email_Attachment WHERE id_email = @p0", cliente));
        }

        [Fact]
        public void FileCopyToServer_KeepsAnExistingFileAndWriteReplacesIt()
        {
            string destino = Path.Combine(dir, "servidor");
            // The destination folder doesn't exist before this call, so DB_FileCopyToServer has to
            // create it.
            NotifyEmail.DB_FileCopyToServer(new byte[] { 1, 2, 3 }, "a.bin", destino);
            // A second copy to the same name leaves the first bytes in place; only
            // DB_FileCopyToServerWrite overwrites them.
            NotifyEmail.DB_FileCopyToServer(new byte[] { 9 }, "a.bin", destino);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(destino, "a.bin")));
            NotifyEmail.DB_FileCopyToServerWrite(new byte[] { 9 }, "a.bin", destino);
            Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(Path.Combine(destino, "a.bin")));
        }
    }
}
