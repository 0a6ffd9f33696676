/*
 * Edits three settings held in public properties: the image processing mode, whether imported
 * images are opened for editing, and the text encoding. The constructor stores the incoming
 * values, then CargarValoresIniciales shows them in the two combo boxes and the switch picture,
 * whose Tag of "on" or "off" holds the switch state. Clicks flip that Tag, and
 * guardarValoresEnPropiedades, called from outside, reads the controls back into the properties
 * for the caller.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.UserControlsConfiguracionesGenerales
{
    public partial class tabOthers : UserControl
    {
        public ctrlPrincipal ctrl;
        public bool pEditarImagenesAlImportar { get; set; }
        public Encoding pEncoding { get; set; }
        public String pProcesadoDeImagenes { get; set; }

        public tabOthers(ctrlPrincipal ctrl, String procesadoDeImagenes, Boolean EditarImagenesAlImportar,Encoding encoding)
        {
            // The properties are set before CargarValoresIniciales because it reads them, and
            // configurarIdioma runs last so the translated texts replace the designer defaults.
            InitializeComponent();
            this.ctrl = ctrl;
            this.pEditarImagenesAlImportar = EditarImagenesAlImportar;
            this.pProcesadoDeImagenes = procesadoDeImagenes;
            this.pEncoding = encoding;
            CargarValoresIniciales();
            configurarIdioma();
        }
        #region Configuración de idioma

        private void configurarIdioma()
        {
            this.lblTitleGrid.Text = ctrl.Traductor("Frm_Gnrals_Aplink_Tit_Editor");
            this.lblImageProcessing.Text = ctrl.Traductor("Frm_Gnrals_Aplink_ImageProcessing");
            this.lblEditarImagenAlImportar.Text = ctrl.Traductor("Frm_Gnrals_Aplink_Editar_Image_When_Importing");
        }
        #endregion
        #region Métodos personalizados

        private void CargarValoresIniciales()
        {
            // When getNoDongle(false) returns true, the switch and its label are hidden and the
            // option is forced off, so the Tag below becomes "off" and a later save also gives
            // false.
            if (ctrl.getNoDongle(false))
            {
                this.lblEditarImagenAlImportar.Visible = false;
                this.picEditarImagenAlImportar.Visible = false;
                this.pEditarImagenesAlImportar = false;
            }
            if (!pEditarImagenesAlImportar)
            {
                this.picEditarImagenAlImportar.Tag = "off";
            }
            else
            {
                this.picEditarImagenAlImportar.Tag = "on";
            }
            // Runs after the Tag is set, because CambiarImagenDelCheck reads the Tag and draws any
            // value other than "off" as on.
            CambiarImagenDelCheck(this.picEditarImagenAlImportar);
            // Maps the stored name without regard to case: "None" selects index 0 (Simple B/W),
            // "OUTLINE" selects 2, any other non-empty value such as "FloydSteinberg" selects 1,
            // and an empty string falls back to 0.
            if (this.pProcesadoDeImagenes != String.Empty)
            {   
                if(this.pProcesadoDeImagenes.ToLower().Equals("none"))
                {
                    this.cmbImageProcessing.SelectedIndex = 0;
                }else if(this.pProcesadoDeImagenes.ToLower().Equals("outline")){
                    this.cmbImageProcessing.SelectedIndex = 2;
                }else{
                    this.cmbImageProcessing.SelectedIndex = 1;
                }
            }
            else
            {
                this.cmbImageProcessing.SelectedIndex = 0;
            }
            // Compares the upper-cased EncodingName with the items, so a name of "Unicode
            // (UTF-32)" selects "UNICODE (UTF-32)"; a name not in the list selects index 0.
            if (cmbEncoding.Items.Contains(pEncoding.EncodingName.ToUpper().ToString()))
            {
                cmbEncoding.SelectedItem = pEncoding.EncodingName.ToUpper().ToString();
            }
            else
            {
                cmbEncoding.SelectedIndex = 0;
            }
        }

        private void CambiarImagenDelCheck(PictureBox pic)
        {
            if (pic.Tag.Equals("off"))
            {
                pic.BackgroundImage = Resources.switch_x;
                pic.BackgroundImageLayout = ImageLayout.Zoom;
            }
            else
            {
                pic.BackgroundImage = Resources.switch_ok;
                pic.BackgroundImageLayout = ImageLayout.Zoom;

            }
        }
        /// <summary>
        /// Index 0 is saved as "None" rather than "Simple B/W" so that it reloads as index 0; the
        /// other items are saved as their shown text, which CargarValoresIniciales matches again.
        /// </summary>
        public void guardarValoresEnPropiedades()
        {
            if (this.cmbImageProcessing.Text != String.Empty)
            {
                if (this.cmbImageProcessing.SelectedIndex == 0)
                {
                    this.pProcesadoDeImagenes = "None";
                }
                else
                {
                    this.pProcesadoDeImagenes = this.cmbImageProcessing.Text;
                }
            }
            else
            {
                this.pProcesadoDeImagenes = "None";
            }
            if (this.picEditarImagenAlImportar.Tag.Equals("off"))
            {
                this.pEditarImagenesAlImportar = false;
            }
            else
            {
                this.pEditarImagenesAlImportar = true;
            }
            // Turns the selected item back into an Encoding; empty text gives Encoding.Unicode,
            // and text that matches no case leaves pEncoding as it was.
            if (this.cmbEncoding.Text != String.Empty)
            {
                switch (this.cmbEncoding.Text.ToString().ToUpper())
                {
                    case "UNICODE (UTF-8)":
                        this.pEncoding = Encoding.UTF8;
                        break;
                    case "US-ASCII":
                        this.pEncoding = Encoding.ASCII;
                        break;
                    case "UNICODE":
                        this.pEncoding = Encoding.Unicode;
                        break;
                    case "UNICODE (UTF-7)":
                        this.pEncoding = Encoding.UTF7;
                        break;
                    case "UNICODE (UTF-32)":
                        this.pEncoding = Encoding.UTF32;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                this.pEncoding = Encoding.Unicode;
            }
        }
        #endregion
        #region Eventos
        private void cmbImageProcessing_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when CargarValoresIniciales sets SelectedIndex;
            // guardarValoresEnPropiedades later overwrites pProcesadoDeImagenes from the combo box
            // text.
            if (this.cmbImageProcessing.SelectedText != null)
            {
                this.pProcesadoDeImagenes = this.cmbImageProcessing.SelectedText;
            }
        }
        private void picEditarImagenAlImportar_Click(object sender, EventArgs e)
        {

            // Flips only the Tag and the picture; pEditarImagenesAlImportar follows the Tag only
            // when guardarValoresEnPropiedades runs.
            if (this.picEditarImagenAlImportar.Tag.Equals("on"))
            {
                this.picEditarImagenAlImportar.Tag = "off";
            }
            else
            {
                this.picEditarImagenAlImportar.Tag = "on";
            }
            CambiarImagenDelCheck(this.picEditarImagenAlImportar);
        }
        #endregion
    }
}
