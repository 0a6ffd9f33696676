/*
 * Loads one or more image files, lets the user set each image's output size in millimetres, inches
 * or percent and pick a black-and-white conversion, and sends every loaded image to each checked
 * printer of the current machine's type. Each loaded image is tracked in dictionaries keyed by its
 * full file path: the bitmap, its target pixel size and its name. Five thumbnail boxes show one
 * page of five images. picMuestra is never placed on the form; it holds the selected image's
 * preview, and its Tag holds that image's path, which the size handlers use to find the entry to
 * update. Unit conversions use 180 pixels per inch and 25.4 mm per inch. On accept, each image is
 * resized, converted, saved to a fixed folder and sent. Printers for which getMaquinaNuevaV2 is
 * false get the file by FTP. The others get it as base64 in an XML message over TCP, and the
 * printer's XML answer must report OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Threading;
using System.Xml;
using BRIRITOR.Aplink.API;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Control.Colores;
using BRIRITOR.Editor.Control.ColoresTextBox;
using BRIRITOR.Editor.Core.Control.FCPictureBox;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Editor.Persistance;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using log4net;


namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.ImportarImagenes
{
    public partial class ImportarImagenesAMaquina : Form
    {
        /// <summary>
        /// Source of translated texts, the printer list, saved settings and the current machine
        /// (its type and IP).
        /// </summary>
        private readonly ctrlPrincipal ctrl;
        /// <summary>
        /// Pixel size last applied to the selected image. Unit switches convert from these values,
        /// so they must be kept in step with listaDeMedidas.
        /// </summary>
        int widthActual;
        int heigthActual;
        /// <summary>
        /// Unit the width/height boxes currently show. cmbTipoMedida_SelectedIndexChanged reads it
        /// to know which unit it converts from.
        /// </summary>
        tipoDeMedida tipo;
        /// <summary>
        /// Unscaled bitmap of the selected image. Percent sizes are computed against its width and
        /// height.
        /// </summary>
        private Image ImagenOriginal;
        /// <summary>
        /// paginas counts thumbnail pages and paginaActual is the page on screen. New images get a
        /// slot and update the name box and preview only while paginaActual equals paginas.
        /// </summary>
        int paginas = 1;
        int paginaActual = 1;
        /// <summary>
        /// Preview holder that is never added to Controls. Its BackgroundImage is the resized
        /// selection and its Tag is the selected file path.
        /// </summary>
        PictureBox picMuestra = new PictureBox();
        /// <summary>
        /// Number (1–5) of the slot that CargarEnLosPictures filled last.
        /// </summary>
        int pictureActual;
        /// <summary>
        /// Bitmaps keyed by full file path. picAtras_Click and picDelante_Click page through this
        /// dictionary in its enumeration order.
        /// </summary>
        Dictionary<string, Bitmap> listaImagenes;
        /// <summary>
        /// Target pixel size per file path. It starts at the image's native size and is used by
        /// picAccept_Click to resize before sending.
        /// </summary>
        Dictionary<string, Size> listaDeMedidas;
        /// <summary>
        /// Name each image gets on disk and on the printer (C:/BRIRITOR/IMAGES/&lt;name&gt;.bmp).
        /// txtImageName_Validated keeps the values unique.
        /// </summary>
        Dictionary<string, string> listaDeNombres;
        /// <summary>
        /// Name taken from each file when it was loaded. txtImageName_Validated restores it when a
        /// typed name clashes.
        /// </summary>
        Dictionary<string, string> listaDeNombresOriginales;
        string nombreAnterior = string.Empty;

        /// <summary>
        /// Logger used for failures while listing printers, opening sockets and logging in by FTP.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("DesignerLog");
        /// <summary>
        /// When true, the list shows only printers for which getMaquinaNuevaV2 returns true; when
        /// false, only those for which it returns false.
        /// </summary>
        bool filtrarLCX;
        /// <summary>
        /// The order matters. Texts and unit items must exist before SelectedIndex = 0 fires
        /// cmbTipoMedida_SelectedIndexChanged, which only enables the width/height panel because
        /// tipo is already millimetres. After that, the screen is disabled until an image is
        /// loaded.
        /// </summary>
        public ImportarImagenesAMaquina(ctrlPrincipal ctrl, bool pfiltrarLCX = false)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            filtrarLCX = pfiltrarLCX;
            ConfigurarIdiomas();
            LLenarComboMedidas();
            tipo = tipoDeMedida.millemeters;
            cmbTipoMedida.SelectedIndex = 0;
            listaImagenes = new Dictionary<string, Bitmap>();
            listaDeMedidas = new Dictionary<string, Size>();
            listaDeNombres = new Dictionary<string, string>();
            listaDeNombresOriginales = new Dictionary<string, string>();
            HabilitarInhabilitarPantalla(false);
            CargarImpresoras();
        }

        /// <summary>
        /// Values match the item order that LLenarComboMedidas adds to cmbTipoMedida, so an index
        /// can be compared with a member.
        /// </summary>
        enum tipoDeMedida
        {
            millemeters = 0,
            inches = 1,
            percent = 2,
        }

        /// <summary>
        /// Only one size panel is toggled: the width/height panel for index 0 or 1, the percent
        /// panel otherwise. The other panel keeps whatever state it had.
        /// </summary>
        private void HabilitarInhabilitarPantalla(bool habilitar)
        {
            lstChecksImpresoras.Enabled = habilitar;
            txtImageName.Enabled = habilitar;
            cmbAlgorithm.Enabled = habilitar;
            cmbTipoMedida.Enabled = habilitar;
            if (cmbTipoMedida.SelectedIndex < 2)
            {
                pnlWidthHeigth.Enabled = habilitar;
            }
            else
            {
                pnlPercent.Enabled = habilitar;
            }
            picMuestra.Enabled = habilitar;
            pic1.Enabled = habilitar;
            picSelectAllPrinters.Enabled = habilitar;
        }

        /// <summary>
        /// Configura el idioma de la pantalla
        /// </summary>
        private void ConfigurarIdiomas()
        {
            // Each label takes its text from ctrl.Traductor by key, replacing the designer text.
            lblName.Text = ctrl.Traductor("Frm_Picture_Loader_Name");
            lblConversionAlgorithm.Text = ctrl.Traductor("Frm_Picture_Loader_Algorithm");
            lblResizeunits.Text = ctrl.Traductor("Frm_Picture_Loader_Resize_Units");
            lblResize.Text = ctrl.Traductor("Frm_Picture_Loader_Resize");
            lblWidth.Text = ctrl.Traductor("Frm_Picture_Loader_Width");
            lblHeigth.Text = ctrl.Traductor("Frm_Picture_Loader_Height");
            lblPrinters.Text = ctrl.Traductor("Frm_Picture_Loader_Printers");
            lblPercent.Text = ctrl.Traductor("Frm_Picture_Loader_Percent");
            lblCargarImagen.Text = ctrl.Traductor("Frm_Picture_Loader_Load_Image");

            Text = ctrl.Traductor("Frm_Picture_Loader");

            lblImageTitle.Text = ctrl.Traductor("Frm_Font_Updates_IMAGE_Title");
            lblSizeAndSettingsTitle.Text = ctrl.Traductor("Frm_Font_Updates_SIZE_AND_SETTINGS_Title");
            lblSelectAll.Text = ctrl.Traductor("Frm_Font_Updates_Select_All");
        }

        /// <summary>
        /// Llena el combo de las medidas
        /// </summary>
        private void LLenarComboMedidas()
        {
            // The item order must stay millimetres, inches, percent, because handlers compare
            // SelectedIndex with 0, 1 and 2 and with tipoDeMedida.
            cmbTipoMedida.Items.Clear();
            cmbTipoMedida.Items.Add(ctrl.Traductor("Frm_Picture_Loader_Millimeter"));
            cmbTipoMedida.Items.Add(ctrl.Traductor("Frm_Picture_Loader_Inches"));
            cmbTipoMedida.Items.Add(ctrl.Traductor("Frm_Picture_Loader_Percent"));
        }
        
        
        /// <summary>
        /// Carga una imagen a la máquina, controla que sea un tipo de fichero imagen.(png, bmp, jpg).
        /// </summary>
        private void CargarImagen()
        {
            // Any exception ends the loop silently. For example, an unreadable file, or a path
            // that is already loaded (Dictionary.Add throws), means that later files in the same
            // selection are not loaded.
            try
            {
                // Several files can be picked at once. The dialog starts in the parent folder of
                // the user's Pictures folder.
                var archivo = new OpenFileDialog
                {
                    Multiselect = true,
                    InitialDirectory = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)).FullName,
                    Filter = @"(*.bmp, *.jpg, *.gif, *.png)|*.bmp;*.jpg;*.gif;*.png",
                    Title = @"Select a Image for send to printer"
                };
                if (archivo.ShowDialog() == DialogResult.OK)
                {
                    // For each chosen file, in order: load it, register the bitmap and size, place
                    // a thumbnail (which selects it), store its name and re-render the thumbnails.
                    for (var i = 0; i < archivo.FileNames.Length; i++)
                    {
                        var ruta = archivo.FileNames[i];
                        var img = Image.FromFile(ruta);
                        // After the loop, ImagenOriginal is the last file loaded.
                        ImagenOriginal = img;
                        // The dictionary stores this Bitmap copy; the Image that was read is used
                        // for the preview.
                        var aux = new Bitmap(img);
                        CargarImagenEnLista(Convert.ToString(ruta), aux);
                        // The preview follows the new file only when the last page is on screen.
                        if (paginaActual == paginas)
                        {
                            picMuestra.BackgroundImage = img;
                            picMuestra.Tag = ruta;
                        }
                        picMuestra.BackgroundImageLayout = ImageLayout.Center;

                        // The default name is the file name without extension, so a file called
                        // logo.png gives "logo".
                        var nombre = Path.GetFileNameWithoutExtension(ruta);
                        IntroducirNombresEnLaLista(ruta, nombre);
                        // Re-renders the visible thumbnails with the current algorithm. On the
                        // first load, cmbAlgorithm has no selection yet (index -1), so nothing is
                        // converted until CargarComboTipoDeTransicciones sets an index.
                        cmbAlgorithm_SelectedIndexChanged(null, null);
                    }
                }
                else
                {
                    // The dialog is disposed only when the user cancels.
                    archivo.Dispose();
                }
            }
            catch { }
        }

        /// <summary>
        /// Records the name in both dictionaries: listaDeNombres changes when the user edits the
        /// name, while listaDeNombresOriginales keeps the name taken from the file. The name box
        /// shows the name only while the last page is on screen.
        /// </summary>
        private void IntroducirNombresEnLaLista(string key, string nombre){
            if (listaDeNombres != null && !listaDeNombres.ContainsKey(key)){
                listaDeNombres.Add(key, nombre);
                listaDeNombresOriginales.Add(key, nombre);
                if(paginaActual == paginas)
                    txtImageName.Text = nombre;
            }
            else{
                listaDeNombres = new Dictionary<string, string>();
                listaDeNombres.Add(key, nombre);
                listaDeNombresOriginales.Add(key, nombre);
                if (paginaActual == paginas)
                    txtImageName.Text = nombre;
            }
        }
        /// <summary>
        /// Carga todas las impresoras a la lista
        /// </summary>
        private void CargarImpresoras()
        {
            // Items are written as "index-NAME, IP: address", where index is the printer's
            // position in ctrl.DevolverImpresoras().listPrinters. picAccept_Click and
            // picSelectAllPrinters_Click split on the first '-' to read it back, so the prefix
            // format must stay. A printer at position 3 shows as "3-…".
            try
            {
                bool esNueva=false;
                PrinterList Printers = ctrl.DevolverImpresoras();
                if (Printers != null && Printers.listPrinters != null)
                {
                    for (int i = 0; i < Printers.listPrinters.Count; i++)
                    {
                        // Only printers whose PRINTER_TYPE text matches the current machine's,
                        // ignoring case, are listed.
                        if (Printers.listPrinters[i].PRINTER_TYPE.ToString().ToLower().Equals(ctrl.machine.PRINTER_TYPE.ToString().ToLower()))
                        {
                            esNueva = ctrl.getMaquinaNuevaV2(Printers.listPrinters[i]);
                            // Keeps the printer only when getMaquinaNuevaV2 agrees with
                            // filtrarLCX: both true or both false.
                            if ((esNueva && filtrarLCX) || (!esNueva && !filtrarLCX))
                            {
                                int x = lstChecksImpresoras.Items.Add(i + "-" + Printers.listPrinters[i].PMAQUINA.NAME + ", IP: " + Printers.listPrinters[i].PRINTER_IP);

                                // The printer with the current machine's IP starts checked.
                                if (ctrl.machine.PRINTER_IP.Equals(Printers.listPrinters[i].PRINTER_IP))
                                    lstChecksImpresoras.SetItemChecked(x, true);
                            }
                        }
                    }
                }
            }
            catch(Exception Ex){
                // Errors are logged with the type and method name; the list keeps whatever items
                // were added before the failure.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName 
                    + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + Ex.ToString());
            }
        }

        /// <summary>
        /// carga en un combo los algoritmos de conversión de imagen
        /// </summary>
        private void CargarComboTipoDeTransicciones()
        {
            // Fills the combo once; later loads find two items and skip this block. Setting
            // SelectedIndex fires cmbAlgorithm_SelectedIndexChanged, which renders the thumbnails
            // in black and white.
            if (cmbAlgorithm.Items.Count < 2){
                cmbAlgorithm.Items.Add("Simple B/W");
                cmbAlgorithm.Items.Add("Floyd-Steinberg");
                // A saved setting of "FloydSteinberg" preselects index 1; any other value selects
                // Simple B/W.
                if (ctrl.configuracion.getProcesadoDeImagenesGuardados("").Equals("FloydSteinberg")){
                    cmbAlgorithm.SelectedIndex = 1;
                }
                else{
                    cmbAlgorithm.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Controla el cambio de opción del combo algorithms.
        /// </summary>
        private void cmbAlgorithm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Collects the paths held in the slot Tags, from pic1 to pic5. The i-th collected path
            // is drawn into the i-th box, which matches as long as the filled slots start at pic1
            // with no gap.
            List<string> pics = new List<string>();
            if (pic1.Tag != null) pics.Add(pic1.Tag.ToString());
            if (pic2.Tag != null) pics.Add(pic2.Tag.ToString());
            if (pic3.Tag != null) pics.Add(pic3.Tag.ToString());
            if (pic4.Tag != null) pics.Add(pic4.Tag.ToString());
            if (pic5.Tag != null) pics.Add(pic5.Tag.ToString());

            for (int i = 0; i < pics.Count; i++){
                // Reads the file again, so the conversion always starts from the original colours
                // rather than from an already converted thumbnail.
                var x = new Bitmap(pics[i].ToString());
                // Index 0 converts with ConversionAlgorithm.None and index 1 with FloydSteinberg.
                // With no selection (-1), nothing changes.
                switch (cmbAlgorithm.SelectedIndex){
                    case 0:
                        Bitmap ali = BitmapConverter.ConvertBitmap(x, BitmapConverter.ConversionAlgorithm.None);
                        switch (i){
                            case 0:
                                pic1.BackgroundImage = ali;
                                break;
                            case 1:
                                pic2.BackgroundImage = ali;
                                break;
                            case 2:
                                pic3.BackgroundImage = ali;
                                break;
                            case 3:
                                pic4.BackgroundImage = ali;
                                break;
                            case 4:
                                pic5.BackgroundImage = ali;
                                break;
                        }
                        break;
                    case 1:
                        Bitmap ali1 = BitmapConverter.ConvertBitmap(x, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                        switch (i){
                            case 0:
                                pic1.BackgroundImage = ali1;
                                break;
                            case 1:
                                pic2.BackgroundImage = ali1;
                                break;
                            case 2:
                                pic3.BackgroundImage = ali1;
                                break;
                            case 3:
                                pic4.BackgroundImage = ali1;
                                break;
                            case 4:
                                pic5.BackgroundImage = ali1;
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Cambia los valores de la caja de width y heigth
        /// </summary>
        /// <param name="width"></param>
        /// <param name="heigth"></param>
        private void CambiarWidthyHeigth(double width, double heigth){
            // Convert.ToString writes the numbers with the current culture's decimal separator.
            txtHeigth.Text = Convert.ToString(heigth);
            txtWidth.Text = Convert.ToString(width);
        }
        
        /// <summary>
        /// Controla el cambio de valor en el numeric up a -> porcentaje
        /// </summary>
        private void DomUpDownPercent_ValueChanged(object sender, EventArgs e)
        {
            // Also fires when code assigns DomUpDownPercent.Value (picRefrescar_Click,
            // picImagenACargar_Click, cmbTipoMedida_SelectedIndexChanged). It resizes only while
            // the unit is percent, so a size given in millimetres or inches is kept. Assigning the
            // value it already holds fires nothing.
            if (ImagenOriginal != null && cmbTipoMedida.SelectedIndex == 2){
                // Each side is native size / 100 × percent, then rounded. A 400 px width at 25%
                // gives 4.00 × 25 = 100 px. A 333 px width at 50% gives 166.5, which Math.Round's
                // default to-even rule turns into 166.
                var percent = Convert.ToInt32(DomUpDownPercent.Value);
                var originalwidth = ImagenOriginal.Width;
                var originalheigth = ImagenOriginal.Height;

                var nuevowidth = (Convert.ToDouble(ImagenOriginal.Width / 100.00)) * percent;
                var nuevoheigth = (Convert.ToDouble(ImagenOriginal.Height / 100.00)) * percent;

                nuevowidth = Math.Round(nuevowidth, 0);
                nuevoheigth = Math.Round(nuevoheigth, 0);
                // The preview is cleared before the new bitmap, built from ImagenOriginal, is
                // assigned.
                picMuestra.BackgroundImage = null;

                var bmp = new Bitmap(ImagenOriginal, Convert.ToInt32(nuevowidth), Convert.ToInt32(nuevoheigth));
                picMuestra.BackgroundImage = bmp;
                
                lblwidthMuestra.Text = nuevowidth + " px";
                lblHeigthMuestra.Text = nuevoheigth + " px";
                // Update repaints the labels at once instead of waiting for the next paint.
                lblwidthMuestra.Update();
                lblHeigthMuestra.Update();
                widthActual = Convert.ToInt32(nuevowidth);
                heigthActual = Convert.ToInt32(nuevoheigth);
                // The size is stored under the preview's path, so picAccept_Click sends this image
                // at the percent size.
                listaDeMedidas[picMuestra.Tag.ToString()] = new Size(widthActual, heigthActual);
            }
        }

        /// <summary>
        /// Carga los datos de la imagen en los controles del formulario
        /// </summary>
        private void CargarDatosImagen()
        {
            // Converts the preview's pixels to millimetres at 180 px per inch: 360 px × 25.4 / 180
            // = 50.8 mm. Setting index 0 fires cmbTipoMedida_SelectedIndexChanged only when the
            // index actually changes.
            if (picMuestra.BackgroundImage != null)
            {
                var widthmm = Math.Round(picMuestra.BackgroundImage.Width * 25.4 / 180.00, 1);
                var heigthmm = Math.Round(picMuestra.BackgroundImage.Height * 25.4 / 180.00, 1);
                CambiarWidthyHeigth(widthmm, heigthmm);
                widthActual = picMuestra.BackgroundImage.Width;
                heigthActual = picMuestra.BackgroundImage.Height;
                cmbTipoMedida.SelectedIndex = 0;       
                lblHeigthMuestra.Text = heigthActual + " px";
                lblwidthMuestra.Text = widthActual + " px";
            }
        }

        /// <summary>
        /// Cancela la carga de imágenes a máquina.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            // Closes without sending. Escape on the form takes the same path.
            Close();
        }


        /// <summary>
        /// Controla el refrescado de la imagen en pantalla
        /// </summary>
        private void picRefrescar_Click(object sender, EventArgs e)
        {
            // Turns the typed width and height into pixels in the selected unit, rebuilds the
            // preview from the file on disk, stores the size and syncs the percent box. Any
            // exception is swallowed and leaves the screen as it was from that point.
            if (txtHeigth.Text != null && txtWidth.Text != string.Empty){
                try{
                    if (cmbTipoMedida.SelectedItem != null){
                        if (cmbTipoMedida.SelectedIndex == 1){
                            // Inches are read as whole numbers and multiplied by 180, so 2 gives
                            // 360 px. Text with a decimal part throws, and the catch leaves the
                            // preview unchanged.
                            int x = Convert.ToInt32(Convert.ToInt32(txtWidth.Text) * 180);
                            int y = Convert.ToInt32(Convert.ToInt32(txtHeigth.Text) * 180);
                            var bmp = new Bitmap(new Bitmap(picMuestra.Tag.ToString()), x, y);
                            picMuestra.BackgroundImage = bmp;
                            lblwidthMuestra.Text = "" + x + " px";
                            lblHeigthMuestra.Text = "" + y + " px";
                            widthActual = x;
                            heigthActual = y;
                            // The size is stored before the percent box is set. A percent outside
                            // the box's range (minimum 1, and the NumericUpDown default maximum of
                            // 100) throws afterwards, but the new size is kept.
                            listaDeMedidas[picMuestra.Tag.ToString()] = new Size(widthActual, heigthActual);
                            // Integer percent of the native width: 360 px on a 1000 px image gives
                            // 36000 / 1000 = 36.
                            var a = Convert.ToInt32(((widthActual) * 100) / ImagenOriginal.Width);
                            DomUpDownPercent.Value = a;
                        }else if (cmbTipoMedida.SelectedIndex == 0){
                            // The text is adjusted by ctrl for the culture's decimal separator,
                            // then converted as mm / 25.4 × 180. 50.8 mm gives 360 px.
                            // Convert.ToInt32 rounds halves to even.
                            int x = Convert.ToInt32((Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtWidth.Text))
                                / 25.4) * 180);
                            int y = Convert.ToInt32((Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtHeigth.Text)) 
                                / 25.4) * 180);
                            var bmp = new Bitmap(new Bitmap(picMuestra.Tag.ToString()), x, y);
                            picMuestra.BackgroundImage = bmp;
                            lblwidthMuestra.Text = "" + x + " px";
                            lblHeigthMuestra.Text = "" + y + " px";
                            widthActual = x;
                            heigthActual = y;
                            listaDeMedidas[picMuestra.Tag.ToString()] = new Size(widthActual, heigthActual);
                            var a = Convert.ToInt32(((widthActual) * 100) / ImagenOriginal.Width);

                            DomUpDownPercent.Value = a;
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Envia a la maquina la imagen configurada y cierra el formulario en caso correcto.
        /// </summary>
        private void picAccept_Click(object sender, EventArgs e)
        {
            try
            {
                // Progress window with empty texts. It is closed before the result dialog and
                // again at the end.
                clsLongProcess longProcessWindow = new clsLongProcess(ctrl, "", "");
                Dictionary<string, bool> resultados = new Dictionary<string, bool>();
                if (lstChecksImpresoras.CheckedItems.Count > 0){
                    // Fetched once. The index at the start of each checked item points into this
                    // list, so it must be in the same order as when CargarImpresoras built the
                    // items.
                    PrinterList Printers = ctrl.DevolverImpresoras();
                    // For every checked printer, every loaded image is resized, converted, written
                    // to C:/BRIRITOR/IMAGES, sent and deleted again. The file on disk therefore
                    // exists for one send only and is rebuilt for each printer. The directory has
                    // to exist; a failed save lands in the outer catch.
                    for (int j = 0; j < lstChecksImpresoras.CheckedItems.Count; j++){
                        if (listaImagenes.Count > 0){
                            foreach (var imagen in listaImagenes){
                                // The file name is the image's current entry in listaDeNombres, so
                                // names must be unique to avoid overwriting another image's file.
                                string pathName = "C:/BRIRITOR/IMAGES/" + listaDeNombres[imagen.Key] + ".bmp";

                                // Resizes the stored bitmap to the target size chosen for this
                                // image.
                                Bitmap a = new Bitmap(imagen.Value, Convert.ToInt32(listaDeMedidas[imagen.Key].Width), Convert.ToInt32(listaDeMedidas[imagen.Key].Height));
                                // Removes any earlier file of that name, then saves the
                                // black-and-white conversion chosen in cmbAlgorithm. The file is
                                // always written as .bmp.
                                if (cmbAlgorithm.SelectedIndex == 0){
                                    if (File.Exists("C:/BRIRITOR/IMAGES/" + listaDeNombres[imagen.Key] + ".bmp")) { File.Delete("C:/BRIRITOR/IMAGES/" + listaDeNombres[imagen.Key] + ".bmp"); }
                                    var bmp = BitmapConverter.ConvertBitmap(a, BitmapConverter.ConversionAlgorithm.None);
                                    bmp.Save(pathName);
                                    bmp.Dispose();
                                }else{
                                    if (File.Exists("C:/BRIRITOR/IMAGES/" + listaDeNombres[imagen.Key] + ".bmp")) { File.Delete("C:/BRIRITOR/IMAGES/" + listaDeNombres[imagen.Key] + ".bmp"); }
                                    var bmp = BitmapConverter.ConvertBitmap(a, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                    bmp.Save(pathName);
                                    bmp.Dispose();
                                }
                                

                                // Reads the printer index from the text before the first '-' of
                                // the checked item.
                                int indicador = Convert.ToInt32(lstChecksImpresoras.CheckedItems[j].ToString().Split('-')[0].ToString());
                                // Sends this image to this printer; the result is true or false.
                                bool b=EnviarImagen(listaDeNombres[imagen.Key], Printers.listPrinters[indicador], pathName);

                                if (!resultados.ContainsKey(listaDeNombres[imagen.Key])){

                                    if (b == false)
                                    {
                                        string men = string.Format(ctrl.Traductor("frm_Mensaje_Envio_Imagenes"), listaDeNombres[imagen.Key], ctrl.Traductor("Failed"));
                                        // Keys are the translated messages. The same image with
                                        // the same outcome on two printers produces the same text,
                                        // so it is stored once.
                                        resultados[men] = b;
                                    }
                                    else
                                    {
                                        string men = string.Format(ctrl.Traductor("frm_Mensaje_Envio_Imagenes"), listaDeNombres[imagen.Key], ctrl.Traductor("Succes"));
                                        resultados[men] = b;
                                    }
                                }
                                a.Dispose();
                                a = null;
                                if (File.Exists(pathName)) { File.Delete(pathName); }
                            }
                            
                        }
                    }
                    var y = ctrl.Traductor("frm_Result_Sent_Var_Images");

                    int count = 0;
                    var diccionario = new Dictionary<int, string>();
                    var diccionario2 = new Dictionary<int, Color>();
                    // Numbers each message in enumeration order and pairs it with green for
                    // success or red for failure.
                    foreach (var x in resultados){
                        diccionario.Add(count, x.Key);
                        if (x.Value){
                            diccionario2.Add(count, Color.Green);
                        }else{
                            diccionario2.Add(count, Color.Red);
                        }
                        count++;
                    }
                    // The progress window is closed before the result dialog opens.
                    if (longProcessWindow != null) longProcessWindow.Close();
                    frmMensajeUnicoOk resultado = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Font_Updates_Fin_Procces_Title"), ctrl.Traductor("Frm_Font_Updates_Fin_Procces"), 
                        2, true, false, "", 0, "" ) { StartPosition = FormStartPosition.CenterScreen };
                    resultado.BringToFront();
                    resultado.ShowDialog();
                    resultado.Dispose();
                    resultado.Close();
                    // After a run the form closes. An exception anywhere in the loop skips to the
                    // catch, so images and printers later in the loop are not sent.
                    Close();
                }
                else
                {
                    // With no printer checked, an error is shown and the form stays open.
                    frmMensajeUnicoOk resultado = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Picture_Loader_No_Printer_sms"), 1, true, false, "", 0, "");
                    resultado.ShowDialog();
                }
                if (longProcessWindow != null) longProcessWindow.Close();
            }
            catch
            {
                // Any failure while preparing or sending shows a generic send error; results
                // collected so far are not shown.
                frmMensajeUnicoOk resultado = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Picture_Loader_Error_Send_Imatge_sms"), 1, true, false, "", 0, "");
                resultado.ShowDialog();
            }
        }

       /// <summary>
        /// Envia la imagen a la máquina correcta (LCX o MCW)
       /// </summary>
       /// <param name="nombre"></param>
       /// <param name="prt"></param>
       /// <param name="bmp"></param>
       /// <returns></returns>
        private bool EnviarImagen(string nombre, BRIRITOR.Editor.Domain.Base_Objects.Printer prt, string bmp){
            // Two routes, chosen by ctrl.getMaquinaNuevaV2. When it returns false, the file is
            // uploaded by FTP. When it returns true, the file is base64-encoded and sent as XML
            // over TCP through SEND_IMAGE.
            bool b = false;
            if (!ctrl.getMaquinaNuevaV2(prt)){
                try{
                    const string user = "Administrator";
                    const string pass = "<ftp-password>";
                    const int Timeout = 500;
                    var ip = IPAddress.Parse(prt.PRINTER_IP);
                    var pingSender = new Ping();
                    // A ping with a 500 ms timeout comes first. If it fails, false is returned
                    // without trying FTP.
                    var status = pingSender.Send(ip, Timeout);

                    if (status.Status == IPStatus.Success){
                        var uploadFTP = new Rebex.Net.Ftp();
                        uploadFTP.Encoding = System.Text.Encoding.UTF8;
                        uploadFTP.Connect(prt.PRINTER_IP);
                        uploadFTP.Login(user, pass);
                        // The remote path is the local path without its "C:/BRIRITOR/" prefix:
                        // "C:/BRIRITOR/IMAGES/logo.bmp" becomes "IMAGES/logo.bmp", relative to the
                        // FTP login directory.
                        uploadFTP.PutFile(bmp, bmp.Replace("C:/BRIRITOR/", ""));
                        b = true;
                    }else{
                        b = false;
                    }
                }
                catch{
                    return false;
                }
            }
            else{
                var uploadFTP = new Rebex.Net.Ftp();
                var printer = new BRIRITOR.Aplink.API.Printer();
                printer.Encoding = ctrl.configuracion.getEncoding();
                try{
                    uploadFTP.Encoding = System.Text.Encoding.UTF8;
                    uploadFTP.Connect(prt.PRINTER_IP);
                    uploadFTP.Login("ubstech", "<ftp-password>"); printer.IpAddress = prt.PRINTER_IP; printer.TcpPort = prt.PRINTER_PORT; printer.Timeout = 1000;
                }
                catch (Exception ex){
                    // If the first FTP login fails, it is logged and the connection is retried
                    // with anonymous credentials.
                    Log.Warn(ex.ToString());
                    uploadFTP = new Rebex.Net.Ftp();
                    printer = new BRIRITOR.Aplink.API.Printer();
                    printer.Encoding = ctrl.configuracion.getEncoding();
                    try{
                        uploadFTP.Encoding = System.Text.Encoding.UTF8;
                        uploadFTP.Connect(prt.PRINTER_IP);
                        uploadFTP.Login("anonymous", "my@password"); printer.IpAddress = prt.PRINTER_IP; printer.TcpPort = prt.PRINTER_PORT; printer.Timeout = 1000;

                    }catch (Exception exce){
                        // If the second login fails too, an error dialog is shown, and the code
                        // still goes on to send through SEND_IMAGE below.
                        frmMensajeUnicoOk resultado = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), exce.Message + "\r\n" +
                            ctrl.Traductor("Frm_Main_FontUploader"), 1, true, false, "", 0, "");
                        resultado.ShowDialog();
                    }
                }
                // The saved .bmp is read back and encoded to base64 for the XML body.
                string bas64 = ImageToByte(bmp);
                if (SEND_IMAGE(prt.PRINTER_IP, nombre, bas64)){
                    b = true;
                }else{
                    b = false;
                }
            }
            return b;
        }
        /// <summary>
        /// Loads the image file, saves it again in its own format (RawFormat), and returns the
        /// bytes as a base64 string. Both the image and the stream are disposed before the method
        /// returns.
        /// </summary>
        public string ImageToByte(string img)
        {
            using (Image image = Image.FromFile(img)){
                using (MemoryStream m = new MemoryStream()){
                    image.Save(m, image.RawFormat);
                    return Convert.ToBase64String(m.ToArray());
                }
            }
        }
        /// <summary>
        /// Abre y carga la imagen que eliga el usuario
        /// </summary>
        private void carregarImatge_click(object sender, EventArgs e)
        {
            // Order: pick and register the files, fill the algorithm combo once (which converts
            // the thumbnails), copy the preview size into the boxes in millimetres, then enable
            // the controls. Any exception is swallowed.
            try
            {
                CargarImagen();
                CargarComboTipoDeTransicciones();
                CargarDatosImagen();
                HabilitarInhabilitarPantalla(true);
            }
            catch { }
        }

        /// <summary>
        /// Controla los cambios del combo de las medidas de imagen.(mm, pulgadas, porcentaje)
        /// </summary>
        private void cmbTipoMedida_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Converts the values shown from the previous unit (tipo) to the new one, swaps the
            // visible panel and then updates tipo. Choosing the unit already in tipo leaves the
            // boxes untouched. Exceptions are swallowed.
            try { 
            if (cmbTipoMedida.SelectedItem != null){
                if (cmbTipoMedida.SelectedIndex == 0){
                    pnlPercent.Enabled = false;
                    pnlWidthHeigth.Enabled = true;
                    pnlWidthHeigth.BringToFront();
                    if (tipo == tipoDeMedida.inches){
                        // Converts from the stored pixel size: widthActual 360 gives 360 × 25.4 /
                        // 180 = 50.8 mm.
                        var width = Convert.ToDouble((widthActual * 25.4) / 180.00);
                        var heigth = Convert.ToDouble((heigthActual * 25.4) / 180.00);
                        tipo = tipoDeMedida.millemeters;
                        CambiarWidthyHeigth(Math.Round(width, 1), Math.Round(heigth, 1));
                        txtWidth.Focus();
                    }
                    else if (tipo == tipoDeMedida.percent){
                        var aux = new Bitmap(picMuestra.Tag.ToString());
                        // The percent of the file's native size is computed with integer division,
                        // then converted to mm. 50% of 720 px is 360 px, which gives 50.8 mm.
                        var x =Convert.ToDouble( (Convert.ToInt32(DomUpDownPercent.Value) * aux.Width / 100) * 25.4 / 180.00);
                        var y =Convert.ToDouble( ( Convert.ToInt32(DomUpDownPercent.Value) * aux.Height / 100) * 25.4 / 180.00);
                        tipo = tipoDeMedida.millemeters;
                        CambiarWidthyHeigth(Math.Round(x, 1), Math.Round(y, 1));
                        DomUpDownPercent.Focus();
                    }
                }
                else if (cmbTipoMedida.SelectedIndex == 1)
                {
                    pnlPercent.Enabled = false;
                    pnlWidthHeigth.Enabled = true;
                    pnlWidthHeigth.BringToFront();
                    if (tipo == tipoDeMedida.millemeters){
                        // Whole inches only. Convert.ToInt32 rounds halves to even, so 360 px
                        // gives 2 and 450 px (2.5) also gives 2.
                        var width = Convert.ToInt32(widthActual / 180.00);
                        var heigth = Convert.ToInt32(heigthActual / 180.00);
                        tipo = tipoDeMedida.inches;
                        CambiarWidthyHeigth(width, heigth);
                        txtWidth.Focus();
                    }
                    else if (tipo == tipoDeMedida.percent)
                    {
                        var aux = new Bitmap(picMuestra.Tag.ToString());
                        // Same as the millimetre case, but the result is cut to whole inches: 50%
                        // of 720 px is 360 px, which gives 2.
                        var x = Convert.ToInt32(((Convert.ToInt32(DomUpDownPercent.Value) * aux.Width / 100) / 180.00));
                        var y = Convert.ToInt32(((Convert.ToInt32(DomUpDownPercent.Value) * aux.Height / 100) / 180.00));
                        tipo = tipoDeMedida.inches;
                        CambiarWidthyHeigth(x, y);
                        DomUpDownPercent.Focus();
                    }
                }
                else if (cmbTipoMedida.SelectedIndex == 2){
                    pnlPercent.Enabled = true;
                    pnlWidthHeigth.Enabled = false;
                    pnlPercent.BringToFront();
                    if (ImagenOriginal != null){
                        var originalwidth = ImagenOriginal.Width;
                        var originalheigth = ImagenOriginal.Height;
                        // Integer percent of the native width. Only the width's percent goes into
                        // the box.
                        int a = Convert.ToInt32(( widthActual * 100 ) / originalwidth);
                        int b = Convert.ToInt32(( heigthActual * 100 ) / originalheigth);
                        // When the value changes, this fires DomUpDownPercent_ValueChanged, which
                        // now sees index 2 and resizes from the percent. 333 px on a 1000 px image
                        // gives 33, and the stored width becomes 330 px.
                        DomUpDownPercent.Value = a;
                        lblwidthMuestra.Text = "" + widthActual + " px";
                        lblHeigthMuestra.Text = "" + heigthActual + " px";
                        tipo = tipoDeMedida.percent;
                        // tipo is updated only when an image is loaded. Without an image, tipo
                        // keeps its previous unit.
                        DomUpDownPercent.Focus();
                    }
                }
            }
            }
            catch { }
        }

        /// <summary>
        /// Carga las imágenes en la lista que almacena todas las imágenes
        /// </summary>
        /// <param name="ruta"></param>
        /// <param name="imagen"></param>
        private void CargarImagenEnLista(string ruta, Bitmap imagen)
        {
            // Both dictionaries start the image at its native size under the same path key. A path
            // already present throws on Add.
            if (listaImagenes == null)
            {
                listaImagenes = new Dictionary<string, Bitmap>();
                listaImagenes.Add(ruta, imagen);
                if (listaDeMedidas == null){
                    listaDeMedidas = new Dictionary<string, Size>();
                    listaDeMedidas.Add(ruta, new Size(imagen.Width,imagen.Height));
                }else
                    listaDeMedidas.Add(ruta, new Size(imagen.Width, imagen.Height));
            }
            else{
                listaImagenes.Add(ruta, imagen);
                if (listaDeMedidas == null){
                    listaDeMedidas = new Dictionary<string, Size>();
                    listaDeMedidas.Add(ruta, new Size(imagen.Width, imagen.Height));
                }else
                    listaDeMedidas.Add(ruta, new Size(imagen.Width, imagen.Height));
            }
            // Then places the image in a thumbnail slot, which also selects it.
            CargarEnLosPictures(ruta, imagen);
        }
        
        /// <summary>
        /// Carga las imágenes en los pictures del formulario
        /// </summary>
        /// <param name="ruta"></param>
        /// <param name="imagen"></param>
        private void CargarEnLosPictures(string ruta, Image imagen)
        {
            // Only on the last page: the image goes into the first empty slot and is selected. On
            // an earlier page the image is stored but gets no slot until the user pages to it.
            if (paginaActual==paginas)
            {
                if (pic1.BackgroundImage == null)
                {
                    pic1.BackgroundImage = imagen;
                    pic1.Tag = ruta;
                    pictureActual = 1;
                    picImagenACargar_Click(pic1, null);
                }
                else if (pic2.BackgroundImage == null)
                {
                    pic2.BackgroundImage = imagen;
                    pic2.Tag = ruta;
                    pictureActual = 2;
                    picImagenACargar_Click(pic2, null);
                }
                else if (pic3.BackgroundImage == null)
                {
                    pic3.BackgroundImage = imagen;
                    pic3.Tag = ruta;
                    pictureActual = 3;
                    picImagenACargar_Click(pic3, null);
                }
                else if (pic4.BackgroundImage == null)
                {
                    pic4.BackgroundImage = imagen;
                    pic4.Tag = ruta;
                    pictureActual = 4;
                    picImagenACargar_Click(pic4, null);
                }
                else if (pic5.BackgroundImage == null)
                {
                    pic5.BackgroundImage = imagen;
                    pic5.Tag = ruta;
                    pictureActual = 5;
                    picImagenACargar_Click(pic5, null);
                }
                else
                {
                    // All five slots are full, so a new page starts: every slot is cleared, the
                    // image goes in pic1, both page counters go up and the back arrow appears.
                    pic1.BackgroundImage = null; pic1.Tag = null;
                    pic2.BackgroundImage = null; pic2.Tag = null;
                    pic3.BackgroundImage = null; pic3.Tag = null;
                    pic4.BackgroundImage = null; pic4.Tag = null;
                    pic5.BackgroundImage = null; pic5.Tag = null;
                    pic1.BackgroundImage = imagen;
                    pictureActual = 1;
                    pic1.Tag = ruta;
                    picImagenACargar_Click(pic1, null);
                    paginas++;
                    picAtras.Visible = true;
                    paginaActual++;
                }
                // Repaints the panel so the new thumbnail shows at once.
                pnlImagenes.Refresh();
            }
        }


        /// <summary>
        /// Pone todos los bordes de las imagenes en gris
        /// </summary>
        private void PonerTodosLosBordesDeshabilitados(){
            // Unselected borders use the same grey as the form background, so only the highlighted
            // one stands out.
            pnlBordepic1.BackColor = Color.FromArgb(216, 216, 216);
            pnlBordepic2.BackColor = Color.FromArgb(216, 216, 216);
            pnlBordepic3.BackColor = Color.FromArgb(216, 216, 216);
            pnlBordepic4.BackColor = Color.FromArgb(216, 216, 216);
            pnlBordepic5.BackColor = Color.FromArgb(216, 216, 216);
        }
        
        /// <summary>
        /// Marca la imagen a la que se ha posicionado con el mause.
        /// </summary>
        private void picImagenACargar_Click(object sender, EventArgs e){
            // Also called from code with a slot as sender. Empty slots are ignored.
            var pictureBox = (PictureBox)sender;
            if (pictureBox.BackgroundImage != null){
                PonerTodosLosBordesDeshabilitados();
                // The slot's parent is its border panel; colouring that panel marks the selection.
                pictureBox.Parent.BackColor = Color.Moccasin;
                CambiarBordeDeLosPictures();
                pictureBox.BorderStyle = BorderStyle.Fixed3D;
                // Forces millimetres. If another unit was selected,
                // cmbTipoMedida_SelectedIndexChanged first runs with the previous image's values,
                // and the boxes are then overwritten below.
                cmbTipoMedida.SelectedIndex = 0;
                
                if (pictureBox.Tag != null){
                    // Reloads the native image from its file so that percent calculations refer to
                    // this image.
                    ImagenOriginal = new Bitmap(pictureBox.Tag.ToString());
                    picMuestra.Tag = pictureBox.Tag.ToString();
                    if (cmbTipoMedida.SelectedItem != null){
                        switch (cmbTipoMedida.SelectedIndex){
                            case 0:
                                // Shows the stored target size in millimetres, rounded to 0.1 mm.
                                var medidas = listaDeMedidas[picMuestra.Tag.ToString()];
                                txtWidth.Text = Math.Round(Convert.ToDouble((medidas.Width * 25.4) / 180.00),1).ToString();
                                txtHeigth.Text = Math.Round(Convert.ToDouble((medidas.Height * 25.4) / 180.00),1).ToString();
                                // Rebuilds the preview from the file at the stored size.
                                var img = new Bitmap(new Bitmap(pictureBox.Tag.ToString()), medidas.Width, medidas.Height);
                                lblwidthMuestra.Text = "" + medidas.Width;
                                lblHeigthMuestra.Text = "" + medidas.Height;
                                var originalwidth = ImagenOriginal.Width;
                                var originalheigth = ImagenOriginal.Height;
                                picMuestra.BackgroundImage = img;
                                // Integer percent of the native width, for the percent box only:
                                // in millimetres DomUpDownPercent_ValueChanged keeps the stored
                                // size.
                                var percent = (medidas.Width * 100) / ImagenOriginal.Width;
                                DomUpDownPercent.Value = percent;
                                break;
                            case 1:
                                var medidas2 = listaDeMedidas[picMuestra.Tag.ToString()];
                                txtWidth.Text = "" + medidas2.Width;
                                txtHeigth.Text = "" + medidas2.Height;
                                break;
                            case 2:
                                var medidas3 = listaDeMedidas[picMuestra.Tag.ToString()];
                                lblwidthMuestra.Text = "" + medidas3.Width;
                                lblHeigthMuestra.Text = "" + medidas3.Height;
                                 break;
                        }
                    }
                    if (listaDeNombres != null){
                        // Shows the image's current name, so edits made in txtImageName_Validated
                        // persist across selections.
                        if (listaDeNombres.ContainsKey(pictureBox.Tag.ToString()))
                            txtImageName.Text = listaDeNombres[pictureBox.Tag.ToString()];
                    }
                }
            }
        }

        /// <summary>
        /// Removes the 3D border from every slot before the clicked one gets it.
        /// </summary>
        private void CambiarBordeDeLosPictures(){
            pic1.BorderStyle = BorderStyle.None;
            pic2.BorderStyle = BorderStyle.None;
            pic3.BorderStyle = BorderStyle.None;
            pic4.BorderStyle = BorderStyle.None;
            pic5.BorderStyle = BorderStyle.None;
        }
        /// <summary>
        /// Retrocede 5 imagenes anteriores de las que estaban en el panel.
        /// </summary>
        private void picAtras_Click(object sender, EventArgs e)
        {
            // Finds pic1's position in listaImagenes, steps back five places and loads the five
            // images from there. Nothing is paged on the first page, but pic1 is still reselected.
            PonerTodosLosBordesDeshabilitados();
            if (paginaActual > 1){
                var clave = pic1.Tag.ToString();

                var contador = 0;
                foreach (var imagen in listaImagenes){
                    if (imagen.Key.Equals(clave)){ break; }
                    contador++;
                }
                pic1.BackgroundImage = null;
                pic2.BackgroundImage = null;
                pic3.BackgroundImage = null;
                pic4.BackgroundImage = null;
                pic5.BackgroundImage = null;
                // If pic1 held position 10, the page now starts at 5 and shows positions 5 to 9. A
                // negative result is clamped to 0.
                contador -= 5;
                if (contador < 0){contador = 0;}
                var j = 0;
                var limit = contador + 4;
                var listaImgsPics = new List<string>();
                // Because contador advances together with j, the keys at positions contador to
                // limit are taken consecutively, up to five.
                foreach (var imagen in listaImagenes){
                    if (j == contador && j <= limit)
                    {
                        listaImgsPics.Add(imagen.Key);
                        j++; contador++;
                    }
                    else{j++;}
                }

                paginaActual--;
                for (int i = 0; i < listaImgsPics.Count; i++){
                    switch (i){
                        case 0:
                            // Each slot is reloaded from its file and converted with the current
                            // algorithm, so the thumbnails match cmbAlgorithm.
                            var bmp1 = new Bitmap(listaImgsPics[i].ToString());
                            if (cmbAlgorithm.SelectedIndex == 0){
                                var bmp2 = BitmapConverter.ConvertBitmap(bmp1, BitmapConverter.ConversionAlgorithm.None);
                                pic1.BackgroundImage = bmp2;
                                pic1.Tag = listaImgsPics[i].ToString();
                            }else{
                                var bmp2 = BitmapConverter.ConvertBitmap(bmp1, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                pic1.BackgroundImage = bmp2;
                                pic1.Tag = listaImgsPics[i].ToString();
                            }
                            break;
                        case 1:
                            var bmp11 = new Bitmap(listaImgsPics[i].ToString());
                            if (cmbAlgorithm.SelectedIndex == 0){
                                var bmp22 = BitmapConverter.ConvertBitmap(bmp11, BitmapConverter.ConversionAlgorithm.None);
                                pic2.BackgroundImage = bmp22;
                                pic2.Tag = listaImgsPics[i].ToString();
                            }else{
                                var bmp22 = BitmapConverter.ConvertBitmap(bmp11, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                pic2.BackgroundImage = bmp22;
                                pic2.Tag = listaImgsPics[i].ToString();
                            }
                            break;
                        case 2:
                            var bmp111 = new Bitmap(listaImgsPics[i].ToString());
                            if (cmbAlgorithm.SelectedIndex == 0){
                                var bmp22 = BitmapConverter.ConvertBitmap(bmp111, BitmapConverter.ConversionAlgorithm.None);
                                pic3.BackgroundImage = bmp22;
                                pic3.Tag = listaImgsPics[i].ToString();
                            }else{
                                var bmp22 = BitmapConverter.ConvertBitmap(bmp111, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                pic3.BackgroundImage = bmp22;
                                pic3.Tag = listaImgsPics[i].ToString();
                            }
                            break;
                        case 3:
                            var bmp1111 = new Bitmap(listaImgsPics[i].ToString());
                            if (cmbAlgorithm.SelectedIndex == 0){
                                var bmp22 = BitmapConverter.ConvertBitmap(bmp1111, BitmapConverter.ConversionAlgorithm.None);
                                pic4.BackgroundImage = bmp22;
                                pic4.Tag = listaImgsPics[i].ToString();
                            }else{
                                var bmp22 = BitmapConverter.ConvertBitmap(bmp1111, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                pic4.BackgroundImage = bmp22;
                                pic4.Tag = listaImgsPics[i].ToString();
                            }
                            break;
                        case 4:
                            var bmp11111 = new Bitmap(listaImgsPics[i].ToString());
                            if (cmbAlgorithm.SelectedIndex == 0){
                                var bmp22 = BitmapConverter.ConvertBitmap(bmp11111, BitmapConverter.ConversionAlgorithm.None);
                                pic5.BackgroundImage = bmp22;
                                pic5.Tag = listaImgsPics[i].ToString();
                            }else{
                                var bmp22 = BitmapConverter.ConvertBitmap(bmp11111, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                pic5.BackgroundImage = bmp22;
                                pic5.Tag = listaImgsPics[i].ToString();
                            }
                            break;
                    }
                }
                // Hides the back arrow on the first page. The forward arrow shows when images
                // remain after the last one loaded; contador now points past it.
                if (paginaActual == 1){
                    picAtras.Visible = false;
                }
                if (listaImagenes.Count > contador){
                    picDelante.Visible = true;
                }
            }
            picImagenACargar_Click(pic1, null);
        }

        /// <summary>
        /// Avanza 5 imagenes respecto en imagenes que estan en el panell, fins arribar a la última imatge que ha afegit.
        /// </summary>
        private void picDelante_Click(object sender, EventArgs e)
        {
            // Starts from the position after pic5's image, so pic5 must hold a Tag, that is, the
            // current page must be full. If pic5 held position 4, the new page shows positions 5
            // to 9.
            PonerTodosLosBordesDeshabilitados();
            // Nothing happens with five images or fewer.
            if (listaImagenes.Count > 5){
                var clave = pic5.Tag.ToString();
                var contador = 0;
                foreach (var imagen in listaImagenes){
                    if (imagen.Key == clave){ contador++; break; }
                    contador++;
                }
                pic1.BackgroundImage = null; pic1.Tag = null;
                pic2.BackgroundImage = null; pic2.Tag = null;
                pic3.BackgroundImage = null; pic3.Tag = null;
                pic4.BackgroundImage = null; pic4.Tag = null;
                pic5.BackgroundImage = null; pic5.Tag = null;
                var j = 0;
                var limit = contador + 4;
                var listaImgsPics = new List<string>();

                foreach (var imagen in listaImagenes){
                    if (contador == j && j <= limit)
                    {
                        listaImgsPics.Add(imagen.Key);
                        contador++; j++;
                    }
                    else{j++;}
                }
                // On a short last page the unused slots keep BackgroundImage and Tag null, so
                // CargarEnLosPictures fills those first when more images arrive.
                for (int i = 0; i < listaImgsPics.Count; i++){
                    switch (i){
                        case 0:
                            var bmp1 = new Bitmap(listaImgsPics[i].ToString());
                            if (cmbAlgorithm.SelectedIndex == 0){
                                var bmp2 = BitmapConverter.ConvertBitmap(bmp1, BitmapConverter.ConversionAlgorithm.None);
                                pic1.BackgroundImage = bmp2;
                                pic1.Tag = listaImgsPics[i].ToString();
                            }else{
                                var bmp2 = BitmapConverter.ConvertBitmap(bmp1, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                pic1.BackgroundImage = bmp2;
                                pic1.Tag = listaImgsPics[i].ToString();
                            }
                            break;
                        case 1:
                            var bmp11 = new Bitmap(listaImgsPics[i].ToString());
                            if (cmbAlgorithm.SelectedIndex == 0){
                                var bmp22 = BitmapConverter.ConvertBitmap(bmp11, BitmapConverter.ConversionAlgorithm.None);
                                pic2.BackgroundImage = bmp22;
                                pic2.Tag = listaImgsPics[i].ToString();
                            }else{
                                var bmp22 = BitmapConverter.ConvertBitmap(bmp11, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                pic2.BackgroundImage = bmp22;
                                pic2.Tag = listaImgsPics[i].ToString();
                            }
                            break;
                        case 2:
                            var bmp111 = new Bitmap(listaImgsPics[i].ToString());
                            if (cmbAlgorithm.SelectedIndex == 0){
                                var bmp22 = BitmapConverter.ConvertBitmap(bmp111, BitmapConverter.ConversionAlgorithm.None);
                                pic3.BackgroundImage = bmp22;
                                pic3.Tag = listaImgsPics[i].ToString();
                            }else{
                                var bmp22 = BitmapConverter.ConvertBitmap(bmp111, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                pic3.BackgroundImage = bmp22;
                                pic3.Tag = listaImgsPics[i].ToString();
                            }
                            break;
                        case 3:
                            var bmp1111 = new Bitmap(listaImgsPics[i].ToString());
                            if (cmbAlgorithm.SelectedIndex == 0){
                                var bmp22 = BitmapConverter.ConvertBitmap(bmp1111, BitmapConverter.ConversionAlgorithm.None);
                                pic4.BackgroundImage = bmp22;
                                pic4.Tag = listaImgsPics[i].ToString();
                            }else{
                                var bmp22 = BitmapConverter.ConvertBitmap(bmp1111, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                pic4.BackgroundImage = bmp22;
                                pic4.Tag = listaImgsPics[i].ToString();
                            }
                            break;
                        case 4:
                            var bmp11111 = new Bitmap(listaImgsPics[i].ToString());
                            if (cmbAlgorithm.SelectedIndex == 0){
                                var bmp22 = BitmapConverter.ConvertBitmap(bmp11111, BitmapConverter.ConversionAlgorithm.None);
                                pic5.BackgroundImage = bmp22;
                                pic5.Tag = listaImgsPics[i].ToString();
                            }else{
                                var bmp22 = BitmapConverter.ConvertBitmap(bmp11111, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                pic5.BackgroundImage = bmp22;
                                pic5.Tag = listaImgsPics[i].ToString();
                            }
                            break;
                    }
                }

                // The forward arrow hides on the last page. Pages in between keep both arrows.
                paginaActual++;
                if (paginaActual == paginas){
                    picDelante.Visible = false;
                    picAtras.Visible = true;
                }else if (paginaActual != 1 && paginaActual < paginas){
                    picDelante.Visible = true;
                    picAtras.Visible = true;
                }
                // Selects the first image of the new page.
                picImagenACargar_Click(pic1, null);
            }
        }
        

        /// <summary>
        /// Observa que no se repita el nombre de las imagenes y las envia a la lista de imagenes en caso de que sea correcto ese nombre.
        /// </summary>
        private void txtImageName_Validated(object sender, EventArgs e){
            // Names must be unique because each becomes the file name in C:/BRIRITOR/IMAGES and the
            // name on the printer. The comparison is exact, case-sensitive text. A clash restores
            // the name taken from the file, not the last accepted name.
            var clave = picMuestra.Tag.ToString();
            // Only names of images that are already registered are checked; a path missing from
            // listaDeNombres is ignored.
            if (listaDeNombres != null){
                if (listaDeNombres.ContainsKey(clave))
                {
                    bool a = false;
                    foreach (var x in listaDeNombres){
                        if (!x.Key.Equals(clave) && x.Value.ToString().Equals(txtImageName.Text)){
                            a = true;
                            break;
                        }
                    }
                    if (a){
                        frmMensajeUnicoOk resultado = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Picture_Loader_Error_Name"), 2, true, false, "", 0, "");
                        resultado.ShowDialog();
                        txtImageName.Text = listaDeNombresOriginales[clave];
                        return;
                    }
                    listaDeNombres[clave] = txtImageName.Text;
                }
            }
        }
        /// <summary>
        /// Enter runs the same uniqueness check at once instead of waiting for focus to leave.
        /// </summary>
        private void txtImageName_KeyDown(object sender, KeyEventArgs e){
            if (e.KeyCode == Keys.Return){
                txtImageName_Validated(txtImageName, null);
            }
        }

        /// <summary>
        /// Leaving either size box applies the typed values through picRefrescar_Click.
        /// </summary>
        private void txtWidth_Leave(object sender, EventArgs e){
            picRefrescar_Click(null, null);
        }

        private void txtHeigth_Leave(object sender, EventArgs e){
            picRefrescar_Click(null, null);
        }

        /// <summary>
        /// Toggle whose state is held in Tag, which starts as "off" from the designer. Turning it
        /// on checks every printer.
        /// </summary>
        private void picSelectAllPrinters_Click(object sender, EventArgs e)
        {
            if (picSelectAllPrinters.Tag == null || picSelectAllPrinters.Tag == "off")
            {
                picSelectAllPrinters.Tag = "on";
                picSelectAllPrinters.BackgroundImage = Resources.switch_ok;
                for (int i = 0; i < lstChecksImpresoras.Items.Count; i++)
                    lstChecksImpresoras.SetItemChecked(i, true);
            }
            else
            {
                picSelectAllPrinters.Tag = "off";
                picSelectAllPrinters.BackgroundImage = Resources.switch_x;
                // Turning it off leaves checked only the printer whose IP equals the current
                // machine's. The list index comes from each item's "index-" prefix, and the
                // printer list is fetched again for every item.
                for (int i = 0; i < lstChecksImpresoras.Items.Count; i++)
                {
                    int indicador = Convert.ToInt32(lstChecksImpresoras.Items[i].ToString().Split('-')[0].ToString());
                    if(ctrl.DevolverImpresoras().listPrinters[indicador].PRINTER_IP.Equals(ctrl.machine.PRINTER_IP))
                        lstChecksImpresoras.SetItemChecked(i, true);
                    else
                        lstChecksImpresoras.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Escape cancels the same way as the cancel button.
        /// </summary>
        private void ImportarImagenesAMaquina_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                picCancel_Click(null, null);
        }

            /// <summary>
            /// Opens TCP to the printer at ip on port 9900. Logs and returns null on failure,
            /// which SendData treats as no answer.
            /// </summary>
            public Socket Conectar(string ip)
        {

            // Blocking IPv4 TCP connect to port 9900 at the given address.
            Socket m_client = new Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
            IPEndPoint hostep = new IPEndPoint(IPAddress.Parse(ip), 9900);
            try
            {
                m_client.Connect(hostep);
                return m_client;
            }
            catch (Exception iex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name
                    + "\n" + iex.ToString());
                System.Console.WriteLine("Error: {0}", iex.ToString());
                return null;
            }
        }

        

        /// <summary>
        /// Function to send data to the printer
        /// </summary>
        /// <param name="data">The raw information</param>
        /// <returns>The answer of the device</returns> 
        internal string SendData(string ip, string data, int timeout, ref bool tout)
        {
            // Pings first (failure returns an empty string) and sends the data encoded with the
            // configured encoding. It then waits in one-second steps while no reply is available
            // and count × 1000 is below the timeout, so a 2000 ms timeout waits at most two
            // seconds. Any exception returns an empty string.
            tout = false;
            Byte[] bataSent;
            string xmlAnswer = string.Empty;
            Socket m_client = null;
            try
            {
                var pingSender = new Ping();
                var status = pingSender.Send(ip, timeout);
                if (status.Status != IPStatus.Success)
                    throw new Exception("Could not reach network destination");

                m_client = Conectar(ip);
                bataSent = ctrl.configuracion.getEncoding().GetBytes(data);
                if (m_client != null)
                {
                    if (m_client.Connected)
                    {
                        m_client.Send(bataSent, bataSent.Length, SocketFlags.None);
                        int count = 0;
                        while (m_client.Available == 0 && count * 1000 < timeout)
                        {
                            Thread.Sleep(1000);
                            count++;
                        }
                        tout = count * 50 >= timeout;

                        // Reads while data is available, in chunks of up to 32768 bytes. Each
                        // chunk is decoded as UTF-8 and trimmed of NULs. The 100 ms pause lets
                        // more of the reply arrive before Available is checked again.
                        while (m_client.Available > 0)
                        {
                            Byte[] bytesReceived = new Byte[32768];
                            m_client.ReceiveTimeout = timeout;
                            m_client.Receive(bytesReceived, 32768, SocketFlags.None);
                            var str = System.Text.Encoding.UTF8.GetString(bytesReceived);
                            xmlAnswer += str.Trim('\0');
                            Thread.Sleep(100);
                        }
                    }
                }
                return xmlAnswer.Trim('\0');
            }
            catch
            {
                return string.Empty;
            }
            finally
            {
                // The socket is disconnected if it was bound, whether the call succeeded or
                // failed.
                if (m_client != null)
                {
                    if (m_client.IsBound)
                        m_client.Disconnect(false);
                }
            }
        }

        /// <summary>
        /// Pings with 2000 ms, builds the XML message, sends it with a 2000 ms timeout and returns
        /// whether the answer says OK. It returns false if the host cannot be reached, if the
        /// timeout flag is set or on any exception.
        /// </summary>
        public bool SEND_IMAGE( string ip, string name, string base64)
        {
            try
            {
                var pingSender = new Ping();
                var status = pingSender.Send(ip, 2000);
                if (status.Status == IPStatus.Success)
                {
                    bool tout = false;
                    string xml = SEND_IMAGE_GetXML(ip, name, base64);
                    string answer = SendData(ip, xml, 2000, ref tout);
                    if (!tout)
                        return Cast_SEND_IMAGE(answer);
                    else
                        return false;
                }
                else
                    return false;

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Builds PROTOCOL &gt; DOWNLOAD_IMAGE with the image name in the Name attribute and the
        /// base64 text as content, indented by six spaces. WriteRaw puts the base64 in unescaped,
        /// which is possible because base64 uses no XML markup characters.
        /// </summary>
        public string SEND_IMAGE_GetXML(string ip, string name, string base64)
        {
            StringWriter writer;
            XmlTextWriter xmlWriter;
            writer = new StringWriter();
            xmlWriter = new XmlTextWriter(writer);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.Indentation = 6;
            xmlWriter.IndentChar = ' ';

            // Passing false writes standalone="no" in the declaration.
            xmlWriter.WriteStartDocument(false);
            xmlWriter.WriteStartElement("PROTOCOL");

            xmlWriter.WriteStartElement("DOWNLOAD_IMAGE");
            xmlWriter.WriteStartAttribute("Name");
            xmlWriter.WriteString(name);
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteRaw(base64);
            xmlWriter.WriteEndElement();
            // finish the document
            xmlWriter.WriteEndDocument();
            writer.GetStringBuilder().ToString();
            return writer.GetStringBuilder().ToString();

        }

         /// <summary>
         /// Returns true only when /PROTOCOL/ANSWER has a Value attribute equal to OK in any case.
         /// A missing node or attribute, or text that is not XML, gives false. Setting XmlResolver
         /// to null stops the parser from fetching external resources.
         /// </summary>
         public bool Cast_SEND_IMAGE(string answer)
        {
            bool response = false;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                answer = answer.Replace("\0", "");
                xmlDoc.LoadXml(answer);

                string auxQuery = string.Format(@"/{0}/{1}", "PROTOCOL", "ANSWER");
                XmlNode nodeAux = xmlDoc.SelectSingleNode(auxQuery);
                try
                {
                    if (nodeAux.Attributes["Value"].Value.ToUpper().Equals("OK"))
                        return true;
                    else
                        return false;
                }
                catch
                {
                    response = false;
                }
                return response;
            }
            catch
            {
                return response;
            }
        }
    }
}
