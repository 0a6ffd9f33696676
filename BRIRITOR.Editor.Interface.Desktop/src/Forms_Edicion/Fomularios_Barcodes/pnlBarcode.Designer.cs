namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes
{
    // Layout of the barcode properties panel. The panel's code (pnlBarcode.cs and its parts)
    // declares the controls and calls InitializeComponent; this file creates them, places them
    // in two columns (symbology list and preview on the left, the property rows on the right)
    // and wires the event handlers the panel's code defines.
    partial class pnlBarcode
    {
        private void InitializeComponent()
        {
            this.lblBarcodePropierties = new System.Windows.Forms.Label();
            this.pnlLineFuente = new System.Windows.Forms.Panel();
            this.pnlSimbologiasComunes = new System.Windows.Forms.Panel();
            this.lbBarcodeSymbology = new System.Windows.Forms.Label();
            this.pnlLineListaSymbologys = new System.Windows.Forms.Panel();
            this.colSymbology = new System.Windows.Forms.ColumnHeader();
            this.lstSymbolgy = new System.Windows.Forms.ListView();
            this.pnlVistaPrevia = new System.Windows.Forms.Panel();
            this.pnlWizardGS1 = new System.Windows.Forms.Panel();
            this.picGS1Asisstente = new System.Windows.Forms.PictureBox();
            this.lblGS1 = new System.Windows.Forms.Label();
            this.pnlContenedor = new System.Windows.Forms.Panel();
            this.lblDataSource = new System.Windows.Forms.Label();
            this.cmbDataSource = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblVariableField = new System.Windows.Forms.Label();
            this.cmbVariables = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtValueFixed = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblBarWidth = new System.Windows.Forms.Label();
            this.cmbBarWidth = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblMedidaBarWidth = new System.Windows.Forms.Label();
            this.pnlLineBarWidth = new System.Windows.Forms.Panel();
            this.lblBarHeight = new System.Windows.Forms.Label();
            this.txtValueBarHeight = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblMedidaBarHeight = new System.Windows.Forms.Label();
            this.pnlLineBarHeight = new System.Windows.Forms.Panel();
            this.lblCodePosition = new System.Windows.Forms.Label();
            this.ddlReadablePosition = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.pnlLineCodePosition = new System.Windows.Forms.Panel();
            this.lblStart = new System.Windows.Forms.Label();
            this.cmbStart = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.pnlLineStart = new System.Windows.Forms.Panel();
            this.lblStartFinishFlecha = new System.Windows.Forms.Label();
            this.lblFinish = new System.Windows.Forms.Label();
            this.cmbFinish = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.pnlLineFinish = new System.Windows.Forms.Panel();
            this.lblSegPerRow = new System.Windows.Forms.Label();
            this.cmbSegPerRow = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.pnlLineSegPerRow = new System.Windows.Forms.Panel();
            this.lblSendAsFixedImage = new System.Windows.Forms.Label();
            this.picEnviarComoImagen = new System.Windows.Forms.PictureBox();
            this.lblErrorBar = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picGS1Asisstente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnviarComoImagen)).BeginInit();
            this.pnlSimbologiasComunes.SuspendLayout();
            this.pnlWizardGS1.SuspendLayout();
            this.pnlContenedor.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBarcodePropierties
            // 
            this.lblBarcodePropierties.Location = new System.Drawing.Point(27, 12);
            this.lblBarcodePropierties.Name = "lblBarcodePropierties";
            this.lblBarcodePropierties.Size = new System.Drawing.Size(200, 24);
            this.lblBarcodePropierties.TabIndex = 1;
            this.lblBarcodePropierties.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblBarcodePropierties.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblBarcodePropierties.AutoSize = true;
            this.lblBarcodePropierties.Text = "BARCODE PROPERTIES";
            // 
            // pnlLineFuente
            // 
            this.pnlLineFuente.Location = new System.Drawing.Point(27, 37);
            this.pnlLineFuente.Name = "pnlLineFuente";
            this.pnlLineFuente.Size = new System.Drawing.Size(860, 1);
            this.pnlLineFuente.TabIndex = 2;
            this.pnlLineFuente.BackColor = System.Drawing.Color.DarkGray;
            // 
            // pnlSimbologiasComunes
            // 
            this.pnlSimbologiasComunes.Location = new System.Drawing.Point(27, 45);
            this.pnlSimbologiasComunes.Name = "pnlSimbologiasComunes";
            this.pnlSimbologiasComunes.Size = new System.Drawing.Size(300, 300);
            this.pnlSimbologiasComunes.TabIndex = 3;
            // 
            // lbBarcodeSymbology
            // 
            this.lbBarcodeSymbology.Location = new System.Drawing.Point(0, 4);
            this.lbBarcodeSymbology.Name = "lbBarcodeSymbology";
            this.lbBarcodeSymbology.Size = new System.Drawing.Size(100, 23);
            this.lbBarcodeSymbology.TabIndex = 4;
            this.lbBarcodeSymbology.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBarcodeSymbology.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lbBarcodeSymbology.AutoSize = true;
            this.lbBarcodeSymbology.Text = "Symbology";
            // 
            // pnlLineListaSymbologys
            // 
            this.pnlLineListaSymbologys.Location = new System.Drawing.Point(0, 31);
            this.pnlLineListaSymbologys.Name = "pnlLineListaSymbologys";
            this.pnlLineListaSymbologys.Size = new System.Drawing.Size(300, 1);
            this.pnlLineListaSymbologys.TabIndex = 5;
            this.pnlLineListaSymbologys.BackColor = System.Drawing.Color.DarkGray;
            // 
            // colSymbology
            // 
            this.colSymbology.Text = "Symbology";
            this.colSymbology.Width = 270;
            // 
            // lstSymbolgy
            // 
            this.lstSymbolgy.Location = new System.Drawing.Point(0, 38);
            this.lstSymbolgy.Name = "lstSymbolgy";
            this.lstSymbolgy.Size = new System.Drawing.Size(300, 262);
            this.lstSymbolgy.TabIndex = 6;
            this.lstSymbolgy.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSymbolgy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lstSymbolgy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstSymbolgy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colSymbology });
            this.lstSymbolgy.FullRowSelect = true;
            this.lstSymbolgy.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstSymbolgy.HideSelection = false;
            this.lstSymbolgy.MultiSelect = false;
            this.lstSymbolgy.OwnerDraw = true;
            this.lstSymbolgy.UseCompatibleStateImageBehavior = false;
            this.lstSymbolgy.View = System.Windows.Forms.View.Details;
            this.lstSymbolgy.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lstSymbolgy_DrawColumnHeader);
            this.lstSymbolgy.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lstSymbolgy_DrawSubItem);
            this.lstSymbolgy.SelectedIndexChanged += new System.EventHandler(this.lstSymbolgy_SelectedIndexChanged);
            // 
            // pnlVistaPrevia
            // 
            this.pnlVistaPrevia.Location = new System.Drawing.Point(27, 355);
            this.pnlVistaPrevia.Name = "pnlVistaPrevia";
            this.pnlVistaPrevia.Size = new System.Drawing.Size(300, 140);
            this.pnlVistaPrevia.TabIndex = 7;
            this.pnlVistaPrevia.BackColor = System.Drawing.Color.White;
            this.pnlVistaPrevia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlVistaPrevia.BackgroundImageChanged += new System.EventHandler(this.pnlVistaPrevia_BackgroundImageChanged);
            // 
            // pnlWizardGS1
            // 
            this.pnlWizardGS1.Location = new System.Drawing.Point(27, 505);
            this.pnlWizardGS1.Name = "pnlWizardGS1";
            this.pnlWizardGS1.Size = new System.Drawing.Size(300, 50);
            this.pnlWizardGS1.TabIndex = 8;
            this.pnlWizardGS1.Visible = false;
            // 
            // picGS1Asisstente
            // 
            this.picGS1Asisstente.Location = new System.Drawing.Point(0, 0);
            this.picGS1Asisstente.Name = "picGS1Asisstente";
            this.picGS1Asisstente.Size = new System.Drawing.Size(50, 50);
            this.picGS1Asisstente.TabIndex = 9;
            this.picGS1Asisstente.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MnuWizardGS1;
            this.picGS1Asisstente.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picGS1Asisstente.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picGS1Asisstente.TabStop = false;
            this.picGS1Asisstente.Click += new System.EventHandler(this.picGS1Asisstente_Click);
            // 
            // lblGS1
            // 
            this.lblGS1.Location = new System.Drawing.Point(60, 14);
            this.lblGS1.Name = "lblGS1";
            this.lblGS1.Size = new System.Drawing.Size(100, 23);
            this.lblGS1.TabIndex = 10;
            this.lblGS1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGS1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblGS1.AutoSize = true;
            this.lblGS1.Text = "GS1 Wizard";
            // 
            // pnlContenedor
            // 
            this.pnlContenedor.Location = new System.Drawing.Point(350, 45);
            this.pnlContenedor.Name = "pnlContenedor";
            this.pnlContenedor.Size = new System.Drawing.Size(540, 530);
            this.pnlContenedor.TabIndex = 11;
            // 
            // lblDataSource
            // 
            this.lblDataSource.Location = new System.Drawing.Point(0, 4);
            this.lblDataSource.Name = "lblDataSource";
            this.lblDataSource.Size = new System.Drawing.Size(200, 23);
            this.lblDataSource.TabIndex = 12;
            this.lblDataSource.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataSource.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblDataSource.AutoSize = true;
            this.lblDataSource.Text = "Data source";
            // 
            // cmbDataSource
            // 
            this.cmbDataSource.Location = new System.Drawing.Point(230, 4);
            this.cmbDataSource.Name = "cmbDataSource";
            this.cmbDataSource.Size = new System.Drawing.Size(170, 24);
            this.cmbDataSource.TabIndex = 13;
            this.cmbDataSource.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDataSource.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataSource.SelectedIndexChanged += new System.EventHandler(this.ddlDataSource_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 1);
            this.panel1.TabIndex = 14;
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            // 
            // lblVariableField
            // 
            this.lblVariableField.Location = new System.Drawing.Point(0, 44);
            this.lblVariableField.Name = "lblVariableField";
            this.lblVariableField.Size = new System.Drawing.Size(200, 23);
            this.lblVariableField.TabIndex = 15;
            this.lblVariableField.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVariableField.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblVariableField.AutoSize = true;
            this.lblVariableField.Text = "Variable field";
            // 
            // cmbVariables
            // 
            this.cmbVariables.Location = new System.Drawing.Point(230, 44);
            this.cmbVariables.Name = "cmbVariables";
            this.cmbVariables.Size = new System.Drawing.Size(170, 24);
            this.cmbVariables.TabIndex = 16;
            this.cmbVariables.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbVariables.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbVariables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVariables.SelectedIndexChanged += new System.EventHandler(this.ddlVariables_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 72);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(400, 1);
            this.panel2.TabIndex = 17;
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(0, 84);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(200, 23);
            this.lblValue.TabIndex = 18;
            this.lblValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblValue.AutoSize = true;
            this.lblValue.Text = "Value";
            // 
            // txtValueFixed
            // 
            this.txtValueFixed.Location = new System.Drawing.Point(230, 84);
            this.txtValueFixed.Name = "txtValueFixed";
            this.txtValueFixed.Size = new System.Drawing.Size(170, 24);
            this.txtValueFixed.TabIndex = 19;
            this.txtValueFixed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueFixed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtValueFixed.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValueFixed.TextChanged += new System.EventHandler(this.txtValueFixed_TextChanged);
            this.txtValueFixed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueFixed_KeyPress);
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(0, 112);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(400, 1);
            this.panel3.TabIndex = 20;
            this.panel3.BackColor = System.Drawing.Color.DarkGray;
            // 
            // lblBarWidth
            // 
            this.lblBarWidth.Location = new System.Drawing.Point(0, 124);
            this.lblBarWidth.Name = "lblBarWidth";
            this.lblBarWidth.Size = new System.Drawing.Size(200, 23);
            this.lblBarWidth.TabIndex = 21;
            this.lblBarWidth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBarWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblBarWidth.AutoSize = true;
            this.lblBarWidth.Text = "Bar width";
            // 
            // cmbBarWidth
            // 
            this.cmbBarWidth.Location = new System.Drawing.Point(230, 124);
            this.cmbBarWidth.Name = "cmbBarWidth";
            this.cmbBarWidth.Size = new System.Drawing.Size(170, 24);
            this.cmbBarWidth.TabIndex = 22;
            this.cmbBarWidth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBarWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbBarWidth.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            this.cmbBarWidth.TextChanged += new System.EventHandler(this.cmbBarWidth_TextChanged);
            this.cmbBarWidth.SelectedIndexChanged += new System.EventHandler(this.cmbBarWidth_SelectedIndexChanged);
            this.cmbBarWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBarWidth_KeyPress);
            // 
            // lblMedidaBarWidth
            // 
            this.lblMedidaBarWidth.Location = new System.Drawing.Point(410, 124);
            this.lblMedidaBarWidth.Name = "lblMedidaBarWidth";
            this.lblMedidaBarWidth.Size = new System.Drawing.Size(48, 23);
            this.lblMedidaBarWidth.TabIndex = 23;
            this.lblMedidaBarWidth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMedidaBarWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblMedidaBarWidth.AutoSize = true;
            this.lblMedidaBarWidth.Text = "dots";
            // 
            // pnlLineBarWidth
            // 
            this.pnlLineBarWidth.Location = new System.Drawing.Point(0, 152);
            this.pnlLineBarWidth.Name = "pnlLineBarWidth";
            this.pnlLineBarWidth.Size = new System.Drawing.Size(400, 1);
            this.pnlLineBarWidth.TabIndex = 24;
            this.pnlLineBarWidth.BackColor = System.Drawing.Color.DarkGray;
            // 
            // lblBarHeight
            // 
            this.lblBarHeight.Location = new System.Drawing.Point(0, 164);
            this.lblBarHeight.Name = "lblBarHeight";
            this.lblBarHeight.Size = new System.Drawing.Size(200, 23);
            this.lblBarHeight.TabIndex = 25;
            this.lblBarHeight.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBarHeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblBarHeight.AutoSize = true;
            this.lblBarHeight.Text = "Bar height";
            // 
            // txtValueBarHeight
            // 
            this.txtValueBarHeight.Location = new System.Drawing.Point(230, 164);
            this.txtValueBarHeight.Name = "txtValueBarHeight";
            this.txtValueBarHeight.Size = new System.Drawing.Size(170, 24);
            this.txtValueBarHeight.TabIndex = 26;
            this.txtValueBarHeight.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueBarHeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtValueBarHeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValueBarHeight.TextChanged += new System.EventHandler(this.txtValuesChanges_TextChanged);
            this.txtValueBarHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueBarHeight_KeyPress);
            // 
            // lblMedidaBarHeight
            // 
            this.lblMedidaBarHeight.Location = new System.Drawing.Point(410, 164);
            this.lblMedidaBarHeight.Name = "lblMedidaBarHeight";
            this.lblMedidaBarHeight.Size = new System.Drawing.Size(48, 23);
            this.lblMedidaBarHeight.TabIndex = 27;
            this.lblMedidaBarHeight.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMedidaBarHeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblMedidaBarHeight.AutoSize = true;
            this.lblMedidaBarHeight.Text = "mm";
            // 
            // pnlLineBarHeight
            // 
            this.pnlLineBarHeight.Location = new System.Drawing.Point(0, 192);
            this.pnlLineBarHeight.Name = "pnlLineBarHeight";
            this.pnlLineBarHeight.Size = new System.Drawing.Size(400, 1);
            this.pnlLineBarHeight.TabIndex = 28;
            this.pnlLineBarHeight.BackColor = System.Drawing.Color.DarkGray;
            // 
            // lblCodePosition
            // 
            this.lblCodePosition.Location = new System.Drawing.Point(0, 204);
            this.lblCodePosition.Name = "lblCodePosition";
            this.lblCodePosition.Size = new System.Drawing.Size(200, 23);
            this.lblCodePosition.TabIndex = 29;
            this.lblCodePosition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodePosition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCodePosition.AutoSize = true;
            this.lblCodePosition.Text = "Code position";
            // 
            // ddlReadablePosition
            // 
            this.ddlReadablePosition.Location = new System.Drawing.Point(230, 204);
            this.ddlReadablePosition.Name = "ddlReadablePosition";
            this.ddlReadablePosition.Size = new System.Drawing.Size(170, 24);
            this.ddlReadablePosition.TabIndex = 30;
            this.ddlReadablePosition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlReadablePosition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.ddlReadablePosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlReadablePosition.SelectedIndexChanged += new System.EventHandler(this.ddlReadablePosition_SelectedIndexChanged);
            // 
            // pnlLineCodePosition
            // 
            this.pnlLineCodePosition.Location = new System.Drawing.Point(0, 232);
            this.pnlLineCodePosition.Name = "pnlLineCodePosition";
            this.pnlLineCodePosition.Size = new System.Drawing.Size(400, 1);
            this.pnlLineCodePosition.TabIndex = 31;
            this.pnlLineCodePosition.BackColor = System.Drawing.Color.DarkGray;
            // 
            // lblStart
            // 
            this.lblStart.Location = new System.Drawing.Point(0, 244);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(200, 23);
            this.lblStart.TabIndex = 32;
            this.lblStart.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblStart.AutoSize = true;
            this.lblStart.Text = "Start";
            this.lblStart.Visible = false;
            // 
            // cmbStart
            // 
            this.cmbStart.Location = new System.Drawing.Point(230, 244);
            this.cmbStart.Name = "cmbStart";
            this.cmbStart.Size = new System.Drawing.Size(170, 24);
            this.cmbStart.TabIndex = 33;
            this.cmbStart.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStart.Visible = false;
            this.cmbStart.SelectedIndexChanged += new System.EventHandler(this.cmbStart_SelectedIndexChanged);
            // 
            // pnlLineStart
            // 
            this.pnlLineStart.Location = new System.Drawing.Point(0, 272);
            this.pnlLineStart.Name = "pnlLineStart";
            this.pnlLineStart.Size = new System.Drawing.Size(400, 1);
            this.pnlLineStart.TabIndex = 34;
            this.pnlLineStart.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineStart.Visible = false;
            // 
            // lblStartFinishFlecha
            // 
            this.lblStartFinishFlecha.Location = new System.Drawing.Point(410, 244);
            this.lblStartFinishFlecha.Name = "lblStartFinishFlecha";
            this.lblStartFinishFlecha.Size = new System.Drawing.Size(30, 23);
            this.lblStartFinishFlecha.TabIndex = 35;
            this.lblStartFinishFlecha.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartFinishFlecha.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblStartFinishFlecha.AutoSize = true;
            this.lblStartFinishFlecha.Text = "->";
            this.lblStartFinishFlecha.Visible = false;
            // 
            // lblFinish
            // 
            this.lblFinish.Location = new System.Drawing.Point(0, 284);
            this.lblFinish.Name = "lblFinish";
            this.lblFinish.Size = new System.Drawing.Size(200, 23);
            this.lblFinish.TabIndex = 36;
            this.lblFinish.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblFinish.AutoSize = true;
            this.lblFinish.Text = "Finish";
            this.lblFinish.Visible = false;
            // 
            // cmbFinish
            // 
            this.cmbFinish.Location = new System.Drawing.Point(230, 284);
            this.cmbFinish.Name = "cmbFinish";
            this.cmbFinish.Size = new System.Drawing.Size(170, 24);
            this.cmbFinish.TabIndex = 37;
            this.cmbFinish.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFinish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbFinish.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFinish.Visible = false;
            this.cmbFinish.SelectedIndexChanged += new System.EventHandler(this.cmbFinish_SelectedIndexChanged);
            // 
            // pnlLineFinish
            // 
            this.pnlLineFinish.Location = new System.Drawing.Point(0, 312);
            this.pnlLineFinish.Name = "pnlLineFinish";
            this.pnlLineFinish.Size = new System.Drawing.Size(400, 1);
            this.pnlLineFinish.TabIndex = 38;
            this.pnlLineFinish.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineFinish.Visible = false;
            // 
            // lblSegPerRow
            // 
            this.lblSegPerRow.Location = new System.Drawing.Point(0, 324);
            this.lblSegPerRow.Name = "lblSegPerRow";
            this.lblSegPerRow.Size = new System.Drawing.Size(200, 23);
            this.lblSegPerRow.TabIndex = 39;
            this.lblSegPerRow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSegPerRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblSegPerRow.AutoSize = true;
            this.lblSegPerRow.Text = "Segments per row";
            this.lblSegPerRow.Visible = false;
            // 
            // cmbSegPerRow
            // 
            this.cmbSegPerRow.Location = new System.Drawing.Point(230, 324);
            this.cmbSegPerRow.Name = "cmbSegPerRow";
            this.cmbSegPerRow.Size = new System.Drawing.Size(170, 24);
            this.cmbSegPerRow.TabIndex = 40;
            this.cmbSegPerRow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSegPerRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbSegPerRow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSegPerRow.Visible = false;
            this.cmbSegPerRow.SelectedIndexChanged += new System.EventHandler(this.cmbSegPerRow_SelectedIndexChanged);
            // 
            // pnlLineSegPerRow
            // 
            this.pnlLineSegPerRow.Location = new System.Drawing.Point(0, 352);
            this.pnlLineSegPerRow.Name = "pnlLineSegPerRow";
            this.pnlLineSegPerRow.Size = new System.Drawing.Size(400, 1);
            this.pnlLineSegPerRow.TabIndex = 41;
            this.pnlLineSegPerRow.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineSegPerRow.Visible = false;
            // 
            // lblSendAsFixedImage
            // 
            this.lblSendAsFixedImage.Location = new System.Drawing.Point(0, 376);
            this.lblSendAsFixedImage.Name = "lblSendAsFixedImage";
            this.lblSendAsFixedImage.Size = new System.Drawing.Size(200, 23);
            this.lblSendAsFixedImage.TabIndex = 42;
            this.lblSendAsFixedImage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSendAsFixedImage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblSendAsFixedImage.AutoSize = true;
            this.lblSendAsFixedImage.Text = "Send as fixed image";
            // 
            // picEnviarComoImagen
            // 
            this.picEnviarComoImagen.Location = new System.Drawing.Point(230, 364);
            this.picEnviarComoImagen.Name = "picEnviarComoImagen";
            this.picEnviarComoImagen.Size = new System.Drawing.Size(107, 49);
            this.picEnviarComoImagen.TabIndex = 43;
            this.picEnviarComoImagen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEnviarComoImagen.Tag = "false";
            this.picEnviarComoImagen.TabStop = false;
            this.picEnviarComoImagen.Click += new System.EventHandler(this.picEnviarComoImagen_Click);
            // 
            // lblErrorBar
            // 
            this.lblErrorBar.Location = new System.Drawing.Point(0, 424);
            this.lblErrorBar.Name = "lblErrorBar";
            this.lblErrorBar.Size = new System.Drawing.Size(400, 40);
            this.lblErrorBar.TabIndex = 44;
            this.lblErrorBar.Font = new System.Drawing.Font("Arial", 10F);
            this.lblErrorBar.ForeColor = System.Drawing.Color.Red;
            this.lblErrorBar.Visible = false;
            this.lblErrorBar.Click += new System.EventHandler(this.lblErrorBar_Click);
            this.pnlSimbologiasComunes.Controls.Add(this.lstSymbolgy);
            this.pnlSimbologiasComunes.Controls.Add(this.pnlLineListaSymbologys);
            this.pnlSimbologiasComunes.Controls.Add(this.lbBarcodeSymbology);
            this.pnlWizardGS1.Controls.Add(this.lblGS1);
            this.pnlWizardGS1.Controls.Add(this.picGS1Asisstente);
            this.pnlContenedor.Controls.Add(this.lblErrorBar);
            this.pnlContenedor.Controls.Add(this.picEnviarComoImagen);
            this.pnlContenedor.Controls.Add(this.lblSendAsFixedImage);
            this.pnlContenedor.Controls.Add(this.pnlLineSegPerRow);
            this.pnlContenedor.Controls.Add(this.cmbSegPerRow);
            this.pnlContenedor.Controls.Add(this.lblSegPerRow);
            this.pnlContenedor.Controls.Add(this.pnlLineFinish);
            this.pnlContenedor.Controls.Add(this.cmbFinish);
            this.pnlContenedor.Controls.Add(this.lblFinish);
            this.pnlContenedor.Controls.Add(this.lblStartFinishFlecha);
            this.pnlContenedor.Controls.Add(this.pnlLineStart);
            this.pnlContenedor.Controls.Add(this.cmbStart);
            this.pnlContenedor.Controls.Add(this.lblStart);
            this.pnlContenedor.Controls.Add(this.pnlLineCodePosition);
            this.pnlContenedor.Controls.Add(this.ddlReadablePosition);
            this.pnlContenedor.Controls.Add(this.lblCodePosition);
            this.pnlContenedor.Controls.Add(this.pnlLineBarHeight);
            this.pnlContenedor.Controls.Add(this.lblMedidaBarHeight);
            this.pnlContenedor.Controls.Add(this.txtValueBarHeight);
            this.pnlContenedor.Controls.Add(this.lblBarHeight);
            this.pnlContenedor.Controls.Add(this.pnlLineBarWidth);
            this.pnlContenedor.Controls.Add(this.lblMedidaBarWidth);
            this.pnlContenedor.Controls.Add(this.cmbBarWidth);
            this.pnlContenedor.Controls.Add(this.lblBarWidth);
            this.pnlContenedor.Controls.Add(this.panel3);
            this.pnlContenedor.Controls.Add(this.txtValueFixed);
            this.pnlContenedor.Controls.Add(this.lblValue);
            this.pnlContenedor.Controls.Add(this.panel2);
            this.pnlContenedor.Controls.Add(this.cmbVariables);
            this.pnlContenedor.Controls.Add(this.lblVariableField);
            this.pnlContenedor.Controls.Add(this.panel1);
            this.pnlContenedor.Controls.Add(this.cmbDataSource);
            this.pnlContenedor.Controls.Add(this.lblDataSource);
            // 
            // pnlBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.pnlContenedor);
            this.Controls.Add(this.pnlWizardGS1);
            this.Controls.Add(this.pnlVistaPrevia);
            this.Controls.Add(this.pnlSimbologiasComunes);
            this.Controls.Add(this.pnlLineFuente);
            this.Controls.Add(this.lblBarcodePropierties);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "pnlBarcode";
            this.Size = new System.Drawing.Size(913, 581);
            this.Load += new System.EventHandler(this.pnlBarcode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picGS1Asisstente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnviarComoImagen)).EndInit();
            this.pnlSimbologiasComunes.ResumeLayout(false);
            this.pnlWizardGS1.ResumeLayout(false);
            this.pnlContenedor.ResumeLayout(false);
            this.pnlSimbologiasComunes.PerformLayout();
            this.pnlWizardGS1.PerformLayout();
            this.pnlContenedor.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
