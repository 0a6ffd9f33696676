namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings.panelesDeConfiguracion
{
    partial class pnlLine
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
            this.lblCellYBaseTimePeriod = new System.Windows.Forms.Label();
            this.lblCellYBaseTimeContinuousDistance = new System.Windows.Forms.Label();
            this.lblCellYBaseTimeEncoder = new System.Windows.Forms.Label();
            this.lblCellYBaseTimeLenghtEncoder = new System.Windows.Forms.Label();
            this.lblCellYBaseTimePulsesEncoder = new System.Windows.Forms.Label();
            this.pnlFotocelula = new System.Windows.Forms.Panel();
            this.picFotocelula = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlTiempo = new System.Windows.Forms.Panel();
            this.picTiempo = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlDistancia = new System.Windows.Forms.Panel();
            this.picDistance = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblCellYBaseTimePrintType = new System.Windows.Forms.Label();
            this.picEncoderEnabled = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblCellYBaseTimeSpeed = new System.Windows.Forms.Label();
            this.lblCellYBaseTimePrintDelay = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCellYBaseTimeValueDelay = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtCellYBaseTimeValueSpeed = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtCellYBaseTimeValuePulsesEncoder = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtCellYBaseTimeValueLenghtEncoder = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtCellYBaseTimeValueContinuousDistance = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtCellYBaseTimeValueContinuousPeriod = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.pnlFotocelula.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFotocelula)).BeginInit();
            this.pnlTiempo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTiempo)).BeginInit();
            this.pnlDistancia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEncoderEnabled)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCellYBaseTimePeriod
            // 
            this.lblCellYBaseTimePeriod.AutoSize = true;
            this.lblCellYBaseTimePeriod.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCellYBaseTimePeriod.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblCellYBaseTimePeriod.Location = new System.Drawing.Point(27, 171);
            this.lblCellYBaseTimePeriod.Name = "lblCellYBaseTimePeriod";
            this.lblCellYBaseTimePeriod.Size = new System.Drawing.Size(139, 18);
            this.lblCellYBaseTimePeriod.TabIndex = 71;
            this.lblCellYBaseTimePeriod.Text = "Continuous period:";
            // 
            // lblCellYBaseTimeContinuousDistance
            // 
            this.lblCellYBaseTimeContinuousDistance.AutoSize = true;
            this.lblCellYBaseTimeContinuousDistance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCellYBaseTimeContinuousDistance.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblCellYBaseTimeContinuousDistance.Location = new System.Drawing.Point(27, 203);
            this.lblCellYBaseTimeContinuousDistance.Name = "lblCellYBaseTimeContinuousDistance";
            this.lblCellYBaseTimeContinuousDistance.Size = new System.Drawing.Size(153, 18);
            this.lblCellYBaseTimeContinuousDistance.TabIndex = 72;
            this.lblCellYBaseTimeContinuousDistance.Text = "Continuous distance:";
            // 
            // lblCellYBaseTimeEncoder
            // 
            this.lblCellYBaseTimeEncoder.AutoSize = true;
            this.lblCellYBaseTimeEncoder.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCellYBaseTimeEncoder.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblCellYBaseTimeEncoder.Location = new System.Drawing.Point(27, 238);
            this.lblCellYBaseTimeEncoder.Name = "lblCellYBaseTimeEncoder";
            this.lblCellYBaseTimeEncoder.Size = new System.Drawing.Size(71, 18);
            this.lblCellYBaseTimeEncoder.TabIndex = 73;
            this.lblCellYBaseTimeEncoder.Text = "Encoder:";
            // 
            // lblCellYBaseTimeLenghtEncoder
            // 
            this.lblCellYBaseTimeLenghtEncoder.AutoSize = true;
            this.lblCellYBaseTimeLenghtEncoder.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCellYBaseTimeLenghtEncoder.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblCellYBaseTimeLenghtEncoder.Location = new System.Drawing.Point(27, 273);
            this.lblCellYBaseTimeLenghtEncoder.Name = "lblCellYBaseTimeLenghtEncoder";
            this.lblCellYBaseTimeLenghtEncoder.Size = new System.Drawing.Size(120, 18);
            this.lblCellYBaseTimeLenghtEncoder.TabIndex = 74;
            this.lblCellYBaseTimeLenghtEncoder.Text = "Lenght encoder:";
            this.lblCellYBaseTimeLenghtEncoder.Visible = false;
            // 
            // lblCellYBaseTimePulsesEncoder
            // 
            this.lblCellYBaseTimePulsesEncoder.AutoSize = true;
            this.lblCellYBaseTimePulsesEncoder.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCellYBaseTimePulsesEncoder.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblCellYBaseTimePulsesEncoder.Location = new System.Drawing.Point(27, 305);
            this.lblCellYBaseTimePulsesEncoder.Name = "lblCellYBaseTimePulsesEncoder";
            this.lblCellYBaseTimePulsesEncoder.Size = new System.Drawing.Size(120, 18);
            this.lblCellYBaseTimePulsesEncoder.TabIndex = 75;
            this.lblCellYBaseTimePulsesEncoder.Text = "Pulses encoder:";
            this.lblCellYBaseTimePulsesEncoder.Visible = false;
            // 
            // pnlFotocelula
            // 
            this.pnlFotocelula.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlFotocelula.Controls.Add(this.picFotocelula);
            this.pnlFotocelula.Location = new System.Drawing.Point(390, 10);
            this.pnlFotocelula.Name = "pnlFotocelula";
            this.pnlFotocelula.Size = new System.Drawing.Size(116, 83);
            this.pnlFotocelula.TabIndex = 88;
            // 
            // picFotocelula
            // 
            this.picFotocelula.BackColor = System.Drawing.SystemColors.Control;
            this.picFotocelula.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.fotocelula;
            this.picFotocelula.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picFotocelula.Location = new System.Drawing.Point(5, 5);
            this.picFotocelula.Name = "picFotocelula";
            this.picFotocelula.Size = new System.Drawing.Size(105, 72);
            this.picFotocelula.TabIndex = 71;
            this.picFotocelula.TabStop = false;
            this.picFotocelula.Click += new System.EventHandler(this.picFotocelula_Click);
            // 
            // pnlTiempo
            // 
            this.pnlTiempo.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlTiempo.Controls.Add(this.picTiempo);
            this.pnlTiempo.Location = new System.Drawing.Point(512, 10);
            this.pnlTiempo.Name = "pnlTiempo";
            this.pnlTiempo.Size = new System.Drawing.Size(116, 83);
            this.pnlTiempo.TabIndex = 89;
            // 
            // picTiempo
            // 
            this.picTiempo.BackColor = System.Drawing.SystemColors.Control;
            this.picTiempo.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.reloj;
            this.picTiempo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picTiempo.Location = new System.Drawing.Point(5, 5);
            this.picTiempo.Name = "picTiempo";
            this.picTiempo.Size = new System.Drawing.Size(105, 72);
            this.picTiempo.TabIndex = 71;
            this.picTiempo.TabStop = false;
            this.picTiempo.Click += new System.EventHandler(this.picTiempo_Click);
            // 
            // pnlDistancia
            // 
            this.pnlDistancia.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlDistancia.Controls.Add(this.picDistance);
            this.pnlDistancia.Location = new System.Drawing.Point(634, 10);
            this.pnlDistancia.Name = "pnlDistancia";
            this.pnlDistancia.Size = new System.Drawing.Size(116, 83);
            this.pnlDistancia.TabIndex = 90;
            // 
            // picDistance
            // 
            this.picDistance.BackColor = System.Drawing.SystemColors.Control;
            this.picDistance.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.distancia;
            this.picDistance.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picDistance.Location = new System.Drawing.Point(5, 5);
            this.picDistance.Name = "picDistance";
            this.picDistance.Size = new System.Drawing.Size(105, 72);
            this.picDistance.TabIndex = 71;
            this.picDistance.TabStop = false;
            this.picDistance.Click += new System.EventHandler(this.picDistance_Click);
            // 
            // lblCellYBaseTimePrintType
            // 
            this.lblCellYBaseTimePrintType.AutoSize = true;
            this.lblCellYBaseTimePrintType.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCellYBaseTimePrintType.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblCellYBaseTimePrintType.Location = new System.Drawing.Point(27, 48);
            this.lblCellYBaseTimePrintType.Name = "lblCellYBaseTimePrintType";
            this.lblCellYBaseTimePrintType.Size = new System.Drawing.Size(77, 18);
            this.lblCellYBaseTimePrintType.TabIndex = 91;
            this.lblCellYBaseTimePrintType.Text = "Print type:";
            // 
            // picEncoderEnabled
            // 
            this.picEncoderEnabled.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picEncoderEnabled.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picEncoderEnabled.Location = new System.Drawing.Point(390, 231);
            this.picEncoderEnabled.Name = "picEncoderEnabled";
            this.picEncoderEnabled.Size = new System.Drawing.Size(56, 32);
            this.picEncoderEnabled.TabIndex = 80;
            this.picEncoderEnabled.TabStop = false;
            this.picEncoderEnabled.Click += new System.EventHandler(this.picEncoderEnabled_Click);
            // 
            // lblCellYBaseTimeSpeed
            // 
            this.lblCellYBaseTimeSpeed.AutoSize = true;
            this.lblCellYBaseTimeSpeed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCellYBaseTimeSpeed.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblCellYBaseTimeSpeed.Location = new System.Drawing.Point(27, 138);
            this.lblCellYBaseTimeSpeed.Name = "lblCellYBaseTimeSpeed";
            this.lblCellYBaseTimeSpeed.Size = new System.Drawing.Size(92, 18);
            this.lblCellYBaseTimeSpeed.TabIndex = 94;
            this.lblCellYBaseTimeSpeed.Text = "Print speed:";
            // 
            // lblCellYBaseTimePrintDelay
            // 
            this.lblCellYBaseTimePrintDelay.AutoSize = true;
            this.lblCellYBaseTimePrintDelay.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCellYBaseTimePrintDelay.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblCellYBaseTimePrintDelay.Location = new System.Drawing.Point(27, 106);
            this.lblCellYBaseTimePrintDelay.Name = "lblCellYBaseTimePrintDelay";
            this.lblCellYBaseTimePrintDelay.Size = new System.Drawing.Size(52, 18);
            this.lblCellYBaseTimePrintDelay.TabIndex = 111;
            this.lblCellYBaseTimePrintDelay.Text = "Delay:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(571, 147);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 14);
            this.label6.TabIndex = 159;
            this.label6.Text = ".m/min";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(571, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 14);
            this.label5.TabIndex = 160;
            this.label5.Text = ".mm";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(571, 179);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 14);
            this.label1.TabIndex = 161;
            this.label1.Text = ".ms";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(571, 211);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 14);
            this.label2.TabIndex = 162;
            this.label2.Text = ".mm";
            // 
            // txtCellYBaseTimeValueDelay
            // 
            this.txtCellYBaseTimeValueDelay.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCellYBaseTimeValueDelay.Location = new System.Drawing.Point(390, 103);
            this.txtCellYBaseTimeValueDelay.Name = "txtCellYBaseTimeValueDelay";
            this.txtCellYBaseTimeValueDelay.Size = new System.Drawing.Size(175, 26);
            this.txtCellYBaseTimeValueDelay.TabIndex = 110;
            this.txtCellYBaseTimeValueDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // txtCellYBaseTimeValueSpeed
            // 
            this.txtCellYBaseTimeValueSpeed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCellYBaseTimeValueSpeed.Location = new System.Drawing.Point(390, 135);
            this.txtCellYBaseTimeValueSpeed.Name = "txtCellYBaseTimeValueSpeed";
            this.txtCellYBaseTimeValueSpeed.Size = new System.Drawing.Size(175, 26);
            this.txtCellYBaseTimeValueSpeed.TabIndex = 93;
            this.txtCellYBaseTimeValueSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // txtCellYBaseTimeValuePulsesEncoder
            // 
            this.txtCellYBaseTimeValuePulsesEncoder.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCellYBaseTimeValuePulsesEncoder.Location = new System.Drawing.Point(390, 301);
            this.txtCellYBaseTimeValuePulsesEncoder.Name = "txtCellYBaseTimeValuePulsesEncoder";
            this.txtCellYBaseTimeValuePulsesEncoder.Size = new System.Drawing.Size(175, 26);
            this.txtCellYBaseTimeValuePulsesEncoder.TabIndex = 79;
            this.txtCellYBaseTimeValuePulsesEncoder.Visible = false;
            this.txtCellYBaseTimeValuePulsesEncoder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // txtCellYBaseTimeValueLenghtEncoder
            // 
            this.txtCellYBaseTimeValueLenghtEncoder.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCellYBaseTimeValueLenghtEncoder.Location = new System.Drawing.Point(390, 269);
            this.txtCellYBaseTimeValueLenghtEncoder.Name = "txtCellYBaseTimeValueLenghtEncoder";
            this.txtCellYBaseTimeValueLenghtEncoder.Size = new System.Drawing.Size(175, 26);
            this.txtCellYBaseTimeValueLenghtEncoder.TabIndex = 78;
            this.txtCellYBaseTimeValueLenghtEncoder.Visible = false;
            this.txtCellYBaseTimeValueLenghtEncoder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // txtCellYBaseTimeValueContinuousDistance
            // 
            this.txtCellYBaseTimeValueContinuousDistance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCellYBaseTimeValueContinuousDistance.Location = new System.Drawing.Point(390, 199);
            this.txtCellYBaseTimeValueContinuousDistance.Name = "txtCellYBaseTimeValueContinuousDistance";
            this.txtCellYBaseTimeValueContinuousDistance.Size = new System.Drawing.Size(175, 26);
            this.txtCellYBaseTimeValueContinuousDistance.TabIndex = 77;
            this.txtCellYBaseTimeValueContinuousDistance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // txtCellYBaseTimeValueContinuousPeriod
            // 
            this.txtCellYBaseTimeValueContinuousPeriod.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCellYBaseTimeValueContinuousPeriod.Location = new System.Drawing.Point(390, 167);
            this.txtCellYBaseTimeValueContinuousPeriod.Name = "txtCellYBaseTimeValueContinuousPeriod";
            this.txtCellYBaseTimeValueContinuousPeriod.Size = new System.Drawing.Size(175, 26);
            this.txtCellYBaseTimeValueContinuousPeriod.TabIndex = 76;
            this.txtCellYBaseTimeValueContinuousPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // pnlLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblCellYBaseTimePrintDelay);
            this.Controls.Add(this.txtCellYBaseTimeValueDelay);
            this.Controls.Add(this.lblCellYBaseTimeSpeed);
            this.Controls.Add(this.txtCellYBaseTimeValueSpeed);
            this.Controls.Add(this.lblCellYBaseTimePrintType);
            this.Controls.Add(this.pnlDistancia);
            this.Controls.Add(this.pnlTiempo);
            this.Controls.Add(this.pnlFotocelula);
            this.Controls.Add(this.picEncoderEnabled);
            this.Controls.Add(this.txtCellYBaseTimeValuePulsesEncoder);
            this.Controls.Add(this.txtCellYBaseTimeValueLenghtEncoder);
            this.Controls.Add(this.txtCellYBaseTimeValueContinuousDistance);
            this.Controls.Add(this.txtCellYBaseTimeValueContinuousPeriod);
            this.Controls.Add(this.lblCellYBaseTimePeriod);
            this.Controls.Add(this.lblCellYBaseTimeContinuousDistance);
            this.Controls.Add(this.lblCellYBaseTimeEncoder);
            this.Controls.Add(this.lblCellYBaseTimeLenghtEncoder);
            this.Controls.Add(this.lblCellYBaseTimePulsesEncoder);
            this.Name = "pnlLine";
            this.Size = new System.Drawing.Size(772, 480);
            this.pnlFotocelula.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFotocelula)).EndInit();
            this.pnlTiempo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTiempo)).EndInit();
            this.pnlDistancia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEncoderEnabled)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox picEncoderEnabled;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtCellYBaseTimeValuePulsesEncoder;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtCellYBaseTimeValueLenghtEncoder;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtCellYBaseTimeValueContinuousDistance;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtCellYBaseTimeValueContinuousPeriod;
        private System.Windows.Forms.Label lblCellYBaseTimePeriod;
        private System.Windows.Forms.Label lblCellYBaseTimeContinuousDistance;
        private System.Windows.Forms.Label lblCellYBaseTimeEncoder;
        private System.Windows.Forms.Label lblCellYBaseTimeLenghtEncoder;
        private System.Windows.Forms.Label lblCellYBaseTimePulsesEncoder;
        private System.Windows.Forms.Panel pnlFotocelula;
        private System.Windows.Forms.PictureBox picFotocelula;
        private System.Windows.Forms.Panel pnlTiempo;
        private System.Windows.Forms.PictureBox picTiempo;
        private System.Windows.Forms.Panel pnlDistancia;
        private System.Windows.Forms.PictureBox picDistance;
        private System.Windows.Forms.Label lblCellYBaseTimePrintType;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtCellYBaseTimeValueSpeed;
        private System.Windows.Forms.Label lblCellYBaseTimeSpeed;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtCellYBaseTimeValueDelay;
        private System.Windows.Forms.Label lblCellYBaseTimePrintDelay;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
