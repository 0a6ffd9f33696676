namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.UserControlsConfiguracionesGenerales
{
    partial class pnlConfiguracionRepositorio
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitleRepositorio = new System.Windows.Forms.Label();
            this.pnlLineRepositorio = new System.Windows.Forms.Panel();
            this.lblIpRepositorio = new System.Windows.Forms.Label();
            this.txtIpRepositorio = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblPuertoRepositorio = new System.Windows.Forms.Label();
            this.txtPuertoRepositorio = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblNombreRepositorio = new System.Windows.Forms.Label();
            this.txtNombreRepositorio = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.SuspendLayout();
            // 
            // lblTitleRepositorio
            // 
            this.lblTitleRepositorio.AutoSize = true;
            this.lblTitleRepositorio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblTitleRepositorio.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitleRepositorio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTitleRepositorio.Location = new System.Drawing.Point(20, 15);
            this.lblTitleRepositorio.Name = "lblTitleRepositorio";
            this.lblTitleRepositorio.Size = new System.Drawing.Size(118, 18);
            this.lblTitleRepositorio.TabIndex = 0;
            this.lblTitleRepositorio.Text = "REPOSITORY";
            // 
            // pnlLineRepositorio
            // 
            this.pnlLineRepositorio.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineRepositorio.Location = new System.Drawing.Point(20, 38);
            this.pnlLineRepositorio.Name = "pnlLineRepositorio";
            this.pnlLineRepositorio.Size = new System.Drawing.Size(619, 1);
            this.pnlLineRepositorio.TabIndex = 1;
            // 
            // lblIpRepositorio
            // 
            this.lblIpRepositorio.AutoSize = true;
            this.lblIpRepositorio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblIpRepositorio.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIpRepositorio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblIpRepositorio.Location = new System.Drawing.Point(22, 59);
            this.lblIpRepositorio.Name = "lblIpRepositorio";
            this.lblIpRepositorio.Size = new System.Drawing.Size(70, 18);
            this.lblIpRepositorio.TabIndex = 2;
            this.lblIpRepositorio.Text = "IP / Host";
            // 
            // txtIpRepositorio
            // 
            this.txtIpRepositorio.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIpRepositorio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtIpRepositorio.Location = new System.Drawing.Point(416, 55);
            this.txtIpRepositorio.Name = "txtIpRepositorio";
            this.txtIpRepositorio.Size = new System.Drawing.Size(223, 26);
            this.txtIpRepositorio.TabIndex = 3;
            // 
            // lblPuertoRepositorio
            // 
            this.lblPuertoRepositorio.AutoSize = true;
            this.lblPuertoRepositorio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblPuertoRepositorio.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuertoRepositorio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblPuertoRepositorio.Location = new System.Drawing.Point(22, 97);
            this.lblPuertoRepositorio.Name = "lblPuertoRepositorio";
            this.lblPuertoRepositorio.Size = new System.Drawing.Size(36, 18);
            this.lblPuertoRepositorio.TabIndex = 4;
            this.lblPuertoRepositorio.Text = "Port";
            // 
            // txtPuertoRepositorio
            // 
            this.txtPuertoRepositorio.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPuertoRepositorio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtPuertoRepositorio.Location = new System.Drawing.Point(416, 93);
            this.txtPuertoRepositorio.Name = "txtPuertoRepositorio";
            this.txtPuertoRepositorio.Size = new System.Drawing.Size(223, 26);
            this.txtPuertoRepositorio.TabIndex = 5;
            this.txtPuertoRepositorio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPuertoRepositorio_KeyPress);
            // 
            // lblNombreRepositorio
            // 
            this.lblNombreRepositorio.AutoSize = true;
            this.lblNombreRepositorio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblNombreRepositorio.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreRepositorio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblNombreRepositorio.Location = new System.Drawing.Point(22, 135);
            this.lblNombreRepositorio.Name = "lblNombreRepositorio";
            this.lblNombreRepositorio.Size = new System.Drawing.Size(46, 18);
            this.lblNombreRepositorio.TabIndex = 6;
            this.lblNombreRepositorio.Text = "Name";
            // 
            // txtNombreRepositorio
            // 
            this.txtNombreRepositorio.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreRepositorio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtNombreRepositorio.Location = new System.Drawing.Point(416, 131);
            this.txtNombreRepositorio.Name = "txtNombreRepositorio";
            this.txtNombreRepositorio.Size = new System.Drawing.Size(223, 26);
            this.txtNombreRepositorio.TabIndex = 7;
            // 
            // pnlConfiguracionRepositorio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.txtNombreRepositorio);
            this.Controls.Add(this.lblNombreRepositorio);
            this.Controls.Add(this.txtPuertoRepositorio);
            this.Controls.Add(this.lblPuertoRepositorio);
            this.Controls.Add(this.txtIpRepositorio);
            this.Controls.Add(this.lblIpRepositorio);
            this.Controls.Add(this.pnlLineRepositorio);
            this.Controls.Add(this.lblTitleRepositorio);
            this.Name = "pnlConfiguracionRepositorio";
            this.Size = new System.Drawing.Size(890, 595);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.Label lblTitleRepositorio;
        private System.Windows.Forms.Panel pnlLineRepositorio;
        internal System.Windows.Forms.Label lblIpRepositorio;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtIpRepositorio;
        internal System.Windows.Forms.Label lblPuertoRepositorio;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtPuertoRepositorio;
        internal System.Windows.Forms.Label lblNombreRepositorio;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtNombreRepositorio;
    }
}
