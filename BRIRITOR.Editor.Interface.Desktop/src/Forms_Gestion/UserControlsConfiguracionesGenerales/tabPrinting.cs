/*
 * Edits two on/off printing settings, fixed values as images and respecting the printer model, and
 * offers an info picture that opens a modal message form. Each switch keeps its state in its Tag
 * as "on" or "off", first set by CargarValoresIniciales from the constructor arguments. The
 * printer-model switch writes pRespectOriginPrinter on every click, while pFijosComoImagenes
 * changes only when guardarValoresEnPropiedades reads its Tag; pRespectImage keeps the constructor
 * value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.UserControlsConfiguracionesGenerales
{
    public partial class tabPrinting : UserControl
    {
        public ctrlPrincipal ctrl;
        public bool pFijosComoImagenes { get; set; }
        public bool pRespectImage { get; set; }
        public bool pRespectOriginPrinter { get; set; }

        /// <summary>
        /// respectImage sets the starting position of the printer-model switch and
        /// pRespectOriginPrinter, so accepting without a click keeps the saved value.
        /// </summary>
        public tabPrinting(ctrlPrincipal ctrl, bool FijoscomoImagenes, bool respectImage)
        {
            // The controls are created before the switches get their Tag and picture, and
            // configurarIdioma runs last so the translated texts replace the designer ones.
            InitializeComponent();
            this.ctrl = ctrl;
            this.pFijosComoImagenes = FijoscomoImagenes;
            this.pRespectImage = respectImage;
            this.pRespectOriginPrinter = respectImage;
            CargarValoresIniciales();
            configurarIdioma();
        }
        #region Configuración de idioma

        private void configurarIdioma()
        {
            this.lblTitleGrid.Text = ctrl.Traductor("Frm_Gnrals_Aplink_Tit_Editor");
            this.lblFixedAsImage.Text = ctrl.Traductor("Frm_Gnrals_Aplink_Fixed_as_Image");
            this.lblRespectOriginalPrinter.Text = ctrl.Traductor("Frm_Gnrals_Aplink_Respect_Original_Printer");
        }
        #endregion
        #region Métodos personalizados

        private void CargarValoresIniciales()
        {
            // Sets the Tag together with the picture, because both click handlers call Equals on
            // the Tag and need it set before the first click.
            if (this.pFijosComoImagenes)
            {
                this.picValoresFijosComoImagen.BackgroundImage = Interface.Desktop.Properties.Resources.switch_ok;
                this.picValoresFijosComoImagen.Tag = "on";
            }
            else
            {
                this.picValoresFijosComoImagen.BackgroundImage = Interface.Desktop.Properties.Resources.switch_x;
                this.picValoresFijosComoImagen.Tag = "off";
            }
            if (this.pRespectImage)
            {
                this.picRespectOriginalPrinter.BackgroundImage = Interface.Desktop.Properties.Resources.switch_ok;
                this.picRespectOriginalPrinter.Tag = "on";
            }
            else
            {
                this.picRespectOriginalPrinter.BackgroundImage = Interface.Desktop.Properties.Resources.switch_x;
                this.picRespectOriginalPrinter.Tag = "off";
            }
        }

        /// <summary>
        /// Used only by the fixed-values switch; the printer-model handler sets its own picture.
        /// </summary>
        private void CambiarImagenDelCheck(PictureBox pic)
        {
            if (pic.Tag.Equals("off"))
            {
                pic.BackgroundImage = Interface.Desktop.Properties.Resources.switch_x;
                pic.BackgroundImageLayout = ImageLayout.Zoom;
            }
            else
            {
                pic.BackgroundImage = Interface.Desktop.Properties.Resources.switch_ok;
                pic.BackgroundImageLayout = ImageLayout.Zoom;
            }
        }
        /// <summary>
        /// Copies only the fixed-values switch into its property, and any Tag other than "off"
        /// counts as on; pRespectOriginPrinter is already current from its click handler.
        /// </summary>
        public void guardarValoresEnPropiedades()
        {
            if (this.picValoresFijosComoImagen.Tag.Equals("off"))
            {
                this.pFijosComoImagenes = false;
            }
            else
            {
                this.pFijosComoImagenes = true;
            }
        }
        #endregion

        #region Eventos
        private void picValoresFijosComoImagen_Click(object sender, EventArgs e)
        {
            if (this.picValoresFijosComoImagen.Tag.Equals("on"))
            {
                this.picValoresFijosComoImagen.Tag = "off";
            }
            else
            {
                this.picValoresFijosComoImagen.Tag = "on";
            }
            CambiarImagenDelCheck(this.picValoresFijosComoImagen);
        }

        private void picInfoFixedValueAsImage_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the message form closes, and with ShowInTaskbar off the
            // modal form gets no taskbar button of its own.
            frmMensajeConImagenes formActualizado = new frmMensajeConImagenes(ctrl);
            formActualizado.ShowInTaskbar = false;
            formActualizado.ShowDialog();
        }

        private void picRespectOriginalPrinter_Click(object sender, EventArgs e)
        {
            // Sets the picture, the Tag and pRespectOriginPrinter together, so the property
            // follows each click without a save step.
            if (this.picRespectOriginalPrinter.Tag.Equals("on"))
            {
                this.picRespectOriginalPrinter.BackgroundImage = Interface.Desktop.Properties.Resources.switch_x;
                this.picRespectOriginalPrinter.Tag = "off";
                this.pRespectOriginPrinter = false;
            }
            else
            {
                this.picRespectOriginalPrinter.BackgroundImage = Interface.Desktop.Properties.Resources.switch_ok;
                this.picRespectOriginalPrinter.Tag = "on";
                this.pRespectOriginPrinter = true;
            }
        }
        #endregion
    }
}
