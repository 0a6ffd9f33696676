namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.frmControlesInformacion
{
    partial class pnlInfoConfiguration
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picEnseñarCuadricula = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblEnseñarCuadricula = new System.Windows.Forms.Label();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.lblModel = new System.Windows.Forms.Label();
            this.picEnseñarPropiedades = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblEnseñarPropiedades = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picEnseñarCuadricula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnseñarPropiedades)).BeginInit();
            this.SuspendLayout();
            // 
            // picEnseñarCuadricula
            // 
            this.picEnseñarCuadricula.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picEnseñarCuadricula.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEnseñarCuadricula.Location = new System.Drawing.Point(564, 112);
            this.picEnseñarCuadricula.Name = "picEnseñarCuadricula";
            this.picEnseñarCuadricula.Size = new System.Drawing.Size(98, 43);
            this.picEnseñarCuadricula.TabIndex = 11;
            this.picEnseñarCuadricula.TabStop = false;
            // 
            // lblEnseñarCuadricula
            // 
            this.lblEnseñarCuadricula.AutoSize = true;
            this.lblEnseñarCuadricula.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblEnseñarCuadricula.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblEnseñarCuadricula.Location = new System.Drawing.Point(34, 124);
            this.lblEnseñarCuadricula.Name = "lblEnseñarCuadricula";
            this.lblEnseñarCuadricula.Size = new System.Drawing.Size(157, 19);
            this.lblEnseñarCuadricula.TabIndex = 10;
            this.lblEnseñarCuadricula.Text = "Enseñar cuadricula";
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.Color.Black;
            this.pnlLine.Location = new System.Drawing.Point(2, 39);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(681, 1);
            this.pnlLine.TabIndex = 9;
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblModel.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblModel.Location = new System.Drawing.Point(34, 16);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(295, 19);
            this.lblModel.TabIndex = 8;
            this.lblModel.Text = "Model 40 W, 7 mm, Focal 150 Área 105";
            // 
            // picEnseñarPropiedades
            // 
            this.picEnseñarPropiedades.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picEnseñarPropiedades.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEnseñarPropiedades.Location = new System.Drawing.Point(564, 60);
            this.picEnseñarPropiedades.Name = "picEnseñarPropiedades";
            this.picEnseñarPropiedades.Size = new System.Drawing.Size(98, 43);
            this.picEnseñarPropiedades.TabIndex = 7;
            this.picEnseñarPropiedades.TabStop = false;
            // 
            // lblEnseñarPropiedades
            // 
            this.lblEnseñarPropiedades.AutoSize = true;
            this.lblEnseñarPropiedades.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblEnseñarPropiedades.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblEnseñarPropiedades.Location = new System.Drawing.Point(34, 72);
            this.lblEnseñarPropiedades.Name = "lblEnseñarPropiedades";
            this.lblEnseñarPropiedades.Size = new System.Drawing.Size(285, 19);
            this.lblEnseñarPropiedades.TabIndex = 6;
            this.lblEnseñarPropiedades.Text = "Enseñar propiedades al crear objeto";
            // 
            // pnlInfoConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.Controls.Add(this.picEnseñarCuadricula);
            this.Controls.Add(this.lblEnseñarCuadricula);
            this.Controls.Add(this.pnlLine);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.picEnseñarPropiedades);
            this.Controls.Add(this.lblEnseñarPropiedades);
            this.Name = "pnlInfoConfiguration";
            this.Size = new System.Drawing.Size(685, 472);
            ((System.ComponentModel.ISupportInitialize)(this.picEnseñarCuadricula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnseñarPropiedades)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picEnseñarCuadricula;
        private System.Windows.Forms.Label lblEnseñarCuadricula;
        private System.Windows.Forms.Panel pnlLine;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.PictureBox picEnseñarPropiedades;
        private System.Windows.Forms.Label lblEnseñarPropiedades;
    }
}
