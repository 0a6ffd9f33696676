/*
 * Builds six filtered versions of one image, shows them as selectable thumbnails, and hands the
 * chosen bitmap back to the caller. The constructor copies the input once per variant, runs each
 * copy through its own chain of TratamientoImagenes filters into a picture box's BackgroundImage,
 * recolors all six to the object's color, then translates labels and preselects the first tile.
 * Selection lives in the Tag strings "on"/"off" on each panel and picture box, which the click
 * handler writes and picSend_Click reads. After the form closes, the caller reads salirYGuardar
 * and bmpSeleccionado, which are set either by the send button or by the advanced editor opened
 * from picAdvanced_Click.
 */
using ClaseImagenes.Apolo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Persistance;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tratamiento_de_imagenes
{
    public partial class frmTratamientoImagen : Form
    {
        /// <summary>
        /// Untouched copy of the input image; it is what the advanced editor receives, so that
        /// editor never starts from a filtered variant.
        /// </summary>
        public Bitmap imageOriginal;
        /// <summary>
        /// Each variant starts from its own copy of the input, so no filter chain receives a bitmap
        /// that another chain has already worked on.
        /// </summary>
        public Bitmap bmp1;
        public Bitmap bmp2;
        public Bitmap bmp3;
        public Bitmap bmp4;
        public Bitmap bmp5;
        public Bitmap bmp6;
        public TratamientoImagenes tratamiento = new TratamientoImagenes();
        BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        /// <summary>
        /// Compared only with "None" and "Inicial"; any other value sends llenarImagen1 and
        /// llenarImagen4 down their grayscale or distortion branches.
        /// </summary>
        string metodoConversion;

        /// <summary>
        /// Result for the caller: it starts as pic1's image and is replaced by picSend_Click or by
        /// the accepted output of the advanced editor.
        /// </summary>
        public Bitmap bmpSeleccionado;
        /// <summary>
        /// True only after send or an accepted advanced edit; cancel sets it false, and closing the
        /// window any other way leaves it at its default false.
        /// </summary>
        public bool salirYGuardar;
        public BaseObject objeto;

        /// <summary>
        /// The order matters: the six fills must run before cambiarDeColores, which reads each
        /// BackgroundImage, and InicializarValores must come last because it takes pic1's finished
        /// image as the default selection.
        /// </summary>
        public frmTratamientoImagen(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, BRIRITOR.Editor.Domain.BaseObject obj, Image imagen, string metodoConversion)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.objeto = obj;
            this.metodoConversion = metodoConversion;
            // The long-process helper is created before the filtering starts and closed once all
            // six variants are built and recolored.
            BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess longProcess = new Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess(ctrl);

            imageOriginal = new Bitmap(imagen);

            bmp1 = new Bitmap(imagen);
            llenarImagen1(bmp1);

            bmp2 = new Bitmap(imagen);
            llenarImagen2(bmp2);

            //1 - Contorno resaltado
            bmp3 = new Bitmap(imagen);
            llenarImagen3(bmp3);

            bmp4 = new Bitmap(imagen);
            llenarImagen4(bmp4);

            //3 - Negativo y gris
            bmp5 = new Bitmap(imagen);
            llenarImagen5(bmp5);

            //4 - Dilatacion y gris y negativo
            bmp6 = new Bitmap(imagen);
            llenarImagen6(bmp6);

            cambiarDeColores();

            longProcess.Close();



            //Configurar idiomas.
            this.ConfigurarIdiomas();

            //Inicializar valores
            this.InicializarValores();
        }

        /// <summary>
        /// Applies recolorear to each of the six thumbnails in turn.
        /// </summary>
        private void cambiarDeColores()
        {
            recolorear(pic1);
            recolorear(pic2);
            recolorear(pic3);
            recolorear(pic4);
            recolorear(pic5);
            recolorear(pic6);
        }

        /// <summary>
        /// Detects the image's current color and converts it to objeto.Color only when they differ.
        /// Whichever bitmap ends up as the background is kept and the others are disposed: if the
        /// converter returns copia itself, copia survives and only the old background is freed.
        /// </summary>
        private void recolorear(PictureBox pic)
        {
            Image anterior = pic.BackgroundImage;
            Bitmap copia = new Bitmap(anterior);
            // The detection runs on a throwaway copy that is disposed straight away, so the
            // displayed image is not passed in.
            Color colorActual = BitmapConverter.QueColorEs(copia);
            copia.Dispose();
            if (objeto.Color != colorActual)
            {
                copia = new Bitmap(anterior);
                pic.BackgroundImage = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, copia, 1, colorActual, objeto.Color, true);
                if (!ReferenceEquals(pic.BackgroundImage, copia)) copia.Dispose();
                if (!ReferenceEquals(pic.BackgroundImage, anterior)) anterior.Dispose();
            }
        }

        /// <summary>
        /// The title label and the window caption share one translation key.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            this.lblAdvanced.Text = this.ctrl.Traductor("frm_Edit_Image_Customize_Image");
            this.lblTitle.Text = this.ctrl.Traductor("Frm_Tratamiento_Select_image_Format");
            this.Text = this.ctrl.Traductor("Frm_Tratamiento_Select_image_Format");
        }

        #region Tratamiento de imagenes
        public void llenarImagen1(Bitmap bmp)
        {
            this.ctrl.configuracion.getProcesadoDeImagenesGuardados("");

            // "None" and "Inicial" give a black-and-white threshold at 128; any other method gives
            // grayscale instead.
            if (metodoConversion.Equals("None") || metodoConversion.Equals("Inicial"))
            {
                pic1.BackgroundImage = tratamiento.BlancoNegro(bmp, 128);
                pic1.BackgroundImageLayout = ImageLayout.Zoom;
            }
            else
            {
                pic1.BackgroundImage = tratamiento.EscalaGrises(bmp, 0);
                pic1.BackgroundImageLayout = ImageLayout.Zoom;
            }

        }
        /// <summary>
        /// Thresholds at 128 and then inverts all three channels, giving the negative of the pic1
        /// black-and-white tile.
        /// </summary>
        public void llenarImagen2(Bitmap bmp)
        {
            TratamientoImagenes.ElementoEstructural Elemento = new TratamientoImagenes.ElementoEstructural();


            Bitmap bmpBlancoNego = tratamiento.BlancoNegro(bmp, 128);
            bmpBlancoNego = tratamiento.Invertir(bmpBlancoNego, true, true, true);
            pic2.BackgroundImage = bmpBlancoNego;
            pic2.BackgroundImageLayout = ImageLayout.Zoom;
        }
        /// <summary>
        /// Edge-highlighting variant; the cast assumes contornos returns a Bitmap.
        /// </summary>
        public void llenarImagen3(Bitmap bmp)
        {
            pic3.BackgroundImage = (Bitmap)tratamiento.contornos(bmp, 15, 100, 100, 100);
            pic3.BackgroundImageLayout = ImageLayout.Zoom;
        }
        public void llenarImagen4(Bitmap bmp)
        {
            // Only "Inicial" gets plain grayscale here; "None" and every other value go through
            // Distorsion with level 1.
            if (metodoConversion.Equals("Inicial"))
            {
                pic4.BackgroundImage = tratamiento.EscalaGrises(bmp, 0);
                pic4.BackgroundImageLayout = ImageLayout.Zoom;
            }
            else
            {
                pic4.BackgroundImage = (Bitmap)tratamiento.Distorsion(bmp, 1);
                pic4.BackgroundImageLayout = ImageLayout.Zoom;
            }
        }
        /// <summary>
        /// Inverts before converting to grayscale, so the tile shows a gray negative.
        /// </summary>
        public void llenarImagen5(Bitmap bmp)
        {
            Bitmap bmpEscalaGrises = tratamiento.Invertir(bmp, true, true, true);
            bmpEscalaGrises = tratamiento.EscalaGrises(bmpEscalaGrises, 0);
            pic5.BackgroundImage = bmpEscalaGrises;
            pic5.BackgroundImageLayout = ImageLayout.Zoom;
        }
        /// <summary>
        /// Dilates the perimeter with a 5x5 disc structuring element, then grays and inverts the
        /// result; each step's output feeds the next one.
        /// </summary>
        public void llenarImagen6(Bitmap bmp)
        {
            TratamientoImagenes.ElementoEstructural Elemento = new TratamientoImagenes.ElementoEstructural();
            int[,] elem = (int[,])Elemento.Disco5x5();

            bmp = (Bitmap)tratamiento.MorfologicasPerimetroDilatOrigin(bmp, elem);
            bmp = tratamiento.EscalaGrises(bmp, 0);
            bmp = tratamiento.Invertir(bmp, true, true, true);
            pic6.BackgroundImage = bmp;
            pic6.BackgroundImageLayout = ImageLayout.Zoom;
        }
        #endregion
        #region Eventos clickiar
        #region Metodos


        /// <summary>
        /// Preselects tile 1 so that pressing send without clicking anything still returns a
        /// variant. bmpSeleccionado holds pic1's image itself here, not a copy.
        /// </summary>
        public void InicializarValores()
        {
            this.inhabilitarTodos();

            this.pnl1.BackColor = Color.Cornsilk;
            this.pnl1.Tag = "on";
            this.pic1.Tag = "on";

            bmpSeleccionado = (Bitmap)this.pic1.BackgroundImage;
        }
        /// <summary>
        /// Clears every tag to "off" and resets every panel to the form background color, so at
        /// most one tile is highlighted after each selection.
        /// </summary>
        public void inhabilitarTodos()
        {
            this.pnl1.Tag = "off";
            this.pnl2.Tag = "off";
            this.pnl3.Tag = "off";
            this.pnl4.Tag = "off";
            this.pnl5.Tag = "off";
            this.pnl6.Tag = "off";

            this.pic1.Tag = "off";
            this.pic2.Tag = "off";
            this.pic3.Tag = "off";
            this.pic4.Tag = "off";
            this.pic5.Tag = "off";
            this.pic6.Tag = "off";

            this.pnl1.BackColor = Color.FromArgb(249, 249, 249);
            this.pnl2.BackColor = Color.FromArgb(249, 249, 249);
            this.pnl3.BackColor = Color.FromArgb(249, 249, 249);
            this.pnl4.BackColor = Color.FromArgb(249, 249, 249);
            this.pnl5.BackColor = Color.FromArgb(249, 249, 249);
            this.pnl6.BackColor = Color.FromArgb(249, 249, 249);
        }
        #endregion

        /// <summary>
        /// Panels and their picture boxes share this handler; a picture box name maps to its own
        /// panel, so clicking the thumbnail or the border around it selects the same pair. Any
        /// other sender name changes nothing.
        /// </summary>
        private void seleccionBitmap_Click(object sender, EventArgs e)
        {
            if (sender is Panel)
            {
                switch (((Panel)sender).Name)
                {
                    case "pnl1":
                        this.inhabilitarTodos();
                        pnl1.BackColor = Color.Cornsilk;
                        pnl1.Tag = "on";
                        pic1.Tag = "on";
                        break;
                    case "pnl2":
                        this.inhabilitarTodos();
                        pnl2.BackColor = Color.Cornsilk;
                        pnl2.Tag = "on";
                        pic2.Tag = "on";
                        break;
                    case "pnl3":
                        this.inhabilitarTodos();
                        pnl3.BackColor = Color.Cornsilk;
                        pnl3.Tag = "on";
                        pic3.Tag = "on";
                        break;
                    case "pnl4":
                        this.inhabilitarTodos();
                        pnl4.BackColor = Color.Cornsilk;
                        pnl4.Tag = "on";
                        pic4.Tag = "on";
                        break;
                    case "pnl5":
                        this.inhabilitarTodos();
                        pnl5.BackColor = Color.Cornsilk;
                        pnl5.Tag = "on";
                        pic5.Tag = "on";
                        break;
                    case "pnl6":
                        this.inhabilitarTodos();
                        pnl6.BackColor = Color.Cornsilk;
                        pnl6.Tag = "on";
                        pic6.Tag = "on";
                        break;
                    default:
                        break;
                }
            }
            else if (sender is PictureBox)
            {
                switch (((PictureBox)sender).Name)
                {
                    case "pic1":
                        this.inhabilitarTodos();
                        pnl1.BackColor = Color.Cornsilk;
                        pnl1.Tag = "on";
                        pic1.Tag = "on";
                        break;
                    case "pic2":
                        this.inhabilitarTodos();
                        pnl2.BackColor = Color.Cornsilk;
                        pnl2.Tag = "on";
                        pic2.Tag = "on";
                        break;
                    case "pic3":
                        this.inhabilitarTodos();
                        pnl3.BackColor = Color.Cornsilk;
                        pnl3.Tag = "on";
                        pic3.Tag = "on";
                        break;
                    case "pic4":
                        this.inhabilitarTodos();
                        pnl4.BackColor = Color.Cornsilk;
                        pnl4.Tag = "on";
                        pic4.Tag = "on";
                        break;
                    case "pic5":
                        this.inhabilitarTodos();
                        pnl5.BackColor = Color.Cornsilk;
                        pnl5.Tag = "on";
                        pic5.Tag = "on";
                        break;
                    case "pic6":
                        this.inhabilitarTodos();
                        pnl6.BackColor = Color.Cornsilk;
                        pnl6.Tag = "on";
                        pic6.Tag = "on";
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The form hides while the advanced editor runs modally. On accept, its bitmap is dithered
        /// with Floyd–Steinberg, recolored to objeto.Color when the detected color differs, marked
        /// for saving, and this form closes. Otherwise the user comes back to the tile selection.
        /// </summary>
        private void picAdvanced_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            frmTratamientoImagenAvanzada frmTratamientoImagenAvanzada = new frmTratamientoImagenAvanzada(ctrl, this.objeto, this.imageOriginal);
            frmTratamientoImagenAvanzada.ShowDialog();

            this.Visible = true;

            if (frmTratamientoImagenAvanzada.salirYGuardar)
            {
                this.bmpSeleccionado = frmTratamientoImagenAvanzada.bmpModificado;
                this.bmpSeleccionado = BitmapConverter.ConvertBitmap(this.bmpSeleccionado, BitmapConverter.ConversionAlgorithm.FloydSteinberg);

                Color colorActual = BitmapConverter.QueColorEs(new Bitmap(bmpSeleccionado));
                if (objeto.Color != colorActual)
                    this.bmpSeleccionado = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, new Bitmap(bmpSeleccionado), 1, colorActual, objeto.Color, true);

                this.salirYGuardar = true;

                this.Close();
            }
            // Reached on both paths, after Close in the accept case, so the advanced form is
            // disposed only once its bmpModificado has been read.
            frmTratamientoImagenAvanzada.Dispose();
        }

        /// <summary>
        /// Checks the panel tags in order 1 to 6, and the first "on" wins. The chosen image is
        /// copied, so the result stays valid after the picture boxes are disposed with the form. If
        /// no tag is "on", bmpSeleccionado keeps its earlier value.
        /// </summary>
        private void picSend_Click(object sender, EventArgs e)
        {
            this.salirYGuardar = true;

            if (this.pnl1.Tag.ToString().Equals("on")) this.bmpSeleccionado = new Bitmap(this.pic1.BackgroundImage);
            else if (this.pnl2.Tag.ToString().Equals("on")) this.bmpSeleccionado = new Bitmap(this.pic2.BackgroundImage);
            else if (this.pnl3.Tag.ToString().Equals("on")) this.bmpSeleccionado = new Bitmap(this.pic3.BackgroundImage);
            else if (this.pnl4.Tag.ToString().Equals("on")) this.bmpSeleccionado = new Bitmap(this.pic4.BackgroundImage);
            else if (this.pnl5.Tag.ToString().Equals("on")) this.bmpSeleccionado = new Bitmap(this.pic5.BackgroundImage);
            else if (this.pnl6.Tag.ToString().Equals("on")) this.bmpSeleccionado = new Bitmap(this.pic6.BackgroundImage);

            this.Close();
        }

        /// <summary>
        /// Marks the result as discarded; the caller should then ignore bmpSeleccionado.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            this.salirYGuardar = false;
            this.Close();
        }

        #endregion
    }
}
