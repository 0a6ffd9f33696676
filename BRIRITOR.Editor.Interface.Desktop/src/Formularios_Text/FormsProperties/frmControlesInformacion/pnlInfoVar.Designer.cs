using BRIRITOR.Editor.Control.ColoresTextBox;
namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.frmControlesInformacion
{
    partial class pnlInfoVar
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlLine = new System.Windows.Forms.Panel();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblPreguntarVariableAlImprimirFormato = new System.Windows.Forms.Label();
            this.picPreguntarVariableAlImprimir = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.txtValueVar = new TextBoxCustomize();
            this.txtValueName = new TextBoxCustomize();
            this.picAlineacionDerecha = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAlineacionIzquierda = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAliniacionCentro = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picPreguntarVariableAlImprimir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlineacionDerecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlineacionIzquierda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAliniacionCentro)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLine.Location = new System.Drawing.Point(15, 12);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(1, 430);
            this.pnlLine.TabIndex = 224;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblValue.Font = new System.Drawing.Font("Arial", 12F);
            this.lblValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblValue.Location = new System.Drawing.Point(20, 85);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(44, 18);
            this.lblValue.TabIndex = 223;
            this.lblValue.Text = "Valor";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblName.Font = new System.Drawing.Font("Arial", 12F);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblName.Location = new System.Drawing.Point(20, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(64, 18);
            this.lblName.TabIndex = 222;
            this.lblName.Text = "Nombre";
            // 
            // lblPreguntarVariableAlImprimirFormato
            // 
            this.lblPreguntarVariableAlImprimirFormato.Font = new System.Drawing.Font("Arial", 12F);
            this.lblPreguntarVariableAlImprimirFormato.Location = new System.Drawing.Point(79, 418);
            this.lblPreguntarVariableAlImprimirFormato.Name = "lblPreguntarVariableAlImprimirFormato";
            this.lblPreguntarVariableAlImprimirFormato.Size = new System.Drawing.Size(584, 18);
            this.lblPreguntarVariableAlImprimirFormato.TabIndex = 228;
            this.lblPreguntarVariableAlImprimirFormato.Text = "Imagen variable";
            // 
            // picPreguntarVariableAlImprimir
            // 
            this.picPreguntarVariableAlImprimir.BackColor = System.Drawing.Color.Transparent;
            this.picPreguntarVariableAlImprimir.BackgroundColor = System.Drawing.Color.Transparent;
            this.picPreguntarVariableAlImprimir.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picPreguntarVariableAlImprimir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPreguntarVariableAlImprimir.BorderColor = System.Drawing.Color.Transparent;
            this.picPreguntarVariableAlImprimir.BorderRadius = 5;
            this.picPreguntarVariableAlImprimir.BorderSize = 0;
            this.picPreguntarVariableAlImprimir.ForeColor = System.Drawing.Color.White;
            this.picPreguntarVariableAlImprimir.Location = new System.Drawing.Point(23, 411);
            this.picPreguntarVariableAlImprimir.Name = "picPreguntarVariableAlImprimir";
            this.picPreguntarVariableAlImprimir.Size = new System.Drawing.Size(49, 31);
            this.picPreguntarVariableAlImprimir.TabIndex = 227;
            this.picPreguntarVariableAlImprimir.TabStop = false;
            this.picPreguntarVariableAlImprimir.TextColor = System.Drawing.Color.White;
            this.picPreguntarVariableAlImprimir.Click += new System.EventHandler(this.picPreguntarVariableAlImprimir_Click);
            // 
            // txtValueVar
            // 
            this.txtValueVar.Font = new System.Drawing.Font("Arial", 12F);
            this.txtValueVar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.txtValueVar.Location = new System.Drawing.Point(23, 106);
            this.txtValueVar.Multiline = true;
            this.txtValueVar.Name = "txtValueVar";
            this.txtValueVar.Size = new System.Drawing.Size(640, 290);
            this.txtValueVar.TabIndex = 226;
            this.txtValueVar.Text = "Var Value";
            // 
            // txtValueName
            // 
            this.txtValueName.Font = new System.Drawing.Font("Arial", 12F);
            this.txtValueName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.txtValueName.Location = new System.Drawing.Point(23, 41);
            this.txtValueName.Name = "txtValueName";
            this.txtValueName.Size = new System.Drawing.Size(640, 26);
            this.txtValueName.TabIndex = 225;
            this.txtValueName.Text = "Var Name";
            this.txtValueName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueName_KeyPress);
            // 
            // picAlineacionDerecha
            // 
            this.picAlineacionDerecha.BackColor = System.Drawing.Color.Transparent;
            this.picAlineacionDerecha.BackgroundColor = System.Drawing.Color.Transparent;
            this.picAlineacionDerecha.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.AlineacionDerecha;
            this.picAlineacionDerecha.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAlineacionDerecha.BorderColor = System.Drawing.Color.Transparent;
            this.picAlineacionDerecha.BorderRadius = 5;
            this.picAlineacionDerecha.BorderSize = 0;
            this.picAlineacionDerecha.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picAlineacionDerecha.ForeColor = System.Drawing.Color.White;
            this.picAlineacionDerecha.Location = new System.Drawing.Point(628, 69);
            this.picAlineacionDerecha.Name = "picAlineacionDerecha";
            this.picAlineacionDerecha.Size = new System.Drawing.Size(35, 35);
            this.picAlineacionDerecha.TabIndex = 254;
            this.picAlineacionDerecha.TabStop = false;
            this.picAlineacionDerecha.TextColor = System.Drawing.Color.White;
            this.picAlineacionDerecha.Visible = false;
            this.picAlineacionDerecha.Click += new System.EventHandler(this.picAlineacionDerecha_Click);
            // 
            // picAlineacionIzquierda
            // 
            this.picAlineacionIzquierda.BackColor = System.Drawing.Color.Transparent;
            this.picAlineacionIzquierda.BackgroundColor = System.Drawing.Color.Transparent;
            this.picAlineacionIzquierda.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.AlineacionIzquierda;
            this.picAlineacionIzquierda.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAlineacionIzquierda.BorderColor = System.Drawing.Color.Transparent;
            this.picAlineacionIzquierda.BorderRadius = 5;
            this.picAlineacionIzquierda.BorderSize = 0;
            this.picAlineacionIzquierda.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picAlineacionIzquierda.ForeColor = System.Drawing.Color.White;
            this.picAlineacionIzquierda.Location = new System.Drawing.Point(546, 69);
            this.picAlineacionIzquierda.Name = "picAlineacionIzquierda";
            this.picAlineacionIzquierda.Size = new System.Drawing.Size(35, 35);
            this.picAlineacionIzquierda.TabIndex = 253;
            this.picAlineacionIzquierda.TabStop = false;
            this.picAlineacionIzquierda.TextColor = System.Drawing.Color.White;
            this.picAlineacionIzquierda.Visible = false;
            this.picAlineacionIzquierda.Click += new System.EventHandler(this.picAlineacionIzquierda_Click);
            // 
            // picAliniacionCentro
            // 
            this.picAliniacionCentro.BackColor = System.Drawing.Color.Transparent;
            this.picAliniacionCentro.BackgroundColor = System.Drawing.Color.Transparent;
            this.picAliniacionCentro.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.AlineacionCentro;
            this.picAliniacionCentro.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAliniacionCentro.BorderColor = System.Drawing.Color.Transparent;
            this.picAliniacionCentro.BorderRadius = 5;
            this.picAliniacionCentro.BorderSize = 0;
            this.picAliniacionCentro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picAliniacionCentro.ForeColor = System.Drawing.Color.White;
            this.picAliniacionCentro.Location = new System.Drawing.Point(587, 69);
            this.picAliniacionCentro.Name = "picAliniacionCentro";
            this.picAliniacionCentro.Size = new System.Drawing.Size(35, 35);
            this.picAliniacionCentro.TabIndex = 252;
            this.picAliniacionCentro.TabStop = false;
            this.picAliniacionCentro.TextColor = System.Drawing.Color.White;
            this.picAliniacionCentro.Visible = false;
            this.picAliniacionCentro.Click += new System.EventHandler(this.picAliniacionCentro_Click);
            // 
            // pnlInfoVar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.picAlineacionDerecha);
            this.Controls.Add(this.picAlineacionIzquierda);
            this.Controls.Add(this.picAliniacionCentro);
            this.Controls.Add(this.lblPreguntarVariableAlImprimirFormato);
            this.Controls.Add(this.picPreguntarVariableAlImprimir);
            this.Controls.Add(this.txtValueVar);
            this.Controls.Add(this.txtValueName);
            this.Controls.Add(this.pnlLine);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblName);
            this.Name = "pnlInfoVar";
            this.Size = new System.Drawing.Size(685, 472);
            ((System.ComponentModel.ISupportInitialize)(this.picPreguntarVariableAlImprimir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlineacionDerecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlineacionIzquierda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAliniacionCentro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlLine;
        internal System.Windows.Forms.Label lblValue;
        internal System.Windows.Forms.Label lblName;
        private TextBoxCustomize txtValueName;
        private TextBoxCustomize txtValueVar;
        private System.Windows.Forms.Label lblPreguntarVariableAlImprimirFormato;

        private Core.Control.FCPictureBox.FCPictureBox picPreguntarVariableAlImprimir;
        private Core.Control.FCPictureBox.FCPictureBox picAlineacionDerecha;
        private Core.Control.FCPictureBox.FCPictureBox picAlineacionIzquierda;
        private Core.Control.FCPictureBox.FCPictureBox picAliniacionCentro;
    }
}
