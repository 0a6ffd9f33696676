namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.pnlSpecialNewPrinter
{
    partial class formSpecialTIJ
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        private void InitializeComponent()
        {
            this.picBasicSettings = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAdvancedSettings = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblAdvancedSettings = new System.Windows.Forms.Label();
            this.lblBasicSettings = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picBasicSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAdvancedSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // picBasicSettings
            // 
            this.picBasicSettings.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ListaFormatosTIJ_B;
            this.picBasicSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBasicSettings.Location = new System.Drawing.Point(185, 21);
            this.picBasicSettings.Name = "picBasicSettings";
            this.picBasicSettings.Size = new System.Drawing.Size(32, 32);
            this.picBasicSettings.TabIndex = 55;
            this.picBasicSettings.TabStop = false;
            this.picBasicSettings.Click += new System.EventHandler(this.picBasicSettings_Click);
            // 
            // picAdvancedSettings
            // 
            this.picAdvancedSettings.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ListaFormatosTIJ_A;
            this.picAdvancedSettings.Location = new System.Drawing.Point(185, 74);
            this.picAdvancedSettings.Name = "picAdvancedSettings";
            this.picAdvancedSettings.Size = new System.Drawing.Size(32, 32);
            this.picAdvancedSettings.TabIndex = 56;
            this.picAdvancedSettings.TabStop = false;
            this.picAdvancedSettings.Click += new System.EventHandler(this.picAdvancedSettings_Click);
            // 
            // lblAdvancedSettings
            // 
            this.lblAdvancedSettings.AutoSize = true;
            this.lblAdvancedSettings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvancedSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblAdvancedSettings.Location = new System.Drawing.Point(5, 83);
            this.lblAdvancedSettings.Name = "lblAdvancedSettings";
            this.lblAdvancedSettings.Size = new System.Drawing.Size(98, 14);
            this.lblAdvancedSettings.TabIndex = 57;
            this.lblAdvancedSettings.Text = "Advanced settings";
            // 
            // lblBasicSettings
            // 
            this.lblBasicSettings.AutoSize = true;
            this.lblBasicSettings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBasicSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblBasicSettings.Location = new System.Drawing.Point(5, 30);
            this.lblBasicSettings.Name = "lblBasicSettings";
            this.lblBasicSettings.Size = new System.Drawing.Size(75, 14);
            this.lblBasicSettings.TabIndex = 58;
            this.lblBasicSettings.Text = "Basic settings";
            // 
            // formSpecialTIJ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.lblBasicSettings);
            this.Controls.Add(this.lblAdvancedSettings);
            this.Controls.Add(this.picAdvancedSettings);
            this.Controls.Add(this.picBasicSettings);
            this.Name = "formSpecialTIJ";
            this.Size = new System.Drawing.Size(230, 425);
            ((System.ComponentModel.ISupportInitialize)(this.picBasicSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAdvancedSettings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picBasicSettings;
        private System.Windows.Forms.PictureBox picAdvancedSettings;
        private System.Windows.Forms.Label lblAdvancedSettings;
        private System.Windows.Forms.Label lblBasicSettings;
    }
}
