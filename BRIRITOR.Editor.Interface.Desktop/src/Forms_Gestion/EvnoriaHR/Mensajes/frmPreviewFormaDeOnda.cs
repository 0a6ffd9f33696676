/*
 * Preview window for a bitmap supplied by the caller. The bitmap fills the area above a grey
 * bottom bar, and a cancel image in that bar closes the window. The constructor must build the
 * controls before it touches picPreview.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using BRIRITOR.Editor.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.EvnoriaHR.Mensajes
{
    public class frmPreviewFormaDeOnda : System.Windows.Forms.Form
    {
        private System.Drawing.Bitmap bmp;
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        private IContainer components;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.PictureBox picCancel;
        private int opacity = 100;

        private PictureBox picPreview;

        public frmPreviewFormaDeOnda(ctrlPrincipal ctrl, Bitmap bmp)
        {
            InitializeComponent();
            this.bmp = bmp;
            this.ctrl = ctrl;
            // With Zoom layout, the bitmap is scaled to fit the box and keeps its aspect ratio.
            picPreview.BackgroundImage = bmp;
            picPreview.BackgroundImageLayout = ImageLayout.Zoom;
            this.picPreview.Refresh();
        }

        private void picCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// picPreview is added before panel2, so the 58-pixel bottom bar is docked first. The Fill
        /// area then takes the rest: 561 - 58 = 503 pixels high.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.picCancel = new Core.Control.FCPictureBox.FCPictureBox();
            this.picPreview = new Core.Control.FCPictureBox.FCPictureBox();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(216, 216, 216);
            this.panel2.Controls.Add(this.picCancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 503);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(784, 58);
            this.panel2.TabIndex = 86;
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(729, 7);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCancel.TabIndex = 57;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // picPreview
            // 
            this.picPreview.BackColor = Color.FromArgb(249, 249, 249);
            this.picPreview.Dock = DockStyle.Fill;
            this.picPreview.Location = new System.Drawing.Point(0, 0);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(784, 503);
            this.picPreview.TabIndex = 87;
            this.picPreview.TabStop = false;
            // 
            // frmPreviewFormaDeOnda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmPreviewFormaDeOnda";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
