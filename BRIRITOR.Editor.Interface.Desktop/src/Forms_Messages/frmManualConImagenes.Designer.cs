namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    partial class frmManualConImagenes
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        internal System.Windows.Forms.PictureBox picAccept;
        public System.Collections.Generic.List<string> lstImagenes = new System.Collections.Generic.List<string>();
        private System.Windows.Forms.Panel pnlDown;
        private System.Windows.Forms.TreeView tree;
        private System.Windows.Forms.PictureBox picImagen;
        private System.Windows.Forms.PictureBox picAtras;
        private System.Windows.Forms.PictureBox picDelante;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel pnlcontendorImagen;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManualConImagenes));
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.tree = new System.Windows.Forms.TreeView();
            this.picImagen = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAtras = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picDelante = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlcontendorImagen = new System.Windows.Forms.Panel();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImagen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAtras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelante)).BeginInit();
            this.pnlcontendorImagen.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(216,216,216);
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 491);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(945, 52);
            this.pnlDown.TabIndex = 2;
            // 
            // picAccept
            // 
            this.picAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(897, 4);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAccept.TabIndex = 38;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // tree
            // 
            this.tree.BackColor = System.Drawing.Color.Moccasin;
            this.tree.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tree.ForeColor = System.Drawing.Color.FromArgb(0,32,91);
            this.tree.Location = new System.Drawing.Point(7, 7);
            this.tree.Name = "tree";
            this.tree.Size = new System.Drawing.Size(222, 434);
            this.tree.TabIndex = 3;
            this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
            this.tree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tree_NodeMouseClick);
            // 
            // picImagen
            // 
            this.picImagen.BackColor = System.Drawing.Color.White;
            this.picImagen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picImagen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImagen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImagen.Location = new System.Drawing.Point(0, 0);
            this.picImagen.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.picImagen.Name = "picImagen";
            this.picImagen.Size = new System.Drawing.Size(702, 433);
            this.picImagen.TabIndex = 4;
            this.picImagen.TabStop = false;
            // 
            // picAtras
            // 
            this.picAtras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picAtras.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ArrowRight1;
            this.picAtras.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAtras.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picAtras.Location = new System.Drawing.Point(232, 445);
            this.picAtras.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.picAtras.Name = "picAtras";
            this.picAtras.Size = new System.Drawing.Size(76, 41);
            this.picAtras.TabIndex = 5;
            this.picAtras.TabStop = false;
            this.picAtras.Click += new System.EventHandler(this.picAtras_Click);
            // 
            // picDelante
            // 
            this.picDelante.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picDelante.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ArrowLeft1;
            this.picDelante.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picDelante.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picDelante.Location = new System.Drawing.Point(861, 445);
            this.picDelante.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.picDelante.Name = "picDelante";
            this.picDelante.Size = new System.Drawing.Size(76, 41);
            this.picDelante.TabIndex = 6;
            this.picDelante.TabStop = false;
            this.picDelante.Click += new System.EventHandler(this.picDelante_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(558, 456);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(31, 20);
            this.lblStatus.TabIndex = 7;
            this.lblStatus.Text = "1/1";
            // 
            // pnlcontendorImagen
            // 
            this.pnlcontendorImagen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlcontendorImagen.Controls.Add(this.picImagen);
            this.pnlcontendorImagen.Location = new System.Drawing.Point(235, 7);
            this.pnlcontendorImagen.Name = "pnlcontendorImagen";
            this.pnlcontendorImagen.Size = new System.Drawing.Size(702, 433);
            this.pnlcontendorImagen.TabIndex = 9;
            // 
            // frmManualConImagenes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(945, 543);
            this.Controls.Add(this.pnlcontendorImagen);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.picDelante);
            this.Controls.Add(this.picAtras);
            this.Controls.Add(this.tree);
            this.Controls.Add(this.pnlDown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "frmManualConImagenes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImagen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAtras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelante)).EndInit();
            this.pnlcontendorImagen.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
