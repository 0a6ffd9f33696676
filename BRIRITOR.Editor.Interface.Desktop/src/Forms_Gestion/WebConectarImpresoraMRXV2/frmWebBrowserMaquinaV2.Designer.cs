namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.WebConectarImpresoraMRXV2
{
    partial class frmWebBrowserMaquinaV2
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlAceptarCancelar = new System.Windows.Forms.Panel();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.pnlAceptarCancelar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlAceptarCancelar
            // 
            this.pnlAceptarCancelar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlAceptarCancelar.Controls.Add(this.picCancel);
            this.pnlAceptarCancelar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAceptarCancelar.Location = new System.Drawing.Point(0, 713);
            this.pnlAceptarCancelar.Name = "pnlAceptarCancelar";
            this.pnlAceptarCancelar.Size = new System.Drawing.Size(1024, 55);
            this.pnlAceptarCancelar.TabIndex = 3;
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(967, 5);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 40;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(1024, 713);
            this.webBrowser.TabIndex = 4;
            // 
            // frmWebBrowserMaquinaV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.pnlAceptarCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmWebBrowserMaquinaV2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.pnlAceptarCancelar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Panel pnlAceptarCancelar;
        private System.Windows.Forms.WebBrowser webBrowser;
    }
}
