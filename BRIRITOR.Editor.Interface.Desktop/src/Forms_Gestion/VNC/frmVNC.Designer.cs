namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.VNC
{
    partial class frmVNC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rd = new VncSharp.RemoteDesktop();
            this.SuspendLayout();
            // 
            // rd
            // 
            this.rd.AutoScroll = true;
            this.rd.AutoScrollMinSize = new System.Drawing.Size(608, 427);
            this.rd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rd.Location = new System.Drawing.Point(0, 0);
            this.rd.Name = "rd";
            this.rd.Size = new System.Drawing.Size(784, 561);
            this.rd.TabIndex = 0;
            // 
            // frmVNC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.rd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmVNC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmVNC_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private VncSharp.RemoteDesktop rd;
    }
}
