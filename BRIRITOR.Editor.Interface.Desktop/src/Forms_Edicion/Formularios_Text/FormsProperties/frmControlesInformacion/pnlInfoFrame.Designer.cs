namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion
{
    partial class pnlInfoFrame
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFrameWidth = new System.Windows.Forms.Label();
            this.lblLineWidth = new System.Windows.Forms.Label();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.lblFrameHeigth = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblShapeFill = new System.Windows.Forms.Label();
            this.picShapeFill = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.txtValueFrameHeight = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtValueFrameWidth = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtValueLineWidth = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtValueName = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeFill)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFrameWidth
            // 
            this.lblFrameWidth.AutoSize = true;
            this.lblFrameWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblFrameWidth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrameWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblFrameWidth.Location = new System.Drawing.Point(20, 130);
            this.lblFrameWidth.Name = "lblFrameWidth";
            this.lblFrameWidth.Size = new System.Drawing.Size(100, 19);
            this.lblFrameWidth.TabIndex = 237;
            this.lblFrameWidth.Text = "Frame width";
            // 
            // lblLineWidth
            // 
            this.lblLineWidth.AutoSize = true;
            this.lblLineWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblLineWidth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblLineWidth.Location = new System.Drawing.Point(20, 70);
            this.lblLineWidth.Name = "lblLineWidth";
            this.lblLineWidth.Size = new System.Drawing.Size(83, 19);
            this.lblLineWidth.TabIndex = 236;
            this.lblLineWidth.Text = "Line width";
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLine.Location = new System.Drawing.Point(15, 10);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(1, 250);
            this.pnlLine.TabIndex = 235;
            // 
            // lblFrameHeigth
            // 
            this.lblFrameHeigth.AutoSize = true;
            this.lblFrameHeigth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblFrameHeigth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrameHeigth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblFrameHeigth.Location = new System.Drawing.Point(20, 190);
            this.lblFrameHeigth.Name = "lblFrameHeigth";
            this.lblFrameHeigth.Size = new System.Drawing.Size(108, 19);
            this.lblFrameHeigth.TabIndex = 242;
            this.lblFrameHeigth.Text = "Frame Height";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblName.Location = new System.Drawing.Point(20, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(52, 19);
            this.lblName.TabIndex = 245;
            this.lblName.Text = "Name";
            // 
            // lblShapeFill
            // 
            this.lblShapeFill.AutoSize = true;
            this.lblShapeFill.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblShapeFill.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShapeFill.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblShapeFill.Location = new System.Drawing.Point(20, 250);
            this.lblShapeFill.Name = "lblShapeFill";
            this.lblShapeFill.Size = new System.Drawing.Size(78, 19);
            this.lblShapeFill.TabIndex = 250;
            this.lblShapeFill.Text = "Shape fill";
            this.lblShapeFill.Visible = false;
            // 
            // picShapeFill
            // 
            this.picShapeFill.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picShapeFill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picShapeFill.Location = new System.Drawing.Point(24, 272);
            this.picShapeFill.Name = "picShapeFill";
            this.picShapeFill.Size = new System.Drawing.Size(74, 34);
            this.picShapeFill.TabIndex = 251;
            this.picShapeFill.TabStop = false;
            this.picShapeFill.Visible = false;
            this.picShapeFill.Click += new System.EventHandler(this.picShapeFill_Click);
            // 
            // txtValueFrameHeight
            // 
            this.txtValueFrameHeight.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueFrameHeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtValueFrameHeight.Location = new System.Drawing.Point(24, 212);
            this.txtValueFrameHeight.Name = "txtValueFrameHeight";
            this.txtValueFrameHeight.Size = new System.Drawing.Size(100, 26);
            this.txtValueFrameHeight.TabIndex = 249;
            this.txtValueFrameHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueFrameHeight_KeyPress);
            // 
            // txtValueFrameWidth
            // 
            this.txtValueFrameWidth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueFrameWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtValueFrameWidth.Location = new System.Drawing.Point(24, 152);
            this.txtValueFrameWidth.Name = "txtValueFrameWidth";
            this.txtValueFrameWidth.Size = new System.Drawing.Size(100, 26);
            this.txtValueFrameWidth.TabIndex = 248;
            this.txtValueFrameWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueFrameWidth_KeyPress);
            // 
            // txtValueLineWidth
            // 
            this.txtValueLineWidth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueLineWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtValueLineWidth.Location = new System.Drawing.Point(24, 92);
            this.txtValueLineWidth.Name = "txtValueLineWidth";
            this.txtValueLineWidth.Size = new System.Drawing.Size(100, 26);
            this.txtValueLineWidth.TabIndex = 247;
            this.txtValueLineWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueLineWidth_KeyPress);
            // 
            // txtValueName
            // 
            this.txtValueName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtValueName.Location = new System.Drawing.Point(24, 32);
            this.txtValueName.Name = "txtValueName";
            this.txtValueName.Size = new System.Drawing.Size(614, 26);
            this.txtValueName.TabIndex = 246;
            this.txtValueName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueName_KeyPress);
            // 
            // pnlInfoFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.picShapeFill);
            this.Controls.Add(this.lblShapeFill);
            this.Controls.Add(this.txtValueFrameHeight);
            this.Controls.Add(this.txtValueFrameWidth);
            this.Controls.Add(this.txtValueLineWidth);
            this.Controls.Add(this.txtValueName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblFrameHeigth);
            this.Controls.Add(this.lblFrameWidth);
            this.Controls.Add(this.lblLineWidth);
            this.Controls.Add(this.pnlLine);
            this.Name = "pnlInfoFrame";
            this.Size = new System.Drawing.Size(685, 472);
            ((System.ComponentModel.ISupportInitialize)(this.picShapeFill)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Label lblFrameWidth;
        internal System.Windows.Forms.Label lblLineWidth;
        private System.Windows.Forms.Panel pnlLine;
        internal System.Windows.Forms.Label lblFrameHeigth;
        internal System.Windows.Forms.Label lblName;
        private Control.ColoresTextBox.TextBoxCustomize txtValueName;
        private Control.ColoresTextBox.TextBoxCustomize txtValueLineWidth;
        private Control.ColoresTextBox.TextBoxCustomize txtValueFrameWidth;
        private Control.ColoresTextBox.TextBoxCustomize txtValueFrameHeight;
        internal System.Windows.Forms.Label lblShapeFill;
        private System.Windows.Forms.PictureBox picShapeFill;

    }
}
