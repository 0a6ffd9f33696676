namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings.panelesDeConfiguracion
{
    partial class pnlCartridge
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlCartridge));
            this.lblWater = new System.Windows.Forms.Label();
            this.pnlWater = new System.Windows.Forms.Panel();
            this.picWater = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblSolvent = new System.Windows.Forms.Label();
            this.pnlSolvent = new System.Windows.Forms.Panel();
            this.picSolvent = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblUvi = new System.Windows.Forms.Label();
            this.pnlUvi = new System.Windows.Forms.Panel();
            this.picUvi = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblCustomize = new System.Windows.Forms.Label();
            this.pnlCustomize = new System.Windows.Forms.Panel();
            this.picCustomize = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panelValores = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblTitleCustomize = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFiringValueVoltage = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblFiringVoltage = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFiringValuePulseWidth = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtFiringValuePrewarming = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblFiringPulseWidth = new System.Windows.Forms.Label();
            this.txtFiringValueWarming = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblFiringPrewarming = new System.Windows.Forms.Label();
            this.lblFiringWarming = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSpit = new System.Windows.Forms.Label();
            this.picSpittingEnabled = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblVolumenTinta = new System.Windows.Forms.Label();
            this.prgVolumenTinta = new BRIRITOR.Editor.Control.NewProgressBar();
            this.lblSmartCardError = new System.Windows.Forms.Label();
            this.lblCurrentCartridgeExpiryDate = new System.Windows.Forms.Label();
            this.groupBoxCartucho = new System.Windows.Forms.GroupBox();
            this.txtValueInkValume = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtCurrentCartridgeProductionBatch = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtCurrentCartridgeExpiryDate = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtCurrentCartridgeInkType = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtCurrentCartridgeInkcolor = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblCurrentCartridgeInkColor = new System.Windows.Forms.Label();
            this.lblCurrentCartridgeInkType = new System.Windows.Forms.Label();
            this.lblInkVolume = new System.Windows.Forms.Label();
            this.lblCurrentCartridgeProductionBatch = new System.Windows.Forms.Label();
            this.pnlWater.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWater)).BeginInit();
            this.pnlSolvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSolvent)).BeginInit();
            this.pnlUvi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUvi)).BeginInit();
            this.pnlCustomize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCustomize)).BeginInit();
            this.panelValores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSpittingEnabled)).BeginInit();
            this.groupBoxCartucho.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblWater
            // 
            this.lblWater.AutoSize = true;
            this.lblWater.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWater.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblWater.Location = new System.Drawing.Point(74, 163);
            this.lblWater.Name = "lblWater";
            this.lblWater.Size = new System.Drawing.Size(43, 16);
            this.lblWater.TabIndex = 88;
            this.lblWater.Text = "Water";
            // 
            // pnlWater
            // 
            this.pnlWater.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlWater.Controls.Add(this.picWater);
            this.pnlWater.Location = new System.Drawing.Point(27, 10);
            this.pnlWater.Name = "pnlWater";
            this.pnlWater.Size = new System.Drawing.Size(152, 150);
            this.pnlWater.TabIndex = 87;
            // 
            // picWater
            // 
            this.picWater.BackColor = System.Drawing.Color.White;
            this.picWater.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cartuchoTJXAgua;
            this.picWater.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picWater.Location = new System.Drawing.Point(5, 5);
            this.picWater.Name = "picWater";
            this.picWater.Size = new System.Drawing.Size(139, 137);
            this.picWater.TabIndex = 70;
            this.picWater.TabStop = false;
            this.picWater.Click += new System.EventHandler(this.cambiarCartucho_Click);
            // 
            // lblSolvent
            // 
            this.lblSolvent.AutoSize = true;
            this.lblSolvent.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSolvent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblSolvent.Location = new System.Drawing.Point(248, 163);
            this.lblSolvent.Name = "lblSolvent";
            this.lblSolvent.Size = new System.Drawing.Size(50, 16);
            this.lblSolvent.TabIndex = 90;
            this.lblSolvent.Text = "Solvent";
            // 
            // pnlSolvent
            // 
            this.pnlSolvent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.pnlSolvent.Controls.Add(this.picSolvent);
            this.pnlSolvent.Location = new System.Drawing.Point(208, 10);
            this.pnlSolvent.Name = "pnlSolvent";
            this.pnlSolvent.Size = new System.Drawing.Size(152, 150);
            this.pnlSolvent.TabIndex = 89;
            // 
            // picSolvent
            // 
            this.picSolvent.BackColor = System.Drawing.Color.White;
            this.picSolvent.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cartuchoTJXSolvente;
            this.picSolvent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSolvent.Location = new System.Drawing.Point(5, 5);
            this.picSolvent.Name = "picSolvent";
            this.picSolvent.Size = new System.Drawing.Size(139, 137);
            this.picSolvent.TabIndex = 70;
            this.picSolvent.TabStop = false;
            this.picSolvent.Click += new System.EventHandler(this.cambiarCartucho_Click);
            // 
            // lblUvi
            // 
            this.lblUvi.AutoSize = true;
            this.lblUvi.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUvi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblUvi.Location = new System.Drawing.Point(448, 163);
            this.lblUvi.Name = "lblUvi";
            this.lblUvi.Size = new System.Drawing.Size(29, 16);
            this.lblUvi.TabIndex = 92;
            this.lblUvi.Text = "UVI";
            // 
            // pnlUvi
            // 
            this.pnlUvi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlUvi.Controls.Add(this.picUvi);
            this.pnlUvi.Location = new System.Drawing.Point(389, 10);
            this.pnlUvi.Name = "pnlUvi";
            this.pnlUvi.Size = new System.Drawing.Size(152, 150);
            this.pnlUvi.TabIndex = 91;
            // 
            // picUvi
            // 
            this.picUvi.BackColor = System.Drawing.Color.White;
            this.picUvi.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cartuchoTJXUVI;
            this.picUvi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picUvi.Location = new System.Drawing.Point(5, 5);
            this.picUvi.Name = "picUvi";
            this.picUvi.Size = new System.Drawing.Size(139, 137);
            this.picUvi.TabIndex = 70;
            this.picUvi.TabStop = false;
            this.picUvi.Click += new System.EventHandler(this.cambiarCartucho_Click);
            // 
            // lblCustomize
            // 
            this.lblCustomize.AutoSize = true;
            this.lblCustomize.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblCustomize.Location = new System.Drawing.Point(617, 163);
            this.lblCustomize.Name = "lblCustomize";
            this.lblCustomize.Size = new System.Drawing.Size(70, 16);
            this.lblCustomize.TabIndex = 94;
            this.lblCustomize.Text = "Customize";
            // 
            // pnlCustomize
            // 
            this.pnlCustomize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlCustomize.Controls.Add(this.picCustomize);
            this.pnlCustomize.Location = new System.Drawing.Point(570, 10);
            this.pnlCustomize.Name = "pnlCustomize";
            this.pnlCustomize.Size = new System.Drawing.Size(152, 150);
            this.pnlCustomize.TabIndex = 93;
            // 
            // picCustomize
            // 
            this.picCustomize.BackColor = System.Drawing.Color.White;
            this.picCustomize.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cartuchoTIJ2;
            this.picCustomize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCustomize.Location = new System.Drawing.Point(5, 5);
            this.picCustomize.Name = "picCustomize";
            this.picCustomize.Size = new System.Drawing.Size(139, 137);
            this.picCustomize.TabIndex = 70;
            this.picCustomize.TabStop = false;
            this.picCustomize.Click += new System.EventHandler(this.cambiarCartucho_Click);
            // 
            // panelValores
            // 
            this.panelValores.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelValores.Controls.Add(this.panel3);
            this.panelValores.Controls.Add(this.lblTitleCustomize);
            this.panelValores.Controls.Add(this.label4);
            this.panelValores.Controls.Add(this.label3);
            this.panelValores.Controls.Add(this.txtFiringValueVoltage);
            this.panelValores.Controls.Add(this.lblFiringVoltage);
            this.panelValores.Controls.Add(this.label2);
            this.panelValores.Controls.Add(this.txtFiringValuePulseWidth);
            this.panelValores.Controls.Add(this.txtFiringValuePrewarming);
            this.panelValores.Controls.Add(this.lblFiringPulseWidth);
            this.panelValores.Controls.Add(this.txtFiringValueWarming);
            this.panelValores.Controls.Add(this.lblFiringPrewarming);
            this.panelValores.Controls.Add(this.lblFiringWarming);
            this.panelValores.Controls.Add(this.label1);
            this.panelValores.Location = new System.Drawing.Point(10, 182);
            this.panelValores.Name = "panelValores";
            this.panelValores.Size = new System.Drawing.Size(480, 182);
            this.panelValores.TabIndex = 107;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.panel3.Location = new System.Drawing.Point(26, 25);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(444, 1);
            this.panel3.TabIndex = 120;
            // 
            // lblTitleCustomize
            // 
            this.lblTitleCustomize.AutoSize = true;
            this.lblTitleCustomize.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleCustomize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTitleCustomize.Location = new System.Drawing.Point(17, 4);
            this.lblTitleCustomize.Name = "lblTitleCustomize";
            this.lblTitleCustomize.Size = new System.Drawing.Size(91, 19);
            this.lblTitleCustomize.TabIndex = 119;
            this.lblTitleCustomize.Text = "Customize";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.label4.Location = new System.Drawing.Point(424, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 18);
            this.label4.TabIndex = 118;
            this.label4.Text = "mV.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.label3.Location = new System.Drawing.Point(424, 127);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 18);
            this.label3.TabIndex = 117;
            this.label3.Text = "ns.";
            // 
            // txtFiringValueVoltage
            // 
            this.txtFiringValueVoltage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFiringValueVoltage.Location = new System.Drawing.Point(130, 28);
            this.txtFiringValueVoltage.Name = "txtFiringValueVoltage";
            this.txtFiringValueVoltage.Size = new System.Drawing.Size(279, 26);
            this.txtFiringValueVoltage.TabIndex = 116;
            this.txtFiringValueVoltage.TextChanged += new System.EventHandler(this.CambiarValoresCartucho_TextChanged);
            this.txtFiringValueVoltage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // lblFiringVoltage
            // 
            this.lblFiringVoltage.AutoSize = true;
            this.lblFiringVoltage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFiringVoltage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblFiringVoltage.Location = new System.Drawing.Point(21, 31);
            this.lblFiringVoltage.Name = "lblFiringVoltage";
            this.lblFiringVoltage.Size = new System.Drawing.Size(65, 18);
            this.lblFiringVoltage.TabIndex = 114;
            this.lblFiringVoltage.Text = "Voltage:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.label2.Location = new System.Drawing.Point(424, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 18);
            this.label2.TabIndex = 112;
            this.label2.Text = "ns.";
            // 
            // txtFiringValuePulseWidth
            // 
            this.txtFiringValuePulseWidth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFiringValuePulseWidth.Location = new System.Drawing.Point(130, 60);
            this.txtFiringValuePulseWidth.Name = "txtFiringValuePulseWidth";
            this.txtFiringValuePulseWidth.Size = new System.Drawing.Size(279, 26);
            this.txtFiringValuePulseWidth.TabIndex = 110;
            this.txtFiringValuePulseWidth.TextChanged += new System.EventHandler(this.CambiarValoresCartucho_TextChanged);
            this.txtFiringValuePulseWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // txtFiringValuePrewarming
            // 
            this.txtFiringValuePrewarming.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFiringValuePrewarming.Location = new System.Drawing.Point(130, 124);
            this.txtFiringValuePrewarming.Name = "txtFiringValuePrewarming";
            this.txtFiringValuePrewarming.Size = new System.Drawing.Size(279, 26);
            this.txtFiringValuePrewarming.TabIndex = 115;
            this.txtFiringValuePrewarming.TextChanged += new System.EventHandler(this.CambiarValoresCartucho_TextChanged);
            this.txtFiringValuePrewarming.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // lblFiringPulseWidth
            // 
            this.lblFiringPulseWidth.AutoSize = true;
            this.lblFiringPulseWidth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFiringPulseWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblFiringPulseWidth.Location = new System.Drawing.Point(21, 63);
            this.lblFiringPulseWidth.Name = "lblFiringPulseWidth";
            this.lblFiringPulseWidth.Size = new System.Drawing.Size(91, 18);
            this.lblFiringPulseWidth.TabIndex = 108;
            this.lblFiringPulseWidth.Text = "Pulse width:";
            // 
            // txtFiringValueWarming
            // 
            this.txtFiringValueWarming.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFiringValueWarming.Location = new System.Drawing.Point(130, 92);
            this.txtFiringValueWarming.Name = "txtFiringValueWarming";
            this.txtFiringValueWarming.Size = new System.Drawing.Size(279, 26);
            this.txtFiringValueWarming.TabIndex = 109;
            this.txtFiringValueWarming.TextChanged += new System.EventHandler(this.CambiarValoresCartucho_TextChanged);
            this.txtFiringValueWarming.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // lblFiringPrewarming
            // 
            this.lblFiringPrewarming.AutoSize = true;
            this.lblFiringPrewarming.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFiringPrewarming.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblFiringPrewarming.Location = new System.Drawing.Point(21, 127);
            this.lblFiringPrewarming.Name = "lblFiringPrewarming";
            this.lblFiringPrewarming.Size = new System.Drawing.Size(96, 18);
            this.lblFiringPrewarming.TabIndex = 113;
            this.lblFiringPrewarming.Text = "Prewarming:";
            // 
            // lblFiringWarming
            // 
            this.lblFiringWarming.AutoSize = true;
            this.lblFiringWarming.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFiringWarming.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblFiringWarming.Location = new System.Drawing.Point(21, 95);
            this.lblFiringWarming.Name = "lblFiringWarming";
            this.lblFiringWarming.Size = new System.Drawing.Size(74, 18);
            this.lblFiringWarming.TabIndex = 107;
            this.lblFiringWarming.Text = "Warming:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.label1.Location = new System.Drawing.Point(424, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 18);
            this.label1.TabIndex = 111;
            this.label1.Text = "mV.";
            // 
            // lblSpit
            // 
            this.lblSpit.AutoSize = true;
            this.lblSpit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblSpit.Location = new System.Drawing.Point(496, 192);
            this.lblSpit.Name = "lblSpit";
            this.lblSpit.Size = new System.Drawing.Size(65, 18);
            this.lblSpit.TabIndex = 109;
            this.lblSpit.Text = "Spitting:";
            // 
            // picSpittingEnabled
            // 
            this.picSpittingEnabled.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picSpittingEnabled.BackgroundImage")));
            this.picSpittingEnabled.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSpittingEnabled.Location = new System.Drawing.Point(674, 182);
            this.picSpittingEnabled.Name = "picSpittingEnabled";
            this.picSpittingEnabled.Size = new System.Drawing.Size(56, 32);
            this.picSpittingEnabled.TabIndex = 110;
            this.picSpittingEnabled.TabStop = false;
            this.picSpittingEnabled.Click += new System.EventHandler(this.picSpittingEnabled_Click);
            // 
            // lblVolumenTinta
            // 
            this.lblVolumenTinta.Location = new System.Drawing.Point(496, 372);
            this.lblVolumenTinta.Name = "lblVolumenTinta";
            this.lblVolumenTinta.Size = new System.Drawing.Size(244, 23);
            this.lblVolumenTinta.TabIndex = 112;
            this.lblVolumenTinta.Text = "65%";
            this.lblVolumenTinta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // prgVolumenTinta
            // 
            this.prgVolumenTinta.Location = new System.Drawing.Point(10, 399);
            this.prgVolumenTinta.Name = "prgVolumenTinta";
            this.prgVolumenTinta.Size = new System.Drawing.Size(735, 23);
            this.prgVolumenTinta.TabIndex = 113;
            // 
            // lblSmartCardError
            // 
            this.lblSmartCardError.BackColor = System.Drawing.Color.Maroon;
            this.lblSmartCardError.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSmartCardError.ForeColor = System.Drawing.Color.White;
            this.lblSmartCardError.Location = new System.Drawing.Point(7, 367);
            this.lblSmartCardError.Name = "lblSmartCardError";
            this.lblSmartCardError.Size = new System.Drawing.Size(694, 28);
            this.lblSmartCardError.TabIndex = 114;
            this.lblSmartCardError.Text = "SMART CARD ERROR";
            this.lblSmartCardError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSmartCardError.Visible = false;
            // 
            // lblCurrentCartridgeExpiryDate
            // 
            this.lblCurrentCartridgeExpiryDate.AutoSize = true;
            this.lblCurrentCartridgeExpiryDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgeExpiryDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgeExpiryDate.Location = new System.Drawing.Point(5, 43);
            this.lblCurrentCartridgeExpiryDate.Name = "lblCurrentCartridgeExpiryDate";
            this.lblCurrentCartridgeExpiryDate.Size = new System.Drawing.Size(64, 14);
            this.lblCurrentCartridgeExpiryDate.TabIndex = 180;
            this.lblCurrentCartridgeExpiryDate.Text = "Expiry date ";
            // 
            // groupBoxCartucho
            // 
            this.groupBoxCartucho.Controls.Add(this.txtValueInkValume);
            this.groupBoxCartucho.Controls.Add(this.txtCurrentCartridgeProductionBatch);
            this.groupBoxCartucho.Controls.Add(this.txtCurrentCartridgeExpiryDate);
            this.groupBoxCartucho.Controls.Add(this.txtCurrentCartridgeInkType);
            this.groupBoxCartucho.Controls.Add(this.txtCurrentCartridgeInkcolor);
            this.groupBoxCartucho.Controls.Add(this.lblCurrentCartridgeInkColor);
            this.groupBoxCartucho.Controls.Add(this.lblCurrentCartridgeInkType);
            this.groupBoxCartucho.Controls.Add(this.lblInkVolume);
            this.groupBoxCartucho.Controls.Add(this.lblCurrentCartridgeProductionBatch);
            this.groupBoxCartucho.Controls.Add(this.lblCurrentCartridgeExpiryDate);
            this.groupBoxCartucho.Location = new System.Drawing.Point(493, 236);
            this.groupBoxCartucho.Name = "groupBoxCartucho";
            this.groupBoxCartucho.Size = new System.Drawing.Size(237, 128);
            this.groupBoxCartucho.TabIndex = 181;
            this.groupBoxCartucho.TabStop = false;
            this.groupBoxCartucho.Text = "dates";
            // 
            // txtValueInkValume
            // 
            this.txtValueInkValume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.txtValueInkValume.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValueInkValume.Enabled = false;
            this.txtValueInkValume.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueInkValume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtValueInkValume.Location = new System.Drawing.Point(104, 65);
            this.txtValueInkValume.Name = "txtValueInkValume";
            this.txtValueInkValume.Size = new System.Drawing.Size(127, 13);
            this.txtValueInkValume.TabIndex = 225;
            this.txtValueInkValume.Text = "-";
            this.txtValueInkValume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCurrentCartridgeProductionBatch
            // 
            this.txtCurrentCartridgeProductionBatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.txtCurrentCartridgeProductionBatch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCurrentCartridgeProductionBatch.Enabled = false;
            this.txtCurrentCartridgeProductionBatch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgeProductionBatch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtCurrentCartridgeProductionBatch.Location = new System.Drawing.Point(104, 23);
            this.txtCurrentCartridgeProductionBatch.Name = "txtCurrentCartridgeProductionBatch";
            this.txtCurrentCartridgeProductionBatch.Size = new System.Drawing.Size(127, 13);
            this.txtCurrentCartridgeProductionBatch.TabIndex = 220;
            this.txtCurrentCartridgeProductionBatch.Text = "-";
            this.txtCurrentCartridgeProductionBatch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCurrentCartridgeExpiryDate
            // 
            this.txtCurrentCartridgeExpiryDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.txtCurrentCartridgeExpiryDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCurrentCartridgeExpiryDate.Enabled = false;
            this.txtCurrentCartridgeExpiryDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgeExpiryDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtCurrentCartridgeExpiryDate.Location = new System.Drawing.Point(104, 44);
            this.txtCurrentCartridgeExpiryDate.Name = "txtCurrentCartridgeExpiryDate";
            this.txtCurrentCartridgeExpiryDate.Size = new System.Drawing.Size(127, 13);
            this.txtCurrentCartridgeExpiryDate.TabIndex = 219;
            this.txtCurrentCartridgeExpiryDate.Text = "-";
            this.txtCurrentCartridgeExpiryDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCurrentCartridgeInkType
            // 
            this.txtCurrentCartridgeInkType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.txtCurrentCartridgeInkType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCurrentCartridgeInkType.Enabled = false;
            this.txtCurrentCartridgeInkType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgeInkType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtCurrentCartridgeInkType.Location = new System.Drawing.Point(104, 86);
            this.txtCurrentCartridgeInkType.Name = "txtCurrentCartridgeInkType";
            this.txtCurrentCartridgeInkType.Size = new System.Drawing.Size(127, 13);
            this.txtCurrentCartridgeInkType.TabIndex = 224;
            this.txtCurrentCartridgeInkType.Text = "-";
            this.txtCurrentCartridgeInkType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCurrentCartridgeInkcolor
            // 
            this.txtCurrentCartridgeInkcolor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.txtCurrentCartridgeInkcolor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCurrentCartridgeInkcolor.Enabled = false;
            this.txtCurrentCartridgeInkcolor.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgeInkcolor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtCurrentCartridgeInkcolor.Location = new System.Drawing.Point(104, 107);
            this.txtCurrentCartridgeInkcolor.Name = "txtCurrentCartridgeInkcolor";
            this.txtCurrentCartridgeInkcolor.Size = new System.Drawing.Size(127, 13);
            this.txtCurrentCartridgeInkcolor.TabIndex = 221;
            this.txtCurrentCartridgeInkcolor.Text = "-";
            this.txtCurrentCartridgeInkcolor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCurrentCartridgeInkColor
            // 
            this.lblCurrentCartridgeInkColor.AutoSize = true;
            this.lblCurrentCartridgeInkColor.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgeInkColor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgeInkColor.Location = new System.Drawing.Point(5, 106);
            this.lblCurrentCartridgeInkColor.Name = "lblCurrentCartridgeInkColor";
            this.lblCurrentCartridgeInkColor.Size = new System.Drawing.Size(48, 14);
            this.lblCurrentCartridgeInkColor.TabIndex = 217;
            this.lblCurrentCartridgeInkColor.Text = "Ink Color";
            // 
            // lblCurrentCartridgeInkType
            // 
            this.lblCurrentCartridgeInkType.AutoSize = true;
            this.lblCurrentCartridgeInkType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgeInkType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgeInkType.Location = new System.Drawing.Point(5, 85);
            this.lblCurrentCartridgeInkType.Name = "lblCurrentCartridgeInkType";
            this.lblCurrentCartridgeInkType.Size = new System.Drawing.Size(49, 14);
            this.lblCurrentCartridgeInkType.TabIndex = 216;
            this.lblCurrentCartridgeInkType.Text = "Ink Type ";
            // 
            // lblInkVolume
            // 
            this.lblInkVolume.AutoSize = true;
            this.lblInkVolume.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInkVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblInkVolume.Location = new System.Drawing.Point(5, 64);
            this.lblInkVolume.Name = "lblInkVolume";
            this.lblInkVolume.Size = new System.Drawing.Size(58, 14);
            this.lblInkVolume.TabIndex = 211;
            this.lblInkVolume.Text = "Ink Volume";
            // 
            // lblCurrentCartridgeProductionBatch
            // 
            this.lblCurrentCartridgeProductionBatch.AutoSize = true;
            this.lblCurrentCartridgeProductionBatch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgeProductionBatch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgeProductionBatch.Location = new System.Drawing.Point(5, 22);
            this.lblCurrentCartridgeProductionBatch.Name = "lblCurrentCartridgeProductionBatch";
            this.lblCurrentCartridgeProductionBatch.Size = new System.Drawing.Size(88, 14);
            this.lblCurrentCartridgeProductionBatch.TabIndex = 187;
            this.lblCurrentCartridgeProductionBatch.Text = "Production batch";
            // 
            // pnlCartridge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.Controls.Add(this.groupBoxCartucho);
            this.Controls.Add(this.lblSmartCardError);
            this.Controls.Add(this.prgVolumenTinta);
            this.Controls.Add(this.lblVolumenTinta);
            this.Controls.Add(this.picSpittingEnabled);
            this.Controls.Add(this.lblSpit);
            this.Controls.Add(this.panelValores);
            this.Controls.Add(this.lblCustomize);
            this.Controls.Add(this.pnlCustomize);
            this.Controls.Add(this.lblUvi);
            this.Controls.Add(this.pnlUvi);
            this.Controls.Add(this.lblSolvent);
            this.Controls.Add(this.pnlSolvent);
            this.Controls.Add(this.lblWater);
            this.Controls.Add(this.pnlWater);
            this.Name = "pnlCartridge";
            this.Size = new System.Drawing.Size(772, 480);
            this.Load += new System.EventHandler(this.pnlCartridge_Load);
            this.pnlWater.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWater)).EndInit();
            this.pnlSolvent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSolvent)).EndInit();
            this.pnlUvi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picUvi)).EndInit();
            this.pnlCustomize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCustomize)).EndInit();
            this.panelValores.ResumeLayout(false);
            this.panelValores.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSpittingEnabled)).EndInit();
            this.groupBoxCartucho.ResumeLayout(false);
            this.groupBoxCartucho.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblWater;
        private System.Windows.Forms.Panel pnlWater;
        private System.Windows.Forms.PictureBox picWater;
        private System.Windows.Forms.Label lblSolvent;
        private System.Windows.Forms.Panel pnlSolvent;
        private System.Windows.Forms.PictureBox picSolvent;
        private System.Windows.Forms.Label lblUvi;
        private System.Windows.Forms.Panel pnlUvi;
        private System.Windows.Forms.PictureBox picUvi;
        private System.Windows.Forms.Label lblCustomize;
        private System.Windows.Forms.Panel pnlCustomize;
        private System.Windows.Forms.PictureBox picCustomize;
        private System.Windows.Forms.Panel panelValores;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblTitleCustomize;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Editor.Control.ColoresTextBox.TextBoxCustomize txtFiringValueVoltage;
        private System.Windows.Forms.Label lblFiringVoltage;
        private Editor.Control.ColoresTextBox.TextBoxCustomize txtFiringValuePrewarming;
        private System.Windows.Forms.Label lblFiringPrewarming;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Editor.Control.ColoresTextBox.TextBoxCustomize txtFiringValueWarming;
        private Editor.Control.ColoresTextBox.TextBoxCustomize txtFiringValuePulseWidth;
        private System.Windows.Forms.Label lblFiringPulseWidth;
        private System.Windows.Forms.Label lblFiringWarming;
        private System.Windows.Forms.Label lblSpit;
        private System.Windows.Forms.PictureBox picSpittingEnabled;
        private System.Windows.Forms.Label lblVolumenTinta;
        private Editor.Control.NewProgressBar prgVolumenTinta;
        private System.Windows.Forms.Label lblSmartCardError;
        private System.Windows.Forms.Label lblCurrentCartridgeExpiryDate;
        private System.Windows.Forms.GroupBox groupBoxCartucho;
        private System.Windows.Forms.Label lblCurrentCartridgeProductionBatch;
        private Editor.Control.ColoresTextBox.TextBoxCustomize txtValueInkValume;
        private Editor.Control.ColoresTextBox.TextBoxCustomize txtCurrentCartridgeProductionBatch;
        private Editor.Control.ColoresTextBox.TextBoxCustomize txtCurrentCartridgeExpiryDate;
        private Editor.Control.ColoresTextBox.TextBoxCustomize txtCurrentCartridgeInkcolor;
        private Editor.Control.ColoresTextBox.TextBoxCustomize txtCurrentCartridgeInkType;
        private System.Windows.Forms.Label lblInkVolume;
        private System.Windows.Forms.Label lblCurrentCartridgeInkType;
        private System.Windows.Forms.Label lblCurrentCartridgeInkColor;
    }
}
