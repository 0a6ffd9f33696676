namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones.CentroDeDescargas
{
    partial class pnlDesigner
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
            this.lbApplication = new System.Windows.Forms.GroupBox();
            this.lbDesigner = new System.Windows.Forms.Label();
            this.picDesigner = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lbOthers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLanguages)).BeginInit();
            this.lbApplication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDesigner)).BeginInit();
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
            this.lbOthers.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbOthers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbOthers.Location = new System.Drawing.Point(53, 158);
            this.lbOthers.Name = "lbOthers";
            this.lbOthers.Size = new System.Drawing.Size(798, 100);
            this.lbOthers.TabIndex = 93;
            this.lbOthers.TabStop = false;
            this.lbOthers.Text = "Others";
            // 
            // lbLanguages
            // 
            this.lbLanguages.AutoSize = true;
            this.lbLanguages.Font = new System.Drawing.Font("Arial", 12F);
            this.lbLanguages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbLanguages.Location = new System.Drawing.Point(107, 51);
            this.lbLanguages.Name = "lbLanguages";
            this.lbLanguages.Size = new System.Drawing.Size(156, 23);
            this.lbLanguages.TabIndex = 0;
            this.lbLanguages.Text = "Languages Pack";
            // 
            // picLanguages
            // 
            this.picLanguages.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Descarregues;
            this.picLanguages.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picLanguages.Location = new System.Drawing.Point(18, 38);
            this.picLanguages.Name = "picLanguages";
            this.picLanguages.Size = new System.Drawing.Size(70, 51);
            this.picLanguages.TabIndex = 2;
            this.picLanguages.TabStop = false;
            this.picLanguages.Click += new System.EventHandler(this.picLanguage_Click);
            // 
            // lbApplication
            // 
            this.lbApplication.Controls.Add(this.lbDesigner);
            this.lbApplication.Controls.Add(this.picDesigner);
            this.lbApplication.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbApplication.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbApplication.Location = new System.Drawing.Point(53, 53);
            this.lbApplication.Name = "lbApplication";
            this.lbApplication.Size = new System.Drawing.Size(798, 100);
            this.lbApplication.TabIndex = 92;
            this.lbApplication.TabStop = false;
            this.lbApplication.Text = "Application";
            // 
            // lbDesigner
            // 
            this.lbDesigner.AutoSize = true;
            this.lbDesigner.Font = new System.Drawing.Font("Arial", 12F);
            this.lbDesigner.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lbDesigner.Location = new System.Drawing.Point(107, 51);
            this.lbDesigner.Name = "lbDesigner";
            this.lbDesigner.Size = new System.Drawing.Size(133, 23);
            this.lbDesigner.TabIndex = 0;
            this.lbDesigner.Text = "BRIRITOR Designer";
            // 
            // picDesigner
            // 
            this.picDesigner.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Descarregues;
            this.picDesigner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picDesigner.Location = new System.Drawing.Point(18, 38);
            this.picDesigner.Name = "picDesigner";
            this.picDesigner.Size = new System.Drawing.Size(70, 51);
            this.picDesigner.TabIndex = 2;
            this.picDesigner.TabStop = false;
            this.picDesigner.Click += new System.EventHandler(this.picDesigner_Click);
            // 
            // pnlDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbDownloads);
            this.Controls.Add(this.lbOthers);
            this.Controls.Add(this.lbApplication);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.Location = new System.Drawing.Point(25, 25);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "pnlDesigner";
            this.Size = new System.Drawing.Size(913, 581);
            this.lbOthers.ResumeLayout(false);
            this.lbOthers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLanguages)).EndInit();
            this.lbApplication.ResumeLayout(false);
            this.lbApplication.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDesigner)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label lbDownloads;
        private System.Windows.Forms.GroupBox lbOthers;
        private System.Windows.Forms.Label lbLanguages;
        private System.Windows.Forms.PictureBox picLanguages;
        private System.Windows.Forms.GroupBox lbApplication;
        private System.Windows.Forms.Label lbDesigner;
        private System.Windows.Forms.PictureBox picDesigner;
    }
}
