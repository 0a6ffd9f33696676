using System.Windows.Forms;
using BRIRITOR.Editor.Core.Control.FCPictureBox;


namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
    public partial class frmPrintFormat : Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintFormat));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new Panel();
            this.lblSelectPrinterTitle = new Label();
            this.panel1 = new Panel();
            this.picAccept = new FCPictureBox();
            this.lblCargando = new Label();
            this.piccargando = new FCPictureBox();
            this.picCancel = new FCPictureBox();
            this.lblSteps = new Label();
            this.picEnviarFuenteseImagenes = new FCPictureBox();
            this.picEnviarFormato = new FCPictureBox();
            this.lblSendFonts = new Label();
            this.lblSendFormat = new Label();
            this.lblSendConfiguration = new Label();
            this.lblSendPrintFormat = new Label();
            this.picEnviarConfiguracion = new FCPictureBox();
            this.picEnviarImprimir = new FCPictureBox();
            this.dgPrinters = new DataGridView();
            this.lblMensajes = new Label();
            this.dgFormats = new DataGridView();
            this.label6 = new Label();
            this.panel4 = new Panel();
            this.panel6 = new Panel();
            this.panel3 = new Panel();
            this.panel5 = new Panel();
            this.lbloSelectformatToPrint = new Label();
            this.lblSelectPrinter = new Label();
            this.Send = new DataGridViewCheckBoxColumn();
            this.PrinterName = new DataGridViewTextBoxColumn();
            this.IpAdress = new DataGridViewTextBoxColumn();
            this.PrinterHeads = new DataGridViewComboBoxColumn();
            this.Connection = new DataGridViewImageColumn();
            this.dataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.picSeleccionarTodosLosFormatos = new FCPictureBox();
            this.lblSeleccionarTodosLosFormatos = new Label();
            this.picSeleccionarTodoasLasImpresoras = new FCPictureBox();
            this.lblSeleccionarTodasLasImpresoras = new Label();
            this.picOkSendconfiguration = new FCPictureBox();
            this.picOkSendFormat = new FCPictureBox();
            this.picOkSendFonts = new FCPictureBox();
            this.picOkPrintFormats = new FCPictureBox();
            this.progressBarPrintFormat = new BRIRITOR.Editor.Control.NewProgressBar();
            this.progressBarSendImageAndFonts = new BRIRITOR.Editor.Control.NewProgressBar();
            this.progressBarSendFormats = new BRIRITOR.Editor.Control.NewProgressBar();
            this.progressBarSendConfiguracion = new BRIRITOR.Editor.Control.NewProgressBar();
            this.prgBar = new BRIRITOR.Editor.Control.NewProgressBar();
            this.lblVerticalEnvioComoImagen = new global::VerticalLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piccargando)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnviarFuenteseImagenes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnviarFormato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnviarConfiguracion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnviarImprimir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPrinters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFormats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeleccionarTodosLosFormatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeleccionarTodoasLasImpresoras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkSendconfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkSendFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkSendFonts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkPrintFormats)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Location = new System.Drawing.Point(20, 45);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(740, 1);
            this.panel2.TabIndex = 81;
            // 
            // lblSelectPrinterTitle
            // 
            this.lblSelectPrinterTitle.AutoSize = true;
            this.lblSelectPrinterTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectPrinterTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblSelectPrinterTitle.Location = new System.Drawing.Point(20, 20);
            this.lblSelectPrinterTitle.Name = "lblSelectPrinterTitle";
            this.lblSelectPrinterTitle.Size = new System.Drawing.Size(150, 19);
            this.lblSelectPrinterTitle.TabIndex = 80;
            this.lblSelectPrinterTitle.Text = "SELECT PRINTER";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.panel1.Controls.Add(this.picAccept);
            this.panel1.Controls.Add(this.lblCargando);
            this.panel1.Controls.Add(this.piccargando);
            this.panel1.Controls.Add(this.picCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 491);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 70);
            this.panel1.TabIndex = 82;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(727, 13);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAccept.TabIndex = 56;
            this.picAccept.TabStop = false;
            this.picAccept.Visible = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // lblCargando
            // 
            this.lblCargando.AutoSize = true;
            this.lblCargando.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCargando.Location = new System.Drawing.Point(86, 30);
            this.lblCargando.Name = "lblCargando";
            this.lblCargando.Size = new System.Drawing.Size(90, 18);
            this.lblCargando.TabIndex = 118;
            this.lblCargando.Text = "Cargando...";
            // 
            // piccargando
            // 
            this.piccargando.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ruedasavatarPeque;
            this.piccargando.Location = new System.Drawing.Point(24, 3);
            this.piccargando.Name = "piccargando";
            this.piccargando.Size = new System.Drawing.Size(50, 60);
            this.piccargando.TabIndex = 117;
            this.piccargando.TabStop = false;
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(667, 13);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCancel.TabIndex = 57;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // lblSteps
            // 
            this.lblSteps.AutoSize = true;
            this.lblSteps.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSteps.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblSteps.Location = new System.Drawing.Point(319, 263);
            this.lblSteps.Name = "lblSteps";
            this.lblSteps.Size = new System.Drawing.Size(63, 19);
            this.lblSteps.TabIndex = 83;
            this.lblSteps.Text = "STEPS";
            // 
            // picEnviarFuenteseImagenes
            // 
            this.picEnviarFuenteseImagenes.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            this.picEnviarFuenteseImagenes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEnviarFuenteseImagenes.Location = new System.Drawing.Point(320, 359);
            this.picEnviarFuenteseImagenes.Name = "picEnviarFuenteseImagenes";
            this.picEnviarFuenteseImagenes.Size = new System.Drawing.Size(60, 30);
            this.picEnviarFuenteseImagenes.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEnviarFuenteseImagenes.TabIndex = 95;
            this.picEnviarFuenteseImagenes.TabStop = false;
            this.picEnviarFuenteseImagenes.Tag = "true";
            this.picEnviarFuenteseImagenes.Click += new System.EventHandler(this.picEnCualquierPicture);
            // 
            // picEnviarFormato
            // 
            this.picEnviarFormato.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            this.picEnviarFormato.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEnviarFormato.Location = new System.Drawing.Point(320, 324);
            this.picEnviarFormato.Name = "picEnviarFormato";
            this.picEnviarFormato.Size = new System.Drawing.Size(60, 30);
            this.picEnviarFormato.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEnviarFormato.TabIndex = 91;
            this.picEnviarFormato.TabStop = false;
            this.picEnviarFormato.Tag = "true";
            this.picEnviarFormato.Click += new System.EventHandler(this.picEnCualquierPicture);
            // 
            // lblSendFonts
            // 
            this.lblSendFonts.AutoSize = true;
            this.lblSendFonts.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSendFonts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblSendFonts.Location = new System.Drawing.Point(410, 365);
            this.lblSendFonts.Name = "lblSendFonts";
            this.lblSendFonts.Size = new System.Drawing.Size(88, 18);
            this.lblSendFonts.TabIndex = 94;
            this.lblSendFonts.Text = "Send Fonts";
            // 
            // lblSendFormat
            // 
            this.lblSendFormat.AutoSize = true;
            this.lblSendFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSendFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblSendFormat.Location = new System.Drawing.Point(410, 330);
            this.lblSendFormat.Name = "lblSendFormat";
            this.lblSendFormat.Size = new System.Drawing.Size(99, 18);
            this.lblSendFormat.TabIndex = 85;
            this.lblSendFormat.Text = "Send Format";
            // 
            // lblSendConfiguration
            // 
            this.lblSendConfiguration.AutoSize = true;
            this.lblSendConfiguration.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSendConfiguration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblSendConfiguration.Location = new System.Drawing.Point(410, 295);
            this.lblSendConfiguration.Name = "lblSendConfiguration";
            this.lblSendConfiguration.Size = new System.Drawing.Size(142, 18);
            this.lblSendConfiguration.TabIndex = 86;
            this.lblSendConfiguration.Text = "Send Configuration";
            // 
            // lblSendPrintFormat
            // 
            this.lblSendPrintFormat.AutoSize = true;
            this.lblSendPrintFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSendPrintFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblSendPrintFormat.Location = new System.Drawing.Point(410, 400);
            this.lblSendPrintFormat.Name = "lblSendPrintFormat";
            this.lblSendPrintFormat.Size = new System.Drawing.Size(94, 18);
            this.lblSendPrintFormat.TabIndex = 87;
            this.lblSendPrintFormat.Text = "Print Format";
            // 
            // picEnviarConfiguracion
            // 
            this.picEnviarConfiguracion.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picEnviarConfiguracion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEnviarConfiguracion.InitialImage = ((System.Drawing.Image)(resources.GetObject("picEnviarConfiguracion.InitialImage")));
            this.picEnviarConfiguracion.Location = new System.Drawing.Point(320, 289);
            this.picEnviarConfiguracion.Name = "picEnviarConfiguracion";
            this.picEnviarConfiguracion.Size = new System.Drawing.Size(60, 30);
            this.picEnviarConfiguracion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEnviarConfiguracion.TabIndex = 92;
            this.picEnviarConfiguracion.TabStop = false;
            this.picEnviarConfiguracion.Tag = "off";
            this.picEnviarConfiguracion.Click += new System.EventHandler(this.picEnCualquierPicture);
            // 
            // picEnviarImprimir
            // 
            this.picEnviarImprimir.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            this.picEnviarImprimir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEnviarImprimir.InitialImage = ((System.Drawing.Image)(resources.GetObject("picEnviarImprimir.InitialImage")));
            this.picEnviarImprimir.Location = new System.Drawing.Point(320, 394);
            this.picEnviarImprimir.Name = "picEnviarImprimir";
            this.picEnviarImprimir.Size = new System.Drawing.Size(60, 30);
            this.picEnviarImprimir.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEnviarImprimir.TabIndex = 93;
            this.picEnviarImprimir.TabStop = false;
            this.picEnviarImprimir.Tag = "true";
            this.picEnviarImprimir.Click += new System.EventHandler(this.picEnCualquierPicture);
            // 
            // dgPrinters
            // 
            this.dgPrinters.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.dgPrinters.AllowUserToAddRows = false;
            this.dgPrinters.AllowUserToDeleteRows = false;
            this.dgPrinters.AllowUserToResizeColumns = false;
            this.dgPrinters.AllowUserToResizeRows = false;
            this.dgPrinters.BackgroundColor = System.Drawing.Color.White;
            this.dgPrinters.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgPrinters.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgPrinters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPrinters.ColumnHeadersVisible = false;
            this.dgPrinters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Send,
            this.PrinterName,
            this.IpAdress,
            this.PrinterHeads,
            this.Connection});
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            dataGridViewCellStyle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPrinters.DefaultCellStyle = dataGridViewCellStyle;
            this.dgPrinters.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgPrinters.GridColor = System.Drawing.Color.Black;
            this.dgPrinters.Location = new System.Drawing.Point(317, 74);
            this.dgPrinters.Name = "dgPrinters";
            this.dgPrinters.RowHeadersVisible = false;
            this.dgPrinters.Size = new System.Drawing.Size(443, 133);
            this.dgPrinters.TabIndex = 98;
            this.dgPrinters.Visible = false;
            this.dgPrinters.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPrinters_CellClick);
            this.dgPrinters.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPrinters_CellEnter);
            this.dgPrinters.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgPrinters_DataError);
            this.dgPrinters.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgPrinters_RowsAdded);
            // 
            // Send
            // 
            this.Send.HeaderText = "S";
            this.Send.Name = "Send";
            this.Send.Width = 30;
            // 
            // PrinterName
            // 
            this.PrinterName.HeaderText = "Printer Name";
            this.PrinterName.Name = "PrinterName";
            this.PrinterName.Width = 150;
            // 
            // IpAdress
            // 
            this.IpAdress.HeaderText = "Ip Adress";
            this.IpAdress.Name = "IpAdress";
            this.IpAdress.Width = 130;
            // 
            // PrinterHeads
            // 
            this.PrinterHeads.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.PrinterHeads.HeaderText = "Printer Heads";
            this.PrinterHeads.Name = "PrinterHeads";
            // 
            // Connection
            // 
            this.Connection.HeaderText = "C";
            this.Connection.Name = "Connection";
            this.Connection.Width = 30;
            // 
            // lblMensajes
            // 
            this.lblMensajes.AutoSize = true;
            this.lblMensajes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensajes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblMensajes.Location = new System.Drawing.Point(320, 432);
            this.lblMensajes.Name = "lblMensajes";
            this.lblMensajes.Size = new System.Drawing.Size(68, 16);
            this.lblMensajes.TabIndex = 100;
            this.lblMensajes.Text = "Messages";
            // 
            // dgFormats
            // 
            this.dgFormats.AllowUserToAddRows = false;
            this.dgFormats.AllowUserToDeleteRows = false;
            this.dgFormats.AllowUserToResizeColumns = false;
            this.dgFormats.AllowUserToResizeRows = false;
            this.dgFormats.BackgroundColor = System.Drawing.Color.White;
            this.dgFormats.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgFormats.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgFormats.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFormats.ColumnHeadersVisible = false;
            this.dgFormats.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgFormats.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgFormats.GridColor = System.Drawing.Color.Black;
            this.dgFormats.Location = new System.Drawing.Point(20, 74);
            this.dgFormats.Name = "dgFormats";
            this.dgFormats.ReadOnly = true;
            this.dgFormats.RowHeadersVisible = false;
            this.dgFormats.Size = new System.Drawing.Size(266, 352);
            this.dgFormats.TabIndex = 101;
            this.dgFormats.Visible = false;
            this.dgFormats.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgFormats_CellClick);
            this.dgFormats.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgFormats_RowsAdded);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "S";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.Width = 25;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Format Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 200;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DarkGray;
            this.panel4.Location = new System.Drawing.Point(303, 53);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1, 440);
            this.panel4.TabIndex = 102;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label6.Location = new System.Drawing.Point(21, 468);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 18);
            this.label6.TabIndex = 100;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.DarkGray;
            this.panel6.Location = new System.Drawing.Point(303, 53);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1, 440);
            this.panel6.TabIndex = 102;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DarkGray;
            this.panel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.panel3.Location = new System.Drawing.Point(323, 285);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(440, 1);
            this.panel3.TabIndex = 84;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.DarkGray;
            this.panel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.panel5.Location = new System.Drawing.Point(323, 285);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(440, 1);
            this.panel5.TabIndex = 84;
            // 
            // lbloSelectformatToPrint
            // 
            this.lbloSelectformatToPrint.AutoSize = true;
            this.lbloSelectformatToPrint.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbloSelectformatToPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lbloSelectformatToPrint.Location = new System.Drawing.Point(21, 53);
            this.lbloSelectformatToPrint.Name = "lbloSelectformatToPrint";
            this.lbloSelectformatToPrint.Size = new System.Drawing.Size(151, 18);
            this.lbloSelectformatToPrint.TabIndex = 103;
            this.lbloSelectformatToPrint.Text = "Select format to print";
            // 
            // lblSelectPrinter
            // 
            this.lblSelectPrinter.AutoSize = true;
            this.lblSelectPrinter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectPrinter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblSelectPrinter.Location = new System.Drawing.Point(317, 53);
            this.lblSelectPrinter.Name = "lblSelectPrinter";
            this.lblSelectPrinter.Size = new System.Drawing.Size(108, 18);
            this.lblSelectPrinter.TabIndex = 104;
            this.lblSelectPrinter.Text = "Select printers";
            // 
            // picSeleccionarTodosLosFormatos
            // 
            this.picSeleccionarTodosLosFormatos.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picSeleccionarTodosLosFormatos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSeleccionarTodosLosFormatos.Location = new System.Drawing.Point(20, 437);
            this.picSeleccionarTodosLosFormatos.Name = "picSeleccionarTodosLosFormatos";
            this.picSeleccionarTodosLosFormatos.Size = new System.Drawing.Size(60, 30);
            this.picSeleccionarTodosLosFormatos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSeleccionarTodosLosFormatos.TabIndex = 106;
            this.picSeleccionarTodosLosFormatos.TabStop = false;
            this.picSeleccionarTodosLosFormatos.Tag = "off";
            this.picSeleccionarTodosLosFormatos.Click += new System.EventHandler(this.picSeleccionarTodosLosFormatos_Click);
            // 
            // lblSeleccionarTodosLosFormatos
            // 
            this.lblSeleccionarTodosLosFormatos.AutoSize = true;
            this.lblSeleccionarTodosLosFormatos.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeleccionarTodosLosFormatos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblSeleccionarTodosLosFormatos.Location = new System.Drawing.Point(86, 444);
            this.lblSeleccionarTodosLosFormatos.Name = "lblSeleccionarTodosLosFormatos";
            this.lblSeleccionarTodosLosFormatos.Size = new System.Drawing.Size(109, 16);
            this.lblSeleccionarTodosLosFormatos.TabIndex = 105;
            this.lblSeleccionarTodosLosFormatos.Text = "Select all formats";
            // 
            // picSeleccionarTodoasLasImpresoras
            // 
            this.picSeleccionarTodoasLasImpresoras.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picSeleccionarTodoasLasImpresoras.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSeleccionarTodoasLasImpresoras.Location = new System.Drawing.Point(323, 219);
            this.picSeleccionarTodoasLasImpresoras.Name = "picSeleccionarTodoasLasImpresoras";
            this.picSeleccionarTodoasLasImpresoras.Size = new System.Drawing.Size(60, 30);
            this.picSeleccionarTodoasLasImpresoras.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSeleccionarTodoasLasImpresoras.TabIndex = 108;
            this.picSeleccionarTodoasLasImpresoras.TabStop = false;
            this.picSeleccionarTodoasLasImpresoras.Tag = "off";
            this.picSeleccionarTodoasLasImpresoras.Click += new System.EventHandler(this.picSeleccionarTodoasLasImpresoras_Click);
            // 
            // lblSeleccionarTodasLasImpresoras
            // 
            this.lblSeleccionarTodasLasImpresoras.AutoSize = true;
            this.lblSeleccionarTodasLasImpresoras.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeleccionarTodasLasImpresoras.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblSeleccionarTodasLasImpresoras.Location = new System.Drawing.Point(389, 226);
            this.lblSeleccionarTodasLasImpresoras.Name = "lblSeleccionarTodasLasImpresoras";
            this.lblSeleccionarTodasLasImpresoras.Size = new System.Drawing.Size(109, 16);
            this.lblSeleccionarTodasLasImpresoras.TabIndex = 107;
            this.lblSeleccionarTodasLasImpresoras.Text = "Select all printers";
            // 
            // picOkSendconfiguration
            // 
            this.picOkSendconfiguration.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picOkSendconfiguration.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picOkSendconfiguration.Location = new System.Drawing.Point(737, 292);
            this.picOkSendconfiguration.Name = "picOkSendconfiguration";
            this.picOkSendconfiguration.Size = new System.Drawing.Size(24, 24);
            this.picOkSendconfiguration.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOkSendconfiguration.TabIndex = 113;
            this.picOkSendconfiguration.TabStop = false;
            this.picOkSendconfiguration.Visible = false;
            // 
            // picOkSendFormat
            // 
            this.picOkSendFormat.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picOkSendFormat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picOkSendFormat.Location = new System.Drawing.Point(737, 328);
            this.picOkSendFormat.Name = "picOkSendFormat";
            this.picOkSendFormat.Size = new System.Drawing.Size(24, 24);
            this.picOkSendFormat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOkSendFormat.TabIndex = 114;
            this.picOkSendFormat.TabStop = false;
            this.picOkSendFormat.Visible = false;
            // 
            // picOkSendFonts
            // 
            this.picOkSendFonts.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picOkSendFonts.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picOkSendFonts.Location = new System.Drawing.Point(737, 363);
            this.picOkSendFonts.Name = "picOkSendFonts";
            this.picOkSendFonts.Size = new System.Drawing.Size(24, 24);
            this.picOkSendFonts.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOkSendFonts.TabIndex = 115;
            this.picOkSendFonts.TabStop = false;
            this.picOkSendFonts.Visible = false;
            // 
            // picOkPrintFormats
            // 
            this.picOkPrintFormats.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picOkPrintFormats.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picOkPrintFormats.Location = new System.Drawing.Point(737, 399);
            this.picOkPrintFormats.Name = "picOkPrintFormats";
            this.picOkPrintFormats.Size = new System.Drawing.Size(24, 24);
            this.picOkPrintFormats.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOkPrintFormats.TabIndex = 116;
            this.picOkPrintFormats.TabStop = false;
            this.picOkPrintFormats.Visible = false;
            // 
            // progressBarPrintFormat
            // 
            this.progressBarPrintFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.progressBarPrintFormat.Location = new System.Drawing.Point(576, 399);
            this.progressBarPrintFormat.Name = "progressBarPrintFormat";
            this.progressBarPrintFormat.Size = new System.Drawing.Size(185, 23);
            this.progressBarPrintFormat.TabIndex = 112;
            this.progressBarPrintFormat.Visible = false;
            // 
            // progressBarSendImageAndFonts
            // 
            this.progressBarSendImageAndFonts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.progressBarSendImageAndFonts.Location = new System.Drawing.Point(576, 363);
            this.progressBarSendImageAndFonts.Name = "progressBarSendImageAndFonts";
            this.progressBarSendImageAndFonts.Size = new System.Drawing.Size(185, 23);
            this.progressBarSendImageAndFonts.TabIndex = 111;
            this.progressBarSendImageAndFonts.Visible = false;
            // 
            // progressBarSendFormats
            // 
            this.progressBarSendFormats.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.progressBarSendFormats.Location = new System.Drawing.Point(576, 328);
            this.progressBarSendFormats.Name = "progressBarSendFormats";
            this.progressBarSendFormats.Size = new System.Drawing.Size(185, 23);
            this.progressBarSendFormats.TabIndex = 110;
            this.progressBarSendFormats.Visible = false;
            // 
            // progressBarSendConfiguracion
            // 
            this.progressBarSendConfiguracion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.progressBarSendConfiguracion.Location = new System.Drawing.Point(576, 293);
            this.progressBarSendConfiguracion.Name = "progressBarSendConfiguracion";
            this.progressBarSendConfiguracion.Size = new System.Drawing.Size(185, 23);
            this.progressBarSendConfiguracion.TabIndex = 109;
            this.progressBarSendConfiguracion.Visible = false;
            // 
            // prgBar
            // 
            this.prgBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgBar.Location = new System.Drawing.Point(323, 452);
            this.prgBar.Name = "prgBar";
            this.prgBar.Size = new System.Drawing.Size(437, 23);
            this.prgBar.TabIndex = 99;
            this.prgBar.Visible = false;
            // 
            // lblVerticalEnvioComoImagen
            // 
            this.lblVerticalEnvioComoImagen.Flip180 = true;
            this.lblVerticalEnvioComoImagen.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerticalEnvioComoImagen.ForeColor = System.Drawing.Color.LightCoral;
            this.lblVerticalEnvioComoImagen.Location = new System.Drawing.Point(3, 3);
            this.lblVerticalEnvioComoImagen.Name = "lblVerticalEnvioComoImagen";
            this.lblVerticalEnvioComoImagen.Size = new System.Drawing.Size(15, 484);
            this.lblVerticalEnvioComoImagen.TabIndex = 128;
            this.lblVerticalEnvioComoImagen.Text = "Envío de Imagenes Activado";
            this.lblVerticalEnvioComoImagen.Visible = false;
            // 
            // frmPrintFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.lblVerticalEnvioComoImagen);
            this.Controls.Add(this.picOkPrintFormats);
            this.Controls.Add(this.picOkSendFonts);
            this.Controls.Add(this.picOkSendFormat);
            this.Controls.Add(this.picOkSendconfiguration);
            this.Controls.Add(this.progressBarPrintFormat);
            this.Controls.Add(this.progressBarSendImageAndFonts);
            this.Controls.Add(this.progressBarSendFormats);
            this.Controls.Add(this.progressBarSendConfiguracion);
            this.Controls.Add(this.picEnviarFuenteseImagenes);
            this.Controls.Add(this.picEnviarConfiguracion);
            this.Controls.Add(this.lblSendConfiguration);
            this.Controls.Add(this.lblSendFonts);
            this.Controls.Add(this.picSeleccionarTodoasLasImpresoras);
            this.Controls.Add(this.lblSendFormat);
            this.Controls.Add(this.lblSeleccionarTodasLasImpresoras);
            this.Controls.Add(this.picEnviarFormato);
            this.Controls.Add(this.picSeleccionarTodosLosFormatos);
            this.Controls.Add(this.lblSeleccionarTodosLosFormatos);
            this.Controls.Add(this.lblSelectPrinter);
            this.Controls.Add(this.lbloSelectformatToPrint);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dgFormats);
            this.Controls.Add(this.lblMensajes);
            this.Controls.Add(this.prgBar);
            this.Controls.Add(this.dgPrinters);
            this.Controls.Add(this.lblSendPrintFormat);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.picEnviarImprimir);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblSteps);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblSelectPrinterTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmPrintFormat";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmPrintFormat_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrintFormat_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.piccargando)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnviarFuenteseImagenes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnviarFormato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnviarConfiguracion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnviarImprimir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPrinters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFormats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeleccionarTodosLosFormatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeleccionarTodoasLasImpresoras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkSendconfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkSendFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkSendFonts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkPrintFormats)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
