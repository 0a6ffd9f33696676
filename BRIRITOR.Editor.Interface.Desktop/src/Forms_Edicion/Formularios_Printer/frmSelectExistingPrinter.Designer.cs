namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
    partial class frmSelectExistingPrinter
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlTitleSelectPrinterTop = new System.Windows.Forms.Panel();
            this.lblTitleSelectPrinter = new System.Windows.Forms.Label();
            this.lstPrinters = new System.Windows.Forms.ListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picEditPrinter = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picRemovePrinter = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picNewPrinter = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlTitleSelectPrinterTop.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRemovePrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNewPrinter)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblTitle.Location = new System.Drawing.Point(21, 76);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(157, 18);
            this.lblTitle.TabIndex = 51;
            this.lblTitle.Text = "Select existing printer";
            // 
            // pnlTitleSelectPrinterTop
            // 
            this.pnlTitleSelectPrinterTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTitleSelectPrinterTop.AutoSize = true;
            this.pnlTitleSelectPrinterTop.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlTitleSelectPrinterTop.Controls.Add(this.lblTitleSelectPrinter);
            this.pnlTitleSelectPrinterTop.Font = new System.Drawing.Font("Arial", 12F);
            this.pnlTitleSelectPrinterTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTitleSelectPrinterTop.Name = "pnlTitleSelectPrinterTop";
            this.pnlTitleSelectPrinterTop.Size = new System.Drawing.Size(534, 50);
            this.pnlTitleSelectPrinterTop.TabIndex = 50;
            this.pnlTitleSelectPrinterTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTitleSelectPrinterTop_Paint);
            // 
            // lblTitleSelectPrinter
            // 
            this.lblTitleSelectPrinter.AutoSize = true;
            this.lblTitleSelectPrinter.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.lblTitleSelectPrinter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleSelectPrinter.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblTitleSelectPrinter.Location = new System.Drawing.Point(20, 15);
            this.lblTitleSelectPrinter.Name = "lblTitleSelectPrinter";
            this.lblTitleSelectPrinter.Size = new System.Drawing.Size(265, 19);
            this.lblTitleSelectPrinter.TabIndex = 0;
            this.lblTitleSelectPrinter.Text = "Select a printer for the new format";
            // 
            // lstPrinters
            // 
            this.lstPrinters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader1,
            this.ColumnHeader2,
            this.ColumnHeader3});
            this.lstPrinters.Font = new System.Drawing.Font("Arial", 12F);
            this.lstPrinters.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lstPrinters.FullRowSelect = true;
            this.lstPrinters.Location = new System.Drawing.Point(24, 97);
            this.lstPrinters.Name = "lstPrinters";
            this.lstPrinters.OwnerDraw = true;
            this.lstPrinters.Size = new System.Drawing.Size(435, 364);
            this.lstPrinters.TabIndex = 49;
            this.lstPrinters.UseCompatibleStateImageBehavior = false;
            this.lstPrinters.View = System.Windows.Forms.View.Details;
            this.lstPrinters.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lstPrinters_DrawColumnHeader);
            this.lstPrinters.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lstPrinters_DrawSubItem);
            this.lstPrinters.SelectedIndexChanged += new System.EventHandler(this.lstPrinters_SelectedIndexChanged);
            this.lstPrinters.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstPrinters_MouseDoubleClick);
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Text = "Model";
            this.ColumnHeader1.Width = 150;
            // 
            // ColumnHeader2
            // 
            this.ColumnHeader2.Text = "Printer Name";
            this.ColumnHeader2.Width = 140;
            // 
            // ColumnHeader3
            // 
            this.ColumnHeader3.Text = "IP Address";
            this.ColumnHeader3.Width = 140;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.panel1.Controls.Add(this.picAccept);
            this.panel1.Controls.Add(this.picCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 491);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(534, 70);
            this.panel1.TabIndex = 57;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(477, 13);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAccept.TabIndex = 54;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(417, 13);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCancel.TabIndex = 55;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // picEditPrinter
            // 
            this.picEditPrinter.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Printsettings;
            this.picEditPrinter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEditPrinter.Location = new System.Drawing.Point(465, 179);
            this.picEditPrinter.Name = "picEditPrinter";
            this.picEditPrinter.Size = new System.Drawing.Size(60, 60);
            this.picEditPrinter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEditPrinter.TabIndex = 56;
            this.picEditPrinter.TabStop = false;
            this.picEditPrinter.Click += new System.EventHandler(this.picEditPrinter_Click);
            // 
            // picRemovePrinter
            // 
            this.picRemovePrinter.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Toolbar_RemovePrint;
            this.picRemovePrinter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picRemovePrinter.Location = new System.Drawing.Point(465, 401);
            this.picRemovePrinter.Name = "picRemovePrinter";
            this.picRemovePrinter.Size = new System.Drawing.Size(60, 60);
            this.picRemovePrinter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picRemovePrinter.TabIndex = 53;
            this.picRemovePrinter.TabStop = false;
            this.picRemovePrinter.Click += new System.EventHandler(this.picRemovePrinter_Click);
            // 
            // picNewPrinter
            // 
            this.picNewPrinter.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Toolbar_new2_Fondo_Blanco;
            this.picNewPrinter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picNewPrinter.Location = new System.Drawing.Point(465, 97);
            this.picNewPrinter.Name = "picNewPrinter";
            this.picNewPrinter.Size = new System.Drawing.Size(60, 60);
            this.picNewPrinter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picNewPrinter.TabIndex = 52;
            this.picNewPrinter.TabStop = false;
            this.picNewPrinter.Click += new System.EventHandler(this.picNewPrinter_Click);
            // 
            // frmSelectExistingPrinter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(534, 561);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.picEditPrinter);
            this.Controls.Add(this.picRemovePrinter);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlTitleSelectPrinterTop);
            this.Controls.Add(this.lstPrinters);
            this.Controls.Add(this.picNewPrinter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(550, 600);
            this.MinimumSize = new System.Drawing.Size(550, 600);
            this.Name = "frmSelectExistingPrinter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelectExistingPrinter_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelectExistingPrinter_KeyDown);
            this.pnlTitleSelectPrinterTop.ResumeLayout(false);
            this.pnlTitleSelectPrinterTop.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRemovePrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNewPrinter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.PictureBox picEditPrinter;
        internal System.Windows.Forms.PictureBox picCancel;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picRemovePrinter;
        internal System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.Panel pnlTitleSelectPrinterTop;
        internal System.Windows.Forms.Label lblTitleSelectPrinter;
        internal System.Windows.Forms.ListView lstPrinters;
        internal System.Windows.Forms.PictureBox picNewPrinter;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.ColumnHeader ColumnHeader1;
        public System.Windows.Forms.ColumnHeader ColumnHeader2;
        public System.Windows.Forms.ColumnHeader ColumnHeader3;
    }
}
