/*
 * Shows an image object's path, name, preview and printed size, and lets the user resize it in
 * millimetres, inches or a percentage of the source pixels. cmbTipoMedida picks the active unit
 * and its Tag ("m", "i" or "p") records the unit last shown, so switching units converts from the
 * previous unit's controls through CambiarMedidas. The public getters read the active controls
 * back as millimetres or pixels for the caller. With a lock button on, the TextChanged handlers
 * rescale the partner dimension from the last accepted pair in the valor*Antiguo fields;
 * EstoyModificando tells typed input apart from the handlers' own writes. HR machines read an
 * original HR file, show rotated previews and render a conversion preview through HRControl, while
 * other machines get the customize and variable-image switches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.HR.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion
{
    using System.Globalization;
    using System.IO;
    using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tratamiento_de_imagenes;
    using BRIRITOR.Editor.Interface.Desktop.Properties;

    

    public partial class pnlInfoImageConsulta : UserControl
    {
        #region atributos
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Image object shown by the panel. Several methods write back into it:
        /// ImagenOriginalHRPath and ImgWidth/ImgHeight in CargarInformacionImagen, Path after
        /// advanced editing, strMetodoDeconversion and TipoConversionImagenHR.
        /// </summary>
        private ImageAplink objImagen;
        public double imagenWidth;
        public double imagenHeigth;
        /// <summary>
        /// Last accepted millimetre pair for the mm lock. They are set when the panel loads and
        /// each time the unit switches back to mm. The TextChanged handlers take their scale ratio
        /// from them and rewrite them, rounded to 2 decimals, after every proportional change.
        /// </summary>
        public double valorWidthAntiguo;
        public double valorHeigthAntiguo;

        /// <summary>
        /// Last accepted inch pair for the inch lock. At load they hold the mm values divided by
        /// 25.4 without rounding, for example 101.6 mm gives 4. They are reset from the inch boxes
        /// whenever the unit switches to inches.
        /// </summary>
        public double valorWidthInchesAntiguo;
        public double valorHeigthInchesAntiguo;

        /// <summary>
        /// Pixel size of the file at objImagen.Path, read in LLenarComboMedidas. Percent mode
        /// scales these: 50 % of 720 x 480 gives 360 x 240 px. They stay 0 when the path is null,
        /// empty or missing.
        /// </summary>
        public double pixelWidthOriginales;
        public double pixelHeigthOriginales;

        /// <summary>
        /// Set to true by the KeyPress handlers for each accepted key and by the percent handlers.
        /// The TextChanged handlers rescale only while it is true, and they clear it before writing
        /// the partner box so that write does not start a second rescale.
        /// </summary>
        public bool EstoyModificando;
        /// <summary>
        /// Holds the state of the variable-image switch for the caller. ImagenVariable sets it from
        /// the object and picImagenVariable_Click flips it.
        /// </summary>
        public bool pImagenVariable;
        /// <summary>
        /// Index selected in cmbConversionHR. MuestraImagenHR copies it into
        /// objImagen.TipoConversionImagenHR.
        /// </summary>
        public int TipoConversorHR = 0;
        public bool primeraVezQueEntro = true;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="objeto"></param>
        /// <param name="ctrl"></param>
        public pnlInfoImageConsulta(ImageAplink objeto, ctrlPrincipal ctrl)
        {
            // InitializeComponent must run first because every later step touches designer
            // controls.
            this.InitializeComponent();
            this.ctrl = ctrl;
            this.objImagen = objeto;
            string nombre = Path.GetFileName(objImagen.Path);
            // The full path is shown as plain text in the path label.
            this.lblValueRuta.Text = this.objImagen.Path;

            // ConfigurarIdiomas runs first. CargarInformacionImagen then sets the name and size
            // captions again and fills the mm boxes. Filling txtWidth/txtHeigth raises their
            // TextChanged handlers, but btnEQuivalencia.Tag is still null and EstoyModificando
            // false, so no rescaling happens yet.
            this.ConfigurarIdiomas();
            this.CargarInformacionImagen();
            this.MostarBotonEditarImagenSiDongle();
            // For non-HR machines this fills picImagen. On HR the call two lines later replaces
            // that preview with a rotated copy.
            this.CargarMuestraObjeto();
            // The locks receive their "on" Tag only here, after the size boxes are filled, which
            // keeps the load-time text writes out of the lock logic.
            this.ConfigurarBotonEquivalencia();
            this.EscribirConQueMetodoSeImporto();
            // Must run after the mm boxes are filled. It sets Tag "m" before SelectedIndex 0, so
            // the resulting SelectedIndexChanged only enables the mm panel and converts nothing.
            this.LLenarComboMedidas();
            this.CargarImagenDeBackgroundEnLaImagenDeMuestraDelPorcentaje();
            this.ImagenVariable(objImagen);
        }


        private void ImagenVariable(ImageAplink objeto)
        {
            // Only BRIRITOR2XXX shows the switch. Its Tag "on"/"off" mirrors pImagenVariable, and
            // the click handler toggles on that Tag.
            if(ctrl.MachineType == ctrlPrincipal.MachineTypes.Aplink)
            {
                // The Tag must be exactly "on" or "off" because picImagenVariable_Click compares
                // it with "on" to decide the next state.
                if (objeto.imagenVariable == true)
                {
                    this.picImagenVariable.Tag = "on";
                    this.picImagenVariable.BackgroundImage = Resources.switch_ok;
                    this.pImagenVariable = true;
                }
                else
                {
                    this.picImagenVariable.Tag = "off";
                    this.picImagenVariable.BackgroundImage = Resources.switch_x;
                    this.pImagenVariable = false;
                }
            }
            else if(ctrl.MachineType == ctrlPrincipal.MachineTypes.TJX)
            {
                // BRIRITOR3XXX hides the switch and its label, leaving pImagenVariable at false.
                this.picImagenVariable.Visible = false;
                // The label goes with the switch so the hidden control leaves no caption behind.
                lblVariable.Visible = false;
            }
        }

        /// <summary>
        /// Loads the image file into the percent sample preview. On HR it also rotates the image
        /// and puts it into the main preview. A null, empty or missing path leaves both pictures as
        /// they are.
        /// </summary>
        private void CargarImagenDeBackgroundEnLaImagenDeMuestraDelPorcentaje()
        {
            if (this.objImagen != null && this.objImagen.Path != null )
            {
                // Non-HR machines show the file as stored. HR machines show it turned by 270
                // degrees.
                if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.HR)
                {
                    if (objImagen.Path != String.Empty && File.Exists(objImagen.Path))
                        using (FileStream fs = new FileStream(objImagen.Path, FileMode.Open, FileAccess.Read))
                        {
                            Bitmap bit = (Bitmap)Image.FromStream(fs);
                            this.picMuestraPorcentaje.BackgroundImage = bit;
                            this.picImagen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                            fs.Close();
                        }
                }
                else
                {
                    if (objImagen.Path != String.Empty && File.Exists(objImagen.Path))
                        using (FileStream fs = new FileStream(objImagen.Path, FileMode.Open, FileAccess.Read))
                        {
                            Bitmap bit = (Bitmap)Image.FromStream(fs);
                            // RotateFlip changes the bitmap in place. imagenaux is the same
                            // instance, so both previews share one rotated Bitmap object.
                            bit.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            Bitmap imagenaux = bit;
                            this.picImagen.BackgroundImage = imagenaux;
                            this.picMuestraPorcentaje.BackgroundImage = imagenaux;
                            this.picImagen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                            fs.Close();
                        }
                }
            }
        }


        /// <summary>
        /// Shows the advanced customize button and its label only when getNoDongle(false) returns
        /// false. On HR machines the Load handler hides them afterwards anyway.
        /// </summary>
        public void MostarBotonEditarImagenSiDongle()
        {
            if (ctrl.getNoDongle(false))
            {
                this.picEditarImagenAvanzada.Visible = false;
                lblEditimage.Visible = false;
            }
            else
            {
                this.picEditarImagenAvanzada.Visible = true;
                lblEditimage.Visible = true;
            }
        }

        #region metodos
        /// <summary>
        /// The three items are added in the order mm, inches, percent, and
        /// cmbTipoMedida_SelectedIndexChanged relies on that order through indexes 0, 1 and 2.
        /// </summary>
        private void LLenarComboMedidas()
        {
            this.cmbTipoMedida.Items.Clear();
            this.cmbTipoMedida.Items.Add(ctrl.Traductor("Frm_Prop_Image_Consulta_Milimeters"));
            this.cmbTipoMedida.Items.Add(ctrl.Traductor("Frm_Prop_Image_Consulta_Inches"));
            this.cmbTipoMedida.Items.Add(ctrl.Traductor("Frm_Prop_Image_Consulta_Percent"));
            // Tag must be "m" before SelectedIndex is set. The change event compares Tag with the
            // target unit, and a different Tag would make CambiarMedidas convert values that are
            // not there yet.
            this.cmbTipoMedida.Tag = "m";
            this.cmbTipoMedida.SelectedIndex = 0;

            //variables que guardan la medicion de la imagen en pixeles
            if (objImagen.Path != null)
                if (objImagen.Path != string.Empty && File.Exists(objImagen.Path))
                    using (FileStream fs = new FileStream(objImagen.Path, FileMode.Open, FileAccess.Read))
                    {
                        // Only the pixel width and height of the source file are kept. Percent
                        // mode and the conversions into percent use them as 100 %.
                        Bitmap bit = (Bitmap)Image.FromStream(fs);
                        this.pixelHeigthOriginales = bit.Height;
                        this.pixelWidthOriginales = bit.Width;
                        fs.Close();
                    }
        }

        /// <summary>
        /// Enables and highlights only the panel of the chosen unit. When Tag differs from the new
        /// unit, CambiarMedidas converts the values from the previous unit's controls and Tag is
        /// updated. Choosing the unit that is already active only refreshes the panel states.
        /// </summary>
        private void cmbTipoMedida_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbTipoMedida.SelectedIndex == 0)
            {
                // Only the mm panel stays editable, so just txtWidth/txtHeigth can take input
                // while mm is active.
                this.pnlInches.Enabled = false;
                this.pnlPercent.Enabled = false;

                this.pnlMilimetros.Enabled = true;

                this.pnlMilimetros.BackColor = Color.Cornsilk;
                this.pnlInches.BackColor = Color.FromArgb(249, 249, 249);
                this.pnlPercent.BackColor = Color.FromArgb(249, 249, 249);


                if (!this.cmbTipoMedida.Tag.ToString().Equals("m"))
                {
                    // Converts from whichever unit Tag still holds before Tag is overwritten.
                    // Reversing these two lines would make CambiarMedidas see "m" as the source
                    // and do nothing.
                    this.CambiarMedidas(this.cmbTipoMedida.Tag.ToString(), "m");
                    this.cmbTipoMedida.Tag = "m";
                    // The lock scales from the sizes now shown.
                    this.valorWidthAntiguo = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text));
                    this.valorHeigthAntiguo = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text));
                }
            }
            else if (this.cmbTipoMedida.SelectedIndex == 1)
            {
                this.pnlMilimetros.Enabled = false;
                this.pnlPercent.Enabled = false;

                this.pnlInches.Enabled = true;

                this.pnlMilimetros.BackColor = Color.FromArgb(249, 249, 249);
                this.pnlInches.BackColor = Color.Cornsilk;
                this.pnlPercent.BackColor = Color.FromArgb(249, 249, 249);

                if (!this.cmbTipoMedida.Tag.ToString().Equals("i"))
                {
                    this.CambiarMedidas(this.cmbTipoMedida.Tag.ToString(), "i");
                    this.cmbTipoMedida.Tag = "i";
                    // The inch lock scales from the converted inch values. Without this reset it
                    // would compare new input with a stale pair from the previous inch session.
                    this.valorWidthInchesAntiguo = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidthInches.Text));
                    this.valorHeigthInchesAntiguo = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigthInches.Text));
                }
            }
            else if (this.cmbTipoMedida.SelectedIndex == 2)
            {
                this.pnlMilimetros.Enabled = false;
                this.pnlInches.Enabled = false;


                this.pnlPercent.Enabled = true;

                this.pnlMilimetros.BackColor = Color.FromArgb(249, 249, 249);
                this.pnlInches.BackColor = Color.FromArgb(249, 249, 249);
                this.pnlPercent.BackColor = Color.Cornsilk;
                // No baseline is needed here because percent mode works from DomUpDownPercent and
                // the original pixel size.
                if (!this.cmbTipoMedida.Tag.ToString().Equals("p"))
                {
                    this.CambiarMedidas(this.cmbTipoMedida.Tag.ToString(), "p");
                    this.cmbTipoMedida.Tag = "p";
                }
            }
        }

        /// <summary>
        /// Copies the size from the controls of unit original into those of unit destino. Text is
        /// normalised with CambiarElSeparadorDeDecimalesPorElCulture before parsing. Any other pair
        /// of Tag strings, including a unit converted to itself, leaves every control unchanged.
        /// </summary>
        private void CambiarMedidas(string original, string destino)
        {
            if (original.Equals("m")) //si convertida de milimetros a algo si queda en milimetros no calculo
            {
                if (destino.Equals("i")) //pasar a que queden en inches
                {
                    // Millimetres become inches by dividing by 25.4. For example 100 mm gives
                    // 3.937, shown as 3.94.
                    double widthInches = Convert.ToDouble(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text)) / 25.4);
                    double heigthInches = Convert.ToDouble(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text)) / 25.4);

                    this.txtWidthInches.Text = Math.Round(widthInches, 2).ToString();
                    this.txtHeigthInches.Text = Math.Round(heigthInches, 2).ToString();
                }
                else if (destino.Equals("p"))              //pasar a que queden en percent
                {
                    double anchuraMilimetros = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text));
                    double alturaMilimetros = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text));

                    // Millimetres become pixels with the factor 180 per 25.4 mm: 50.8 mm gives 360
                    // px. Convert.ToInt32 below rounds to the nearest integer.
                    double anchuraPX = anchuraMilimetros * 180/25.4;
                    double alturaPX = alturaMilimetros * 180 / 25.4;

                    int altura = Convert.ToInt32(alturaPX);
                    int anchura = Convert.ToInt32(anchuraPX);

                    // These labels now hold integer text followed by " px". Later conversions out
                    // of percent and the percent getters parse that text back.
                    this.lblHeigthMuestra.Text = altura + " px";
                    this.lblwidthMuestra.Text = anchura + " px";

                    // The spinner moves only when the computed width differs from the source
                    // width. Integer division truncates: 360 px against 720 px gives 50. A width
                    // of 110 mm gives 780 px and 108, which is clamped to 100.
                    if (Convert.ToInt32(anchuraPX) != Convert.ToInt32(this.pixelWidthOriginales))
                    {
                        // Setting DomUpDownPercent.Value raises DomUpDownPercent_ValueChanged when
                        // the value changes. That handler rewrites both px labels from the percent
                        // and the original pixel size, replacing the labels just written above.
                        int nuevoValorPercent = Convert.ToInt32(anchuraPX) * 100 / Convert.ToInt32(this.pixelWidthOriginales);
                        if (nuevoValorPercent > 100)
                            this.DomUpDownPercent.Value = 100;
                        else if (nuevoValorPercent < 0)
                            this.DomUpDownPercent.Value = 0;
                        else
                            this.DomUpDownPercent.Value = Convert.ToInt32(anchuraPX) * 100 / Convert.ToInt32(this.pixelWidthOriginales);
                    }
                    this.DomUpDownPercent.Focus();
                }
            }
            else if (original.Equals("i")) //si convertida de INCHES a algo si queda en INCHES no calculo
            {
                if (destino.Equals("m")) //pasar a que queden en MM
                {
                    // Inches become millimetres by multiplying by 25.4. A round trip through two
                    // decimals can drift: 3.94 in gives 100.08 mm, not the 100 mm it came from.
                    double widthMM = Convert.ToDouble(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidthInches.Text)) * 25.4);
                    double heigthMM = Convert.ToDouble(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigthInches.Text)) * 25.4);

                    this.txtWidth.Text = Math.Round(widthMM, 2).ToString();
                    this.txtHeigth.Text = Math.Round(heigthMM, 2).ToString();
                }
                else if (destino.Equals("p")) //pasar a que queden en percent
                {
                    double anchuraInches = Convert.ToDouble(this.txtWidthInches.Text);
                    double alturaInches = Convert.ToDouble(this.txtHeigthInches.Text);

                    double anchuraMilimetros = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidthInches.Text)) * 25.4;
                    double alturaMilimetros = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigthInches.Text)) * 25.4;

                    // The mm step and the 25.4 cancel, so the pixels are inches times 180, rounded
                    // to an integer: 2 in gives 360 px.
                    double anchuraPX = Convert.ToInt32(anchuraMilimetros * 180 / 25.4);
                    double alturaPX = Convert.ToInt32(alturaMilimetros * 180 / 25.4);

                    this.lblHeigthMuestra.Text = alturaPX + " px";
                    this.lblwidthMuestra.Text = anchuraPX + " px";

                    //amplia o reduce la imagen de muestra con respecto a la imagen originales y su tamaño

                    if (Convert.ToInt32(anchuraMilimetros) != Convert.ToInt32(this.pixelWidthOriginales))
                    {
                        // Same percent rule as the mm branch: truncating integer division against
                        // the source width, clamped to 100.
                        int nuevoValorPercent = Convert.ToInt32(anchuraPX) * 100 / Convert.ToInt32(this.pixelWidthOriginales);
                        if (nuevoValorPercent > 100)
                            this.DomUpDownPercent.Value = 100;
                        else if (nuevoValorPercent < 0)
                            this.DomUpDownPercent.Value = 0;
                        else
                            this.DomUpDownPercent.Value = Convert.ToInt32(anchuraPX) * 100 / Convert.ToInt32(this.pixelWidthOriginales);
                    }
                    this.DomUpDownPercent.Focus();


                }
            }
            else if (original.Equals("p")) //si convertida de percentage a algo si queda en percentage no calculo
            {

                if (destino.Equals("m")) //pasar a que queden en MM
                {
                    // Reads the pixel sizes from the sample labels by stripping " px". By the time
                    // Tag is "p", CambiarMedidas or the percent handlers have written integer
                    // values there.
                    int widthpx = Convert.ToInt32(this.lblwidthMuestra.Text.Replace(" px", ""));
                    int heigthpx = Convert.ToInt32(this.lblHeigthMuestra.Text.Replace(" px", ""));    //obtengo los pixeles de la imagen de ejemplo (muestra)

                    //ahora convierto esos x pixeles en MM
                    double widthInMM = (Convert.ToDouble(widthpx) * 25.4) / 180;
                    // Pixels become millimetres by the inverse factor: 360 px gives 360 * 25.4 /
                    // 180 = 50.8 mm.
                    double heigthInMM = (Convert.ToDouble(heigthpx) * 25.4) / 180;

                    this.txtWidth.Text = Math.Round(widthInMM, 2).ToString();
                    this.txtHeigth.Text = Math.Round(heigthInMM, 2).ToString();
                }
                else if (destino.Equals("i")) //pasar a que queden en INCHES
                {
                    int widthpx = Convert.ToInt32(this.lblwidthMuestra.Text.Replace(" px", ""));
                    int heigthpx = Convert.ToInt32(this.lblHeigthMuestra.Text.Replace(" px", ""));    //obtengo los pixeles de la imagen de ejemplo (muestra)

                    //ahora convierto esos x pixeles en MM
                    double widthInMM = (Convert.ToDouble(widthpx) * 25.4) / 180;
                    double heigthInMM = (Convert.ToDouble(heigthpx) * 25.4) / 180;

                    //convierto los MM en INCHES
                    double widthInInches = widthInMM / 25.4;
                    // Dividing by 25.4 after the mm step leaves pixels divided by 180: 360 px
                    // gives 2 in.
                    double heigthInInches = heigthInMM / 25.4;

                    this.txtWidthInches.Text = Math.Round(widthInInches, 2).ToString();
                    this.txtHeigthInches.Text = Math.Round(heigthInInches, 2).ToString();

                }
            }
        }

        private void EscribirConQueMetodoSeImporto()
        {
        }

        /// <summary>
        /// Método para configurar el botón de la cadena
        /// </summary>
        private void ConfigurarBotonEquivalencia()
        {
            // Both locks start closed with Tag "on". The TextChanged handlers check that Tag,
            // ignoring case, before they keep the proportions.
            this.btnEQuivalencia.BackgroundImage = Resources.cadena;
            this.btnEQuivalencia.Tag = "on";                       //en el tag de la imagen app guardo el estado del candado

            // The inch lock is a separate button with its own Tag, so it can be opened or closed
            // independently of the mm lock.
            this.btnEQuivalenciaInches.BackgroundImage = Resources.cadena;
            this.btnEQuivalenciaInches.Tag = "on";
        }

        /// <summary>
        /// Metodo para traducir los Labels
        /// </summary>
        private void ConfigurarIdiomas()
        {
            this.lblVariable.Text = ctrl.Traductor("Frm_Prop_Image_Variable");
            this.lblPreview.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_PREVIEW");
            this.lblMilimeters.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_SIZE");
            this.lblResizeunits.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Resize_Unit");
            this.lblWidthImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Width");
            this.lblHeightImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Height");
            this.lblWidthImageInches.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Width");
            this.lblHeightImageInches.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Height");
            this.lblPercent.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Percent");
            // The sample labels start with translated captions and later hold "N px" text that the
            // percent conversions and getters parse.
            this.lblwidthMuestra.Text = ctrl.Traductor("Frm_Prop_Image_Width_Image_MM");
            this.lblHeigthMuestra.Text = ctrl.Traductor("Frm_Prop_Image_Height_Image_MM");
            this.lblEditimage.Text = ctrl.Traductor("frm_Edit_Image_Customize_Image");

        }

        /// <summary>
        /// Método para mostrar la muestra del objeto imagen.
        /// </summary>
        private void CargarMuestraObjeto()
        {
            // The file is opened without an existence check, so objImagen.Path must name a
            // readable image when the panel is built; FileStream throws otherwise.
            if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.HR)
                using (FileStream fs = new FileStream(objImagen.Path, FileMode.Open, FileAccess.Read))
                {
                    Bitmap img = (Bitmap)Image.FromStream(fs);

                    this.picImagen.BackgroundImage = img;

                    this.picImagen.BackgroundImageLayout = ImageLayout.Zoom;

                    fs.Close();
                }
            else
                using (FileStream fs = new FileStream(objImagen.Path, FileMode.Open, FileAccess.Read))
                {
                    Bitmap img = (Bitmap)Image.FromStream(fs);

                    // Copying into a new Bitmap gives the HR preview its own pixel data, separate
                    // from the image read from the stream.
                    img = new Bitmap(img);

                    this.picImagen.BackgroundImage =img;

                    this.picImagen.BackgroundImageLayout = ImageLayout.Zoom;

                    fs.Close();
                }
        }

        /// <summary>
        /// Cargar texts con la información asociada a los texts
        /// </summary>
        private void CargarInformacionImagen()
        {
            // Fills the name and the mm size boxes from the object, then stores the shown pair as
            // the starting point for both locks. On HR machines the size comes from the original
            // HR file rather than objImagen.Path.
            string path = objImagen.Path;
            if(ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
            {
                // The first time an HR image is shown, its current path is kept as the original HR
                // path. MuestraImagenHR later renders from that path.
                if(objImagen.ImagenOriginalHRPath == null && objImagen.Path != null)
                {
                    objImagen.ImagenOriginalHRPath = objImagen.Path;
                }
                path = objImagen.ImagenOriginalHRPath;
            }

            // When the file is missing the whole block is skipped, and the mm boxes keep whatever
            // text they already had.
            if (File.Exists(path)) //comprueba si esta cogiendo la imagen correctamente
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    Bitmap img = (Bitmap)Image.FromStream(fs);

                    this.lblNameImage.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Name");
                    if (objImagen.Name != null)
                        this.txtNameImage.Text = objImagen.Name.ToString();
                    else
                        this.txtNameImage.Text = String.Empty;

                    // Size source, in order: manual sizes when both are nonzero; on HR, the pixel
                    // size of the original HR file; when the stored size is missing, the file's
                    // own size; otherwise the stored ImgWidth/ImgHeight.
                    if (img != null)
                        if(objImagen.ImgHeightManual != 0 && objImagen.ImgWidthManual!=0)
                        {
                            // On HR every manual-size path uses the factor 180 per 25.4 mm: a
                            // manual width of 720 gives 101.6 mm.
                            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                            {
                                if (objImagen.Path != null)
                                    if (objImagen.Path != string.Empty && File.Exists(objImagen.Path))
                                    {
                                        Bitmap bit = new Bitmap(objImagen.Path);
                                        decimal valorMM_X = Convert.ToDecimal(objImagen.ImgWidthManual * 25.4 / 180);
                                        decimal valorMM_Y = Convert.ToDecimal(objImagen.ImgHeightManual * 25.4 / 180);

                                        this.lblWidthImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Width");
                                        this.txtWidth.Text = decimal.Round(valorMM_X, 2).ToString();
                                        this.lblHeightImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Height");
                                        this.txtHeigth.Text = decimal.Round(valorMM_Y, 2).ToString();

                                    }
                                    else
                                    {
                                        decimal valorMM_X = Convert.ToDecimal(objImagen.ImgWidthManual * 25.4 / 180);
                                        decimal valorMM_Y = Convert.ToDecimal(objImagen.ImgHeightManual * 25.4 / 180);
                                        this.lblWidthImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Width");
                                        this.txtWidth.Text = decimal.Round(valorMM_X, 2).ToString();
                                        this.lblHeightImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Height");
                                        this.txtHeigth.Text = decimal.Round(valorMM_Y, 2).ToString();
                                    }
                                else
                                {
                                    decimal valorMM_X = Convert.ToDecimal(objImagen.ImgWidthManual * 25.4 / 180);
                                    decimal valorMM_Y = Convert.ToDecimal(objImagen.ImgHeightManual * 25.4 / 180);
                                    this.lblWidthImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Width");
                                    this.txtWidth.Text = decimal.Round(valorMM_X, 2).ToString();
                                    this.lblHeightImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Height");
                                    this.txtHeigth.Text = decimal.Round(valorMM_Y, 2).ToString();
                                }
                            }
                            else
                            {
                                // Non-HR manual sizes use 102.25 per 25.4 mm unless
                                // RedimensionadaDesdeMenuPrincipal is set, in which case 180 is
                                // used. 409 units give 101.6 mm with 102.25, while 720 give 101.6
                                // mm with 180.
                                if (!objImagen.RedimensionadaDesdeMenuPrincipal)
                                {
                                    decimal valorMM_X = Convert.ToDecimal(objImagen.ImgWidthManual * 25.4 / 102.25);
                                    decimal valorMM_Y = Convert.ToDecimal(objImagen.ImgHeightManual * 25.4 / 102.25);
                                    this.lblWidthImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Width");
                                    this.txtWidth.Text = decimal.Round(valorMM_X, 2).ToString();
                                    this.lblHeightImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Height");
                                    this.txtHeigth.Text = decimal.Round(valorMM_Y, 2).ToString();
                                }
                                else
                                {
                                    decimal valorMM_X = Convert.ToDecimal(objImagen.ImgWidthManual * 25.4 / 180);
                                    decimal valorMM_Y = Convert.ToDecimal(objImagen.ImgHeightManual * 25.4 / 180);
                                    this.lblWidthImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Width");
                                    this.txtWidth.Text = decimal.Round(valorMM_X, 2).ToString();
                                    this.lblHeightImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Height");
                                    this.txtHeigth.Text = decimal.Round(valorMM_Y, 2).ToString();
                                }
                            }
                        }
                        else if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                        {
                            if (objImagen.ImagenOriginalHRPath != null && File.Exists(objImagen.ImagenOriginalHRPath))
                            {
                                // The size is read from the original HR file itself: 1440 px
                                // across gives 1440 * 25.4 / 180 = 203.2 mm.
                                Bitmap bit = new Bitmap(objImagen.ImagenOriginalHRPath);
                                decimal valorMM_X = Convert.ToDecimal(bit.Width * 25.4 / 180);
                                decimal valorMM_Y = Convert.ToDecimal(bit.Height * 25.4 / 180);

                                this.lblWidthImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Width");
                                this.txtWidth.Text = decimal.Round(valorMM_X, 2).ToString();
                                this.lblHeightImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Height");
                                this.txtHeigth.Text = decimal.Round(valorMM_Y, 2).ToString();
                                
                            }
                            else
                            {
                                // If the original HR file is missing, the manual sizes are used
                                // even though at least one of them is 0 in this branch.
                                decimal valorMM_X = Convert.ToDecimal(objImagen.ImgWidthManual * 25.4 / 180);
                                decimal valorMM_Y = Convert.ToDecimal(objImagen.ImgHeightManual * 25.4 / 180);
                                this.lblWidthImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Width");
                                this.txtWidth.Text = decimal.Round(valorMM_X, 2).ToString();
                                this.lblHeightImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Height");
                                this.txtHeigth.Text = decimal.Round(valorMM_Y, 2).ToString();
                            }
                        }
                        else if (this.objImagen.ImgWidth == 0 || this.objImagen.ImgHeight == 0)
                        {
                            // A missing stored size is replaced by the file's pixel size and
                            // written back into the object. This path converts with 180, while the
                            // next branch converts stored sizes with 102.25.
                            this.objImagen.ImgWidth = img.Width;
                            this.objImagen.ImgHeight = img.Height;
                            decimal valorMM_X = Convert.ToDecimal(objImagen.ImgWidth * 25.4 / 180);
                            decimal valorMM_Y = Convert.ToDecimal(objImagen.ImgHeight * 25.4 / 180);
                            this.lblWidthImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Width");
                            this.txtWidth.Text = decimal.Round(valorMM_X, 2).ToString();
                            this.lblHeightImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Height");
                            this.txtHeigth.Text = decimal.Round(valorMM_Y, 2).ToString();
                        }
                        else
                        {
                            decimal valorMM_X = Convert.ToDecimal(objImagen.ImgWidth * 25.4 / 102.25);
                            decimal valorMM_Y = Convert.ToDecimal(objImagen.ImgHeight * 25.4 / 102.25);
                            this.lblWidthImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Width");
                            this.txtWidth.Text = decimal.Round(valorMM_X, 2).ToString();
                            this.lblHeightImageMM.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Frame_Height");
                            this.txtHeigth.Text = decimal.Round(valorMM_Y, 2).ToString();
                        }
                    fs.Close();
                }

            // Both locks start from the mm pair now shown. The inch pair is derived from it so the
            // inch lock works even before the unit is switched to inches.
            this.valorHeigthAntiguo = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text));
            this.valorWidthAntiguo = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text));

            this.valorWidthInchesAntiguo = Convert.ToDouble(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text)) / 25.4);
            this.valorHeigthInchesAntiguo = Convert.ToDouble(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text)) / 25.4);
        }

        #region get

        public string getNombre()
        {
            return this.txtNameImage.Text.ToString();
        }

        public double getWidthPixeles()
        {
            // Returns the width in pixels for the unit named by Tag. In mm and in inches both
            // machine branches use the same 180 factor: 50.8 mm or 2 in give 360. In percent mode
            // the integer is read from the sample label. The first assignment, with 102.25,
            // remains only when Tag is none of "m", "i" or "p".
            double value = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text.ToString())) * 102.25 / 25.4;
            if (this.cmbTipoMedida.Tag.Equals("m"))        //si esta en milimetros
            {
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                {
                    value = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text.ToString())) * 180 / 25.4;
                }
                else
                {
                    value = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text.ToString())) * 180 / 25.4;
                }
            }
            else if (this.cmbTipoMedida.Tag.Equals("i"))   //si esta en inches
            {
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                {
                    // Multiplying and dividing by 25.4 cancel, so this is inches times 180.
                    value = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidthInches.Text)) * 25.4 * 180/25.4;
                }
                else
                {
                    value = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidthInches.Text)) * 25.4 * 180 / 25.4;
                }
            }
            else if (this.cmbTipoMedida.Tag.Equals("p"))   //si esta en Percentage
            {
                // Percent mode returns the pixel count already computed from the spinner and the
                // original size.
                value = Convert.ToInt32(this.lblwidthMuestra.Text.Replace(" px", ""));
            }
            return value;
        }
       


        public double getHeigthPixeles()
        {
            // Same unit rules as getWidthPixeles, applied to the height controls and the height
            // label.
            double value = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text.ToString())) * 102.25 / 25.4;
            if (this.cmbTipoMedida.Tag.Equals("m"))        //si esta en milimetros
            {
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                {
                    value = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text.ToString())) * 180 / 25.4;
                }
                else
                {
                    value = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text.ToString())) * 180 / 25.4;
                }
            }
            else if (this.cmbTipoMedida.Tag.Equals("i"))   //si esta en inches
            {
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                {
                    value = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigthInches.Text)) * 25.4 * 180 / 25.4;
                }
                else
                {
                    value = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigthInches.Text)) * 25.4 * 180 / 25.4;
                }
            }
            else if (this.cmbTipoMedida.Tag.Equals("p"))   //si esta en Percentage
            {
                value = Convert.ToInt32(this.lblHeigthMuestra.Text.Replace(" px", ""));
            }
            return value;
        }


        /// <summary>
        /// Devuelve el valor del Width en milímetros
        /// </summary>
        public double getWidth()
        {
            // Returns the width in millimetres for the active unit. Inches are multiplied by 25.4.
            // Percent mode converts the label's pixels back: 360 px gives 50.8 mm.
            double value = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text.ToString()));
            if (this.cmbTipoMedida.Tag.Equals("m"))
            {
                value = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text.ToString()));
            }
            else if (this.cmbTipoMedida.Tag.Equals("i"))
            {
                value = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidthInches.Text)) * 25.4;//milimetros
            }
            else if (this.cmbTipoMedida.Tag.Equals("p"))
            {
                value = Convert.ToDouble((Convert.ToInt32(this.lblwidthMuestra.Text.Replace(" px", "")) * 25.4) / 180); //milimetros
            }
            return value;
        }

        /// <summary>
        /// Devuelve el valor del Heigth en milímetros
        /// </summary>
        public double getHeigth()
        {
            // Height counterpart of getWidth with the same unit rules and factors.
            double value = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text.ToString()));
            if (this.cmbTipoMedida.Tag.Equals("m"))
            {
                value = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text.ToString()));
            }
            else if (this.cmbTipoMedida.Tag.Equals("i"))
            {
                value = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigthInches.Text)) * 25.4;//milimetros
            }
            else if (this.cmbTipoMedida.Tag.Equals("p"))
            {
                value = Convert.ToDouble((Convert.ToInt32(this.lblHeigthMuestra.Text.Replace(" px", "")) * 25.4) / 180);
            }
            return value;
        }
        #endregion
        #endregion

        #region eventos

        ///<Summary>
        /// Evento que impide introducir valores no válidos en el txt
        ///</Summary>
        private void txtWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            //se valida que la tecla pulsada sea un número o la coma o algo que no pueda ser el separador decimal del culture info de la máquina. Si el culture info tiene "," el separador pulsando el . sera una coma
            char cSepDecCurrentCulture = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            // Accepts digits and control keys such as Backspace, and one decimal separator of the
            // current culture only when the box already has text. Every accepted key sets
            // EstoyModificando, so the TextChanged that follows counts as user input and may
            // rescale the height.
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                this.EstoyModificando = true;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                this.EstoyModificando = true;
            }
            else if (e.KeyChar.Equals(cSepDecCurrentCulture) && this.txtWidth.Text.Length != 0)
            {
                if (!this.txtWidth.Text.Contains(Convert.ToString(cSepDecCurrentCulture)))
                {
                    e.Handled = false;
                    this.EstoyModificando = true;
                }
                else
                {
                    // A second separator is rejected: with "12,5" in the box another "," is
                    // swallowed when the culture separator is a comma.
                    e.Handled = true;
                }
            }
            else
            {
                // Any other character, letters and minus included, is dropped, so the box cannot
                // receive a negative value by typing.
                e.Handled = true;
            }
        }

        private void txtHeigth_KeyPress(object sender, KeyPressEventArgs e)
        {
            //se valida que la tecla pulsada sea un número o la coma o algo que no pueda ser el separador decimal del culture info de la máquina. Si el culture info tiene "," el separador pulsando el . sera una coma
            char cSepDecCurrentCulture = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            // Same key filter as the width box. Accepted keys mark the following TextChanged as
            // user input so the lock can adjust the width.
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                this.EstoyModificando = true;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                this.EstoyModificando = true;
            }
            else if (e.KeyChar.Equals(cSepDecCurrentCulture))
            {
                // A separator is allowed only once in this box, and the condition on the other
                // side of the && also depends on txtWidth holding text.
                if ((!this.txtHeigth.Text.Contains(Convert.ToString(cSepDecCurrentCulture))) && this.txtWidth.Text.Length != 0)
                {
                    e.Handled = false;
                    this.EstoyModificando = true;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }

        }

        private void txtWidthInches_KeyPress(object sender, KeyPressEventArgs e)
        {
            //se valida que la tecla pulsada sea un número o la coma o algo que no pueda ser el separador decimal del culture info de la máquina. Si el culture info tiene "," el separador pulsando el . sera una coma
            char cSepDecCurrentCulture = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            // Key filter for the inch width box. It marks input for the inch lock handler the same
            // way the mm filters do for the mm lock.
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                this.EstoyModificando = true;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                this.EstoyModificando = true;
            }
            else if (e.KeyChar.Equals(cSepDecCurrentCulture))
            {
                if ((!this.txtWidthInches.Text.Contains(Convert.ToString(cSepDecCurrentCulture))) && this.txtWidth.Text.Length != 0)
                {
                    e.Handled = false;
                    this.EstoyModificando = true;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtHeigthInches_KeyPress(object sender, KeyPressEventArgs e)
        {
            //se valida que la tecla pulsada sea un número o la coma o algo que no pueda ser el separador decimal del culture info de la máquina. Si el culture info tiene "," el separador pulsando el . sera una coma
            char cSepDecCurrentCulture = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            // Key filter for the inch height box with the same accept and reject rules as the
            // other three boxes.
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                this.EstoyModificando = true;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                this.EstoyModificando = true;
            }
            else if (e.KeyChar.Equals(cSepDecCurrentCulture))
            {
                if ((!this.txtHeigthInches.Text.Contains(Convert.ToString(cSepDecCurrentCulture))) && this.txtWidth.Text.Length != 0)
                {
                    e.Handled = false;
                    this.EstoyModificando = true;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Evento que controla el Resize de acuerdo al estado del candado(botón cadena)
        /// </summary>
        private void btnEQuivalencia_Click(object sender, EventArgs e)
        {
            //si el candado esta cerrado este proporcionará el resize por porcentaje
            if (this.btnEQuivalencia.Tag.ToString().ToLower().Equals("on"))
            {
                // The open state "off" makes the mm TextChanged handlers skip rescaling, so width
                // and height can then be edited independently.
                this.btnEQuivalencia.BackgroundImage = Resources.cadenaAbierta;
                this.btnEQuivalencia.Tag = "off";
            }
            else
            {
                this.btnEQuivalencia.BackgroundImage = Resources.cadena;
                this.btnEQuivalencia.Tag = "on";
            }
        }

        private void btnEQuivalenciaInches_Click(object sender, EventArgs e)
        {
            //si el candado esta cerrado este proporcionará el resize por porcentaje
            if (this.btnEQuivalenciaInches.Tag.ToString().ToLower().Equals("on"))
            {
                // Toggles only the inch lock. The mm lock Tag is untouched.
                this.btnEQuivalenciaInches.BackgroundImage = Resources.cadenaAbierta;
                this.btnEQuivalenciaInches.Tag = "off";
            }
            else
            {
                this.btnEQuivalenciaInches.BackgroundImage = Resources.cadena;
                this.btnEQuivalenciaInches.Tag = "on";
            }
        }

        #region Text_Change

        private void txtWidth_TextChanged(object sender, EventArgs e)
        {
            // Runs only for user input while the mm lock is on and both boxes hold text. The
            // height is scaled by the same ratio as the width, measured against the last accepted
            // pair.
            try
            {
                if (this.btnEQuivalencia.Tag != null)
                {
                    if (this.txtWidth.Text != string.Empty && this.txtHeigth.Text != string.Empty && this.btnEQuivalencia.Tag.ToString().ToLower().Equals("on") && this.EstoyModificando == true)
                    {
                        //si la anchura me ha aumentado la altura me aumentara a no ser que este abierto el candado
                        // el resize se hace con porcentajes , primero hay que ver el % que  he aumentado en width y luego aumentarselo al height
                        if (Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text)) < this.valorWidthAntiguo) //cuando decrezco
                        {
                            // Shrinking: the ratio is new width * 100 / old width, and the height
                            // is old height / 100 * ratio. With 100 x 50 and a new width of 80,
                            // the ratio is 80 and the height becomes 40.
                            double varianza = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text)) * 100 / this.valorWidthAntiguo;
                            string cambioheigth = Convert.ToString(Math.Round(((this.valorHeigthAntiguo / 100) * varianza), 2));  //el Round y convert String lo hago para evitar un bug que se produce al pasar a la resta (Do not support non digit)
                            this.EstoyModificando = false; //para evitar un bucle infinito, automaticamente se comprueba que yo solo haya tocado la caja de texto y no se haga
                            this.txtHeigth.Text = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(cambioheigth)), 2).ToString();
                            // Both baselines move to the pair now shown, rounded to 2 decimals, so
                            // the next keystroke scales from here and not from the original size.
                            this.valorHeigthAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text)), 2);
                            this.valorWidthAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text)), 2);
                        }
                        else
                        {
                            // Growing: varianza is old width * 100 / new width, and the current
                            // height is divided by it. With 100 x 50 and a new width of 120,
                            // varianza is 83.33 and the height becomes 60.
                            double varianza = (this.valorWidthAntiguo * 100 / Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text)));
                            string cambioheigth = Convert.ToString(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text)) * 100 / varianza);
                            this.EstoyModificando = false; //para evitar un bucle infinito, automaticamente se comprueba que yo solo haya tocado la caja de texto y no se haga
                            this.txtHeigth.Text = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(cambioheigth)), 2).ToString();
                            this.valorHeigthAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text)), 2);
                            this.valorWidthAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text)), 2);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in parsing or arithmetic, for example a lone separator, resets
                // both mm boxes to 70 and takes the baselines from them. Writing the boxes raises
                // both TextChanged handlers again.
                this.txtHeigth.Text = "70";
                this.txtWidth.Text = "70";
                this.valorHeigthAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text)), 2);
                this.valorWidthAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text)), 2);
            }
        }

        /// <summary>
        /// Mirror of txtWidth_TextChanged: a user change to the height rescales the width by the
        /// same ratio while the mm lock is on.
        /// </summary>
        private void txtHeigth_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.btnEQuivalencia.Tag != null)
                {
                    if (this.txtHeigth.Text != string.Empty && this.txtWidth.Text != string.Empty && this.btnEQuivalencia.Tag.ToString().ToLower().Equals("on") && this.EstoyModificando == true)
                    {
                        //si la anchura me ha aumentado la altura me aumentara a no ser que este abierto el candado
                        // el resize se hace con porcentajes , primero hay que ver el % que  he aumentado en width y luego aumentarselo al height
                        if (Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text)) < this.valorHeigthAntiguo) //cuando decrezco
                        {
                            // Shrinking height: with 100 x 50 and a new height of 25, the ratio is
                            // 50 and the width becomes 50.
                            double varianza = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text)) * 100 / this.valorHeigthAntiguo;
                            string cambiowidth = Convert.ToString(Math.Round(((this.valorWidthAntiguo / 100) * varianza), 2));  //el Round y convert String lo hago para evitar un bug que se produce al pasar a la resta (Do not support non digit)
                            this.EstoyModificando = false; //para evitar un bucle infinito, automaticamente se comprueba que yo solo haya tocado la caja de texto y no se haga
                            this.txtWidth.Text = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(cambiowidth)), 2).ToString();
                            this.valorHeigthAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text)), 2);
                            this.valorWidthAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text)), 2);
                        }
                        else
                        {
                            // Growing height: with 100 x 50 and a new height of 60, varianza is
                            // 83.33 and the width becomes 120.
                            double varianza = (this.valorHeigthAntiguo * 100 / Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text)));
                            string cambioWidth = Convert.ToString(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text)) * 100 / varianza);
                            this.EstoyModificando = false; //para evitar un bucle infinito, automaticamente se comprueba que yo solo haya tocado la caja de texto y no se haga
                            this.txtWidth.Text = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(cambioWidth)), 2).ToString();
                            this.valorHeigthAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text)), 2);
                            this.valorWidthAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text)), 2);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Same reset as the width handler: both boxes become 70 and the baselines follow.
                this.txtHeigth.Text = "70";
                this.txtWidth.Text = "70";
                this.valorHeigthAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigth.Text)), 2);
                this.valorWidthAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidth.Text)), 2);
            }

        }

        private void txtWidthInches_TextChanged(object sender, EventArgs e)
        {

            // Inch counterpart of the mm width handler, driven by btnEQuivalenciaInches and the
            // inch baselines. It has no try/catch, so a parse failure here propagates out of the
            // event handler.
            if (this.btnEQuivalenciaInches.Tag != null)
            {
                if (this.txtWidthInches.Text != string.Empty && this.txtHeigthInches.Text != string.Empty && this.btnEQuivalenciaInches.Tag.ToString().ToLower().Equals("on") && this.EstoyModificando == true)
                {
                    //si la anchura me ha aumentado la altura me aumentara a no ser que este abierto el candado
                    // el resize se hace con porcentajes , primero hay que ver el % que  he aumentado en width y luego aumentarselo al height
                    if (Convert.ToDouble(this.txtWidthInches.Text) < this.valorWidthInchesAntiguo) //cuando decrezco
                    {
                        // Shrinking: with a 4 x 2 in baseline and a new width of 3, the ratio is
                        // 75 and the height becomes 1.5.
                        double varianza = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidthInches.Text)) * 100 / this.valorWidthInchesAntiguo;
                        string cambioheigth = Convert.ToString(Math.Round(((this.valorHeigthInchesAntiguo / 100) * varianza), 2));  //el Round y convert String lo hago para evitar un bug que se produce al pasar a la resta (Do not support non digit)
                        this.EstoyModificando = false; //para evitar un bucle infinito, automaticamente se comprueba que yo solo haya tocado la caja de texto y no se haga
                        this.txtHeigthInches.Text = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(cambioheigth)), 2).ToString();
                        this.valorHeigthInchesAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigthInches.Text)), 2);
                        this.valorWidthInchesAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidthInches.Text)), 2);
                    }
                    else
                    {
                        // Growing: with a 4 x 2 in baseline and a new width of 5, varianza is 80
                        // and the current height 2 becomes 2.5.
                        double varianza = (this.valorWidthInchesAntiguo * 100 / Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidthInches.Text)));
                        string cambioheigth = Convert.ToString(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigthInches.Text)) * 100 / varianza);
                        this.EstoyModificando = false; //para evitar un bucle infinito, automaticamente se comprueba que yo solo haya tocado la caja de texto y no se haga
                        this.txtHeigthInches.Text = Math.Round(Convert.ToDouble(cambioheigth), 2).ToString();
                        this.valorHeigthInchesAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigthInches.Text)), 2);
                        this.valorWidthInchesAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidthInches.Text)), 2);
                    }
                }
            }
        }

        /// <summary>
        /// Inch height handler: keeps the inch width proportional while the inch lock is on, using
        /// the same shrink and grow formulas as the mm height handler.
        /// </summary>
        private void txtHeigthInches_TextChanged(object sender, EventArgs e)
        {

            if (this.btnEQuivalenciaInches.Tag != null)
            {
                if (this.txtHeigthInches.Text != string.Empty && this.txtWidthInches.Text != string.Empty && this.btnEQuivalenciaInches.Tag.ToString().ToLower().Equals("on") && this.EstoyModificando == true)
                {
                    //si la anchura me ha aumentado la altura me aumentara a no ser que este abierto el candado
                    // el resize se hace con porcentajes , primero hay que ver el % que  he aumentado en width y luego aumentarselo al height
                    if (Convert.ToDouble(this.txtHeigthInches.Text) < this.valorHeigthInchesAntiguo) //cuando decrezco
                    {
                        // Shrinking: with a 4 x 2 in baseline and a new height of 1, the ratio is
                        // 50 and the width becomes 2.
                        double varianza = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigthInches.Text)) * 100 / this.valorHeigthInchesAntiguo;
                        string cambiowidth = Convert.ToString(Math.Round(((this.valorWidthInchesAntiguo / 100) * varianza), 2));  //el Round y convert String lo hago para evitar un bug que se produce al pasar a la resta (Do not support non digit)
                        this.EstoyModificando = false; //para evitar un bucle infinito, automaticamente se comprueba que yo solo haya tocado la caja de texto y no se haga
                        this.txtWidthInches.Text = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture( cambiowidth)), 2).ToString();
                        this.valorHeigthInchesAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigthInches.Text)), 2);
                        this.valorWidthInchesAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidthInches.Text)), 2);
                    }
                    else
                    {
                        double varianza = (this.valorHeigthInchesAntiguo * 100 / Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigthInches.Text)));
                        string cambioWidth = Convert.ToString(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidthInches.Text)) * 100 / varianza);
                        this.EstoyModificando = false; //para evitar un bucle infinito, automaticamente se comprueba que yo solo haya tocado la caja de texto y no se haga
                        this.txtWidthInches.Text = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture( cambioWidth)), 2).ToString();
                        this.valorHeigthInchesAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtHeigthInches.Text)), 2);
                        this.valorWidthInchesAntiguo = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtWidthInches.Text)), 2);
                    }
                }
            }
        }

        private void DomUpDownPercent_ValueChanged(object sender, EventArgs e)
        {
            // Turns the spinner percent into the sample pixel size. Designer limits are a Minimum
            // of 1 and the NumericUpDown default Maximum of 100, so percent mode can only keep or
            // shrink the source size.
            if (this.objImagen.Path != null)
            {
                try
                {
                    int percent = Convert.ToInt32(this.DomUpDownPercent.Value);
                    // Pixels are original / 100 * percent, rounded to whole pixels: 720 x 480 at
                    // 35 % gives 252 x 168.
                    double widthImp = Convert.ToDouble(Convert.ToDouble(this.pixelWidthOriginales) / 100) * percent;
                    double heigthImp = Convert.ToDouble(Convert.ToDouble(this.pixelHeigthOriginales) / 100) * percent;

                    widthImp = Math.Round(widthImp, 0);
                    heigthImp = Math.Round(heigthImp, 0);
                    this.lblwidthMuestra.Text = widthImp + " px";
                    this.lblHeigthMuestra.Text = heigthImp + " px";

                    // Update repaints the labels at once instead of waiting for the next paint
                    // cycle.
                    this.lblwidthMuestra.Update();
                    this.lblHeigthMuestra.Update();

                    // Marks the change as user input, so the next TextChanged on a size box is
                    // treated as user input as well.
                    this.EstoyModificando = true;
                }
                catch (Exception)
                {
                }
            }
        }

        private void DomUpDownPercent_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void DomUpDownPercent_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.objImagen.Path != null)
            {
                try
                {
                    // Repeats the ValueChanged computation on key release, so the pixel labels
                    // follow input typed into the spinner.
                    int percent = Convert.ToInt32(this.DomUpDownPercent.Value);
                    double widthImp = Convert.ToDouble(Convert.ToDouble(this.pixelWidthOriginales) / 100) * percent;
                    double heigthImp = Convert.ToDouble(Convert.ToDouble(this.pixelHeigthOriginales) / 100) * percent;

                    widthImp = Math.Round(widthImp, 0);
                    heigthImp = Math.Round(heigthImp, 0);
                    this.lblwidthMuestra.Text = widthImp + " px";
                    this.lblHeigthMuestra.Text = heigthImp + " px";
                    this.lblwidthMuestra.Update();
                    this.lblHeigthMuestra.Update();

                    this.EstoyModificando = true;
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion

        #endregion

        private void picImagenVariable_Click(object sender, EventArgs e)
        {
            // Flips the switch between "on" and "off", updating pImagenVariable and the icon
            // together so all three stay in step.
            if (picImagenVariable.Tag.ToString().Equals("on"))
            {
                this.pImagenVariable = false;
                this.picImagenVariable.Tag = "off";
                this.picImagenVariable.BackgroundImage = Resources.switch_x;
            }
            else
            {
                this.pImagenVariable = true;
                this.picImagenVariable.Tag = "on";
                this.picImagenVariable.BackgroundImage = Resources.switch_ok;
            }
        }

        private void picEditarImagenAvanzada_Click(object sender, EventArgs e)
        {
            // When the object has no conversion method yet, the saved default from the
            // configuration is stored in it before the editor opens.
            if(objImagen.strMetodoDeconversion == null)
            {
                objImagen.strMetodoDeconversion = ctrl.configuracion.getProcesadoDeImagenesGuardados("").ToString();
            }
            // Opens the image editor modally with the preview currently shown. Nothing below runs
            // until the dialog closes.
            frmTratamientoImagen frmNuevo = new frmTratamientoImagen(ctrl,objImagen,this.picImagen.BackgroundImage,objImagen.strMetodoDeconversion);
            frmNuevo.ShowDialog();
            // Only a confirmed exit applies the edited bitmap. Cancelling leaves the previews and
            // the path unchanged.
            if(frmNuevo.salirYGuardar)
            {
                try
                {
                    // The editor's bitmap is copied, and both previews show the same copy.
                    Bitmap bmp = new Bitmap(frmNuevo.bmpSeleccionado);
                    this.picImagen.BackgroundImage = bmp;
                    this.picMuestraPorcentaje.BackgroundImage = bmp;

                    DateTime fecha = DateTime.Now;
                    // The name is built from the current time down to milliseconds, so each save
                    // writes a new .bmp file.
                    string nombre = fecha.ToString("ddMMyyHHmmssfff") + ".bmp";

                    // The file is written to a fixed images folder, and the object's Path is
                    // changed only after the save succeeds. If the save fails, the previews
                    // already show the edit but Path still names the old file.
                    bmp.Save("C:/BRIRITOR/IMAGES/" + nombre); 
                    objImagen.Path = "C:/BRIRITOR/IMAGES/" + nombre;

                }
                catch
                {
                    //no se ha podido guardar la imagen en disco
                }




            }


        }

        private void pnlInfoImageConsulta_Load(object sender, EventArgs e)
        {
            // On HR the customize and variable-image controls are hidden regardless of the dongle
            // check, and the conversion combo is shown instead.
            if(ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
            {
                picEditarImagenAvanzada.Visible = false;
                lblEditimage.Visible = false;
                picImagenVariable.Visible = false;
                lblVariable.Visible = false;


                this.cmbConversionHR.Visible = true;
                int hola = objImagen.TipoConversionImagenHR;
                // The stored conversion type must be 0, 1 or 2 to match the three designer items.
                // Setting it raises cmbConversionHR_SelectedIndexChanged, which renders the first
                // HR preview.
                this.cmbConversionHR.SelectedIndex = objImagen.TipoConversionImagenHR;
            }
        }

        private void cmbConversionHR_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen index before rendering, because MuestraImagenHR copies
            // TipoConversorHR into the object.
            TipoConversorHR = this.cmbConversionHR.SelectedIndex;
            MuestraImagenHR();
        }
        public void MuestraImagenHR()
        {
            // The object keeps the selected conversion type even when the render below fails.
            this.objImagen.TipoConversionImagenHR = TipoConversorHR;
            ILecturaEscrituraHRUBF ctrlLoadSave = FachadaHR.getControlLecturaEscritura(-1);
            string binFilePath = string.Empty, binFileName = string.Empty;
            // The rendering works on a clone, so repointing its Path to the original HR file
            // leaves objImagen.Path unchanged.
            ImageAplink imagen = (ImageAplink)this.objImagen.Clone();
            // The original HR image is loaded only for its width and height, which are passed to
            // DevolverJson.
            Image img = Image.FromFile(imagen.ImagenOriginalHRPath);
            List<BaseObject> cojondeberaSer = new List<BaseObject>();
            imagen.TipoConversionImagenHR = this.cmbConversionHR.SelectedIndex;
            // Conversion always starts from the original HR file rather than from an earlier
            // processed result.
            imagen.Path = imagen.ImagenOriginalHRPath;  //no proceso la imagen procesada!
            cojondeberaSer.Add(imagen);
            // SaveObjectHR writes the one-object list and returns the output file's path and name
            // through the ref parameters, which DevolverJson then uses to describe the object.
            bool resultado = ctrlLoadSave.SaveObjectHR(cojondeberaSer, imagen.objectWidth, imagen.objectHeight, 3, ctrl.machine, ctrl, true, ref binFilePath, ref binFileName);
            string mandarImagen = ctrlLoadSave.DevolverJson(imagen.Name, binFilePath, binFileName, imagen.ObjectType, img.Width, img.Height, true); //true para que sea HR
            if (resultado == true)
            {
                try
                {
                    // Nothing is shown unless the connection to the local render service succeeds.
                    // All failures in this block are swallowed, leaving the previous previews in
                    // place.
                    if (HRControl.Conectar("127.0.0.1", 9901))
                    {
                        // Commands go in a fixed order: clear render memory, send the object,
                        // render, then fetch the resulting image bytes.
                        HRControl.EnviarTCPARender(HRControl.LimpiarMemoriaRender());
                        HRControl.EnviarTCPARender(HRControl.EnviarJsonObjetoConcreto(mandarImagen));
                        HRControl.EnviarTCPARender(HRControl.Renderizar());
                        byte[] prueba = HRControl.EnviarTCPARender(HRControl.RecuperarImagen());

                        Image nuevaImagen = ctrl.byteArrayToImage(prueba);
                        // The rendered image is turned 270 degrees, like the HR previews loaded
                        // from file.
                        nuevaImagen.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        // Both previews get the same Bitmap copy of the rendered image.
                        Bitmap bmp = new Bitmap(nuevaImagen);
                        this.picImagen.BackgroundImage = bmp;
                        this.picImagen.BackgroundImageLayout = ImageLayout.Zoom;
                        this.picImagen.Refresh();

                        this.picMuestraPorcentaje.BackgroundImage = bmp;
                        this.picMuestraPorcentaje.BackgroundImageLayout = ImageLayout.Zoom;
                        this.picMuestraPorcentaje.Refresh();
                    }
                }
                catch
                {

                }
            }
        }
    }

    #endregion
}
