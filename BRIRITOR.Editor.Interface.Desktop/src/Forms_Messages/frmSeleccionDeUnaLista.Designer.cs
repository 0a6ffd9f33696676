namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    partial class frmSeleccionDeUnaLista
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSeleccionDeUnaLista));
            this.lstSeleccion = new System.Windows.Forms.ListBox();
            this.lblPregunta = new System.Windows.Forms.Label();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlBarcodes = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblMoverObjetos = new System.Windows.Forms.Label();
            this.pnlLineBarHeight = new System.Windows.Forms.Panel();
            this.lblBorrar = new System.Windows.Forms.Label();
            this.picDeleteObject = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picMoveDown = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picMoveUp = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            this.pnlBarcodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDeleteObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMoveDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMoveUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstSeleccion
            // 
            this.lstSeleccion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSeleccion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lstSeleccion.FormattingEnabled = true;
            this.lstSeleccion.ItemHeight = 23;
            this.lstSeleccion.Location = new System.Drawing.Point(40, 48);
            this.lstSeleccion.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lstSeleccion.Name = "lstSeleccion";
            this.lstSeleccion.Size = new System.Drawing.Size(431, 303);
            this.lstSeleccion.TabIndex = 0;
            this.lstSeleccion.SelectedIndexChanged += new System.EventHandler(this.lstSeleccion_SelectedIndexChanged);
            // 
            // lblPregunta
            // 
            this.lblPregunta.AutoSize = true;
            this.lblPregunta.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPregunta.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblPregunta.Location = new System.Drawing.Point(35, 11);
            this.lblPregunta.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPregunta.Name = "lblPregunta";
            this.lblPregunta.Size = new System.Drawing.Size(79, 29);
            this.lblPregunta.TabIndex = 1;
            this.lblPregunta.Text = "label1";
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picAccept.BackgroundImage")));
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(853, 16);
            this.picAccept.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(60, 55);
            this.picAccept.TabIndex = 2;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            this.picAccept.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picAccept_MouseDown);
            // 
            // pnlBarcodes
            // 
            this.pnlBarcodes.Controls.Add(this.panel4);
            this.pnlBarcodes.Controls.Add(this.lblMoverObjetos);
            this.pnlBarcodes.Controls.Add(this.pnlLineBarHeight);
            this.pnlBarcodes.Controls.Add(this.lblBorrar);
            this.pnlBarcodes.Controls.Add(this.picDeleteObject);
            this.pnlBarcodes.Controls.Add(this.picMoveDown);
            this.pnlBarcodes.Controls.Add(this.picMoveUp);
            this.pnlBarcodes.Location = new System.Drawing.Point(480, 48);
            this.pnlBarcodes.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlBarcodes.Name = "pnlBarcodes";
            this.pnlBarcodes.Size = new System.Drawing.Size(448, 315);
            this.pnlBarcodes.TabIndex = 11;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DarkGray;
            this.panel4.Location = new System.Drawing.Point(9, 42);
            this.panel4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(428, 1);
            this.panel4.TabIndex = 270;
            // 
            // lblMoverObjetos
            // 
            this.lblMoverObjetos.AutoSize = true;
            this.lblMoverObjetos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMoverObjetos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblMoverObjetos.Location = new System.Drawing.Point(16, 14);
            this.lblMoverObjetos.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMoverObjetos.Name = "lblMoverObjetos";
            this.lblMoverObjetos.Size = new System.Drawing.Size(135, 23);
            this.lblMoverObjetos.TabIndex = 271;
            this.lblMoverObjetos.Text = "Mover objetos";
            // 
            // pnlLineBarHeight
            // 
            this.pnlLineBarHeight.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineBarHeight.Location = new System.Drawing.Point(9, 135);
            this.pnlLineBarHeight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlLineBarHeight.Name = "pnlLineBarHeight";
            this.pnlLineBarHeight.Size = new System.Drawing.Size(429, 1);
            this.pnlLineBarHeight.TabIndex = 268;
            // 
            // lblBorrar
            // 
            this.lblBorrar.AutoSize = true;
            this.lblBorrar.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBorrar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblBorrar.Location = new System.Drawing.Point(16, 107);
            this.lblBorrar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBorrar.Name = "lblBorrar";
            this.lblBorrar.Size = new System.Drawing.Size(66, 23);
            this.lblBorrar.TabIndex = 269;
            this.lblBorrar.Text = "Borrar";
            // 
            // picDeleteObject
            // 
            this.picDeleteObject.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Borrar;
            this.picDeleteObject.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picDeleteObject.Location = new System.Drawing.Point(20, 146);
            this.picDeleteObject.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picDeleteObject.Name = "picDeleteObject";
            this.picDeleteObject.Size = new System.Drawing.Size(40, 37);
            this.picDeleteObject.TabIndex = 267;
            this.picDeleteObject.TabStop = false;
            this.picDeleteObject.Click += new System.EventHandler(this.picDeleteObject_Click);
            // 
            // picMoveDown
            // 
            this.picMoveDown.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.bajar;
            this.picMoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picMoveDown.Location = new System.Drawing.Point(95, 55);
            this.picMoveDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picMoveDown.Name = "picMoveDown";
            this.picMoveDown.Size = new System.Drawing.Size(40, 37);
            this.picMoveDown.TabIndex = 266;
            this.picMoveDown.TabStop = false;
            this.picMoveDown.Click += new System.EventHandler(this.picMoveDown_Click);
            // 
            // picMoveUp
            // 
            this.picMoveUp.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.subir;
            this.picMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picMoveUp.Location = new System.Drawing.Point(20, 55);
            this.picMoveUp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picMoveUp.Name = "picMoveUp";
            this.picMoveUp.Size = new System.Drawing.Size(40, 37);
            this.picMoveUp.TabIndex = 265;
            this.picMoveUp.TabStop = false;
            this.picMoveUp.Click += new System.EventHandler(this.picMoveUp_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(779, 16);
            this.picCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(60, 55);
            this.picCancel.TabIndex = 38;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.panel1.Controls.Add(this.picAccept);
            this.panel1.Controls.Add(this.picCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 390);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(931, 86);
            this.panel1.TabIndex = 39;
            // 
            // frmSeleccionDeUnaLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(931, 476);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlBarcodes);
            this.Controls.Add(this.lblPregunta);
            this.Controls.Add(this.lstSeleccion);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximumSize = new System.Drawing.Size(949, 523);
            this.MinimumSize = new System.Drawing.Size(949, 523);
            this.Name = "frmSeleccionDeUnaLista";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            this.pnlBarcodes.ResumeLayout(false);
            this.pnlBarcodes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDeleteObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMoveDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMoveUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox lstSeleccion;
        private System.Windows.Forms.Label lblPregunta;
        private System.Windows.Forms.PictureBox picAccept;
        private System.Windows.Forms.Panel pnlBarcodes;
        internal System.Windows.Forms.PictureBox picDeleteObject;
        internal System.Windows.Forms.PictureBox picMoveDown;
        internal System.Windows.Forms.PictureBox picMoveUp;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Panel panel4;
        internal System.Windows.Forms.Label lblMoverObjetos;
        private System.Windows.Forms.Panel pnlLineBarHeight;
        internal System.Windows.Forms.Label lblBorrar;
        private System.Windows.Forms.Panel panel1;
    }
}
