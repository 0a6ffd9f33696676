/*
 * Shows a grid settings page with one on/off switch and a size text box, filled from the
 * constructor's values and translated through ctrl. The switch keeps its state as the string "on"
 * or "off" in picCanvasGrid.Tag: CargarValoresIniciales writes it once, picCanvasGrid_Click flips
 * it, and CambiarImagenDelCheck repaints the image after each write. pVerGrid and pSizeGrid do not
 * change until the owner calls guardarValoresEnPropiedades, which reads the Tag and parses the
 * text box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Control.ColoresTextBox;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.UserControlsConfiguracionesGenerales
{
    /// <summary>
    /// Settings page for the canvas grid. Values come in through the constructor and are read back
    /// from pVerGrid and pSizeGrid once guardarValoresEnPropiedades has run.
    /// </summary>
    public class tabGrid : UserControl
    {
        /// <summary>
        /// Used for translations and for key filtering on the size box, so it has to stay usable
        /// for as long as the page can receive key presses.
        /// </summary>
        public ctrlPrincipal ctrl;

        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Label lblViewGrid;
        private System.Windows.Forms.PictureBox picCanvasGrid;
        private System.Windows.Forms.Panel pnlLineGrid;
        internal System.Windows.Forms.Label lblTitleGrid;
        internal System.Windows.Forms.Label lblTamanoCuadradoGrid;
        private TextBoxCustomize txtGridSize;

        #region propiedades

        /// <summary>
        /// Keeps the constructor value through any number of clicks. Only
        /// guardarValoresEnPropiedades copies the switch state into it.
        /// </summary>
        public bool pVerGrid { get; set; }
        /// <summary>
        /// Keeps its previous value when parsing fails, because the exception is thrown before the
        /// assignment.
        /// </summary>
        public int pSizeGrid { get; set; }


        #endregion
        /// <summary>
        /// InitializeComponent must run first so the controls exist before their Tags are set. ctrl
        /// must be assigned before configurarIdioma, which calls it.
        /// </summary>
        public tabGrid(ctrlPrincipal ctrl,bool verGrid,int sizeGrid)
        {
            InitializeComponent();
            this.ctrl = ctrl;

            // Both properties are set before CargarValoresIniciales, which reads them to choose
            // the Tag and fill the text box.
            pVerGrid = verGrid;
            pSizeGrid = sizeGrid;
            CargarValoresIniciales();
            // Replaces the designer's English label texts with translations.
            configurarIdioma();
        }
        private void configurarIdioma()
        {
            lblTitleGrid.Text = ctrl.Traductor("Frm_Gnrals_Aplink_Tit_Editor");
            lblTamanoCuadradoGrid.Text = ctrl.Traductor("Frm_Gnrals_Aplink_Grid_Size");
            lblViewGrid.Text = ctrl.Traductor("Frm_Gnrals_Aplink_View_Grid");
        }
        /// <summary>
        /// The switch state lives in the PictureBox Tag as "on" or "off". The designer leaves Tag
        /// null, so it must be set here before CambiarImagenDelCheck or the click handler calls
        /// Equals on it.
        /// </summary>
        private void CargarValoresIniciales()
        {
            if (!pVerGrid)
            {
                picCanvasGrid.Tag = "off";
            }
            else
            {
                picCanvasGrid.Tag = "on";
            }
            CambiarImagenDelCheck(picCanvasGrid);

            // Shows the stored size as plain digits, so 12 becomes "12".
            txtGridSize.Text = Convert.ToInt32(Convert.ToInt32(pSizeGrid)).ToString();
        }
        /// <summary>
        /// Any Tag other than "off" shows the on image.
        /// </summary>
        private void CambiarImagenDelCheck(PictureBox pic)
        {
            if (pic.Tag.Equals("off"))
            {
                pic.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                pic.BackgroundImageLayout = ImageLayout.Zoom;
            }
            else
            {
                pic.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                pic.BackgroundImageLayout = ImageLayout.Zoom;
            }
        }

        private void picCanvasGrid_Click(object sender, EventArgs e)
        {
            // Anything other than "off" counts as on, so after a click the Tag is always one of
            // the two strings.
            if (picCanvasGrid.Tag.Equals("off"))
            {
                picCanvasGrid.Tag = "on";
            }
            else
            {
                picCanvasGrid.Tag = "off";
            }
            CambiarImagenDelCheck(picCanvasGrid);
        }

        /// <summary>
        /// ctrl.txtSinDecimales_KeyPress decides which keys are accepted. A true result marks the
        /// key handled, so it never reaches the box.
        /// </summary>
        private void txtGridSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool Key = ctrl.txtSinDecimales_KeyPress(sender, e);

            e.Handled = Key;
        }

        /// <summary>
        /// pVerGrid is updated before the size is parsed, so it has already changed if parsing
        /// throws.
        /// </summary>
        public void guardarValoresEnPropiedades()
        {
            // Uses the same test as the image: any Tag but "off" saves true.
            if (picCanvasGrid.Tag.Equals("off"))
            {
                pVerGrid = false;
            }
            else
            {
                pVerGrid = true;
            }
            try
            {

                // For example, "12" gives 12. Empty text or a value beyond Int32, such as
                // "99999999999", fails and is rethrown with a translated message, without the
                // original exception.
                pSizeGrid = Convert.ToInt32(Convert.ToInt32(txtGridSize.Text));
            }
            catch
            {
                throw new Exception(ctrl.Traductor("Frm_Gnrals_Aplink_Sms_Tamano_Grid"));
            }
        }

        /// <summary>
        /// components is never assigned in this class, so only base.Dispose runs, and it disposes
        /// the child controls held in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls with the off image and no Tag on the switch, and wires the click and
        /// key-press handlers. The constructor applies the real state afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblViewGrid = new System.Windows.Forms.Label();
            this.picCanvasGrid = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlLineGrid = new System.Windows.Forms.Panel();
            this.lblTitleGrid = new System.Windows.Forms.Label();
            this.lblTamanoCuadradoGrid = new System.Windows.Forms.Label();
            this.txtGridSize = new TextBoxCustomize();
            ((System.ComponentModel.ISupportInitialize)(this.picCanvasGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // lblViewGrid
            // 
            this.lblViewGrid.AutoSize = true;
            this.lblViewGrid.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblViewGrid.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewGrid.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblViewGrid.Location = new System.Drawing.Point(29, 115);
            this.lblViewGrid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblViewGrid.Name = "lblViewGrid";
            this.lblViewGrid.Size = new System.Drawing.Size(97, 23);
            this.lblViewGrid.TabIndex = 252;
            this.lblViewGrid.Text = "View Grid";
            // 
            // picCanvasGrid
            // 
            this.picCanvasGrid.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picCanvasGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCanvasGrid.Location = new System.Drawing.Point(772, 101);
            this.picCanvasGrid.Margin = new System.Windows.Forms.Padding(4);
            this.picCanvasGrid.Name = "picCanvasGrid";
            this.picCanvasGrid.Size = new System.Drawing.Size(80, 37);
            this.picCanvasGrid.TabIndex = 253;
            this.picCanvasGrid.TabStop = false;
            this.picCanvasGrid.Click += new System.EventHandler(this.picCanvasGrid_Click);
            // 
            // pnlLineGrid
            // 
            this.pnlLineGrid.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineGrid.Location = new System.Drawing.Point(27, 39);
            this.pnlLineGrid.Margin = new System.Windows.Forms.Padding(4);
            this.pnlLineGrid.Name = "pnlLineGrid";
            this.pnlLineGrid.Size = new System.Drawing.Size(825, 1);
            this.pnlLineGrid.TabIndex = 260;
            // 
            // lblTitleGrid
            // 
            this.lblTitleGrid.AutoSize = true;
            this.lblTitleGrid.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitleGrid.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblTitleGrid.Location = new System.Drawing.Point(27, 18);
            this.lblTitleGrid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleGrid.Name = "lblTitleGrid";
            this.lblTitleGrid.Size = new System.Drawing.Size(145, 24);
            this.lblTitleGrid.TabIndex = 259;
            this.lblTitleGrid.Text = "PARAMETERS";
            // 
            // lblTamanoCuadradoGrid
            // 
            this.lblTamanoCuadradoGrid.AutoSize = true;
            this.lblTamanoCuadradoGrid.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblTamanoCuadradoGrid.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTamanoCuadradoGrid.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblTamanoCuadradoGrid.Location = new System.Drawing.Point(29, 65);
            this.lblTamanoCuadradoGrid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTamanoCuadradoGrid.Name = "lblTamanoCuadradoGrid";
            this.lblTamanoCuadradoGrid.Size = new System.Drawing.Size(91, 23);
            this.lblTamanoCuadradoGrid.TabIndex = 261;
            this.lblTamanoCuadradoGrid.Text = "Grid Size";
            // 
            // txtGridSize
            // 
            this.txtGridSize.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGridSize.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.txtGridSize.Location = new System.Drawing.Point(773, 58);
            this.txtGridSize.Margin = new System.Windows.Forms.Padding(4);
            this.txtGridSize.Name = "txtGridSize";
            this.txtGridSize.Size = new System.Drawing.Size(79, 30);
            this.txtGridSize.TabIndex = 262;
            this.txtGridSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGridSize_KeyPress);
            // 
            // tabGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.Controls.Add(this.txtGridSize);
            this.Controls.Add(this.lblTamanoCuadradoGrid);
            this.Controls.Add(this.pnlLineGrid);
            this.Controls.Add(this.lblTitleGrid);
            this.Controls.Add(this.picCanvasGrid);
            this.Controls.Add(this.lblViewGrid);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "tabGrid";
            this.Size = new System.Drawing.Size(913, 581);
            ((System.ComponentModel.ISupportInitialize)(this.picCanvasGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
