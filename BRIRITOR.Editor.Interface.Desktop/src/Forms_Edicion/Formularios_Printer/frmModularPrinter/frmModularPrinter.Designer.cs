namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmModularPrinter
{
    partial class frmModularPrinter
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
            this.pnlContenedor = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblPreview = new System.Windows.Forms.Label();
            this.picPreview = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAcceptFormulario = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancelFormulario = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmbAltura4 = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblAltura4 = new System.Windows.Forms.Label();
            this.picGota4 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panelAceptarBorrar4 = new System.Windows.Forms.Panel();
            this.lblAcceptHead4 = new System.Windows.Forms.Label();
            this.lblDeleteHead4 = new System.Windows.Forms.Label();
            this.picCancelModel4 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAceptModel4 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.cmbColor4 = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblColor4 = new System.Windows.Forms.Label();
            this.pic4 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.cmbID4 = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblID4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbAltura3 = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblAltura3 = new System.Windows.Forms.Label();
            this.picGota3 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panelAceptarBorrar3 = new System.Windows.Forms.Panel();
            this.lblAcceptHead3 = new System.Windows.Forms.Label();
            this.lblDeleteHead3 = new System.Windows.Forms.Label();
            this.picCancelModel3 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAceptModel3 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.cmbColor3 = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblColor3 = new System.Windows.Forms.Label();
            this.pic3 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.cmbID3 = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblID3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbAltura2 = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblAltura2 = new System.Windows.Forms.Label();
            this.picGota2 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panelAceptarBorrar2 = new System.Windows.Forms.Panel();
            this.lblAcceptHead2 = new System.Windows.Forms.Label();
            this.lblDeleteHead2 = new System.Windows.Forms.Label();
            this.picAceptModel2 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancelModel2 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic2 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.cmbColor2 = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblColor2 = new System.Windows.Forms.Label();
            this.cmbID2 = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblID2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbAltura1 = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblAltura1 = new System.Windows.Forms.Label();
            this.picGota1 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panelAceptarBorrar1 = new System.Windows.Forms.Panel();
            this.lblAcceptHead1 = new System.Windows.Forms.Label();
            this.lblDeleteHead1 = new System.Windows.Forms.Label();
            this.picCancelModel1 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAceptModel1 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.cmbColor1 = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblColor1 = new System.Windows.Forms.Label();
            this.pic1 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.cmbID1 = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblID1 = new System.Windows.Forms.Label();
            this.lblPrinter1 = new System.Windows.Forms.Label();
            this.lblModel1 = new System.Windows.Forms.Label();
            this.cmbModel1 = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblPrinter2 = new System.Windows.Forms.Label();
            this.cmbModel4 = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.cmbModel3 = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblModel4 = new System.Windows.Forms.Label();
            this.cmbModel2 = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblPrinter4 = new System.Windows.Forms.Label();
            this.lblModel3 = new System.Windows.Forms.Label();
            this.lblModel2 = new System.Windows.Forms.Label();
            this.lblPrinter3 = new System.Windows.Forms.Label();
            this.pnlContenedor.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAcceptFormulario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelFormulario)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGota4)).BeginInit();
            this.panelAceptarBorrar4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelModel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAceptModel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGota3)).BeginInit();
            this.panelAceptarBorrar3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelModel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAceptModel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGota2)).BeginInit();
            this.panelAceptarBorrar2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAceptModel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelModel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGota1)).BeginInit();
            this.panelAceptarBorrar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelModel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAceptModel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContenedor
            // 
            this.pnlContenedor.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.pnlContenedor.Controls.Add(this.panel5);
            this.pnlContenedor.Controls.Add(this.panel4);
            this.pnlContenedor.Controls.Add(this.panel3);
            this.pnlContenedor.Controls.Add(this.panel2);
            this.pnlContenedor.Controls.Add(this.panel1);
            this.pnlContenedor.Controls.Add(this.lblPrinter1);
            this.pnlContenedor.Controls.Add(this.lblModel1);
            this.pnlContenedor.Controls.Add(this.cmbModel1);
            this.pnlContenedor.Controls.Add(this.lblPrinter2);
            this.pnlContenedor.Controls.Add(this.cmbModel4);
            this.pnlContenedor.Controls.Add(this.cmbModel3);
            this.pnlContenedor.Controls.Add(this.lblModel4);
            this.pnlContenedor.Controls.Add(this.cmbModel2);
            this.pnlContenedor.Controls.Add(this.lblPrinter4);
            this.pnlContenedor.Controls.Add(this.lblModel3);
            this.pnlContenedor.Controls.Add(this.lblModel2);
            this.pnlContenedor.Controls.Add(this.lblPrinter3);
            this.pnlContenedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContenedor.Location = new System.Drawing.Point(0, 0);
            this.pnlContenedor.Name = "pnlContenedor";
            this.pnlContenedor.Size = new System.Drawing.Size(784, 561);
            this.pnlContenedor.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.panel5.Controls.Add(this.lblPreview);
            this.panel5.Controls.Add(this.picPreview);
            this.panel5.Controls.Add(this.picAcceptFormulario);
            this.panel5.Controls.Add(this.picCancelFormulario);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 494);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(784, 67);
            this.panel5.TabIndex = 78;
            // 
            // lblPreview
            // 
            this.lblPreview.AutoSize = true;
            this.lblPreview.Font = new System.Drawing.Font("Arial", 12F);
            this.lblPreview.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblPreview.Location = new System.Drawing.Point(66, 23);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(64, 18);
            this.lblPreview.TabIndex = 258;
            this.lblPreview.Text = "Preview";
            // 
            // picPreview
            // 
            this.picPreview.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.lupa;
            this.picPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPreview.Location = new System.Drawing.Point(6, 10);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(54, 45);
            this.picPreview.TabIndex = 77;
            this.picPreview.TabStop = false;
            this.picPreview.Click += new System.EventHandler(this.picPreview_Click);
            // 
            // picAcceptFormulario
            // 
            this.picAcceptFormulario.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAcceptFormulario.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAcceptFormulario.Location = new System.Drawing.Point(727, 13);
            this.picAcceptFormulario.Name = "picAcceptFormulario";
            this.picAcceptFormulario.Size = new System.Drawing.Size(45, 45);
            this.picAcceptFormulario.TabIndex = 75;
            this.picAcceptFormulario.TabStop = false;
            this.picAcceptFormulario.Click += new System.EventHandler(this.picAcceptFormulario_Click);
            // 
            // picCancelFormulario
            // 
            this.picCancelFormulario.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancelFormulario.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancelFormulario.Location = new System.Drawing.Point(667, 13);
            this.picCancelFormulario.Name = "picCancelFormulario";
            this.picCancelFormulario.Size = new System.Drawing.Size(45, 45);
            this.picCancelFormulario.TabIndex = 76;
            this.picCancelFormulario.TabStop = false;
            this.picCancelFormulario.Click += new System.EventHandler(this.picCancelFormulario_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panel4.Controls.Add(this.cmbAltura4);
            this.panel4.Controls.Add(this.lblAltura4);
            this.panel4.Controls.Add(this.picGota4);
            this.panel4.Controls.Add(this.panelAceptarBorrar4);
            this.panel4.Controls.Add(this.cmbColor4);
            this.panel4.Controls.Add(this.lblColor4);
            this.panel4.Controls.Add(this.pic4);
            this.panel4.Controls.Add(this.cmbID4);
            this.panel4.Controls.Add(this.lblID4);
            this.panel4.Location = new System.Drawing.Point(591, 90);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(197, 403);
            this.panel4.TabIndex = 3;
            // 
            // cmbAltura4
            // 
            this.cmbAltura4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbAltura4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAltura4.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbAltura4.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbAltura4.FormattingEnabled = true;
            this.cmbAltura4.Items.AddRange(new object[] {
            "1-(71.8)",
            "2-(143.6)",
            "3-(215.4)",
            "4-(287.2)"});
            this.cmbAltura4.Location = new System.Drawing.Point(14, 126);
            this.cmbAltura4.Name = "cmbAltura4";
            this.cmbAltura4.Size = new System.Drawing.Size(175, 27);
            this.cmbAltura4.TabIndex = 268;
            // 
            // lblAltura4
            // 
            this.lblAltura4.AutoSize = true;
            this.lblAltura4.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAltura4.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblAltura4.Location = new System.Drawing.Point(13, 106);
            this.lblAltura4.Name = "lblAltura4";
            this.lblAltura4.Size = new System.Drawing.Size(53, 18);
            this.lblAltura4.TabIndex = 267;
            this.lblAltura4.Text = "Height";
            // 
            // picGota4
            // 
            this.picGota4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picGota4.Location = new System.Drawing.Point(158, 168);
            this.picGota4.Name = "picGota4";
            this.picGota4.Size = new System.Drawing.Size(31, 28);
            this.picGota4.TabIndex = 266;
            this.picGota4.TabStop = false;
            // 
            // panelAceptarBorrar4
            // 
            this.panelAceptarBorrar4.Controls.Add(this.lblAcceptHead4);
            this.panelAceptarBorrar4.Controls.Add(this.lblDeleteHead4);
            this.panelAceptarBorrar4.Controls.Add(this.picCancelModel4);
            this.panelAceptarBorrar4.Controls.Add(this.picAceptModel4);
            this.panelAceptarBorrar4.Location = new System.Drawing.Point(6, 313);
            this.panelAceptarBorrar4.Name = "panelAceptarBorrar4";
            this.panelAceptarBorrar4.Size = new System.Drawing.Size(185, 85);
            this.panelAceptarBorrar4.TabIndex = 262;
            this.panelAceptarBorrar4.Visible = false;
            // 
            // lblAcceptHead4
            // 
            this.lblAcceptHead4.AutoSize = true;
            this.lblAcceptHead4.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAcceptHead4.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblAcceptHead4.Location = new System.Drawing.Point(50, 13);
            this.lblAcceptHead4.Name = "lblAcceptHead4";
            this.lblAcceptHead4.Size = new System.Drawing.Size(105, 18);
            this.lblAcceptHead4.TabIndex = 260;
            this.lblAcceptHead4.Text = "Apply settings";
            // 
            // lblDeleteHead4
            // 
            this.lblDeleteHead4.AutoSize = true;
            this.lblDeleteHead4.Font = new System.Drawing.Font("Arial", 12F);
            this.lblDeleteHead4.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblDeleteHead4.Location = new System.Drawing.Point(50, 52);
            this.lblDeleteHead4.Name = "lblDeleteHead4";
            this.lblDeleteHead4.Size = new System.Drawing.Size(93, 18);
            this.lblDeleteHead4.TabIndex = 259;
            this.lblDeleteHead4.Text = "Delete head";
            this.lblDeleteHead4.Visible = false;
            // 
            // picCancelModel4
            // 
            this.picCancelModel4.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancelModel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancelModel4.Location = new System.Drawing.Point(6, 45);
            this.picCancelModel4.Name = "picCancelModel4";
            this.picCancelModel4.Size = new System.Drawing.Size(38, 33);
            this.picCancelModel4.TabIndex = 255;
            this.picCancelModel4.TabStop = false;
            this.picCancelModel4.Visible = false;
            this.picCancelModel4.Click += new System.EventHandler(this.picCancelModel_Click);
            // 
            // picAceptModel4
            // 
            this.picAceptModel4.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAceptModel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAceptModel4.Location = new System.Drawing.Point(6, 6);
            this.picAceptModel4.Name = "picAceptModel4";
            this.picAceptModel4.Size = new System.Drawing.Size(38, 33);
            this.picAceptModel4.TabIndex = 254;
            this.picAceptModel4.TabStop = false;
            this.picAceptModel4.Click += new System.EventHandler(this.picAceptModel4_Click);
            // 
            // cmbColor4
            // 
            this.cmbColor4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbColor4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColor4.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbColor4.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbColor4.FormattingEnabled = true;
            this.cmbColor4.Location = new System.Drawing.Point(14, 76);
            this.cmbColor4.Name = "cmbColor4";
            this.cmbColor4.Size = new System.Drawing.Size(175, 27);
            this.cmbColor4.TabIndex = 261;
            this.cmbColor4.SelectedIndexChanged += new System.EventHandler(this.cmbColor_SelectedIndexChanged);
            // 
            // lblColor4
            // 
            this.lblColor4.AutoSize = true;
            this.lblColor4.Font = new System.Drawing.Font("Arial", 12F);
            this.lblColor4.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblColor4.Location = new System.Drawing.Point(14, 55);
            this.lblColor4.Name = "lblColor4";
            this.lblColor4.Size = new System.Drawing.Size(46, 18);
            this.lblColor4.TabIndex = 260;
            this.lblColor4.Text = "Color";
            // 
            // pic4
            // 
            this.pic4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic4.Location = new System.Drawing.Point(6, 159);
            this.pic4.Name = "pic4";
            this.pic4.Size = new System.Drawing.Size(185, 150);
            this.pic4.TabIndex = 259;
            this.pic4.TabStop = false;
            // 
            // cmbID4
            // 
            this.cmbID4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbID4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbID4.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbID4.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbID4.FormattingEnabled = true;
            this.cmbID4.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cmbID4.Location = new System.Drawing.Point(14, 25);
            this.cmbID4.Name = "cmbID4";
            this.cmbID4.Size = new System.Drawing.Size(175, 27);
            this.cmbID4.TabIndex = 258;
            this.cmbID4.SelectedIndexChanged += new System.EventHandler(this.cmbID_SelectedIndexChanged);
            this.cmbID4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbID4_MouseDown);
            // 
            // lblID4
            // 
            this.lblID4.AutoSize = true;
            this.lblID4.Font = new System.Drawing.Font("Arial", 12F);
            this.lblID4.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblID4.Location = new System.Drawing.Point(14, 4);
            this.lblID4.Name = "lblID4";
            this.lblID4.Size = new System.Drawing.Size(23, 18);
            this.lblID4.TabIndex = 257;
            this.lblID4.Text = "ID";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panel3.Controls.Add(this.cmbAltura3);
            this.panel3.Controls.Add(this.lblAltura3);
            this.panel3.Controls.Add(this.picGota3);
            this.panel3.Controls.Add(this.panelAceptarBorrar3);
            this.panel3.Controls.Add(this.cmbColor3);
            this.panel3.Controls.Add(this.lblColor3);
            this.panel3.Controls.Add(this.pic3);
            this.panel3.Controls.Add(this.cmbID3);
            this.panel3.Controls.Add(this.lblID3);
            this.panel3.Location = new System.Drawing.Point(394, 90);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(197, 403);
            this.panel3.TabIndex = 2;
            // 
            // cmbAltura3
            // 
            this.cmbAltura3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbAltura3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAltura3.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbAltura3.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbAltura3.FormattingEnabled = true;
            this.cmbAltura3.Items.AddRange(new object[] {
            "1-(71.8)",
            "2-(143.6)",
            "3-(215.4)"});
            this.cmbAltura3.Location = new System.Drawing.Point(14, 126);
            this.cmbAltura3.Name = "cmbAltura3";
            this.cmbAltura3.Size = new System.Drawing.Size(175, 27);
            this.cmbAltura3.TabIndex = 267;
            this.cmbAltura3.SelectedIndexChanged += new System.EventHandler(this.cmbAltura_SelectedIndexChanged);
            // 
            // lblAltura3
            // 
            this.lblAltura3.AutoSize = true;
            this.lblAltura3.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAltura3.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblAltura3.Location = new System.Drawing.Point(16, 105);
            this.lblAltura3.Name = "lblAltura3";
            this.lblAltura3.Size = new System.Drawing.Size(53, 18);
            this.lblAltura3.TabIndex = 266;
            this.lblAltura3.Text = "Height";
            // 
            // picGota3
            // 
            this.picGota3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picGota3.Location = new System.Drawing.Point(158, 168);
            this.picGota3.Name = "picGota3";
            this.picGota3.Size = new System.Drawing.Size(31, 28);
            this.picGota3.TabIndex = 265;
            this.picGota3.TabStop = false;
            // 
            // panelAceptarBorrar3
            // 
            this.panelAceptarBorrar3.Controls.Add(this.lblAcceptHead3);
            this.panelAceptarBorrar3.Controls.Add(this.lblDeleteHead3);
            this.panelAceptarBorrar3.Controls.Add(this.picCancelModel3);
            this.panelAceptarBorrar3.Controls.Add(this.picAceptModel3);
            this.panelAceptarBorrar3.Location = new System.Drawing.Point(6, 313);
            this.panelAceptarBorrar3.Name = "panelAceptarBorrar3";
            this.panelAceptarBorrar3.Size = new System.Drawing.Size(185, 85);
            this.panelAceptarBorrar3.TabIndex = 262;
            this.panelAceptarBorrar3.Visible = false;
            // 
            // lblAcceptHead3
            // 
            this.lblAcceptHead3.AutoSize = true;
            this.lblAcceptHead3.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAcceptHead3.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblAcceptHead3.Location = new System.Drawing.Point(47, 13);
            this.lblAcceptHead3.Name = "lblAcceptHead3";
            this.lblAcceptHead3.Size = new System.Drawing.Size(105, 18);
            this.lblAcceptHead3.TabIndex = 260;
            this.lblAcceptHead3.Text = "Apply settings";
            // 
            // lblDeleteHead3
            // 
            this.lblDeleteHead3.AutoSize = true;
            this.lblDeleteHead3.Font = new System.Drawing.Font("Arial", 12F);
            this.lblDeleteHead3.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblDeleteHead3.Location = new System.Drawing.Point(47, 52);
            this.lblDeleteHead3.Name = "lblDeleteHead3";
            this.lblDeleteHead3.Size = new System.Drawing.Size(93, 18);
            this.lblDeleteHead3.TabIndex = 259;
            this.lblDeleteHead3.Text = "Delete head";
            this.lblDeleteHead3.Visible = false;
            // 
            // picCancelModel3
            // 
            this.picCancelModel3.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancelModel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancelModel3.Location = new System.Drawing.Point(2, 45);
            this.picCancelModel3.Name = "picCancelModel3";
            this.picCancelModel3.Size = new System.Drawing.Size(38, 33);
            this.picCancelModel3.TabIndex = 255;
            this.picCancelModel3.TabStop = false;
            this.picCancelModel3.Visible = false;
            this.picCancelModel3.Click += new System.EventHandler(this.picCancelModel_Click);
            // 
            // picAceptModel3
            // 
            this.picAceptModel3.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAceptModel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAceptModel3.Location = new System.Drawing.Point(3, 6);
            this.picAceptModel3.Name = "picAceptModel3";
            this.picAceptModel3.Size = new System.Drawing.Size(38, 33);
            this.picAceptModel3.TabIndex = 254;
            this.picAceptModel3.TabStop = false;
            this.picAceptModel3.Click += new System.EventHandler(this.picAceptModel3_Click);
            // 
            // cmbColor3
            // 
            this.cmbColor3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbColor3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColor3.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbColor3.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbColor3.FormattingEnabled = true;
            this.cmbColor3.Location = new System.Drawing.Point(14, 76);
            this.cmbColor3.Name = "cmbColor3";
            this.cmbColor3.Size = new System.Drawing.Size(175, 27);
            this.cmbColor3.TabIndex = 261;
            this.cmbColor3.SelectedIndexChanged += new System.EventHandler(this.cmbColor_SelectedIndexChanged);
            // 
            // lblColor3
            // 
            this.lblColor3.AutoSize = true;
            this.lblColor3.Font = new System.Drawing.Font("Arial", 12F);
            this.lblColor3.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblColor3.Location = new System.Drawing.Point(14, 55);
            this.lblColor3.Name = "lblColor3";
            this.lblColor3.Size = new System.Drawing.Size(46, 18);
            this.lblColor3.TabIndex = 260;
            this.lblColor3.Text = "Color";
            // 
            // pic3
            // 
            this.pic3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic3.Location = new System.Drawing.Point(6, 159);
            this.pic3.Name = "pic3";
            this.pic3.Size = new System.Drawing.Size(185, 150);
            this.pic3.TabIndex = 259;
            this.pic3.TabStop = false;
            // 
            // cmbID3
            // 
            this.cmbID3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbID3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbID3.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbID3.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbID3.FormattingEnabled = true;
            this.cmbID3.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cmbID3.Location = new System.Drawing.Point(14, 25);
            this.cmbID3.Name = "cmbID3";
            this.cmbID3.Size = new System.Drawing.Size(175, 27);
            this.cmbID3.TabIndex = 258;
            this.cmbID3.SelectedIndexChanged += new System.EventHandler(this.cmbID_SelectedIndexChanged);
            this.cmbID3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbID3_MouseDown);
            // 
            // lblID3
            // 
            this.lblID3.AutoSize = true;
            this.lblID3.Font = new System.Drawing.Font("Arial", 12F);
            this.lblID3.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblID3.Location = new System.Drawing.Point(14, 4);
            this.lblID3.Name = "lblID3";
            this.lblID3.Size = new System.Drawing.Size(23, 18);
            this.lblID3.TabIndex = 257;
            this.lblID3.Text = "ID";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panel2.Controls.Add(this.cmbAltura2);
            this.panel2.Controls.Add(this.lblAltura2);
            this.panel2.Controls.Add(this.picGota2);
            this.panel2.Controls.Add(this.panelAceptarBorrar2);
            this.panel2.Controls.Add(this.pic2);
            this.panel2.Controls.Add(this.cmbColor2);
            this.panel2.Controls.Add(this.lblColor2);
            this.panel2.Controls.Add(this.cmbID2);
            this.panel2.Controls.Add(this.lblID2);
            this.panel2.Location = new System.Drawing.Point(197, 90);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(197, 403);
            this.panel2.TabIndex = 1;
            // 
            // cmbAltura2
            // 
            this.cmbAltura2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbAltura2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAltura2.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbAltura2.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbAltura2.FormattingEnabled = true;
            this.cmbAltura2.Items.AddRange(new object[] {
            "1-(71.8)",
            "2-(143.6)"});
            this.cmbAltura2.Location = new System.Drawing.Point(14, 126);
            this.cmbAltura2.Name = "cmbAltura2";
            this.cmbAltura2.Size = new System.Drawing.Size(175, 27);
            this.cmbAltura2.TabIndex = 266;
            this.cmbAltura2.SelectedIndexChanged += new System.EventHandler(this.cmbAltura_SelectedIndexChanged);
            // 
            // lblAltura2
            // 
            this.lblAltura2.AutoSize = true;
            this.lblAltura2.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAltura2.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblAltura2.Location = new System.Drawing.Point(14, 106);
            this.lblAltura2.Name = "lblAltura2";
            this.lblAltura2.Size = new System.Drawing.Size(53, 18);
            this.lblAltura2.TabIndex = 265;
            this.lblAltura2.Text = "Height";
            // 
            // picGota2
            // 
            this.picGota2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picGota2.Location = new System.Drawing.Point(158, 168);
            this.picGota2.Name = "picGota2";
            this.picGota2.Size = new System.Drawing.Size(31, 28);
            this.picGota2.TabIndex = 264;
            this.picGota2.TabStop = false;
            // 
            // panelAceptarBorrar2
            // 
            this.panelAceptarBorrar2.Controls.Add(this.lblAcceptHead2);
            this.panelAceptarBorrar2.Controls.Add(this.lblDeleteHead2);
            this.panelAceptarBorrar2.Controls.Add(this.picAceptModel2);
            this.panelAceptarBorrar2.Controls.Add(this.picCancelModel2);
            this.panelAceptarBorrar2.Location = new System.Drawing.Point(6, 313);
            this.panelAceptarBorrar2.Name = "panelAceptarBorrar2";
            this.panelAceptarBorrar2.Size = new System.Drawing.Size(185, 85);
            this.panelAceptarBorrar2.TabIndex = 263;
            this.panelAceptarBorrar2.Visible = false;
            // 
            // lblAcceptHead2
            // 
            this.lblAcceptHead2.AutoSize = true;
            this.lblAcceptHead2.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAcceptHead2.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblAcceptHead2.Location = new System.Drawing.Point(51, 13);
            this.lblAcceptHead2.Name = "lblAcceptHead2";
            this.lblAcceptHead2.Size = new System.Drawing.Size(105, 18);
            this.lblAcceptHead2.TabIndex = 260;
            this.lblAcceptHead2.Text = "Apply settings";
            // 
            // lblDeleteHead2
            // 
            this.lblDeleteHead2.AutoSize = true;
            this.lblDeleteHead2.Font = new System.Drawing.Font("Arial", 12F);
            this.lblDeleteHead2.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblDeleteHead2.Location = new System.Drawing.Point(51, 52);
            this.lblDeleteHead2.Name = "lblDeleteHead2";
            this.lblDeleteHead2.Size = new System.Drawing.Size(93, 18);
            this.lblDeleteHead2.TabIndex = 259;
            this.lblDeleteHead2.Text = "Delete head";
            this.lblDeleteHead2.Visible = false;
            // 
            // picAceptModel2
            // 
            this.picAceptModel2.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAceptModel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAceptModel2.Location = new System.Drawing.Point(7, 6);
            this.picAceptModel2.Name = "picAceptModel2";
            this.picAceptModel2.Size = new System.Drawing.Size(38, 33);
            this.picAceptModel2.TabIndex = 254;
            this.picAceptModel2.TabStop = false;
            this.picAceptModel2.Click += new System.EventHandler(this.picAceptModel2_Click);
            // 
            // picCancelModel2
            // 
            this.picCancelModel2.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancelModel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancelModel2.Location = new System.Drawing.Point(7, 45);
            this.picCancelModel2.Name = "picCancelModel2";
            this.picCancelModel2.Size = new System.Drawing.Size(38, 33);
            this.picCancelModel2.TabIndex = 255;
            this.picCancelModel2.TabStop = false;
            this.picCancelModel2.Visible = false;
            this.picCancelModel2.Click += new System.EventHandler(this.picCancelModel_Click);
            // 
            // pic2
            // 
            this.pic2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic2.Location = new System.Drawing.Point(6, 159);
            this.pic2.Name = "pic2";
            this.pic2.Size = new System.Drawing.Size(185, 150);
            this.pic2.TabIndex = 262;
            this.pic2.TabStop = false;
            // 
            // cmbColor2
            // 
            this.cmbColor2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbColor2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColor2.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbColor2.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbColor2.FormattingEnabled = true;
            this.cmbColor2.Location = new System.Drawing.Point(14, 76);
            this.cmbColor2.Name = "cmbColor2";
            this.cmbColor2.Size = new System.Drawing.Size(175, 27);
            this.cmbColor2.TabIndex = 261;
            this.cmbColor2.SelectedIndexChanged += new System.EventHandler(this.cmbColor_SelectedIndexChanged);
            // 
            // lblColor2
            // 
            this.lblColor2.AutoSize = true;
            this.lblColor2.Font = new System.Drawing.Font("Arial", 12F);
            this.lblColor2.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblColor2.Location = new System.Drawing.Point(14, 55);
            this.lblColor2.Name = "lblColor2";
            this.lblColor2.Size = new System.Drawing.Size(46, 18);
            this.lblColor2.TabIndex = 260;
            this.lblColor2.Text = "Color";
            // 
            // cmbID2
            // 
            this.cmbID2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbID2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbID2.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbID2.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbID2.FormattingEnabled = true;
            this.cmbID2.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cmbID2.Location = new System.Drawing.Point(14, 25);
            this.cmbID2.Name = "cmbID2";
            this.cmbID2.Size = new System.Drawing.Size(175, 27);
            this.cmbID2.TabIndex = 258;
            this.cmbID2.SelectedIndexChanged += new System.EventHandler(this.cmbID_SelectedIndexChanged);
            this.cmbID2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbID2_MouseDown);
            // 
            // lblID2
            // 
            this.lblID2.AutoSize = true;
            this.lblID2.Font = new System.Drawing.Font("Arial", 12F);
            this.lblID2.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblID2.Location = new System.Drawing.Point(14, 4);
            this.lblID2.Name = "lblID2";
            this.lblID2.Size = new System.Drawing.Size(23, 18);
            this.lblID2.TabIndex = 257;
            this.lblID2.Text = "ID";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panel1.Controls.Add(this.cmbAltura1);
            this.panel1.Controls.Add(this.lblAltura1);
            this.panel1.Controls.Add(this.picGota1);
            this.panel1.Controls.Add(this.panelAceptarBorrar1);
            this.panel1.Controls.Add(this.cmbColor1);
            this.panel1.Controls.Add(this.lblColor1);
            this.panel1.Controls.Add(this.pic1);
            this.panel1.Controls.Add(this.cmbID1);
            this.panel1.Controls.Add(this.lblID1);
            this.panel1.Location = new System.Drawing.Point(0, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(197, 403);
            this.panel1.TabIndex = 0;
            // 
            // cmbAltura1
            // 
            this.cmbAltura1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbAltura1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAltura1.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbAltura1.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbAltura1.FormattingEnabled = true;
            this.cmbAltura1.Items.AddRange(new object[] {
            "1-(71.8)"});
            this.cmbAltura1.Location = new System.Drawing.Point(12, 126);
            this.cmbAltura1.Name = "cmbAltura1";
            this.cmbAltura1.Size = new System.Drawing.Size(175, 27);
            this.cmbAltura1.TabIndex = 259;
            this.cmbAltura1.SelectedIndexChanged += new System.EventHandler(this.cmbAltura_SelectedIndexChanged);
            // 
            // lblAltura1
            // 
            this.lblAltura1.AutoSize = true;
            this.lblAltura1.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAltura1.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblAltura1.Location = new System.Drawing.Point(15, 105);
            this.lblAltura1.Name = "lblAltura1";
            this.lblAltura1.Size = new System.Drawing.Size(53, 18);
            this.lblAltura1.TabIndex = 258;
            this.lblAltura1.Text = "Height";
            // 
            // picGota1
            // 
            this.picGota1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picGota1.Location = new System.Drawing.Point(156, 168);
            this.picGota1.Name = "picGota1";
            this.picGota1.Size = new System.Drawing.Size(31, 28);
            this.picGota1.TabIndex = 257;
            this.picGota1.TabStop = false;
            // 
            // panelAceptarBorrar1
            // 
            this.panelAceptarBorrar1.Controls.Add(this.lblAcceptHead1);
            this.panelAceptarBorrar1.Controls.Add(this.lblDeleteHead1);
            this.panelAceptarBorrar1.Controls.Add(this.picCancelModel1);
            this.panelAceptarBorrar1.Controls.Add(this.picAceptModel1);
            this.panelAceptarBorrar1.Location = new System.Drawing.Point(6, 313);
            this.panelAceptarBorrar1.Name = "panelAceptarBorrar1";
            this.panelAceptarBorrar1.Size = new System.Drawing.Size(185, 85);
            this.panelAceptarBorrar1.TabIndex = 256;
            this.panelAceptarBorrar1.Visible = false;
            // 
            // lblAcceptHead1
            // 
            this.lblAcceptHead1.AutoSize = true;
            this.lblAcceptHead1.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAcceptHead1.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblAcceptHead1.Location = new System.Drawing.Point(47, 13);
            this.lblAcceptHead1.Name = "lblAcceptHead1";
            this.lblAcceptHead1.Size = new System.Drawing.Size(105, 18);
            this.lblAcceptHead1.TabIndex = 258;
            this.lblAcceptHead1.Text = "Apply settings";
            // 
            // lblDeleteHead1
            // 
            this.lblDeleteHead1.AutoSize = true;
            this.lblDeleteHead1.Font = new System.Drawing.Font("Arial", 12F);
            this.lblDeleteHead1.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblDeleteHead1.Location = new System.Drawing.Point(47, 52);
            this.lblDeleteHead1.Name = "lblDeleteHead1";
            this.lblDeleteHead1.Size = new System.Drawing.Size(93, 18);
            this.lblDeleteHead1.TabIndex = 257;
            this.lblDeleteHead1.Text = "Delete head";
            this.lblDeleteHead1.Visible = false;
            // 
            // picCancelModel1
            // 
            this.picCancelModel1.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancelModel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancelModel1.Location = new System.Drawing.Point(3, 45);
            this.picCancelModel1.Name = "picCancelModel1";
            this.picCancelModel1.Size = new System.Drawing.Size(38, 33);
            this.picCancelModel1.TabIndex = 255;
            this.picCancelModel1.TabStop = false;
            this.picCancelModel1.Visible = false;
            this.picCancelModel1.Click += new System.EventHandler(this.picCancelModel_Click);
            // 
            // picAceptModel1
            // 
            this.picAceptModel1.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAceptModel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAceptModel1.Location = new System.Drawing.Point(3, 6);
            this.picAceptModel1.Name = "picAceptModel1";
            this.picAceptModel1.Size = new System.Drawing.Size(38, 33);
            this.picAceptModel1.TabIndex = 254;
            this.picAceptModel1.TabStop = false;
            this.picAceptModel1.Click += new System.EventHandler(this.picAceptModel1_Click);
            // 
            // cmbColor1
            // 
            this.cmbColor1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbColor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColor1.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbColor1.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbColor1.FormattingEnabled = true;
            this.cmbColor1.Location = new System.Drawing.Point(12, 75);
            this.cmbColor1.Name = "cmbColor1";
            this.cmbColor1.Size = new System.Drawing.Size(175, 27);
            this.cmbColor1.TabIndex = 253;
            this.cmbColor1.SelectedIndexChanged += new System.EventHandler(this.cmbColor_SelectedIndexChanged);
            // 
            // lblColor1
            // 
            this.lblColor1.AutoSize = true;
            this.lblColor1.Font = new System.Drawing.Font("Arial", 12F);
            this.lblColor1.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblColor1.Location = new System.Drawing.Point(14, 54);
            this.lblColor1.Name = "lblColor1";
            this.lblColor1.Size = new System.Drawing.Size(46, 18);
            this.lblColor1.TabIndex = 252;
            this.lblColor1.Text = "Color";
            // 
            // pic1
            // 
            this.pic1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic1.Location = new System.Drawing.Point(6, 159);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(185, 150);
            this.pic1.TabIndex = 251;
            this.pic1.TabStop = false;
            // 
            // cmbID1
            // 
            this.cmbID1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbID1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbID1.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbID1.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbID1.FormattingEnabled = true;
            this.cmbID1.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cmbID1.Location = new System.Drawing.Point(12, 24);
            this.cmbID1.Name = "cmbID1";
            this.cmbID1.Size = new System.Drawing.Size(175, 27);
            this.cmbID1.TabIndex = 250;
            this.cmbID1.SelectedIndexChanged += new System.EventHandler(this.cmbID_SelectedIndexChanged);
            this.cmbID1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbID1_MouseDown);
            // 
            // lblID1
            // 
            this.lblID1.AutoSize = true;
            this.lblID1.Font = new System.Drawing.Font("Arial", 12F);
            this.lblID1.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblID1.Location = new System.Drawing.Point(14, 3);
            this.lblID1.Name = "lblID1";
            this.lblID1.Size = new System.Drawing.Size(23, 18);
            this.lblID1.TabIndex = 249;
            this.lblID1.Text = "ID";
            // 
            // lblPrinter1
            // 
            this.lblPrinter1.AutoSize = true;
            this.lblPrinter1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblPrinter1.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblPrinter1.Location = new System.Drawing.Point(13, 13);
            this.lblPrinter1.Name = "lblPrinter1";
            this.lblPrinter1.Size = new System.Drawing.Size(68, 19);
            this.lblPrinter1.TabIndex = 233;
            this.lblPrinter1.Text = "HEAD 1";
            // 
            // lblModel1
            // 
            this.lblModel1.AutoSize = true;
            this.lblModel1.Font = new System.Drawing.Font("Arial", 12F);
            this.lblModel1.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblModel1.Location = new System.Drawing.Point(13, 38);
            this.lblModel1.Name = "lblModel1";
            this.lblModel1.Size = new System.Drawing.Size(51, 18);
            this.lblModel1.TabIndex = 234;
            this.lblModel1.Text = "Model";
            // 
            // cmbModel1
            // 
            this.cmbModel1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbModel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel1.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbModel1.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbModel1.FormattingEnabled = true;
            this.cmbModel1.Location = new System.Drawing.Point(13, 59);
            this.cmbModel1.Name = "cmbModel1";
            this.cmbModel1.Size = new System.Drawing.Size(175, 27);
            this.cmbModel1.TabIndex = 248;
            this.cmbModel1.SelectedIndexChanged += new System.EventHandler(this.cmbModel_SelectedIndexChanged);
            // 
            // lblPrinter2
            // 
            this.lblPrinter2.AutoSize = true;
            this.lblPrinter2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblPrinter2.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblPrinter2.Location = new System.Drawing.Point(207, 13);
            this.lblPrinter2.Name = "lblPrinter2";
            this.lblPrinter2.Size = new System.Drawing.Size(68, 19);
            this.lblPrinter2.TabIndex = 254;
            this.lblPrinter2.Text = "HEAD 2";
            // 
            // cmbModel4
            // 
            this.cmbModel4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbModel4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel4.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbModel4.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbModel4.FormattingEnabled = true;
            this.cmbModel4.Location = new System.Drawing.Point(605, 60);
            this.cmbModel4.Name = "cmbModel4";
            this.cmbModel4.Size = new System.Drawing.Size(175, 27);
            this.cmbModel4.TabIndex = 256;
            this.cmbModel4.SelectedIndexChanged += new System.EventHandler(this.cmbModel_SelectedIndexChanged);
            // 
            // cmbModel3
            // 
            this.cmbModel3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbModel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel3.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbModel3.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbModel3.FormattingEnabled = true;
            this.cmbModel3.Location = new System.Drawing.Point(404, 60);
            this.cmbModel3.Name = "cmbModel3";
            this.cmbModel3.Size = new System.Drawing.Size(175, 27);
            this.cmbModel3.TabIndex = 256;
            this.cmbModel3.SelectedIndexChanged += new System.EventHandler(this.cmbModel_SelectedIndexChanged);
            // 
            // lblModel4
            // 
            this.lblModel4.AutoSize = true;
            this.lblModel4.Font = new System.Drawing.Font("Arial", 12F);
            this.lblModel4.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblModel4.Location = new System.Drawing.Point(605, 39);
            this.lblModel4.Name = "lblModel4";
            this.lblModel4.Size = new System.Drawing.Size(51, 18);
            this.lblModel4.TabIndex = 255;
            this.lblModel4.Text = "Model";
            // 
            // cmbModel2
            // 
            this.cmbModel2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbModel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel2.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbModel2.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbModel2.FormattingEnabled = true;
            this.cmbModel2.Location = new System.Drawing.Point(207, 60);
            this.cmbModel2.Name = "cmbModel2";
            this.cmbModel2.Size = new System.Drawing.Size(175, 27);
            this.cmbModel2.TabIndex = 256;
            this.cmbModel2.SelectedIndexChanged += new System.EventHandler(this.cmbModel_SelectedIndexChanged);
            // 
            // lblPrinter4
            // 
            this.lblPrinter4.AutoSize = true;
            this.lblPrinter4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblPrinter4.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblPrinter4.Location = new System.Drawing.Point(601, 13);
            this.lblPrinter4.Name = "lblPrinter4";
            this.lblPrinter4.Size = new System.Drawing.Size(68, 19);
            this.lblPrinter4.TabIndex = 254;
            this.lblPrinter4.Text = "HEAD 4";
            // 
            // lblModel3
            // 
            this.lblModel3.AutoSize = true;
            this.lblModel3.Font = new System.Drawing.Font("Arial", 12F);
            this.lblModel3.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblModel3.Location = new System.Drawing.Point(404, 39);
            this.lblModel3.Name = "lblModel3";
            this.lblModel3.Size = new System.Drawing.Size(51, 18);
            this.lblModel3.TabIndex = 255;
            this.lblModel3.Text = "Model";
            // 
            // lblModel2
            // 
            this.lblModel2.AutoSize = true;
            this.lblModel2.Font = new System.Drawing.Font("Arial", 12F);
            this.lblModel2.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblModel2.Location = new System.Drawing.Point(207, 39);
            this.lblModel2.Name = "lblModel2";
            this.lblModel2.Size = new System.Drawing.Size(51, 18);
            this.lblModel2.TabIndex = 255;
            this.lblModel2.Text = "Model";
            // 
            // lblPrinter3
            // 
            this.lblPrinter3.AutoSize = true;
            this.lblPrinter3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblPrinter3.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblPrinter3.Location = new System.Drawing.Point(404, 13);
            this.lblPrinter3.Name = "lblPrinter3";
            this.lblPrinter3.Size = new System.Drawing.Size(68, 19);
            this.lblPrinter3.TabIndex = 254;
            this.lblPrinter3.Text = "HEAD 3";
            // 
            // frmModularPrinter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.pnlContenedor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmModularPrinter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmModularPrinter_Load);
            this.pnlContenedor.ResumeLayout(false);
            this.pnlContenedor.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAcceptFormulario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelFormulario)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGota4)).EndInit();
            this.panelAceptarBorrar4.ResumeLayout(false);
            this.panelAceptarBorrar4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelModel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAceptModel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGota3)).EndInit();
            this.panelAceptarBorrar3.ResumeLayout(false);
            this.panelAceptarBorrar3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelModel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAceptModel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGota2)).EndInit();
            this.panelAceptarBorrar2.ResumeLayout(false);
            this.panelAceptarBorrar2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAceptModel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelModel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGota1)).EndInit();
            this.panelAceptarBorrar1.ResumeLayout(false);
            this.panelAceptarBorrar1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelModel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAceptModel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlContenedor;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblModel1;
        internal System.Windows.Forms.Label lblPrinter1;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbColor4;
        private System.Windows.Forms.Label lblColor4;
        private System.Windows.Forms.PictureBox pic4;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbID4;
        private System.Windows.Forms.Label lblID4;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbModel4;
        private System.Windows.Forms.Label lblModel4;
        internal System.Windows.Forms.Label lblPrinter4;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbColor3;
        private System.Windows.Forms.Label lblColor3;
        private System.Windows.Forms.PictureBox pic3;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbID3;
        private System.Windows.Forms.Label lblID3;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbModel3;
        private System.Windows.Forms.Label lblModel3;
        internal System.Windows.Forms.Label lblPrinter3;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbColor2;
        private System.Windows.Forms.Label lblColor2;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbID2;
        private System.Windows.Forms.Label lblID2;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbModel2;
        private System.Windows.Forms.Label lblModel2;
        internal System.Windows.Forms.Label lblPrinter2;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbColor1;
        private System.Windows.Forms.Label lblColor1;
        private System.Windows.Forms.PictureBox pic1;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbID1;
        private System.Windows.Forms.Label lblID1;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbModel1;
        private System.Windows.Forms.PictureBox pic2;
        private System.Windows.Forms.PictureBox picAceptModel1;
        private System.Windows.Forms.Panel panelAceptarBorrar4;
        private System.Windows.Forms.Label lblAcceptHead4;
        private System.Windows.Forms.Label lblDeleteHead4;
        private System.Windows.Forms.PictureBox picCancelModel4;
        private System.Windows.Forms.PictureBox picAceptModel4;
        private System.Windows.Forms.Panel panelAceptarBorrar3;
        private System.Windows.Forms.Label lblAcceptHead3;
        private System.Windows.Forms.Label lblDeleteHead3;
        private System.Windows.Forms.PictureBox picCancelModel3;
        private System.Windows.Forms.PictureBox picAceptModel3;
        private System.Windows.Forms.Panel panelAceptarBorrar2;
        private System.Windows.Forms.Label lblAcceptHead2;
        private System.Windows.Forms.Label lblDeleteHead2;
        private System.Windows.Forms.PictureBox picCancelModel2;
        private System.Windows.Forms.PictureBox picAceptModel2;
        private System.Windows.Forms.Panel panelAceptarBorrar1;
        private System.Windows.Forms.Label lblAcceptHead1;
        private System.Windows.Forms.Label lblDeleteHead1;
        private System.Windows.Forms.PictureBox picCancelModel1;
        private System.Windows.Forms.PictureBox picGota4;
        private System.Windows.Forms.PictureBox picGota3;
        private System.Windows.Forms.PictureBox picGota2;
        private System.Windows.Forms.PictureBox picGota1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox picAcceptFormulario;
        private System.Windows.Forms.PictureBox picCancelFormulario;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbAltura4;
        private System.Windows.Forms.Label lblAltura4;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbAltura3;
        private System.Windows.Forms.Label lblAltura3;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbAltura2;
        private System.Windows.Forms.Label lblAltura2;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbAltura1;
        private System.Windows.Forms.Label lblAltura1;
        private System.Windows.Forms.Label lblPreview;
        private System.Windows.Forms.PictureBox picPreview;
    }
}
