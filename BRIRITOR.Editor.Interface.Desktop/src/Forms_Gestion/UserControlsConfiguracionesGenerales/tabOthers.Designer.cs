namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.UserControlsConfiguracionesGenerales
{
    partial class tabOthers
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
            this.lblImageProcessing = new System.Windows.Forms.Label();
            this.lblEditarImagenAlImportar = new System.Windows.Forms.Label();
            this.lblEncoding = new System.Windows.Forms.Label();
            this.cmbEncoding = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.cmbImageProcessing = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.picEditarImagenAlImportar = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picEditarImagenAlImportar)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLineGrid
            // 
            this.pnlLineGrid.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineGrid.Location = new System.Drawing.Point(20, 32);
            this.pnlLineGrid.Name = "pnlLineGrid";
            this.pnlLineGrid.Size = new System.Drawing.Size(619, 1);
            this.pnlLineGrid.TabIndex = 260;
            // 
            // lblTitleGrid
            // 
            this.lblTitleGrid.AutoSize = true;
            this.lblTitleGrid.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitleGrid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTitleGrid.Location = new System.Drawing.Point(20, 15);
            this.lblTitleGrid.Name = "lblTitleGrid";
            this.lblTitleGrid.Size = new System.Drawing.Size(121, 19);
            this.lblTitleGrid.TabIndex = 259;
            this.lblTitleGrid.Text = "PARAMETERS";
            // 
            // lblImageProcessing
            // 
            this.lblImageProcessing.AutoSize = true;
            this.lblImageProcessing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblImageProcessing.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImageProcessing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblImageProcessing.Location = new System.Drawing.Point(22, 53);
            this.lblImageProcessing.Name = "lblImageProcessing";
            this.lblImageProcessing.Size = new System.Drawing.Size(132, 18);
            this.lblImageProcessing.TabIndex = 265;
            this.lblImageProcessing.Text = "Image processing";
            // 
            // lblEditarImagenAlImportar
            // 
            this.lblEditarImagenAlImportar.AutoSize = true;
            this.lblEditarImagenAlImportar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblEditarImagenAlImportar.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditarImagenAlImportar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblEditarImagenAlImportar.Location = new System.Drawing.Point(22, 91);
            this.lblEditarImagenAlImportar.Name = "lblEditarImagenAlImportar";
            this.lblEditarImagenAlImportar.Size = new System.Drawing.Size(193, 18);
            this.lblEditarImagenAlImportar.TabIndex = 269;
            this.lblEditarImagenAlImportar.Text = "Edit image when importing";
            // 
            // lblEncoding
            // 
            this.lblEncoding.AutoSize = true;
            this.lblEncoding.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblEncoding.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEncoding.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblEncoding.Location = new System.Drawing.Point(22, 123);
            this.lblEncoding.Name = "lblEncoding";
            this.lblEncoding.Size = new System.Drawing.Size(74, 18);
            this.lblEncoding.TabIndex = 275;
            this.lblEncoding.Text = "Encoding";
            // 
            // cmbEncoding
            // 
            this.cmbEncoding.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncoding.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEncoding.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbEncoding.FormattingEnabled = true;
            this.cmbEncoding.Items.AddRange(new object[] {
            "UNICODE (UTF-8)",
            "US-ASCII",
            "UNICODE",
            "UNICODE (UTF-7)",
            "UNICODE (UTF-32)"});
            this.cmbEncoding.Location = new System.Drawing.Point(416, 115);
            this.cmbEncoding.Name = "cmbEncoding";
            this.cmbEncoding.Size = new System.Drawing.Size(223, 27);
            this.cmbEncoding.TabIndex = 276;
            // 
            // cmbImageProcessing
            // 
            this.cmbImageProcessing.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbImageProcessing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImageProcessing.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbImageProcessing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbImageProcessing.FormattingEnabled = true;
            this.cmbImageProcessing.Items.AddRange(new object[] {
            "Simple B/W",
            "FloydSteinberg",
            "Outline"});
            this.cmbImageProcessing.Location = new System.Drawing.Point(416, 46);
            this.cmbImageProcessing.Name = "cmbImageProcessing";
            this.cmbImageProcessing.Size = new System.Drawing.Size(223, 27);
            this.cmbImageProcessing.TabIndex = 266;
            this.cmbImageProcessing.SelectedIndexChanged += new System.EventHandler(this.cmbImageProcessing_SelectedIndexChanged);
            // 
            // picEditarImagenAlImportar
            // 
            this.picEditarImagenAlImportar.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picEditarImagenAlImportar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEditarImagenAlImportar.Location = new System.Drawing.Point(579, 79);
            this.picEditarImagenAlImportar.Name = "picEditarImagenAlImportar";
            this.picEditarImagenAlImportar.Size = new System.Drawing.Size(60, 30);
            this.picEditarImagenAlImportar.TabIndex = 270;
            this.picEditarImagenAlImportar.TabStop = false;
            this.picEditarImagenAlImportar.Click += new System.EventHandler(this.picEditarImagenAlImportar_Click);
            // 
            // tabOthers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.cmbEncoding);
            this.Controls.Add(this.lblEncoding);
            this.Controls.Add(this.picEditarImagenAlImportar);
            this.Controls.Add(this.lblEditarImagenAlImportar);
            this.Controls.Add(this.cmbImageProcessing);
            this.Controls.Add(this.lblImageProcessing);
            this.Controls.Add(this.pnlLineGrid);
            this.Controls.Add(this.lblTitleGrid);
            this.Name = "tabOthers";
            this.Size = new System.Drawing.Size(685, 472);
            ((System.ComponentModel.ISupportInitialize)(this.picEditarImagenAlImportar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlLineGrid;
        internal System.Windows.Forms.Label lblTitleGrid;
        internal System.Windows.Forms.Label lblImageProcessing;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbImageProcessing;
        private System.Windows.Forms.PictureBox picEditarImagenAlImportar;
        internal System.Windows.Forms.Label lblEditarImagenAlImportar;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbEncoding;
        internal System.Windows.Forms.Label lblEncoding;
    }
}
