namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion
{
    partial class frmElegirObjeto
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlContador = new System.Windows.Forms.Panel();
            this.pnlVariable = new System.Windows.Forms.Panel();
            this.pnlCodigoDeBarras = new System.Windows.Forms.Panel();
            this.pnlFecha = new System.Windows.Forms.Panel();
            this.pnlTextoFijo = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlContador
            // 
            this.pnlContador.BackColor = System.Drawing.Color.Transparent;
            this.pnlContador.Location = new System.Drawing.Point(138, 133);
            this.pnlContador.Name = "pnlContador";
            this.pnlContador.Size = new System.Drawing.Size(34, 37);
            this.pnlContador.TabIndex = 9;
            this.pnlContador.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlContador_MouseClick);
            // 
            // pnlVariable
            // 
            this.pnlVariable.BackColor = System.Drawing.Color.Transparent;
            this.pnlVariable.Location = new System.Drawing.Point(73, 134);
            this.pnlVariable.Name = "pnlVariable";
            this.pnlVariable.Size = new System.Drawing.Size(36, 34);
            this.pnlVariable.TabIndex = 8;
            this.pnlVariable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlVariable_MouseClick);
            // 
            // pnlCodigoDeBarras
            // 
            this.pnlCodigoDeBarras.BackColor = System.Drawing.Color.Transparent;
            this.pnlCodigoDeBarras.Location = new System.Drawing.Point(153, 77);
            this.pnlCodigoDeBarras.Name = "pnlCodigoDeBarras";
            this.pnlCodigoDeBarras.Size = new System.Drawing.Size(38, 36);
            this.pnlCodigoDeBarras.TabIndex = 7;
            this.pnlCodigoDeBarras.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlCodigoDeBarras_MouseClick);
            // 
            // pnlFecha
            // 
            this.pnlFecha.BackColor = System.Drawing.Color.Transparent;
            this.pnlFecha.Location = new System.Drawing.Point(106, 40);
            this.pnlFecha.Name = "pnlFecha";
            this.pnlFecha.Size = new System.Drawing.Size(35, 40);
            this.pnlFecha.TabIndex = 6;
            this.pnlFecha.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlFecha_MouseClick);
            // 
            // pnlTextoFijo
            // 
            this.pnlTextoFijo.BackColor = System.Drawing.Color.Transparent;
            this.pnlTextoFijo.Location = new System.Drawing.Point(57, 77);
            this.pnlTextoFijo.Name = "pnlTextoFijo";
            this.pnlTextoFijo.Size = new System.Drawing.Size(35, 36);
            this.pnlTextoFijo.TabIndex = 5;
            this.pnlTextoFijo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTextoFijo_MouseClick);
            // 
            // frmElegirObjeto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.RedondaObjetos;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(249, 230);
            this.Controls.Add(this.pnlContador);
            this.Controls.Add(this.pnlVariable);
            this.Controls.Add(this.pnlCodigoDeBarras);
            this.Controls.Add(this.pnlFecha);
            this.Controls.Add(this.pnlTextoFijo);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmElegirObjeto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TransparencyKey = System.Drawing.Color.Silver;
            this.Shown += new System.EventHandler(this.frmElegirObjeto_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmElegirObjeto_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Drawing.Point posicion;
        public BRIRITOR.Editor.Domain.ObjectTypes pEleccion;
        private System.Windows.Forms.Panel pnlContador;
        private System.Windows.Forms.Panel pnlVariable;
        private System.Windows.Forms.Panel pnlCodigoDeBarras;
        private System.Windows.Forms.Panel pnlFecha;
        private System.Windows.Forms.Panel pnlTextoFijo;



    }
}
