namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.UserControlsConfiguracionesGenerales
{
    partial class tabPrinting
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
            this.pnlLineGrid = new System.Windows.Forms.Panel();
            this.lblTitleGrid = new System.Windows.Forms.Label();
            this.lblFixedAsImage = new System.Windows.Forms.Label();
            this.lblRespectOriginalPrinter = new System.Windows.Forms.Label();
            this.picRespectOriginalPrinter = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picInfoFixedValueAsImage = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picValoresFijosComoImagen = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picRespectOriginalPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoFixedValueAsImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picValoresFijosComoImagen)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLineGrid
            // 
            this.pnlLineGrid.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineGrid.Location = new System.Drawing.Point(27, 39);
            this.pnlLineGrid.Margin = new System.Windows.Forms.Padding(4);
            this.pnlLineGrid.Name = "pnlLineGrid";
            this.pnlLineGrid.Size = new System.Drawing.Size(825, 1);
            this.pnlLineGrid.TabIndex = 260;
            // 
            // lblTitleGrid
            // 
            this.lblTitleGrid.AutoSize = true;
            this.lblTitleGrid.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitleGrid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTitleGrid.Location = new System.Drawing.Point(27, 18);
            this.lblTitleGrid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleGrid.Name = "lblTitleGrid";
            this.lblTitleGrid.Size = new System.Drawing.Size(145, 24);
            this.lblTitleGrid.TabIndex = 259;
            this.lblTitleGrid.Text = "PARAMETERS";
            // 
            // lblFixedAsImage
            // 
            this.lblFixedAsImage.AutoSize = true;
            this.lblFixedAsImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblFixedAsImage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFixedAsImage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblFixedAsImage.Location = new System.Drawing.Point(29, 65);
            this.lblFixedAsImage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFixedAsImage.Name = "lblFixedAsImage";
            this.lblFixedAsImage.Size = new System.Drawing.Size(194, 23);
            this.lblFixedAsImage.TabIndex = 273;
            this.lblFixedAsImage.Text = "Fixed value as image";
            // 
            // lblRespectOriginalPrinter
            // 
            this.lblRespectOriginalPrinter.AutoSize = true;
            this.lblRespectOriginalPrinter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblRespectOriginalPrinter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRespectOriginalPrinter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblRespectOriginalPrinter.Location = new System.Drawing.Point(29, 115);
            this.lblRespectOriginalPrinter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRespectOriginalPrinter.Name = "lblRespectOriginalPrinter";
            this.lblRespectOriginalPrinter.Size = new System.Drawing.Size(204, 23);
            this.lblRespectOriginalPrinter.TabIndex = 278;
            this.lblRespectOriginalPrinter.Text = "Respect printer model";
            // 
            // picRespectOriginalPrinter
            // 
            this.picRespectOriginalPrinter.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picRespectOriginalPrinter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picRespectOriginalPrinter.Location = new System.Drawing.Point(772, 101);
            this.picRespectOriginalPrinter.Margin = new System.Windows.Forms.Padding(4);
            this.picRespectOriginalPrinter.Name = "picRespectOriginalPrinter";
            this.picRespectOriginalPrinter.Size = new System.Drawing.Size(80, 37);
            this.picRespectOriginalPrinter.TabIndex = 279;
            this.picRespectOriginalPrinter.TabStop = false;
            this.picRespectOriginalPrinter.Click += new System.EventHandler(this.picRespectOriginalPrinter_Click);
            // 
            // picInfoFixedValueAsImage
            // 
            this.picInfoFixedValueAsImage.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.info;
            this.picInfoFixedValueAsImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picInfoFixedValueAsImage.Location = new System.Drawing.Point(857, 61);
            this.picInfoFixedValueAsImage.Margin = new System.Windows.Forms.Padding(4);
            this.picInfoFixedValueAsImage.Name = "picInfoFixedValueAsImage";
            this.picInfoFixedValueAsImage.Size = new System.Drawing.Size(24, 27);
            this.picInfoFixedValueAsImage.TabIndex = 277;
            this.picInfoFixedValueAsImage.TabStop = false;
            this.picInfoFixedValueAsImage.Click += new System.EventHandler(this.picInfoFixedValueAsImage_Click);
            // 
            // picValoresFijosComoImagen
            // 
            this.picValoresFijosComoImagen.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picValoresFijosComoImagen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picValoresFijosComoImagen.Location = new System.Drawing.Point(772, 51);
            this.picValoresFijosComoImagen.Margin = new System.Windows.Forms.Padding(4);
            this.picValoresFijosComoImagen.Name = "picValoresFijosComoImagen";
            this.picValoresFijosComoImagen.Size = new System.Drawing.Size(80, 37);
            this.picValoresFijosComoImagen.TabIndex = 274;
            this.picValoresFijosComoImagen.TabStop = false;
            this.picValoresFijosComoImagen.Click += new System.EventHandler(this.picValoresFijosComoImagen_Click);
            // 
            // tabPrinting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.picRespectOriginalPrinter);
            this.Controls.Add(this.lblRespectOriginalPrinter);
            this.Controls.Add(this.picInfoFixedValueAsImage);
            this.Controls.Add(this.picValoresFijosComoImagen);
            this.Controls.Add(this.lblFixedAsImage);
            this.Controls.Add(this.pnlLineGrid);
            this.Controls.Add(this.lblTitleGrid);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "tabPrinting";
            this.Size = new System.Drawing.Size(913, 581);
            ((System.ComponentModel.ISupportInitialize)(this.picRespectOriginalPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoFixedValueAsImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picValoresFijosComoImagen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlLineGrid;
        internal System.Windows.Forms.Label lblTitleGrid;
        internal System.Windows.Forms.Label lblFixedAsImage;
        private System.Windows.Forms.PictureBox picValoresFijosComoImagen;
        private System.Windows.Forms.PictureBox picInfoFixedValueAsImage;
        private System.Windows.Forms.PictureBox picRespectOriginalPrinter;
        internal System.Windows.Forms.Label lblRespectOriginalPrinter;
    }
}
