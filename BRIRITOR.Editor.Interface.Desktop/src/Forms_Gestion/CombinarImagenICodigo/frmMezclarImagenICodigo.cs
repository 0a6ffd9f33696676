/*
 * A fixed-size tool window, centred on screen, holding a single 600 by 450 picture box at its
 * top-left corner. The constructor only builds the controls, so no image is assigned here.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.CombinarImagenICodigo
{
    public class frmMezclarImagenICodigo : System.Windows.Forms.Form
    {
        private IContainer components;
        private PictureBox pictureBox1;

        public frmMezclarImagenICodigo()
        {
            InitializeComponent();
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
        /// Layout is suspended while the picture box and form properties are set, then resumed
        /// once.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(600, 450);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // frmMezclarImagenICodigo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmMezclarImagenICodigo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
