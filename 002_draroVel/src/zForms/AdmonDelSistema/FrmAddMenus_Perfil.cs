/*
 * Its behaviour comes wholly from the controls and groups configured in InitializeComponent.
 */
using draroVel;

namespace draroVel.zForms.AdmonDelSistema
{
    public partial class FrmAddMenus_Perfil : zForm
    {
        public FrmAddMenus_Perfil()
        {
            InitializeComponent();
        }
    }
}
