namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.pnlSpecialNewPrinter
{
    partial class formSpecialAplink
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
            this.lblVelocidad = new System.Windows.Forms.Label();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.lblDelay = new System.Windows.Forms.Label();
            this.lblEncoder = new System.Windows.Forms.Label();
            this.txtValueRetrasoDisparo = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtValueVelocidad = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblMmin = new System.Windows.Forms.Label();
            this.picDireccion = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblMm = new System.Windows.Forms.Label();
            this.picEncoder = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picDireccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEncoder)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVelocidad
            // 
            this.lblVelocidad.AutoSize = true;
            this.lblVelocidad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVelocidad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblVelocidad.Location = new System.Drawing.Point(7, 15);
            this.lblVelocidad.Name = "lblVelocidad";
            this.lblVelocidad.Size = new System.Drawing.Size(173, 18);
            this.lblVelocidad.TabIndex = 6;
            this.lblVelocidad.Text = "Velocidad de impresión";
            // 
            // lblDireccion
            // 
            this.lblDireccion.AutoSize = true;
            this.lblDireccion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDireccion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblDireccion.Location = new System.Drawing.Point(3, 135);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.Size = new System.Drawing.Size(170, 18);
            this.lblDireccion.TabIndex = 8;
            this.lblDireccion.Text = "Dirección de impresión";
            // 
            // lblDelay
            // 
            this.lblDelay.AutoSize = true;
            this.lblDelay.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblDelay.Location = new System.Drawing.Point(7, 75);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(158, 18);
            this.lblDelay.TabIndex = 12;
            this.lblDelay.Text = "Retraso de impresión";
            // 
            // lblEncoder
            // 
            this.lblEncoder.AutoSize = true;
            this.lblEncoder.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEncoder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblEncoder.Location = new System.Drawing.Point(3, 195);
            this.lblEncoder.Name = "lblEncoder";
            this.lblEncoder.Size = new System.Drawing.Size(67, 18);
            this.lblEncoder.TabIndex = 14;
            this.lblEncoder.Text = "Encoder";
            // 
            // txtValueRetrasoDisparo
            // 
            this.txtValueRetrasoDisparo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueRetrasoDisparo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtValueRetrasoDisparo.Location = new System.Drawing.Point(10, 98);
            this.txtValueRetrasoDisparo.Name = "txtValueRetrasoDisparo";
            this.txtValueRetrasoDisparo.Size = new System.Drawing.Size(98, 26);
            this.txtValueRetrasoDisparo.TabIndex = 13;
            this.txtValueRetrasoDisparo.Text = "10";
            this.txtValueRetrasoDisparo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtValueRetrasoDisparo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRetrasoDisparo_KeyPress);
            // 
            // txtValueVelocidad
            // 
            this.txtValueVelocidad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueVelocidad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtValueVelocidad.Location = new System.Drawing.Point(10, 37);
            this.txtValueVelocidad.Name = "txtValueVelocidad";
            this.txtValueVelocidad.Size = new System.Drawing.Size(98, 26);
            this.txtValueVelocidad.TabIndex = 7;
            this.txtValueVelocidad.Text = "10";
            this.txtValueVelocidad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtValueVelocidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueVelocidad_KeyPress);
            // 
            // lblMmin
            // 
            this.lblMmin.AutoSize = true;
            this.lblMmin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMmin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblMmin.Location = new System.Drawing.Point(114, 42);
            this.lblMmin.Name = "lblMmin";
            this.lblMmin.Size = new System.Drawing.Size(44, 16);
            this.lblMmin.TabIndex = 16;
            this.lblMmin.Text = "m/min";
            // 
            // picDireccion
            // 
            this.picDireccion.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.DI;
            this.picDireccion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picDireccion.Location = new System.Drawing.Point(63, 160);
            this.picDireccion.Name = "picDireccion";
            this.picDireccion.Size = new System.Drawing.Size(60, 30);
            this.picDireccion.TabIndex = 18;
            this.picDireccion.TabStop = false;
            this.picDireccion.Click += new System.EventHandler(this.picDireccion_Click);
            // 
            // lblMm
            // 
            this.lblMm.AutoSize = true;
            this.lblMm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblMm.Location = new System.Drawing.Point(114, 103);
            this.lblMm.Name = "lblMm";
            this.lblMm.Size = new System.Drawing.Size(30, 16);
            this.lblMm.TabIndex = 25;
            this.lblMm.Text = "mm";
            // 
            // picEncoder
            // 
            this.picEncoder.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            this.picEncoder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEncoder.Location = new System.Drawing.Point(63, 217);
            this.picEncoder.Name = "picEncoder";
            this.picEncoder.Size = new System.Drawing.Size(60, 30);
            this.picEncoder.TabIndex = 26;
            this.picEncoder.TabStop = false;
            this.picEncoder.Click += new System.EventHandler(this.picEncoder_Click);
            // 
            // formSpecialAplink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.picEncoder);
            this.Controls.Add(this.picDireccion);
            this.Controls.Add(this.lblMm);
            this.Controls.Add(this.lblMmin);
            this.Controls.Add(this.txtValueVelocidad);
            this.Controls.Add(this.txtValueRetrasoDisparo);
            this.Controls.Add(this.lblEncoder);
            this.Controls.Add(this.lblDelay);
            this.Controls.Add(this.lblDireccion);
            this.Controls.Add(this.lblVelocidad);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "formSpecialAplink";
            this.Size = new System.Drawing.Size(230, 425);
            ((System.ComponentModel.ISupportInitialize)(this.picDireccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEncoder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private System.Windows.Forms.Label lblVelocidad;
        private System.Windows.Forms.Label lblDireccion;
        private System.Windows.Forms.Label lblDelay;
        private System.Windows.Forms.Label lblEncoder;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtValueRetrasoDisparo;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtValueVelocidad;
        private System.Windows.Forms.Label lblMmin;
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        private System.Windows.Forms.PictureBox picDireccion;
        private System.Windows.Forms.Label lblMm;
        private System.Windows.Forms.PictureBox picEncoder;
        double pheight;
        double plength;
    }
}
