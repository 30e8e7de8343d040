/*
 * Declares a contract for e-mail notification: four send methods that return int and differ in
 * which inputs they take, one attachment method that returns bool, and a connection string that
 * can be read and set.
 */
namespace BrileZa
{
    public interface INotifyEmail
    {
        string ConnectionString { get; set; }
        /// <summary>
        /// Takes the attachment inputs (in_attachament and both paths) together with
        /// in_template_xslt, the widest parameter set of the send methods.
        /// </summary>
        int ZenrilinFW_EmailNotify(string ds_to_name, string ds_to_email, string ds_cc_email, string ds_bcc_email, 
            string cd_email_body, string cd_email_to, int in_attachament, string ds_path_server, string ds_path_local, 
            int id_email_config, int in_body_html, int in_template_xslt);
        /// <summary>
        /// This method and ZenrilinFW_EmailNotifyClientBody take the body and subject as text; the
        /// other send methods take cd_email_body and cd_email_to instead.
        /// </summary>
        int ZenrilinFW_EmailNotifyFileBody(string ds_to_name, string ds_to_email, string ds_cc_email, string ds_bcc_email,
            int in_attachament, string ds_path_server, string ds_path_local, int id_email_config, int in_body_html,
            string ds_body, string ds_subject);
        /// <summary>
        /// Same inputs as ZenrilinFW_EmailNotify, minus in_attachament and both paths.
        /// </summary>
        int ZenrilinFW_EmailNotifyTemplate(string ds_to_name, string ds_to_email, string ds_cc_email, string ds_bcc_email, 
            string cd_email_body, string cd_email_to, int id_email_config, int in_body_html, int in_template_xslt);
        /// <summary>
        /// Same inputs as ZenrilinFW_EmailNotifyFileBody, minus in_attachament and both paths.
        /// </summary>
        int ZenrilinFW_EmailNotifyClientBody(string ds_to_name, string ds_to_email, string ds_cc_email, string ds_bcc_email, 
            int id_email_config, int in_body_html, string ds_body, string ds_subject);
        /// <summary>
        /// Unlike the send methods, it returns bool and takes id_email and ds_name_file rather than
        /// recipient fields.
        /// </summary>
        bool ZenrilinFW_EmailNotifyAttachement(int in_attachament, string ds_path_server, string ds_name_file, int id_email);        
    }
}
