namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones.CentroDeDescargas
{
    partial class pnlAzules
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbDownloads = new System.Windows.Forms.Label();
            this.lbOthers = new System.Windows.Forms.GroupBox();
            this.lbLanguages = new System.Windows.Forms.Label();
            this.picLanguages = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lbPictures = new System.Windows.Forms.Label();
            this.picPictures = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lbFonts = new System.Windows.Forms.Label();
            this.picFonts = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lbKeyboards = new System.Windows.Forms.Label();
            this.picKeyboards = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbOnline = new System.Windows.Forms.Label();
            this.lbOffline = new System.Windows.Forms.Label();
            this.picOnline = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picOffline = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lbUserInterface = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.picUIOnline = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picUIOffline = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lbOthers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLanguages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPictures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFonts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKeyboards)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOnline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOffline)).BeginInit();
            this.lbUserInterface.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUIOnline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUIOffline)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Location = new System.Drawing.Point(36, 33);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(830, 1);
            this.panel2.TabIndex = 95;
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
            this.lbDownloads.TabIndex = 94;
            this.lbDownloads.Text = "DOWNLOADS";
            // 
            // lbOthers
            // 
            this.lbOthers.Controls.Add(this.lbLanguages);
            this.lbOthers.Controls.Add(this.picLanguages);
            this.lbOthers.Controls.Add(this.lbPictures);
            this.lbOthers.Controls.Add(this.picPictures);
            this.lbOthers.Controls.Add(this.lbFonts);
            this.lbOthers.Controls.Add(this.lbKeyboards);
            this.lbOthers.Controls.Add(this.picFonts);
            this.lbOthers.Controls.Add(this.picKeyboards);
            this.lbOthers.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbOthers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbOthers.Location = new System.Drawing.Point(53, 386);
            this.lbOthers.Name = "lbOthers";
            this.lbOthers.Size = new System.Drawing.Size(798, 162);
            this.lbOthers.TabIndex = 93;
            this.lbOthers.TabStop = false;
            this.lbOthers.Text = "Others";
            // 
            // lbLanguages
            // 
            this.lbLanguages.AutoSize = true;
            this.lbLanguages.Font = new System.Drawing.Font("Arial", 12F);
            this.lbLanguages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbLanguages.Location = new System.Drawing.Point(107, 107);
            this.lbLanguages.Name = "lbLanguages";
            this.lbLanguages.Size = new System.Drawing.Size(156, 23);
            this.lbLanguages.TabIndex = 9;
            this.lbLanguages.Text = "Languages Pack";
            // 
            // picLanguages
            // 
            this.picLanguages.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Descarregues;
            this.picLanguages.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picLanguages.Location = new System.Drawing.Point(18, 94);
            this.picLanguages.Name = "picLanguages";
            this.picLanguages.Size = new System.Drawing.Size(70, 51);
            this.picLanguages.TabIndex = 10;
            this.picLanguages.TabStop = false;
            this.picLanguages.Click += new System.EventHandler(this.picLanguages_Click);
            // 
            // lbPictures
            // 
            this.lbPictures.AutoSize = true;
            this.lbPictures.Font = new System.Drawing.Font("Arial", 12F);
            this.lbPictures.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbPictures.Location = new System.Drawing.Point(530, 52);
            this.lbPictures.Name = "lbPictures";
            this.lbPictures.Size = new System.Drawing.Size(81, 23);
            this.lbPictures.TabIndex = 7;
            this.lbPictures.Text = "Pictures";
            // 
            // picPictures
            // 
            this.picPictures.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Descarregues;
            this.picPictures.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picPictures.Location = new System.Drawing.Point(441, 38);
            this.picPictures.Name = "picPictures";
            this.picPictures.Size = new System.Drawing.Size(70, 51);
            this.picPictures.TabIndex = 8;
            this.picPictures.TabStop = false;
            this.picPictures.Click += new System.EventHandler(this.picPictures_Click);
            // 
            // lbFonts
            // 
            this.lbFonts.AutoSize = true;
            this.lbFonts.Font = new System.Drawing.Font("Arial", 12F);
            this.lbFonts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbFonts.Location = new System.Drawing.Point(530, 108);
            this.lbFonts.Name = "lbFonts";
            this.lbFonts.Size = new System.Drawing.Size(59, 23);
            this.lbFonts.TabIndex = 5;
            this.lbFonts.Text = "Fonts";
            // 
            // picFonts
            // 
            this.picFonts.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Descarregues;
            this.picFonts.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picFonts.Location = new System.Drawing.Point(441, 95);
            this.picFonts.Name = "picFonts";
            this.picFonts.Size = new System.Drawing.Size(70, 51);
            this.picFonts.TabIndex = 6;
            this.picFonts.TabStop = false;
            this.picFonts.Click += new System.EventHandler(this.picFonts_Click);
            // 
            // lbKeyboards
            // 
            this.lbKeyboards.AutoSize = true;
            this.lbKeyboards.Font = new System.Drawing.Font("Arial", 12F);
            this.lbKeyboards.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbKeyboards.Location = new System.Drawing.Point(107, 51);
            this.lbKeyboards.Name = "lbKeyboards";
            this.lbKeyboards.Size = new System.Drawing.Size(105, 23);
            this.lbKeyboards.TabIndex = 0;
            this.lbKeyboards.Text = "Keyboards";
            // 
            // picKeyboards
            // 
            this.picKeyboards.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Descarregues;
            this.picKeyboards.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picKeyboards.Location = new System.Drawing.Point(18, 38);
            this.picKeyboards.Name = "picKeyboards";
            this.picKeyboards.Size = new System.Drawing.Size(70, 51);
            this.picKeyboards.TabIndex = 2;
            this.picKeyboards.TabStop = false;
            this.picKeyboards.Click += new System.EventHandler(this.picKeyboards_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbOnline);
            this.groupBox1.Controls.Add(this.lbOffline);
            this.groupBox1.Controls.Add(this.picOnline);
            this.groupBox1.Controls.Add(this.picOffline);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.groupBox1.Location = new System.Drawing.Point(53, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(798, 165);
            this.groupBox1.TabIndex = 96;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Loader";
            // 
            // lbOnline
            // 
            this.lbOnline.AutoSize = true;
            this.lbOnline.Font = new System.Drawing.Font("Arial", 12F);
            this.lbOnline.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbOnline.Location = new System.Drawing.Point(107, 51);
            this.lbOnline.Name = "lbOnline";
            this.lbOnline.Size = new System.Drawing.Size(158, 23);
            this.lbOnline.TabIndex = 0;
            this.lbOnline.Text = "Online (Network)";
            // 
            // lbOffline
            // 
            this.lbOffline.AutoSize = true;
            this.lbOffline.Font = new System.Drawing.Font("Arial", 12F);
            this.lbOffline.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbOffline.Location = new System.Drawing.Point(105, 111);
            this.lbOffline.Name = "lbOffline";
            this.lbOffline.Size = new System.Drawing.Size(126, 23);
            this.lbOffline.TabIndex = 5;
            this.lbOffline.Text = "Offline (USB)";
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
            // lbUserInterface
            // 
            this.lbUserInterface.Controls.Add(this.label1);
            this.lbUserInterface.Controls.Add(this.label2);
            this.lbUserInterface.Controls.Add(this.picUIOnline);
            this.lbUserInterface.Controls.Add(this.picUIOffline);
            this.lbUserInterface.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbUserInterface.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbUserInterface.Location = new System.Drawing.Point(53, 222);
            this.lbUserInterface.Name = "lbUserInterface";
            this.lbUserInterface.Size = new System.Drawing.Size(798, 160);
            this.lbUserInterface.TabIndex = 7;
            this.lbUserInterface.TabStop = false;
            this.lbUserInterface.Text = "User Interface";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.label1.Location = new System.Drawing.Point(107, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(158, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Online (Network)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.label2.Location = new System.Drawing.Point(105, 111);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(126, 23);
            this.label2.TabIndex = 5;
            this.label2.Text = "Offline (USB)";
            // 
            // picUIOnline
            // 
            this.picUIOnline.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Descarregues;
            this.picUIOnline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picUIOnline.Location = new System.Drawing.Point(18, 38);
            this.picUIOnline.Name = "picUIOnline";
            this.picUIOnline.Size = new System.Drawing.Size(70, 51);
            this.picUIOnline.TabIndex = 2;
            this.picUIOnline.TabStop = false;
            this.picUIOnline.Click += new System.EventHandler(this.picUIOnline_Click);
            // 
            // picUIOffline
            // 
            this.picUIOffline.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Descarregues;
            this.picUIOffline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picUIOffline.Location = new System.Drawing.Point(18, 96);
            this.picUIOffline.Name = "picUIOffline";
            this.picUIOffline.Size = new System.Drawing.Size(70, 51);
            this.picUIOffline.TabIndex = 4;
            this.picUIOffline.TabStop = false;
            this.picUIOffline.Click += new System.EventHandler(this.picUIOffline_Click);
            // 
            // pnlAzules
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.lbUserInterface);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbDownloads);
            this.Controls.Add(this.lbOthers);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "pnlAzules";
            this.Size = new System.Drawing.Size(913, 663);
            this.lbOthers.ResumeLayout(false);
            this.lbOthers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLanguages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPictures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFonts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKeyboards)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOnline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOffline)).EndInit();
            this.lbUserInterface.ResumeLayout(false);
            this.lbUserInterface.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUIOnline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUIOffline)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label lbDownloads;
        private System.Windows.Forms.GroupBox lbOthers;
        private System.Windows.Forms.Label lbKeyboards;
        private System.Windows.Forms.PictureBox picKeyboards;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbOnline;
        private System.Windows.Forms.Label lbOffline;
        private System.Windows.Forms.PictureBox picOnline;
        private System.Windows.Forms.PictureBox picOffline;
        private System.Windows.Forms.GroupBox lbUserInterface;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox picUIOnline;
        private System.Windows.Forms.PictureBox picUIOffline;
        private System.Windows.Forms.Label lbPictures;
        private System.Windows.Forms.PictureBox picPictures;
        private System.Windows.Forms.Label lbFonts;
        private System.Windows.Forms.PictureBox picFonts;
        private System.Windows.Forms.Label lbLanguages;
        private System.Windows.Forms.PictureBox picLanguages;
    }
}
