namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsObjects
{
    partial class frmNewText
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
            this.txtValueText = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomizeNoMark();
            this.lblValue = new System.Windows.Forms.Label();
            this.picClose = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.picMultilinea = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblMultilinea = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMultilinea)).BeginInit();
            this.SuspendLayout();
            // 
            // txtValueText
            // 
            this.txtValueText.AcceptsReturn = true;
            this.txtValueText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.txtValueText.Location = new System.Drawing.Point(24, 42);
            this.txtValueText.Name = "txtValueText";
            this.txtValueText.Size = new System.Drawing.Size(440, 26);
            this.txtValueText.TabIndex = 1;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblValue.Location = new System.Drawing.Point(20, 10);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(51, 19);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "Value";
            // 
            // picClose
            // 
            this.picClose.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picClose.Location = new System.Drawing.Point(367, 3);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(45, 45);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picClose.TabIndex = 8;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(427, 3);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAccept.TabIndex = 7;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlBottom.Controls.Add(this.picAccept);
            this.pnlBottom.Controls.Add(this.picClose);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 114);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(484, 52);
            this.pnlBottom.TabIndex = 2;
            // 
            // picMultilinea
            // 
            this.picMultilinea.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picMultilinea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picMultilinea.Location = new System.Drawing.Point(24, 74);
            this.picMultilinea.Name = "picMultilinea";
            this.picMultilinea.Size = new System.Drawing.Size(65, 35);
            this.picMultilinea.TabIndex = 4;
            this.picMultilinea.TabStop = false;
            this.picMultilinea.Click += new System.EventHandler(this.picMultilinea_Click);
            // 
            // lblMultilinea
            // 
            this.lblMultilinea.AutoSize = true;
            this.lblMultilinea.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMultilinea.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblMultilinea.Location = new System.Drawing.Point(95, 82);
            this.lblMultilinea.Name = "lblMultilinea";
            this.lblMultilinea.Size = new System.Drawing.Size(64, 18);
            this.lblMultilinea.TabIndex = 5;
            this.lblMultilinea.Text = "Multiline";
            // 
            // frmNewText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(484, 166);
            this.Controls.Add(this.lblMultilinea);
            this.Controls.Add(this.picMultilinea);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.txtValueText);
            this.Controls.Add(this.lblValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 200);
            this.Name = "frmNewText";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNewText_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMultilinea)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.PictureBox picClose;
        internal System.Windows.Forms.PictureBox picAccept;
        internal BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomizeNoMark txtValueText;
        internal System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.PictureBox picMultilinea;
        private System.Windows.Forms.Label lblMultilinea;
    }
}
