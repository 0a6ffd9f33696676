namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion
{
    partial class pnlInfoLine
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
            this.pnlLine = new System.Windows.Forms.Panel();
            this.lblLineLength = new System.Windows.Forms.Label();
            this.lblLineWidth = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblInitialPosition = new System.Windows.Forms.Label();
            this.lblEndPosition = new System.Windows.Forms.Label();
            this.lblYInitial = new System.Windows.Forms.Label();
            this.lblPositionX = new System.Windows.Forms.Label();
            this.lblEndY = new System.Windows.Forms.Label();
            this.lblEndX = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtEndY = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtEndX = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtInitialY = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtInitialX = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtValueLength = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtValueWidth = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtValueName = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.pnlVersion2 = new System.Windows.Forms.Panel();
            this.pnlVersion1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtValuePosY = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblTitlePosition = new System.Windows.Forms.Label();
            this.lblPosX = new System.Windows.Forms.Label();
            this.lblPosY = new System.Windows.Forms.Label();
            this.txtValuePosX = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.pnlVersion2.SuspendLayout();
            this.pnlVersion1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLine.Location = new System.Drawing.Point(20, 12);
            this.pnlLine.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(1, 342);
            this.pnlLine.TabIndex = 225;
            // 
            // lblLineLength
            // 
            this.lblLineLength.AutoSize = true;
            this.lblLineLength.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblLineLength.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineLength.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblLineLength.Location = new System.Drawing.Point(11, 132);
            this.lblLineLength.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLineLength.Name = "lblLineLength";
            this.lblLineLength.Size = new System.Drawing.Size(69, 23);
            this.lblLineLength.TabIndex = 230;
            this.lblLineLength.Text = "Length";
            // 
            // lblLineWidth
            // 
            this.lblLineWidth.AutoSize = true;
            this.lblLineWidth.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblLineWidth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineWidth.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblLineWidth.Location = new System.Drawing.Point(631, 12);
            this.lblLineWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLineWidth.Name = "lblLineWidth";
            this.lblLineWidth.Size = new System.Drawing.Size(60, 23);
            this.lblLineWidth.TabIndex = 229;
            this.lblLineWidth.Text = "Width";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblName.Location = new System.Drawing.Point(27, 12);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(61, 23);
            this.lblName.TabIndex = 235;
            this.lblName.Text = "Name";
            // 
            // lblInitialPosition
            // 
            this.lblInitialPosition.AutoSize = true;
            this.lblInitialPosition.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblInitialPosition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInitialPosition.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblInitialPosition.Location = new System.Drawing.Point(8, 15);
            this.lblInitialPosition.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInitialPosition.Name = "lblInitialPosition";
            this.lblInitialPosition.Size = new System.Drawing.Size(128, 23);
            this.lblInitialPosition.TabIndex = 239;
            this.lblInitialPosition.Text = "Initial position";
            // 
            // lblEndPosition
            // 
            this.lblEndPosition.AutoSize = true;
            this.lblEndPosition.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblEndPosition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndPosition.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblEndPosition.Location = new System.Drawing.Point(279, 15);
            this.lblEndPosition.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEndPosition.Name = "lblEndPosition";
            this.lblEndPosition.Size = new System.Drawing.Size(117, 23);
            this.lblEndPosition.TabIndex = 240;
            this.lblEndPosition.Text = "End position";
            // 
            // lblYInitial
            // 
            this.lblYInitial.AutoSize = true;
            this.lblYInitial.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblYInitial.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYInitial.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblYInitial.Location = new System.Drawing.Point(11, 132);
            this.lblYInitial.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblYInitial.Name = "lblYInitial";
            this.lblYInitial.Size = new System.Drawing.Size(75, 23);
            this.lblYInitial.TabIndex = 242;
            this.lblYInitial.Text = "Initial Y";
            // 
            // lblPositionX
            // 
            this.lblPositionX.AutoSize = true;
            this.lblPositionX.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblPositionX.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPositionX.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblPositionX.Location = new System.Drawing.Point(11, 58);
            this.lblPositionX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPositionX.Name = "lblPositionX";
            this.lblPositionX.Size = new System.Drawing.Size(74, 23);
            this.lblPositionX.TabIndex = 241;
            this.lblPositionX.Text = "Initial X";
            // 
            // lblEndY
            // 
            this.lblEndY.AutoSize = true;
            this.lblEndY.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblEndY.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndY.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblEndY.Location = new System.Drawing.Point(279, 132);
            this.lblEndY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEndY.Name = "lblEndY";
            this.lblEndY.Size = new System.Drawing.Size(64, 23);
            this.lblEndY.TabIndex = 246;
            this.lblEndY.Text = "End Y";
            // 
            // lblEndX
            // 
            this.lblEndX.AutoSize = true;
            this.lblEndX.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblEndX.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndX.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblEndX.Location = new System.Drawing.Point(279, 58);
            this.lblEndX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEndX.Name = "lblEndX";
            this.lblEndX.Size = new System.Drawing.Size(63, 23);
            this.lblEndX.TabIndex = 245;
            this.lblEndX.Text = "End X";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(9, 41);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 1);
            this.panel1.TabIndex = 249;
            // 
            // txtEndY
            // 
            this.txtEndY.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEndY.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.txtEndY.Location = new System.Drawing.Point(284, 159);
            this.txtEndY.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtEndY.Name = "txtEndY";
            this.txtEndY.Size = new System.Drawing.Size(115, 30);
            this.txtEndY.TabIndex = 3;
            this.txtEndY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueNumber_KeyPress);
            // 
            // txtEndX
            // 
            this.txtEndX.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEndX.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.txtEndX.Location = new System.Drawing.Point(284, 85);
            this.txtEndX.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtEndX.Name = "txtEndX";
            this.txtEndX.Size = new System.Drawing.Size(115, 30);
            this.txtEndX.TabIndex = 1;
            this.txtEndX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueNumber_KeyPress);
            // 
            // txtInitialY
            // 
            this.txtInitialY.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInitialY.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.txtInitialY.Location = new System.Drawing.Point(16, 159);
            this.txtInitialY.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtInitialY.Name = "txtInitialY";
            this.txtInitialY.Size = new System.Drawing.Size(115, 30);
            this.txtInitialY.TabIndex = 2;
            this.txtInitialY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueNumber_KeyPress);
            // 
            // txtInitialX
            // 
            this.txtInitialX.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInitialX.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.txtInitialX.Location = new System.Drawing.Point(16, 85);
            this.txtInitialX.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtInitialX.Name = "txtInitialX";
            this.txtInitialX.Size = new System.Drawing.Size(115, 30);
            this.txtInitialX.TabIndex = 0;
            this.txtInitialX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueNumber_KeyPress);
            // 
            // txtValueLength
            // 
            this.txtValueLength.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueLength.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.txtValueLength.Location = new System.Drawing.Point(16, 159);
            this.txtValueLength.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtValueLength.Name = "txtValueLength";
            this.txtValueLength.Size = new System.Drawing.Size(115, 30);
            this.txtValueLength.TabIndex = 2;
            this.txtValueLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueLength_KeyPress);
            // 
            // txtValueWidth
            // 
            this.txtValueWidth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueWidth.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.txtValueWidth.Location = new System.Drawing.Point(636, 39);
            this.txtValueWidth.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtValueWidth.Name = "txtValueWidth";
            this.txtValueWidth.Size = new System.Drawing.Size(115, 30);
            this.txtValueWidth.TabIndex = 1;
            this.txtValueWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueWidth_KeyPress);
            // 
            // txtValueName
            // 
            this.txtValueName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueName.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.txtValueName.Location = new System.Drawing.Point(32, 39);
            this.txtValueName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtValueName.Name = "txtValueName";
            this.txtValueName.Size = new System.Drawing.Size(527, 30);
            this.txtValueName.TabIndex = 0;
            this.txtValueName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueName_KeyPress);
            // 
            // pnlVersion2
            // 
            this.pnlVersion2.Controls.Add(this.lblEndPosition);
            this.pnlVersion2.Controls.Add(this.panel1);
            this.pnlVersion2.Controls.Add(this.txtEndY);
            this.pnlVersion2.Controls.Add(this.txtEndX);
            this.pnlVersion2.Controls.Add(this.lblInitialPosition);
            this.pnlVersion2.Controls.Add(this.lblEndY);
            this.pnlVersion2.Controls.Add(this.lblPositionX);
            this.pnlVersion2.Controls.Add(this.lblEndX);
            this.pnlVersion2.Controls.Add(this.lblYInitial);
            this.pnlVersion2.Controls.Add(this.txtInitialY);
            this.pnlVersion2.Controls.Add(this.txtInitialX);
            this.pnlVersion2.Location = new System.Drawing.Point(31, 102);
            this.pnlVersion2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlVersion2.Name = "pnlVersion2";
            this.pnlVersion2.Size = new System.Drawing.Size(427, 197);
            this.pnlVersion2.TabIndex = 250;
            // 
            // pnlVersion1
            // 
            this.pnlVersion1.Controls.Add(this.panel4);
            this.pnlVersion1.Controls.Add(this.txtValueLength);
            this.pnlVersion1.Controls.Add(this.txtValuePosY);
            this.pnlVersion1.Controls.Add(this.lblTitlePosition);
            this.pnlVersion1.Controls.Add(this.lblPosX);
            this.pnlVersion1.Controls.Add(this.lblLineLength);
            this.pnlVersion1.Controls.Add(this.lblPosY);
            this.pnlVersion1.Controls.Add(this.txtValuePosX);
            this.pnlVersion1.Location = new System.Drawing.Point(465, 102);
            this.pnlVersion1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlVersion1.Name = "pnlVersion1";
            this.pnlVersion1.Size = new System.Drawing.Size(427, 197);
            this.pnlVersion1.TabIndex = 251;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DarkGray;
            this.panel4.Location = new System.Drawing.Point(9, 41);
            this.panel4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(400, 1);
            this.panel4.TabIndex = 249;
            // 
            // txtValuePosY
            // 
            this.txtValuePosY.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValuePosY.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.txtValuePosY.Location = new System.Drawing.Point(205, 85);
            this.txtValuePosY.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtValuePosY.Name = "txtValuePosY";
            this.txtValuePosY.Size = new System.Drawing.Size(115, 30);
            this.txtValuePosY.TabIndex = 1;
            // 
            // lblTitlePosition
            // 
            this.lblTitlePosition.AutoSize = true;
            this.lblTitlePosition.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblTitlePosition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitlePosition.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblTitlePosition.Location = new System.Drawing.Point(8, 15);
            this.lblTitlePosition.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitlePosition.Name = "lblTitlePosition";
            this.lblTitlePosition.Size = new System.Drawing.Size(79, 23);
            this.lblTitlePosition.TabIndex = 239;
            this.lblTitlePosition.Text = "Position";
            // 
            // lblPosX
            // 
            this.lblPosX.AutoSize = true;
            this.lblPosX.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblPosX.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPosX.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblPosX.Location = new System.Drawing.Point(11, 58);
            this.lblPosX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPosX.Name = "lblPosX";
            this.lblPosX.Size = new System.Drawing.Size(98, 23);
            this.lblPosX.TabIndex = 241;
            this.lblPosX.Text = "Position X";
            // 
            // lblPosY
            // 
            this.lblPosY.AutoSize = true;
            this.lblPosY.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblPosY.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPosY.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblPosY.Location = new System.Drawing.Point(200, 58);
            this.lblPosY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPosY.Name = "lblPosY";
            this.lblPosY.Size = new System.Drawing.Size(99, 23);
            this.lblPosY.TabIndex = 245;
            this.lblPosY.Text = "Position Y";
            // 
            // txtValuePosX
            // 
            this.txtValuePosX.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValuePosX.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.txtValuePosX.Location = new System.Drawing.Point(16, 85);
            this.txtValuePosX.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtValuePosX.Name = "txtValuePosX";
            this.txtValuePosX.Size = new System.Drawing.Size(115, 30);
            this.txtValuePosX.TabIndex = 0;
            // 
            // pnlInfoLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.Controls.Add(this.pnlVersion1);
            this.Controls.Add(this.pnlVersion2);
            this.Controls.Add(this.lblLineWidth);
            this.Controls.Add(this.txtValueName);
            this.Controls.Add(this.txtValueWidth);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.pnlLine);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "pnlInfoLine";
            this.Size = new System.Drawing.Size(913, 581);
            this.pnlVersion2.ResumeLayout(false);
            this.pnlVersion2.PerformLayout();
            this.pnlVersion1.ResumeLayout(false);
            this.pnlVersion1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlLine;
        internal System.Windows.Forms.Label lblLineLength;
        internal System.Windows.Forms.Label lblLineWidth;
        internal System.Windows.Forms.Label lblName;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtValueName;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtValueWidth;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtValueLength;
        internal System.Windows.Forms.Label lblInitialPosition;
        internal System.Windows.Forms.Label lblEndPosition;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtInitialY;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtInitialX;
        internal System.Windows.Forms.Label lblYInitial;
        internal System.Windows.Forms.Label lblPositionX;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtEndY;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtEndX;
        internal System.Windows.Forms.Label lblEndY;
        internal System.Windows.Forms.Label lblEndX;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlVersion2;
        private System.Windows.Forms.Panel pnlVersion1;
        private System.Windows.Forms.Panel panel4;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtValuePosY;
        internal System.Windows.Forms.Label lblTitlePosition;
        internal System.Windows.Forms.Label lblPosX;
        internal System.Windows.Forms.Label lblPosY;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtValuePosX;
    }
}
