namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tables
{
    partial class frmAdvancedTablecs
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdvancedTablecs));
            this.picPreview = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblNumeroDeFila = new System.Windows.Forms.Label();
            this.lblNumeroDeColumna = new System.Windows.Forms.Label();
            this.lblTotalWidth = new System.Windows.Forms.Label();
            this.lblPuntos = new System.Windows.Forms.Label();
            this.lblPuntosLineasVertical = new System.Windows.Forms.Label();
            this.lblTotalHeight = new System.Windows.Forms.Label();
            this.cmbNumeroDeColumna = new global::BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.cmbNumeroDeFila = new global::BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.btnFilaDown = new global::BRIRITOR.Editor.Core.Control.RepeatButton.RepeatButton();
            this.btnFilaUp = new global::BRIRITOR.Editor.Core.Control.RepeatButton.RepeatButton();
            this.btnColumnLeft = new global::BRIRITOR.Editor.Core.Control.RepeatButton.RepeatButton();
            this.btnColumnRight = new global::BRIRITOR.Editor.Core.Control.RepeatButton.RepeatButton();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picAccept = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlcolumna = new System.Windows.Forms.Panel();
            this.btnHome = new global::BRIRITOR.Editor.Core.Control.RepeatButton.RepeatButton();
            this.pnlFila = new System.Windows.Forms.Panel();
            this.pnlHome = new System.Windows.Forms.Panel();
            this.lblRestore = new System.Windows.Forms.Label();
            this.pnlLine = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.pnlcolumna.SuspendLayout();
            this.pnlFila.SuspendLayout();
            this.pnlHome.SuspendLayout();
            this.SuspendLayout();
            // 
            // picPreview
            // 
            this.picPreview.Location = new System.Drawing.Point(25, 136);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(747, 337);
            this.picPreview.TabIndex = 0;
            this.picPreview.TabStop = false;
            // 
            // lblNumeroDeFila
            // 
            this.lblNumeroDeFila.AutoSize = true;
            this.lblNumeroDeFila.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroDeFila.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblNumeroDeFila.Location = new System.Drawing.Point(12, 28);
            this.lblNumeroDeFila.Name = "lblNumeroDeFila";
            this.lblNumeroDeFila.Size = new System.Drawing.Size(113, 18);
            this.lblNumeroDeFila.TabIndex = 97;
            this.lblNumeroDeFila.Text = "Numero de fila:";
            // 
            // lblNumeroDeColumna
            // 
            this.lblNumeroDeColumna.AutoSize = true;
            this.lblNumeroDeColumna.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroDeColumna.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblNumeroDeColumna.Location = new System.Drawing.Point(12, 78);
            this.lblNumeroDeColumna.Name = "lblNumeroDeColumna";
            this.lblNumeroDeColumna.Size = new System.Drawing.Size(151, 18);
            this.lblNumeroDeColumna.TabIndex = 99;
            this.lblNumeroDeColumna.Text = "Numero de columna:";
            // 
            // lblTotalWidth
            // 
            this.lblTotalWidth.AutoSize = true;
            this.lblTotalWidth.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTotalWidth.Location = new System.Drawing.Point(728, 119);
            this.lblTotalWidth.Name = "lblTotalWidth";
            this.lblTotalWidth.Size = new System.Drawing.Size(44, 14);
            this.lblTotalWidth.TabIndex = 297;
            this.lblTotalWidth.Text = "150 mm";
            // 
            // lblPuntos
            // 
            this.lblPuntos.AutoSize = true;
            this.lblPuntos.Location = new System.Drawing.Point(29, 120);
            this.lblPuntos.Name = "lblPuntos";
            this.lblPuntos.Size = new System.Drawing.Size(700, 13);
            this.lblPuntos.TabIndex = 298;
            this.lblPuntos.Text = resources.GetString("lblPuntos.Text");
            // 
            // lblPuntosLineasVertical
            // 
            this.lblPuntosLineasVertical.Location = new System.Drawing.Point(12, 136);
            this.lblPuntosLineasVertical.Margin = new System.Windows.Forms.Padding(0);
            this.lblPuntosLineasVertical.Name = "lblPuntosLineasVertical";
            this.lblPuntosLineasVertical.Size = new System.Drawing.Size(10, 337);
            this.lblPuntosLineasVertical.TabIndex = 299;
            this.lblPuntosLineasVertical.Text = resources.GetString("lblPuntosLineasVertical.Text");
            // 
            // lblTotalHeight
            // 
            this.lblTotalHeight.AutoSize = true;
            this.lblTotalHeight.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalHeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTotalHeight.Location = new System.Drawing.Point(12, 476);
            this.lblTotalHeight.Name = "lblTotalHeight";
            this.lblTotalHeight.Size = new System.Drawing.Size(41, 14);
            this.lblTotalHeight.TabIndex = 300;
            this.lblTotalHeight.Text = " 71 mm";
            // 
            // cmbNumeroDeColumna
            // 
            this.cmbNumeroDeColumna.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbNumeroDeColumna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumeroDeColumna.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNumeroDeColumna.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbNumeroDeColumna.FormattingEnabled = true;
            this.cmbNumeroDeColumna.Location = new System.Drawing.Point(224, 74);
            this.cmbNumeroDeColumna.Name = "cmbNumeroDeColumna";
            this.cmbNumeroDeColumna.Size = new System.Drawing.Size(149, 27);
            this.cmbNumeroDeColumna.TabIndex = 100;
            this.cmbNumeroDeColumna.SelectedIndexChanged += new System.EventHandler(this.cmbNumeroDeColumna_SelectedIndexChanged);
            // 
            // cmbNumeroDeFila
            // 
            this.cmbNumeroDeFila.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbNumeroDeFila.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumeroDeFila.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNumeroDeFila.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbNumeroDeFila.FormattingEnabled = true;
            this.cmbNumeroDeFila.Location = new System.Drawing.Point(224, 24);
            this.cmbNumeroDeFila.Name = "cmbNumeroDeFila";
            this.cmbNumeroDeFila.Size = new System.Drawing.Size(149, 27);
            this.cmbNumeroDeFila.TabIndex = 98;
            this.cmbNumeroDeFila.SelectedIndexChanged += new System.EventHandler(this.cmbNumeroDeFila_SelectedIndexChanged);
            // 
            // btnFilaDown
            // 
            this.btnFilaDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.btnFilaDown.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ArrowSmall_Down;
            this.btnFilaDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFilaDown.Location = new System.Drawing.Point(3, 6);
            this.btnFilaDown.Name = "btnFilaDown";
            this.btnFilaDown.Size = new System.Drawing.Size(39, 38);
            this.btnFilaDown.TabIndex = 305;
            this.btnFilaDown.UseVisualStyleBackColor = false;
            this.btnFilaDown.Click += new System.EventHandler(this.btnFilaDown_Click);
            this.btnFilaDown.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnFilaDown.MouseHover += new System.EventHandler(this.btn_MouseHover);
            // 
            // btnFilaUp
            // 
            this.btnFilaUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.btnFilaUp.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ArrowSmall_Up;
            this.btnFilaUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFilaUp.Location = new System.Drawing.Point(46, 6);
            this.btnFilaUp.Name = "btnFilaUp";
            this.btnFilaUp.Size = new System.Drawing.Size(39, 38);
            this.btnFilaUp.TabIndex = 306;
            this.btnFilaUp.UseVisualStyleBackColor = false;
            this.btnFilaUp.Click += new System.EventHandler(this.btnFilaUp_Click);
            this.btnFilaUp.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnFilaUp.MouseHover += new System.EventHandler(this.btn_MouseHover);
            // 
            // btnColumnLeft
            // 
            this.btnColumnLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.btnColumnLeft.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ArrowSmall_Left;
            this.btnColumnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnColumnLeft.Location = new System.Drawing.Point(4, 6);
            this.btnColumnLeft.Name = "btnColumnLeft";
            this.btnColumnLeft.Size = new System.Drawing.Size(39, 38);
            this.btnColumnLeft.TabIndex = 307;
            this.btnColumnLeft.UseVisualStyleBackColor = false;
            this.btnColumnLeft.Click += new System.EventHandler(this.btnColumnLeft_Click);
            this.btnColumnLeft.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnColumnLeft.MouseHover += new System.EventHandler(this.btn_MouseHover);
            // 
            // btnColumnRight
            // 
            this.btnColumnRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.btnColumnRight.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ArrowSmall_Right;
            this.btnColumnRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnColumnRight.Location = new System.Drawing.Point(46, 6);
            this.btnColumnRight.Name = "btnColumnRight";
            this.btnColumnRight.Size = new System.Drawing.Size(39, 38);
            this.btnColumnRight.TabIndex = 308;
            this.btnColumnRight.UseVisualStyleBackColor = false;
            this.btnColumnRight.Click += new System.EventHandler(this.btnColumnRight_Click);
            this.btnColumnRight.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnColumnRight.MouseHover += new System.EventHandler(this.btn_MouseHover);
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 510);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(784, 51);
            this.pnlDown.TabIndex = 309;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picAccept.BackgroundImage")));
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(731, 3);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAccept.TabIndex = 38;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(681, 3);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // pnlcolumna
            // 
            this.pnlcolumna.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.pnlcolumna.Controls.Add(this.btnColumnRight);
            this.pnlcolumna.Controls.Add(this.btnColumnLeft);
            this.pnlcolumna.Location = new System.Drawing.Point(379, 66);
            this.pnlcolumna.Name = "pnlcolumna";
            this.pnlcolumna.Size = new System.Drawing.Size(90, 49);
            this.pnlcolumna.TabIndex = 310;
            // 
            // btnHome
            // 
            this.btnHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.btnHome.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Undo;
            this.btnHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnHome.Location = new System.Drawing.Point(3, 6);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(39, 38);
            this.btnHome.TabIndex = 309;
            this.btnHome.UseVisualStyleBackColor = false;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            this.btnHome.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnHome.MouseHover += new System.EventHandler(this.btn_MouseHover);
            // 
            // pnlFila
            // 
            this.pnlFila.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.pnlFila.Controls.Add(this.btnFilaDown);
            this.pnlFila.Controls.Add(this.btnFilaUp);
            this.pnlFila.Location = new System.Drawing.Point(379, 9);
            this.pnlFila.Name = "pnlFila";
            this.pnlFila.Size = new System.Drawing.Size(90, 49);
            this.pnlFila.TabIndex = 311;
            // 
            // pnlHome
            // 
            this.pnlHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.pnlHome.Controls.Add(this.btnHome);
            this.pnlHome.Location = new System.Drawing.Point(570, 9);
            this.pnlHome.Name = "pnlHome";
            this.pnlHome.Size = new System.Drawing.Size(45, 49);
            this.pnlHome.TabIndex = 312;
            // 
            // lblRestore
            // 
            this.lblRestore.AutoSize = true;
            this.lblRestore.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRestore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblRestore.Location = new System.Drawing.Point(618, 24);
            this.lblRestore.Name = "lblRestore";
            this.lblRestore.Size = new System.Drawing.Size(74, 18);
            this.lblRestore.TabIndex = 313;
            this.lblRestore.Text = "Reiniciar:";
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.pnlLine.Location = new System.Drawing.Point(563, 9);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(1, 103);
            this.pnlLine.TabIndex = 314;
            // 
            // frmAdvancedTablecs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.pnlLine);
            this.Controls.Add(this.lblRestore);
            this.Controls.Add(this.pnlHome);
            this.Controls.Add(this.pnlFila);
            this.Controls.Add(this.pnlcolumna);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.lblTotalHeight);
            this.Controls.Add(this.lblPuntosLineasVertical);
            this.Controls.Add(this.lblPuntos);
            this.Controls.Add(this.lblTotalWidth);
            this.Controls.Add(this.cmbNumeroDeColumna);
            this.Controls.Add(this.lblNumeroDeColumna);
            this.Controls.Add(this.cmbNumeroDeFila);
            this.Controls.Add(this.lblNumeroDeFila);
            this.Controls.Add(this.picPreview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmAdvancedTablecs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Avanzadas";
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.pnlcolumna.ResumeLayout(false);
            this.pnlFila.ResumeLayout(false);
            this.pnlHome.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picPreview;
        internal System.Windows.Forms.Label lblNumeroDeFila;
        private global::BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbNumeroDeFila;
        private global::BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbNumeroDeColumna;
        internal System.Windows.Forms.Label lblNumeroDeColumna;
        internal System.Windows.Forms.Label lblTotalWidth;
        private System.Windows.Forms.Label lblPuntos;
        private System.Windows.Forms.Label lblPuntosLineasVertical;
        internal System.Windows.Forms.Label lblTotalHeight;
        private global::BRIRITOR.Editor.Core.Control.RepeatButton.RepeatButton btnFilaDown;
        private global::BRIRITOR.Editor.Core.Control.RepeatButton.RepeatButton btnFilaUp;
        private global::BRIRITOR.Editor.Core.Control.RepeatButton.RepeatButton btnColumnLeft;
        private global::BRIRITOR.Editor.Core.Control.RepeatButton.RepeatButton btnColumnRight;
        private System.Windows.Forms.Panel pnlDown;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Panel pnlcolumna;
        private global::BRIRITOR.Editor.Core.Control.RepeatButton.RepeatButton btnHome;
        private System.Windows.Forms.Panel pnlFila;
        private System.Windows.Forms.Panel pnlHome;
        internal System.Windows.Forms.Label lblRestore;
        private System.Windows.Forms.Panel pnlLine;
    }
}
