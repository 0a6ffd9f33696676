/*
 * Shows a page of five image switches for editor display options, each paired with a translated
 * label and backed by one bool property. A switch's state is the string "on" or "off" in its
 * PictureBox Tag: CargarValoresIniciales seeds every Tag from the constructor values, the click
 * handlers flip them, and guardarValoresEnPropiedades copies them back into the properties when
 * the owner asks. Four switches repaint through CambiarImagenDelCheck, while the preview switch
 * sets its own image and updates its property on every click. The printer-parameters switch can be
 * hidden and forced off, depending on ctrl.getNoDongle(false).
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
    /// Settings page for the editor display switches. Each switch keeps its state as "on" or "off"
    /// in its PictureBox Tag. The matching properties receive those states in
    /// guardarValoresEnPropiedades.
    /// </summary>
    public class tabDisplay : UserControl
    {
        /// <summary>
        /// Provides translations and the getNoDongle check, both used during construction, so it is
        /// assigned before CargarValoresIniciales runs.
        /// </summary>
        public ctrlPrincipal ctrl;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each PictureBox field is a switch placed beside the label declared after it. Both get
        /// their positions, and the switch its click wiring, in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.PictureBox picCursorGuide;
        internal System.Windows.Forms.Label lblCursorGuide;
        private System.Windows.Forms.Panel pnlLineGrid;
        internal System.Windows.Forms.Label lblTitleGrid;
        private System.Windows.Forms.PictureBox picPonerPrimeroXYObjeto;
        internal System.Windows.Forms.Label lblPonerPrimeroXYObjeto;
        private System.Windows.Forms.PictureBox picAutoColocarObjetos;
        internal System.Windows.Forms.Label lblAutoColocarObjetos;
        private System.Windows.Forms.PictureBox picVerParametrosFormatos;
        internal System.Windows.Forms.Label lblVerParametrosFormatos;
        private System.Windows.Forms.PictureBox picPreviewOpeningFormat;
        internal System.Windows.Forms.Label lblPreviewOpeningFormat;

        #region propiedades


        /// <summary>
        /// Properties and switches pair by meaning, not by name: pVerGuideGrid with picCursorGuide,
        /// pSeleccionarPrimeroPosicion with picPonerPrimeroXYObjeto, pRecolocarObjetos with
        /// picAutoColocarObjetos, pVerParametrosDeImpresora with picVerParametrosFormatos, and
        /// pPreviewOpeningFormat with picPreviewOpeningFormat.
        /// </summary>
        public bool pVerGuideGrid { get; set; }
        public bool pSeleccionarPrimeroPosicion { get; set; }
        public bool pRecolocarObjetos { get; set; }
        public string pProcesadoDeImagenes { get; set; }
        public bool pVerParametrosDeImpresora { get; set; }
        public bool pPreviewOpeningFormat { get; set; }

        #endregion
        /// <summary>
        /// InitializeComponent must run first so the PictureBoxes exist before
        /// CargarValoresIniciales sets their Tags. ctrl must be assigned before
        /// CargarValoresIniciales and configurarIdioma call it.
        /// </summary>
        public tabDisplay(ctrlPrincipal ctrl, bool verGuideGrid, bool SeleccionarPrimeroPosicionDelObjeto, bool recolocarImagenes, bool ParametrosDeImpresora, bool previewOpeningFormat)
        {
            InitializeComponent();
            this.ctrl = ctrl;

            pVerGuideGrid = verGuideGrid;
            pSeleccionarPrimeroPosicion = SeleccionarPrimeroPosicionDelObjeto;
            pRecolocarObjetos = recolocarImagenes;
            pVerParametrosDeImpresora = ParametrosDeImpresora;
            pPreviewOpeningFormat = previewOpeningFormat;
            // Runs after the five assignments because it may overwrite pVerParametrosDeImpresora
            // with false. In the other order the constructor value would replace the forced false.
            CargarValoresIniciales();
            // Replaces the designer's English label texts with translations. It does not touch
            // visibility, so a hidden label stays hidden.
            configurarIdioma();
        }
        private void configurarIdioma()
        {
            // Uses the same title key as the grid settings page.
            lblTitleGrid.Text = ctrl.Traductor("Frm_Gnrals_Aplink_Tit_Editor");
            lblCursorGuide.Text = ctrl.Traductor("Frm_Gnrals_Aplink_Cursor_Guide");
            lblPonerPrimeroXYObjeto.Text = ctrl.Traductor("Frm_Gnrals_Aplink_XY_Editor");
            lblAutoColocarObjetos.Text = ctrl.Traductor("Frm_Gnrals_Aplink_Reposition");
            lblVerParametrosFormatos.Text = ctrl.Traductor("Frm_Gnrals_Aplink_Ver_Parametros_De_Impresora");
            lblPreviewOpeningFormat.Text = ctrl.Traductor("Frm_Gnrals_Aplink_Show_Preview");
        }
        /// <summary>
        /// Every Tag read later by the click handlers and guardarValoresEnPropiedades is first set
        /// here. The designer leaves them null.
        /// </summary>
        private void CargarValoresIniciales()
        {
            // When getNoDongle(false) is true, the printer-parameters switch is hidden and forced
            // off. This happens before its Tag is set, so the Tag becomes "off" and
            // guardarValoresEnPropiedades then saves false.
            if (ctrl.getNoDongle(false))
            {
                lblVerParametrosFormatos.Visible = false;
                picVerParametrosFormatos.Visible = false;
                pVerParametrosDeImpresora = false;
            }

            // From here on each switch follows the same pattern: the property picks "on" or "off",
            // then CambiarImagenDelCheck draws the matching image.
            if (!pVerParametrosDeImpresora)
            {
                picVerParametrosFormatos.Tag = "off";
            }
            else
            {
                picVerParametrosFormatos.Tag = "on";
            }
            CambiarImagenDelCheck(picVerParametrosFormatos);

            if (!pSeleccionarPrimeroPosicion)
            {
                picPonerPrimeroXYObjeto.Tag = "off";
            }
            else
            {
                picPonerPrimeroXYObjeto.Tag = "on";
            }
            CambiarImagenDelCheck(picPonerPrimeroXYObjeto);

            if (!pVerGuideGrid)
            {
                picCursorGuide.Tag = "off";
            }
            else
            {
                picCursorGuide.Tag = "on";
            }
            CambiarImagenDelCheck(picCursorGuide);



            if (!pRecolocarObjetos)
            {
                picAutoColocarObjetos.Tag = "off";
            }
            else
            {
                picAutoColocarObjetos.Tag = "on";
            }
            CambiarImagenDelCheck(picAutoColocarObjetos);

            // This switch sets its image and Tag directly instead of through
            // CambiarImagenDelCheck. Its Zoom layout comes from the designer.
            if (pPreviewOpeningFormat)
            {
                picPreviewOpeningFormat.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                picPreviewOpeningFormat.Tag = "on";
            }
            else
            {
                // The designer already shows switch_x, so this branch mainly sets the Tag that the
                // click handler and guardarValoresEnPropiedades read.
                picPreviewOpeningFormat.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                picPreviewOpeningFormat.Tag = "off";
            }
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
        private void picPonerPrimeroXYObjeto_Click(object sender, EventArgs e)
        {
            // Tests for "off", so any other Tag, including "on", becomes "off". The result is
            // always one of the two strings.
            if (picPonerPrimeroXYObjeto.Tag.Equals("off"))
            {
                picPonerPrimeroXYObjeto.Tag = "on";
            }
            else
            {
                picPonerPrimeroXYObjeto.Tag = "off";
            }
            CambiarImagenDelCheck(picPonerPrimeroXYObjeto);
        }

        private void picCursorGuide_Click(object sender, EventArgs e)
        {
            if (picCursorGuide.Tag.Equals("off"))
            {
                picCursorGuide.Tag = "on";
            }
            else
            {
                picCursorGuide.Tag = "off";
            }
            CambiarImagenDelCheck(picCursorGuide);
        }

        private void txtGridSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool Key = ctrl.txtSinDecimales_KeyPress(sender, e);

            e.Handled = Key;
        }

        /// <summary>
        /// Until this runs, the properties keep their constructor values, except
        /// pPreviewOpeningFormat, which its click handler also writes. If the printer-parameters
        /// switch was forced off, its Tag reads "off" and false is saved.
        /// </summary>
        public void guardarValoresEnPropiedades()
        {
            // Reads each of the five switch Tags in turn and writes the matching property, where
            // any Tag other than "off" saves true.
            if (picCursorGuide.Tag.Equals("off"))
            {
                pVerGuideGrid = false;
            }
            else
            {
                pVerGuideGrid = true;
            }
            if (picPonerPrimeroXYObjeto.Tag.Equals("off"))
            {

                pSeleccionarPrimeroPosicion = false;
            }
            else
            {

                pSeleccionarPrimeroPosicion = true;
            }
            if (picAutoColocarObjetos.Tag.Equals("off"))
            {

                pRecolocarObjetos = false;
            }
            else
            {

                pRecolocarObjetos = true;
            }
            if (picVerParametrosFormatos.Tag.Equals("off"))
            {

                pVerParametrosDeImpresora = false;
            }
            else
            {

                pVerParametrosDeImpresora = true;
            }
            // For the preview switch this gives the same value its click handler already wrote, so
            // calling this method leaves pPreviewOpeningFormat unchanged.
            if (picPreviewOpeningFormat.Tag.Equals("off"))
            {

                pPreviewOpeningFormat = false;
            }
            else
            {
                pPreviewOpeningFormat = true;
            }
        }

        /// <summary>
        /// This handler tests for "on" where the first two test for "off". Either way it flips
        /// between the two values.
        /// </summary>
        private void picAutoColocarObjetos_Click(object sender, EventArgs e)
        {
            if (picAutoColocarObjetos.Tag.Equals("on"))
            {
                picAutoColocarObjetos.Tag = "off";
            }
            else
            {
                picAutoColocarObjetos.Tag = "on";
            }
            CambiarImagenDelCheck(picAutoColocarObjetos);
        }

        private void picVerParametrosFormatos_Click(object sender, EventArgs e)
        {
            // Once CargarValoresIniciales hides this switch it cannot be clicked, because hidden
            // controls get no mouse input, so its Tag stays "off".
            if (picVerParametrosFormatos.Tag.Equals("on"))
            {
                picVerParametrosFormatos.Tag = "off";
            }
            else
            {
                picVerParametrosFormatos.Tag = "on";
            }
            CambiarImagenDelCheck(picVerParametrosFormatos);
        }

        /// <summary>
        /// Unlike the other switches, this handler also writes pPreviewOpeningFormat at once. The
        /// property therefore follows the switch even if guardarValoresEnPropiedades is never
        /// called.
        /// </summary>
        private void picPreviewOpeningFormat_Click(object sender, EventArgs e)
        {
            // Sets image and Tag directly instead of calling CambiarImagenDelCheck, so the Zoom
            // layout from the designer is kept rather than reapplied.
            if (picPreviewOpeningFormat.Tag.Equals("on"))
            {
                picPreviewOpeningFormat.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                picPreviewOpeningFormat.Tag = "off";
                pPreviewOpeningFormat = false;
            }
            else
            {
                picPreviewOpeningFormat.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                picPreviewOpeningFormat.Tag = "on";
                pPreviewOpeningFormat = true;
            }
        }
        private void picInfoFixedValueAsImage_Click(object sender, EventArgs e)
        {

        }

        private void picValoresFijosComoImagen_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// components is never assigned in this class, so only base.Dispose runs, and it disposes
        /// the switches and labels held in Controls.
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
        /// Creates all five switches with the off image and no Tag and wires their click handlers.
        /// BeginInit and EndInit bracket their setup, and the constructor applies the real states
        /// afterwards, which is why this must run first.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCursorGuide = new System.Windows.Forms.Label();
            this.pnlLineGrid = new System.Windows.Forms.Panel();
            this.lblTitleGrid = new System.Windows.Forms.Label();
            this.lblPonerPrimeroXYObjeto = new System.Windows.Forms.Label();
            this.lblAutoColocarObjetos = new System.Windows.Forms.Label();
            this.lblVerParametrosFormatos = new System.Windows.Forms.Label();
            this.lblPreviewOpeningFormat = new System.Windows.Forms.Label();
            this.picPreviewOpeningFormat = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picVerParametrosFormatos = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAutoColocarObjetos = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picPonerPrimeroXYObjeto = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCursorGuide = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picPreviewOpeningFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVerParametrosFormatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAutoColocarObjetos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPonerPrimeroXYObjeto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCursorGuide)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCursorGuide
            // 
            this.lblCursorGuide.AutoSize = true;
            this.lblCursorGuide.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblCursorGuide.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCursorGuide.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblCursorGuide.Location = new System.Drawing.Point(29, 65);
            this.lblCursorGuide.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCursorGuide.Name = "lblCursorGuide";
            this.lblCursorGuide.Size = new System.Drawing.Size(127, 23);
            this.lblCursorGuide.TabIndex = 254;
            this.lblCursorGuide.Text = "Cursor Guide";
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
            // lblPonerPrimeroXYObjeto
            // 
            this.lblPonerPrimeroXYObjeto.AutoSize = true;
            this.lblPonerPrimeroXYObjeto.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblPonerPrimeroXYObjeto.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPonerPrimeroXYObjeto.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblPonerPrimeroXYObjeto.Location = new System.Drawing.Point(29, 115);
            this.lblPonerPrimeroXYObjeto.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPonerPrimeroXYObjeto.Name = "lblPonerPrimeroXYObjeto";
            this.lblPonerPrimeroXYObjeto.Size = new System.Drawing.Size(299, 23);
            this.lblPonerPrimeroXYObjeto.TabIndex = 263;
            this.lblPonerPrimeroXYObjeto.Text = "Select a position,at create object";
            // 
            // lblAutoColocarObjetos
            // 
            this.lblAutoColocarObjetos.AutoSize = true;
            this.lblAutoColocarObjetos.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblAutoColocarObjetos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoColocarObjetos.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblAutoColocarObjetos.Location = new System.Drawing.Point(29, 165);
            this.lblAutoColocarObjetos.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAutoColocarObjetos.Name = "lblAutoColocarObjetos";
            this.lblAutoColocarObjetos.Size = new System.Drawing.Size(161, 23);
            this.lblAutoColocarObjetos.TabIndex = 267;
            this.lblAutoColocarObjetos.Text = "Reposition object";
            // 
            // lblVerParametrosFormatos
            // 
            this.lblVerParametrosFormatos.AutoSize = true;
            this.lblVerParametrosFormatos.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblVerParametrosFormatos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerParametrosFormatos.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblVerParametrosFormatos.Location = new System.Drawing.Point(29, 215);
            this.lblVerParametrosFormatos.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVerParametrosFormatos.Name = "lblVerParametrosFormatos";
            this.lblVerParametrosFormatos.Size = new System.Drawing.Size(228, 23);
            this.lblVerParametrosFormatos.TabIndex = 271;
            this.lblVerParametrosFormatos.Text = "Display label parameters";
            // 
            // lblPreviewOpeningFormat
            // 
            this.lblPreviewOpeningFormat.AutoSize = true;
            this.lblPreviewOpeningFormat.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblPreviewOpeningFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreviewOpeningFormat.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblPreviewOpeningFormat.Location = new System.Drawing.Point(29, 265);
            this.lblPreviewOpeningFormat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPreviewOpeningFormat.Name = "lblPreviewOpeningFormat";
            this.lblPreviewOpeningFormat.Size = new System.Drawing.Size(212, 23);
            this.lblPreviewOpeningFormat.TabIndex = 280;
            this.lblPreviewOpeningFormat.Text = "Preview in open format";
            // 
            // picPreviewOpeningFormat
            // 
            this.picPreviewOpeningFormat.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picPreviewOpeningFormat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPreviewOpeningFormat.Location = new System.Drawing.Point(772, 251);
            this.picPreviewOpeningFormat.Margin = new System.Windows.Forms.Padding(4);
            this.picPreviewOpeningFormat.Name = "picPreviewOpeningFormat";
            this.picPreviewOpeningFormat.Size = new System.Drawing.Size(80, 37);
            this.picPreviewOpeningFormat.TabIndex = 281;
            this.picPreviewOpeningFormat.TabStop = false;
            this.picPreviewOpeningFormat.Click += new System.EventHandler(this.picPreviewOpeningFormat_Click);
            // 
            // picVerParametrosFormatos
            // 
            this.picVerParametrosFormatos.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picVerParametrosFormatos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picVerParametrosFormatos.Location = new System.Drawing.Point(772, 201);
            this.picVerParametrosFormatos.Margin = new System.Windows.Forms.Padding(4);
            this.picVerParametrosFormatos.Name = "picVerParametrosFormatos";
            this.picVerParametrosFormatos.Size = new System.Drawing.Size(80, 37);
            this.picVerParametrosFormatos.TabIndex = 272;
            this.picVerParametrosFormatos.TabStop = false;
            this.picVerParametrosFormatos.Click += new System.EventHandler(this.picVerParametrosFormatos_Click);
            // 
            // picAutoColocarObjetos
            // 
            this.picAutoColocarObjetos.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picAutoColocarObjetos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAutoColocarObjetos.Location = new System.Drawing.Point(772, 151);
            this.picAutoColocarObjetos.Margin = new System.Windows.Forms.Padding(4);
            this.picAutoColocarObjetos.Name = "picAutoColocarObjetos";
            this.picAutoColocarObjetos.Size = new System.Drawing.Size(80, 37);
            this.picAutoColocarObjetos.TabIndex = 268;
            this.picAutoColocarObjetos.TabStop = false;
            this.picAutoColocarObjetos.Click += new System.EventHandler(this.picAutoColocarObjetos_Click);
            // 
            // picPonerPrimeroXYObjeto
            // 
            this.picPonerPrimeroXYObjeto.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picPonerPrimeroXYObjeto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPonerPrimeroXYObjeto.Location = new System.Drawing.Point(772, 101);
            this.picPonerPrimeroXYObjeto.Margin = new System.Windows.Forms.Padding(4);
            this.picPonerPrimeroXYObjeto.Name = "picPonerPrimeroXYObjeto";
            this.picPonerPrimeroXYObjeto.Size = new System.Drawing.Size(80, 37);
            this.picPonerPrimeroXYObjeto.TabIndex = 264;
            this.picPonerPrimeroXYObjeto.TabStop = false;
            this.picPonerPrimeroXYObjeto.Click += new System.EventHandler(this.picPonerPrimeroXYObjeto_Click);
            // 
            // picCursorGuide
            // 
            this.picCursorGuide.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picCursorGuide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCursorGuide.Location = new System.Drawing.Point(772, 51);
            this.picCursorGuide.Margin = new System.Windows.Forms.Padding(4);
            this.picCursorGuide.Name = "picCursorGuide";
            this.picCursorGuide.Size = new System.Drawing.Size(80, 37);
            this.picCursorGuide.TabIndex = 255;
            this.picCursorGuide.TabStop = false;
            this.picCursorGuide.Click += new System.EventHandler(this.picCursorGuide_Click);
            // 
            // tabDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.Controls.Add(this.picPreviewOpeningFormat);
            this.Controls.Add(this.lblPreviewOpeningFormat);
            this.Controls.Add(this.picVerParametrosFormatos);
            this.Controls.Add(this.lblVerParametrosFormatos);
            this.Controls.Add(this.picAutoColocarObjetos);
            this.Controls.Add(this.lblAutoColocarObjetos);
            this.Controls.Add(this.picPonerPrimeroXYObjeto);
            this.Controls.Add(this.lblPonerPrimeroXYObjeto);
            this.Controls.Add(this.pnlLineGrid);
            this.Controls.Add(this.lblTitleGrid);
            this.Controls.Add(this.picCursorGuide);
            this.Controls.Add(this.lblCursorGuide);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "tabDisplay";
            this.Size = new System.Drawing.Size(913, 581);
            ((System.ComponentModel.ISupportInitialize)(this.picPreviewOpeningFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVerParametrosFormatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAutoColocarObjetos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPonerPrimeroXYObjeto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCursorGuide)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
