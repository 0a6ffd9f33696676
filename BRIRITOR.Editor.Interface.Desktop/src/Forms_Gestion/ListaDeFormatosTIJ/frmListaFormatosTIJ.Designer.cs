namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.ListaDeFormatosTIJ
{
    partial class frmListaFormatosTIJ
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
            this.components = new System.ComponentModel.Container();
            this.treeArbolDirectoriosMaquina = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.picCancel = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.picImprimirEnTIJ = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picImportarFormato = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBorrarFormato = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picOrdenarArbol = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblPlay = new System.Windows.Forms.Label();
            this.lblImport = new System.Windows.Forms.Label();
            this.lblBorrar = new System.Windows.Forms.Label();
            this.picRefresh = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.lblVistaPrevia = new System.Windows.Forms.Label();
            this.picVistaPrevia = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImprimirEnTIJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImportarFormato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOrdenarArbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVistaPrevia)).BeginInit();
            this.SuspendLayout();
            // 
            // treeArbolDirectoriosMaquina
            // 
            this.treeArbolDirectoriosMaquina.CheckBoxes = true;
            this.treeArbolDirectoriosMaquina.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeArbolDirectoriosMaquina.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.treeArbolDirectoriosMaquina.Location = new System.Drawing.Point(31, 59);
            this.treeArbolDirectoriosMaquina.Name = "treeArbolDirectoriosMaquina";
            this.treeArbolDirectoriosMaquina.Size = new System.Drawing.Size(438, 426);
            this.treeArbolDirectoriosMaquina.TabIndex = 0;
            this.treeArbolDirectoriosMaquina.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeArbolDirectoriosMaquina_AfterCheck);
            this.treeArbolDirectoriosMaquina.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeArbolDirectoriosMaquina_NodeMouseClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.panel1.Controls.Add(this.lblMensaje);
            this.panel1.Controls.Add(this.picCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 491);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 70);
            this.panel1.TabIndex = 83;
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoSize = true;
            this.lblMensaje.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensaje.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMensaje.Location = new System.Drawing.Point(15, 14);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(50, 18);
            this.lblMensaje.TabIndex = 58;
            this.lblMensaje.Text = "label2";
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(517, 13);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCancel.TabIndex = 57;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTitulo.Location = new System.Drawing.Point(20, 10);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(106, 19);
            this.lblTitulo.TabIndex = 84;
            this.lblTitulo.Text = "TJX STATUS";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Location = new System.Drawing.Point(24, 29);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(530, 1);
            this.panel2.TabIndex = 86;
            // 
            // picImprimirEnTIJ
            // 
            this.picImprimirEnTIJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.picImprimirEnTIJ.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImprimirDisabled;
            this.picImprimirEnTIJ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picImprimirEnTIJ.Location = new System.Drawing.Point(480, 60);
            this.picImprimirEnTIJ.Name = "picImprimirEnTIJ";
            this.picImprimirEnTIJ.Size = new System.Drawing.Size(50, 50);
            this.picImprimirEnTIJ.TabIndex = 89;
            this.picImprimirEnTIJ.TabStop = false;
            this.picImprimirEnTIJ.Click += new System.EventHandler(this.picImprimirEnTIJ_Click);
            // 
            // picImportarFormato
            // 
            this.picImportarFormato.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.picImportarFormato.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormatoDisabled;
            this.picImportarFormato.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picImportarFormato.Location = new System.Drawing.Point(480, 140);
            this.picImportarFormato.Name = "picImportarFormato";
            this.picImportarFormato.Size = new System.Drawing.Size(50, 50);
            this.picImportarFormato.TabIndex = 90;
            this.picImportarFormato.TabStop = false;
            this.picImportarFormato.Click += new System.EventHandler(this.picImortarFormato_Click);
            // 
            // picBorrarFormato
            // 
            this.picBorrarFormato.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.picBorrarFormato.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.borrarTijDisabled;
            this.picBorrarFormato.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBorrarFormato.Location = new System.Drawing.Point(480, 220);
            this.picBorrarFormato.Name = "picBorrarFormato";
            this.picBorrarFormato.Size = new System.Drawing.Size(50, 50);
            this.picBorrarFormato.TabIndex = 91;
            this.picBorrarFormato.TabStop = false;
            this.picBorrarFormato.Click += new System.EventHandler(this.picBorrarFormato_Click);
            // 
            // picOrdenarArbol
            // 
            this.picOrdenarArbol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.picOrdenarArbol.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.OrdenarAlfabeticamente_Ok;
            this.picOrdenarArbol.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picOrdenarArbol.Location = new System.Drawing.Point(445, 32);
            this.picOrdenarArbol.Name = "picOrdenarArbol";
            this.picOrdenarArbol.Size = new System.Drawing.Size(24, 24);
            this.picOrdenarArbol.TabIndex = 92;
            this.picOrdenarArbol.TabStop = false;
            this.picOrdenarArbol.Click += new System.EventHandler(this.picOrdenarArbol_Click);
            // 
            // lblPlay
            // 
            this.lblPlay.AutoSize = true;
            this.lblPlay.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlay.Location = new System.Drawing.Point(480, 115);
            this.lblPlay.Name = "lblPlay";
            this.lblPlay.Size = new System.Drawing.Size(38, 18);
            this.lblPlay.TabIndex = 96;
            this.lblPlay.Text = "Play";
            // 
            // lblImport
            // 
            this.lblImport.AutoSize = true;
            this.lblImport.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImport.Location = new System.Drawing.Point(480, 195);
            this.lblImport.Name = "lblImport";
            this.lblImport.Size = new System.Drawing.Size(51, 18);
            this.lblImport.TabIndex = 97;
            this.lblImport.Text = "Import";
            // 
            // lblBorrar
            // 
            this.lblBorrar.AutoSize = true;
            this.lblBorrar.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBorrar.Location = new System.Drawing.Point(480, 275);
            this.lblBorrar.Name = "lblBorrar";
            this.lblBorrar.Size = new System.Drawing.Size(52, 18);
            this.lblBorrar.TabIndex = 98;
            this.lblBorrar.Text = "Borrar";
            // 
            // picRefresh
            // 
            this.picRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.picRefresh.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.refershEnabled;
            this.picRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picRefresh.Location = new System.Drawing.Point(31, 32);
            this.picRefresh.Name = "picRefresh";
            this.picRefresh.Size = new System.Drawing.Size(24, 24);
            this.picRefresh.TabIndex = 99;
            this.picRefresh.TabStop = false;
            this.picRefresh.Click += new System.EventHandler(this.picRefresh_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 5000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // lblVistaPrevia
            // 
            this.lblVistaPrevia.AutoSize = true;
            this.lblVistaPrevia.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVistaPrevia.Location = new System.Drawing.Point(480, 351);
            this.lblVistaPrevia.Name = "lblVistaPrevia";
            this.lblVistaPrevia.Size = new System.Drawing.Size(64, 18);
            this.lblVistaPrevia.TabIndex = 101;
            this.lblVistaPrevia.Text = "Preview";
            this.lblVistaPrevia.Visible = false;
            // 
            // picVistaPrevia
            // 
            this.picVistaPrevia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.picVistaPrevia.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.vistaPrevia_32x32;
            this.picVistaPrevia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picVistaPrevia.Location = new System.Drawing.Point(480, 296);
            this.picVistaPrevia.Name = "picVistaPrevia";
            this.picVistaPrevia.Size = new System.Drawing.Size(50, 50);
            this.picVistaPrevia.TabIndex = 100;
            this.picVistaPrevia.TabStop = false;
            this.picVistaPrevia.Visible = false;
            this.picVistaPrevia.Click += new System.EventHandler(this.picVistaPrevia_Click);
            // 
            // frmListaFormatosTIJ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(584, 561);
            this.Controls.Add(this.lblVistaPrevia);
            this.Controls.Add(this.picVistaPrevia);
            this.Controls.Add(this.treeArbolDirectoriosMaquina);
            this.Controls.Add(this.picRefresh);
            this.Controls.Add(this.lblBorrar);
            this.Controls.Add(this.lblImport);
            this.Controls.Add(this.lblPlay);
            this.Controls.Add(this.picImprimirEnTIJ);
            this.Controls.Add(this.picOrdenarArbol);
            this.Controls.Add(this.picBorrarFormato);
            this.Controls.Add(this.picImportarFormato);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmListaFormatosTIJ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Printer Status";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmListaFormatosTIJ_FormClosing);
            this.Load += new System.EventHandler(this.frmListaFormatosTIJ_Load);
            this.Shown += new System.EventHandler(this.frmListaFormatosTIJ_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListaFormatosTIJ_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImprimirEnTIJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImportarFormato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOrdenarArbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVistaPrevia)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TreeView treeArbolDirectoriosMaquina;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox picImprimirEnTIJ;
        private System.Windows.Forms.PictureBox picImportarFormato;
        private System.Windows.Forms.PictureBox picBorrarFormato;
        private System.Windows.Forms.PictureBox picOrdenarArbol;
        private System.Windows.Forms.Label lblPlay;
        private System.Windows.Forms.Label lblImport;
        private System.Windows.Forms.Label lblBorrar;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.PictureBox picRefresh;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label lblVistaPrevia;
        private System.Windows.Forms.PictureBox picVistaPrevia;
    }
}
