/*
 * Code-behind page that only reads one app setting into a private field when the page object is
 * built; Page_Load does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TellaVo.Vistas
{
    public class WebForm1 : System.Web.UI.Page
    {
        private string test = System.Web.Configuration.WebConfigurationManager.AppSettings["LanteroMex_Facturador"];
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
