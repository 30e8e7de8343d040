/*
 * Opens forms by full type name inside an MDI parent, creating them by reflection. FrmShow keeps
 * one instance per name in Ins and creates a new one only when none is cached or the cached one is
 * disposed. FrmShowMultiplex opens a fresh instance on every call. Both overwrite the shared Frm
 * field and swallow every exception.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace draroVel.Clases
{
    public class ZMenus
    {

        /// <summary>
        /// Maps the full type name to the instance last opened by FrmShow.
        /// </summary>
        private Dictionary<string, zForm> Ins;
        private zForm Frm;
        
        public ZMenus()
        {
            this.Ins = new Dictionary<string, zForm>();
        }

        public void FrmShow(string NsForm, zFormInicio ini)
        {
            try
            {
                // TryGetValue writes straight into Frm. If a live instance is found, nothing else
                // happens, and the open window is not activated again.
                if (!(this.Ins.TryGetValue(NsForm, out this.Frm)) || Frm.IsDisposed == true)
                {
                    // CreateInstance returns null when the entry assembly has no such type, which
                    // skips the block; a type that is not a zForm makes the cast throw, and the
                    // empty catch absorbs that.
                    this.Frm = (zForm)Assembly.GetEntryAssembly().CreateInstance(NsForm);
                    if (this.Frm != null)
                    {
                        this.Ins[NsForm] = this.Frm;
                        this.Frm.MdiParent = ini;
                        this.Frm.Show();
                    }
                }
            }
            catch
            {

            }

        }

        public void FrmShowMultiplex(string NsForm, zFormInicio ini) {
            try {
                // Names in the draroVel.zForms namespace are looked up in the assembly holding
                // this code; all others are looked up in the entry assembly. Nothing is cached
                // here.
                if (NsForm.Contains("draroVel.zForms")) {
                    this.Frm = (zForm)Assembly.GetExecutingAssembly().CreateInstance(NsForm);
                }
                else {
                    this.Frm = (zForm)Assembly.GetEntryAssembly().CreateInstance(NsForm);
                }
                if (this.Frm != null) {
                    this.Frm.MdiParent = ini;
                    this.Frm.Show();
                }
            }
            catch {

            }
        }
    }
}
