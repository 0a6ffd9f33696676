namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion
{
    partial class frmImportarFormatoDesdePen
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlFormatos;
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFormatos = new System.Windows.Forms.Panel();
            this.picDiscoDuro = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picUSB = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.cmbRutaPen = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.listViewUSB = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lblBorrarFormatoUSB = new System.Windows.Forms.Label();
            this.lblBorrarFormatoC = new System.Windows.Forms.Label();
            this.picBorrarFormatoUSB = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picPasarFormato = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBorrarFormatoC = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.listViewC = new System.Windows.Forms.ListView();
            this.Formats = new System.Windows.Forms.ColumnHeader();
            this.lblRutaC = new System.Windows.Forms.Label();
            this.BarraDeProgreso = new BRIRITOR.Editor.Control.NewProgressBar();
            this.lblMensajes = new System.Windows.Forms.Label();
            this.pnlAceptarCancelar = new System.Windows.Forms.Panel();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlFormatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDiscoDuro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoUSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPasarFormato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoC)).BeginInit();
            this.pnlAceptarCancelar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFormatos
            // 
            this.pnlFormatos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.pnlFormatos.Controls.Add(this.picDiscoDuro);
            this.pnlFormatos.Controls.Add(this.picUSB);
            this.pnlFormatos.Controls.Add(this.cmbRutaPen);
            this.pnlFormatos.Controls.Add(this.listViewUSB);
            this.pnlFormatos.Controls.Add(this.lblBorrarFormatoUSB);
            this.pnlFormatos.Controls.Add(this.lblBorrarFormatoC);
            this.pnlFormatos.Controls.Add(this.picBorrarFormatoUSB);
            this.pnlFormatos.Controls.Add(this.picPasarFormato);
            this.pnlFormatos.Controls.Add(this.picBorrarFormatoC);
            this.pnlFormatos.Controls.Add(this.listViewC);
            this.pnlFormatos.Controls.Add(this.lblRutaC);
            this.pnlFormatos.Location = new System.Drawing.Point(12, 12);
            this.pnlFormatos.Name = "pnlFormatos";
            this.pnlFormatos.Size = new System.Drawing.Size(760, 430);
            this.pnlFormatos.TabIndex = 65;
            // 
            // picDiscoDuro
            // 
            this.picDiscoDuro.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.DiscoDuro;
            this.picDiscoDuro.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picDiscoDuro.Location = new System.Drawing.Point(422, 4);
            this.picDiscoDuro.Name = "picDiscoDuro";
            this.picDiscoDuro.Size = new System.Drawing.Size(54, 37);
            this.picDiscoDuro.TabIndex = 74;
            this.picDiscoDuro.TabStop = false;
            // 
            // picUSB
            // 
            this.picUSB.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.usb;
            this.picUSB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picUSB.Location = new System.Drawing.Point(4, 4);
            this.picUSB.Name = "picUSB";
            this.picUSB.Size = new System.Drawing.Size(75, 37);
            this.picUSB.TabIndex = 73;
            this.picUSB.TabStop = false;
            // 
            // cmbRutaPen
            // 
            this.cmbRutaPen.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbRutaPen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRutaPen.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRutaPen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbRutaPen.FormattingEnabled = true;
            this.cmbRutaPen.Location = new System.Drawing.Point(85, 10);
            this.cmbRutaPen.Name = "cmbRutaPen";
            this.cmbRutaPen.Size = new System.Drawing.Size(121, 27);
            this.cmbRutaPen.TabIndex = 72;
            this.cmbRutaPen.SelectedIndexChanged += new System.EventHandler(this.cmbRutaPen_SelectedIndexChanged);
            // 
            // listViewUSB
            // 
            this.listViewUSB.CheckBoxes = true;
            this.listViewUSB.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewUSB.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewUSB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.listViewUSB.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewUSB.Location = new System.Drawing.Point(4, 46);
            this.listViewUSB.MultiSelect = false;
            this.listViewUSB.Name = "listViewUSB";
            this.listViewUSB.OwnerDraw = true;
            this.listViewUSB.Size = new System.Drawing.Size(317, 332);
            this.listViewUSB.TabIndex = 71;
            this.listViewUSB.UseCompatibleStateImageBehavior = false;
            this.listViewUSB.View = System.Windows.Forms.View.Details;
            this.listViewUSB.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewUSB_DrawColumnHeader);
            this.listViewUSB.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewUSB_DrawSubItem);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Formats";
            this.columnHeader1.Width = 234;
            // 
            // lblBorrarFormatoUSB
            // 
            this.lblBorrarFormatoUSB.AutoSize = true;
            this.lblBorrarFormatoUSB.Font = new System.Drawing.Font("Arial", 12F);
            this.lblBorrarFormatoUSB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblBorrarFormatoUSB.Location = new System.Drawing.Point(48, 394);
            this.lblBorrarFormatoUSB.Name = "lblBorrarFormatoUSB";
            this.lblBorrarFormatoUSB.Size = new System.Drawing.Size(146, 18);
            this.lblBorrarFormatoUSB.TabIndex = 70;
            this.lblBorrarFormatoUSB.Text = "Borrar formato USB";
            // 
            // lblBorrarFormatoC
            // 
            this.lblBorrarFormatoC.AutoSize = true;
            this.lblBorrarFormatoC.Font = new System.Drawing.Font("Arial", 12F);
            this.lblBorrarFormatoC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblBorrarFormatoC.Location = new System.Drawing.Point(466, 394);
            this.lblBorrarFormatoC.Name = "lblBorrarFormatoC";
            this.lblBorrarFormatoC.Size = new System.Drawing.Size(125, 18);
            this.lblBorrarFormatoC.TabIndex = 69;
            this.lblBorrarFormatoC.Text = "Borrar formato C";
            // 
            // picBorrarFormatoUSB
            // 
            this.picBorrarFormatoUSB.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Borrar;
            this.picBorrarFormatoUSB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBorrarFormatoUSB.Location = new System.Drawing.Point(4, 384);
            this.picBorrarFormatoUSB.Name = "picBorrarFormatoUSB";
            this.picBorrarFormatoUSB.Size = new System.Drawing.Size(38, 34);
            this.picBorrarFormatoUSB.TabIndex = 68;
            this.picBorrarFormatoUSB.TabStop = false;
            this.picBorrarFormatoUSB.Click += new System.EventHandler(this.picBorrarFormatoUSB_Click);
            // 
            // picPasarFormato
            // 
            this.picPasarFormato.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.avanzar1;
            this.picPasarFormato.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPasarFormato.Location = new System.Drawing.Point(340, 46);
            this.picPasarFormato.Name = "picPasarFormato";
            this.picPasarFormato.Size = new System.Drawing.Size(63, 51);
            this.picPasarFormato.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPasarFormato.TabIndex = 64;
            this.picPasarFormato.TabStop = false;
            this.picPasarFormato.Tag = "true";
            this.picPasarFormato.Click += new System.EventHandler(this.picPasarFormato_Click);
            // 
            // picBorrarFormatoC
            // 
            this.picBorrarFormatoC.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Borrar;
            this.picBorrarFormatoC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBorrarFormatoC.Location = new System.Drawing.Point(422, 384);
            this.picBorrarFormatoC.Name = "picBorrarFormatoC";
            this.picBorrarFormatoC.Size = new System.Drawing.Size(38, 34);
            this.picBorrarFormatoC.TabIndex = 67;
            this.picBorrarFormatoC.TabStop = false;
            this.picBorrarFormatoC.Click += new System.EventHandler(this.picBorrarFormatoC_Click);
            // 
            // listViewC
            // 
            this.listViewC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Formats});
            this.listViewC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.listViewC.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewC.Location = new System.Drawing.Point(422, 46);
            this.listViewC.Name = "listViewC";
            this.listViewC.OwnerDraw = true;
            this.listViewC.Size = new System.Drawing.Size(317, 332);
            this.listViewC.TabIndex = 65;
            this.listViewC.UseCompatibleStateImageBehavior = false;
            this.listViewC.View = System.Windows.Forms.View.Details;
            this.listViewC.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewC_DrawColumnHeader);
            this.listViewC.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewC_DrawSubItem);
            // 
            // Formats
            // 
            this.Formats.Text = "Formats";
            this.Formats.Width = 234;
            // 
            // lblRutaC
            // 
            this.lblRutaC.AutoSize = true;
            this.lblRutaC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRutaC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblRutaC.Location = new System.Drawing.Point(482, 15);
            this.lblRutaC.Name = "lblRutaC";
            this.lblRutaC.Size = new System.Drawing.Size(41, 16);
            this.lblRutaC.TabIndex = 2;
            this.lblRutaC.Text = "ruta c";
            // 
            // BarraDeProgreso
            // 
            this.BarraDeProgreso.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.BarraDeProgreso.Location = new System.Drawing.Point(12, 468);
            this.BarraDeProgreso.Name = "BarraDeProgreso";
            this.BarraDeProgreso.Size = new System.Drawing.Size(760, 23);
            this.BarraDeProgreso.TabIndex = 67;
            this.BarraDeProgreso.Visible = false;
            // 
            // lblMensajes
            // 
            this.lblMensajes.AutoSize = true;
            this.lblMensajes.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensajes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblMensajes.Location = new System.Drawing.Point(12, 445);
            this.lblMensajes.Name = "lblMensajes";
            this.lblMensajes.Size = new System.Drawing.Size(187, 20);
            this.lblMensajes.TabIndex = 68;
            this.lblMensajes.Text = "Mensajes de copia o borrado";
            this.lblMensajes.Visible = false;
            // 
            // pnlAceptarCancelar
            // 
            this.pnlAceptarCancelar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlAceptarCancelar.Controls.Add(this.picCancel);
            this.pnlAceptarCancelar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAceptarCancelar.Location = new System.Drawing.Point(0, 500);
            this.pnlAceptarCancelar.Name = "pnlAceptarCancelar";
            this.pnlAceptarCancelar.Size = new System.Drawing.Size(784, 61);
            this.pnlAceptarCancelar.TabIndex = 69;
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(727, 8);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 40;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // frmImportarFormatoDesdePen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.pnlAceptarCancelar);
            this.Controls.Add(this.pnlFormatos);
            this.Controls.Add(this.BarraDeProgreso);
            this.Controls.Add(this.lblMensajes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmImportarFormatoDesdePen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmImportarFormatoDesdePen_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmImportarFormatoDesdePen_KeyDown);
            this.pnlFormatos.ResumeLayout(false);
            this.pnlFormatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDiscoDuro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUSB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoUSB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPasarFormato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoC)).EndInit();
            this.pnlAceptarCancelar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbRutaPen;
        private System.Windows.Forms.ListView listViewUSB;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label lblBorrarFormatoUSB;
        private System.Windows.Forms.Label lblBorrarFormatoC;
        private System.Windows.Forms.PictureBox picBorrarFormatoUSB;
        internal System.Windows.Forms.PictureBox picPasarFormato;
        private System.Windows.Forms.PictureBox picBorrarFormatoC;
        private System.Windows.Forms.ListView listViewC;
        private System.Windows.Forms.ColumnHeader Formats;
        private System.Windows.Forms.Label lblRutaC;
        private BRIRITOR.Editor.Control.NewProgressBar BarraDeProgreso;
        private System.Windows.Forms.Label lblMensajes;
        private System.Windows.Forms.Panel pnlAceptarCancelar;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.PictureBox picUSB;
        private System.Windows.Forms.PictureBox picDiscoDuro;
    }
}
