namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion
{
    partial class frmFontUploader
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
            this.chkListImpresoras = new BRIRITOR.Editor.Control.Colores.CustomCheckedListBox();
            this.pnlLineImpresoras = new System.Windows.Forms.Panel();
            this.lblImpresorasTitle = new System.Windows.Forms.Label();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlListaFonts = new System.Windows.Forms.Panel();
            this.chkListFonts = new BRIRITOR.Editor.Control.Colores.CustomCheckedListBox();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.picChangeRuta = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlLineFontsTitle = new System.Windows.Forms.Panel();
            this.lblNameFontsTitle = new System.Windows.Forms.Label();
            this.lblRuta = new System.Windows.Forms.Label();
            this.pnlLineListFonts = new System.Windows.Forms.Panel();
            this.lblListFontsTitle = new System.Windows.Forms.Label();
            this.picTraspasarFuentes = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pgrBar = new BRIRITOR.Editor.Control.NewProgressBar();
            this.lblNombredeFuenteCopiada = new System.Windows.Forms.Label();
            this.lblImpresoraDondeSeCopia = new System.Windows.Forms.Label();
            this.pnlLineaImpresoraYFuente = new System.Windows.Forms.Panel();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.pnlListaFonts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picChangeRuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTraspasarFuentes)).BeginInit();
            this.SuspendLayout();
            // 
            // chkListImpresoras
            // 
            this.chkListImpresoras.BackColor = System.Drawing.Color.White;
            this.chkListImpresoras.CheckOnClick = true;
            this.chkListImpresoras.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkListImpresoras.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.chkListImpresoras.FormattingEnabled = true;
            this.chkListImpresoras.HorizontalScrollbar = true;
            this.chkListImpresoras.Location = new System.Drawing.Point(575, 73);
            this.chkListImpresoras.Margin = new System.Windows.Forms.Padding(4, 25, 4, 25);
            this.chkListImpresoras.Name = "chkListImpresoras";
            this.chkListImpresoras.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkListImpresoras.Size = new System.Drawing.Size(419, 454);
            this.chkListImpresoras.TabIndex = 0;
            this.chkListImpresoras.ThreeDCheckBoxes = true;
            // 
            // pnlLineImpresoras
            // 
            this.pnlLineImpresoras.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineImpresoras.Location = new System.Drawing.Point(573, 48);
            this.pnlLineImpresoras.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlLineImpresoras.Name = "pnlLineImpresoras";
            this.pnlLineImpresoras.Size = new System.Drawing.Size(421, 1);
            this.pnlLineImpresoras.TabIndex = 232;
            // 
            // lblImpresorasTitle
            // 
            this.lblImpresorasTitle.AutoSize = true;
            this.lblImpresorasTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblImpresorasTitle.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblImpresorasTitle.Location = new System.Drawing.Point(573, 25);
            this.lblImpresorasTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImpresorasTitle.Name = "lblImpresorasTitle";
            this.lblImpresorasTitle.Size = new System.Drawing.Size(109, 24);
            this.lblImpresorasTitle.TabIndex = 231;
            this.lblImpresorasTitle.Text = "PRINTERS";
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 606);
            this.pnlDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(1043, 75);
            this.pnlDown.TabIndex = 233;
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(969, 10);
            this.picCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(60, 55);
            this.picCancel.TabIndex = 39;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // pnlListaFonts
            // 
            this.pnlListaFonts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlListaFonts.Controls.Add(this.chkListFonts);
            this.pnlListaFonts.Controls.Add(this.chkSelectAll);
            this.pnlListaFonts.Controls.Add(this.picChangeRuta);
            this.pnlListaFonts.Controls.Add(this.pnlLineFontsTitle);
            this.pnlListaFonts.Controls.Add(this.lblNameFontsTitle);
            this.pnlListaFonts.Controls.Add(this.lblRuta);
            this.pnlListaFonts.Location = new System.Drawing.Point(17, 73);
            this.pnlListaFonts.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlListaFonts.Name = "pnlListaFonts";
            this.pnlListaFonts.Size = new System.Drawing.Size(463, 470);
            this.pnlListaFonts.TabIndex = 234;
            // 
            // chkListFonts
            // 
            this.chkListFonts.CheckOnClick = true;
            this.chkListFonts.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkListFonts.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.chkListFonts.FormattingEnabled = true;
            this.chkListFonts.HorizontalScrollbar = true;
            this.chkListFonts.Location = new System.Drawing.Point(21, 107);
            this.chkListFonts.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkListFonts.Name = "chkListFonts";
            this.chkListFonts.Size = new System.Drawing.Size(419, 304);
            this.chkListFonts.TabIndex = 1;
            this.chkListFonts.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkListFonts_ItemCheck);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSelectAll.Location = new System.Drawing.Point(25, 421);
            this.chkSelectAll.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(113, 27);
            this.chkSelectAll.TabIndex = 236;
            this.chkSelectAll.Text = "Select All";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.Visible = false;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // picChangeRuta
            // 
            this.picChangeRuta.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.entradaDatos;
            this.picChangeRuta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picChangeRuta.Location = new System.Drawing.Point(388, 4);
            this.picChangeRuta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picChangeRuta.Name = "picChangeRuta";
            this.picChangeRuta.Size = new System.Drawing.Size(53, 49);
            this.picChangeRuta.TabIndex = 235;
            this.picChangeRuta.TabStop = false;
            this.picChangeRuta.Click += new System.EventHandler(this.picChangeRuta_Click);
            // 
            // pnlLineFontsTitle
            // 
            this.pnlLineFontsTitle.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineFontsTitle.Location = new System.Drawing.Point(21, 92);
            this.pnlLineFontsTitle.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlLineFontsTitle.Name = "pnlLineFontsTitle";
            this.pnlLineFontsTitle.Size = new System.Drawing.Size(420, 1);
            this.pnlLineFontsTitle.TabIndex = 234;
            // 
            // lblNameFontsTitle
            // 
            this.lblNameFontsTitle.AutoSize = true;
            this.lblNameFontsTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblNameFontsTitle.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblNameFontsTitle.Location = new System.Drawing.Point(16, 69);
            this.lblNameFontsTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNameFontsTitle.Name = "lblNameFontsTitle";
            this.lblNameFontsTitle.Size = new System.Drawing.Size(141, 24);
            this.lblNameFontsTitle.TabIndex = 233;
            this.lblNameFontsTitle.Text = "FONTS NAME";
            // 
            // lblRuta
            // 
            this.lblRuta.BackColor = System.Drawing.Color.White;
            this.lblRuta.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRuta.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRuta.Location = new System.Drawing.Point(17, 12);
            this.lblRuta.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRuta.Name = "lblRuta";
            this.lblRuta.Size = new System.Drawing.Size(351, 32);
            this.lblRuta.TabIndex = 0;
            this.lblRuta.Text = "C:/WINDOWS/FONTS";
            this.lblRuta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLineListFonts
            // 
            this.pnlLineListFonts.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineListFonts.Location = new System.Drawing.Point(27, 49);
            this.pnlLineListFonts.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlLineListFonts.Name = "pnlLineListFonts";
            this.pnlLineListFonts.Size = new System.Drawing.Size(464, 1);
            this.pnlLineListFonts.TabIndex = 236;
            // 
            // lblListFontsTitle
            // 
            this.lblListFontsTitle.AutoSize = true;
            this.lblListFontsTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblListFontsTitle.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblListFontsTitle.Location = new System.Drawing.Point(27, 25);
            this.lblListFontsTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblListFontsTitle.Name = "lblListFontsTitle";
            this.lblListFontsTitle.Size = new System.Drawing.Size(127, 24);
            this.lblListFontsTitle.TabIndex = 235;
            this.lblListFontsTitle.Text = "LIST FONTS";
            // 
            // picTraspasarFuentes
            // 
            this.picTraspasarFuentes.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ArrowSmall_Right;
            this.picTraspasarFuentes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picTraspasarFuentes.Location = new System.Drawing.Point(489, 73);
            this.picTraspasarFuentes.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picTraspasarFuentes.Name = "picTraspasarFuentes";
            this.picTraspasarFuentes.Size = new System.Drawing.Size(76, 62);
            this.picTraspasarFuentes.TabIndex = 237;
            this.picTraspasarFuentes.TabStop = false;
            this.picTraspasarFuentes.Click += new System.EventHandler(this.picTraspasarFuentes_Click);
            // 
            // pgrBar
            // 
            this.pgrBar.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.pgrBar.Location = new System.Drawing.Point(17, 566);
            this.pgrBar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pgrBar.Name = "pgrBar";
            this.pgrBar.Size = new System.Drawing.Size(464, 28);
            this.pgrBar.TabIndex = 238;
            // 
            // lblNombredeFuenteCopiada
            // 
            this.lblNombredeFuenteCopiada.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombredeFuenteCopiada.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblNombredeFuenteCopiada.Location = new System.Drawing.Point(571, 583);
            this.lblNombredeFuenteCopiada.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNombredeFuenteCopiada.Name = "lblNombredeFuenteCopiada";
            this.lblNombredeFuenteCopiada.Size = new System.Drawing.Size(424, 22);
            this.lblNombredeFuenteCopiada.TabIndex = 239;
            this.lblNombredeFuenteCopiada.Text = "Fuente.ttf";
            // 
            // lblImpresoraDondeSeCopia
            // 
            this.lblImpresoraDondeSeCopia.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImpresoraDondeSeCopia.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblImpresoraDondeSeCopia.Location = new System.Drawing.Point(571, 550);
            this.lblImpresoraDondeSeCopia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImpresoraDondeSeCopia.Name = "lblImpresoraDondeSeCopia";
            this.lblImpresoraDondeSeCopia.Size = new System.Drawing.Size(424, 22);
            this.lblImpresoraDondeSeCopia.TabIndex = 240;
            this.lblImpresoraDondeSeCopia.Text = "Impresora";
            // 
            // pnlLineaImpresoraYFuente
            // 
            this.pnlLineaImpresoraYFuente.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineaImpresoraYFuente.Location = new System.Drawing.Point(573, 578);
            this.pnlLineaImpresoraYFuente.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlLineaImpresoraYFuente.Name = "pnlLineaImpresoraYFuente";
            this.pnlLineaImpresoraYFuente.Size = new System.Drawing.Size(421, 1);
            this.pnlLineaImpresoraYFuente.TabIndex = 233;
            // 
            // frmFontUploader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(1043, 681);
            this.Controls.Add(this.pnlLineaImpresoraYFuente);
            this.Controls.Add(this.lblImpresoraDondeSeCopia);
            this.Controls.Add(this.lblNombredeFuenteCopiada);
            this.Controls.Add(this.pgrBar);
            this.Controls.Add(this.picTraspasarFuentes);
            this.Controls.Add(this.pnlLineListFonts);
            this.Controls.Add(this.lblListFontsTitle);
            this.Controls.Add(this.pnlListaFonts);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.pnlLineImpresoras);
            this.Controls.Add(this.lblImpresorasTitle);
            this.Controls.Add(this.chkListImpresoras);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximumSize = new System.Drawing.Size(1061, 728);
            this.MinimumSize = new System.Drawing.Size(1061, 728);
            this.Name = "frmFontUploader";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmFontUploader";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFontUploader_KeyDown);
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.pnlListaFonts.ResumeLayout(false);
            this.pnlListaFonts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picChangeRuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTraspasarFuentes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private BRIRITOR.Editor.Control.Colores.CustomCheckedListBox chkListImpresoras;
        private System.Windows.Forms.Panel pnlLineImpresoras;
        internal System.Windows.Forms.Label lblImpresorasTitle;
        private System.Windows.Forms.Panel pnlDown;
        private System.Windows.Forms.Panel pnlListaFonts;
        private System.Windows.Forms.Panel pnlLineListFonts;
        internal System.Windows.Forms.Label lblListFontsTitle;
        private System.Windows.Forms.PictureBox picChangeRuta;
        private System.Windows.Forms.Panel pnlLineFontsTitle;
        internal System.Windows.Forms.Label lblNameFontsTitle;
        private BRIRITOR.Editor.Control.Colores.CustomCheckedListBox chkListFonts;
        private System.Windows.Forms.Label lblRuta;
        private System.Windows.Forms.CheckBox chkSelectAll;
        private System.Windows.Forms.PictureBox picTraspasarFuentes;
        private BRIRITOR.Editor.Control.NewProgressBar pgrBar;
        private System.Windows.Forms.Label lblNombredeFuenteCopiada;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Label lblImpresoraDondeSeCopia;
        private System.Windows.Forms.Panel pnlLineaImpresoraYFuente;
    }
}
