/// <summary>
/// Holds the fixed numbers a license check uses: a license ID, a developer ID, a software-key
/// length and a byte array of that length, plus 84 uint IDs whose names end in BOOLEAN, INTEGER or
/// STRING. The class has no methods, so callers read the constants through the type name, while the
/// key array is an instance field reached only through an object. The 84 IDs are all distinct; they
/// cover every value from 43 to 109 and a scattered set up to 132. Their order in the source does
/// not follow their numeric order.
/// </summary>
public class SentinelKeysLicense
{
    /// <summary>
    /// Typed uint like the IDs below, while the developer ID is a ulong, so using the developer ID
    /// where a uint is expected needs an explicit cast.
    /// </summary>
    public const uint LICENSEID = 38941;
    public const ulong DEVELOPERID = 0; // placeholder: developer id issued by the key vendor
    /// <summary>
    /// IDs do not rise with the module number or source order: CONT modules 1 to 5 use 78 to 82,
    /// module 6 uses 83 further down, and modules 7 to 10 use 54, 52, 55 and 56.
    /// </summary>
    public const uint SP_CONT_MODULO1_BOOLEAN = 78;
    public const uint SP_CONT_MODULO2_BOOLEAN = 79;
    public const uint SP_CONT_MODULO3_BOOLEAN = 80;
    public const uint SP_CONT_MODULO4_BOOLEAN = 81;
    public const uint SP_CONT_MODULO5_BOOLEAN = 82;
    public const uint SP_INV_MODULO1_BOOLEAN = 84;
    public const uint SP_INV_MODULO2_BOOLEAN = 85;
    public const uint SP_INV_MODULO3_BOOLEAN = 86;
    public const uint SP_INV_MODULO4_BOOLEAN = 87;
    public const uint SP_INV_MODULO5_BOOLEAN = 88;
    public const uint SP_INV_MODULO6_BOOLEAN = 89;
    public const uint SP_USUARIOS_HOTEL_REG_INTEGER = 95;
    public const uint SP_USUARIOS_AGEN_REG_INTEGER = 96;
    public const uint SP_USUARIOS_TELEF_REG_INTEGER = 97;
    public const uint SP_USUARIOS_NOM_REG_INTEGER = 98;
    public const uint SP_USUARIOS_POS_REG_INTEGER = 99;
    public const uint SP_USUARIOS_CLUBES_REG_INTEGER = 100;
    /// <summary>
    /// This AFIJO pair sits at 63 and 64, apart from the other user-count pairs, such as 47 and 94
    /// for INV.
    /// </summary>
    public const uint SP_USUARIOS_AFIJO_INTEGER = 63;
    public const uint SP_USUARIOS_AFIJO_REG_INTEGER = 64;
    public const uint SP_CONT_MODULO6_BOOLEAN = 83;
    public const uint SP_CONT_MODULO7_BOOLEAN = 54;
    public const uint SP_CONT_MODULO8_BOOLEAN = 52;
    public const uint SP_CONT_MODULO9_BOOLEAN = 55;
    public const uint SP_CONT_MODULO10_BOOLEAN = 56; 
    public const uint SP_INV_MODULO7_BOOLEAN = 58;
    public const uint SP_INV_MODULO8_BOOLEAN = 57;
    public const uint SP_INV_MODULO9_BOOLEAN = 59;
    public const uint SP_INV_MODULO10_BOOLEAN = 60;
    /// <summary>
    /// The uint type gives no hint of the value kind; only the STRING suffix marks these FECHAVENC
    /// IDs.
    /// </summary>
    public const uint SP_FECHAVENC_INV_STRING = 61;
    public const uint SP_FECHAVENC_NOM_STRING = 65;
    public const uint SP_FECHAVENC_AFIJO_STRING = 66;
    public const uint SP_FECHAVENC_HOTEL_STRING = 67;
    public const uint SP_FECHAVENC_POS_STRING = 68;
    public const uint SP_FECHAVENC_TELEFONOS_STRING = 69;
    public const uint SP_FECHAVENC_CLUBES_STRING = 70;
    public const uint SP_FECHAVENC_AGENCIAS_STRING = 71;
    public const uint SP_FECHAVENC_CONT_STRING = 49;
    public const uint SP_CONSTANTKEY_STRING = 62;
    public const uint SP_NOMBRECIA_STRING = 43;
    public const uint SP_NIT_CIA_STRING = 45;
    public const uint SP_FECHACREACION_STRING = 104;
    public const uint SP_HOTEL_MODULO1_BOOLEAN = 73;
    public const uint SP_HOTEL_MODULO2_BOOLEAN = 53;
    public const uint SP_HOTEL_MODULO3_BOOLEAN = 72;
    public const uint SP_HOTEL_MODULO4_BOOLEAN = 74;
    public const uint SP_HOTEL_MODULO5_BOOLEAN = 75;
    public const uint SP_HOTEL_MODULO6_BOOLEAN = 76;
    public const uint SP_HOTEL_MODULO7_BOOLEAN = 77;
    public const uint SP_HOTEL_MODULO8_BOOLEAN = 101;
    public const uint SP_HOTEL_MODULO9_BOOLEAN = 105;
    public const uint SP_HOTEL_MODULO10_BOOLEAN = 106;
    /// <summary>
    /// The two MCADDRESS IDs are split: 102 here and 103 further down.
    /// </summary>
    public const uint SP_MCADDRESS1_STRING = 102;
    public const uint SP_NOM_MODULO1_BOOLEAN = 117;
    public const uint SP_NOM_MODULO2_BOOLEAN = 107;
    public const uint SP_NOM_MODULO3_BOOLEAN = 108;
    public const uint SP_NOM_MODULO4_BOOLEAN = 109;
    public const uint SP_AGENCIAS_MODULO1_BOOLEAN = 111;
    public const uint SP_AGENCIAS_MODULO2_BOOLEAN = 112;
    public const uint SP_AGENCIAS_MODULO3_BOOLEAN = 113;
    public const uint SP_AGENCIAS_MODULO4_BOOLEAN = 114;
    public const uint SP_POS_MODULO1_BOOLEAN = 116;
    public const uint SP_POS_MODULO2_BOOLEAN = 118;
    public const uint SP_POS_MODULO3_BOOLEAN = 119;
    public const uint SP_POS_MODULO4_BOOLEAN = 120;
    public const uint SP_CLUBES_MODULO1_BOOLEAN = 122;
    public const uint SP_CLUBES_MODULO2_BOOLEAN = 123;
    public const uint SP_CLUBES_MODULO3_BOOLEAN = 124;
    public const uint SP_TELEFONO_MODULO1_BOOLEAN = 125;
    public const uint SP_TELEFONO_MODULO2_BOOLEAN = 126;
    public const uint SP_HOTELES_VARNUM1_INTEGER = 128;
    public const uint SP_ADICIONAL_1_INTEGER = 130;
    /// <summary>
    /// User-count IDs without REG fall mostly in 46 to 51 and 90 to 92, while the REG ones mostly
    /// sit in 93 to 100.
    /// </summary>
    public const uint SP_USUARIOS_INV_INTEGER = 47;
    public const uint SP_USUARIOS_HOTEL_INTEGER = 48;
    public const uint SP_USUARIOS_AGENCIAS_INTEGER = 50;
    public const uint SP_USUARIOS_NOM_INTEGER = 92;
    public const uint SP_USUARIOS_POS_INTEGER = 90;
    public const uint SP_USUARIOS_CLUBES_INTEGER = 91;
    public const uint SP_USUARIOS_CONT_INTEGER = 46;
    public const uint SP_USUARIOS_CONT_REG_INTEGER = 93;
    public const uint SP_USUARIOS_INV_REG_INTEGER = 94;
    public const uint SP_SERIE_CIA_STRING = 44;
    public const uint SP_USUARIOSTELEFONO_INTEGER = 51;
    public const uint SP_MCADDRESS2_STRING = 103;
    /// <summary>
    /// At 132 this is the highest ID in the class.
    /// </summary>
    public const uint SP_AFIJO_MODULO1_BOOLEAN = 132;   
    /// <summary>
    /// Declared int, unlike the uint IDs; it sets SOFTWARE_KEY to 112 bytes, and each instance
    /// allocates its own array of that length. Its value equals SP_AGENCIAS_MODULO2_BOOLEAN, so
    /// searching for the number finds both.
    /// </summary>
    public const int SP_SOFTWARE_KEY_LEN = 112;    
    // placeholder: software key issued by the key vendor
    public byte[] SOFTWARE_KEY = new byte[SP_SOFTWARE_KEY_LEN];
}
