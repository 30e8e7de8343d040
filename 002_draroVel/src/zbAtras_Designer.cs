namespace draroVel
{
    partial class zbAtras
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases components, which stays null unless the designer
            // adds non-visual components; base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // zbAtras
            // 
            this.Descripcion = "Atras";
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Image = global::draroVel.Properties.Resources.atrasTrans_011;
            this.ImgDisabled = global::draroVel.Properties.Resources.atrasTrans_03;
            this.ImgEnabled = global::draroVel.Properties.Resources.atrasTrans_011;
            this.ImgHover = global::draroVel.Properties.Resources.atrasTrans_02;
            this.MinimumSize = new System.Drawing.Size(35, 35);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
