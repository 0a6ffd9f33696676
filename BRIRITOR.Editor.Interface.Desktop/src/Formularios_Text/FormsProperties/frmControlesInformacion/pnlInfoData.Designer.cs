namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.frmControlesInformacion
{
    partial class pnlInfoData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && mnuColumnas != null)
            {
                mnuColumnas.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblEjemploFechaFinal = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblVistaPrevia = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblOffset = new System.Windows.Forms.Label();
            this.lblDesplazamientoFecha = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.lblFormat = new System.Windows.Forms.Label();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.txtValueName = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtValueFormat = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtValueOffset = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.cmbValueUnit = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.cmbValueLanguage = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.picExternalDataSource = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picVerCalendar = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picFormatos = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picExternalDataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVerCalendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFormatos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEjemploFechaFinal
            // 
            this.lblEjemploFechaFinal.BackColor = System.Drawing.Color.White;
            this.lblEjemploFechaFinal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEjemploFechaFinal.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblEjemploFechaFinal.Location = new System.Drawing.Point(33, 346);
            this.lblEjemploFechaFinal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEjemploFechaFinal.Name = "lblEjemploFechaFinal";
            this.lblEjemploFechaFinal.Size = new System.Drawing.Size(833, 37);
            this.lblEjemploFechaFinal.TabIndex = 241;
            this.lblEjemploFechaFinal.Text = "23/12/2015";
            this.lblEjemploFechaFinal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DarkGray;
            this.panel3.Location = new System.Drawing.Point(33, 334);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(843, 1);
            this.panel3.TabIndex = 259;
            // 
            // lblVistaPrevia
            // 
            this.lblVistaPrevia.AutoSize = true;
            this.lblVistaPrevia.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblVistaPrevia.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblVistaPrevia.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblVistaPrevia.Location = new System.Drawing.Point(28, 309);
            this.lblVistaPrevia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVistaPrevia.Name = "lblVistaPrevia";
            this.lblVistaPrevia.Size = new System.Drawing.Size(121, 24);
            this.lblVistaPrevia.TabIndex = 258;
            this.lblVistaPrevia.Text = "Vista previa";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Font = new System.Drawing.Font("Arial", 12F);
            this.lblUnit.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblUnit.Location = new System.Drawing.Point(272, 226);
            this.lblUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(70, 23);
            this.lblUnit.TabIndex = 253;
            this.lblUnit.Text = "Unidad";
            // 
            // lblOffset
            // 
            this.lblOffset.AutoSize = true;
            this.lblOffset.Font = new System.Drawing.Font("Arial", 12F);
            this.lblOffset.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblOffset.Location = new System.Drawing.Point(29, 226);
            this.lblOffset.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(55, 23);
            this.lblOffset.TabIndex = 249;
            this.lblOffset.Text = "Valor";
            // 
            // lblDesplazamientoFecha
            // 
            this.lblDesplazamientoFecha.AutoSize = true;
            this.lblDesplazamientoFecha.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblDesplazamientoFecha.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblDesplazamientoFecha.Location = new System.Drawing.Point(27, 197);
            this.lblDesplazamientoFecha.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDesplazamientoFecha.Name = "lblDesplazamientoFecha";
            this.lblDesplazamientoFecha.Size = new System.Drawing.Size(246, 24);
            this.lblDesplazamientoFecha.TabIndex = 248;
            this.lblDesplazamientoFecha.Text = "Desplazamiento de fecha";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(32, 222);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(843, 1);
            this.panel1.TabIndex = 247;
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLine.Location = new System.Drawing.Point(20, 12);
            this.pnlLine.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(1, 162);
            this.pnlLine.TabIndex = 240;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Arial", 12F);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblName.Location = new System.Drawing.Point(27, 12);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(139, 23);
            this.lblName.TabIndex = 239;
            this.lblName.Text = "Nombre Fecha";
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Font = new System.Drawing.Font("Arial", 12F);
            this.lblFormat.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblFormat.Location = new System.Drawing.Point(27, 98);
            this.lblFormat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(84, 23);
            this.lblFormat.TabIndex = 238;
            this.lblFormat.Text = "Formato";
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Font = new System.Drawing.Font("Arial", 12F);
            this.lblLanguage.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblLanguage.Location = new System.Drawing.Point(571, 226);
            this.lblLanguage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(69, 23);
            this.lblLanguage.TabIndex = 235;
            this.lblLanguage.Text = "Idioma";
            // 
            // txtValueName
            // 
            this.txtValueName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueName.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.txtValueName.Location = new System.Drawing.Point(32, 50);
            this.txtValueName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtValueName.Name = "txtValueName";
            this.txtValueName.Size = new System.Drawing.Size(836, 30);
            this.txtValueName.TabIndex = 260;
            this.txtValueName.Text = "Value Name";
            this.txtValueName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueName_KeyPress);
            // 
            // txtValueFormat
            // 
            this.txtValueFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueFormat.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.txtValueFormat.Location = new System.Drawing.Point(31, 138);
            this.txtValueFormat.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtValueFormat.Name = "txtValueFormat";
            this.txtValueFormat.Size = new System.Drawing.Size(763, 30);
            this.txtValueFormat.TabIndex = 261;
            this.txtValueFormat.Text = "Value Var";
            this.txtValueFormat.TextChanged += new System.EventHandler(this.txtValueFormat_TextChanged);
            // 
            // txtValueOffset
            // 
            this.txtValueOffset.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueOffset.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.txtValueOffset.Location = new System.Drawing.Point(36, 252);
            this.txtValueOffset.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtValueOffset.Name = "txtValueOffset";
            this.txtValueOffset.Size = new System.Drawing.Size(132, 30);
            this.txtValueOffset.TabIndex = 267;
            this.txtValueOffset.TextChanged += new System.EventHandler(this.txtValueOffset_TextChanged);
            this.txtValueOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueOffset_KeyPress);
            // 
            // cmbValueUnit
            // 
            this.cmbValueUnit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbValueUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValueUnit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbValueUnit.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbValueUnit.FormattingEnabled = true;
            this.cmbValueUnit.Location = new System.Drawing.Point(276, 252);
            this.cmbValueUnit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbValueUnit.Name = "cmbValueUnit";
            this.cmbValueUnit.Size = new System.Drawing.Size(165, 31);
            this.cmbValueUnit.TabIndex = 268;
            this.cmbValueUnit.SelectedIndexChanged += new System.EventHandler(this.cmbValueUnit_SelectedIndexChanged);
            // 
            // cmbValueLanguage
            // 
            this.cmbValueLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbValueLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValueLanguage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbValueLanguage.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbValueLanguage.FormattingEnabled = true;
            this.cmbValueLanguage.Location = new System.Drawing.Point(575, 252);
            this.cmbValueLanguage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbValueLanguage.Name = "cmbValueLanguage";
            this.cmbValueLanguage.Size = new System.Drawing.Size(299, 31);
            this.cmbValueLanguage.TabIndex = 269;
            this.cmbValueLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbValueLanguage_SelectedIndexChanged);
            // 
            // picExternalDataSource
            // 
            this.picExternalDataSource.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ExternalVariables;
            this.picExternalDataSource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picExternalDataSource.Location = new System.Drawing.Point(216, 254);
            this.picExternalDataSource.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picExternalDataSource.Name = "picExternalDataSource";
            this.picExternalDataSource.Size = new System.Drawing.Size(31, 31);
            this.picExternalDataSource.TabIndex = 271;
            this.picExternalDataSource.TabStop = false;
            this.picExternalDataSource.Tag = "on";
            this.picExternalDataSource.Click += new System.EventHandler(this.picExternalDataSource_Click);
            // 
            // picVerCalendar
            // 
            this.picVerCalendar.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.DataText;
            this.picVerCalendar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picVerCalendar.Location = new System.Drawing.Point(177, 254);
            this.picVerCalendar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picVerCalendar.Name = "picVerCalendar";
            this.picVerCalendar.Size = new System.Drawing.Size(31, 31);
            this.picVerCalendar.TabIndex = 270;
            this.picVerCalendar.TabStop = false;
            this.picVerCalendar.Click += new System.EventHandler(this.picVerCalendar_Click);
            // 
            // picFormatos
            // 
            this.picFormatos.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.info;
            this.picFormatos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picFormatos.Location = new System.Drawing.Point(823, 132);
            this.picFormatos.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picFormatos.Name = "picFormatos";
            this.picFormatos.Size = new System.Drawing.Size(47, 43);
            this.picFormatos.TabIndex = 257;
            this.picFormatos.TabStop = false;
            this.picFormatos.Click += new System.EventHandler(this.picFormatos_Click);
            // 
            // pnlInfoData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.Controls.Add(this.picExternalDataSource);
            this.Controls.Add(this.picVerCalendar);
            this.Controls.Add(this.cmbValueLanguage);
            this.Controls.Add(this.cmbValueUnit);
            this.Controls.Add(this.txtValueOffset);
            this.Controls.Add(this.txtValueFormat);
            this.Controls.Add(this.txtValueName);
            this.Controls.Add(this.lblEjemploFechaFinal);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblVistaPrevia);
            this.Controls.Add(this.picFormatos);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblOffset);
            this.Controls.Add(this.lblDesplazamientoFecha);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlLine);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.lblLanguage);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "pnlInfoData";
            this.Size = new System.Drawing.Size(913, 581);
            ((System.ComponentModel.ISupportInitialize)(this.picExternalDataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVerCalendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFormatos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblEjemploFechaFinal;
        private System.Windows.Forms.Panel panel3;
        internal System.Windows.Forms.Label lblVistaPrevia;
        internal System.Windows.Forms.PictureBox picFormatos;
        internal System.Windows.Forms.Label lblUnit;
        internal System.Windows.Forms.Label lblOffset;
        internal System.Windows.Forms.Label lblDesplazamientoFecha;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlLine;
        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.Label lblFormat;
        internal System.Windows.Forms.Label lblLanguage;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtValueName;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtValueFormat;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtValueOffset;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbValueUnit;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbValueLanguage;
        private System.Windows.Forms.PictureBox picVerCalendar;
        private System.Windows.Forms.PictureBox picExternalDataSource;
    }
}
