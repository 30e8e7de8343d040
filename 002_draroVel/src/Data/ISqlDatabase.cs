/*
 * Gives data-access classes a common base that holds a connection string and an optional trace,
 * and runs a stored procedure described by a SqlProcedure through a caller-supplied delegate.
 * DB_Procedure_Execute opens a new connection for each call and copies the procedure's parameters
 * onto a stored-procedure command. It hands that command to the delegate and returns whatever the
 * delegate produces. Afterwards it detaches the parameters and, when a trace is set, logs the
 * elapsed time. The ZenrilinFW_* methods only throw NotImplementedException here, so a derived
 * class must override each one it means to call.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Arquitectura.Framework.Data
{
    /// <summary>
    /// Base de las clases de acceso a datos: guarda la cadena de conexión y la traza, y ejecuta
    /// los procedimientos almacenados que arma SqlProcedure.
    /// </summary>
    public abstract class ISqlDatabase
    {
        /// <summary>
        /// Read each time DB_Procedure_Execute builds its SqlConnection, so it must hold a usable
        /// value before the first call.
        /// </summary>
        public string ConnectionString { get; set; }
        /// <summary>
        /// Optional: when null, executions still run but nothing is logged.
        /// </summary>
        public SqlTrace Trace { get; set; }

        /// <summary>
        /// Abre la conexión, arma el comando del procedimiento con sus parámetros y entrega el
        /// comando a ejecutar; anota la ejecución en la traza.
        /// </summary>
        public virtual T DB_Procedure_Execute<T>(SqlProcedure procedimiento, Func<SqlCommand, T> ejecutar)
        {
            // Taken before the connection is created, so the logged duration covers opening the
            // connection and the delegate's work, not just the command itself.
            DateTime inicio = DateTime.Now;
            using (SqlConnection conexion = new SqlConnection(this.ConnectionString))
            using (SqlCommand comando = new SqlCommand(procedimiento.Nombre, conexion))
            {
                comando.CommandType = CommandType.StoredProcedure;
                // The SqlParameter objects belong to the procedure object and are attached to this
                // command only for the duration of the call.
                comando.Parameters.AddRange(procedimiento.Parametros.ToArray());
                // Opened outside the try, so if opening fails the finally block never runs and
                // nothing is traced for that call.
                conexion.Open();
                try
                {
                    // The delegate decides how the command runs, for example a non-query or
                    // filling a DataSet, and its value becomes this method's result; an exception
                    // from it propagates after the finally block.
                    return ejecutar(comando);
                }
                finally
                {
                    // Detaching the parameters frees the procedure's SqlParameter objects for
                    // another command, because ADO.NET refuses a parameter that is still held by
                    // another command's collection.
                    comando.Parameters.Clear();
                    // Inside finally, so a call is logged even when the delegate throws.
                    if (this.Trace != null)
                        this.Trace.Registrar(procedimiento.Nombre, DateTime.Now - inicio);
                }
            }
        }

        #region Procedimientos del framework

        // Los procedimientos ZenrilinFW_* del framework; cada base de datos de aplicación los sobrescribe con sus parámetros.
        public virtual SqlProcedure ZenrilinFW_ApplicationConfig_Check() { throw new NotImplementedException(); }
        public virtual SqlProcedure ZenrilinFW_Image_Config(object cd_image, object id_updated) { throw new NotImplementedException(); }
        public virtual SqlProcedure ZenrilinFW_UploadIndex_save(object cd_image, object id_picture, object ds_file_extension, object ds_full_path, object ds_relative_path, object ds_title, object ds_title_en, object ds_description, object ds_description_en, object cd_image_width, object cd_image_height, object id_updated) { throw new NotImplementedException(); }
        public virtual SqlProcedure ZenrilinFW_Users_Login_Validate(object ds_login, object ds_password) { throw new NotImplementedException(); }
        public virtual SqlProcedure ZenrilinFW_Users_AutoLogin(object id_user, object id_updated) { throw new NotImplementedException(); }
        public virtual SqlProcedure ZenrilinFW_User_Get(object id_user) { throw new NotImplementedException(); }
        public virtual SqlProcedure ZenrilinFW_TraceShow_Get(object in_trace, object ds_user, object ds_pwd, object id_user, object id_session_support) { throw new NotImplementedException(); }
        public virtual SqlProcedure ZenrilinFW_Menu_Get(object id_user, object ds_language) { throw new NotImplementedException(); }
        public virtual SqlProcedure ZenrilinFW_Users_Permissions_Check(object id_session, object cd_section_page, object ds_page_name, object id_user, object cd_section_user, object in_super_admin, object ds_idiom) { throw new NotImplementedException(); }
        public virtual SqlProcedure ZenrilinFW_Session_Save(object id_session, object id_updated) { throw new NotImplementedException(); }
        public virtual SqlProcedure ZenrilinFW_TraceSession_Save(object id_session, object ds_stream, object id_updated) { throw new NotImplementedException(); }
        /// <summary>
        /// The four overloads differ only in whether they take id_parent, cd_filter and ds_idiom,
        /// and a derived class overrides each one it supports separately.
        /// </summary>
        public virtual SqlProcedure ZenrilinFW_Get_Dropdown(int id_updated, string cd_list_type, string id_selected) { throw new NotImplementedException(); }
        public virtual SqlProcedure ZenrilinFW_Get_Dropdown(int id_updated, string cd_list_type, string id_selected, string ds_idiom) { throw new NotImplementedException(); }
        public virtual SqlProcedure ZenrilinFW_Get_Dropdown(int id_updated, string cd_list_type, string id_selected, string id_parent, string ds_idiom) { throw new NotImplementedException(); }
        public virtual SqlProcedure ZenrilinFW_Get_Dropdown(int id_updated, string cd_list_type, string id_selected, string id_parent, string cd_filter, string ds_idiom) { throw new NotImplementedException(); }
        public virtual SqlProcedure ZenrilinFW_Get_AutoComplete(string id_selected) { throw new NotImplementedException(); }
        public virtual SqlProcedure ZenrilinFW_RoleUser_Check(object id_user) { throw new NotImplementedException(); }

        #endregion
    }
}
