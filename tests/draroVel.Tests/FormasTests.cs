/*
 * Exercises draroVel's WinForms controls and its connection file through Ui.Run, which runs each
 * test body on one shared STA thread and fails it after a time limit. The connection tests share
 * the app.config file beside the test binaries, so each one deletes that file first and rebuilds
 * what it needs. Dialogs are answered through Ui.ConDialogos, while private handlers and fields
 * are reached by reflection through Ui.Click and Ui.Campo. Only the BigInt property check and the
 * MD5 check run off the UI thread, since neither builds a control.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using draroVel.Clases;
using draroVel.Clases.GruposDraroVel;
using draroVel.Clases.GruposZBoton;
using draroVel.Clases.GrupoZPropiedad;
using draroVel.zForms;
using draroVel.zForms.AdmonDelSistema;
using Xunit;

namespace draroVel.Tests
{
    public class FormasTests
    {
        [Fact]
        public void CompanyCreatedForFrmConexion_IsListedByTheLogin()
        {
            Ui.Run(() =>
            {
                // Without the file, the login form offers only the entry for creating a new
                // company.
                File.Delete(Ui.AppConfig);
                zFrmIngreso ingreso = new zFrmIngreso();
                Assert.Equal(new object[] { "Crear Nueva..." }, ingreso.zComboBox1.Items.Cast<object>());

                // What FrmConexion's save stores once its connection test passes.
                FrmConexion conexion = new FrmConexion(string.Empty, "draroVel");
                conexion.txtempresa.Text = "Norte";
                conexion.txtservidor.Text = "127.0.0.1,14330";
                conexion.txtBaseDatos.Text = "Ventas";
                conexion.txtusuario.Text = "app";
                conexion.txtpass.Text = "pw";
                // Calls the same store that the form's save uses, passing the form's texts and
                // leaving the extra arguments empty or "0".
                Assert.True(ZArchivoConfiguracion.crearConexion(conexion.txtempresa.Text, conexion.txtservidor.Text, conexion.txtBaseDatos.Text,
                    conexion.txtusuario.Text, conexion.txtpass.Text, "draroVel", "", "", "", "", "0"));
                // The file does not hold the database name as plain text, yet the reopened form
                // shows it, so the name is read back through the same configuration class.
                Assert.DoesNotContain("Ventas", File.ReadAllText(Ui.AppConfig));

                // A fresh login form reloads the file and lists the new company ahead of the
                // creation entry.
                ingreso = new zFrmIngreso();
                Assert.Equal(new object[] { "Norte", "Crear Nueva..." }, ingreso.zComboBox1.Items.Cast<object>());
                conexion = new FrmConexion("Norte", "draroVel");
                Assert.Equal("127.0.0.1,14330", conexion.txtservidor.Text);
                Assert.Equal("Ventas", conexion.txtBaseDatos.Text);
            });
        }

        [Fact]
        public void FrmConexionDelete_AnsweredNo_KeepsTheCompany()
        {
            Ui.Run(() =>
            {
                File.Delete(Ui.AppConfig);
                ZArchivoConfiguracion.crearXMLBlanco();
                ZArchivoConfiguracion.crearConexion("Norte", "127.0.0.1,14330", "Ventas", "app", "pw", "draroVel");
                // The delete button is pressed as user 1, who holds the BORRAR action.
                Aplicacion.setUsuarioActual(new System.Collections.Generic.Dictionary<string, object> { { "id_usuario", 1 } });
                Aplicacion.setAccionesUsuarioActual(new System.Collections.Generic.List<string> { "BORRAR" });
                FrmConexion conexion = new FrmConexion("Norte", "draroVel") { ConfirmarAlSalir = false };
                conexion.Show();
                // When the answer is No, exactly one message box appears and the company stays.
                Assert.Single(Ui.ConDialogos(() => conexion.zbEliminar1.PerformClick(), DialogResult.No));
                Assert.True(ZArchivoConfiguracion.existenConexiones("Norte"));
                // When the answer is Yes, two windows appear and the company is gone.
                Assert.Equal(2, Ui.ConDialogos(() => conexion.zbEliminar1.PerformClick(), DialogResult.Yes).Count);
                Assert.False(ZArchivoConfiguracion.existenConexiones("Norte"));
                conexion.Dispose();
            });
        }

        [Fact]
        public void DeletingACompanyEnteredTwice_RemovesBothEntries()
        {
            Ui.Run(() =>
            {
                File.Delete(Ui.AppConfig);
                ZArchivoConfiguracion.crearXMLBlanco();
                // Norte is entered twice with different databases. Deleting by company name
                // removes both entries and leaves Sur in place.
                ZArchivoConfiguracion.crearConexion("Norte", "127.0.0.1,14330", "Ventas", "app", "pw", "draroVel");
                ZArchivoConfiguracion.crearConexion("Norte", "127.0.0.1,14330", "Compras", "app", "pw", "draroVel");
                ZArchivoConfiguracion.crearConexion("Sur", "127.0.0.1,14330", "Ventas", "app", "pw", "draroVel");
                Assert.True(ZArchivoConfiguracion.borrarConexion("Norte"));
                Assert.False(ZArchivoConfiguracion.existenConexiones("Norte"));
                Assert.True(ZArchivoConfiguracion.existenConexiones("Sur"));
            });
        }

        [Fact]
        public void F9Search_FindsTheNextMatchingRow()
        {
            Ui.Run(() =>
            {
                zForm forma = new zForm();
                zGrid grid = new zGrid { Dock = DockStyle.Fill };
                forma.Controls.Add(grid);
                DataTable t = new DataTable();
                t.Columns.Add("nombre");
                // The rows are ana at 0, luis at 1, mariana at 2, pedro at 3 and juliana at 4.
                foreach (string n in new[] { "ana", "luis", "mariana", "pedro", "juliana" }) t.Rows.Add(n);
                grid.setValor(t);
                forma.Show();
                frmBuscarEnGrillaF9 f9 = new frmBuscarEnGrillaF9 { mGrid = grid };
                Ui.Campo<zText>(f9, "txtTexto").Text = "ANA";
                // With chkMayMin checked, the search text ANA still matches the lowercase names.
                Ui.Campo<zCheckBox>(f9, "chkMayMin").Checked = true;
                Ui.Click(f9, "btnEjecutar_Click");
                // The search starts after the current row 0, so the first hit is mariana at 2,
                // then juliana at 4. After that it wraps round to ana at 0.
                Assert.Equal(2, grid.CurrentCell.RowIndex);
                Ui.Click(f9, "btnEjecutar_Click");
                Assert.Equal(4, grid.CurrentCell.RowIndex);
                Ui.Click(f9, "btnEjecutar_Click");
                Assert.Equal(0, grid.CurrentCell.RowIndex);
                forma.Dispose();
            });
        }

        [Fact]
        public void GridReset_RemovesEveryRowOfAnUnboundGrid()
        {
            Ui.Run(() =>
            {
                // No DataSource is set, so reset has to remove the rows themselves; the new-row
                // placeholder is not counted.
                zGrid grid = new zGrid();
                grid.Columns.Add("nombre", "nombre");
                foreach (string n in new[] { "ana", "luis", "mariana", "pedro" }) grid.Rows.Add(n);
                grid.reset();
                Assert.Empty(grid.Rows.Cast<DataGridViewRow>().Where(f => !f.IsNewRow));
                grid.Dispose();
            });
        }

        /// <summary>zText1 in group "g", typed Int, as a field of a form or of a panel.</summary>
        private class FormaTipos : zForm
        {
            /// <summary>
            /// An Int-typed control holds abc, so any check of group g's SQL types fails.
            /// </summary>
            private zText zText1 = new zText { TipoDatoSQL = SqlDbType.Int, Text = "abc" };
            public FormaTipos() { zText1.ListaGruposDraroVel.Add(new GrupoZControl { NombreGrupo = "g" }); Controls.Add(zText1); }
        }

        private class PanelTipos : zUserControl
        {
            private zText zText1 = new zText { TipoDatoSQL = SqlDbType.Int, Text = "abc" };
            public PanelTipos() { zText1.ListaGruposDraroVel.Add(new GrupoZControl { NombreGrupo = "g" }); Controls.Add(zText1); }
        }

        [Fact]
        public void ValidarControlDatoSQL_ChecksTheGroupsSqlTypes()
        {
            Ui.Run(() =>
            {
                // The check fails for group g whether the control is a field of a form or of a
                // panel inside a form. For a group with no controls, the check passes.
                Assert.False(new FormaTipos().validarControlDatoSQL("g"));
                zForm forma = new zForm();
                PanelTipos panel = new PanelTipos();
                forma.Controls.Add(panel);
                Assert.False(panel.validarControlDatoSQL("g"));
                forma.Dispose();
                Assert.True(new FormaTipos().validarControlDatoSQL("otro"));
            });
        }

        [Fact]
        public void SpParameters_ListWithNothingSelectedIsLeftOut_BigIntKeepsItsValue()
        {
            Ui.Run(() =>
            {
                zForm forma = new zForm();
                // Both controls send their selected item's value, but nothing is selected, so
                // neither yields a parameter.
                zList lista = new zList { EnviarValorItemSeleccionado = true };
                zCheckedList marcas = new zCheckedList { EnviarValorItemSeleccionado = true };
                lista.ListaGruposDraroVel.Add(new GrupoZControl { NombreGrupo = "g", ParametroSP = "Id" });
                marcas.ListaGruposDraroVel.Add(new GrupoZControl { NombreGrupo = "g", ParametroSP = "Ids" });
                forma.Controls.Add(lista);
                forma.Controls.Add(marcas);
                forma.nombreGrupoActivo = "g";
                Assert.Null(lista.getParametro());
                Assert.Null(marcas.getParametro());
                forma.Dispose();
            });
            // 5000000000 is beyond Int32's limit of 2147483647, so the value must come back as a
            // long rather than being cut down or refused.
            GrupozPropiedad total = new GrupozPropiedad { tipoDatoSQL = SqlDbType.BigInt, Value = "5000000000" };
            total.ListaGruposDraroVel.Add(new GrupoZControl { NombreGrupo = "g", ParametroSP = "Total" });
            Assert.Equal(5000000000L, total.getParametros("g").Single().Value);
        }

        [Fact]
        public void Restablecer_ActivatesTheGroupNotMarkedProcesar()
        {
            Ui.Run(() =>
            {
                zForm forma = new zForm();
                zbRestablecer restablecer = new zbRestablecer();
                restablecer.ListaGruposZBoton.Add(new GrupoZBoton { NombreGrupo = "restablecer" });
                // Of the two groups, only this one is marked Procesar; funcionAdicional makes the
                // unmarked group the form's active group.
                restablecer.ListaGruposZBoton.Add(new GrupoZBoton { NombreGrupo = "consulta", Procesar = true });
                forma.Controls.Add(restablecer);
                restablecer.funcionAdicional();
                Assert.Equal("restablecer", forma.nombreGrupoActivo);
                forma.Dispose();
            });
        }

        [Fact]
        public void ClassMD5_HashesThePassword()
        {
            ClassMD5 md5 = new ClassMD5();
            // getMd5 gives lowercase hex. verifyMd5 accepts the same digest written in uppercase,
            // but a password with different letter case fails.
            Assert.Equal("e2491c8dc94130b6cea68b028b62102e", md5.getMd5("secreto"));
            Assert.True(md5.verifyMd5("secreto", "E2BB466FE004046BA31C6A1288280D83"));
            Assert.False(md5.verifyMd5("Secreto", "e2491c8dc94130b6cea68b028b62102e"));
        }
    }
}
