namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    partial class frmGloboEjemploPictograma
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.picColor = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBlancoNegro = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblDualColor = new System.Windows.Forms.Label();
            this.lblSingleColor = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBlancoNegro)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picColor
            // 
            this.picColor.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.picTogramaColor;
            this.picColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picColor.Location = new System.Drawing.Point(20, 40);
            this.picColor.Name = "picColor";
            this.picColor.Size = new System.Drawing.Size(120, 120);
            this.picColor.TabIndex = 0;
            this.picColor.TabStop = false;
            this.picColor.Click += new System.EventHandler(this.cerrar_Click);
            // 
            // picBlancoNegro
            // 
            this.picBlancoNegro.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.picTogramaBlancoNegro;
            this.picBlancoNegro.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBlancoNegro.Location = new System.Drawing.Point(170, 40);
            this.picBlancoNegro.Name = "picBlancoNegro";
            this.picBlancoNegro.Size = new System.Drawing.Size(120, 120);
            this.picBlancoNegro.TabIndex = 1;
            this.picBlancoNegro.TabStop = false;
            this.picBlancoNegro.Click += new System.EventHandler(this.cerrar_Click);
            // 
            // lblDualColor
            // 
            this.lblDualColor.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblDualColor.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblDualColor.Location = new System.Drawing.Point(20, 12);
            this.lblDualColor.Name = "lblDualColor";
            this.lblDualColor.Size = new System.Drawing.Size(130, 20);
            this.lblDualColor.TabIndex = 2;
            this.lblDualColor.Text = "Dual color printer";
            // 
            // lblSingleColor
            // 
            this.lblSingleColor.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblSingleColor.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblSingleColor.Location = new System.Drawing.Point(170, 12);
            this.lblSingleColor.Name = "lblSingleColor";
            this.lblSingleColor.Size = new System.Drawing.Size(130, 20);
            this.lblSingleColor.TabIndex = 3;
            this.lblSingleColor.Text = "Single color printer";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panel1.Controls.Add(this.lblSingleColor);
            this.panel1.Controls.Add(this.lblDualColor);
            this.panel1.Controls.Add(this.picBlancoNegro);
            this.panel1.Controls.Add(this.picColor);
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(310, 180);
            this.panel1.TabIndex = 0;
            this.panel1.Click += new System.EventHandler(this.cerrar_Click);
            // 
            // frmGloboEjemploPictograma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.ClientSize = new System.Drawing.Size(320, 190);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGloboEjemploPictograma";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGloboEjemploPictograma_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBlancoNegro)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picColor;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picBlancoNegro;
        private System.Windows.Forms.Label lblDualColor;
        private System.Windows.Forms.Label lblSingleColor;
    }
}
