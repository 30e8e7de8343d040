using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using draroVel.Clases.GruposDraroVel;
using Xunit;

namespace draroVel.Tests
{
    public class ControlesTests
    {
        private static DataTable Tabla(string[] columnas, params object[][] filas)
        {
            DataTable t = new DataTable();
            foreach (string c in columnas) t.Columns.Add(c);
            foreach (object[] f in filas) t.Rows.Add(f);
            return t;
        }

        /// <summary>Puts the control on a zForm in group "G" with parameter "p" and sets the value.</summary>
        private static SqlParameter Parametro(zForm forma, Control control, object valor)
        {
            ColeccionGruposDraroVel grupos = (ColeccionGruposDraroVel)control.GetType().GetProperty("ListaGruposDraroVel").GetValue(control);
            if (grupos.Count == 0)
            {
                forma.Controls.Add(control);
                grupos.Add(new GrupoZControl { NombreGrupo = "G", ParametroSP = "p", Carga = true });
            }
            control.GetType().GetMethod("setValor").Invoke(control, new[] { valor });
            return (SqlParameter)control.GetType().GetMethod("getParametro").Invoke(control, null);
        }

        [Fact]
        public void EachZControl_GivesBackTheValueItWasSet()
        {
            Ui.Run(() =>
            {
                zForm forma = new zForm { nombreGrupoActivo = "G" };
                forma.Show();
                Assert.Equal("hola", Parametro(forma, new zText(), "hola").Value);
                Assert.Equal(1234.5m, Parametro(forma, new zTextNumeric(), "1234.5").Value);
                Assert.Equal("123-45", Parametro(forma, new zMaskedTextBox(), "123-45").Value);
                Assert.Equal(7m, Parametro(forma, new zNumericUpDown(), 7).Value);
                Assert.Equal("texto largo", Parametro(forma, new zRichTextBox(), "texto largo").Value);
                Assert.Equal("20240506 07:08:09", Parametro(forma, new zDateTimePicker(), new DateTime(2024, 5, 6, 7, 8, 9)).Value);
                Assert.Equal("Activo", Parametro(forma, new zCheckBox { Text = "Activo" }, "1").Value);
                Assert.Equal("Norte", Parametro(forma, new zRadioButton { Text = "Norte" }, "norte").Value);

                zComboBox combo = new zComboBox();
                Parametro(forma, combo, Tabla(new[] { "nombre" }, new object[] { "Uno" }, new object[] { "Dos" }));
                Assert.Equal("Dos", Parametro(forma, combo, "dos").Value);

                DataTable seleccion = Tabla(new[] { "id", "sel" }, new object[] { "10", "0" }, new object[] { "20", "1" });
                string lista = (string)Parametro(forma, new zList { ColumnaSeleccion = "2" }, seleccion).Value;
                Assert.Contains("<Seleccionado>0</Seleccionado><Valor>10</Valor>", lista);
                Assert.Contains("<Seleccionado>1</Seleccionado><Valor>20</Valor>", lista);
                string marcados = (string)Parametro(forma, new zCheckedList { ColumnaChecked = "2" }, seleccion.Copy()).Value;
                Assert.Contains("<Checked>0</Checked><Valor>10</Valor>", marcados);
                Assert.Contains("<Checked>1</Checked><Valor>20</Valor>", marcados);

                string grilla = (string)Parametro(forma, new zGrid(), Tabla(new[] { "codigo" }, new object[] { "A1" }, new object[] { "B2" })).Value;
                Assert.Contains("A1", grilla);
                Assert.Contains("B2", grilla);

                string arbol = (string)Parametro(forma, new zTreeView
                {
                    ColumnaIDNodos = "id", ColumnaIDNodosPadres = "padre", ColumnaVisual = "texto", ColumnaValor = "id",
                    ColumnaTooltips = "texto", ColumnaSeleccion = "sel", ColumnaNodoRaiz = "raiz"
                }, Tabla(new[] { "id", "padre", "texto", "sel", "raiz" },
                    new object[] { "1", "0", "Raiz", "false", "true" }, new object[] { "2", "1", "Hoja", "true", "false" })).Value;
                Assert.Contains("Hoja", arbol);

                Bitmap imagen = new Bitmap(6, 4);
                imagen.SetPixel(1, 1, Color.Red);
                MemoryStream png = new MemoryStream();
                imagen.Save(png, ImageFormat.Png);
                byte[] bytes = (byte[])Parametro(forma, new zPictureBox(), png.ToArray()).Value;
                Bitmap vuelta = new Bitmap(new MemoryStream(bytes));
                Assert.Equal(Color.Red.ToArgb(), vuelta.GetPixel(1, 1).ToArgb());

                forma.Dispose();
            });
        }

        [Fact]
        public void WebCam_CapturesAFrameFromTheCamera()
        {
            Ui.Run(() =>
            {
                zForm forma = new zForm();
                // V1 (frames through ImageCaptured). V2 crops with SetResolution, which libgdiplus
                // 6.1 refuses for in-memory bitmaps (their resolution is 0).
                zPictureBoxWebCam camara = new zPictureBoxWebCam { VersionWebCamp = "V1" };
                forma.Controls.Add(camara);
                forma.Show();
                Ui.Click(camara, "zbtnIniciar_Click");
                DateTime limite = DateTime.Now.AddSeconds(5);
                while (camara.Image_Capture() == null && DateTime.Now < limite)
                    Application.DoEvents();
                Ui.Click(camara, "zbtnCapturar_Click");
                Bitmap cuadro = (Bitmap)camara.Image_Capture();
                Assert.True(cuadro.Width > 160 && cuadro.Height > 150);
                Assert.NotEqual(cuadro.GetPixel(10, 150).ToArgb(), cuadro.GetPixel(160, 150).ToArgb());
                forma.Dispose();
            });
        }
    }
}
