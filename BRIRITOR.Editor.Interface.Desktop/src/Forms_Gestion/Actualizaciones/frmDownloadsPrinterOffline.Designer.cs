namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones
{
    partial class frmDownloadsPrinterOffline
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDownloadsPrinterOffline));
            this.picImagenImpresora = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSelectPrinterTitle = new System.Windows.Forms.Label();
            this.lblSelectPrinter = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSelectUSBTitle = new System.Windows.Forms.Label();
            this.lblSelectUSB = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.cmbPrinterType = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.cmbRutaPen = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblReadMore = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picImagenImpresora)).BeginInit();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // picImagenImpresora
            // 
            this.picImagenImpresora.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MRX;
            this.picImagenImpresora.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picImagenImpresora.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImagenImpresora.Location = new System.Drawing.Point(110, 231);
            this.picImagenImpresora.Name = "picImagenImpresora";
            this.picImagenImpresora.Size = new System.Drawing.Size(251, 178);
            this.picImagenImpresora.TabIndex = 77;
            this.picImagenImpresora.TabStop = false;
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 441);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(484, 70);
            this.pnlDown.TabIndex = 78;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(427, 13);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAccept.TabIndex = 38;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(363, 13);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Location = new System.Drawing.Point(10, 40);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(450, 1);
            this.panel2.TabIndex = 85;
            // 
            // lblSelectPrinterTitle
            // 
            this.lblSelectPrinterTitle.AutoSize = true;
            this.lblSelectPrinterTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectPrinterTitle.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblSelectPrinterTitle.Location = new System.Drawing.Point(10, 15);
            this.lblSelectPrinterTitle.Name = "lblSelectPrinterTitle";
            this.lblSelectPrinterTitle.Size = new System.Drawing.Size(150, 19);
            this.lblSelectPrinterTitle.TabIndex = 84;
            this.lblSelectPrinterTitle.Text = "SELECT PRINTER";
            // 
            // lblSelectPrinter
            // 
            this.lblSelectPrinter.AutoSize = true;
            this.lblSelectPrinter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectPrinter.Location = new System.Drawing.Point(14, 54);
            this.lblSelectPrinter.Name = "lblSelectPrinter";
            this.lblSelectPrinter.Size = new System.Drawing.Size(133, 18);
            this.lblSelectPrinter.TabIndex = 86;
            this.lblSelectPrinter.Text = "Select printer type";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(10, 163);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(450, 1);
            this.panel1.TabIndex = 88;
            // 
            // lblSelectUSBTitle
            // 
            this.lblSelectUSBTitle.AutoSize = true;
            this.lblSelectUSBTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectUSBTitle.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblSelectUSBTitle.Location = new System.Drawing.Point(10, 138);
            this.lblSelectUSBTitle.Name = "lblSelectUSBTitle";
            this.lblSelectUSBTitle.Size = new System.Drawing.Size(113, 19);
            this.lblSelectUSBTitle.TabIndex = 87;
            this.lblSelectUSBTitle.Text = "SELECT USB";
            // 
            // lblSelectUSB
            // 
            this.lblSelectUSB.AutoSize = true;
            this.lblSelectUSB.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectUSB.Location = new System.Drawing.Point(164, 175);
            this.lblSelectUSB.Name = "lblSelectUSB";
            this.lblSelectUSB.Size = new System.Drawing.Size(132, 18);
            this.lblSelectUSB.TabIndex = 89;
            this.lblSelectUSB.Text = "Select destination";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(175, 416);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(121, 18);
            this.lblVersion.TabIndex = 90;
            this.lblVersion.Text = "Version colgada";
            // 
            // cmbPrinterType
            // 
            this.cmbPrinterType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbPrinterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinterType.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPrinterType.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.cmbPrinterType.FormattingEnabled = true;
            this.cmbPrinterType.Location = new System.Drawing.Point(14, 80);
            this.cmbPrinterType.Name = "cmbPrinterType";
            this.cmbPrinterType.Size = new System.Drawing.Size(446, 27);
            this.cmbPrinterType.TabIndex = 76;
            this.cmbPrinterType.SelectedIndexChanged += new System.EventHandler(this.cmbPrinterType_SelectedIndexChanged);
            // 
            // cmbRutaPen
            // 
            this.cmbRutaPen.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbRutaPen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRutaPen.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRutaPen.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.cmbRutaPen.FormattingEnabled = true;
            this.cmbRutaPen.Location = new System.Drawing.Point(98, 199);
            this.cmbRutaPen.Name = "cmbRutaPen";
            this.cmbRutaPen.Size = new System.Drawing.Size(282, 27);
            this.cmbRutaPen.TabIndex = 74;
            // 
            // lblReadMore
            // 
            this.lblReadMore.AutoSize = true;
            this.lblReadMore.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblReadMore.Location = new System.Drawing.Point(367, 396);
            this.lblReadMore.Name = "lblReadMore";
            this.lblReadMore.Size = new System.Drawing.Size(71, 13);
            this.lblReadMore.TabIndex = 91;
            this.lblReadMore.Text = "Read more ...";
            this.lblReadMore.Visible = false;
            this.lblReadMore.Click += new System.EventHandler(this.lblReadMore_Click);
            this.lblReadMore.MouseEnter += new System.EventHandler(this.lblReadMore_MouseEnter);
            this.lblReadMore.MouseLeave += new System.EventHandler(this.lblReadMore_MouseLeave);
            // 
            // frmDownloadsPrinterOffline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(484, 511);
            this.Controls.Add(this.lblReadMore);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblSelectUSB);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblSelectUSBTitle);
            this.Controls.Add(this.lblSelectPrinter);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblSelectPrinterTitle);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.picImagenImpresora);
            this.Controls.Add(this.cmbPrinterType);
            this.Controls.Add(this.cmbRutaPen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDownloadsPrinterOffline";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmDownloadsPrinterOffline_Load);
            this.Shown += new System.EventHandler(this.frmDownloadsPrinterOffline_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picImagenImpresora)).EndInit();
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbRutaPen;
        private System.Windows.Forms.PictureBox picImagenImpresora;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbPrinterType;
        private System.Windows.Forms.Panel pnlDown;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label lblSelectPrinterTitle;
        private System.Windows.Forms.Label lblSelectPrinter;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label lblSelectUSBTitle;
        private System.Windows.Forms.Label lblSelectUSB;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblReadMore;
    }
}
