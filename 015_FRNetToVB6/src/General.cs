using System;
using System.Collections.Generic;
using System.Linq;
using FastReport;
using System.Xml;
using System.Windows.Forms;
using System.Diagnostics;

namespace FRNetToVB6
{
    /// <summary>
    /// Clase que se expondra como un objeto COM
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class General
    {
        #region "Propiedades"

        /// <summary>
        /// Propiedad que indica que tipo de inyección de SQL se le hara al origen de datos del reporte
        /// </summary>
        public CodeInjectionType InjectionType { get; private set; }

        /// <summary>
        /// Propiedad que indica el SP que se le inyectara al reporte. Tiene que iniciar con SP+Blanco
        /// </summary>
        public string Injected_StoredProcedure { get; private set; }

        /// <summary>
        /// Propiedad que indica el parámetro (o query interno) que se le enviara al procemiento almacenado inyectado en el reporte
        /// </summary>
        public string Injected_Parameter { get; private set; }

        /// <summary>
        /// Propiedad que indica el SQL que se le inyectara al reporte.
        /// </summary>
        public string Injected_Query { get; private set; }

        /// <summary>
        /// Lista que almacena las opciones que se pueden deshabilitar en el Preview
        /// </summary>
        private PreviewButtons LstBotonesDesHabilitados;

        /// <summary>
        /// Indica si el reporte debe ser impreso en una impresora matriz cuando se  ejecute.
        /// </summary>
        public bool ImpresoraMatriz { get; set; }

        /// <summary>
        /// Indica si el reporte debe ser enviado a la impresora por defecto pre configurada cuando se ejecute y se 
        /// muestre el visualizador.
        /// </summary>
        public bool EnviarAImpresora { get; set; }

        /// <summary>
        /// Indica si el visualizador mostrara la opción en la barra de herramientas para mostrar la caja de dialogo
        /// de selección de impresoras
        /// </summary>
        public bool MostrarImpresoras { get; set; }

        /// <summary>
        /// Indica si el visualizador aunquepresente la opción de mostrar impresoras en la barra de herramientas, esta
        /// no debe abrir el visual de impresión en pantalla.
        /// </summary>
        public bool OcultarImpresionEnPantalla { get; set; }

        /// <summary>
        /// Propiedad que indica el nombre de la impresora sobre la que se quiere mostrar el reporte en el .NET PrintDocument
        /// </summary>
        public string NombreImpresora { get; set; }

        /// <summary>
        /// GETSET
        /// Variable donde se guardará el SQL inyectador.
        /// </summary>
        private List<string> LstSQLProcedureFilterReportGrid = new List<string>();

        /// <summary>
        /// GETSET
        /// Diccionario donde se guardara el nombre del objeto FrTextObject y su valor. Esto sirve para trabajar los idiomas.
        /// </summary>
        private Dictionary<string, string> LstTextObjectLanguage = new Dictionary<string, string>();

        /// <summary>
        /// GETSET
        /// Indica si la aplicación en desarrollo esta siendo usada o invocada por un programa externo, lo que
        /// requiere tipicamente el envió de los parametros propios para el funcionamiento del mismo.
        /// Esto se usara por ahora para poder capturar la impresión matricial que se realizo en la aplicación
        /// invocadora. 
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public bool IsExternalExecution { get; set; }

        /// <summary>
        /// GETSET
        /// Indica si la aplicación en desarrollo esta siendo invocada de manera externa y por ende debe mostrar el reporte a través
        /// de otro exe y no de manera directa.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public bool ExternalCall { get; set; }

        /// <summary>
        /// GETSET
        /// Indica la ruta del exe que se ejecutara de manera independiente para que se encargue de
        /// ejecutar el reporte que se quiere mostar. Este exe se iniciara con los parametros XML suficientes
        /// para que sepa como inicializar el reporte.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public string ExternalExePath { get; set; }

        /// <summary>
        /// GETSET
        /// Indica que clase de aplicación invoco a FRNet para que se carguen otras cosas adicionales propias del entorno.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public ApplicationType MenuType { get; set; }

        /// <summary>
        /// GET
        /// En caso tal de que se ejecute la aplicación externamente esta propiedad almacenara el Id de dicho proceso
        /// para poder realizar otras operaciones con el, como Destruirlo si es necesario.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public int ExternalProcessIdCreated { get; private set; }

        /// <summary>
        /// GET
        /// En caso tal de que se ejecute la aplicación externamente esta propiedad almacenara el Process de dicho proceso
        /// para poder realizar otras operaciones con el, como Destruirlo si es necesario.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public Process ExternalProcessCreated { get; private set; }

        #endregion

        #region "Otros"

        /// <summary>
        /// Indica si el reporte debe exportarse a un archivo en formato excel pero usando el esquema de matriz, es decir, la impresora matricial.
        /// </summary>
        public bool GuardarReporteMatriz = false;

        /// <summary>
        /// Indica el nombre del directorio en el que se guardaran los archivos excel realizados a partir del reporte de impresora matricial
        /// </summary>
        public string DirectorioReportesMatriz = "";

        /// <summary>
        /// Indica el nombre del archivo que contendra el reporte excel de las impresiones con el esquema de impresoras matricial.
        /// </summary>
        public string NombreReportesMatriz = "";

        #endregion

        #region "Funciones de ejecución"

        /// <summary>
        /// Establece la conexión con la query con la que el servicio debe traer el reporte.
        /// Debe estar previamente configurada la base de datos con la tabla "tbReportes".
        /// </summary>
        /// <param name="conexion">Connection String que indica la query con la que se debaran extraer los datos</param>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void setConnection(string conexion)
        {
            // The connection is stored through PublicFunctions, not in this object.
            // GenerateXMLReportInfo reads it back from there for external execution.
            PublicFunctions.setConnection(conexion);
        }

        /// <summary>
        /// Permite Declarar valores de inyección de SQL para reportes que usen la inyección del lado del servidor. 
        /// </summary>
        /// <param name="injectionType">Indica el tipo de inyección al reporte que se quiere realizar, por SQL o por SP</param>
        /// <param name="injected_StoredProcedure">Indica el SP que se le inyectara al reporte. Tiene que iniciar con SP+Blanco</param>
        /// <param name="injected_Parameter">Indica el parámetro (o query interno) que se le enviara al procedimiento almacenado inyectado en el reporte</param>
        /// <param name="injected_Query">Indica el query que se desea inyectar al reporte y permitirá filtrar el información.</param>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void AssignInjectionProperties(CodeInjectionType injectionType, string injected_StoredProcedure, string injected_Parameter, string injected_Query)
        {
            // These values apply to every later report this object creates, in both local and
            // external mode. The setters are private, so this method is the only place they are
            // set.
            this.InjectionType = injectionType;
            this.Injected_StoredProcedure = injected_StoredProcedure;
            this.Injected_Parameter = injected_Parameter;
            this.Injected_Query = injected_Query;
        }

        #endregion

        #region "Funciones para mostrar el rpt"

        /// <summary>
        /// Muestra el reporte usando como origen de datos las tablas configuradas en la tabla "tbReportes".
        /// </summary>
        /// <param name="idReporte">Indica el Nombre del reporte que se quiere generar, en la tabla "tbReportes" este campo es "Cod_Rpt"</param>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void rptFromXml(string codigoRpt, bool embeberRpt)
        {
            // In external mode nothing is built in this process. All settings go into the XML, and
            // the method returns once the external program has been started.
            if (ExternalCall)
            {
                ExecExternalReport(
                GenerateXMLReportInfo(
                ExecutionType.rptFromXml, codigoRpt, embeberRpt,
                String.Empty, String.Empty, String.Empty, String.Empty, null, null,
                 String.Empty, String.Empty)
                 );
            }
            else
            {
                ZReporte reporte = new ZReporte(codigoRpt, true, this.InjectionType, this.Injected_StoredProcedure, this.Injected_Parameter, this.Injected_Query);
                reporte.EnviarAImpresora = this.EnviarAImpresora;
                reporte.MostrarImpresoras = this.MostrarImpresoras;
                reporte.OcultarImpresionEnPantalla = this.OcultarImpresionEnPantalla;
                reporte.ImpresoraMatriz = this.ImpresoraMatriz;
                reporte.GuardarReporteMatriz = this.GuardarReporteMatriz;
                reporte.DirectorioReportesMatriz = this.DirectorioReportesMatriz;
                reporte.NombreReportesMatriz = this.NombreReportesMatriz;
                reporte.NombreImpresora = this.NombreImpresora;
                reporte.embeberRpt = embeberRpt;
                // These lists are handed over as references, not copies. Entries added through
                // addSQLProcedureFilterReportGrid or addTextObjectLanguage stay in them for every
                // later report this object creates, because nothing shown removes them.
                reporte.LstSQLProcedureFilterReportGrid = this.LstSQLProcedureFilterReportGrid;
                reporte.LstTextObjectLanguage = this.LstTextObjectLanguage;
                reporte.IsExternalExecution = this.IsExternalExecution;
                reporte.MenuType = this.MenuType;
                reporte.mostrarRpt();
            }
        }

        /// <summary>
        /// Muestra el reporte usando como origen de datos el XML indicado como parámetro.
        /// </summary>
        /// <param name="tituloReporte">Indica el titulo que aparecera en el reporte</param>
        /// <param name="embeberRpt">Indica si el FR debe estar embebido o no en el informe</param>
        /// <param name="rptXML">Indica el RPTML con el que va operar el reporte</param>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void rptFromParametroRptxml(string tituloReporte, bool embeberRpt, string rptXML, string parametrosXML)
        {
            if (ExternalCall)
            {
                // The report XML and parameter XML are forwarded here as unparsed text, so
                // malformed XML is not detected in this process. The local branch below parses it
                // first.
                ExecExternalReport(
                GenerateXMLReportInfo(
                ExecutionType.rptFromParametroRptxml, String.Empty, embeberRpt,
                tituloReporte, rptXML, parametrosXML, String.Empty, null, null,
                 String.Empty, String.Empty));
            }
            else
            {
                System.Xml.XmlDocument auxXML = new System.Xml.XmlDocument();
                // LoadXml throws XmlException on malformed or empty text before any report is
                // created, and the exception reaches the COM caller.
                auxXML.LoadXml(rptXML);
                ZReporte reporte = new ZReporte(auxXML, tituloReporte);
                reporte.EnviarAImpresora = this.EnviarAImpresora;
                reporte.MostrarImpresoras = this.MostrarImpresoras;
                reporte.OcultarImpresionEnPantalla = this.OcultarImpresionEnPantalla;
                reporte.ImpresoraMatriz = this.ImpresoraMatriz;
                reporte.GuardarReporteMatriz = this.GuardarReporteMatriz;
                reporte.DirectorioReportesMatriz = this.DirectorioReportesMatriz;
                reporte.NombreReportesMatriz = this.NombreReportesMatriz;
                reporte.NombreImpresora = this.NombreImpresora;
                reporte.embeberRpt = embeberRpt;
                reporte.LstSQLProcedureFilterReportGrid = this.LstSQLProcedureFilterReportGrid;
                reporte.LstTextObjectLanguage = this.LstTextObjectLanguage;
                reporte.IsExternalExecution = this.IsExternalExecution;
                reporte.MenuType = this.MenuType;
                
                // Parameters are optional here: null or empty text skips them, whereas the
                // Parmasxml methods always parse theirs.
                if (!String.IsNullOrEmpty(parametrosXML))
                {
                    XmlDocument xmlParameters = new XmlDocument();
                    xmlParameters.LoadXml(parametrosXML);
                    // Every child of the root element becomes one parameter named after the
                    // element, and the value is always its InnerText as a string.
                    foreach (XmlNode node in xmlParameters.DocumentElement.ChildNodes)
                    {
                        reporte.addValorParamRpt(node.Name, node.InnerText);
                    }
                }
                reporte.mostrarRpt();
            }
        }

        /// <summary>
        /// Exporta una impresión a un PDF a partir del reporte que proviene del query configurado en la tabla "tbReportes"
        /// </summary>
        /// <param name="idReporte">Indica el Nombre del reporte que se quiere generar, en la tabla "tbReportes" este campo es "Cod_Rpt"</param>
        /// <param name="nombreArchivoExportar">Indica el nombre final del PDF que se va almacenar</param>
        /// <remarks>Variables adicionales de configuración: 
        ///     GuardarReporteMatriz: si es true, guarda el reporte en Excel en formato de impresora Matricial.
        ///     NombreReportesMatriz: nombre del archivo en excel de impresora matriz
        ///     DirectorioReportesMatriz: nombre del directorio en el que se desea guardar
        ///     
        ///     EnviarAImpresora: Si es true, envía el reporte a imprimir en la impresora predeterminada.
        ///     MostrarImpresoras: Mostrar el objeto para seleccionar impresora local
        ///     ImpresoraMatriz: Indica el reporte a imprimir con impresora matricial.
        ///     
        /// </remarks>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void ExportFromXmlToPDF(string codigoRpt, bool embeberRpt, string nombreArchivoExportar)
        {
            if (ExternalCall)
            {
                ExecExternalReport(
                GenerateXMLReportInfo(
                ExecutionType.ExportFromXmlToPDF, codigoRpt, embeberRpt,
                String.Empty, String.Empty, String.Empty, nombreArchivoExportar, null, null,
                 String.Empty, String.Empty));
            }
            else
            {
                ZReporte reporte = new ZReporte(codigoRpt, true, this.InjectionType, this.Injected_StoredProcedure, this.Injected_Parameter, this.Injected_Query);
                reporte.EnviarAImpresora = this.EnviarAImpresora;
                reporte.MostrarImpresoras = this.MostrarImpresoras;
                reporte.OcultarImpresionEnPantalla = this.OcultarImpresionEnPantalla;
                reporte.NombreImpresora = this.NombreImpresora;
                reporte.embeberRpt = embeberRpt;
                reporte.LstSQLProcedureFilterReportGrid = this.LstSQLProcedureFilterReportGrid;
                reporte.LstTextObjectLanguage = this.LstTextObjectLanguage;
                reporte.NombreArchivoExportar = nombreArchivoExportar;
                reporte.ExportarArchivo = true;
                // This second assignment overrides the caller's value copied a few lines above, so
                // an export never shows the print on screen.
                reporte.OcultarImpresionEnPantalla = true;
                reporte.IsExternalExecution = this.IsExternalExecution;
                reporte.MenuType = this.MenuType;
                reporte.mostrarRpt();
                // Both flags were set true above, so the report is disposed after mostrarRpt
                // returns as long as they still hold. The show methods do not dispose the report
                // at this point.
                if (reporte.ExportarArchivo && reporte.OcultarImpresionEnPantalla)
                {
                    reporte.Dispose();
                    reporte = null;
                }
            }
        }

        /// <summary>
        /// Muestra el reporte usando como origen de datos las tablas configuradas en la tabla "tbReportes", y establece los parámetros al reporte
        /// que esten en un array enviado por parámetro.
        /// </summary>
        /// <param name="idReporte">Indica el Nombre del reporte que se quiere generar, en la tabla "tbReportes" este campo es "Cod_Rpt"</param>
        /// <param name="nomParametros">Indica los nombres de los parámetros del reporte que quieren llenarse</param>
        /// <param name="valParametros">Indica los valore de dichos parámetros.</param>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void rptFromXmlParmas(string codigoRpt, bool embeberRpt, object[] nomParametros, object[] valParametros)
        {
            // Checked before either branch, so neither the local report nor the external XML sees
            // arrays of different length. A mismatch shows a message and returns without throwing,
            // while a null array throws NullReferenceException here.
            if (nomParametros.Length != valParametros.Length)
            {
                MessageBox.Show("El tamaño del arreglo del nombre de parametros es diferente al del arreglo que contiene el valor de los parametros.", "Error");
                return;
            }

            if (ExternalCall)
            {
                ExecExternalReport(
                GenerateXMLReportInfo(
                ExecutionType.rptFromXmlParmas, codigoRpt, embeberRpt,
                String.Empty, String.Empty, String.Empty, String.Empty, nomParametros, valParametros,
                 String.Empty, String.Empty));
            }
            else
            {
                ZReporte reporte = new ZReporte(codigoRpt, true, this.InjectionType, this.Injected_StoredProcedure, this.Injected_Parameter, this.Injected_Query);
                reporte.EnviarAImpresora = this.EnviarAImpresora;
                reporte.MostrarImpresoras = this.MostrarImpresoras;
                reporte.OcultarImpresionEnPantalla = this.OcultarImpresionEnPantalla;
                reporte.ImpresoraMatriz = this.ImpresoraMatriz;
                reporte.GuardarReporteMatriz = this.GuardarReporteMatriz;
                reporte.DirectorioReportesMatriz = this.DirectorioReportesMatriz;
                reporte.NombreReportesMatriz = this.NombreReportesMatriz;
                reporte.NombreImpresora = this.NombreImpresora;
                reporte.embeberRpt = embeberRpt;
                reporte.LstSQLProcedureFilterReportGrid = this.LstSQLProcedureFilterReportGrid;
                reporte.LstTextObjectLanguage = this.LstTextObjectLanguage;
                reporte.IsExternalExecution = this.IsExternalExecution;
                reporte.MenuType = this.MenuType;
                // The loop bound is valParametros.Length, which equals nomParametros.Length by the
                // check above. Each name is converted with ToString, so a null name throws.
                for (int i = 0; i < valParametros.Length; i++)
                {
                    reporte.addValorParamRpt(nomParametros[i].ToString(), valParametros[i]);
                }
                reporte.mostrarRpt();
            }
        }

        /// <summary>
        /// Muestra el reporte usando como origen de datos las tablas configuradas en la tabla "tbReportes", y establece los parámetros al reporte
        /// que esten en un XML con estructura particular, enviado por parámetro.
        /// </summary>
        /// <param name="idReporte">Indica el Nombre del reporte que se quiere generar, en la tabla "tbReportes" este campo es "Cod_Rpt"</param>
        /// <param name="parametrosXML">Indica el XML con la información de los parámetros que deben llenarse en el Informe.</param>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void rptFromXmlParmasxml(string codigoRpt, bool embeberRpt, string parametrosXML)
        {
            // Converts the XML into two parallel arrays and hands over to rptFromXmlParmas, where
            // the length check and the external or local choice happen. For example
            // <P><Cliente>15</Cliente></P> yields the name "Cliente" and the string value "15".
            // LoadXml throws XmlException for malformed or empty text before anything else runs.
            System.Xml.XmlDocument auxXML = new System.Xml.XmlDocument();
            auxXML.LoadXml(parametrosXML);
            List<object> nomParametros = new List<object>();
            List<object> valParametros = new List<object>();
            // Element names must be valid XML names, so a parameter name with spaces cannot be
            // expressed here. Comment nodes are children too and would become parameters named
            // "#comment".
            foreach (XmlNode node in auxXML.DocumentElement.ChildNodes)
            {
                nomParametros.Add(node.Name);
                valParametros.Add(node.InnerText);
            }
            rptFromXmlParmas(codigoRpt, embeberRpt, nomParametros.ToArray(), valParametros.ToArray());
        }

        /// <summary>
        /// Exporta una impresión a un PDF a partir del reporte que proviene del query configurado en la tabla "tbReportes" y establece los parámetros al reporte
        /// que esten en un array enviado por parámetro.
        /// </summary>
        /// <param name="idReporte">Indica el código del reporte que se quiere generar desde la Base de Datos, en la tabla "tbReportes" este campo es "Cod_Rpt"</param>
        /// <param name="nomParametros">Indica los nombres de los parámetros del reporte que quieren llenarse</param>
        /// <param name="valParametros">Indica los valore de dichos parámetros.</param>
        /// <param name="nombreArchivoExportar">Indica el nombre final del PDF que se va almacenar</param>
        /// <remarks>Variables adicionales de configuración: 
        ///     GuardarReporteMatriz: si es true, guarda el reporte en Excel en formato de impresora Matricial.
        ///     NombreReportesMatriz: nombre del archivo en excel de impresora matriz
        ///     DirectorioReportesMatriz: nombre del directorio en el que se desea guardar
        ///     
        ///     EnviarAImpresora: Si es true, envía el reporte a imprimir en la impresora predeterminada.
        ///     MostrarImpresoras: Mostrar el objeto para seleccionar impresora local
        ///     ImpresoraMatriz: Indica el reporte a imprimir con impresora matricial.
        ///     
        /// </remarks>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void ExportFromXmlParmasToPDF(string codigoRpt, bool embeberRpt, object[] nomParametros, object[] valParametros, string nombreArchivoExportar)
        {
            // Same length check as rptFromXmlParmas, done before the external or local choice.
            if (nomParametros.Length != valParametros.Length)
            {
                MessageBox.Show("El tamaño del arreglo del nombre de parametros es diferente al del arreglo que contiene el valor de los parametros.", "Error");
                return;
            }

            if (ExternalCall)
            {
                ExecExternalReport(
                GenerateXMLReportInfo(
                ExecutionType.ExportFromXmlParmasToPDF, codigoRpt, embeberRpt,
                String.Empty, String.Empty, String.Empty, nombreArchivoExportar, nomParametros, valParametros,
                 String.Empty, String.Empty));
            }
            else
            {
                ZReporte reporte = new ZReporte(codigoRpt, true, this.InjectionType, this.Injected_StoredProcedure, this.Injected_Parameter, this.Injected_Query);
                reporte.EnviarAImpresora = this.EnviarAImpresora;
                reporte.MostrarImpresoras = this.MostrarImpresoras;
                reporte.OcultarImpresionEnPantalla = this.OcultarImpresionEnPantalla;
                reporte.NombreImpresora = this.NombreImpresora;
                reporte.embeberRpt = embeberRpt;
                reporte.LstSQLProcedureFilterReportGrid = this.LstSQLProcedureFilterReportGrid;
                reporte.LstTextObjectLanguage = this.LstTextObjectLanguage;
                reporte.NombreArchivoExportar = nombreArchivoExportar;
                reporte.ExportarArchivo = true;
                // As in ExportFromXmlToPDF, this overrides the caller's value copied above, so the
                // print is never shown on screen.
                reporte.OcultarImpresionEnPantalla = true;
                reporte.IsExternalExecution = this.IsExternalExecution;
                reporte.MenuType = this.MenuType;
                for (int i = 0; i < valParametros.Length; i++)
                {
                    reporte.addValorParamRpt(nomParametros[i].ToString(), valParametros[i]);
                }
                reporte.mostrarRpt();
                if (reporte.ExportarArchivo && reporte.OcultarImpresionEnPantalla)
                {
                    reporte.Dispose();
                    reporte = null;
                }
            }
        }

        /// <summary>
        /// Muestra el reporte usando como origen de datos el archivo indicado como parámetro.
        /// </summary>
        /// <param name="nombreArchivo">Indica el nombre (sin extensión) del archivo .FRX de donde saldrá la información para generar el informe</param>
        /// <param name="ruta">Indica la ruta (sin el nombre del archivo) donde esta el .FRX de donde saldrá la información para generar el informe</param>
        ///<param name="embeberRpt">Indica si el FR debe estar embebido o no en el informe</param>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void rptFromFile(string tituloReporte, string nombreArchivo, string ruta, bool embeberRpt)
        {
            if (ExternalCall)
            {
                ExecExternalReport(
                GenerateXMLReportInfo(
                ExecutionType.rptFromFile, String.Empty, embeberRpt,
                tituloReporte, String.Empty, String.Empty, String.Empty, null, null,
                nombreArchivo, ruta));
            }
            else
            {
                ZReporte reporte = new ZReporte(ruta, nombreArchivo, tituloReporte, this.InjectionType, this.Injected_StoredProcedure, this.Injected_Parameter, this.Injected_Query);
                reporte.EnviarAImpresora = this.EnviarAImpresora;
                reporte.MostrarImpresoras = this.MostrarImpresoras;
                reporte.OcultarImpresionEnPantalla = this.OcultarImpresionEnPantalla;
                reporte.ImpresoraMatriz = this.ImpresoraMatriz;
                reporte.GuardarReporteMatriz = this.GuardarReporteMatriz;
                reporte.DirectorioReportesMatriz = this.DirectorioReportesMatriz;
                reporte.NombreReportesMatriz = this.NombreReportesMatriz;
                reporte.NombreImpresora = this.NombreImpresora;
                reporte.embeberRpt = embeberRpt;
                reporte.LstSQLProcedureFilterReportGrid = this.LstSQLProcedureFilterReportGrid;
                reporte.LstTextObjectLanguage = this.LstTextObjectLanguage;
                reporte.IsExternalExecution = this.IsExternalExecution;
                reporte.MenuType = this.MenuType;
                reporte.mostrarRpt();
            }
        }

        /// <summary>
        /// Exporta una impresión a un PDF a partir del reporte que proviene del archivo pasado como parámetro.
        /// </summary>
        /// <param name="tituloReporte">Indica el titulo que aparecera en el reporte</param>
        /// <param name="nombreArchivo">Indica el nombre (sin extensión) del archivo .FRX de donde saldrá la información para generar el informe</param>
        /// <param name="ruta">Indica la ruta (sin el nombre del archivo) donde esta el .FRX de donde saldrá la información para generar el informe</param>
        /// <param name="embeberRpt">Indica si el FR debe estar embebido o no en el informe</param>
        /// <param name="nombreArchivoExportar">Indica el nombre final del PDF que se va almacenar</param>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void ExportFromFileToPDF(string tituloReporte, string nombreArchivo, string ruta, bool embeberRpt, string nombreArchivoExportar)
        {
            if (ExternalCall)
            {
                ExecExternalReport(
                GenerateXMLReportInfo(
                ExecutionType.ExportFromFileToPDF, String.Empty, embeberRpt,
                tituloReporte, String.Empty, String.Empty, nombreArchivoExportar, null, null,
                nombreArchivo, ruta));
            }
            else
            {
                ZReporte reporte = new ZReporte(ruta, nombreArchivo, tituloReporte, this.InjectionType, this.Injected_StoredProcedure, this.Injected_Parameter, this.Injected_Query);
                reporte.EnviarAImpresora = this.EnviarAImpresora;
                reporte.MostrarImpresoras = this.MostrarImpresoras;
                reporte.OcultarImpresionEnPantalla = this.OcultarImpresionEnPantalla;
                reporte.NombreImpresora = this.NombreImpresora;
                reporte.embeberRpt = embeberRpt;
                reporte.NombreArchivoExportar = nombreArchivoExportar;
                reporte.ExportarArchivo = true;
                // As in the other exports, this overrides the caller's value copied above.
                reporte.OcultarImpresionEnPantalla = true;
                reporte.LstSQLProcedureFilterReportGrid = this.LstSQLProcedureFilterReportGrid;
                reporte.LstTextObjectLanguage = this.LstTextObjectLanguage;
                reporte.IsExternalExecution = this.IsExternalExecution;
                reporte.MenuType = this.MenuType;
                reporte.mostrarRpt();
                if (reporte.ExportarArchivo && reporte.OcultarImpresionEnPantalla)
                {
                    reporte.Dispose();
                    reporte = null;
                }
            }
        }

        /// <summary>
        /// Muestra el reporte usando como origen de datos el archivo indicado como parámetro, y establece los parámetros al reporte
        /// que esten en un array enviado por parámetro.
        /// </summary>        
        /// <param name="tituloReporte">Indica el titulo que aparecera en el reporte</param>
        /// <param name="embeberRpt">Indica si el FR debe estar embebido o no en el informe</param>
        /// <param name="nomParametros">Indica los nombres de los parámetros del reporte que quieren llenarse</param>
        /// <param name="valParametros">Indica los valore de dichos parámetros.</param>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void rptFromFileParams(string tituloReporte, string nombreArchivo, string ruta, bool embeberRpt, object[] nomParametros, object[] valParametros)
        {
            if (nomParametros.Length != valParametros.Length)
            {
                MessageBox.Show("El tamaño del arreglo del nombre de parametros es diferente al del arreglo que contiene el valor de los parametros.", "Error");
                return;
            }

            if (ExternalCall)
            {
                ExecExternalReport(
                GenerateXMLReportInfo(
                ExecutionType.rptFromFileParams, String.Empty, embeberRpt,
                tituloReporte, String.Empty, String.Empty, String.Empty, nomParametros, valParametros,
                nombreArchivo, ruta));
            }
            else
            {
                ZReporte reporte = new ZReporte(ruta, nombreArchivo, tituloReporte, this.InjectionType, this.Injected_StoredProcedure, this.Injected_Parameter, this.Injected_Query);
                reporte.EnviarAImpresora = this.EnviarAImpresora;
                reporte.MostrarImpresoras = this.MostrarImpresoras;
                reporte.OcultarImpresionEnPantalla = this.OcultarImpresionEnPantalla;
                reporte.ImpresoraMatriz = this.ImpresoraMatriz;
                reporte.GuardarReporteMatriz = this.GuardarReporteMatriz;
                reporte.DirectorioReportesMatriz = this.DirectorioReportesMatriz;
                reporte.NombreReportesMatriz = this.NombreReportesMatriz;
                reporte.NombreImpresora = this.NombreImpresora;
                // Of the methods in this file, only this one hands the disabled preview buttons to
                // the local report. In external mode they always travel in the XML.
                reporte.BotonesDeshabilitado = this.LstBotonesDesHabilitados;
                reporte.embeberRpt = embeberRpt;
                reporte.LstSQLProcedureFilterReportGrid = this.LstSQLProcedureFilterReportGrid;
                reporte.LstTextObjectLanguage = this.LstTextObjectLanguage;
                reporte.IsExternalExecution = this.IsExternalExecution;
                reporte.MenuType = this.MenuType;
                for (int i = 0; i < valParametros.Length; i++)
                {
                    reporte.addValorParamRpt(nomParametros[i].ToString(), valParametros[i]);
                }
                reporte.mostrarRpt();
            }
        }

        /// <summary>
        /// Muestra el reporte usando como origen de datos el archivo indicado como parámetro, y establece los parámetros al reporte
        /// que esten en un XML con un estructura específica enviado por parámetro.
        /// </summary>        
        /// <param name="tituloReporte">Indica el titulo que aparecera en el reporte</param>        
        /// <param name="parametrosXML">Indica el XML con la información de los parámetros que deben llenarse en el Informe.</param>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void rptFromFileParamsxml(string tituloReporte, string nombreArchivo, string ruta, bool embeberRpt, string parametrosXML)
        {
            // Same conversion as rptFromXmlParmasxml, ending in rptFromFileParams. The values are
            // always strings, so in external mode their datatype is sent as CADENA.
            System.Xml.XmlDocument auxXML = new System.Xml.XmlDocument();
            auxXML.LoadXml(parametrosXML);
            List<object> nomParametros = new List<object>();
            List<object> valParametros = new List<object>();
            foreach (XmlNode node in auxXML.DocumentElement.ChildNodes)
            {
                nomParametros.Add(node.Name);
                valParametros.Add(node.InnerText);
            } 
            rptFromFileParams(tituloReporte, nombreArchivo, ruta, embeberRpt, nomParametros.ToArray(), valParametros.ToArray());
        }

        /// <summary>
        /// Exporta una impresión a un PDF a partir del reporte que proviene del archivo pasado como parámetro y establece los parámetros al reporte
        /// que esten en un array enviado por parámetro.
        /// </summary>
        /// <param name="tituloReporte">Indica el titulo que aparecera en el reporte</param>
        /// <param name="nombreArchivo">Indica el nombre (sin extensión) del archivo .FRX de donde saldrá la información para generar el informe</param>
        /// <param name="embeberRpt">Indica si el FR debe estar embebido o no en el informe</param>
        /// <param name="nomParametros">Indica los nombres de los parámetros del reporte que quieren llenarse</param>
        /// <param name="valParametros">Indica los valore de dichos parámetros.</param>
        /// <param name="nombreArchivoExportar">Indica el nombre final del PDF que se va almacenar</param>
        /// <remarks>Variables adicionales de configuración: 
        ///     GuardarReporteMatriz: si es true, guarda el reporte en Excel en formato de impresora Matricial.
        ///     NombreReportesMatriz: nombre del archivo en excel de impresora matriz
        ///     DirectorioReportesMatriz: nombre del directorio en el que se desea guardar
        ///     
        ///     EnviarAImpresora: Si es true, envía el reporte a imprimir en la impresora predeterminada.
        ///     MostrarImpresoras: Mostrar el objeto para seleccionar impresora local
        ///     ImpresoraMatriz: Indica el reporte a imprimir con impresora matricial.
        ///     
        /// </remarks>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void ExportFromFileParamsToPDF(string tituloReporte, string nombreArchivo, string ruta, bool embeberRpt, object[] nomParametros, object[] valParametros, string nombreArchivoExportar)
        {
            if (nomParametros.Length != valParametros.Length)
            {
                MessageBox.Show("El tamaño del arreglo del nombre de parametros es diferente al del arreglo que contiene el valor de los parametros.", "Error");
                return;
            }

            if (ExternalCall)
            {
                ExecExternalReport(
                GenerateXMLReportInfo(
                ExecutionType.ExportFromFileParamsToPDF, String.Empty, embeberRpt,
                tituloReporte, String.Empty, String.Empty, nombreArchivoExportar, nomParametros, valParametros,
                nombreArchivo, ruta));
            }
            else
            {
                ZReporte reporte = new ZReporte(ruta, nombreArchivo, tituloReporte, this.InjectionType, this.Injected_StoredProcedure, this.Injected_Parameter, this.Injected_Query);
                reporte.EnviarAImpresora = this.EnviarAImpresora;
                reporte.MostrarImpresoras = this.MostrarImpresoras;
                reporte.OcultarImpresionEnPantalla = this.OcultarImpresionEnPantalla;
                reporte.NombreImpresora = this.NombreImpresora;
                reporte.embeberRpt = embeberRpt;
                reporte.LstSQLProcedureFilterReportGrid = this.LstSQLProcedureFilterReportGrid;
                reporte.LstTextObjectLanguage = this.LstTextObjectLanguage;
                reporte.NombreArchivoExportar = nombreArchivoExportar;
                reporte.ExportarArchivo = true;
                // Overrides the caller's value copied above, as in the other exports.
                reporte.OcultarImpresionEnPantalla = true;
                reporte.IsExternalExecution = this.IsExternalExecution;
                reporte.MenuType = this.MenuType;
                for (int i = 0; i < valParametros.Length; i++)
                {
                    reporte.addValorParamRpt(nomParametros[i].ToString(), valParametros[i]);
                }
                reporte.mostrarRpt();
                
                if (reporte.ExportarArchivo && reporte.OcultarImpresionEnPantalla)
                {
                    reporte.Dispose();
                    reporte = null;
                }
            }
        }

        #endregion

        #region "Métodos extra"

        /// <summary>
        /// Muestra el frmPublicarRp la cual da la opción de configurar algunos archivos del informe.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void mostrarFrmReportes()
        {
            // The form is shown non-modally, so this returns at once and the form stays open
            // independently of the caller.
            FrmPublicarRpt frmPublicarRp = new FrmPublicarRpt();
            frmPublicarRp.Show();
        }

        /// <summary>
        /// Muestra el diseñador en edición antes de la ejecución del reporte de fastReport.net        
        /// </summary>
        /// <remarks>
        /// Para esta opción, además del verdadero FR.dll (o FastReport.Net.dll) también la posibilidad de hacer disponible en el sistema la Dll FR.dll contenida en el ejecutable FRNet.exe. Para ello se puede por ejemplo colocar (en la raiz)junto al FRNet.dll.
        /// </remarks>
        /// <param name="file">La ruta del archivo .FRX a abrir para poder editar opcionalmente los datos del reporte</param>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void showDesign(string file)
        {
            // The Report is created outside the try block, so a failure while constructing it is
            // not caught by the handler below.
            FastReport.Report report = new FastReport.Report();
            try
            {
                //Comprobar si existe el archivo, ya que de no ser así se mostraría un error no controlado.
                if (System.IO.File.Exists(file))
                {
                    // The test is a case-insensitive substring match on the whole path, so any
                    // path containing ".frx" passes.
                    if (file.ToLower().Contains(".frx"))
                    {
                        report.Load(file);
                        // Design(true) opens the designer modally, so this call blocks until the
                        // user closes it.
                        report.Design(true);
                        report = null;
                    }
                    else
                    {
                        MessageBox.Show("El archivo no es válido para esta operación, verifique: \r\n" + file, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("El archivo no existe, verifique: \r\n" + file, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any exception from loading or designing is shown to the user and swallowed, so
                // the COM caller sees a normal return.
                MessageBox.Show(ex.Message, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Obtiene un arreglo con los textObjects del informe. 
        /// </summary>
        /// <param name="file">Indica el archivo con el diseño del informe .FRX</param>
        /// <returns>Arreglo de 2 dimensiones de los TextObject</returns>
        [System.Runtime.InteropServices.ComVisible(true)]
        public string[,] getArrayTextObjects(string file)
        {
            FastReport.Report report = new FastReport.Report();
            // This empty array is returned when the file is missing, the path lacks ".frx", the
            // report has no TextObject, or loading fails. Only the failure case shows a message.
            string[,] arrayTxtObj = new string[0, 0];
            try
            {
                //Comprobar si existe el archivo, ya que de no ser así se mostraría un error no controlado.
                if (System.IO.File.Exists(file))
                {
                    if (file.ToLower().Contains(".frx"))
                    {
                        report.Load(file);
                        // AllObjects walks every page and band of the report, so TextObjects
                        // nested anywhere are included, in the report's own order.
                        List<TextObject> lstTextObject = report.Report.AllObjects.OfType<TextObject>().ToList();
                        if (lstTextObject.Count > 0)
                        {
                            int i = 0;
                            // Row 0 holds names and row 1 holds texts, one column per object. For
                            // three TextObjects the result is string[2,3], and arrayTxtObj[1,2] is
                            // the text of the third.
                            arrayTxtObj = new string[2, lstTextObject.Count];
                            foreach (TextObject item in lstTextObject)
                            {
                                arrayTxtObj[0, i] = item.Name;
                                arrayTxtObj[1, i] = item.Text;
                                i++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Reset so that a partly filled array is never returned after an error.
                arrayTxtObj = new string[0, 0];
            }
            finally
            {
                report = null;
            }
            return arrayTxtObj;
        }

        #endregion

        #region "Procedimiento de Filtrado de la información del reporte".

        /// <summary>
        /// Ejecuta un SQL a un procedimiento almacenado configurado para recibir dos parámetros (ParametroGuia y TipoGuia).
        /// Este procedimiento será invocado desde las opciones de filtrado del FrDataGrid.
        /// </summary>
        /// <param name="textSQL"></param>
        /// <example>DECLARE  @SP_Artículos 
        ///                 SET       @SP_Artículos = 'EXEC p_ListarArticulos ParametroGuia,TipoGuia'
        ///                 UPDATE tc_ParámetrosSolución 
        ///                 SET Val_Parámetro = @SP_Artículos WHERE Cod_Parámetro ='Autocompletar Artículos'
        /// </example>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void addSQLProcedureFilterReportGrid(string textSQL)
        {
            // The text is stored lower-cased, including any quoted literals inside the SQL, and a
            // null argument throws NullReferenceException. Entries keep their call order.
            LstSQLProcedureFilterReportGrid.Add(textSQL.ToLower());
        }

        #endregion

        #region "Propiedades del Visual para Traduccion de idioma".

        /// <summary>
        /// Método para añadir elementos a la lista que contiene la información necesaria para cambiar el idioma del reporte que actualmente se está generando (NOTA: el nombre del TextObject no debe tener espacios, ni signos de puntuacíon).
        /// </summary>
        /// <param name="name">Nombre de la propiedad que representa el TextObject (Propiedad: Name)</param>
        /// <param name="value">Valor cambiar del TextObject (Propiedad: Text)</param>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void addTextObjectLanguage(String name, String value)
        {
            // Dictionary.Add throws ArgumentException when the name was already added, so each
            // TextObject name may be given only once per General object. A null name throws
            // ArgumentNullException.
            LstTextObjectLanguage.Add(name, value);
        }

        #endregion

        #region "Propiedades de FastReport.Net Preview"

        [System.Runtime.InteropServices.ComVisible(true)]
        public void addButtonDisable(int FlagButton)
        {
            // The flag is added arithmetically to the stored value, which starts at zero. The
            // result equals combining the flags only while each call passes a single distinct flag
            // value once. For example 1 and then 4 give 5, but passing 4 twice gives 8.
            LstBotonesDesHabilitados = (FastReport.PreviewButtons)((int)LstBotonesDesHabilitados + FlagButton);
        }

        #endregion

        #region "Funciones relacionadas con la ejecucón externa del reporte"

        /// <summary>
        /// Método MUST, hará el trabajo de generar el XML correcto que se pueda enviar al ejecutable
        /// externo. Esta primera versión hara de manera muy rudimentaria la generación del XML, de acuerdo
        /// a las prioridades marcadas para la integración inicial.
        /// </summary>
        /// <returns></returns>
        private string GenerateXMLReportInfo(ExecutionType ExecType, 
            string ReportCode, bool EmbebedReport, 
            string ReportTitle, string ReportXML, string ParametersXML, string ExportFileName, 
            object[] nomParametros, object[] valParametros,
            string ReportFileName, string AppPath
            )
        {
            // Builds a <ZenrilinFRReport> document in this order: connection, ExecutionType, SQL
            // filter list, translations, disabled buttons, injection settings, printer flags and
            // MenuType. The connection string is written as plain element text, so it is part of
            // the argument handed to the external process.
            XmlDocument xml = new XmlDocument();
            XmlNode Root = xml.CreateElement("ZenrilinFRReport");
            xml.AppendChild(Root);

            //Esta es la única configuración a la que puede acceder el ejecutable externo
            Root.AppendChild(ConfigSimpleNode(ref xml, "ConexionFRNet", PublicFunctions.getConnection()));

            // ExecTypeNode stays null for an ExecutionType value that has no case below, and the
            // later AppendChild then throws. Any new enum value therefore needs its own case here.
            XmlNode ExecParammNode, ExecTypeNode = null;

            switch (ExecType)
            {
                case ExecutionType.rptFromXml:
                    ExecTypeNode = xml.CreateElement("rptFromXml");
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ReportCode", ReportCode));
                    // Booleans travel as "1" or "0", here and in the printer flags further down,
                    // not as True or False.
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "EmbebedReport", (EmbebedReport ? 1 : 0).ToString()));
                    break;
                case ExecutionType.rptFromParametroRptxml:
                    ExecTypeNode = xml.CreateElement("rptFromParametroRptxml");
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ReportTitle", ReportTitle));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "EmbebedReport", (EmbebedReport ? 1 : 0).ToString()));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ReportXML", ReportXML));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ParametersXML", ParametersXML));
                    break;
                case ExecutionType.ExportFromXmlToPDF:
                    ExecTypeNode = xml.CreateElement("ExportFromXmlToPDF");
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ReportCode", ReportCode));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "EmbebedReport", (EmbebedReport ? 1 : 0).ToString()));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ExportFileName", ExportFileName));
                    break;
                case ExecutionType.rptFromXmlParmas:
                    ExecTypeNode = xml.CreateElement("rptFromXmlParmas");
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ReportCode", ReportCode));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "EmbebedReport", (EmbebedReport ? 1 : 0).ToString()));
                    ExecTypeNode.AppendChild(ConfigParametersNode(ref xml, nomParametros, valParametros));
                    break;
                case ExecutionType.rptFromXmlParmasxml:
                    ExecTypeNode = xml.CreateElement("rptFromXmlParmasxml");
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ReportCode", ReportCode));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "EmbebedReport", (EmbebedReport ? 1 : 0).ToString()));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ParametersXML", ParametersXML));
                    break;
                case ExecutionType.ExportFromXmlParmasToPDF:
                    ExecTypeNode = xml.CreateElement("ExportFromXmlParmasToPDF");
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ReportCode", ReportCode));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "EmbebedReport", (EmbebedReport ? 1 : 0).ToString()));
                    ExecTypeNode.AppendChild(ConfigParametersNode(ref xml, nomParametros, valParametros));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ExportFileName", ExportFileName));
                    break;
                case ExecutionType.rptFromFile:
                    ExecTypeNode = xml.CreateElement("rptFromFile");
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ReportTitle", ReportTitle));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ReportFileName", ReportFileName));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "AppPath", AppPath));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "EmbebedReport", (EmbebedReport ? 1 : 0).ToString()));
                    break;
                case ExecutionType.ExportFromFileToPDF:
                    ExecTypeNode = xml.CreateElement("ExportFromFileToPDF");
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ReportTitle", ReportTitle));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ReportFileName", ReportFileName));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "AppPath", AppPath));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "EmbebedReport", (EmbebedReport ? 1 : 0).ToString()));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ExportFileName", ExportFileName));
                    break;
                case ExecutionType.rptFromFileParams:
                    ExecTypeNode = xml.CreateElement("rptFromFileParams");
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ReportTitle", ReportTitle));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ReportFileName", ReportFileName));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "AppPath", AppPath));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "EmbebedReport", (EmbebedReport ? 1 : 0).ToString()));
                    ExecTypeNode.AppendChild(ConfigParametersNode(ref xml, nomParametros, valParametros));
                    break;
                case ExecutionType.rptFromFileParamsxml:
                    ExecTypeNode = xml.CreateElement("rptFromFileParamsxml");
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ReportTitle", ReportTitle));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ReportFileName", ReportFileName));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "AppPath", AppPath));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "EmbebedReport", (EmbebedReport ? 1 : 0).ToString()));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ParametersXML", ParametersXML));
                    break;
                case ExecutionType.ExportFromFileParamsToPDF:
                    ExecTypeNode = xml.CreateElement("ExportFromFileParamsToPDF");
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ReportTitle", ReportTitle));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ReportFileName", ReportFileName));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "AppPath", AppPath));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "EmbebedReport", (EmbebedReport ? 1 : 0).ToString()));
                    ExecTypeNode.AppendChild(ConfigParametersNode(ref xml, nomParametros, valParametros));
                    ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "ExportFileName", ExportFileName));
                    break;
            }

            // The chosen branch is wrapped in an ExecutionType element whose attribute of the same
            // name repeats the enum name. For example ExecutionType="rptFromFileParams" surrounds
            // a rptFromFileParams child, so the reader can dispatch on either.
            ExecParammNode = xml.CreateElement("ExecutionType");
            XmlAttribute ExecAttribute = xml.CreateAttribute("ExecutionType");
            ExecAttribute.Value = ExecType.ToString();
            ExecParammNode.Attributes.Append(ExecAttribute);

            ExecParammNode.AppendChild(ExecTypeNode);
            Root.AppendChild(ExecParammNode);

            // ExecTypeNode is reused for each of the following sections. Each time a new element
            // is created, filled and appended to the root before the variable moves on, so earlier
            // sections stay in the document.
            ExecTypeNode = xml.CreateElement("LstSQLProcedureFilterReportGrid");
            foreach (string item in LstSQLProcedureFilterReportGrid)
            {
                ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "SQLProcedureFilter", item));
            }
            Root.AppendChild(ExecTypeNode);

            ExecTypeNode = xml.CreateElement("LstTextObjectLanguage");
            XmlNode XMLTmpAttr;
            foreach (KeyValuePair<string, string> item in LstTextObjectLanguage)
            {
                // Each translation becomes <TextObject name="key">value</TextObject>. For example
                // key txtTitulo with value Ventas gives <TextObject
                // name="txtTitulo">Ventas</TextObject>. Entries appear in dictionary enumeration
                // order.
                ExecAttribute = xml.CreateAttribute("name");
                ExecAttribute.Value = item.Key;
                XMLTmpAttr = ConfigSimpleNode(ref xml, "TextObject", item.Value);
                XMLTmpAttr.Attributes.Append(ExecAttribute);
                ExecTypeNode.AppendChild(XMLTmpAttr);
            }
            Root.AppendChild(ExecTypeNode);

            ExecTypeNode = xml.CreateElement("LstBotonesDesHabilitados");
            // A flags enum prints as its set names joined by ", ", so every item after the first
            // keeps a leading space. A value that no combination of names matches prints as a
            // plain number. With nothing added there is a single item, the name or number for
            // zero.
            foreach (string item in LstBotonesDesHabilitados.ToString().Split(','))
            {
                ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "Boton", item));
            }
            Root.AppendChild(ExecTypeNode);

            ExecTypeNode = xml.CreateElement("Injection");
            // Enum values are written by member name through ToString. The receiver has to map
            // names back, and renaming an enum member changes what is sent.
            ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "InjectionType", this.InjectionType.ToString()));
            ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "Injected_StoredProcedure", this.Injected_StoredProcedure));
            ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "Injected_Parameter", this.Injected_Parameter));
            ExecTypeNode.AppendChild(ConfigSimpleNode(ref xml, "Injected_Query", this.Injected_Query));
            Root.AppendChild(ExecTypeNode);

            Root.AppendChild(ConfigSimpleNode(ref xml, "MatrixPrinter", (this.ImpresoraMatriz ? 1 : 0).ToString()));
            Root.AppendChild(ConfigSimpleNode(ref xml, "SendToPrinter", (this.EnviarAImpresora ? 1 : 0).ToString()));
            Root.AppendChild(ConfigSimpleNode(ref xml, "ShowPrinters", (this.MostrarImpresoras ? 1 : 0).ToString()));
            Root.AppendChild(ConfigSimpleNode(ref xml, "HidePrintOnScreen", (this.OcultarImpresionEnPantalla ? 1 : 0).ToString()));
            Root.AppendChild(ConfigSimpleNode(ref xml, "PrinterName", this.NombreImpresora));
            Root.AppendChild(ConfigSimpleNode(ref xml, "MenuType", this.MenuType.ToString()));

            XMLTmpAttr = null;
            ExecParammNode = null; 
            ExecTypeNode = null;
            ExecAttribute = null;

            // InnerXml returns the document on one line with no XML declaration, since none was
            // added. Attribute values are in double quotes, which ExecExternalReport later
            // escapes.
            return xml.InnerXml.ToString();
        }

        /// <summary>
        /// Creates an element whose only child is TextValue as text. The element is not attached;
        /// the caller appends it.
        /// </summary>
        private XmlNode ConfigSimpleNode(ref XmlDocument Xml, string NodeName, string TextValue)
        {
            // The raw value is kept as a text node, and characters such as <, > and & are escaped
            // when the document is serialized, so SQL or report XML can travel as element text.
            // ReportXML therefore arrives as escaped text, not as child elements.
            XmlNode _tmpNode = Xml.CreateElement(NodeName);
            _tmpNode.AppendChild(Xml.CreateTextNode(TextValue));
            
            return _tmpNode;
        }

        /// <summary>
        /// Builds &lt;Parameters&gt; with one &lt;Parameter&gt; per pair. For example name Cliente
        /// with the Int32 15 gives &lt;Parameter name="Cliente"
        /// datatype="INT32"&gt;15&lt;/Parameter&gt;.
        /// </summary>
        private XmlNode ConfigParametersNode(ref XmlDocument Xml, object[] nomParametros, object[] valParametros)
        {
            XmlNode _tmpNode = Xml.CreateElement("Parameters");

            XmlNode _tmpNodeInternal;
            XmlAttribute ParametersNode;
            XmlAttribute _tmpAttribute = null;

            // Both arrays must be non-null and valParametros at least as long as nomParametros.
            // The public methods taking arrays check that the two lengths match before the
            // external or local choice.
            for (int i = 0; i < nomParametros.Length; i++)
            {
                ParametersNode = Xml.CreateAttribute("name");
                ParametersNode.Value = nomParametros[i].ToString();

                _tmpAttribute = Xml.CreateAttribute("datatype");
                // GetType is called on the value itself, so a null parameter value throws
                // NullReferenceException here; every value must be non-null.
                _tmpAttribute.Value = GetParameterDataType(valParametros[i].GetType().ToString()); 

                // The value is written with ToString, which follows the current culture, so a
                // Double such as 1.5 can come out as "1,5". The receiver has to parse it under the
                // same culture.
                _tmpNodeInternal = ConfigSimpleNode(ref Xml, "Parameter", valParametros[i].ToString());
                _tmpNodeInternal.Attributes.Append(ParametersNode);
                _tmpNodeInternal.Attributes.Append(_tmpAttribute);
                _tmpNode.AppendChild(_tmpNodeInternal);
            }

            return _tmpNode;
        }

        private string GetParameterDataType(string dataType)
        {
            // Reduces the CLR type name to a short upper-case name; for example "System.Int32"
            // becomes "INT32". Upper-casing runs first so that "SYSTEM." matches. Only the six
            // names below keep their type; "System.String", "System.DateTime", "System.Single" and
            // every other type become "CADENA".
            string DataType = dataType.ToUpper().Replace("SYSTEM.", "");
            switch (DataType)
            {
                case "BOOLEAN":
                case "DOUBLE":
                case "DECIMAL":
                case "INT16":
                case "INT32":
                case "INT64":
                    return DataType;
                default:
                    return "CADENA";
            }
        }

        /// <summary>
        /// Launches ExternalExePath with ReportInfo as its only argument and records the new
        /// process in ExternalProcessCreated and ExternalProcessIdCreated. Problems are reported
        /// with a message box, and no exception reaches the caller.
        /// </summary>
        private void ExecExternalReport(string ReportInfo)
        {
            // The first test guards the Trim call against null, and the second catches a path made
            // only of spaces. Either failure shows a warning and returns.
            if (string.IsNullOrEmpty(ExternalExePath) || string.IsNullOrEmpty(ExternalExePath.Trim()))
            {
                MessageBox.Show("No se ha establecido la ruta de ejecución externa para el reporte. Imposible continuar", "Reportes FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // File.Exists also returns false for a path the process cannot access or that is not
            // valid, so those cases get the same message.
            if (!System.IO.File.Exists(ExternalExePath))
            {
                MessageBox.Show("No se encuentra el recurso de ejecucion externa para el reporte. Imposible continuar", "Reportes FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only the stored reference is replaced. Nothing here waits for, stops or disposes a
            // process started by an earlier call.
            ExternalProcessCreated = null;
            ExternalProcessCreated = new Process();
            // Wraps the whole XML in double quotes so it reaches the external program as one
            // command-line argument. Every double quote inside it becomes &quot; so that attribute
            // quotes cannot end that argument early. For example <Parameter name="Id"> is sent as
            // <Parameter name=&quot;Id&quot;>, so the receiver has to turn &quot; back into double
            // quotes before loading it as XML. Windows caps a command line at 32,767 characters,
            // so everything in ReportInfo, including any report XML, must fit within that.
            string args = "\"" + ReportInfo.Replace("\"", "&quot;") + "\"";
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo(ExternalExePath);
                psi.Arguments = args;
                this.ExternalProcessCreated.StartInfo = psi;
                // Start returns once the process is launched, without waiting for the report, so
                // the public method returns while the external program is still running. Id is
                // read only after a successful Start, because before it Process.Id would throw.
                this.ExternalProcessCreated.Start();
                this.ExternalProcessIdCreated = this.ExternalProcessCreated.Id;
            }
            catch (Exception ex)
            {
                // On any failure both properties are reset, so ExternalProcessIdCreated is 0 and
                // ExternalProcessCreated is null whenever no process is known to have started.
                ExternalProcessIdCreated = 0;
                ExternalProcessCreated = null;
                MessageBox.Show("Error Ejecutando el Reporte.\r\n" + ex.Message, "Reportes FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
