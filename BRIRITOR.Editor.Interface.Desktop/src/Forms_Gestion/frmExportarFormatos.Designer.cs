namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion {
    partial class frmExportarFormatos {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.pnlFormatos = new System.Windows.Forms.Panel();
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
            this.pnlAceptarCancelar = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblMensajes = new System.Windows.Forms.Label();
            this.BarraDeProgreso = new BRIRITOR.Editor.Control.NewProgressBar();
            this.pnl1oVariosFormatos = new System.Windows.Forms.Panel();
            this.pnlTJXSeriealizacion = new System.Windows.Forms.Panel();
            this.pnlTJXSeriealizacionInterno = new System.Windows.Forms.Panel();
            this.picSeleccionaSerializacion = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblRutaArchivoSerializacionsms = new System.Windows.Forms.Label();
            this.lblRutaSerializacion = new System.Windows.Forms.Label();
            this.chSerializacion = new System.Windows.Forms.CheckBox();
            this.lblDiferentsFormats = new System.Windows.Forms.Label();
            this.lblCurrentFormat = new System.Windows.Forms.Label();
            this.picCurrentFormat = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picDiferentsFormats = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.cmbUnidadesUSB = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.pnlFormatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoUSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPasarFormato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoC)).BeginInit();
            this.pnlAceptarCancelar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.pnl1oVariosFormatos.SuspendLayout();
            this.pnlTJXSeriealizacion.SuspendLayout();
            this.pnlTJXSeriealizacionInterno.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSeleccionaSerializacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCurrentFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDiferentsFormats)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFormatos
            // 
            this.pnlFormatos.Controls.Add(this.listViewUSB);
            this.pnlFormatos.Controls.Add(this.lblBorrarFormatoUSB);
            this.pnlFormatos.Controls.Add(this.lblBorrarFormatoC);
            this.pnlFormatos.Controls.Add(this.picBorrarFormatoUSB);
            this.pnlFormatos.Controls.Add(this.picPasarFormato);
            this.pnlFormatos.Controls.Add(this.picBorrarFormatoC);
            this.pnlFormatos.Controls.Add(this.listViewC);
            this.pnlFormatos.Location = new System.Drawing.Point(12, 117);
            this.pnlFormatos.Name = "pnlFormatos";
            this.pnlFormatos.Size = new System.Drawing.Size(760, 304);
            this.pnlFormatos.TabIndex = 0;
            // 
            // listViewUSB
            // 
            this.listViewUSB.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewUSB.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewUSB.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.listViewUSB.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewUSB.Location = new System.Drawing.Point(440, 4);
            this.listViewUSB.MultiSelect = false;
            this.listViewUSB.Name = "listViewUSB";
            this.listViewUSB.OwnerDraw = true;
            this.listViewUSB.Size = new System.Drawing.Size(317, 257);
            this.listViewUSB.TabIndex = 71;
            this.listViewUSB.UseCompatibleStateImageBehavior = false;
            this.listViewUSB.View = System.Windows.Forms.View.Details;
            this.listViewUSB.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewUSB_DrawColumnHeader);
            this.listViewUSB.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewUSB_DrawSubItem);
            this.listViewUSB.SelectedIndexChanged += new System.EventHandler(this.listViewUSB_SelectedIndexChanged);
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
            this.lblBorrarFormatoUSB.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblBorrarFormatoUSB.Location = new System.Drawing.Point(483, 277);
            this.lblBorrarFormatoUSB.Name = "lblBorrarFormatoUSB";
            this.lblBorrarFormatoUSB.Size = new System.Drawing.Size(146, 18);
            this.lblBorrarFormatoUSB.TabIndex = 70;
            this.lblBorrarFormatoUSB.Text = "Borrar formato USB";
            // 
            // lblBorrarFormatoC
            // 
            this.lblBorrarFormatoC.AutoSize = true;
            this.lblBorrarFormatoC.Font = new System.Drawing.Font("Arial", 12F);
            this.lblBorrarFormatoC.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblBorrarFormatoC.Location = new System.Drawing.Point(54, 277);
            this.lblBorrarFormatoC.Name = "lblBorrarFormatoC";
            this.lblBorrarFormatoC.Size = new System.Drawing.Size(125, 18);
            this.lblBorrarFormatoC.TabIndex = 69;
            this.lblBorrarFormatoC.Text = "Borrar formato C";
            // 
            // picBorrarFormatoUSB
            // 
            this.picBorrarFormatoUSB.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Borrar;
            this.picBorrarFormatoUSB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBorrarFormatoUSB.Location = new System.Drawing.Point(439, 267);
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
            this.picPasarFormato.Location = new System.Drawing.Point(351, 4);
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
            this.picBorrarFormatoC.Location = new System.Drawing.Point(10, 267);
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
            this.listViewC.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.listViewC.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewC.Location = new System.Drawing.Point(10, 4);
            this.listViewC.Name = "listViewC";
            this.listViewC.OwnerDraw = true;
            this.listViewC.Size = new System.Drawing.Size(317, 257);
            this.listViewC.TabIndex = 65;
            this.listViewC.UseCompatibleStateImageBehavior = false;
            this.listViewC.View = System.Windows.Forms.View.Details;
            this.listViewC.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewC_DrawColumnHeader);
            this.listViewC.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewC_DrawSubItem);
            this.listViewC.SelectedIndexChanged += new System.EventHandler(this.listViewC_SelectedIndexChanged);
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
            this.lblRutaC.Location = new System.Drawing.Point(20, 91);
            this.lblRutaC.Name = "lblRutaC";
            this.lblRutaC.Size = new System.Drawing.Size(41, 16);
            this.lblRutaC.TabIndex = 2;
            this.lblRutaC.Text = "ruta c";
            // 
            // pnlAceptarCancelar
            // 
            this.pnlAceptarCancelar.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlAceptarCancelar.Controls.Add(this.picAccept);
            this.pnlAceptarCancelar.Controls.Add(this.picCancel);
            this.pnlAceptarCancelar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAceptarCancelar.Location = new System.Drawing.Point(0, 500);
            this.pnlAceptarCancelar.Name = "pnlAceptarCancelar";
            this.pnlAceptarCancelar.Size = new System.Drawing.Size(784, 61);
            this.pnlAceptarCancelar.TabIndex = 1;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(727, 9);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.TabIndex = 41;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(667, 9);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 40;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // lblMensajes
            // 
            this.lblMensajes.AutoSize = true;
            this.lblMensajes.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensajes.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblMensajes.Location = new System.Drawing.Point(13, 442);
            this.lblMensajes.Name = "lblMensajes";
            this.lblMensajes.Size = new System.Drawing.Size(187, 20);
            this.lblMensajes.TabIndex = 64;
            this.lblMensajes.Text = "Mensajes de copia o borrado";
            this.lblMensajes.Visible = false;
            this.lblMensajes.TextChanged += new System.EventHandler(this.lblNombreDeFormato_TextChanged);
            // 
            // BarraDeProgreso
            // 
            this.BarraDeProgreso.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.BarraDeProgreso.Location = new System.Drawing.Point(17, 465);
            this.BarraDeProgreso.Name = "BarraDeProgreso";
            this.BarraDeProgreso.Size = new System.Drawing.Size(755, 23);
            this.BarraDeProgreso.TabIndex = 41;
            this.BarraDeProgreso.Visible = false;
            // 
            // pnl1oVariosFormatos
            // 
            this.pnl1oVariosFormatos.Controls.Add(this.pnlTJXSeriealizacion);
            this.pnl1oVariosFormatos.Controls.Add(this.lblDiferentsFormats);
            this.pnl1oVariosFormatos.Controls.Add(this.lblCurrentFormat);
            this.pnl1oVariosFormatos.Controls.Add(this.picCurrentFormat);
            this.pnl1oVariosFormatos.Controls.Add(this.picDiferentsFormats);
            this.pnl1oVariosFormatos.Location = new System.Drawing.Point(13, 3);
            this.pnl1oVariosFormatos.Name = "pnl1oVariosFormatos";
            this.pnl1oVariosFormatos.Size = new System.Drawing.Size(759, 77);
            this.pnl1oVariosFormatos.TabIndex = 2;
            // 
            // pnlTJXSeriealizacion
            // 
            this.pnlTJXSeriealizacion.Controls.Add(this.pnlTJXSeriealizacionInterno);
            this.pnlTJXSeriealizacion.Controls.Add(this.chSerializacion);
            this.pnlTJXSeriealizacion.Location = new System.Drawing.Point(315, 3);
            this.pnlTJXSeriealizacion.Name = "pnlTJXSeriealizacion";
            this.pnlTJXSeriealizacion.Size = new System.Drawing.Size(441, 74);
            this.pnlTJXSeriealizacion.TabIndex = 73;
            this.pnlTJXSeriealizacion.Visible = false;
            // 
            // pnlTJXSeriealizacionInterno
            // 
            this.pnlTJXSeriealizacionInterno.Controls.Add(this.picSeleccionaSerializacion);
            this.pnlTJXSeriealizacionInterno.Controls.Add(this.lblRutaArchivoSerializacionsms);
            this.pnlTJXSeriealizacionInterno.Controls.Add(this.lblRutaSerializacion);
            this.pnlTJXSeriealizacionInterno.Location = new System.Drawing.Point(10, 23);
            this.pnlTJXSeriealizacionInterno.Name = "pnlTJXSeriealizacionInterno";
            this.pnlTJXSeriealizacionInterno.Size = new System.Drawing.Size(428, 46);
            this.pnlTJXSeriealizacionInterno.TabIndex = 2;
            this.pnlTJXSeriealizacionInterno.Visible = false;
            // 
            // picSeleccionaSerializacion
            // 
            this.picSeleccionaSerializacion.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.file_Load;
            this.picSeleccionaSerializacion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSeleccionaSerializacion.Location = new System.Drawing.Point(187, 0);
            this.picSeleccionaSerializacion.Name = "picSeleccionaSerializacion";
            this.picSeleccionaSerializacion.Size = new System.Drawing.Size(29, 27);
            this.picSeleccionaSerializacion.TabIndex = 2;
            this.picSeleccionaSerializacion.TabStop = false;
            this.picSeleccionaSerializacion.Click += new System.EventHandler(this.picSeleccionaSerializacion_Click);
            // 
            // lblRutaArchivoSerializacionsms
            // 
            this.lblRutaArchivoSerializacionsms.AutoSize = true;
            this.lblRutaArchivoSerializacionsms.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRutaArchivoSerializacionsms.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRutaArchivoSerializacionsms.Location = new System.Drawing.Point(5, 4);
            this.lblRutaArchivoSerializacionsms.Name = "lblRutaArchivoSerializacionsms";
            this.lblRutaArchivoSerializacionsms.Size = new System.Drawing.Size(176, 18);
            this.lblRutaArchivoSerializacionsms.TabIndex = 1;
            this.lblRutaArchivoSerializacionsms.Text = "Añada la ruta del fichero";
            // 
            // lblRutaSerializacion
            // 
            this.lblRutaSerializacion.AutoSize = true;
            this.lblRutaSerializacion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRutaSerializacion.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRutaSerializacion.Location = new System.Drawing.Point(8, 27);
            this.lblRutaSerializacion.Name = "lblRutaSerializacion";
            this.lblRutaSerializacion.Size = new System.Drawing.Size(81, 14);
            this.lblRutaSerializacion.TabIndex = 0;
            this.lblRutaSerializacion.Text = "C:/BRIRITOR/vars.txt";
            this.lblRutaSerializacion.Visible = false;
            // 
            // chSerializacion
            // 
            this.chSerializacion.AutoSize = true;
            this.chSerializacion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chSerializacion.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.chSerializacion.Location = new System.Drawing.Point(11, 3);
            this.chSerializacion.Name = "chSerializacion";
            this.chSerializacion.Size = new System.Drawing.Size(240, 22);
            this.chSerializacion.TabIndex = 1;
            this.chSerializacion.Text = "Añadir Serialización de fichero";
            this.chSerializacion.UseVisualStyleBackColor = true;
            this.chSerializacion.CheckedChanged += new System.EventHandler(this.chSerializacion_CheckedChanged);
            // 
            // lblDiferentsFormats
            // 
            this.lblDiferentsFormats.AutoSize = true;
            this.lblDiferentsFormats.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiferentsFormats.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblDiferentsFormats.Location = new System.Drawing.Point(100, 48);
            this.lblDiferentsFormats.Name = "lblDiferentsFormats";
            this.lblDiferentsFormats.Size = new System.Drawing.Size(173, 18);
            this.lblDiferentsFormats.TabIndex = 63;
            this.lblDiferentsFormats.Text = "Export diferents formats";
            // 
            // lblCurrentFormat
            // 
            this.lblCurrentFormat.AutoSize = true;
            this.lblCurrentFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentFormat.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblCurrentFormat.Location = new System.Drawing.Point(100, 13);
            this.lblCurrentFormat.Name = "lblCurrentFormat";
            this.lblCurrentFormat.Size = new System.Drawing.Size(152, 18);
            this.lblCurrentFormat.TabIndex = 62;
            this.lblCurrentFormat.Text = "Export current format";
            // 
            // picCurrentFormat
            // 
            this.picCurrentFormat.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            this.picCurrentFormat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCurrentFormat.Location = new System.Drawing.Point(34, 7);
            this.picCurrentFormat.Name = "picCurrentFormat";
            this.picCurrentFormat.Size = new System.Drawing.Size(60, 30);
            this.picCurrentFormat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCurrentFormat.TabIndex = 61;
            this.picCurrentFormat.TabStop = false;
            this.picCurrentFormat.Tag = "true";
            this.picCurrentFormat.Click += new System.EventHandler(this.picCurrentFormat_Click);
            // 
            // picDiferentsFormats
            // 
            this.picDiferentsFormats.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picDiferentsFormats.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picDiferentsFormats.Location = new System.Drawing.Point(34, 42);
            this.picDiferentsFormats.Name = "picDiferentsFormats";
            this.picDiferentsFormats.Size = new System.Drawing.Size(60, 30);
            this.picDiferentsFormats.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picDiferentsFormats.TabIndex = 60;
            this.picDiferentsFormats.TabStop = false;
            this.picDiferentsFormats.Tag = "true";
            this.picDiferentsFormats.Click += new System.EventHandler(this.picDiferentsFormats_Click);
            // 
            // cmbUnidadesUSB
            // 
            this.cmbUnidadesUSB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbUnidadesUSB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnidadesUSB.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUnidadesUSB.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.cmbUnidadesUSB.FormattingEnabled = true;
            this.cmbUnidadesUSB.Location = new System.Drawing.Point(452, 86);
            this.cmbUnidadesUSB.Name = "cmbUnidadesUSB";
            this.cmbUnidadesUSB.Size = new System.Drawing.Size(121, 27);
            this.cmbUnidadesUSB.TabIndex = 72;
            this.cmbUnidadesUSB.SelectedIndexChanged += new System.EventHandler(this.cmbUnidadesUSB_SelectedIndexChanged);
            // 
            // frmExportarFormatos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.cmbUnidadesUSB);
            this.Controls.Add(this.pnlAceptarCancelar);
            this.Controls.Add(this.lblMensajes);
            this.Controls.Add(this.BarraDeProgreso);
            this.Controls.Add(this.pnl1oVariosFormatos);
            this.Controls.Add(this.pnlFormatos);
            this.Controls.Add(this.lblRutaC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmExportarFormatos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmExportarFormatos_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmExportarFormatos_KeyDown);
            this.pnlFormatos.ResumeLayout(false);
            this.pnlFormatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoUSB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPasarFormato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoC)).EndInit();
            this.pnlAceptarCancelar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.pnl1oVariosFormatos.ResumeLayout(false);
            this.pnl1oVariosFormatos.PerformLayout();
            this.pnlTJXSeriealizacion.ResumeLayout(false);
            this.pnlTJXSeriealizacion.PerformLayout();
            this.pnlTJXSeriealizacionInterno.ResumeLayout(false);
            this.pnlTJXSeriealizacionInterno.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSeleccionaSerializacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCurrentFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDiferentsFormats)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlFormatos;
        private System.Windows.Forms.Panel pnlAceptarCancelar;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Panel pnl1oVariosFormatos;
        internal System.Windows.Forms.PictureBox picCurrentFormat;
        internal System.Windows.Forms.PictureBox picDiferentsFormats;
        private System.Windows.Forms.Label lblDiferentsFormats;
        private System.Windows.Forms.Label lblCurrentFormat;
        private System.Windows.Forms.Label lblRutaC;
        private System.Windows.Forms.PictureBox picBorrarFormatoUSB;
        private System.Windows.Forms.PictureBox picBorrarFormatoC;
        private System.Windows.Forms.ListView listViewC;
        internal System.Windows.Forms.PictureBox picPasarFormato;
        private System.Windows.Forms.Label lblBorrarFormatoUSB;
        private System.Windows.Forms.Label lblBorrarFormatoC;
        private System.Windows.Forms.ListView listViewUSB;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader Formats;
        private BRIRITOR.Editor.Control.NewProgressBar BarraDeProgreso;
        private System.Windows.Forms.Label lblMensajes;
        internal System.Windows.Forms.PictureBox picAccept;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbUnidadesUSB;
        private System.Windows.Forms.Panel pnlTJXSeriealizacion;
        private System.Windows.Forms.Panel pnlTJXSeriealizacionInterno;
        private System.Windows.Forms.PictureBox picSeleccionaSerializacion;
        private System.Windows.Forms.Label lblRutaArchivoSerializacionsms;
        private System.Windows.Forms.Label lblRutaSerializacion;
        private System.Windows.Forms.CheckBox chSerializacion;
    }
}
