/*
 * Draws a side view of how the printer modules of a Printer are stacked, onto a white panel, each
 * time that panel paints. For each drawn module it puts a dotted line at the module's alturaMM,
 * scaled from millimetres to panel pixels by 1.570, and places the machine's picture so its top
 * sits one machine length above that line, where a dash-dot line is drawn. Pictures are built once
 * per module index by copying hidden template controls from the designer, then reused and only
 * moved on later paints. Looking up a known model's picture or length also sets the controller's
 * machine type to Aplink.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;
using System.Drawing;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmModularPrinterX
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
    public partial class frmModularPrinterXOrganizacion : Form
    {
        /// <summary>
        /// Its MachineType is overwritten each time a known model is looked up in
        /// traerlongitudDeLamaquina or CargarFotoImpresora.
        /// </summary>
        public ctrlPrincipal ctrl;
        public Printer modular;
        public double alturaMaxima;
        /// <summary>
        /// Keyed by the module's index in modalsPrinters, so repeated paints reuse the same control
        /// rather than adding a new one each time.
        /// </summary>
        private readonly Dictionary<int, PictureBox> picturesOrganizacion = new Dictionary<int, PictureBox>();

        public frmModularPrinterXOrganizacion(BRIRITOR.Editor.Domain.Base_Objects.Printer modular, ctrlPrincipal ctrl, double alturaMaxima)
        {
            // Must run first, because the hidden template pictures it creates supply sizes and
            // images to CargarFotoImpresora.
            InitializeComponent();
            this.ctrl = ctrl;
            this.modular = modular;
            this.alturaMaxima = alturaMaxima;
        }

        private void CargarOrganizacion()
        {
            var pen = new System.Drawing.Pen(System.Drawing.Color.DarkOrange, 3f);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            Graphics gr;
            gr = this.pnlArea.CreateGraphics();

            // Left edge for the next picture; it grows by each drawn picture's width, so pictures
            // line up left to right without overlapping.
            int lastPictureMaquinaRightLimit = 0;
            bool existMrx140 = false;
            for (int i = 0; i < modular.modalsPrinters.Count; i++)
            {
                var page = modular.modalsPrinters[i];

                #region control para dibujar el cuadro
                // The flag alternates over runs of MRX140 pages: an MRX140 is skipped unless the
                // page before it was a skipped MRX140. For example, [MRX72, MRX140, MRX140] draws
                // the MRX72, skips the first MRX140 and draws the second.
                if (!existMrx140 && page.modelo.Equals("MRX140"))
                {
                    existMrx140 = true;
                }
                else
                {
                    existMrx140 = false;
                }
                #endregion

                if (!existMrx140)
                {
                    var restantePanel = 0.0;

                    // With alturaMM 143.6 this gives 225.452, and Convert.ToInt32 rounds it to y =
                    // 225 for the dotted line.
                    restantePanel = (page.alturaMM) * 1.570;

                    var point1 = new System.Drawing.Point(0, Convert.ToInt32(restantePanel));
                    var point2 = new System.Drawing.Point(this.pnlArea.Width, Convert.ToInt32(restantePanel));
                    gr.DrawLine(pen, point1, point2);

                    int pointRestante = point1.Y;
                    var dobleAlturaMaquina = this.traerlongitudDeLamaquina(page.modelo) * 1.570;

                    // Subtracting the scaled machine length gives the picture's top. For an MRX72
                    // (71.8 mm) under the 143.6 line: 225.452 - 112.726 = 112.726, so the top is
                    // at y = 113.
                    restantePanel -= dobleAlturaMaquina;

                    #region pictureBox
                    PictureBox picture;
                    // A new picture is added to pnlArea only the first time its index is seen;
                    // later paints just move and show it.
                    bool pictureNueva = !picturesOrganizacion.TryGetValue(i, out picture);
                    if (pictureNueva)
                    {
                        picture = this.CargarFotoImpresora(page.modelo);
                        picturesOrganizacion[i] = picture;
                    }
                    picture.Visible = true;
                    picture.Location = new System.Drawing.Point(lastPictureMaquinaRightLimit, Convert.ToInt32(restantePanel));
                    lastPictureMaquinaRightLimit += picture.Width;
                    picture.BorderStyle = BorderStyle.FixedSingle;
                    if (pictureNueva)
                        this.pnlArea.Controls.Add(picture);

                    var pen2 = new System.Drawing.Pen(System.Drawing.Color.DarkOrange, 2f);
                    pen2.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;

                    var point12 = new System.Drawing.Point(0, Convert.ToInt32(restantePanel));
                    var point21 = new System.Drawing.Point(this.pnlArea.Width, Convert.ToInt32(restantePanel));
                    gr.DrawLine(pen2, point12, point21);
                    pen2.Dispose();
                    #endregion
                    // Only the last module sets the height label. If that module is a skipped
                    // MRX140, the label keeps its designer text "hhTotal" or whatever an earlier
                    // paint set.
                    if (i == modular.modalsPrinters.Count - 1)
                    {
                        this.lblHeightTotal.Text = modular.modalsPrinters[i].alturaMM.ToString();
                        // The label sits to the right of the last picture, level with its bottom
                        // edge. Convert.ToInt16 throws if that y exceeds 32767.
                        this.lblHeightTotal.Location = new System.Drawing.Point(lastPictureMaquinaRightLimit, Convert.ToInt16(restantePanel + picture.Height));
                    }
                }
            }
            gr.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// Returns the machine length in millimetres that CargarOrganizacion scales to lift the
        /// picture above its height line. It is 143.6 only for MRX140 and 71.8 otherwise. The first
        /// check is case-sensitive, while the others compare in upper case.
        /// </summary>
        public double traerlongitudDeLamaquina(string modelo)
        {
            if (modelo.ToString().Equals("UVX-V2 735") || modelo.Equals("UVX-V2 735"))
            {
                ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                return 71.8;
            }

            if (modelo.ToString().ToUpper().Equals("BICOLOR MRX 72"))
            {
                ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                return 71.8;
            }

            if (modelo.ToString().ToUpper().Equals("MRX72"))
            {
                ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                return 71.8;
            }

            if (modelo.ToString().ToUpper().Equals("MRX140"))
            {
                ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                return 143.6;
            }
            // An unmatched model falls back to 71.8 and leaves ctrl.MachineType unchanged.
            return 71.8;
        }

        private void picCancelFormulario_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds a fresh PictureBox from the hidden template that matches the model, taking its
        /// size and the same BackgroundImage object. The model names tested here differ from those
        /// in traerlongitudDeLamaquina: LCX17 and LCX72 get their own pictures but use the default
        /// length.
        /// </summary>
        private PictureBox CargarFotoImpresora(string modelo)
        {
            var picture = new PictureBox();
            picture.BackgroundImageLayout = ImageLayout.Zoom;

            if (modelo.ToString().Equals("UVX-V2 735") || modelo.Equals("UVX-V2 735"))
            {
                ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                picture.Width = picMaquinaUvi.Width;
                picture.Height = picMaquinaUvi.Height;
                picture.BackgroundImage = picMaquinaUvi.BackgroundImage;

                return picture;
            }

            if (modelo.ToString().ToUpper().Equals("BICOLOR MRX 72"))
            {
                ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                picture.Width = picMaquinaBicolor.Width;
                picture.Height = picMaquinaBicolor.Height;
                picture.BackgroundImage = picMaquinaBicolor.BackgroundImage;

                return picture;
            }

            if (modelo.ToString().ToUpper().Equals("LCX17"))
            {
                ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                picture.Width = picMaquina17.Width;
                picture.Height = picMaquina17.Height;
                picture.BackgroundImage = picMaquina17.BackgroundImage;

                return picture;
            }

            if (modelo.ToString().ToUpper().Equals("LCX72"))
            {
                ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                picture.Width = picMaquinaLCX.Width;
                picture.Height = picMaquinaLCX.Height;
                picture.BackgroundImage = picMaquinaLCX.BackgroundImage;

                return picture;
            }

            if (modelo.ToString().ToUpper().Equals("MRX72"))
            {
                ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                picture.Width = picMaquinaMRX.Width;
                picture.Height = picMaquinaMRX.Height;
                picture.BackgroundImage = picMaquinaMRX.BackgroundImage;

                return picture;
            }

            if (modelo.ToString().ToUpper().Equals("MRX140"))
            {
                ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                picture.Width = picMaquina143.Width;
                picture.Height = picMaquina143.Height;
                picture.BackgroundImage = picMaquina143.BackgroundImage;

                return picture;
            }

            // An unmatched model gets the UVX template's size and image, without changing
            // ctrl.MachineType.
            picture.Width = picMaquinaUvi.Width;
            picture.Height = picMaquinaUvi.Height;
            picture.BackgroundImage = picMaquinaUvi.BackgroundImage;
            return picture;
        }

        #region Paint
        /// <summary>
        /// The layout is redrawn on every paint of the panel; each picture is added only once.
        /// </summary>
        private void pnlArea_Paint(object sender, PaintEventArgs e)
        {
            CargarOrganizacion();
        }

        #endregion
    }
}
