namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones.CentroDeDescargas
{
    partial class pnlNegras
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox lbUserInterface;
        private System.Windows.Forms.Label lbOnline;
        private System.Windows.Forms.Label lbOffline;
        private System.Windows.Forms.PictureBox picOnline;
        private System.Windows.Forms.PictureBox picOffline;
        private System.Windows.Forms.GroupBox lbOthers;
        private System.Windows.Forms.Label lbFonts;
        private System.Windows.Forms.PictureBox picFonts;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label lbDownloads;
        private System.Windows.Forms.Label lbPictures;
        private System.Windows.Forms.PictureBox picPictures;

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbUserInterface = new System.Windows.Forms.GroupBox();
            this.lbOnline = new System.Windows.Forms.Label();
            this.lbOffline = new System.Windows.Forms.Label();
            this.picOnline = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picOffline = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lbOthers = new System.Windows.Forms.GroupBox();
            this.lbPictures = new System.Windows.Forms.Label();
            this.picPictures = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lbFonts = new System.Windows.Forms.Label();
            this.picFonts = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbDownloads = new System.Windows.Forms.Label();
            this.lbUserInterface.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOnline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOffline)).BeginInit();
            this.lbOthers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPictures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFonts)).BeginInit();
            this.SuspendLayout();
            // 
            // lbUserInterface
            // 
            this.lbUserInterface.Controls.Add(this.lbOnline);
            this.lbUserInterface.Controls.Add(this.lbOffline);
            this.lbUserInterface.Controls.Add(this.picOnline);
            this.lbUserInterface.Controls.Add(this.picOffline);
            this.lbUserInterface.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbUserInterface.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbUserInterface.Location = new System.Drawing.Point(53, 53);
            this.lbUserInterface.Name = "lbUserInterface";
            this.lbUserInterface.Size = new System.Drawing.Size(798, 156);
            this.lbUserInterface.TabIndex = 6;
            this.lbUserInterface.TabStop = false;
            this.lbUserInterface.Text = "User Interface";
            // 
            // lbOnline
            // 
            this.lbOnline.AutoSize = true;
            this.lbOnline.Font = new System.Drawing.Font("Arial", 12F);
            this.lbOnline.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbOnline.Location = new System.Drawing.Point(107, 51);
            this.lbOnline.Name = "lbOnline";
            this.lbOnline.Size = new System.Drawing.Size(65, 23);
            this.lbOnline.TabIndex = 0;
            this.lbOnline.Text = "Online";
            // 
            // lbOffline
            // 
            this.lbOffline.AutoSize = true;
            this.lbOffline.Font = new System.Drawing.Font("Arial", 12F);
            this.lbOffline.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbOffline.Location = new System.Drawing.Point(105, 111);
            this.lbOffline.Name = "lbOffline";
            this.lbOffline.Size = new System.Drawing.Size(67, 23);
            this.lbOffline.TabIndex = 5;
            this.lbOffline.Text = "Offline";
            // 
            // picOnline
            // 
            this.picOnline.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Descarregues;
            this.picOnline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picOnline.Location = new System.Drawing.Point(18, 38);
            this.picOnline.Name = "picOnline";
            this.picOnline.Size = new System.Drawing.Size(70, 51);
            this.picOnline.TabIndex = 2;
            this.picOnline.TabStop = false;
            this.picOnline.Click += new System.EventHandler(this.picOnline_Click);
            // 
            // picOffline
            // 
            this.picOffline.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Descarregues;
            this.picOffline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picOffline.Location = new System.Drawing.Point(18, 96);
            this.picOffline.Name = "picOffline";
            this.picOffline.Size = new System.Drawing.Size(70, 51);
            this.picOffline.TabIndex = 4;
            this.picOffline.TabStop = false;
            this.picOffline.Click += new System.EventHandler(this.picOffline_Click);
            // 
            // lbOthers
            // 
            this.lbOthers.Controls.Add(this.lbPictures);
            this.lbOthers.Controls.Add(this.picPictures);
            this.lbOthers.Controls.Add(this.lbFonts);
            this.lbOthers.Controls.Add(this.picFonts);
            this.lbOthers.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbOthers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbOthers.Location = new System.Drawing.Point(53, 214);
            this.lbOthers.Name = "lbOthers";
            this.lbOthers.Size = new System.Drawing.Size(798, 157);
            this.lbOthers.TabIndex = 7;
            this.lbOthers.TabStop = false;
            this.lbOthers.Text = "Others";
            // 
            // lbPictures
            // 
            this.lbPictures.AutoSize = true;
            this.lbPictures.Font = new System.Drawing.Font("Arial", 12F);
            this.lbPictures.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbPictures.Location = new System.Drawing.Point(107, 109);
            this.lbPictures.Name = "lbPictures";
            this.lbPictures.Size = new System.Drawing.Size(81, 23);
            this.lbPictures.TabIndex = 3;
            this.lbPictures.Text = "Pictures";
            // 
            // picPictures
            // 
            this.picPictures.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Descarregues;
            this.picPictures.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picPictures.Location = new System.Drawing.Point(18, 96);
            this.picPictures.Name = "picPictures";
            this.picPictures.Size = new System.Drawing.Size(70, 51);
            this.picPictures.TabIndex = 4;
            this.picPictures.TabStop = false;
            this.picPictures.Click += new System.EventHandler(this.picPictures_Click);
            // 
            // lbFonts
            // 
            this.lbFonts.AutoSize = true;
            this.lbFonts.Font = new System.Drawing.Font("Arial", 12F);
            this.lbFonts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbFonts.Location = new System.Drawing.Point(107, 50);
            this.lbFonts.Name = "lbFonts";
            this.lbFonts.Size = new System.Drawing.Size(59, 23);
            this.lbFonts.TabIndex = 0;
            this.lbFonts.Text = "Fonts";
            // 
            // picFonts
            // 
            this.picFonts.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Descarregues;
            this.picFonts.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picFonts.Location = new System.Drawing.Point(18, 37);
            this.picFonts.Name = "picFonts";
            this.picFonts.Size = new System.Drawing.Size(70, 51);
            this.picFonts.TabIndex = 2;
            this.picFonts.TabStop = false;
            this.picFonts.Click += new System.EventHandler(this.picFonts_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Location = new System.Drawing.Point(36, 33);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(830, 1);
            this.panel2.TabIndex = 91;
            // 
            // lbDownloads
            // 
            this.lbDownloads.AutoSize = true;
            this.lbDownloads.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDownloads.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbDownloads.Location = new System.Drawing.Point(32, 5);
            this.lbDownloads.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbDownloads.Name = "lbDownloads";
            this.lbDownloads.Size = new System.Drawing.Size(141, 24);
            this.lbDownloads.TabIndex = 90;
            this.lbDownloads.Text = "DOWNLOADS";
            // 
            // pnlNegras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbDownloads);
            this.Controls.Add(this.lbOthers);
            this.Controls.Add(this.lbUserInterface);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "pnlNegras";
            this.Size = new System.Drawing.Size(913, 581);
            this.lbUserInterface.ResumeLayout(false);
            this.lbUserInterface.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOnline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOffline)).EndInit();
            this.lbOthers.ResumeLayout(false);
            this.lbOthers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPictures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFonts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
