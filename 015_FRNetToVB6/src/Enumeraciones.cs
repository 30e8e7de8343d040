namespace FRNetToVB6
{
    #region "Enumeraciones"

    /// <summary>
    /// Tipo de inyección de SQL que se le hace al origen de datos del reporte (ver ZReporte.InjectCode).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum CodeInjectionType
    {
        /// <summary>No se inyecta nada.</summary>
        None = 0,
        /// <summary>Se antepone "Execute SP @Parametro = @Parametro" y se agrega el parámetro al reporte.</summary>
        Parameters = 1,
        /// <summary>Se antepone "Execute SP Query".</summary>
        Query = 2
    }

    /// <summary>
    /// Método de General que se le pide ejecutar al programa externo (nodo ExecutionType del XML ZenrilinFRReport).
    /// </summary>
    public enum ExecutionType
    {
        rptFromXml,
        rptFromParametroRptxml,
        ExportFromXmlToPDF,
        rptFromXmlParmas,
        rptFromXmlParmasxml,
        ExportFromXmlParmasToPDF,
        rptFromFile,
        ExportFromFileToPDF,
        rptFromFileParams,
        rptFromFileParamsxml,
        ExportFromFileParamsToPDF
    }

    /// <summary>
    /// Formato al que ZReporte exporta el reporte cuando ExportarArchivo es verdadero.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum eTipoArchivoExportar
    {
        TdNingunArchivo = 0,
        Pdf_Export,
        CSV_Export,
        DBF_Export,
        HTML_Export,
        Image_Export,
        Mht_Export,
        ODF_Export,
        ODS_Export,
        ODT_Export,
        PowerPoint2007_Export,
        Excel2007_Export,
        Word2007_Export,
        RichText_Export,
        Text_Export,
        Xml_Export
    }

    /// <summary>
    /// Clase de aplicación que invocó a FRNet (General.MenuType, FrmReportes.SetMenuType).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum ApplicationType
    {
        Ninguna = 0
    }

    #endregion
}
