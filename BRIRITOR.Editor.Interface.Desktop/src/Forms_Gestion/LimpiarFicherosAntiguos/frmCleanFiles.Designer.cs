namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.LimpiarFicherosAntiguos
{
    partial class frmCleanFiles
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
            this.picMuestra = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.treeFormats = new System.Windows.Forms.TreeView();
            this.pnlAceptarCancelar = new System.Windows.Forms.Panel();
            this.picCancel = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.rdoOrdenarPorOrdenAlfabetico = new System.Windows.Forms.RadioButton();
            this.rdoOrdenarPorCreacion = new System.Windows.Forms.RadioButton();
            this.rdoOrdenarPorUltimoAcceso = new System.Windows.Forms.RadioButton();
            this.rdoCollect = new System.Windows.Forms.RadioButton();
            this.rdoExpandAll = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.treeImagesNoUtilizadas = new System.Windows.Forms.TreeView();
            this.picLimpiarUnaImagenesNoUtilizadas = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBorrarTodasLasImagenesNoreferenciadas = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBorrarTodasLasConfiguracionesNoUsadas = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBorrarConfiguracionesSeleccionadas = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.treeConfigurations = new System.Windows.Forms.TreeView();
            this.txtMensaje = new System.Windows.Forms.TextBox();
            this.pnlLineTamano = new System.Windows.Forms.Panel();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblConfigNotReferenced = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblImagesNotReferenced = new System.Windows.Forms.Label();
            this.picBorrarFormatos = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAbrirFormato = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picMuestra)).BeginInit();
            this.pnlAceptarCancelar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLimpiarUnaImagenesNoUtilizadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarTodasLasImagenesNoreferenciadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarTodasLasConfiguracionesNoUsadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarConfiguracionesSeleccionadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAbrirFormato)).BeginInit();
            this.SuspendLayout();
            // 
            // picMuestra
            // 
            this.picMuestra.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picMuestra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picMuestra.Location = new System.Drawing.Point(537, 466);
            this.picMuestra.Name = "picMuestra";
            this.picMuestra.Size = new System.Drawing.Size(407, 179);
            this.picMuestra.TabIndex = 0;
            this.picMuestra.TabStop = false;
            // 
            // treeFormats
            // 
            this.treeFormats.CheckBoxes = true;
            this.treeFormats.FullRowSelect = true;
            this.treeFormats.Location = new System.Drawing.Point(9, 33);
            this.treeFormats.Name = "treeFormats";
            this.treeFormats.Size = new System.Drawing.Size(271, 428);
            this.treeFormats.TabIndex = 1;
            this.treeFormats.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeFormats_AfterSelect);
            // 
            // pnlAceptarCancelar
            // 
            this.pnlAceptarCancelar.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlAceptarCancelar.Controls.Add(this.picCancel);
            this.pnlAceptarCancelar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAceptarCancelar.Location = new System.Drawing.Point(0, 651);
            this.pnlAceptarCancelar.Name = "pnlAceptarCancelar";
            this.pnlAceptarCancelar.Size = new System.Drawing.Size(1008, 49);
            this.pnlAceptarCancelar.TabIndex = 70;
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(954, 3);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 40;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // rdoOrdenarPorOrdenAlfabetico
            // 
            this.rdoOrdenarPorOrdenAlfabetico.AutoSize = true;
            this.rdoOrdenarPorOrdenAlfabetico.Checked = true;
            this.rdoOrdenarPorOrdenAlfabetico.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoOrdenarPorOrdenAlfabetico.Location = new System.Drawing.Point(6, 12);
            this.rdoOrdenarPorOrdenAlfabetico.Name = "rdoOrdenarPorOrdenAlfabetico";
            this.rdoOrdenarPorOrdenAlfabetico.Size = new System.Drawing.Size(153, 22);
            this.rdoOrdenarPorOrdenAlfabetico.TabIndex = 71;
            this.rdoOrdenarPorOrdenAlfabetico.TabStop = true;
            this.rdoOrdenarPorOrdenAlfabetico.Text = "Alphabetical order";
            this.rdoOrdenarPorOrdenAlfabetico.UseVisualStyleBackColor = true;
            this.rdoOrdenarPorOrdenAlfabetico.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rdoOrdenarPorOrdenAlfabetico_MouseClick);
            // 
            // rdoOrdenarPorCreacion
            // 
            this.rdoOrdenarPorCreacion.AutoSize = true;
            this.rdoOrdenarPorCreacion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoOrdenarPorCreacion.Location = new System.Drawing.Point(6, 42);
            this.rdoOrdenarPorCreacion.Name = "rdoOrdenarPorCreacion";
            this.rdoOrdenarPorCreacion.Size = new System.Drawing.Size(120, 22);
            this.rdoOrdenarPorCreacion.TabIndex = 72;
            this.rdoOrdenarPorCreacion.Text = "Creation time";
            this.rdoOrdenarPorCreacion.UseVisualStyleBackColor = true;
            this.rdoOrdenarPorCreacion.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rdoOrdenarPorCreacion_MouseClick);
            // 
            // rdoOrdenarPorUltimoAcceso
            // 
            this.rdoOrdenarPorUltimoAcceso.AutoSize = true;
            this.rdoOrdenarPorUltimoAcceso.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoOrdenarPorUltimoAcceso.Location = new System.Drawing.Point(6, 72);
            this.rdoOrdenarPorUltimoAcceso.Name = "rdoOrdenarPorUltimoAcceso";
            this.rdoOrdenarPorUltimoAcceso.Size = new System.Drawing.Size(129, 22);
            this.rdoOrdenarPorUltimoAcceso.TabIndex = 73;
            this.rdoOrdenarPorUltimoAcceso.Text = "Sort last acces";
            this.rdoOrdenarPorUltimoAcceso.UseVisualStyleBackColor = true;
            this.rdoOrdenarPorUltimoAcceso.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rdoOrdenarPorUltimoAcceso_MouseClick);
            // 
            // rdoCollect
            // 
            this.rdoCollect.AutoSize = true;
            this.rdoCollect.Checked = true;
            this.rdoCollect.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoCollect.Location = new System.Drawing.Point(3, 72);
            this.rdoCollect.Name = "rdoCollect";
            this.rdoCollect.Size = new System.Drawing.Size(74, 22);
            this.rdoCollect.TabIndex = 74;
            this.rdoCollect.TabStop = true;
            this.rdoCollect.Text = "Collect";
            this.rdoCollect.UseVisualStyleBackColor = true;
            this.rdoCollect.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rdoCollect_MouseClick);
            // 
            // rdoExpandAll
            // 
            this.rdoExpandAll.AutoSize = true;
            this.rdoExpandAll.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoExpandAll.Location = new System.Drawing.Point(5, 12);
            this.rdoExpandAll.Name = "rdoExpandAll";
            this.rdoExpandAll.Size = new System.Drawing.Size(98, 22);
            this.rdoExpandAll.TabIndex = 75;
            this.rdoExpandAll.Text = "Expand all";
            this.rdoExpandAll.UseVisualStyleBackColor = true;
            this.rdoExpandAll.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rdoExpandAll_MouseClick);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rdoOrdenarPorOrdenAlfabetico);
            this.panel1.Controls.Add(this.rdoOrdenarPorCreacion);
            this.panel1.Controls.Add(this.rdoOrdenarPorUltimoAcceso);
            this.panel1.Location = new System.Drawing.Point(9, 467);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(255, 107);
            this.panel1.TabIndex = 76;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.rdoExpandAll);
            this.panel2.Controls.Add(this.rdoCollect);
            this.panel2.Location = new System.Drawing.Point(270, 467);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(255, 107);
            this.panel2.TabIndex = 77;
            // 
            // treeImagesNoUtilizadas
            // 
            this.treeImagesNoUtilizadas.CheckBoxes = true;
            this.treeImagesNoUtilizadas.FullRowSelect = true;
            this.treeImagesNoUtilizadas.Location = new System.Drawing.Point(673, 32);
            this.treeImagesNoUtilizadas.Name = "treeImagesNoUtilizadas";
            this.treeImagesNoUtilizadas.Size = new System.Drawing.Size(271, 428);
            this.treeImagesNoUtilizadas.TabIndex = 78;
            this.treeImagesNoUtilizadas.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeImagesNoUtilizadas_AfterSelect);
            // 
            // picLimpiarUnaImagenesNoUtilizadas
            // 
            this.picLimpiarUnaImagenesNoUtilizadas.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.eliminar;
            this.picLimpiarUnaImagenesNoUtilizadas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picLimpiarUnaImagenesNoUtilizadas.Location = new System.Drawing.Point(951, 34);
            this.picLimpiarUnaImagenesNoUtilizadas.Name = "picLimpiarUnaImagenesNoUtilizadas";
            this.picLimpiarUnaImagenesNoUtilizadas.Size = new System.Drawing.Size(48, 47);
            this.picLimpiarUnaImagenesNoUtilizadas.TabIndex = 79;
            this.picLimpiarUnaImagenesNoUtilizadas.TabStop = false;
            this.picLimpiarUnaImagenesNoUtilizadas.Click += new System.EventHandler(this.picLimpiarUnaImagenesNoUtilizadas_Click);
            // 
            // picBorrarTodasLasImagenesNoreferenciadas
            // 
            this.picBorrarTodasLasImagenesNoreferenciadas.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.LimpiarImagenes;
            this.picBorrarTodasLasImagenesNoreferenciadas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBorrarTodasLasImagenesNoreferenciadas.Location = new System.Drawing.Point(951, 134);
            this.picBorrarTodasLasImagenesNoreferenciadas.Name = "picBorrarTodasLasImagenesNoreferenciadas";
            this.picBorrarTodasLasImagenesNoreferenciadas.Size = new System.Drawing.Size(48, 47);
            this.picBorrarTodasLasImagenesNoreferenciadas.TabIndex = 82;
            this.picBorrarTodasLasImagenesNoreferenciadas.TabStop = false;
            this.picBorrarTodasLasImagenesNoreferenciadas.Click += new System.EventHandler(this.picBorrarTodasLasImagenesNoreferenciadas_Click);
            // 
            // picBorrarTodasLasConfiguracionesNoUsadas
            // 
            this.picBorrarTodasLasConfiguracionesNoUsadas.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.LimpiarImagenes;
            this.picBorrarTodasLasConfiguracionesNoUsadas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBorrarTodasLasConfiguracionesNoUsadas.Location = new System.Drawing.Point(620, 134);
            this.picBorrarTodasLasConfiguracionesNoUsadas.Name = "picBorrarTodasLasConfiguracionesNoUsadas";
            this.picBorrarTodasLasConfiguracionesNoUsadas.Size = new System.Drawing.Size(48, 47);
            this.picBorrarTodasLasConfiguracionesNoUsadas.TabIndex = 86;
            this.picBorrarTodasLasConfiguracionesNoUsadas.TabStop = false;
            this.picBorrarTodasLasConfiguracionesNoUsadas.Click += new System.EventHandler(this.picBorrarTodasLasConfiguracionesNoUsadas_Click);
            // 
            // picBorrarConfiguracionesSeleccionadas
            // 
            this.picBorrarConfiguracionesSeleccionadas.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.eliminar;
            this.picBorrarConfiguracionesSeleccionadas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBorrarConfiguracionesSeleccionadas.Location = new System.Drawing.Point(620, 34);
            this.picBorrarConfiguracionesSeleccionadas.Name = "picBorrarConfiguracionesSeleccionadas";
            this.picBorrarConfiguracionesSeleccionadas.Size = new System.Drawing.Size(48, 47);
            this.picBorrarConfiguracionesSeleccionadas.TabIndex = 85;
            this.picBorrarConfiguracionesSeleccionadas.TabStop = false;
            this.picBorrarConfiguracionesSeleccionadas.Click += new System.EventHandler(this.picBorrarConfiguracionesSeleccionadas_Click);
            // 
            // treeConfigurations
            // 
            this.treeConfigurations.CheckBoxes = true;
            this.treeConfigurations.FullRowSelect = true;
            this.treeConfigurations.Location = new System.Drawing.Point(342, 32);
            this.treeConfigurations.Name = "treeConfigurations";
            this.treeConfigurations.Size = new System.Drawing.Size(271, 428);
            this.treeConfigurations.TabIndex = 84;
            this.treeConfigurations.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeConfigurations_AfterSelect);
            // 
            // txtMensaje
            // 
            this.txtMensaje.Location = new System.Drawing.Point(9, 580);
            this.txtMensaje.Multiline = true;
            this.txtMensaje.Name = "txtMensaje";
            this.txtMensaje.ReadOnly = true;
            this.txtMensaje.Size = new System.Drawing.Size(516, 66);
            this.txtMensaje.TabIndex = 87;
            // 
            // pnlLineTamano
            // 
            this.pnlLineTamano.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineTamano.Location = new System.Drawing.Point(9, 30);
            this.pnlLineTamano.Name = "pnlLineTamano";
            this.pnlLineTamano.Size = new System.Drawing.Size(270, 1);
            this.pnlLineTamano.TabIndex = 232;
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblFontSize.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblFontSize.Location = new System.Drawing.Point(5, 10);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(126, 19);
            this.lblFontSize.TabIndex = 231;
            this.lblFontSize.Text = "FORMAT FILES";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DarkGray;
            this.panel3.Location = new System.Drawing.Point(342, 30);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(268, 1);
            this.panel3.TabIndex = 234;
            // 
            // lblConfigNotReferenced
            // 
            this.lblConfigNotReferenced.AutoSize = true;
            this.lblConfigNotReferenced.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblConfigNotReferenced.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblConfigNotReferenced.Location = new System.Drawing.Point(338, 10);
            this.lblConfigNotReferenced.Name = "lblConfigNotReferenced";
            this.lblConfigNotReferenced.Size = new System.Drawing.Size(227, 19);
            this.lblConfigNotReferenced.TabIndex = 233;
            this.lblConfigNotReferenced.Text = "CONFIG NOT REFERENCED";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DarkGray;
            this.panel4.Location = new System.Drawing.Point(673, 28);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(268, 1);
            this.panel4.TabIndex = 234;
            // 
            // lblImagesNotReferenced
            // 
            this.lblImagesNotReferenced.AutoSize = true;
            this.lblImagesNotReferenced.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblImagesNotReferenced.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblImagesNotReferenced.Location = new System.Drawing.Point(669, 8);
            this.lblImagesNotReferenced.Name = "lblImagesNotReferenced";
            this.lblImagesNotReferenced.Size = new System.Drawing.Size(227, 19);
            this.lblImagesNotReferenced.TabIndex = 233;
            this.lblImagesNotReferenced.Text = "IMAGES NOT REFERENCED";
            // 
            // picBorrarFormatos
            // 
            this.picBorrarFormatos.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.eliminar;
            this.picBorrarFormatos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBorrarFormatos.Location = new System.Drawing.Point(286, 34);
            this.picBorrarFormatos.Name = "picBorrarFormatos";
            this.picBorrarFormatos.Size = new System.Drawing.Size(48, 47);
            this.picBorrarFormatos.TabIndex = 235;
            this.picBorrarFormatos.TabStop = false;
            this.picBorrarFormatos.Click += new System.EventHandler(this.picBorrarFormatos_Click);
            // 
            // picAbrirFormato
            // 
            this.picAbrirFormato.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources._1;
            this.picAbrirFormato.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAbrirFormato.Location = new System.Drawing.Point(950, 467);
            this.picAbrirFormato.Name = "picAbrirFormato";
            this.picAbrirFormato.Size = new System.Drawing.Size(48, 47);
            this.picAbrirFormato.TabIndex = 236;
            this.picAbrirFormato.TabStop = false;
            this.picAbrirFormato.Click += new System.EventHandler(this.picAbrirFormato_Click);
            // 
            // frmCleanFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(1008, 700);
            this.Controls.Add(this.picAbrirFormato);
            this.Controls.Add(this.picBorrarFormatos);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.lblImagesNotReferenced);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblConfigNotReferenced);
            this.Controls.Add(this.pnlLineTamano);
            this.Controls.Add(this.lblFontSize);
            this.Controls.Add(this.txtMensaje);
            this.Controls.Add(this.picBorrarTodasLasConfiguracionesNoUsadas);
            this.Controls.Add(this.picBorrarConfiguracionesSeleccionadas);
            this.Controls.Add(this.treeConfigurations);
            this.Controls.Add(this.picBorrarTodasLasImagenesNoreferenciadas);
            this.Controls.Add(this.picLimpiarUnaImagenesNoUtilizadas);
            this.Controls.Add(this.treeImagesNoUtilizadas);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlAceptarCancelar);
            this.Controls.Add(this.treeFormats);
            this.Controls.Add(this.picMuestra);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmCleanFiles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Clean";
            ((System.ComponentModel.ISupportInitialize)(this.picMuestra)).EndInit();
            this.pnlAceptarCancelar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLimpiarUnaImagenesNoUtilizadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarTodasLasImagenesNoreferenciadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarTodasLasConfiguracionesNoUsadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarConfiguracionesSeleccionadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAbrirFormato)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picMuestra;
        private System.Windows.Forms.TreeView treeFormats;
        private System.Windows.Forms.Panel pnlAceptarCancelar;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.RadioButton rdoOrdenarPorOrdenAlfabetico;
        private System.Windows.Forms.RadioButton rdoOrdenarPorCreacion;
        private System.Windows.Forms.RadioButton rdoOrdenarPorUltimoAcceso;
        private System.Windows.Forms.RadioButton rdoCollect;
        private System.Windows.Forms.RadioButton rdoExpandAll;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TreeView treeImagesNoUtilizadas;
        private System.Windows.Forms.PictureBox picLimpiarUnaImagenesNoUtilizadas;
        private System.Windows.Forms.PictureBox picBorrarTodasLasImagenesNoreferenciadas;
        private System.Windows.Forms.PictureBox picBorrarTodasLasConfiguracionesNoUsadas;
        private System.Windows.Forms.PictureBox picBorrarConfiguracionesSeleccionadas;
        private System.Windows.Forms.TreeView treeConfigurations;
        private System.Windows.Forms.TextBox txtMensaje;
        private System.Windows.Forms.Panel pnlLineTamano;
        internal System.Windows.Forms.Label lblFontSize;
        private System.Windows.Forms.Panel panel3;
        internal System.Windows.Forms.Label lblConfigNotReferenced;
        private System.Windows.Forms.Panel panel4;
        internal System.Windows.Forms.Label lblImagesNotReferenced;
        private System.Windows.Forms.PictureBox picBorrarFormatos;
        private System.Windows.Forms.PictureBox picAbrirFormato;
    }
}
