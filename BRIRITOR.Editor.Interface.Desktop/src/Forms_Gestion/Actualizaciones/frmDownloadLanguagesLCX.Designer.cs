namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones
{
    partial class frmDownloadLanguagesLCX
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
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
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.chkListIdiomas = new BRIRITOR.Editor.Control.Colores.CustomCheckedListBox();
            this.pnlLineFontsTitle = new System.Windows.Forms.Panel();
            this.pnlLineListIdiomas = new System.Windows.Forms.Panel();
            this.lblListIdiomasTitle = new System.Windows.Forms.Label();
            this.picTraspasarIdiomas = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pgrBar = new BRIRITOR.Editor.Control.NewProgressBar();
            this.lblNombredeIdiomaCopiada = new System.Windows.Forms.Label();
            this.lblImpresoraDondeSeCopia = new System.Windows.Forms.Label();
            this.pnlLineaImpresoraYIdioma = new System.Windows.Forms.Panel();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.pnlListaFonts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTraspasarIdiomas)).BeginInit();
            this.SuspendLayout();
            // 
            // chkListImpresoras
            // 
            this.chkListImpresoras.BackColor = System.Drawing.Color.White;
            this.chkListImpresoras.CheckOnClick = true;
            this.chkListImpresoras.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkListImpresoras.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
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
            this.pnlLineImpresoras.Margin = new System.Windows.Forms.Padding(4);
            this.pnlLineImpresoras.Name = "pnlLineImpresoras";
            this.pnlLineImpresoras.Size = new System.Drawing.Size(421, 1);
            this.pnlLineImpresoras.TabIndex = 232;
            // 
            // lblImpresorasTitle
            // 
            this.lblImpresorasTitle.AutoSize = true;
            this.lblImpresorasTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblImpresorasTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblImpresorasTitle.Location = new System.Drawing.Point(573, 25);
            this.lblImpresorasTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImpresorasTitle.Name = "lblImpresorasTitle";
            this.lblImpresorasTitle.Size = new System.Drawing.Size(109, 24);
            this.lblImpresorasTitle.TabIndex = 231;
            this.lblImpresorasTitle.Text = "PRINTERS";
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 606);
            this.pnlDown.Margin = new System.Windows.Forms.Padding(4);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(1043, 75);
            this.pnlDown.TabIndex = 233;
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(969, 10);
            this.picCancel.Margin = new System.Windows.Forms.Padding(4);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(60, 55);
            this.picCancel.TabIndex = 39;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // pnlListaFonts
            // 
            this.pnlListaFonts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlListaFonts.Controls.Add(this.chkSelectAll);
            this.pnlListaFonts.Controls.Add(this.chkListIdiomas);
            this.pnlListaFonts.Controls.Add(this.pnlLineFontsTitle);
            this.pnlListaFonts.Location = new System.Drawing.Point(27, 73);
            this.pnlListaFonts.Margin = new System.Windows.Forms.Padding(4);
            this.pnlListaFonts.Name = "pnlListaFonts";
            this.pnlListaFonts.Size = new System.Drawing.Size(453, 454);
            this.pnlListaFonts.TabIndex = 234;
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSelectAll.Location = new System.Drawing.Point(2, 415);
            this.chkSelectAll.Margin = new System.Windows.Forms.Padding(4);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(113, 27);
            this.chkSelectAll.TabIndex = 237;
            this.chkSelectAll.Text = "Select All";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.Visible = false;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // chkListIdiomas
            // 
            this.chkListIdiomas.CheckOnClick = true;
            this.chkListIdiomas.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkListIdiomas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.chkListIdiomas.FormattingEnabled = true;
            this.chkListIdiomas.HorizontalScrollbar = true;
            this.chkListIdiomas.Location = new System.Drawing.Point(-1, -1);
            this.chkListIdiomas.Margin = new System.Windows.Forms.Padding(4);
            this.chkListIdiomas.Name = "chkListIdiomas";
            this.chkListIdiomas.Size = new System.Drawing.Size(454, 404);
            this.chkListIdiomas.TabIndex = 1;
            this.chkListIdiomas.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkListIdiomas_ItemCheck);
            // 
            // pnlLineFontsTitle
            // 
            this.pnlLineFontsTitle.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineFontsTitle.Location = new System.Drawing.Point(21, 92);
            this.pnlLineFontsTitle.Margin = new System.Windows.Forms.Padding(4);
            this.pnlLineFontsTitle.Name = "pnlLineFontsTitle";
            this.pnlLineFontsTitle.Size = new System.Drawing.Size(420, 1);
            this.pnlLineFontsTitle.TabIndex = 234;
            // 
            // pnlLineListIdiomas
            // 
            this.pnlLineListIdiomas.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineListIdiomas.Location = new System.Drawing.Point(27, 49);
            this.pnlLineListIdiomas.Margin = new System.Windows.Forms.Padding(4);
            this.pnlLineListIdiomas.Name = "pnlLineListIdiomas";
            this.pnlLineListIdiomas.Size = new System.Drawing.Size(464, 1);
            this.pnlLineListIdiomas.TabIndex = 236;
            // 
            // lblListIdiomasTitle
            // 
            this.lblListIdiomasTitle.AutoSize = true;
            this.lblListIdiomasTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblListIdiomasTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblListIdiomasTitle.Location = new System.Drawing.Point(27, 25);
            this.lblListIdiomasTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblListIdiomasTitle.Name = "lblListIdiomasTitle";
            this.lblListIdiomasTitle.Size = new System.Drawing.Size(183, 24);
            this.lblListIdiomasTitle.TabIndex = 235;
            this.lblListIdiomasTitle.Text = "LANGUAGES LIST";
            // 
            // picTraspasarIdiomas
            // 
            this.picTraspasarIdiomas.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ArrowSmall_Right;
            this.picTraspasarIdiomas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picTraspasarIdiomas.Location = new System.Drawing.Point(489, 73);
            this.picTraspasarIdiomas.Margin = new System.Windows.Forms.Padding(4);
            this.picTraspasarIdiomas.Name = "picTraspasarIdiomas";
            this.picTraspasarIdiomas.Size = new System.Drawing.Size(76, 62);
            this.picTraspasarIdiomas.TabIndex = 237;
            this.picTraspasarIdiomas.TabStop = false;
            this.picTraspasarIdiomas.Click += new System.EventHandler(this.picTraspasarIdiomas_Click);
            // 
            // pgrBar
            // 
            this.pgrBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.pgrBar.Location = new System.Drawing.Point(27, 566);
            this.pgrBar.Margin = new System.Windows.Forms.Padding(4);
            this.pgrBar.Name = "pgrBar";
            this.pgrBar.Size = new System.Drawing.Size(454, 28);
            this.pgrBar.TabIndex = 238;
            // 
            // lblNombredeIdiomaCopiada
            // 
            this.lblNombredeIdiomaCopiada.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombredeIdiomaCopiada.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblNombredeIdiomaCopiada.Location = new System.Drawing.Point(571, 583);
            this.lblNombredeIdiomaCopiada.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNombredeIdiomaCopiada.Name = "lblNombredeIdiomaCopiada";
            this.lblNombredeIdiomaCopiada.Size = new System.Drawing.Size(424, 22);
            this.lblNombredeIdiomaCopiada.TabIndex = 239;
            this.lblNombredeIdiomaCopiada.Text = "Idioma.ttf";
            // 
            // lblImpresoraDondeSeCopia
            // 
            this.lblImpresoraDondeSeCopia.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImpresoraDondeSeCopia.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblImpresoraDondeSeCopia.Location = new System.Drawing.Point(571, 550);
            this.lblImpresoraDondeSeCopia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImpresoraDondeSeCopia.Name = "lblImpresoraDondeSeCopia";
            this.lblImpresoraDondeSeCopia.Size = new System.Drawing.Size(424, 22);
            this.lblImpresoraDondeSeCopia.TabIndex = 240;
            this.lblImpresoraDondeSeCopia.Text = "Impresora";
            // 
            // pnlLineaImpresoraYIdioma
            // 
            this.pnlLineaImpresoraYIdioma.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineaImpresoraYIdioma.Location = new System.Drawing.Point(573, 578);
            this.pnlLineaImpresoraYIdioma.Margin = new System.Windows.Forms.Padding(4);
            this.pnlLineaImpresoraYIdioma.Name = "pnlLineaImpresoraYIdioma";
            this.pnlLineaImpresoraYIdioma.Size = new System.Drawing.Size(421, 1);
            this.pnlLineaImpresoraYIdioma.TabIndex = 233;
            // 
            // frmDownloadLanguagesLCX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(1043, 681);
            this.Controls.Add(this.pnlLineaImpresoraYIdioma);
            this.Controls.Add(this.lblImpresoraDondeSeCopia);
            this.Controls.Add(this.lblNombredeIdiomaCopiada);
            this.Controls.Add(this.pgrBar);
            this.Controls.Add(this.picTraspasarIdiomas);
            this.Controls.Add(this.pnlLineListIdiomas);
            this.Controls.Add(this.lblListIdiomasTitle);
            this.Controls.Add(this.pnlListaFonts);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.pnlLineImpresoras);
            this.Controls.Add(this.lblImpresorasTitle);
            this.Controls.Add(this.chkListImpresoras);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(1061, 728);
            this.MinimumSize = new System.Drawing.Size(1061, 728);
            this.Name = "frmDownloadLanguagesLCX";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmDownloadLanguagesLCX";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFontUploader_KeyDown);
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.pnlListaFonts.ResumeLayout(false);
            this.pnlListaFonts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTraspasarIdiomas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BRIRITOR.Editor.Control.Colores.CustomCheckedListBox chkListImpresoras;
        private System.Windows.Forms.Panel pnlLineImpresoras;
        internal System.Windows.Forms.Label lblImpresorasTitle;
        private System.Windows.Forms.Panel pnlDown;
        private System.Windows.Forms.Panel pnlListaFonts;
        private System.Windows.Forms.Panel pnlLineListIdiomas;
        internal System.Windows.Forms.Label lblListIdiomasTitle;
        private System.Windows.Forms.Panel pnlLineFontsTitle;
        private BRIRITOR.Editor.Control.Colores.CustomCheckedListBox chkListIdiomas;
        private System.Windows.Forms.PictureBox picTraspasarIdiomas;
        private BRIRITOR.Editor.Control.NewProgressBar pgrBar;
        private System.Windows.Forms.Label lblNombredeIdiomaCopiada;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Label lblImpresoraDondeSeCopia;
        private System.Windows.Forms.Panel pnlLineaImpresoraYIdioma;
        private System.Windows.Forms.CheckBox chkSelectAll;
    }
}
