namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings
{
    partial class frmAdvancedContainer
    {
        /// <summary>
        /// Variable del diseñador necesaria.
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

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picUSB = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblIpAdress = new System.Windows.Forms.Label();
            this.picComprobarConexion = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblValueName = new System.Windows.Forms.Label();
            this.pnlContenedor = new System.Windows.Forms.Panel();
            this.progressBar = new BRIRITOR.Editor.Control.NewProgressBar();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.tabPageSummary = new System.Windows.Forms.TabPage();
            this.tabPageLine = new System.Windows.Forms.TabPage();
            this.tabPagePrinter = new System.Windows.Forms.TabPage();
            this.tabPageLamp = new System.Windows.Forms.TabPage();
            this.tabPageCartridge = new System.Windows.Forms.TabPage();
            this.lblMensajeNoEsUnTJX = new System.Windows.Forms.Label();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComprobarConexion)).BeginInit();
            this.pnlContenedor.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlDown.Controls.Add(this.lblMensajeNoEsUnTJX);
            this.pnlDown.Controls.Add(this.picUSB);
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 550);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(784, 51);
            this.pnlDown.TabIndex = 17;
            // 
            // picUSB
            // 
            this.picUSB.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Mnuusb;
            this.picUSB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picUSB.Location = new System.Drawing.Point(631, 3);
            this.picUSB.Name = "picUSB";
            this.picUSB.Size = new System.Drawing.Size(45, 45);
            this.picUSB.TabIndex = 88;
            this.picUSB.TabStop = false;
            this.picUSB.Click += new System.EventHandler(this.picUSB_Click);
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(733, 3);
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
            this.picCancel.Location = new System.Drawing.Point(682, 3);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // lblIpAdress
            // 
            this.lblIpAdress.AutoSize = true;
            this.lblIpAdress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIpAdress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblIpAdress.Location = new System.Drawing.Point(56, 531);
            this.lblIpAdress.Name = "lblIpAdress";
            this.lblIpAdress.Size = new System.Drawing.Size(64, 14);
            this.lblIpAdress.TabIndex = 87;
            this.lblIpAdress.Text = "192.168.1.1";
            // 
            // picComprobarConexion
            // 
            this.picComprobarConexion.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.NOConexionTIJ;
            this.picComprobarConexion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picComprobarConexion.Location = new System.Drawing.Point(5, 506);
            this.picComprobarConexion.Name = "picComprobarConexion";
            this.picComprobarConexion.Size = new System.Drawing.Size(45, 39);
            this.picComprobarConexion.TabIndex = 85;
            this.picComprobarConexion.TabStop = false;
            // 
            // lblValueName
            // 
            this.lblValueName.AutoSize = true;
            this.lblValueName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblValueName.Location = new System.Drawing.Point(56, 510);
            this.lblValueName.Name = "lblValueName";
            this.lblValueName.Size = new System.Drawing.Size(108, 19);
            this.lblValueName.TabIndex = 86;
            this.lblValueName.Text = "Printer Name";
            // 
            // pnlContenedor
            // 
            this.pnlContenedor.BackColor = System.Drawing.Color.Transparent;
            this.pnlContenedor.Controls.Add(this.progressBar);
            this.pnlContenedor.Controls.Add(this.lblValueName);
            this.pnlContenedor.Controls.Add(this.lblIpAdress);
            this.pnlContenedor.Controls.Add(this.picComprobarConexion);
            this.pnlContenedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContenedor.Location = new System.Drawing.Point(0, 0);
            this.pnlContenedor.Name = "pnlContenedor";
            this.pnlContenedor.Size = new System.Drawing.Size(784, 550);
            this.pnlContenedor.TabIndex = 18;
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.progressBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.progressBar.Location = new System.Drawing.Point(60, 217);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(644, 80);
            this.progressBar.TabIndex = 0;
            this.progressBar.Value = 50;
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.tabPageSummary);
            this.TabControl.Controls.Add(this.tabPageLine);
            this.TabControl.Controls.Add(this.tabPagePrinter);
            this.TabControl.Controls.Add(this.tabPageLamp);
            this.TabControl.Controls.Add(this.tabPageCartridge);
            this.TabControl.Location = new System.Drawing.Point(6, 3);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(772, 504);
            this.TabControl.TabIndex = 1;
            this.TabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            this.TabControl.Selecting +=new System.Windows.Forms.TabControlCancelEventHandler(this.TabControl_Selecting);
            // 
            // tabPageSummary
            // 
            this.tabPageSummary.BackColor = System.Drawing.Color.Transparent;
            this.tabPageSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tabPageSummary.Location = new System.Drawing.Point(4, 22);
            this.tabPageSummary.Name = "tabPageSummary";
            this.tabPageSummary.Size = new System.Drawing.Size(764, 478);
            this.tabPageSummary.TabIndex = 4;
            this.tabPageSummary.Text = "Summary";
            // 
            // tabPageLine
            // 
            this.tabPageLine.BackColor = System.Drawing.Color.Transparent;
            this.tabPageLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tabPageLine.Location = new System.Drawing.Point(4, 22);
            this.tabPageLine.Name = "tabPageLine";
            this.tabPageLine.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLine.Size = new System.Drawing.Size(764, 478);
            this.tabPageLine.TabIndex = 0;
            this.tabPageLine.Text = "Line";
            // 
            // tabPagePrinter
            // 
            this.tabPagePrinter.BackColor = System.Drawing.Color.Transparent;
            this.tabPagePrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tabPagePrinter.Location = new System.Drawing.Point(4, 22);
            this.tabPagePrinter.Name = "tabPagePrinter";
            this.tabPagePrinter.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePrinter.Size = new System.Drawing.Size(764, 478);
            this.tabPagePrinter.TabIndex = 1;
            this.tabPagePrinter.Text = "Printer";
            // 
            // tabPageLamp
            // 
            this.tabPageLamp.BackColor = System.Drawing.Color.Transparent;
            this.tabPageLamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tabPageLamp.Location = new System.Drawing.Point(4, 22);
            this.tabPageLamp.Name = "tabPageLamp";
            this.tabPageLamp.Size = new System.Drawing.Size(764, 478);
            this.tabPageLamp.TabIndex = 2;
            this.tabPageLamp.Text = "Lamp";
            // 
            // tabPageCartridge
            // 
            this.tabPageCartridge.BackColor = System.Drawing.Color.Transparent;
            this.tabPageCartridge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tabPageCartridge.Location = new System.Drawing.Point(4, 22);
            this.tabPageCartridge.Name = "tabPageCartridge";
            this.tabPageCartridge.Size = new System.Drawing.Size(764, 478);
            this.tabPageCartridge.TabIndex = 3;
            this.tabPageCartridge.Text = "Cartridge";
            // 
            // lblMensajeNoEsUnTJX
            // 
            this.lblMensajeNoEsUnTJX.AutoSize = true;
            this.lblMensajeNoEsUnTJX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensajeNoEsUnTJX.ForeColor = System.Drawing.Color.Red;
            this.lblMensajeNoEsUnTJX.Location = new System.Drawing.Point(7, 26);
            this.lblMensajeNoEsUnTJX.Name = "lblMensajeNoEsUnTJX";
            this.lblMensajeNoEsUnTJX.Size = new System.Drawing.Size(344, 16);
            this.lblMensajeNoEsUnTJX.TabIndex = 88;
            this.lblMensajeNoEsUnTJX.Text = "Red detectada, pero no pertenece a una impresora TJX.";
            this.lblMensajeNoEsUnTJX.Visible = false;
            // 
            // frmAdvancedContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 601);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.pnlContenedor);
            this.Controls.Add(this.pnlDown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmAdvancedContainer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmAdvancedContainer_Shown);
            this.pnlDown.ResumeLayout(false);
            this.pnlDown.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUSB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComprobarConexion)).EndInit();
            this.pnlContenedor.ResumeLayout(false);
            this.pnlContenedor.PerformLayout();
            this.TabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlDown;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Panel pnlContenedor;
        private System.Windows.Forms.Label lblIpAdress;
        private System.Windows.Forms.Label lblValueName;

        private System.Windows.Forms.PictureBox picComprobarConexion;
        private System.Windows.Forms.PictureBox picUSB;

        private Control.NewProgressBar progressBar;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage tabPageLine;
        private System.Windows.Forms.TabPage tabPagePrinter;
        private System.Windows.Forms.TabPage tabPageLamp;
        private System.Windows.Forms.TabPage tabPageCartridge;
        private System.Windows.Forms.TabPage tabPageSummary;
        private System.Windows.Forms.Label lblMensajeNoEsUnTJX;
    }
}
