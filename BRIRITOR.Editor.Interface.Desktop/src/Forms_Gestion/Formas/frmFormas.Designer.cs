namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Formas
{
    partial class frmFormas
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
            this.pnlAceptarCancelar = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.treeTab2 = new System.Windows.Forms.TreeView();
            this.lstImagenes = new System.Windows.Forms.ListView();
            this.pnlAceptarCancelar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlAceptarCancelar
            // 
            this.pnlAceptarCancelar.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlAceptarCancelar.Controls.Add(this.picAccept);
            this.pnlAceptarCancelar.Controls.Add(this.picCancel);
            this.pnlAceptarCancelar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAceptarCancelar.Location = new System.Drawing.Point(0, 505);
            this.pnlAceptarCancelar.Name = "pnlAceptarCancelar";
            this.pnlAceptarCancelar.Size = new System.Drawing.Size(784, 56);
            this.pnlAceptarCancelar.TabIndex = 2;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(727, 6);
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
            this.picCancel.Location = new System.Drawing.Point(667, 6);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 40;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // treeTab2
            // 
            this.treeTab2.BackColor = System.Drawing.Color.Cornsilk;
            this.treeTab2.Font = new System.Drawing.Font("Arial", 12F);
            this.treeTab2.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.treeTab2.Location = new System.Drawing.Point(10, 11);
            this.treeTab2.Name = "treeTab2";
            this.treeTab2.Size = new System.Drawing.Size(291, 467);
            this.treeTab2.TabIndex = 6;
            this.treeTab2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeTab2_AfterSelect);
            this.treeTab2.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeTab2_NodeMouseClick);
            // 
            // lstImagenes
            // 
            this.lstImagenes.BackColor = System.Drawing.Color.Cornsilk;
            this.lstImagenes.Location = new System.Drawing.Point(307, 11);
            this.lstImagenes.Name = "lstImagenes";
            this.lstImagenes.Size = new System.Drawing.Size(470, 467);
            this.lstImagenes.TabIndex = 5;
            this.lstImagenes.UseCompatibleStateImageBehavior = false;
            // 
            // frmFormas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.treeTab2);
            this.Controls.Add(this.lstImagenes);
            this.Controls.Add(this.pnlAceptarCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmFormas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmFormas_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.pnlAceptarCancelar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlAceptarCancelar;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.ListView lstImagenes;
        private System.Windows.Forms.TreeView treeTab2;
    }
}
