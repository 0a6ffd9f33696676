namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
    partial class frmNewPrinter
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewPrinter));
            this.lstModels = new System.Windows.Forms.ListView();
            this.Model = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPortAdress = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblIPAdress = new System.Windows.Forms.Label();
            this.txtIPAdress = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtNamePrinter = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.pnlContenedor = new System.Windows.Forms.Panel();
            this.pnlSpecialPrinters = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlDetalles = new System.Windows.Forms.Panel();
            this.picConfigureModular = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblMultiplicar2 = new System.Windows.Forms.Label();
            this.lblMultiplicar = new System.Windows.Forms.Label();
            this.cmbMultiplicarCabezales = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblMMHeight = new System.Windows.Forms.Label();
            this.lblMMWidth = new System.Windows.Forms.Label();
            this.lblValueModel = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.txtValueAltura = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblAnchura = new System.Windows.Forms.Label();
            this.lblAltura = new System.Windows.Forms.Label();
            this.txtValueAnchura = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.pnlLineaTamanoPagina = new System.Windows.Forms.Panel();
            this.lblTamanoPagina = new System.Windows.Forms.Label();
            this.lblNamePrinter = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlLineOption = new System.Windows.Forms.Panel();
            this.lblPrinters = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblSettings = new System.Windows.Forms.Label();
            this.btCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.btOk = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picMuestraModelo = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblPrinterImage = new System.Windows.Forms.Label();
            this.pnlContenedor.SuspendLayout();
            this.pnlDetalles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picConfigureModular)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMuestraModelo)).BeginInit();
            this.SuspendLayout();
            // 
            // lstModels
            // 
            this.lstModels.AllowColumnReorder = true;
            this.lstModels.BackColor = System.Drawing.Color.White;
            this.lstModels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Model});
            this.lstModels.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstModels.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lstModels.FullRowSelect = true;
            this.lstModels.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstModels.HideSelection = false;
            this.lstModels.Location = new System.Drawing.Point(16, 64);
            this.lstModels.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lstModels.MultiSelect = false;
            this.lstModels.Name = "lstModels";
            this.lstModels.OwnerDraw = true;
            this.lstModels.Size = new System.Drawing.Size(307, 323);
            this.lstModels.TabIndex = 64;
            this.lstModels.UseCompatibleStateImageBehavior = false;
            this.lstModels.View = System.Windows.Forms.View.Details;
            this.lstModels.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lstModels_DrawColumnHeader);
            this.lstModels.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lstModels_DrawSubItem);
            this.lstModels.SelectedIndexChanged += new System.EventHandler(this.lstModels_SelectedIndexChanged);
            // 
            // Model
            // 
            this.Model.Text = "Model";
            this.Model.Width = 209;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(348, 52);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 540);
            this.panel1.TabIndex = 65;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new System.Drawing.Font("Arial", 12F);
            this.lblPort.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblPort.Location = new System.Drawing.Point(27, 229);
            this.lblPort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(90, 24);
            this.lblPort.TabIndex = 73;
            this.lblPort.Text = "TCP Port";
            // 
            // txtPortAdress
            // 
            this.txtPortAdress.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPortAdress.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.txtPortAdress.Location = new System.Drawing.Point(31, 255);
            this.txtPortAdress.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtPortAdress.Name = "txtPortAdress";
            this.txtPortAdress.Size = new System.Drawing.Size(292, 30);
            this.txtPortAdress.TabIndex = 72;
            // 
            // lblIPAdress
            // 
            this.lblIPAdress.AutoSize = true;
            this.lblIPAdress.Font = new System.Drawing.Font("Arial", 12F);
            this.lblIPAdress.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblIPAdress.Location = new System.Drawing.Point(27, 156);
            this.lblIPAdress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIPAdress.Name = "lblIPAdress";
            this.lblIPAdress.Size = new System.Drawing.Size(105, 24);
            this.lblIPAdress.TabIndex = 71;
            this.lblIPAdress.Text = "IP Address";
            // 
            // txtIPAdress
            // 
            this.txtIPAdress.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIPAdress.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.txtIPAdress.Location = new System.Drawing.Point(31, 182);
            this.txtIPAdress.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtIPAdress.Name = "txtIPAdress";
            this.txtIPAdress.Size = new System.Drawing.Size(292, 30);
            this.txtIPAdress.TabIndex = 70;
            // 
            // txtNamePrinter
            // 
            this.txtNamePrinter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNamePrinter.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.txtNamePrinter.Location = new System.Drawing.Point(31, 110);
            this.txtNamePrinter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtNamePrinter.Name = "txtNamePrinter";
            this.txtNamePrinter.Size = new System.Drawing.Size(292, 30);
            this.txtNamePrinter.TabIndex = 68;
            // 
            // pnlContenedor
            // 
            this.pnlContenedor.Controls.Add(this.pnlSpecialPrinters);
            this.pnlContenedor.Controls.Add(this.panel2);
            this.pnlContenedor.Location = new System.Drawing.Point(357, 50);
            this.pnlContenedor.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlContenedor.Name = "pnlContenedor";
            this.pnlContenedor.Size = new System.Drawing.Size(679, 542);
            this.pnlContenedor.TabIndex = 74;
            // 
            // pnlSpecialPrinters
            // 
            this.pnlSpecialPrinters.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSpecialPrinters.Location = new System.Drawing.Point(348, 0);
            this.pnlSpecialPrinters.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlSpecialPrinters.Name = "pnlSpecialPrinters";
            this.pnlSpecialPrinters.Size = new System.Drawing.Size(331, 542);
            this.pnlSpecialPrinters.TabIndex = 75;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Location = new System.Drawing.Point(343, 4);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 544);
            this.panel2.TabIndex = 66;
            // 
            // pnlDetalles
            // 
            this.pnlDetalles.Controls.Add(this.picConfigureModular);
            this.pnlDetalles.Controls.Add(this.lblMultiplicar2);
            this.pnlDetalles.Controls.Add(this.lblMultiplicar);
            this.pnlDetalles.Controls.Add(this.cmbMultiplicarCabezales);
            this.pnlDetalles.Controls.Add(this.lblMMHeight);
            this.pnlDetalles.Controls.Add(this.lblMMWidth);
            this.pnlDetalles.Controls.Add(this.lblValueModel);
            this.pnlDetalles.Controls.Add(this.lblModel);
            this.pnlDetalles.Controls.Add(this.txtValueAltura);
            this.pnlDetalles.Controls.Add(this.lblAnchura);
            this.pnlDetalles.Controls.Add(this.lblAltura);
            this.pnlDetalles.Controls.Add(this.txtValueAnchura);
            this.pnlDetalles.Controls.Add(this.pnlLineaTamanoPagina);
            this.pnlDetalles.Controls.Add(this.lblTamanoPagina);
            this.pnlDetalles.Controls.Add(this.txtIPAdress);
            this.pnlDetalles.Controls.Add(this.lblNamePrinter);
            this.pnlDetalles.Controls.Add(this.lblPort);
            this.pnlDetalles.Controls.Add(this.lblIPAdress);
            this.pnlDetalles.Controls.Add(this.txtNamePrinter);
            this.pnlDetalles.Controls.Add(this.txtPortAdress);
            this.pnlDetalles.Location = new System.Drawing.Point(355, 53);
            this.pnlDetalles.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlDetalles.Name = "pnlDetalles";
            this.pnlDetalles.Size = new System.Drawing.Size(341, 539);
            this.pnlDetalles.TabIndex = 74;
            // 
            // picConfigureModular
            // 
            this.picConfigureModular.BackColor = System.Drawing.Color.Transparent;
            this.picConfigureModular.BackgroundColor = System.Drawing.Color.Transparent;
            this.picConfigureModular.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Toolbar_Options;
            this.picConfigureModular.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picConfigureModular.BorderColor = System.Drawing.Color.Transparent;
            this.picConfigureModular.BorderRadius = 5;
            this.picConfigureModular.BorderSize = 0;
            this.picConfigureModular.ForeColor = System.Drawing.Color.White;
            this.picConfigureModular.Location = new System.Drawing.Point(256, 437);
            this.picConfigureModular.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picConfigureModular.Name = "picConfigureModular";
            this.picConfigureModular.Size = new System.Drawing.Size(61, 50);
            this.picConfigureModular.TabIndex = 254;
            this.picConfigureModular.TabStop = false;
            this.picConfigureModular.TextColor = System.Drawing.Color.White;
            this.picConfigureModular.Click += new System.EventHandler(this.picConfigureModular_Click);
            // 
            // lblMultiplicar2
            // 
            this.lblMultiplicar2.AutoSize = true;
            this.lblMultiplicar2.Location = new System.Drawing.Point(320, 498);
            this.lblMultiplicar2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMultiplicar2.Name = "lblMultiplicar2";
            this.lblMultiplicar2.Size = new System.Drawing.Size(13, 17);
            this.lblMultiplicar2.TabIndex = 253;
            this.lblMultiplicar2.Text = ")";
            // 
            // lblMultiplicar
            // 
            this.lblMultiplicar.AutoSize = true;
            this.lblMultiplicar.Location = new System.Drawing.Point(221, 498);
            this.lblMultiplicar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMultiplicar.Name = "lblMultiplicar";
            this.lblMultiplicar.Size = new System.Drawing.Size(26, 17);
            this.lblMultiplicar.TabIndex = 252;
            this.lblMultiplicar.Text = "( X";
            // 
            // cmbMultiplicarCabezales
            // 
            this.cmbMultiplicarCabezales.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.cmbMultiplicarCabezales.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbMultiplicarCabezales.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMultiplicarCabezales.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMultiplicarCabezales.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.cmbMultiplicarCabezales.FormattingEnabled = true;
            this.cmbMultiplicarCabezales.Location = new System.Drawing.Point(256, 491);
            this.cmbMultiplicarCabezales.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbMultiplicarCabezales.Name = "cmbMultiplicarCabezales";
            this.cmbMultiplicarCabezales.Size = new System.Drawing.Size(60, 31);
            this.cmbMultiplicarCabezales.TabIndex = 251;
            this.cmbMultiplicarCabezales.SelectedIndexChanged += new System.EventHandler(this.cmbMultiplicarCabezales_SelectedIndexChanged);
            // 
            // lblMMHeight
            // 
            this.lblMMHeight.AutoSize = true;
            this.lblMMHeight.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMMHeight.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblMMHeight.Location = new System.Drawing.Point(169, 498);
            this.lblMMHeight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMMHeight.Name = "lblMMHeight";
            this.lblMMHeight.Size = new System.Drawing.Size(37, 20);
            this.lblMMHeight.TabIndex = 250;
            this.lblMMHeight.Text = "mm";
            // 
            // lblMMWidth
            // 
            this.lblMMWidth.AutoSize = true;
            this.lblMMWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMMWidth.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblMMWidth.Location = new System.Drawing.Point(169, 426);
            this.lblMMWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMMWidth.Name = "lblMMWidth";
            this.lblMMWidth.Size = new System.Drawing.Size(37, 20);
            this.lblMMWidth.TabIndex = 249;
            this.lblMMWidth.Text = "mm";
            // 
            // lblValueModel
            // 
            this.lblValueModel.AutoSize = true;
            this.lblValueModel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueModel.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblValueModel.Location = new System.Drawing.Point(27, 48);
            this.lblValueModel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValueModel.Name = "lblValueModel";
            this.lblValueModel.Size = new System.Drawing.Size(124, 24);
            this.lblValueModel.TabIndex = 248;
            this.lblValueModel.Text = "Value Model";
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Font = new System.Drawing.Font("Arial", 12F);
            this.lblModel.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblModel.Location = new System.Drawing.Point(27, 14);
            this.lblModel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(65, 24);
            this.lblModel.TabIndex = 247;
            this.lblModel.Text = "Model";
            // 
            // txtValueAltura
            // 
            this.txtValueAltura.Enabled = false;
            this.txtValueAltura.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueAltura.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.txtValueAltura.Location = new System.Drawing.Point(31, 491);
            this.txtValueAltura.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtValueAltura.Name = "txtValueAltura";
            this.txtValueAltura.Size = new System.Drawing.Size(129, 30);
            this.txtValueAltura.TabIndex = 244;
            this.txtValueAltura.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtValueAltura.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueAltura_KeyPress);
            // 
            // lblAnchura
            // 
            this.lblAnchura.AutoSize = true;
            this.lblAnchura.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAnchura.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblAnchura.Location = new System.Drawing.Point(27, 393);
            this.lblAnchura.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAnchura.Name = "lblAnchura";
            this.lblAnchura.Size = new System.Drawing.Size(84, 24);
            this.lblAnchura.TabIndex = 242;
            this.lblAnchura.Text = "Anchura";
            // 
            // lblAltura
            // 
            this.lblAltura.AutoSize = true;
            this.lblAltura.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAltura.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblAltura.Location = new System.Drawing.Point(27, 465);
            this.lblAltura.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAltura.Name = "lblAltura";
            this.lblAltura.Size = new System.Drawing.Size(62, 24);
            this.lblAltura.TabIndex = 246;
            this.lblAltura.Text = "Altura";
            // 
            // txtValueAnchura
            // 
            this.txtValueAnchura.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueAnchura.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.txtValueAnchura.Location = new System.Drawing.Point(31, 418);
            this.txtValueAnchura.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtValueAnchura.Name = "txtValueAnchura";
            this.txtValueAnchura.Size = new System.Drawing.Size(129, 30);
            this.txtValueAnchura.TabIndex = 240;
            this.txtValueAnchura.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtValueAnchura.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueAnchura_KeyPress);
            // 
            // pnlLineaTamanoPagina
            // 
            this.pnlLineaTamanoPagina.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineaTamanoPagina.Location = new System.Drawing.Point(12, 379);
            this.pnlLineaTamanoPagina.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlLineaTamanoPagina.Name = "pnlLineaTamanoPagina";
            this.pnlLineaTamanoPagina.Size = new System.Drawing.Size(320, 1);
            this.pnlLineaTamanoPagina.TabIndex = 239;
            // 
            // lblTamanoPagina
            // 
            this.lblTamanoPagina.AutoSize = true;
            this.lblTamanoPagina.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblTamanoPagina.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblTamanoPagina.Location = new System.Drawing.Point(7, 353);
            this.lblTamanoPagina.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTamanoPagina.Name = "lblTamanoPagina";
            this.lblTamanoPagina.Size = new System.Drawing.Size(200, 24);
            this.lblTamanoPagina.TabIndex = 238;
            this.lblTamanoPagina.Text = "TAMAÑO ETIQUETA";
            // 
            // lblNamePrinter
            // 
            this.lblNamePrinter.AutoSize = true;
            this.lblNamePrinter.Font = new System.Drawing.Font("Arial", 12F);
            this.lblNamePrinter.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblNamePrinter.Location = new System.Drawing.Point(27, 84);
            this.lblNamePrinter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNamePrinter.Name = "lblNamePrinter";
            this.lblNamePrinter.Size = new System.Drawing.Size(125, 24);
            this.lblNamePrinter.TabIndex = 69;
            this.lblNamePrinter.Text = "Printer name";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.panel3.Controls.Add(this.picAccept);
            this.panel3.Controls.Add(this.picCancel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 593);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1043, 86);
            this.panel3.TabIndex = 77;
            // 
            // picAccept
            // 
            this.picAccept.BackColor = System.Drawing.Color.Transparent;
            this.picAccept.BackgroundColor = System.Drawing.Color.Transparent;
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.BorderColor = System.Drawing.Color.Transparent;
            this.picAccept.BorderRadius = 5;
            this.picAccept.BorderSize = 0;
            this.picAccept.ForeColor = System.Drawing.Color.White;
            this.picAccept.Location = new System.Drawing.Point(969, 16);
            this.picAccept.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(60, 55);
            this.picAccept.TabIndex = 75;
            this.picAccept.TabStop = false;
            this.picAccept.TextColor = System.Drawing.Color.White;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackColor = System.Drawing.Color.Transparent;
            this.picCancel.BackgroundColor = System.Drawing.Color.Transparent;
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.BorderColor = System.Drawing.Color.Transparent;
            this.picCancel.BorderRadius = 5;
            this.picCancel.BorderSize = 0;
            this.picCancel.ForeColor = System.Drawing.Color.White;
            this.picCancel.Location = new System.Drawing.Point(889, 16);
            this.picCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(60, 55);
            this.picCancel.TabIndex = 76;
            this.picCancel.TabStop = false;
            this.picCancel.TextColor = System.Drawing.Color.White;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // pnlLineOption
            // 
            this.pnlLineOption.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineOption.Location = new System.Drawing.Point(12, 46);
            this.pnlLineOption.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlLineOption.Name = "pnlLineOption";
            this.pnlLineOption.Size = new System.Drawing.Size(331, 1);
            this.pnlLineOption.TabIndex = 233;
            // 
            // lblPrinters
            // 
            this.lblPrinters.AutoSize = true;
            this.lblPrinters.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblPrinters.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblPrinters.Location = new System.Drawing.Point(7, 18);
            this.lblPrinters.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrinters.Name = "lblPrinters";
            this.lblPrinters.Size = new System.Drawing.Size(96, 24);
            this.lblPrinters.TabIndex = 232;
            this.lblPrinters.Text = "PRINTER";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.DarkGray;
            this.panel6.Location = new System.Drawing.Point(351, 46);
            this.panel6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(348, 1);
            this.panel6.TabIndex = 235;
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblDescripcion.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblDescripcion.Location = new System.Drawing.Point(343, 17);
            this.lblDescripcion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(144, 24);
            this.lblDescripcion.TabIndex = 234;
            this.lblDescripcion.Text = "DESCRIPTION";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.DarkGray;
            this.panel7.Location = new System.Drawing.Point(705, 46);
            this.panel7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(332, 1);
            this.panel7.TabIndex = 237;
            // 
            // lblSettings
            // 
            this.lblSettings.AutoSize = true;
            this.lblSettings.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblSettings.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblSettings.Location = new System.Drawing.Point(695, 17);
            this.lblSettings.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(110, 24);
            this.lblSettings.TabIndex = 236;
            this.lblSettings.Text = "SETTINGS";
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancel.BackColor = System.Drawing.Color.Transparent;
            this.btCancel.BackgroundColor = System.Drawing.Color.Transparent;
            this.btCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancel.BackgroundImage")));
            this.btCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btCancel.BorderColor = System.Drawing.Color.Transparent;
            this.btCancel.BorderRadius = 5;
            this.btCancel.BorderSize = 0;
            this.btCancel.ForeColor = System.Drawing.Color.White;
            this.btCancel.Location = new System.Drawing.Point(17, 491);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(60, 60);
            this.btCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btCancel.TabIndex = 63;
            this.btCancel.TabStop = false;
            this.btCancel.TextColor = System.Drawing.Color.White;
            this.btCancel.Visible = false;
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.BackColor = System.Drawing.Color.Transparent;
            this.btOk.BackgroundColor = System.Drawing.Color.Transparent;
            this.btOk.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.btOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btOk.BorderColor = System.Drawing.Color.Transparent;
            this.btOk.BorderRadius = 5;
            this.btOk.BorderSize = 0;
            this.btOk.ForeColor = System.Drawing.Color.White;
            this.btOk.Location = new System.Drawing.Point(672, 501);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(60, 60);
            this.btOk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btOk.TabIndex = 62;
            this.btOk.TabStop = false;
            this.btOk.TextColor = System.Drawing.Color.White;
            this.btOk.Visible = false;
            // 
            // picMuestraModelo
            // 
            this.picMuestraModelo.BackColor = System.Drawing.Color.Transparent;
            this.picMuestraModelo.BackgroundColor = System.Drawing.Color.Transparent;
            this.picMuestraModelo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picMuestraModelo.BorderColor = System.Drawing.Color.Transparent;
            this.picMuestraModelo.BorderRadius = 5;
            this.picMuestraModelo.BorderSize = 0;
            this.picMuestraModelo.ForeColor = System.Drawing.Color.White;
            this.picMuestraModelo.Location = new System.Drawing.Point(16, 434);
            this.picMuestraModelo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picMuestraModelo.Name = "picMuestraModelo";
            this.picMuestraModelo.Size = new System.Drawing.Size(324, 158);
            this.picMuestraModelo.TabIndex = 238;
            this.picMuestraModelo.TabStop = false;
            this.picMuestraModelo.TextColor = System.Drawing.Color.White;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DarkGray;
            this.panel4.Location = new System.Drawing.Point(12, 431);
            this.panel4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(307, 1);
            this.panel4.TabIndex = 241;
            // 
            // lblPrinterImage
            // 
            this.lblPrinterImage.AutoSize = true;
            this.lblPrinterImage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblPrinterImage.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblPrinterImage.Location = new System.Drawing.Point(16, 406);
            this.lblPrinterImage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrinterImage.Name = "lblPrinterImage";
            this.lblPrinterImage.Size = new System.Drawing.Size(174, 24);
            this.lblPrinterImage.TabIndex = 240;
            this.lblPrinterImage.Text = "TAMAÑO PAGINA";
            // 
            // frmNewPrinter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(1043, 679);
            this.Controls.Add(this.pnlDetalles);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.lblPrinterImage);
            this.Controls.Add(this.picMuestraModelo);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.lblSettings);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.pnlLineOption);
            this.Controls.Add(this.lblPrinters);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lstModels);
            this.Controls.Add(this.pnlContenedor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximumSize = new System.Drawing.Size(1061, 726);
            this.Name = "frmNewPrinter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New printers";
            this.Shown += new System.EventHandler(this.frmNewPrinter_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNewPrinter_KeyDown);
            this.pnlContenedor.ResumeLayout(false);
            this.pnlDetalles.ResumeLayout(false);
            this.pnlDetalles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picConfigureModular)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMuestraModelo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView lstModels;
        private System.Windows.Forms.ColumnHeader Model;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblPort;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtPortAdress;
        private System.Windows.Forms.Label lblIPAdress;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtIPAdress;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtNamePrinter;
        private System.Windows.Forms.Panel pnlContenedor;
        private System.Windows.Forms.Panel pnlDetalles;
        private System.Windows.Forms.Panel pnlSpecialPrinters;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlLineOption;
        internal System.Windows.Forms.Label lblPrinters;
        private System.Windows.Forms.Panel panel6;
        internal System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.Panel panel7;
        internal System.Windows.Forms.Label lblSettings;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtValueAltura;
        private System.Windows.Forms.Label lblAnchura;
        private System.Windows.Forms.Label lblAltura;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtValueAnchura;
        private System.Windows.Forms.Panel pnlLineaTamanoPagina;
        internal System.Windows.Forms.Label lblTamanoPagina;
        private System.Windows.Forms.Label lblNamePrinter;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblValueModel;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblMMHeight;
        private System.Windows.Forms.Label lblMMWidth;
        private System.Windows.Forms.Label lblMultiplicar2;
        private System.Windows.Forms.Label lblMultiplicar;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbMultiplicarCabezales;
        private System.Windows.Forms.Panel panel4;
        internal System.Windows.Forms.Label lblPrinterImage;
        internal BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox btCancel;
        internal BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox btOk;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picAccept;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picCancel;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picMuestraModelo;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picConfigureModular;
    }
}
