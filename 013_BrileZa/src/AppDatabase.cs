/*
 * Builds SqlProcedure objects that name a stored procedure and list its parameters as pairs: a
 * spec string "@name:type" with an optional ":size", followed by the value to send. The methods
 * only describe the call. NotifyEmail in the other file runs them with GetScalar or Run against
 * the connection string the constructor stores. Five ZenrilinFW_Notify_Email overloads feed one
 * procedure with different subsets of parameters, and the overriding methods supply the procedures
 * the base type declares.
 */
using Arquitectura.Framework.Data;

namespace BrileZa
{
/// <summary>
/// Each method returns a new descriptor and runs nothing, so building one has no database effect
/// until the caller executes it. Most parameter values are typed object, which leaves the
/// conversion to the SQL type named in the spec string to SqlProcedure.
/// </summary>
public class AppDatabase: ISqlDatabase
{
    /// <summary>
    /// Sends all thirteen values, including the attachment bytes and the two code fields. Every
    /// parameter is object, so C# picks among the five overloads only by argument count (13, 12, 9,
    /// 8, 5). A new overload must use an unused count, or it duplicates an existing signature and
    /// fails to compile.
    /// </summary>
    public SqlProcedure ZenrilinFW_Notify_Email(object ds_to_name, object ds_to_email, object ds_cc_email, object ds_bcc_email, object cd_email_body, object cd_email_to, object in_html_body, object in_attachament, object ds_path_server, object ds_name, object id_email_config, object filebyte, object in_template_xslt)
    {
        // Each value pairs with the spec string just before it, not with the method's parameter
        // order. Here filebyte is listed ahead of id_email_config, although it is the later
        // argument.
        return new SqlProcedure(this, "ZenrilinFW_Notify_Email", 
         "@ds_to_name:varchar:400", ds_to_name, 
         "@ds_to_email:varchar:400", ds_to_email, 
         "@ds_cc_email:varchar:200", ds_cc_email, 
         "@ds_bcc_email:varchar:200", ds_bcc_email, 
         "@cd_email_body:varchar:60", cd_email_body, 
         "@cd_email_to:varchar:60", cd_email_to, 
         "@in_html_body:int", in_html_body, 
         "@in_attachament:int", in_attachament, 
         "@ds_path_server:varchar:1000", ds_path_server, 
         "@ds_name:varchar:200", ds_name, 
         "@filebytes:varbinary", filebyte, 
         "@id_email_config:int", id_email_config,
         "@in_template_xslt:int", in_template_xslt
        );
    }
    
    /// <summary>
    /// Same procedure, but with a literal body and subject in place of the two code fields and the
    /// XSLT flag; the attachment values are kept.
    /// </summary>
    public SqlProcedure ZenrilinFW_Notify_Email(object ds_to_name, object ds_to_email, object ds_cc_email, object ds_bcc_email, object in_html_body, object in_attachament, object ds_path_server, object ds_name, object id_email_config, object filebyte, object ds_body, object ds_subject)
    {
        // The ":-1" size on @ds_body is the size ADO.NET uses for a max-length varchar, if
        // SqlProcedure passes it through as the parameter size. That lets a full body exceed the
        // fixed limits used elsewhere, such as 1000 for @ds_subject.
        return new SqlProcedure(this, "ZenrilinFW_Notify_Email", 
         "@ds_to_name:varchar:400", ds_to_name, 
         "@ds_to_email:varchar:400", ds_to_email, 
         "@ds_cc_email:varchar:200", ds_cc_email, 
         "@ds_bcc_email:varchar:200", ds_bcc_email, 
         "@in_html_body:int", in_html_body, 
         "@in_attachament:int", in_attachament, 
         "@ds_path_server:varchar:1000", ds_path_server, 
         "@ds_name:varchar:200", ds_name, 
         "@filebytes:varbinary", filebyte, 
         "@id_email_config:int", id_email_config,
         "@ds_body:varchar:-1", ds_body,
         "@ds_subject:varchar:1000", ds_subject
        );
    }

    /// <summary>
    /// Sends no attachment values. For this call to succeed, the stored procedure must give every
    /// parameter left out here a default, since SQL Server rejects a call that omits a parameter
    /// without one.
    /// </summary>
    public SqlProcedure ZenrilinFW_Notify_Email(object ds_to_name, object ds_to_email, object ds_cc_email, object ds_bcc_email, object cd_email_body, object cd_email_to, object in_html_body, object id_email_config, object in_template_xslt)
    {
        return new SqlProcedure(this, "ZenrilinFW_Notify_Email", 
         "@ds_to_name:varchar:400", ds_to_name, 
         "@ds_to_email:varchar:400", ds_to_email, 
         "@ds_cc_email:varchar:200", ds_cc_email, 
         "@ds_bcc_email:varchar:200", ds_bcc_email, 
         "@cd_email_body:varchar:60", cd_email_body, 
         "@cd_email_to:varchar:60", cd_email_to, 
         "@in_html_body:int", in_html_body, 
         "@id_email_config:int", id_email_config,
         "@in_template_xslt:int", in_template_xslt
        );
    }    

    /// <summary>
    /// The smallest sending form: recipients, the HTML flag, the config id, a literal body and a
    /// subject.
    /// </summary>
    public SqlProcedure ZenrilinFW_Notify_Email(object ds_to_name, object ds_to_email, object ds_cc_email, object ds_bcc_email, object in_html_body, object id_email_config, object ds_body, object ds_subject)
    {
        return new SqlProcedure(this, "ZenrilinFW_Notify_Email", 
         "@ds_to_name:varchar:400", ds_to_name, 
         "@ds_to_email:varchar:400", ds_to_email, 
         "@ds_cc_email:varchar:200", ds_cc_email, 
         "@ds_bcc_email:varchar:200", ds_bcc_email, 
         "@in_html_body:int", in_html_body, 
         "@id_email_config:int", id_email_config,
         "@ds_body:varchar:-1", ds_body,
         "@ds_subject:varchar:1000", ds_subject
        );
    }


    public SqlProcedure ZenrilinFW_Notify_Email(object in_attachament, object ds_path_server, object ds_name_file, object id_email, object filebyte)
    {
        return new SqlProcedure(this, "ZenrilinFW_Notify_Email", 
         "@ds_path_server:varchar:1000", ds_path_server, 
         "@ds_name:varchar:400", ds_name_file, 
         "@in_attachament:int", in_attachament, 
         "@id_email:int", id_email, 
         "@filebytes:varbinary", filebyte
        );
    }
    
    /// <summary>
    /// Constructor inicializando atributo ConnectionString.
    /// </summary>
    /// <param name="ConnectionString">Dados de conexão com o banco de dados.</param>
    public AppDatabase(string ConnectionString)
    {
        // The connection string must be on the base before any descriptor is built from this
        // instance, because every SqlProcedure is created with this as its database.
        base.ConnectionString = ConnectionString;
        // Each instance gets its own SqlTrace, and NotifyEmail creates one AppDatabase per call,
        // so traces are not shared between calls.
        base.Trace = new SqlTrace();
    }

    public override SqlProcedure ZenrilinFW_ApplicationConfig_Check()
    {
        // Takes no parameters; the procedure is called by name only.
        return new SqlProcedure(this, "ZenrilinFW_ApplicationConfig_Check"
        );
    }
    
    public override SqlProcedure ZenrilinFW_Image_Config(object cd_image, object id_updated)
    {
        // cd_image is limited to 25 characters, the same size it has in
        // ZenrilinFW_UploadIndex_save.
        return new SqlProcedure(this, "ZenrilinFW_Image_Config", 
         "@cd_image:varchar:25", cd_image, 
         "@id_updated:int", id_updated
        );
    }
    
    public override SqlProcedure ZenrilinFW_UploadIndex_save(object cd_image, object id_picture, object ds_file_extension, object ds_full_path, object ds_relative_path, object ds_title, object ds_title_en, object ds_description, object ds_description_en, object cd_image_width, object cd_image_height, object id_updated)
    {
        // Twelve values. Paths are sized 2000, descriptions 6000 and titles 500, and the width and
        // height go as ints.
        return new SqlProcedure(this, "ZenrilinFW_UploadIndex_save", 
         "@cd_image:varchar:25", cd_image, 
         "@id_picture:int", id_picture, 
         "@ds_file_extension:varchar:8", ds_file_extension, 
         "@ds_full_path:varchar:2000", ds_full_path, 
         "@ds_relative_path:varchar:2000", ds_relative_path, 
         "@ds_title:varchar:500", ds_title, 
         "@ds_title_en:varchar:500", ds_title_en, 
         "@ds_description:varchar:6000", ds_description, 
         "@ds_description_en:varchar:6000", ds_description_en, 
         "@cd_image_width:int", cd_image_width, 
         "@cd_image_height:int", cd_image_height, 
         "@id_updated:int", id_updated
        );
    }
    
    public override SqlProcedure ZenrilinFW_Users_Login_Validate(object ds_login, object ds_password)
    {
        // The password is sent exactly as received, so any hashing has to happen before this call
        // or inside the procedure.
        return new SqlProcedure(this, "ZenrilinFW_Users_Login_Validate", 
         "@ds_login:varchar:50", ds_login, 
         "@ds_password:varchar:40", ds_password
        );
    }
    
    public override SqlProcedure ZenrilinFW_Users_AutoLogin(object id_user, object id_updated)
    {
        return new SqlProcedure(this, "ZenrilinFW_Users_AutoLogin", 
         "@id_user:int", id_user, 
         "@id_updated:int", id_updated
        );
    }
    
    public override SqlProcedure ZenrilinFW_User_Get(object id_user)
    {
        return new SqlProcedure(this, "ZenrilinFW_User_Get", 
         "@id_user:int", id_user
        );
    }
    
    public override SqlProcedure ZenrilinFW_TraceShow_Get(object in_trace, object ds_user, object ds_pwd, object id_user, object id_session_support)
    {
        // ds_user and ds_pwd go out as @ds_login and @ds_password. @ds_password is listed last
        // although it is the third argument; the pairing follows the spec strings.
        return new SqlProcedure(this, "ZenrilinFW_TraceShow_Get", 
         "@in_trace:int", in_trace, 
         "@ds_login:varchar:50", ds_user, 
         "@id_user:int", id_user, 
         "@id_session_support:int", id_session_support, 
         "@ds_password:varchar:50", ds_pwd
        );
    }
    
    public override SqlProcedure ZenrilinFW_Menu_Get(object id_user, object ds_language)
    {
        // ds_language is sent as @ds_idiom typed char(3), so SQL Server pads a shorter code with
        // spaces.
        return new SqlProcedure(this, "ZenrilinFW_Menu_Get", 
         "@id_user:int", id_user, 
         "@ds_idiom:char:3", ds_language
        );
    }
    
    public override SqlProcedure ZenrilinFW_Users_Permissions_Check(object id_session, object cd_section_page, object ds_page_name, object id_user, object cd_section_user, object in_super_admin, object ds_idiom)
    {
        // Seven values. @ds_idiom is varchar(4) here rather than char(3), and @id_session allows
        // 200 characters, as in ZenrilinFW_Session_Save.
        return new SqlProcedure(this, "ZenrilinFW_Users_Permissions_Check", 
         "@id_session:varchar:200", id_session, 
         "@ds_page_name:varchar:50", ds_page_name, 
         "@cd_section_page:varchar:15", cd_section_page, 
         "@id_user:int", id_user, 
         "@cd_section_user:varchar:15", cd_section_user, 
         "@in_super_admin:int", in_super_admin, 
         "@ds_idiom:varchar:4", ds_idiom
        );
    }
    
    public override SqlProcedure ZenrilinFW_Session_Save(object id_session, object id_updated)
    {
        return new SqlProcedure(this, "ZenrilinFW_Session_Save", 
         "@id_session:Varchar:200", id_session, 
         "@id_updated:int", id_updated
        );
    }
    
    public override SqlProcedure ZenrilinFW_TraceSession_Save(object id_session, object ds_stream, object id_updated)
    {
        // @id_session is varchar(100) here, half the 200 allowed by ZenrilinFW_Session_Save.
        return new SqlProcedure(this, "ZenrilinFW_TraceSession_Save", 
         "@id_session:varchar:100", id_session, 
         "@ds_stream:varchar:1000000", ds_stream, 
         "@id_updated:int", id_updated
        );
    }

    public override SqlProcedure ZenrilinFW_Get_Dropdown(int id_updated, string cd_list_type, string id_selected)
    {
        // The dropdown overloads all call the same procedure and differ by argument count; this
        // one sends three values.
        return new SqlProcedure(this, "ZenrilinFW_Get_Dropdown",
        "@id_updated:int",
         id_updated,
        "@cd_list_type:Varchar:35",
         cd_list_type,
        "@id_selected:Varchar",
         id_selected
        );
    }

    public override SqlProcedure ZenrilinFW_Get_Dropdown(int id_updated, string cd_list_type, string id_selected, string ds_idiom)
    {
        // Adds the three-character idiom code to the three-value form.
        return new SqlProcedure(this, "ZenrilinFW_Get_Dropdown",
        "@id_updated:int",
         id_updated,
        "@cd_list_type:Varchar:35",
         cd_list_type,
        "@id_selected:Varchar",
         id_selected,
        "@ds_idiom:Varchar:3",
         ds_idiom);
    }

    public override SqlProcedure ZenrilinFW_Get_Dropdown(int id_updated, string cd_list_type, string id_selected, string id_parent, string ds_idiom)
    {
        return new SqlProcedure(this, "ZenrilinFW_Get_Dropdown",
        "@id_updated:int",
         id_updated,
        "@cd_list_type:Varchar:35",
         cd_list_type,
        "@id_selected:Varchar",
         id_selected,
        "@ds_idiom:Varchar:3",
         ds_idiom);
    }

    public override SqlProcedure ZenrilinFW_Get_Dropdown(int id_updated, string cd_list_type, string id_selected, string id_parent, string cd_filter, string ds_idiom)
    {

        // id_selected and id_parent arrive as strings but are declared int here, unlike the
        // Varchar @id_selected of the shorter overloads. cd_filter allows 200 characters.
        return new SqlProcedure(this, "ZenrilinFW_Get_Dropdown", 
         "@id_updated:int", id_updated, 
         "@cd_list_type:Varchar:35", cd_list_type, 
         "@id_selected:int", id_selected, 
         "@id_parent:int", id_parent, 
         "@cd_filter:varchar:200", cd_filter, 
         "@ds_idiom:varchar:3", ds_idiom
        );

    }

    public override SqlProcedure ZenrilinFW_Get_AutoComplete(string id_selected)
    {
        // Only the selected value is sent, typed Varchar without a size.
        return new SqlProcedure(this, "ZenrilinFW_Get_AutoComplete",
 
        "@id_selected:Varchar",
         id_selected
        );
    }

    public override SqlProcedure ZenrilinFW_RoleUser_Check(object id_user)
    {
        return new SqlProcedure(this, "ZenrilinFW_RoleUser_Check",
        "@id_user:int",
         id_user
        );
    }

}
}
