namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Evnoria
{
    partial class Evnoria
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelCurrency2 = new System.Windows.Forms.Label();
            this.LabelCurrency = new System.Windows.Forms.Label();
            this.txtPricePrint = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtPriceperBottle = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.btnRecalcular = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblDias = new System.Windows.Forms.Label();
            this.txtVidaBotella = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtBoxGotas = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.cmbProduccionDays = new System.Windows.Forms.NumericUpDown();
            this.lblEstCostTitle = new System.Windows.Forms.Label();
            this.lblPricePrint = new System.Windows.Forms.Label();
            this.lblPricePerBottle = new System.Windows.Forms.Label();
            this.lineEstimatedCostV = new System.Windows.Forms.Panel();
            this.lineEstimatedCostH = new System.Windows.Forms.Panel();
            this.lblEstConsumptionTitle = new System.Windows.Forms.Label();
            this.lineEstimatedConsumptionV = new System.Windows.Forms.Panel();
            this.lineEstimatedConsumptionH = new System.Windows.Forms.Panel();
            this.lblBottlelifetime = new System.Windows.Forms.Label();
            this.lblPrinterMessages = new System.Windows.Forms.Label();
            this.lblProduccionDiaria = new System.Windows.Forms.Label();
            this.cmbBoxResolution = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.cmbTipoBotella = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.cmbModeloImpresora = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblPrinterInfoTitle = new System.Windows.Forms.Label();
            this.lblHorizontalResolution = new System.Windows.Forms.Label();
            this.linePrinterInformationV = new System.Windows.Forms.Panel();
            this.linePrinterInformationH = new System.Windows.Forms.Panel();
            this.lblTipoBotella = new System.Windows.Forms.Label();
            this.lblPrinterModel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecalcular)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduccionDays)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelCurrency2
            // 
            this.LabelCurrency2.AutoSize = true;
            this.LabelCurrency2.Font = new System.Drawing.Font("Arial", 12F);
            this.LabelCurrency2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabelCurrency2.Location = new System.Drawing.Point(583, 398);
            this.LabelCurrency2.Name = "LabelCurrency2";
            this.LabelCurrency2.Size = new System.Drawing.Size(30, 18);
            this.LabelCurrency2.TabIndex = 135;
            this.LabelCurrency2.Text = "€/$";
            this.LabelCurrency2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelCurrency
            // 
            this.LabelCurrency.AutoSize = true;
            this.LabelCurrency.Font = new System.Drawing.Font("Arial", 12F);
            this.LabelCurrency.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabelCurrency.Location = new System.Drawing.Point(583, 368);
            this.LabelCurrency.Name = "LabelCurrency";
            this.LabelCurrency.Size = new System.Drawing.Size(30, 18);
            this.LabelCurrency.TabIndex = 134;
            this.LabelCurrency.Text = "€/$";
            this.LabelCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPricePrint
            // 
            this.txtPricePrint.Enabled = false;
            this.txtPricePrint.Font = new System.Drawing.Font("Arial", 12F);
            this.txtPricePrint.Location = new System.Drawing.Point(466, 395);
            this.txtPricePrint.MaxLength = 6;
            this.txtPricePrint.Name = "txtPricePrint";
            this.txtPricePrint.Size = new System.Drawing.Size(111, 26);
            this.txtPricePrint.TabIndex = 133;
            // 
            // txtPriceperBottle
            // 
            this.txtPriceperBottle.Font = new System.Drawing.Font("Arial", 12F);
            this.txtPriceperBottle.Location = new System.Drawing.Point(466, 365);
            this.txtPriceperBottle.MaxLength = 6;
            this.txtPriceperBottle.Name = "txtPriceperBottle";
            this.txtPriceperBottle.Size = new System.Drawing.Size(111, 26);
            this.txtPriceperBottle.TabIndex = 132;
            // 
            // btnRecalcular
            // 
            this.btnRecalcular.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.btnAdd90;
            this.btnRecalcular.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRecalcular.Location = new System.Drawing.Point(613, 368);
            this.btnRecalcular.Name = "btnRecalcular";
            this.btnRecalcular.Size = new System.Drawing.Size(52, 53);
            this.btnRecalcular.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnRecalcular.TabIndex = 136;
            this.btnRecalcular.TabStop = false;
            this.btnRecalcular.Click += new System.EventHandler(this.btnRecalcular_Click);
            // 
            // lblDias
            // 
            this.lblDias.AutoSize = true;
            this.lblDias.Font = new System.Drawing.Font("Arial", 12F);
            this.lblDias.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDias.Location = new System.Drawing.Point(583, 278);
            this.lblDias.Name = "lblDias";
            this.lblDias.Size = new System.Drawing.Size(44, 18);
            this.lblDias.TabIndex = 131;
            this.lblDias.Text = "Days";
            // 
            // txtVidaBotella
            // 
            this.txtVidaBotella.Enabled = false;
            this.txtVidaBotella.Font = new System.Drawing.Font("Arial", 12F);
            this.txtVidaBotella.Location = new System.Drawing.Point(466, 273);
            this.txtVidaBotella.Name = "txtVidaBotella";
            this.txtVidaBotella.Size = new System.Drawing.Size(111, 26);
            this.txtVidaBotella.TabIndex = 129;
            // 
            // txtBoxGotas
            // 
            this.txtBoxGotas.Enabled = false;
            this.txtBoxGotas.Font = new System.Drawing.Font("Arial", 12F);
            this.txtBoxGotas.Location = new System.Drawing.Point(466, 243);
            this.txtBoxGotas.Name = "txtBoxGotas";
            this.txtBoxGotas.Size = new System.Drawing.Size(111, 26);
            this.txtBoxGotas.TabIndex = 128;
            // 
            // cmbProduccionDays
            // 
            this.cmbProduccionDays.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbProduccionDays.Location = new System.Drawing.Point(466, 214);
            this.cmbProduccionDays.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.cmbProduccionDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cmbProduccionDays.Name = "cmbProduccionDays";
            this.cmbProduccionDays.Size = new System.Drawing.Size(111, 26);
            this.cmbProduccionDays.TabIndex = 130;
            this.cmbProduccionDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cmbProduccionDays.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblEstCostTitle
            // 
            this.lblEstCostTitle.AutoSize = true;
            this.lblEstCostTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstCostTitle.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblEstCostTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEstCostTitle.Location = new System.Drawing.Point(11, 332);
            this.lblEstCostTitle.Name = "lblEstCostTitle";
            this.lblEstCostTitle.Size = new System.Drawing.Size(125, 19);
            this.lblEstCostTitle.TabIndex = 127;
            this.lblEstCostTitle.Text = "Estimated Cost";
            // 
            // lblPricePrint
            // 
            this.lblPricePrint.AutoSize = true;
            this.lblPricePrint.Font = new System.Drawing.Font("Arial", 12F);
            this.lblPricePrint.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblPricePrint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPricePrint.Location = new System.Drawing.Point(25, 395);
            this.lblPricePrint.Name = "lblPricePrint";
            this.lblPricePrint.Size = new System.Drawing.Size(106, 18);
            this.lblPricePrint.TabIndex = 124;
            this.lblPricePrint.Text = "Price per print";
            this.lblPricePrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPricePerBottle
            // 
            this.lblPricePerBottle.AutoSize = true;
            this.lblPricePerBottle.Font = new System.Drawing.Font("Arial", 12F);
            this.lblPricePerBottle.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblPricePerBottle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPricePerBottle.Location = new System.Drawing.Point(25, 365);
            this.lblPricePerBottle.Name = "lblPricePerBottle";
            this.lblPricePerBottle.Size = new System.Drawing.Size(114, 18);
            this.lblPricePerBottle.TabIndex = 123;
            this.lblPricePerBottle.Text = "Price per bottle";
            this.lblPricePerBottle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lineEstimatedCostV
            // 
            this.lineEstimatedCostV.BackColor = System.Drawing.Color.DarkGray;
            this.lineEstimatedCostV.Location = new System.Drawing.Point(13, 358);
            this.lineEstimatedCostV.Name = "lineEstimatedCostV";
            this.lineEstimatedCostV.Size = new System.Drawing.Size(570, 1);
            this.lineEstimatedCostV.TabIndex = 126;
            // 
            // lineEstimatedCostH
            // 
            this.lineEstimatedCostH.BackColor = System.Drawing.Color.DarkGray;
            this.lineEstimatedCostH.Location = new System.Drawing.Point(13, 365);
            this.lineEstimatedCostH.Name = "lineEstimatedCostH";
            this.lineEstimatedCostH.Size = new System.Drawing.Size(1, 50);
            this.lineEstimatedCostH.TabIndex = 125;
            // 
            // lblEstConsumptionTitle
            // 
            this.lblEstConsumptionTitle.AutoSize = true;
            this.lblEstConsumptionTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstConsumptionTitle.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblEstConsumptionTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEstConsumptionTitle.Location = new System.Drawing.Point(11, 180);
            this.lblEstConsumptionTitle.Name = "lblEstConsumptionTitle";
            this.lblEstConsumptionTitle.Size = new System.Drawing.Size(193, 19);
            this.lblEstConsumptionTitle.TabIndex = 122;
            this.lblEstConsumptionTitle.Text = "Estimated Consumption";
            // 
            // lineEstimatedConsumptionV
            // 
            this.lineEstimatedConsumptionV.BackColor = System.Drawing.Color.DarkGray;
            this.lineEstimatedConsumptionV.Location = new System.Drawing.Point(15, 207);
            this.lineEstimatedConsumptionV.Name = "lineEstimatedConsumptionV";
            this.lineEstimatedConsumptionV.Size = new System.Drawing.Size(570, 1);
            this.lineEstimatedConsumptionV.TabIndex = 121;
            // 
            // lineEstimatedConsumptionH
            // 
            this.lineEstimatedConsumptionH.BackColor = System.Drawing.Color.DarkGray;
            this.lineEstimatedConsumptionH.Location = new System.Drawing.Point(15, 214);
            this.lineEstimatedConsumptionH.Name = "lineEstimatedConsumptionH";
            this.lineEstimatedConsumptionH.Size = new System.Drawing.Size(1, 93);
            this.lineEstimatedConsumptionH.TabIndex = 120;
            // 
            // lblBottlelifetime
            // 
            this.lblBottlelifetime.AutoSize = true;
            this.lblBottlelifetime.Font = new System.Drawing.Font("Arial", 12F);
            this.lblBottlelifetime.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblBottlelifetime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBottlelifetime.Location = new System.Drawing.Point(25, 270);
            this.lblBottlelifetime.Name = "lblBottlelifetime";
            this.lblBottlelifetime.Size = new System.Drawing.Size(102, 18);
            this.lblBottlelifetime.TabIndex = 118;
            this.lblBottlelifetime.Text = "Bottle lifetime";
            this.lblBottlelifetime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrinterMessages
            // 
            this.lblPrinterMessages.AutoSize = true;
            this.lblPrinterMessages.Font = new System.Drawing.Font("Arial", 12F);
            this.lblPrinterMessages.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblPrinterMessages.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPrinterMessages.Location = new System.Drawing.Point(25, 241);
            this.lblPrinterMessages.Name = "lblPrinterMessages";
            this.lblPrinterMessages.Size = new System.Drawing.Size(135, 18);
            this.lblPrinterMessages.TabIndex = 117;
            this.lblPrinterMessages.Text = "Printed Messages";
            this.lblPrinterMessages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProduccionDiaria
            // 
            this.lblProduccionDiaria.AutoSize = true;
            this.lblProduccionDiaria.Font = new System.Drawing.Font("Arial", 12F);
            this.lblProduccionDiaria.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblProduccionDiaria.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblProduccionDiaria.Location = new System.Drawing.Point(25, 211);
            this.lblProduccionDiaria.Name = "lblProduccionDiaria";
            this.lblProduccionDiaria.Size = new System.Drawing.Size(122, 18);
            this.lblProduccionDiaria.TabIndex = 119;
            this.lblProduccionDiaria.Text = "Daily Production";
            // 
            // cmbBoxResolution
            // 
            this.cmbBoxResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxResolution.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbBoxResolution.FormattingEnabled = true;
            this.cmbBoxResolution.Items.AddRange(new object[] {
            "180 dpi",
            "270 dpi",
            "360 dpi",
            "450 dpi",
            "540 dpi",
            "630 dpi",
            "720 dpi"});
            this.cmbBoxResolution.Location = new System.Drawing.Point(383, 96);
            this.cmbBoxResolution.Name = "cmbBoxResolution";
            this.cmbBoxResolution.Size = new System.Drawing.Size(194, 26);
            this.cmbBoxResolution.TabIndex = 115;
            // 
            // cmbTipoBotella
            // 
            this.cmbTipoBotella.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoBotella.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbTipoBotella.FormattingEnabled = true;
            this.cmbTipoBotella.Items.AddRange(new object[] {
            "500 ml",
            "1000 ml"});
            this.cmbTipoBotella.Location = new System.Drawing.Point(383, 126);
            this.cmbTipoBotella.Name = "cmbTipoBotella";
            this.cmbTipoBotella.Size = new System.Drawing.Size(194, 26);
            this.cmbTipoBotella.TabIndex = 111;
            // 
            // cmbModeloImpresora
            // 
            this.cmbModeloImpresora.DropDownHeight = 144;
            this.cmbModeloImpresora.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModeloImpresora.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbModeloImpresora.FormattingEnabled = true;
            this.cmbModeloImpresora.IntegralHeight = false;
            this.cmbModeloImpresora.Location = new System.Drawing.Point(383, 67);
            this.cmbModeloImpresora.Name = "cmbModeloImpresora";
            this.cmbModeloImpresora.Size = new System.Drawing.Size(194, 26);
            this.cmbModeloImpresora.TabIndex = 108;
            // 
            // lblPrinterInfoTitle
            // 
            this.lblPrinterInfoTitle.AutoSize = true;
            this.lblPrinterInfoTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrinterInfoTitle.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblPrinterInfoTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPrinterInfoTitle.Location = new System.Drawing.Point(11, 28);
            this.lblPrinterInfoTitle.Name = "lblPrinterInfoTitle";
            this.lblPrinterInfoTitle.Size = new System.Drawing.Size(151, 19);
            this.lblPrinterInfoTitle.TabIndex = 112;
            this.lblPrinterInfoTitle.Text = "Printer Information";
            // 
            // lblHorizontalResolution
            // 
            this.lblHorizontalResolution.AutoSize = true;
            this.lblHorizontalResolution.Font = new System.Drawing.Font("Arial", 12F);
            this.lblHorizontalResolution.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblHorizontalResolution.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHorizontalResolution.Location = new System.Drawing.Point(25, 97);
            this.lblHorizontalResolution.Name = "lblHorizontalResolution";
            this.lblHorizontalResolution.Size = new System.Drawing.Size(154, 18);
            this.lblHorizontalResolution.TabIndex = 116;
            this.lblHorizontalResolution.Text = "Horizontal Resolution";
            // 
            // linePrinterInformationV
            // 
            this.linePrinterInformationV.BackColor = System.Drawing.Color.DarkGray;
            this.linePrinterInformationV.Location = new System.Drawing.Point(15, 53);
            this.linePrinterInformationV.Name = "linePrinterInformationV";
            this.linePrinterInformationV.Size = new System.Drawing.Size(570, 1);
            this.linePrinterInformationV.TabIndex = 110;
            // 
            // linePrinterInformationH
            // 
            this.linePrinterInformationH.BackColor = System.Drawing.Color.DarkGray;
            this.linePrinterInformationH.Location = new System.Drawing.Point(15, 64);
            this.linePrinterInformationH.Name = "linePrinterInformationH";
            this.linePrinterInformationH.Size = new System.Drawing.Size(1, 88);
            this.linePrinterInformationH.TabIndex = 109;
            // 
            // lblTipoBotella
            // 
            this.lblTipoBotella.AutoSize = true;
            this.lblTipoBotella.Font = new System.Drawing.Font("Arial", 12F);
            this.lblTipoBotella.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblTipoBotella.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTipoBotella.Location = new System.Drawing.Point(25, 127);
            this.lblTipoBotella.Name = "lblTipoBotella";
            this.lblTipoBotella.Size = new System.Drawing.Size(108, 18);
            this.lblTipoBotella.TabIndex = 114;
            this.lblTipoBotella.Text = "Ink Bottle Type";
            // 
            // lblPrinterModel
            // 
            this.lblPrinterModel.AutoSize = true;
            this.lblPrinterModel.Font = new System.Drawing.Font("Arial", 12F);
            this.lblPrinterModel.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblPrinterModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPrinterModel.Location = new System.Drawing.Point(25, 67);
            this.lblPrinterModel.Name = "lblPrinterModel";
            this.lblPrinterModel.Size = new System.Drawing.Size(101, 18);
            this.lblPrinterModel.TabIndex = 113;
            this.lblPrinterModel.Text = "Printer Model";
            // 
            // Evnoria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.Controls.Add(this.LabelCurrency2);
            this.Controls.Add(this.LabelCurrency);
            this.Controls.Add(this.txtPricePrint);
            this.Controls.Add(this.txtPriceperBottle);
            this.Controls.Add(this.btnRecalcular);
            this.Controls.Add(this.lblDias);
            this.Controls.Add(this.txtVidaBotella);
            this.Controls.Add(this.txtBoxGotas);
            this.Controls.Add(this.cmbProduccionDays);
            this.Controls.Add(this.lblEstCostTitle);
            this.Controls.Add(this.lblPricePrint);
            this.Controls.Add(this.lblPricePerBottle);
            this.Controls.Add(this.lineEstimatedCostV);
            this.Controls.Add(this.lineEstimatedCostH);
            this.Controls.Add(this.lblEstConsumptionTitle);
            this.Controls.Add(this.lineEstimatedConsumptionV);
            this.Controls.Add(this.lineEstimatedConsumptionH);
            this.Controls.Add(this.lblBottlelifetime);
            this.Controls.Add(this.lblPrinterMessages);
            this.Controls.Add(this.lblProduccionDiaria);
            this.Controls.Add(this.cmbBoxResolution);
            this.Controls.Add(this.cmbTipoBotella);
            this.Controls.Add(this.cmbModeloImpresora);
            this.Controls.Add(this.lblPrinterInfoTitle);
            this.Controls.Add(this.lblHorizontalResolution);
            this.Controls.Add(this.linePrinterInformationV);
            this.Controls.Add(this.linePrinterInformationH);
            this.Controls.Add(this.lblTipoBotella);
            this.Controls.Add(this.lblPrinterModel);
            this.Name = "Evnoria";
            this.Size = new System.Drawing.Size(685, 472);
            ((System.ComponentModel.ISupportInitialize)(this.btnRecalcular)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduccionDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        internal System.Windows.Forms.Label LabelCurrency2;
        internal System.Windows.Forms.Label LabelCurrency;
        internal BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtPricePrint;
        internal BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtPriceperBottle;
        internal System.Windows.Forms.PictureBox btnRecalcular;
        internal System.Windows.Forms.Label lblDias;
        internal BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtVidaBotella;
        internal BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtBoxGotas;
        internal System.Windows.Forms.NumericUpDown cmbProduccionDays;
        internal System.Windows.Forms.Label lblEstCostTitle;
        internal System.Windows.Forms.Label lblPricePrint;
        internal System.Windows.Forms.Label lblPricePerBottle;
        internal System.Windows.Forms.Panel lineEstimatedCostV;
        internal System.Windows.Forms.Panel lineEstimatedCostH;
        internal System.Windows.Forms.Label lblEstConsumptionTitle;
        internal System.Windows.Forms.Panel lineEstimatedConsumptionV;
        internal System.Windows.Forms.Panel lineEstimatedConsumptionH;
        internal System.Windows.Forms.Label lblBottlelifetime;
        internal System.Windows.Forms.Label lblPrinterMessages;
        internal System.Windows.Forms.Label lblProduccionDiaria;
        internal BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbBoxResolution;
        internal BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbTipoBotella;
        internal BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbModeloImpresora;
        internal System.Windows.Forms.Label lblPrinterInfoTitle;
        internal System.Windows.Forms.Label lblHorizontalResolution;
        internal System.Windows.Forms.Panel linePrinterInformationV;
        internal System.Windows.Forms.Panel linePrinterInformationH;
        internal System.Windows.Forms.Label lblTipoBotella;
        internal System.Windows.Forms.Label lblPrinterModel;
    }
}
