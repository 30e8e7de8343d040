using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using draroVel.Clases;
using draroVel.Clases.GruposDraroVel;
using draroVel.Clases.GruposZBoton;
using draroVel.Clases.GrupoZPropiedad;
using draroVel.zForms;
using draroVel.zForms.AdmonDelSistema;
using Tests.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace draroVel.Tests
{
    /// <summary>The jobs of draroVel on its database (002_draroVel/db/draroVel.sql) through the SQL Server stand-in.</summary>
    public class BaseDatosTests : IClassFixture<BaseDatosTests.Servidor>
    {
        public sealed class Servidor : IDisposable
        {
            public readonly SqlServerStandIn Sql = new SqlServerStandIn("draroVel", "002_draroVel/db/draroVel.sql", "015_FRNetToVB6/db/reportes.sql");
            public void Dispose() { Sql.Dispose(); }
        }

        private readonly SqlServerStandIn sql;

        public BaseDatosTests(Servidor servidor)
        {
            sql = servidor.Sql;
            // Runs for every test, since xUnit makes a new class instance per test. Forms opened
            // afterwards reach this server through the saved connection.
            AppDatabase.SaveConnection(sql.ConnectionString);
        }

        private object Sql(string texto, params object[] valores) => SqlServerStandIn.Scalar(sql.ConnectionString, texto, valores);

        /// <summary>Shows the form with the seed user signed in, as zFrmIngreso leaves it.</summary>
        private static T Abrir<T>(T forma) where T : zForm
        {
            // User id 1 with all three actions set, so the forms accept create, modify and delete.
            Aplicacion.setUsuarioActual(new Dictionary<string, object> { { "id_usuario", 1 } });
            Aplicacion.setAccionesUsuarioActual(new List<string> { "CREAR", "MODIFICAR", "BORRAR" });
            forma.ConfirmarAlSalir = false;
            forma.Show();
            return forma;
        }

        /// <summary>Types the code into the form's zBuscador1 and runs its group's query, as leaving the box does.</summary>
        private static zBuscador Consultar(zForm forma, string grupo, string codigo)
        {
            zBuscador buscador = Ui.Campo<zBuscador>(forma, "zBuscador1");
            buscador.Text = codigo;
            buscador.consultar(grupo);
            return buscador;
        }

        /// <summary>
        /// Counts profiles with the code, so 0 or 1 shows whether a save or delete reached the
        /// table.
        /// </summary>
        private long Perfiles(string codigo) { return Convert.ToInt64(Sql("SELECT COUNT(*) FROM ZeusFW_Perfiles WHERE ds_codigo = @p0", codigo)); }

        private static string Mensaje(zForm forma) { return Ui.Campo<zLabel>(forma, "zTxtMensaje").Text; }

        [Fact]
        public void Login_RightPasswordOpensTheShell_WrongOneShowsTheError_VersionGateBlocks()
        {
            Ui.Run(() =>
            {
                File.Delete(Ui.AppConfig);
                ZArchivoConfiguracion.crearXMLBlanco();
                Assert.True(ZArchivoConfiguracion.crearConexion("Demo", "127.0.0.1," + sql.Port, "draroVel", SqlServerStandIn.User, SqlServerStandIn.Password, "draroVel"));
                zFormInicio inicio = new zFormInicio();
                zFrmIngreso ingreso = new zFrmIngreso { _form_inicio = inicio, NombreAppZeus = "draroVel", ValidacionIngreso = ValidacionIngreso.Framework, ValidarVersion = true, Version = "0.9.0" };
                // rutaAppConfig is private, so reflection points the login form at the same config
                // file the connection was just written to.
                typeof(zFrmIngreso).GetField("rutaAppConfig", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ingreso, Ui.AppConfig);
                ingreso.Show();
                Assert.Equal("Demo", ingreso.zComboBox1.Text);
                ingreso.Txtusuario.Text = "admin";
                ingreso.Txtcontrasena.Text = "admin";
                // admin/admin is rejected with one message and the shell stays hidden.
                Assert.Equal(new[] { "Usuario o contraseña incorrectos." }, Ui.ConDialogos(() => ingreso.cmdEntrar.PerformClick(), DialogResult.OK));
                Assert.False(inicio.Visible);

                // The right password with ValidarVersion on and Version 0.9.0 still does not open
                // the shell. The test expects FrmObjetosBaseDatos as the second window, reads its
                // grid's two rows and closes it.
                ingreso.Txtcontrasena.Text = "admin123";
                int objetos = -1;
                List<string> vistas = Ui.ConDialogos(() => ingreso.cmdEntrar.PerformClick(), DialogResult.Yes, f =>
                {
                    objetos = ((FrmObjetosBaseDatos)f).grdObjetos.Rows.Count;
                    f.Close();
                });
                Assert.Equal("FrmObjetosBaseDatos", vistas[1]);
                Assert.Equal(2, objetos);
                Assert.False(inicio.Visible);

                // With Version 1.0.0 no dialog appears, the shell opens and login hides.
                // Aplicacion then holds the admin login and the three actions.
                ingreso.Version = "1.0.0";
                Assert.Empty(Ui.ConDialogos(() => ingreso.cmdEntrar.PerformClick(), DialogResult.OK));
                Assert.True(inicio.Visible);
                Assert.False(ingreso.Visible);
                Assert.Equal("admin", Aplicacion.getUsuarioActual()["ds_login"]);
                Assert.Equal(new[] { "CREAR", "MODIFICAR", "BORRAR" }, Aplicacion.getAccionesUsuarioActual());
                inicio.Dispose();
                ingreso.Dispose();
            });
        }

        [Fact]
        public void MenuShell_BuildsTheMenuAndOpensAnItemAsMdiChild()
        {
            Ui.Run(() =>
            {
                zFormInicio inicio = new zFormInicio();
                inicio.Show();
                // The menu bar built at start holds Administración and Salir. The first item
                // carries an image and four entries, and Perfiles has Ctrl+P as its shortcut.
                Assert.Equal(new[] { "Administración", "Salir" }, inicio.zMenubar.Items.Cast<ToolStripItem>().Select(i => i.Text));
                zItemMenu administracion = (zItemMenu)inicio.zMenubar.Items[0];
                Assert.NotNull(administracion.Image);
                Assert.Equal(new[] { "Perfiles", "Roles", "Menús por perfil", "Configuración ZIM" }, administracion.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                zItemMenu perfiles = (zItemMenu)administracion.DropDownItems[0];
                Assert.Equal(Keys.Control | Keys.P, perfiles.ShortcutKeys);
                // Clicking Perfiles opens exactly one MDI child, and it is a FrmPerfiles.
                perfiles.PerformClick();
                Form hijo = Assert.Single(inicio.MdiChildren);
                Assert.IsType<FrmPerfiles>(hijo);
                hijo.Dispose();
                inicio.Dispose();
            });
        }

        [Fact]
        public void Perfiles_SaveNavigateAndDelete_WithTheRequiredFieldChecked()
        {
            Ui.Run(() =>
            {
                FrmPerfiles forma = Abrir(new FrmPerfiles());
                zText nombre = Ui.Campo<zText>(forma, "zText1");
                // CONTA is not stored yet, so looking it up leaves the form in Insertar state.
                zBuscador codigo = Consultar(forma, "perfiles", "CONTA");
                Assert.Equal("Insertar", forma.nombreEstadoActual);
                // Saving with Nombre empty shows the required-control message and writes no row.
                Ui.Campo<zbGuardar>(forma, "zbGuardar1").PerformClick();
                Assert.Equal("*" + Aplicacion.obtenerTraduccion("ControlRequerido") + " Nombre", Mensaje(forma));
                Assert.Equal(0L, Perfiles("CONTA"));

                nombre.Text = "Contabilidad";
                Ui.Campo<zRichTextBox>(forma, "zRichTextBox1").Text = "Libros";
                // With name and description filled, the save inserts CONTA with both values and
                // shows the success message.
                Ui.Campo<zbGuardar>(forma, "zbGuardar1").PerformClick();
                Assert.Equal("Contabilidad", Sql("SELECT nm_nombre FROM ZeusFW_Perfiles WHERE ds_codigo = 'CONTA' AND ds_descripcion = 'Libros'"));
                Assert.Equal("*" + Aplicacion.obtenerTraduccion("ExitoGuardarDatos"), Mensaje(forma));

                Consultar(forma, "perfiles", "ADMIN");
                Assert.Equal("Administración", nombre.Text);
                // The buttons move in code order. After ADMIN comes CONTA, back returns to ADMIN,
                // the far-end button reaches the highest code and the first-end button returns to
                // ADMIN. So ADMIN has to be the lowest code in the table.
                Ui.Campo<zbAdelante>(forma, "zbAdelante1").PerformClick();
                Assert.Equal(new[] { "CONTA", "Contabilidad" }, new[] { codigo.Text, nombre.Text });
                Ui.Campo<zbAtras>(forma, "zbAtras1").PerformClick();
                Assert.Equal("ADMIN", codigo.Text);
                Ui.Campo<zbAdelanteTope>(forma, "zbAdelanteTope1").PerformClick();
                string ultimo = (string)Sql("SELECT MAX(ds_codigo) FROM ZeusFW_Perfiles");
                Assert.Equal(ultimo, codigo.Text);
                Ui.Campo<zbAtrasTope>(forma, "zbAtrasTope1").PerformClick();
                Assert.Equal("ADMIN", codigo.Text);

                Consultar(forma, "perfiles", "CONTA");
                zbEliminar eliminar = Ui.Campo<zbEliminar>(forma, "zbEliminar1");
                // Deleting asks for confirmation: No keeps the row, and Yes removes it and shows
                // the delete success message.
                Assert.Single(Ui.ConDialogos(() => eliminar.PerformClick(), DialogResult.No));
                Assert.Equal(1L, Perfiles("CONTA"));
                Assert.Single(Ui.ConDialogos(() => eliminar.PerformClick(), DialogResult.Yes));
                Assert.Equal(0L, Perfiles("CONTA"));
                Assert.Equal("*" + Aplicacion.obtenerTraduccion("ExitoEliminarDatos"), Mensaje(forma));
                forma.Dispose();
            });
        }

        [Fact]
        public void ProcedureError_ShowsThroughTheErrorHandlerAndIsLogged()
        {
            Ui.Run(() =>
            {
                FrmPerfiles forma = Abrir(new FrmPerfiles());
                Consultar(forma, "perfiles", "ADMIN");
                // ADMIN has users assigned, so the delete fails in the database. The error text
                // reaches the form's message label, the row stays, and ZeusFW_Errores logs it
                // under FrmPerfiles_error with type SqlException.
                Ui.ConDialogos(() => Ui.Campo<zbEliminar>(forma, "zbEliminar1").PerformClick(), DialogResult.Yes);
                // Mono's SqlException.Message repeats the server's text on a second line.
                Assert.StartsWith("*El perfil tiene usuarios asignados y no se puede eliminar.", Mensaje(forma));
                Assert.Equal(1L, Perfiles("ADMIN"));
                Assert.Equal("SqlException", Sql("SELECT ds_tipo FROM ZeusFW_Errores WHERE ds_codigo = 'FrmPerfiles_error' AND ds_mensajeError LIKE 'El perfil tiene usuarios%'"));
                forma.Dispose();
            });
        }

        [Fact]
        public void Lookup_BringsBackTheChosenKeyAndLoadsTheRecord()
        {
            Ui.Run(() =>
            {
                FrmPerfiles forma = Abrir(new FrmPerfiles());
                zBuscador codigo = Ui.Campo<zBuscador>(forma, "zBuscador1");
                // The search button's handler opens FrmBusqueda, which offers ds_codigo and
                // nm_nombre as parameters. Searching nm_nombre for "ministra" finds
                // Administración. Accepting its first row puts ADMIN in the code box and loads the
                // record in Actualizar state.
                List<string> vistas = Ui.ConDialogos(() => Ui.Click(codigo, "BtnBuscar_Click"), DialogResult.OK, f =>
                {
                    FrmBusqueda busqueda = (FrmBusqueda)f;
                    Assert.Equal(new object[] { "ds_codigo", "nm_nombre" }, busqueda.cmbParametro.Items.Cast<object>());
                    busqueda.cmbParametro.SelectedItem = "nm_nombre";
                    busqueda.txtValor.Text = "ministra";
                    busqueda.btnBuscar.PerformClick();
                    busqueda.grdResultado.Rows[0].Selected = true;
                    busqueda.btnAceptar.PerformClick();
                });
                Assert.Equal(new[] { "FrmBusqueda" }, vistas);
                Assert.Equal("ADMIN", codigo.Text);
                Assert.Equal("Administración", Ui.Campo<zText>(forma, "zText1").Text);
                Assert.Equal("Actualizar", forma.nombreEstadoActual);
                forma.Dispose();
            });
        }

        [Fact]
        public void Role_SavesTheTickedActions()
        {
            Ui.Run(() =>
            {
                FrmRole forma = Abrir(new FrmRole());
                zCheckedList acciones = Ui.Campo<zCheckedList>(forma, "zCheckedList1");
                zBuscador codigo = Consultar(forma, "roles", "CAJA");
                // The list shows the actions as Crear, Modificar, Borrar, so ticking indexes 0 and
                // 2 picks Crear and Borrar.
                Assert.Equal(new[] { "Crear", "Modificar", "Borrar" }, Enumerable.Range(0, acciones.Items.Count).Select(acciones.getValueColVisual));
                Ui.Campo<zText>(forma, "zText1").Text = "Caja";
                acciones.SetItemChecked(0, true);
                acciones.SetItemChecked(2, true);
                Ui.Campo<zbGuardar>(forma, "zbGuardar1").PerformClick();
                // After saving, the code box is cleared. CAJA is stored as Caja with CREAR and
                // BORRAR in parameter order, and looking it up again ticks indexes 0 and 2.
                Assert.Equal("", codigo.Text);
                Assert.Equal("CREAR,BORRAR", Sql("SELECT GROUP_CONCAT(p.ds_codigo ORDER BY p.id_parametro) FROM ZeusFW_Roles r JOIN ZeusFW_Roles_Acciones a ON a.id_role = r.id_role JOIN ZeusFW_Parametros p ON p.id_parametro = a.id_parametro WHERE r.ds_codigo = 'CAJA' AND r.ds_role = 'Caja'"));
                Consultar(forma, "roles", "CAJA");
                Assert.Equal(new[] { 0, 2 }, acciones.CheckedIndices.Cast<int>());
                forma.Dispose();
            });
        }

        [Fact]
        public void MenusOfAProfile_AreAssignedFromTheTree()
        {
            // VENTAS is inserted before the form opens, so the lookup finds an existing profile
            // and fills its name.
            Sql("INSERT INTO ZeusFW_Perfiles (ds_codigo, nm_nombre) VALUES ('VENTAS', 'Ventas')");
            Ui.Run(() =>
            {
                FrmAddMenus_Perfil forma = Abrir(new FrmAddMenus_Perfil());
                zTreeView arbol = Ui.Campo<zTreeView>(forma, "zTreeView1");
                Consultar(forma, "menu_perfiles", "VENTAS");
                Assert.Equal("Ventas", Ui.Campo<zText>(forma, "zText1").Text);
                // The first node's first child is the Administración branch with four items.
                // Ticking the branch and its second item saves menu ids 1 and 3.
                TreeNode administracion = arbol.Nodes[0].Nodes[0];
                Assert.Equal(4, administracion.Nodes.Count);
                administracion.Checked = true;
                administracion.Nodes[1].Checked = true;
                Ui.Campo<zbGuardar>(forma, "zbGuardar1").PerformClick();
                Assert.Equal("1,3", Sql("SELECT GROUP_CONCAT(m.id_menu ORDER BY m.id_menu) FROM ZeusFW_Perfiles_Menus m JOIN ZeusFW_Perfiles p ON p.id_perfil = m.id_perfil WHERE p.ds_codigo = 'VENTAS'"));
                forma.Dispose();
            });
        }

        [Fact]
        public void Paging_MovesThroughThePages()
        {
            // Four extra profiles guarantee more than two pages of two rows, whatever other tests
            // have left in the table.
            foreach (string c in new[] { "P1", "P2", "P3", "P4" }) Sql("INSERT INTO ZeusFW_Perfiles (ds_codigo, nm_nombre) VALUES (@p0, @p0)", c);
            Ui.Run(() =>
            {
                zForm forma = Abrir(new zForm());
                zGrid grid = new zGrid { Dock = DockStyle.Fill, AllowUserToAddRows = false };
                // The pager binds to the grid and to group "pagina", whose stored procedure
                // ZeusFW_Paginacion supplies the rows two at a time.
                zPaginacion paginacion = new zPaginacion { Dock = DockStyle.Bottom, Zgrid = grid, GrupoPaginacion = "pagina", TamanoPagina = 2 };
                forma.Controls.Add(grid);
                forma.Controls.Add(paginacion);
                forma.ListaGrupos.Add(new grupozForm { NombreGrupo = "pagina", StoredProcedure = "ZeusFW_Paginacion" });
                foreach (string c in new[] { "ds_codigo", "nm_nombre", "ds_descripcion" }) grid.Columns.Add(c, c);
                grid.setValor(new System.Data.DataTable());
                // Pages come from the live row count; for example, 7 profiles give Ceiling(7 /
                // 2.0) = 4 pages.
                int total = (int)Math.Ceiling(Convert.ToInt64(Sql("SELECT COUNT(*) FROM ZeusFW_Perfiles")) / 2.0);
                // The first load shows two rows. Moving forward gives page 2, whose first row is
                // the third code in order, since LIMIT 2, 1 skips two rows.
                Ui.Click(paginacion, "zBoton1_Click");
                Assert.Equal(total, paginacion.TotalPaginas);
                Assert.Equal(2, grid.Rows.Count);
                Ui.Click(paginacion, "zbAdelante1_Click");
                Assert.Equal(2, paginacion.PaginaActual);
                Assert.Equal(Sql("SELECT ds_codigo FROM ZeusFW_Perfiles ORDER BY ds_codigo LIMIT 2, 1"), grid.Rows[0].Cells["ds_codigo"].Value);
                // The last page ends with the highest code, and going back to the start shows page
                // 1 beginning with the lowest.
                Ui.Click(paginacion, "zbAdelanteTope1_Click");
                Assert.Equal(total, paginacion.PaginaActual);
                Assert.Equal(Sql("SELECT MAX(ds_codigo) FROM ZeusFW_Perfiles"), grid.Rows[grid.Rows.Count - 1].Cells["ds_codigo"].Value);
                Ui.Click(paginacion, "zbAtrasTope1_Click");
                Assert.Equal(1, paginacion.PaginaActual);
                Assert.Equal(Sql("SELECT MIN(ds_codigo) FROM ZeusFW_Perfiles"), grid.Rows[0].Cells["ds_codigo"].Value);
                forma.Dispose();
            });
        }

        /// <summary>A form with a report group: zText1 gives the report's Cliente parameter.</summary>
        private class FormaReporte : zForm
        {
            private zText zText1 = new zText();
            private zbImprimirReporte zbImprimirReporte1 = new zbImprimirReporte();

            public FormaReporte()
            {
                // zText1 joins the ZReporte group "reporte" and feeds its text to the report
                // parameter Cliente. The print button processes that group, and the form's group
                // names catalogue report CLIENTE.
                zText1.ListaGruposDraroVel.Add(new GrupoZControl { NombreGrupo = "reporte", TipoGrupo = TipoGrupo.ZReporte, NombreParametroReporte = "Cliente" });
                zbImprimirReporte1.ListaGruposZBoton.Add(new GrupoZBoton { NombreGrupo = "reporte", Procesar = true });
                zbImprimirReporte1.Top = 30;
                Controls.Add(zText1);
                Controls.Add(zbImprimirReporte1);
                ListaGrupos.Add(new grupozForm { NombreGrupo = "reporte", TipoGrupo = TipoGrupo.ZReporte, CodigoReporte = "CLIENTE" });
            }
        }

        /// <summary>
        /// Joins a control's text with the texts of all nested controls, depth first, so text deep
        /// inside the report viewer can be searched.
        /// </summary>
        private static string Textos(Control c) { return c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(Textos)); }

        [Fact]
        public void ReportGroup_ShowsTheCatalogueReportWithTheControlValue()
        {
            // Stores a report built from XML (bt_from_xml = 1) whose single text object prints
            // "Cliente: [Cliente]".
            Sql("INSERT INTO ZeusFW_Reportes (ds_codigo, ds_titulo, ds_xml, bt_from_xml) VALUES ('CLIENTE', 'Ficha del cliente', @p0, 1)",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Report><Dictionary><Parameter Name=\"Cliente\" DataType=\"System.String\"/></Dictionary>"
                + "<ReportPage Name=\"Page1\"><DataBand Name=\"Data1\" Width=\"718.2\" Height=\"18.9\"><TextObject Name=\"txtCliente\" Width=\"300\" Height=\"18.9\" Text=\"Cliente: [Cliente]\"/></DataBand></ReportPage></Report>");
            Ui.Run(() =>
            {
                FormaReporte forma = Abrir(new FormaReporte());
                Ui.Campo<zText>(forma, "zText1").Text = "Ana";
                // Printing raises no dialog. Exactly one FrmReportes must be open, titled from the
                // catalogue, with the parameter filled from the text box as "Cliente: Ana".
                Assert.Empty(Ui.ConDialogos(() => Ui.Campo<zbImprimirReporte>(forma, "zbImprimirReporte1").PerformClick(), DialogResult.OK));
                Form vista = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "FrmReportes");
                Assert.Equal("Ficha del cliente", vista.Text);
                Assert.Contains("Cliente: Ana", Textos(vista));
                vista.Dispose();
                forma.Dispose();
            });
        }

        /// <summary>A form with a report group whose Cliente parameter comes from a local property.</summary>
        private class FormaReporteLocal : zForm
        {
            private zObject zObject1 = new zObject();
            private zbImprimirReporte zbImprimirReporte1 = new zbImprimirReporte();

            public FormaReporteLocal()
            {
                // The local property Cliente, valued Luis, belongs to the report group, so the
                // property rather than a control supplies the Cliente parameter.
                GrupozPropiedad cliente = new GrupozPropiedad { Nombre = "Cliente", Value = "Luis" };
                cliente.ListaGruposDraroVel.Add(new GrupoZControl { NombreGrupo = "reporte", TipoGrupo = TipoGrupo.ZReporte, NombreParametroReporte = "Cliente" });
                zObject1.ListaZPropiedadesLocales.Add(cliente);
                zbImprimirReporte1.ListaGruposZBoton.Add(new GrupoZBoton { NombreGrupo = "reporte", Procesar = true });
                Controls.Add(zbImprimirReporte1);
                ListaGrupos.Add(new grupozForm { NombreGrupo = "reporte", TipoGrupo = TipoGrupo.ZReporte, CodigoReporte = "CLIENTE_LOCAL" });
            }
        }

        [Fact]
        public void ReportGroup_PassesALocalPropertyToTheReport()
        {
            Sql("INSERT INTO ZeusFW_Reportes (ds_codigo, ds_titulo, ds_xml, bt_from_xml) VALUES ('CLIENTE_LOCAL', 'Cliente local', @p0, 1)",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Report><Dictionary><Parameter Name=\"Cliente\" DataType=\"System.String\"/></Dictionary>"
                + "<ReportPage Name=\"Page1\"><DataBand Name=\"Data1\" Width=\"718.2\" Height=\"18.9\"><TextObject Name=\"txtCliente\" Width=\"300\" Height=\"18.9\" Text=\"Cliente: [Cliente]\"/></DataBand></ReportPage></Report>");
            Ui.Run(() =>
            {
                FormaReporteLocal forma = Abrir(new FormaReporteLocal());
                Assert.Empty(Ui.ConDialogos(() => Ui.Campo<zbImprimirReporte>(forma, "zbImprimirReporte1").PerformClick(), DialogResult.OK));
                Form vista = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "FrmReportes");
                // The texts are read before the forms are disposed, and the check runs after. This
                // keeps the viewer's controls readable, and both forms are disposed even if the
                // assertion fails.
                string textos = Textos(vista);
                vista.Dispose();
                forma.Dispose();
                Assert.Contains("Cliente: Luis", textos);
            });
        }
    }
}
