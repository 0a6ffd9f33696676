namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.ImportarImagenes
{
    partial class ImportarImagenesAMaquina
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

        private void InitializeComponent()
        {
            this.pnlContenedor = new System.Windows.Forms.Panel();
            this.lblSelectAll = new System.Windows.Forms.Label();
            this.picSelectAllPrinters = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlPercent = new System.Windows.Forms.Panel();
            this.pictureBox1 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblHeigthMuestra = new System.Windows.Forms.Label();
            this.lblwidthMuestra = new System.Windows.Forms.Label();
            this.DomUpDownPercent = new System.Windows.Forms.NumericUpDown();
            this.lblPercent = new System.Windows.Forms.Label();
            this.pnlWidthHeigth = new System.Windows.Forms.Panel();
            this.picRefrescar = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.txtHeigth = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtWidth = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblHeigth = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSizeAndSettingsTitle = new System.Windows.Forms.Label();
            this.pnlLineListaFuente = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblImageTitle = new System.Windows.Forms.Label();
            this.pnlImagenes = new System.Windows.Forms.Panel();
            this.pnlBordepic5 = new System.Windows.Forms.Panel();
            this.pic5 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlBordepic4 = new System.Windows.Forms.Panel();
            this.pic4 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlBordepic3 = new System.Windows.Forms.Panel();
            this.pic3 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlBordepic2 = new System.Windows.Forms.Panel();
            this.pic2 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlBordepic1 = new System.Windows.Forms.Panel();
            this.pic1 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picDelante = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAtras = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.cmbTipoMedida = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.carregarImatge = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblCargarImagen = new System.Windows.Forms.Label();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblResize = new System.Windows.Forms.Label();
            this.lblResizeunits = new System.Windows.Forms.Label();
            this.cmbAlgorithm = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblConversionAlgorithm = new System.Windows.Forms.Label();
            this.lblPrinters = new System.Windows.Forms.Label();
            this.txtImageName = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblName = new System.Windows.Forms.Label();
            this.lstChecksImpresoras = new BRIRITOR.Editor.Control.Colores.CustomCheckedListBox();
            this.pnlContenedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSelectAllPrinters)).BeginInit();
            this.panel5.SuspendLayout();
            this.pnlPercent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DomUpDownPercent)).BeginInit();
            this.pnlWidthHeigth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRefrescar)).BeginInit();
            this.pnlLineListaFuente.SuspendLayout();
            this.pnlImagenes.SuspendLayout();
            this.pnlBordepic5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).BeginInit();
            this.pnlBordepic4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).BeginInit();
            this.pnlBordepic3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            this.pnlBordepic2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            this.pnlBordepic1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAtras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carregarImatge)).BeginInit();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContenedor
            // 
            this.pnlContenedor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.pnlContenedor.Controls.Add(this.lblSelectAll);
            this.pnlContenedor.Controls.Add(this.picSelectAllPrinters);
            this.pnlContenedor.Controls.Add(this.panel2);
            this.pnlContenedor.Controls.Add(this.panel5);
            this.pnlContenedor.Controls.Add(this.panel3);
            this.pnlContenedor.Controls.Add(this.pnlPercent);
            this.pnlContenedor.Controls.Add(this.pnlWidthHeigth);
            this.pnlContenedor.Controls.Add(this.panel1);
            this.pnlContenedor.Controls.Add(this.lblSizeAndSettingsTitle);
            this.pnlContenedor.Controls.Add(this.pnlLineListaFuente);
            this.pnlContenedor.Controls.Add(this.lblImageTitle);
            this.pnlContenedor.Controls.Add(this.pnlImagenes);
            this.pnlContenedor.Controls.Add(this.cmbTipoMedida);
            this.pnlContenedor.Controls.Add(this.carregarImatge);
            this.pnlContenedor.Controls.Add(this.lblCargarImagen);
            this.pnlContenedor.Controls.Add(this.pnlDown);
            this.pnlContenedor.Controls.Add(this.lblResize);
            this.pnlContenedor.Controls.Add(this.lblResizeunits);
            this.pnlContenedor.Controls.Add(this.cmbAlgorithm);
            this.pnlContenedor.Controls.Add(this.lblConversionAlgorithm);
            this.pnlContenedor.Controls.Add(this.lblPrinters);
            this.pnlContenedor.Controls.Add(this.txtImageName);
            this.pnlContenedor.Controls.Add(this.lblName);
            this.pnlContenedor.Controls.Add(this.lstChecksImpresoras);
            this.pnlContenedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContenedor.Location = new System.Drawing.Point(0, 0);
            this.pnlContenedor.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlContenedor.Name = "pnlContenedor";
            this.pnlContenedor.Size = new System.Drawing.Size(1043, 681);
            this.pnlContenedor.TabIndex = 1;
            // 
            // lblSelectAll
            // 
            this.lblSelectAll.AutoSize = true;
            this.lblSelectAll.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblSelectAll.Location = new System.Drawing.Point(714, 393);
            this.lblSelectAll.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSelectAll.Name = "lblSelectAll";
            this.lblSelectAll.Size = new System.Drawing.Size(90, 23);
            this.lblSelectAll.TabIndex = 238;
            this.lblSelectAll.Text = "Select all";
            // 
            // picSelectAllPrinters
            // 
            this.picSelectAllPrinters.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picSelectAllPrinters.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSelectAllPrinters.Location = new System.Drawing.Point(640, 387);
            this.picSelectAllPrinters.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picSelectAllPrinters.Name = "picSelectAllPrinters";
            this.picSelectAllPrinters.Size = new System.Drawing.Size(65, 32);
            this.picSelectAllPrinters.TabIndex = 237;
            this.picSelectAllPrinters.TabStop = false;
            this.picSelectAllPrinters.Tag = "off";
            this.picSelectAllPrinters.Click += new System.EventHandler(this.picSelectAllPrinters_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Location = new System.Drawing.Point(589, 37);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 394);
            this.panel2.TabIndex = 234;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.DarkGray;
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Location = new System.Drawing.Point(589, 31);
            this.panel5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(440, 1);
            this.panel5.TabIndex = 236;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.DarkGray;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(492, 1);
            this.panel6.TabIndex = 232;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DarkGray;
            this.panel3.Location = new System.Drawing.Point(27, 246);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(493, 1);
            this.panel3.TabIndex = 235;
            // 
            // pnlPercent
            // 
            this.pnlPercent.Controls.Add(this.pictureBox1);
            this.pnlPercent.Controls.Add(this.lblHeigthMuestra);
            this.pnlPercent.Controls.Add(this.lblwidthMuestra);
            this.pnlPercent.Controls.Add(this.DomUpDownPercent);
            this.pnlPercent.Controls.Add(this.lblPercent);
            this.pnlPercent.Enabled = false;
            this.pnlPercent.Location = new System.Drawing.Point(241, 255);
            this.pnlPercent.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlPercent.Name = "pnlPercent";
            this.pnlPercent.Size = new System.Drawing.Size(316, 111);
            this.pnlPercent.TabIndex = 20;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cuadricula;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(149, 26);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(104, 70);
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // lblHeigthMuestra
            // 
            this.lblHeigthMuestra.AutoSize = true;
            this.lblHeigthMuestra.Location = new System.Drawing.Point(261, 53);
            this.lblHeigthMuestra.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHeigthMuestra.Name = "lblHeigthMuestra";
            this.lblHeigthMuestra.Size = new System.Drawing.Size(49, 17);
            this.lblHeigthMuestra.TabIndex = 21;
            this.lblHeigthMuestra.Text = "Heigth";
            // 
            // lblwidthMuestra
            // 
            this.lblwidthMuestra.AutoSize = true;
            this.lblwidthMuestra.Location = new System.Drawing.Point(165, 6);
            this.lblwidthMuestra.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblwidthMuestra.Name = "lblwidthMuestra";
            this.lblwidthMuestra.Size = new System.Drawing.Size(44, 17);
            this.lblwidthMuestra.TabIndex = 20;
            this.lblwidthMuestra.Text = "Width";
            // 
            // DomUpDownPercent
            // 
            this.DomUpDownPercent.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DomUpDownPercent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.DomUpDownPercent.Location = new System.Drawing.Point(12, 53);
            this.DomUpDownPercent.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.DomUpDownPercent.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DomUpDownPercent.Name = "DomUpDownPercent";
            this.DomUpDownPercent.Size = new System.Drawing.Size(72, 30);
            this.DomUpDownPercent.TabIndex = 19;
            this.DomUpDownPercent.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.DomUpDownPercent.ValueChanged += new System.EventHandler(this.DomUpDownPercent_ValueChanged);
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPercent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblPercent.Location = new System.Drawing.Point(8, 26);
            this.lblPercent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(78, 23);
            this.lblPercent.TabIndex = 17;
            this.lblPercent.Text = "Percent";
            // 
            // pnlWidthHeigth
            // 
            this.pnlWidthHeigth.Controls.Add(this.picRefrescar);
            this.pnlWidthHeigth.Controls.Add(this.txtHeigth);
            this.pnlWidthHeigth.Controls.Add(this.txtWidth);
            this.pnlWidthHeigth.Controls.Add(this.lblHeigth);
            this.pnlWidthHeigth.Controls.Add(this.lblWidth);
            this.pnlWidthHeigth.Enabled = false;
            this.pnlWidthHeigth.Location = new System.Drawing.Point(21, 255);
            this.pnlWidthHeigth.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlWidthHeigth.Name = "pnlWidthHeigth";
            this.pnlWidthHeigth.Size = new System.Drawing.Size(212, 124);
            this.pnlWidthHeigth.TabIndex = 16;
            // 
            // picRefrescar
            // 
            this.picRefrescar.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.mas90;
            this.picRefrescar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picRefrescar.Location = new System.Drawing.Point(130, 50);
            this.picRefrescar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picRefrescar.Name = "picRefrescar";
            this.picRefrescar.Size = new System.Drawing.Size(47, 43);
            this.picRefrescar.TabIndex = 20;
            this.picRefrescar.TabStop = false;
            this.picRefrescar.Click += new System.EventHandler(this.picRefrescar_Click);
            // 
            // txtHeigth
            // 
            this.txtHeigth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHeigth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtHeigth.Location = new System.Drawing.Point(9, 89);
            this.txtHeigth.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtHeigth.Name = "txtHeigth";
            this.txtHeigth.Size = new System.Drawing.Size(105, 30);
            this.txtHeigth.TabIndex = 19;
            this.txtHeigth.Leave += new System.EventHandler(this.txtHeigth_Leave);
            // 
            // txtWidth
            // 
            this.txtWidth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtWidth.Location = new System.Drawing.Point(9, 30);
            this.txtWidth.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(105, 30);
            this.txtWidth.TabIndex = 17;
            this.txtWidth.Leave += new System.EventHandler(this.txtWidth_Leave);
            // 
            // lblHeigth
            // 
            this.lblHeigth.AutoSize = true;
            this.lblHeigth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeigth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblHeigth.Location = new System.Drawing.Point(11, 63);
            this.lblHeigth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHeigth.Name = "lblHeigth";
            this.lblHeigth.Size = new System.Drawing.Size(65, 23);
            this.lblHeigth.TabIndex = 18;
            this.lblHeigth.Text = "Height";
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblWidth.Location = new System.Drawing.Point(11, 5);
            this.lblWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(60, 23);
            this.lblWidth.TabIndex = 17;
            this.lblWidth.Text = "Width";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(27, 160);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(493, 1);
            this.panel1.TabIndex = 233;
            // 
            // lblSizeAndSettingsTitle
            // 
            this.lblSizeAndSettingsTitle.AutoSize = true;
            this.lblSizeAndSettingsTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblSizeAndSettingsTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblSizeAndSettingsTitle.Location = new System.Drawing.Point(27, 135);
            this.lblSizeAndSettingsTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSizeAndSettingsTitle.Name = "lblSizeAndSettingsTitle";
            this.lblSizeAndSettingsTitle.Size = new System.Drawing.Size(204, 24);
            this.lblSizeAndSettingsTitle.TabIndex = 232;
            this.lblSizeAndSettingsTitle.Text = "SIZE AND SETTINGS";
            // 
            // pnlLineListaFuente
            // 
            this.pnlLineListaFuente.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineListaFuente.Controls.Add(this.panel4);
            this.pnlLineListaFuente.Location = new System.Drawing.Point(27, 31);
            this.pnlLineListaFuente.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlLineListaFuente.Name = "pnlLineListaFuente";
            this.pnlLineListaFuente.Size = new System.Drawing.Size(493, 1);
            this.pnlLineListaFuente.TabIndex = 231;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DarkGray;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(492, 1);
            this.panel4.TabIndex = 232;
            // 
            // lblImageTitle
            // 
            this.lblImageTitle.AutoSize = true;
            this.lblImageTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblImageTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblImageTitle.Location = new System.Drawing.Point(27, 6);
            this.lblImageTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImageTitle.Name = "lblImageTitle";
            this.lblImageTitle.Size = new System.Drawing.Size(74, 24);
            this.lblImageTitle.TabIndex = 230;
            this.lblImageTitle.Text = "IMAGE";
            // 
            // pnlImagenes
            // 
            this.pnlImagenes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlImagenes.Controls.Add(this.pnlBordepic5);
            this.pnlImagenes.Controls.Add(this.pnlBordepic4);
            this.pnlImagenes.Controls.Add(this.pnlBordepic3);
            this.pnlImagenes.Controls.Add(this.pnlBordepic2);
            this.pnlImagenes.Controls.Add(this.pnlBordepic1);
            this.pnlImagenes.Controls.Add(this.picDelante);
            this.pnlImagenes.Controls.Add(this.picAtras);
            this.pnlImagenes.Location = new System.Drawing.Point(27, 433);
            this.pnlImagenes.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlImagenes.Name = "pnlImagenes";
            this.pnlImagenes.Size = new System.Drawing.Size(991, 168);
            this.pnlImagenes.TabIndex = 26;
            // 
            // pnlBordepic5
            // 
            this.pnlBordepic5.Controls.Add(this.pic5);
            this.pnlBordepic5.Location = new System.Drawing.Point(759, 10);
            this.pnlBordepic5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlBordepic5.Name = "pnlBordepic5";
            this.pnlBordepic5.Size = new System.Drawing.Size(160, 148);
            this.pnlBordepic5.TabIndex = 28;
            // 
            // pic5
            // 
            this.pic5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic5.Location = new System.Drawing.Point(8, 6);
            this.pic5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pic5.Name = "pic5";
            this.pic5.Size = new System.Drawing.Size(147, 135);
            this.pic5.TabIndex = 27;
            this.pic5.TabStop = false;
            this.pic5.Click += new System.EventHandler(this.picImagenACargar_Click);
            // 
            // pnlBordepic4
            // 
            this.pnlBordepic4.Controls.Add(this.pic4);
            this.pnlBordepic4.Location = new System.Drawing.Point(584, 10);
            this.pnlBordepic4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlBordepic4.Name = "pnlBordepic4";
            this.pnlBordepic4.Size = new System.Drawing.Size(160, 148);
            this.pnlBordepic4.TabIndex = 27;
            // 
            // pic4
            // 
            this.pic4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic4.Location = new System.Drawing.Point(8, 6);
            this.pic4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pic4.Name = "pic4";
            this.pic4.Size = new System.Drawing.Size(147, 135);
            this.pic4.TabIndex = 27;
            this.pic4.TabStop = false;
            this.pic4.Click += new System.EventHandler(this.picImagenACargar_Click);
            // 
            // pnlBordepic3
            // 
            this.pnlBordepic3.Controls.Add(this.pic3);
            this.pnlBordepic3.Location = new System.Drawing.Point(409, 10);
            this.pnlBordepic3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlBordepic3.Name = "pnlBordepic3";
            this.pnlBordepic3.Size = new System.Drawing.Size(160, 148);
            this.pnlBordepic3.TabIndex = 27;
            // 
            // pic3
            // 
            this.pic3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic3.Location = new System.Drawing.Point(7, 6);
            this.pic3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pic3.Name = "pic3";
            this.pic3.Size = new System.Drawing.Size(147, 135);
            this.pic3.TabIndex = 25;
            this.pic3.TabStop = false;
            this.pic3.Click += new System.EventHandler(this.picImagenACargar_Click);
            // 
            // pnlBordepic2
            // 
            this.pnlBordepic2.Controls.Add(this.pic2);
            this.pnlBordepic2.Location = new System.Drawing.Point(235, 10);
            this.pnlBordepic2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlBordepic2.Name = "pnlBordepic2";
            this.pnlBordepic2.Size = new System.Drawing.Size(160, 148);
            this.pnlBordepic2.TabIndex = 27;
            // 
            // pic2
            // 
            this.pic2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic2.Location = new System.Drawing.Point(7, 6);
            this.pic2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pic2.Name = "pic2";
            this.pic2.Size = new System.Drawing.Size(147, 135);
            this.pic2.TabIndex = 22;
            this.pic2.TabStop = false;
            this.pic2.Click += new System.EventHandler(this.picImagenACargar_Click);
            // 
            // pnlBordepic1
            // 
            this.pnlBordepic1.Controls.Add(this.pic1);
            this.pnlBordepic1.Location = new System.Drawing.Point(61, 10);
            this.pnlBordepic1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlBordepic1.Name = "pnlBordepic1";
            this.pnlBordepic1.Size = new System.Drawing.Size(160, 148);
            this.pnlBordepic1.TabIndex = 27;
            // 
            // pic1
            // 
            this.pic1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic1.Location = new System.Drawing.Point(7, 6);
            this.pic1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(147, 135);
            this.pic1.TabIndex = 21;
            this.pic1.TabStop = false;
            this.pic1.Click += new System.EventHandler(this.picImagenACargar_Click);
            // 
            // picDelante
            // 
            this.picDelante.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ArrowLarge_Right;
            this.picDelante.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picDelante.Location = new System.Drawing.Point(927, 63);
            this.picDelante.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picDelante.Name = "picDelante";
            this.picDelante.Size = new System.Drawing.Size(47, 43);
            this.picDelante.TabIndex = 30;
            this.picDelante.TabStop = false;
            this.picDelante.Visible = false;
            this.picDelante.Click += new System.EventHandler(this.picDelante_Click);
            // 
            // picAtras
            // 
            this.picAtras.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ArrowLarge_Left;
            this.picAtras.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAtras.Location = new System.Drawing.Point(7, 63);
            this.picAtras.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picAtras.Name = "picAtras";
            this.picAtras.Size = new System.Drawing.Size(47, 43);
            this.picAtras.TabIndex = 29;
            this.picAtras.TabStop = false;
            this.picAtras.Visible = false;
            this.picAtras.Click += new System.EventHandler(this.picAtras_Click);
            // 
            // cmbTipoMedida
            // 
            this.cmbTipoMedida.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbTipoMedida.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoMedida.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTipoMedida.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbTipoMedida.FormattingEnabled = true;
            this.cmbTipoMedida.Location = new System.Drawing.Point(253, 178);
            this.cmbTipoMedida.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbTipoMedida.Name = "cmbTipoMedida";
            this.cmbTipoMedida.Size = new System.Drawing.Size(197, 31);
            this.cmbTipoMedida.TabIndex = 25;
            this.cmbTipoMedida.SelectedIndexChanged += new System.EventHandler(this.cmbTipoMedida_SelectedIndexChanged);
            // 
            // carregarImatge
            // 
            this.carregarImatge.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Buscar;
            this.carregarImatge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.carregarImatge.Location = new System.Drawing.Point(253, 35);
            this.carregarImatge.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.carregarImatge.Name = "carregarImatge";
            this.carregarImatge.Size = new System.Drawing.Size(47, 43);
            this.carregarImatge.TabIndex = 24;
            this.carregarImatge.TabStop = false;
            this.carregarImatge.Click += new System.EventHandler(this.carregarImatge_click);
            // 
            // lblCargarImagen
            // 
            this.lblCargarImagen.AutoSize = true;
            this.lblCargarImagen.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargarImagen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCargarImagen.Location = new System.Drawing.Point(27, 47);
            this.lblCargarImagen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCargarImagen.Name = "lblCargarImagen";
            this.lblCargarImagen.Size = new System.Drawing.Size(183, 23);
            this.lblCargarImagen.TabIndex = 22;
            this.lblCargarImagen.Text = "Seleccionar Imagen";
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 605);
            this.pnlDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(1043, 76);
            this.pnlDown.TabIndex = 18;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(971, 10);
            this.picAccept.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(60, 55);
            this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAccept.TabIndex = 38;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(903, 10);
            this.picCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(60, 55);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // lblResize
            // 
            this.lblResize.AutoSize = true;
            this.lblResize.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblResize.Location = new System.Drawing.Point(27, 222);
            this.lblResize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblResize.Name = "lblResize";
            this.lblResize.Size = new System.Drawing.Size(69, 23);
            this.lblResize.TabIndex = 15;
            this.lblResize.Text = "Resize";
            // 
            // lblResizeunits
            // 
            this.lblResizeunits.AutoSize = true;
            this.lblResizeunits.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResizeunits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblResizeunits.Location = new System.Drawing.Point(27, 178);
            this.lblResizeunits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblResizeunits.Name = "lblResizeunits";
            this.lblResizeunits.Size = new System.Drawing.Size(115, 23);
            this.lblResizeunits.TabIndex = 10;
            this.lblResizeunits.Text = "Resize units";
            // 
            // cmbAlgorithm
            // 
            this.cmbAlgorithm.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbAlgorithm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlgorithm.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAlgorithm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbAlgorithm.FormattingEnabled = true;
            this.cmbAlgorithm.Location = new System.Drawing.Point(253, 387);
            this.cmbAlgorithm.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbAlgorithm.Name = "cmbAlgorithm";
            this.cmbAlgorithm.Size = new System.Drawing.Size(197, 31);
            this.cmbAlgorithm.TabIndex = 8;
            this.cmbAlgorithm.SelectedIndexChanged += new System.EventHandler(this.cmbAlgorithm_SelectedIndexChanged);
            // 
            // lblConversionAlgorithm
            // 
            this.lblConversionAlgorithm.AutoSize = true;
            this.lblConversionAlgorithm.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConversionAlgorithm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblConversionAlgorithm.Location = new System.Drawing.Point(23, 394);
            this.lblConversionAlgorithm.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConversionAlgorithm.Name = "lblConversionAlgorithm";
            this.lblConversionAlgorithm.Size = new System.Drawing.Size(168, 23);
            this.lblConversionAlgorithm.TabIndex = 7;
            this.lblConversionAlgorithm.Text = "Image Processing";
            // 
            // lblPrinters
            // 
            this.lblPrinters.AutoSize = true;
            this.lblPrinters.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblPrinters.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblPrinters.Location = new System.Drawing.Point(584, 6);
            this.lblPrinters.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrinters.Name = "lblPrinters";
            this.lblPrinters.Size = new System.Drawing.Size(109, 24);
            this.lblPrinters.TabIndex = 5;
            this.lblPrinters.Text = "PRINTERS";
            // 
            // txtImageName
            // 
            this.txtImageName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtImageName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtImageName.Location = new System.Drawing.Point(253, 87);
            this.txtImageName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtImageName.Name = "txtImageName";
            this.txtImageName.Size = new System.Drawing.Size(265, 30);
            this.txtImageName.TabIndex = 2;
            this.txtImageName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtImageName_KeyDown);
            this.txtImageName.Validated += new System.EventHandler(this.txtImageName_Validated);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblName.Location = new System.Drawing.Point(27, 91);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(122, 23);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Image Name";
            // 
            // lstChecksImpresoras
            // 
            this.lstChecksImpresoras.CheckOnClick = true;
            this.lstChecksImpresoras.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstChecksImpresoras.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lstChecksImpresoras.FormattingEnabled = true;
            this.lstChecksImpresoras.Location = new System.Drawing.Point(640, 39);
            this.lstChecksImpresoras.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lstChecksImpresoras.Name = "lstChecksImpresoras";
            this.lstChecksImpresoras.Size = new System.Drawing.Size(347, 329);
            this.lstChecksImpresoras.TabIndex = 0;
            // 
            // ImportarImagenesAMaquina
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.ClientSize = new System.Drawing.Size(1043, 681);
            this.Controls.Add(this.pnlContenedor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximumSize = new System.Drawing.Size(1061, 728);
            this.MinimumSize = new System.Drawing.Size(1061, 728);
            this.Name = "ImportarImagenesAMaquina";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Importar Imagenes A Máquina";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImportarImagenesAMaquina_KeyDown);
            this.pnlContenedor.ResumeLayout(false);
            this.pnlContenedor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSelectAllPrinters)).EndInit();
            this.panel5.ResumeLayout(false);
            this.pnlPercent.ResumeLayout(false);
            this.pnlPercent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DomUpDownPercent)).EndInit();
            this.pnlWidthHeigth.ResumeLayout(false);
            this.pnlWidthHeigth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRefrescar)).EndInit();
            this.pnlLineListaFuente.ResumeLayout(false);
            this.pnlImagenes.ResumeLayout(false);
            this.pnlBordepic5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).EndInit();
            this.pnlBordepic4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).EndInit();
            this.pnlBordepic3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            this.pnlBordepic2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            this.pnlBordepic1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAtras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carregarImatge)).EndInit();
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlContenedor;
        private System.Windows.Forms.Label lblPrinters;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtImageName;
        private System.Windows.Forms.Label lblName;
        private BRIRITOR.Editor.Control.Colores.CustomCheckedListBox lstChecksImpresoras;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbAlgorithm;
        private System.Windows.Forms.Label lblConversionAlgorithm;
        private System.Windows.Forms.Label lblResizeunits;
        private System.Windows.Forms.Panel pnlWidthHeigth;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtHeigth;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtWidth;
        private System.Windows.Forms.Label lblHeigth;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.Label lblResize;
        private System.Windows.Forms.Panel pnlDown;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Panel pnlPercent;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.NumericUpDown DomUpDownPercent;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblHeigthMuestra;
        private System.Windows.Forms.Label lblwidthMuestra;
        private System.Windows.Forms.PictureBox picRefrescar;
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.PictureBox carregarImatge;
        private System.Windows.Forms.Label lblCargarImagen;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbTipoMedida;
        private System.Windows.Forms.Panel pnlImagenes;
        private System.Windows.Forms.PictureBox picDelante;
        private System.Windows.Forms.PictureBox picAtras;
        private System.Windows.Forms.PictureBox pic3;
        private System.Windows.Forms.PictureBox pic2;
        private System.Windows.Forms.PictureBox pic4;
        private System.Windows.Forms.Panel pnlBordepic4;
        private System.Windows.Forms.Panel pnlBordepic3;
        private System.Windows.Forms.Panel pnlBordepic2;
        private System.Windows.Forms.Panel pnlBordepic1;
        private System.Windows.Forms.Panel pnlBordepic5;
        private System.Windows.Forms.PictureBox pic5;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label lblSizeAndSettingsTitle;
        private System.Windows.Forms.Panel pnlLineListaFuente;
        internal System.Windows.Forms.Label lblImageTitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblSelectAll;
        private System.Windows.Forms.PictureBox picSelectAllPrinters;
    }
}
