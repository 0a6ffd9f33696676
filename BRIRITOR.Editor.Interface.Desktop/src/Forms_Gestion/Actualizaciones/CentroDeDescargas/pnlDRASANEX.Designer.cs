namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones.CentroDeDescargas
{
    partial class pnlDRASANEX
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label lbDownloads;
        private System.Windows.Forms.GroupBox lbOthers;
        private System.Windows.Forms.Label lbAppCode;
        private System.Windows.Forms.PictureBox picAppCode;
        private System.Windows.Forms.GroupBox lbDownload;
        private System.Windows.Forms.Label lbOffline;
        private System.Windows.Forms.PictureBox picOffline;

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
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbDownloads = new System.Windows.Forms.Label();
            this.lbOthers = new System.Windows.Forms.GroupBox();
            this.lbAppCode = new System.Windows.Forms.Label();
            this.picAppCode = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lbDownload = new System.Windows.Forms.GroupBox();
            this.lbOffline = new System.Windows.Forms.Label();
            this.picOffline = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lbOthers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAppCode)).BeginInit();
            this.lbDownload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOffline)).BeginInit();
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
            this.lbOthers.Controls.Add(this.lbAppCode);
            this.lbOthers.Controls.Add(this.picAppCode);
            this.lbOthers.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbOthers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbOthers.Location = new System.Drawing.Point(53, 157);
            this.lbOthers.Name = "lbOthers";
            this.lbOthers.Size = new System.Drawing.Size(798, 99);
            this.lbOthers.TabIndex = 93;
            this.lbOthers.TabStop = false;
            this.lbOthers.Text = "Others";
            // 
            // lbAppCode
            // 
            this.lbAppCode.AutoSize = true;
            this.lbAppCode.Font = new System.Drawing.Font("Arial", 12F);
            this.lbAppCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbAppCode.Location = new System.Drawing.Point(105, 51);
            this.lbAppCode.Name = "lbAppCode";
            this.lbAppCode.Size = new System.Drawing.Size(194, 23);
            this.lbAppCode.TabIndex = 0;
            this.lbAppCode.Text = "AppCode for Android";
            // 
            // picAppCode
            // 
            this.picAppCode.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Descarregues;
            this.picAppCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picAppCode.Location = new System.Drawing.Point(18, 38);
            this.picAppCode.Name = "picAppCode";
            this.picAppCode.Size = new System.Drawing.Size(70, 51);
            this.picAppCode.TabIndex = 2;
            this.picAppCode.TabStop = false;
            this.picAppCode.Click += new System.EventHandler(this.picAppCode_Click);
            // 
            // lbDownload
            // 
            this.lbDownload.Controls.Add(this.lbOffline);
            this.lbDownload.Controls.Add(this.picOffline);
            this.lbDownload.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbDownload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbDownload.Location = new System.Drawing.Point(53, 53);
            this.lbDownload.Name = "lbDownload";
            this.lbDownload.Size = new System.Drawing.Size(798, 100);
            this.lbDownload.TabIndex = 96;
            this.lbDownload.TabStop = false;
            this.lbDownload.Text = "Printer Software";
            // 
            // lbOffline
            // 
            this.lbOffline.AutoSize = true;
            this.lbOffline.Font = new System.Drawing.Font("Arial", 12F);
            this.lbOffline.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbOffline.Location = new System.Drawing.Point(105, 53);
            this.lbOffline.Name = "lbOffline";
            this.lbOffline.Size = new System.Drawing.Size(67, 23);
            this.lbOffline.TabIndex = 5;
            this.lbOffline.Text = "Offline";
            // 
            // picOffline
            // 
            this.picOffline.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Descarregues;
            this.picOffline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picOffline.Location = new System.Drawing.Point(18, 38);
            this.picOffline.Name = "picOffline";
            this.picOffline.Size = new System.Drawing.Size(70, 51);
            this.picOffline.TabIndex = 4;
            this.picOffline.TabStop = false;
            this.picOffline.Click += new System.EventHandler(this.picOffline_Click);
            // 
            // pnlDRASANEX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.lbDownload);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbDownloads);
            this.Controls.Add(this.lbOthers);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "pnlDRASANEX";
            this.Size = new System.Drawing.Size(913, 581);
            this.lbOthers.ResumeLayout(false);
            this.lbOthers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAppCode)).EndInit();
            this.lbDownload.ResumeLayout(false);
            this.lbDownload.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOffline)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
