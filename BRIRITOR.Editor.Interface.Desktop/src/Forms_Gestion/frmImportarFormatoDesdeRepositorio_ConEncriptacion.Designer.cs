namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion
{
    partial class frmImportarFormatoDesdeRepositorio_ConEncriptacion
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

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.pnlFormatos = new System.Windows.Forms.Panel();
            this.listViewRepositorio = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lblBorrarFormatoC = new System.Windows.Forms.Label();
            this.picPasarFormato = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBorrarFormatoC = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.listViewC = new System.Windows.Forms.ListView();
            this.Formats = new System.Windows.Forms.ColumnHeader();
            this.lblRutaC = new System.Windows.Forms.Label();
            this.lblMensajes = new System.Windows.Forms.Label();
            this.pnlAceptarCancelar = new System.Windows.Forms.Panel();
            this.picCancel = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.BarraDeProgreso = new global::BRIRITOR.Editor.Control.NewProgressBar();
            this.txtCarpeta = new System.Windows.Forms.TextBox();
            this.lblDestinationFolder = new System.Windows.Forms.Label();
            this.lblAltura = new System.Windows.Forms.Label();
            this.lblGrupo = new System.Windows.Forms.Label();
            this.cmbGrupo = new global::BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.cmbAltura = new global::BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.pnlFormatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPasarFormato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoC)).BeginInit();
            this.pnlAceptarCancelar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFormatos
            // 
            this.pnlFormatos.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.pnlFormatos.Controls.Add(this.listViewRepositorio);
            this.pnlFormatos.Controls.Add(this.lblBorrarFormatoC);
            this.pnlFormatos.Controls.Add(this.picPasarFormato);
            this.pnlFormatos.Controls.Add(this.picBorrarFormatoC);
            this.pnlFormatos.Controls.Add(this.listViewC);
            this.pnlFormatos.Location = new System.Drawing.Point(16, 96);
            this.pnlFormatos.Margin = new System.Windows.Forms.Padding(4);
            this.pnlFormatos.Name = "pnlFormatos";
            this.pnlFormatos.Size = new System.Drawing.Size(1013, 450);
            this.pnlFormatos.TabIndex = 65;
            // 
            // listViewRepositorio
            // 
            this.listViewRepositorio.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewRepositorio.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewRepositorio.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.listViewRepositorio.FullRowSelect = true;
            this.listViewRepositorio.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewRepositorio.HideSelection = false;
            this.listViewRepositorio.Location = new System.Drawing.Point(5, 2);
            this.listViewRepositorio.Margin = new System.Windows.Forms.Padding(4);
            this.listViewRepositorio.Name = "listViewRepositorio";
            this.listViewRepositorio.OwnerDraw = true;
            this.listViewRepositorio.ShowItemToolTips = true;
            this.listViewRepositorio.Size = new System.Drawing.Size(421, 393);
            this.listViewRepositorio.TabIndex = 71;
            this.listViewRepositorio.UseCompatibleStateImageBehavior = false;
            this.listViewRepositorio.View = System.Windows.Forms.View.Details;
            this.listViewRepositorio.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewRepositorio_DrawColumnHeader);
            this.listViewRepositorio.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewRepositorio_DrawSubItem);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Formats";
            this.columnHeader1.Width = 234;
            // 
            // lblBorrarFormatoC
            // 
            this.lblBorrarFormatoC.AutoSize = true;
            this.lblBorrarFormatoC.Font = new System.Drawing.Font("Arial", 12F);
            this.lblBorrarFormatoC.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblBorrarFormatoC.Location = new System.Drawing.Point(621, 416);
            this.lblBorrarFormatoC.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBorrarFormatoC.Name = "lblBorrarFormatoC";
            this.lblBorrarFormatoC.Size = new System.Drawing.Size(160, 23);
            this.lblBorrarFormatoC.TabIndex = 69;
            this.lblBorrarFormatoC.Text = "Borrar formato C";
            // 
            // picPasarFormato
            // 
            this.picPasarFormato.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.avanzar1;
            this.picPasarFormato.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPasarFormato.Location = new System.Drawing.Point(453, 2);
            this.picPasarFormato.Margin = new System.Windows.Forms.Padding(4);
            this.picPasarFormato.Name = "picPasarFormato";
            this.picPasarFormato.Size = new System.Drawing.Size(84, 63);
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
            this.picBorrarFormatoC.Location = new System.Drawing.Point(563, 404);
            this.picBorrarFormatoC.Margin = new System.Windows.Forms.Padding(4);
            this.picBorrarFormatoC.Name = "picBorrarFormatoC";
            this.picBorrarFormatoC.Size = new System.Drawing.Size(51, 42);
            this.picBorrarFormatoC.TabIndex = 67;
            this.picBorrarFormatoC.TabStop = false;
            this.picBorrarFormatoC.Click += new System.EventHandler(this.picBorrarFormatoC_Click);
            // 
            // listViewC
            // 
            this.listViewC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Formats});
            this.listViewC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewC.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.listViewC.FullRowSelect = true;
            this.listViewC.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewC.HideSelection = false;
            this.listViewC.Location = new System.Drawing.Point(563, 2);
            this.listViewC.Margin = new System.Windows.Forms.Padding(4);
            this.listViewC.Name = "listViewC";
            this.listViewC.OwnerDraw = true;
            this.listViewC.ShowItemToolTips = true;
            this.listViewC.Size = new System.Drawing.Size(443, 393);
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
            this.lblRutaC.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRutaC.Location = new System.Drawing.Point(579, 64);
            this.lblRutaC.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRutaC.Name = "lblRutaC";
            this.lblRutaC.Size = new System.Drawing.Size(51, 19);
            this.lblRutaC.TabIndex = 2;
            this.lblRutaC.Text = "ruta c";
            // 
            // lblMensajes
            // 
            this.lblMensajes.AutoSize = true;
            this.lblMensajes.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensajes.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblMensajes.Location = new System.Drawing.Point(16, 548);
            this.lblMensajes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMensajes.Name = "lblMensajes";
            this.lblMensajes.Size = new System.Drawing.Size(220, 24);
            this.lblMensajes.TabIndex = 68;
            this.lblMensajes.Text = "Mensajes de copia o borrado";
            this.lblMensajes.Visible = false;
            // 
            // pnlAceptarCancelar
            // 
            this.pnlAceptarCancelar.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlAceptarCancelar.Controls.Add(this.picCancel);
            this.pnlAceptarCancelar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAceptarCancelar.Location = new System.Drawing.Point(0, 606);
            this.pnlAceptarCancelar.Margin = new System.Windows.Forms.Padding(4);
            this.pnlAceptarCancelar.Name = "pnlAceptarCancelar";
            this.pnlAceptarCancelar.Size = new System.Drawing.Size(1043, 75);
            this.pnlAceptarCancelar.TabIndex = 69;
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(969, 10);
            this.picCancel.Margin = new System.Windows.Forms.Padding(4);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(60, 55);
            this.picCancel.TabIndex = 40;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // BarraDeProgreso
            // 
            this.BarraDeProgreso.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.BarraDeProgreso.Location = new System.Drawing.Point(16, 576);
            this.BarraDeProgreso.Margin = new System.Windows.Forms.Padding(4);
            this.BarraDeProgreso.Name = "BarraDeProgreso";
            this.BarraDeProgreso.Size = new System.Drawing.Size(1013, 28);
            this.BarraDeProgreso.TabIndex = 67;
            this.BarraDeProgreso.Visible = false;
            // 
            // txtCarpeta
            // 
            this.txtCarpeta.Enabled = false;
            this.txtCarpeta.Location = new System.Drawing.Point(169, 61);
            this.txtCarpeta.Margin = new System.Windows.Forms.Padding(4);
            this.txtCarpeta.Name = "txtCarpeta";
            this.txtCarpeta.Size = new System.Drawing.Size(211, 22);
            this.txtCarpeta.TabIndex = 78;
            this.txtCarpeta.Text = "Destination Folder";
            // 
            // lblDestinationFolder
            // 
            this.lblDestinationFolder.AutoSize = true;
            this.lblDestinationFolder.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestinationFolder.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblDestinationFolder.Location = new System.Drawing.Point(16, 63);
            this.lblDestinationFolder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDestinationFolder.Name = "lblDestinationFolder";
            this.lblDestinationFolder.Size = new System.Drawing.Size(91, 19);
            this.lblDestinationFolder.TabIndex = 77;
            this.lblDestinationFolder.Text = "Repositorio";
            this.lblDestinationFolder.Visible = false;
            // 
            // lblAltura
            // 
            this.lblAltura.AutoSize = true;
            this.lblAltura.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAltura.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblAltura.Location = new System.Drawing.Point(579, 22);
            this.lblAltura.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAltura.Name = "lblAltura";
            this.lblAltura.Size = new System.Drawing.Size(65, 23);
            this.lblAltura.TabIndex = 81;
            this.lblAltura.Text = "Height";
            // 
            // lblGrupo
            // 
            this.lblGrupo.AutoSize = true;
            this.lblGrupo.Font = new System.Drawing.Font("Arial", 12F);
            this.lblGrupo.Location = new System.Drawing.Point(16, 22);
            this.lblGrupo.Name = "lblGrupo";
            this.lblGrupo.Size = new System.Drawing.Size(166, 23);
            this.lblGrupo.TabIndex = 85;
            this.lblGrupo.Text = "Repository Group";
            // 
            // cmbGrupo
            // 
            this.cmbGrupo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbGrupo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbGrupo.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.cmbGrupo.FormattingEnabled = true;
            this.cmbGrupo.Location = new System.Drawing.Point(221, 16);
            this.cmbGrupo.Margin = new System.Windows.Forms.Padding(4);
            this.cmbGrupo.Name = "cmbGrupo";
            this.cmbGrupo.Size = new System.Drawing.Size(159, 31);
            this.cmbGrupo.TabIndex = 84;
            this.cmbGrupo.SelectedIndexChanged += new System.EventHandler(this.cmbGrupo_SelectedIndexChanged);
            // 
            // cmbAltura
            // 
            this.cmbAltura.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbAltura.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAltura.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAltura.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.cmbAltura.FormattingEnabled = true;
            this.cmbAltura.Location = new System.Drawing.Point(756, 19);
            this.cmbAltura.Margin = new System.Windows.Forms.Padding(4);
            this.cmbAltura.Name = "cmbAltura";
            this.cmbAltura.Size = new System.Drawing.Size(159, 31);
            this.cmbAltura.TabIndex = 86;
            this.cmbAltura.SelectedIndexChanged += new System.EventHandler(this.cmbAltura_SelectedIndexChanged);
            // 
            // frmImportarFormatoDesdeRepositorio_ConEncriptacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(1043, 681);
            this.Controls.Add(this.cmbAltura);
            this.Controls.Add(this.lblGrupo);
            this.Controls.Add(this.cmbGrupo);
            this.Controls.Add(this.lblAltura);
            this.Controls.Add(this.txtCarpeta);
            this.Controls.Add(this.lblDestinationFolder);
            this.Controls.Add(this.pnlAceptarCancelar);
            this.Controls.Add(this.pnlFormatos);
            this.Controls.Add(this.BarraDeProgreso);
            this.Controls.Add(this.lblMensajes);
            this.Controls.Add(this.lblRutaC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(1061, 728);
            this.MinimumSize = new System.Drawing.Size(1061, 728);
            this.Name = "frmImportarFormatoDesdeRepositorio_ConEncriptacion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmImportarFormatoDesdeRepositorio_Shown);
            this.pnlFormatos.ResumeLayout(false);
            this.pnlFormatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPasarFormato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoC)).EndInit();
            this.pnlAceptarCancelar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlFormatos;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label lblBorrarFormatoC;
        internal System.Windows.Forms.PictureBox picPasarFormato;
        private System.Windows.Forms.PictureBox picBorrarFormatoC;
        private System.Windows.Forms.ColumnHeader Formats;
        private System.Windows.Forms.Label lblRutaC;
        private global::BRIRITOR.Editor.Control.NewProgressBar BarraDeProgreso;
        private System.Windows.Forms.Label lblMensajes;
        private System.Windows.Forms.Panel pnlAceptarCancelar;
        internal System.Windows.Forms.PictureBox picCancel;
        protected System.Windows.Forms.TextBox txtCarpeta;
        protected System.Windows.Forms.Label lblDestinationFolder;
        protected System.Windows.Forms.Label lblAltura;
        protected System.Windows.Forms.ListView listViewRepositorio;
        protected System.Windows.Forms.ListView listViewC;
        private System.Windows.Forms.Label lblGrupo;
        private global::BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbGrupo;
        private global::BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbAltura;
    }
}
