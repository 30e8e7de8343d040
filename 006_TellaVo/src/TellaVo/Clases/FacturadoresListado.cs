/*
 * Holds the names of the supported invoicing providers and builds a shared static map from each
 * name to a module identifier. DiccionarioModulos replaces Facturadores.Facturador with a fresh
 * dictionary on every call and returns it. That property stays null until the first such call, so
 * callers must build the map before reading it. Version and VersionFecha return fixed build
 * strings.
 */
using System;
using System.Collections.Generic;


namespace TellaVo.Clases
{
    /// <summary>
    /// Every caller sees the same dictionary instance through this static property; nothing in this
    /// class assigns it except DiccionarioModulos.
    /// </summary>
    public static class Facturadores
    {
        /// <summary>
        /// Keys are provider names; each value repeats that name and adds its module id and an
        /// Estado string.
        /// </summary>
        public static Dictionary<string, clsFacturador> Facturador { get; set; }
    }

    [Serializable]
    public class clsFacturador
    {
        public string Facturador { get; set; }
        public string Modulo { get; set; }
        public string Estado { get; set; }

        /// <summary>
        /// Used when no data is given; it leaves all three properties as empty strings rather than
        /// null.
        /// </summary>
        public clsFacturador()
        {
            Facturador = "";
            Modulo = "";
            Estado = "";
        }
        public clsFacturador(string facturador, string modulo, string estado)
        {
            Facturador = facturador;
            Modulo = modulo;
            Estado = estado;
        }
    }

    public class FacturadoresListado
    {
        /// <summary>
        /// The string values, not the constant names, are the dictionary keys: ATLANTIC is stored
        /// under "ACITY_EFACT" and FACTURE under "FACTURE COLOMBIA". Lookups use the default
        /// case-sensitive comparer, so a key must match exactly.
        /// </summary>
        public const string FACTURE = "FACTURE COLOMBIA";
        public const string FREERISK = "FREERISK";
        public const string LANLEREL = "LANLEREL";
        public const string DATAEXPRESS = "DATAEXPRESS";
        public const string MYSATCOM_CR = "MYSATCOM_CR";
        public const string FREERISK_2 = "FREERISK_2";
        public const string DATAEXPRESS_ECUADOR = "DATAEXPRESS_ECUADOR";
        public const string SINERGIASS = "SINERGIASS";
        public const string TELEFONICA = "TELEFONICA";
        public const string AFIP = "AFIP";
        public const string ATLANTIC = "ACITY_EFACT";
        public const string FENDADOR = "FENDADOR";
        public const string GDEXPRESS = "GDEXPRESS";
        public const string SFMEXICO = "SFMEXICO";
        public const string SRI = "SRI";
        public const string FACTURE_COLOMBIA_V3 = "FACTURE COLOMBIA 3.0";
        public const string INNAPSIS = "INNAPSIS";
        public const string BRIDEVIK = "BRIDEVIK";
        public const string EBI_PANAMA = "EBI PANAMA";
        public const string FACTURADOR_UNIVERSAL = "FACTURADOR UNIVERSAL";
        public const string UBLCOLOMBIA = "UBLCOLOMBIA";
        public const string UBLCOLOMBIA_UNA_VIA = "UBLCOLOMBIA-Una Via "; // el espacio es a propósito
        public const string UBLCOLOMBIA_DOBLE_VIA = "UBLCOLOMBIA-Doble Via";
        public const string CARVAJAL = "CARVAJAL";
        public const string INFILE = "INFILE";
        public const string MYSATCOM_EC = "MYSATCOM_EC";
        public const string ASPEL = "ASPEL";
        public const string LANTERO = "LANTERO";
        public const string EFACT = "EFACT";
        public const string ESTANDAR_UBL = "ESTANDAR UBL";
        public const string CostaRica = "FACTCOSTARICA";
        public const string CostaRica_SAP = "SAP";

        #region VERSION WS

        /// <summary>
        /// Version returns only this value; VersionFecha appends _fecha after a single space.
        /// </summary>
        private const string _version = "22.02.00";
        private const string _fecha = "2022-05-27";

        /// <summary>
        /// Settable from outside and never assigned in this class; it has no link to _version.
        /// </summary>
        public static string VersionServicioWeb { get; set; }

        public static string VersionFecha()
        {
            return _version + " " + _fecha;
        }

        public static string Version()
        {
            try
            {
                return _version;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion VERSION WS


        /// <summary>
        /// Rebuilds the map from scratch. The new dictionary discards the previous one, including
        /// any Estado a caller changed. The method then registers 27 providers, from MODULO55 down
        /// to MODULO5, and returns that same instance.
        /// </summary>
        public static Dictionary<string, clsFacturador> DiccionarioModulos()
        {
            //Si se agrega un facturador nuevo , solo se agrega en el metodo DiccionarioModulos del Listado 
            //y en la carpeta Modulos de Integration-Services Agregar el Archivo de DLL.
            //no es necesario hacer modificaciones en ninguna adicional
            //ya que es un arreglo de memoria.
            string strFacturador = "";
            string strModulo = "";
            // This assignment must come before every AddFacturador call, because AddFacturador
            // writes into whatever instance the property holds.
            Facturadores.Facturador = new Dictionary<string, clsFacturador>();
            strFacturador = EBI_PANAMA;
            // Module ids are not contiguous; MODULO46 and MODULO9 through MODULO16, among others,
            // have no provider here.
            strModulo = "MODULO55";
            AddFacturador(strFacturador, strModulo);
            strFacturador = CostaRica_SAP;
            strModulo = "MODULO54";
            AddFacturador(strFacturador, strModulo);
            strFacturador = BRIDEVIK;
            strModulo = "MODULO53";
            AddFacturador(strFacturador, strModulo);
            strFacturador = INNAPSIS;
            strModulo = "MODULO52";
            AddFacturador(strFacturador, strModulo);
            strFacturador = SRI;
            strModulo = "MODULO51";
            AddFacturador(strFacturador, strModulo);
            strFacturador = EFACT;
            strModulo = "MODULO50";
            AddFacturador(strFacturador, strModulo);
            strFacturador = LANTERO;
            strModulo = "MODULO49";
            AddFacturador(strFacturador, strModulo);
            strFacturador = ASPEL;
            strModulo = "MODULO48";
            AddFacturador(strFacturador, strModulo);
            strFacturador = MYSATCOM_EC;
            strModulo = "MODULO47";
            AddFacturador(strFacturador, strModulo);
            strFacturador = INFILE;
            strModulo = "MODULO45";
            AddFacturador(strFacturador, strModulo);
            strFacturador = CARVAJAL;
            strModulo = "MODULO44";
            AddFacturador(strFacturador, strModulo);
            strFacturador = UBLCOLOMBIA_DOBLE_VIA;
            strModulo = "MODULO43";
            AddFacturador(strFacturador, strModulo);
            // This key keeps the trailing space of UBLCOLOMBIA_UNA_VIA, so a lookup with the
            // trimmed text "UBLCOLOMBIA-Una Via" misses it.
            strFacturador = UBLCOLOMBIA_UNA_VIA;
            strModulo = "MODULO42";
            AddFacturador(strFacturador, strModulo);
            strFacturador = MYSATCOM_CR;
            strModulo = "MODULO41";

            AddFacturador(strFacturador, strModulo);
            strFacturador = SFMEXICO;
            strModulo = "MODULO38";
            AddFacturador(strFacturador, strModulo);
            strFacturador = GDEXPRESS;
            strModulo = "MODULO35";
            AddFacturador(strFacturador, strModulo);
            strFacturador = FENDADOR;
            strModulo = "MODULO33";
            AddFacturador(strFacturador, strModulo);
            strFacturador = ATLANTIC;
            strModulo = "MODULO32";
            AddFacturador(strFacturador, strModulo);
            strFacturador = AFIP;
            strModulo = "MODULO29";
            AddFacturador(strFacturador, strModulo);
            strFacturador = LANLEREL;
            strModulo = "MODULO28";
            AddFacturador(strFacturador, strModulo);
            strFacturador = FREERISK_2;
            strModulo = "MODULO23";
            AddFacturador(strFacturador, strModulo);
            strFacturador = TELEFONICA;
            strModulo = "MODULO22";
            AddFacturador(strFacturador, strModulo);
            strFacturador = SINERGIASS;
            strModulo = "MODULO17";
            AddFacturador(strFacturador, strModulo);
            strFacturador = DATAEXPRESS_ECUADOR;
            strModulo = "MODULO8";
            AddFacturador(strFacturador, strModulo);
            strFacturador = DATAEXPRESS;
            strModulo = "MODULO7";
            AddFacturador(strFacturador, strModulo);
            strFacturador = FREERISK;
            strModulo = "MODULO6";
            AddFacturador(strFacturador, strModulo);
            strFacturador = FACTURE;
            strModulo = "MODULO5";
            AddFacturador(strFacturador, strModulo);

            return Facturadores.Facturador;
        }

        private static void AddFacturador(string facturador, string modulo)
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so each provider string
            // may appear only once per rebuild; Estado always starts as the text "False", not as a
            // bool.
            Facturadores.Facturador.Add(facturador, new clsFacturador(facturador, modulo, "False"));
        }
    }
   
}
