/*
 * Shows a copy of a bitmap, lets the user apply one of seven image effects to it, undo, redo,
 * reset or crop it, and hands the final bitmap back to the caller. Each effect button copies the
 * picture box's current background image and packs it into a list with the shared
 * TratamientoImagenes object. For the structuring-element and mask effects, the list also holds a
 * matrix picked from a combo box. The list runs on that effect's own BackgroundWorker, which
 * reports fixed progress steps to a matching bar. On completion the result goes back into the
 * picture box, and the bar is hidden a second later. Each new image in the picture box passes
 * through picImagen_BackgroundImageChanged, which recolours it when its colour differs from
 * obj.Color. After the form closes, the caller reads salirYGuardar and bmpModificado.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Persistance;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tratamiento_de_imagenes
{
    //Este formulario contiene la lista de efectos que te ofrece la aplicación para la customización avanzada de imágenes.
    public partial class frmTratamientoImagenAvanzada : System.Windows.Forms.Form
    {
        /// <summary>Aqui creamos un objeto para realizar los tratamientos correspondientes</summary>
        /// <remarks>Esté objeto pertenece a la classe ClaseImagenes</remarks>
        ClaseImagenes.Apolo.TratamientoImagenes objetoTratamiento = new ClaseImagenes.Apolo.TratamientoImagenes();

        /// <summary>Es el bitmap original con lo que hace la verficación de si hay transformación es correcta
        private System.Drawing.Bitmap bmpOriginal;

        /// <summary>Es el bitmap publico que contiene la imagen transformado.
        public System.Drawing.Bitmap bmpModificado;

        /// <summary>Diccionario con los elemenentos estructurales</summary>
        private Dictionary<int, Object> dicPerimetro = new Dictionary<int, Object>();

        /// <summary>Diccionario con los tipos de mascaras</summary>
        private Dictionary<int, Object> dicMascara = new Dictionary<int, Object>();

        /// <summary>
        /// Variable que dice si cierra con true o false
        /// </summary>
        public bool salirYGuardar;

        /// <summary>
        /// Supplies Traductor for the captions, and is passed on to frmRecortar and to the colour
        /// conversion in picImagen_BackgroundImageChanged. It must be assigned before
        /// ConfigurarIdiomas runs, which the constructor does.
        /// </summary>
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        /// <summary>
        /// Its Color is the target colour for every image shown. It is read the first time the
        /// picture box image changes, which already happens in the Load handler, so it has to be
        /// set by then; the constructor sets it.
        /// </summary>
        public BRIRITOR.Editor.Domain.BaseObject obj;

        //BackGroundWorker
        BackgroundWorker pasarABlancoYNegro = new BackgroundWorker();
        /// <summary>
        /// Each effect has its own worker field. Each click replaces the field with a fresh worker,
        /// and DoWork reports progress through that field. Because a click is refused while any
        /// worker is busy, the field always points at the worker that is running. hayEfectoEnCurso
        /// reads all seven of these fields.
        /// </summary>
        BackgroundWorker pasarAEscalaDeGrises = new BackgroundWorker();
        BackgroundWorker pasarAInvertirColores = new BackgroundWorker();
        BackgroundWorker pasarAContour = new BackgroundWorker();
        BackgroundWorker pasarABlur = new BackgroundWorker();
        BackgroundWorker pasarAEstructura = new BackgroundWorker();
        BackgroundWorker pasarATipoMascara = new BackgroundWorker();
        /// <summary>Contiene el formulario</summary>
        /// <param name="bmp">
        /// Esté es el objeto original que se modificará posteriormente.        /// </param>
        public frmTratamientoImagenAvanzada(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, BRIRITOR.Editor.Domain.BaseObject obj, System.Drawing.Bitmap bmp)
        {
            // InitializeComponent must come first, because the combo boxes and labels filled by
            // the two calls below are created there.
            this.InitializeComponent();
            this.ctrl = ctrl;
            this.obj = obj;
            // Keeps a separate copy, so the bitmap passed in is never touched by this form. The
            // Load handler copies it once more before giving it to objetoTratamiento.
            bmpOriginal = new System.Drawing.Bitmap(bmp);
            // Replaces the Designer's short combo lists with the full ones. It also sets
            // SelectedIndex to 0 on both combos, so each starts on a valid dictionary key.
            llenarDiccionariosCombos();
            // Called after ctrl is assigned, since every caption is looked up through
            // ctrl.Traductor.
            ConfigurarIdiomas();
        }

        /// <summary>
        /// Sets the five effect labels and the window title from translation keys. The title can
        /// later be replaced by actualizarNombrePicture when objetoTratamiento raises
        /// actualizaNombreImagen.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            lblBlur.Text = ctrl.Traductor("Frm_Tratamiento_Blur");
            lblBN.Text = ctrl.Traductor("Frm_Tratamiento_Black_And_White");
            lblContour.Text = ctrl.Traductor("Frm_Tratamiento_Contour");
            lblGray.Text = ctrl.Traductor("Frm_Tratamiento_Gray_Scale");
            lblInvert.Text = ctrl.Traductor("Frm_Tratamiento_Invest_Colors");
            this.Text = ctrl.Traductor("frm_Edit_Image_Customize_Image");
            ctrl.configuracion.getProcesadoDeImagenesGuardados("");
        }

        //Aquí llenos los diccionario que serán los elementos que corresponderán a los combobox de máscaras y de perímetro
        private void llenarDiccionariosCombos()
        {
            //Llenado del comboBox de los tipo de perímetros
            this.cmbPerimetro.Items.Clear();
            // Structuring elements are stored as Object. picPerimetro_Click casts them back to
            // int[,], so every value added to dicPerimetro must be an int[,], or that cast throws.
            ClaseImagenes.Apolo.TratamientoImagenes.ElementoEstructural objeto = new ClaseImagenes.Apolo.TratamientoImagenes.ElementoEstructural();

            // Each key must equal the combo position of its name: key n is used when SelectedIndex
            // is n. For example, "Square 3x3" at index 0 pairs with Cuadrado3x3, and "Disk 9x9" at
            // index 18 pairs with Disco9x9. Adding, removing or reordering an entry here needs the
            // same change in the Items.Add list below.
            dicPerimetro.Add(0, objeto.Cuadrado3x3());
            dicPerimetro.Add(1, objeto.Cuadrado5x5());
            dicPerimetro.Add(2, objeto.Cuadrado7x7());
            dicPerimetro.Add(3, objeto.Cuadrado9x9());
            dicPerimetro.Add(4, objeto.DiagonalA3x3());
            dicPerimetro.Add(5, objeto.DiagonalA5x5());
            dicPerimetro.Add(6, objeto.DiagonalA7x7());
            dicPerimetro.Add(7, objeto.DiagonalA9x9());
            dicPerimetro.Add(8, objeto.DiagonalB3x3());
            dicPerimetro.Add(9, objeto.DiagonalB5x5());
            dicPerimetro.Add(10, objeto.DiagonalB7x7());
            dicPerimetro.Add(11, objeto.DiagonalB9x9());
            dicPerimetro.Add(12, objeto.Diamante3x3());
            dicPerimetro.Add(13, objeto.Diamante5x5());
            dicPerimetro.Add(14, objeto.Diamante7x7());
            dicPerimetro.Add(15, objeto.Diamante9x9());
            dicPerimetro.Add(16, objeto.Disco5x5());
            dicPerimetro.Add(17, objeto.Disco7x7());
            dicPerimetro.Add(18, objeto.Disco9x9());
            // These are 19 names, in the same order as the 19 dictionary keys 0 to 18. The names
            // are fixed English text and are not passed through Traductor.
            cmbPerimetro.Items.Add("Square 3x3");
            cmbPerimetro.Items.Add("Square 5x5");
            cmbPerimetro.Items.Add("Square 7x7");
            cmbPerimetro.Items.Add("Square 9x9");
            cmbPerimetro.Items.Add("DiagonalA 3x3");
            cmbPerimetro.Items.Add("DiagonalA 5x5");
            cmbPerimetro.Items.Add("DiagonalA 7x7");
            cmbPerimetro.Items.Add("DiagonalA 9x9");
            cmbPerimetro.Items.Add("DiagonalB 3x3");
            cmbPerimetro.Items.Add("DiagonalB 5x5");
            cmbPerimetro.Items.Add("DiagonalB 7x7");
            cmbPerimetro.Items.Add("DiagonalB 9x9");
            cmbPerimetro.Items.Add("Diamond 3x3");
            cmbPerimetro.Items.Add("Diamond 5x5");
            cmbPerimetro.Items.Add("Diamond 7x7");
            cmbPerimetro.Items.Add("Diamond 9x9");
            cmbPerimetro.Items.Add("Disk 5x5");
            cmbPerimetro.Items.Add("Disk 7x7");
            cmbPerimetro.Items.Add("Disk 9x9");
            // Starting on index 0 means a click on the structuring button before any choice uses
            // key 0, Cuadrado3x3.
            cmbPerimetro.SelectedIndex = 0;

            //Llenado de la cantidad de mascaras existentes en la aplicación
            cmbTipoMascara.Items.Clear();
            // Mask matrices are stored as Object, and picMascara_Click casts them to double[,].
            // Every value added to dicMascara must therefore be a double[,].
            ClaseImagenes.Apolo.TratamientoImagenes.Mascaras objeto2 = new ClaseImagenes.Apolo.TratamientoImagenes.Mascaras();

            // This uses the same pairing as dicPerimetro: 49 keys, 0 to 48, each matching the
            // combo item at the same index. For example, key 41 holds Repujado and appears as "Rp"
            // at index 41.
            dicMascara.Add(0, objeto2.EmbossingEste());
            dicMascara.Add(1, objeto2.EmbossingNoreste());
            dicMascara.Add(2, objeto2.EmbossingNorte());
            dicMascara.Add(3, objeto2.EmbossingOeste());
            dicMascara.Add(4, objeto2.EmbossingSudeste());
            dicMascara.Add(5, objeto2.EmbossingSur());
            dicMascara.Add(6, objeto2.FreichenHori());
            dicMascara.Add(7, objeto2.FreichenVert());
            dicMascara.Add(8, objeto2.GradienteEste());
            dicMascara.Add(9, objeto2.GradienteNoreste());
            dicMascara.Add(10, objeto2.GradienteNorte());
            dicMascara.Add(11, objeto2.GradienteOeste());
            dicMascara.Add(12, objeto2.GradienteSudeste());
            dicMascara.Add(13, objeto2.GradienteSur());
            dicMascara.Add(14, objeto2.HIGH16());
            dicMascara.Add(15, objeto2.HIGH1a());
            dicMascara.Add(16, objeto2.HIGH1b());
            dicMascara.Add(17, objeto2.Kirsch0());
            dicMascara.Add(18, objeto2.Kirsch135());
            dicMascara.Add(19, objeto2.Kirsch180());
            dicMascara.Add(20, objeto2.Kirsch225());
            dicMascara.Add(21, objeto2.Kirsch270());
            dicMascara.Add(22, objeto2.Kirsch315());
            dicMascara.Add(23, objeto2.Kirsch45());
            dicMascara.Add(24, objeto2.Kirsch90());
            dicMascara.Add(25, objeto2.Laplaciana1());
            dicMascara.Add(26, objeto2.Laplaciana2());
            dicMascara.Add(27, objeto2.Laplaciana3());
            dicMascara.Add(28, objeto2.Laplaciana4());
            dicMascara.Add(29, objeto2.LaplacianaDiagonal());
            dicMascara.Add(30, objeto2.LaplacianaHorizont());
            dicMascara.Add(31, objeto2.LaplacianaVertical());
            dicMascara.Add(32, objeto2.LineasHorizontales());
            dicMascara.Add(33, objeto2.LineasVerticales());
            dicMascara.Add(34, objeto2.LOW10());
            dicMascara.Add(35, objeto2.LOW12());
            dicMascara.Add(36, objeto2.LOW9());
            dicMascara.Add(37, objeto2.PrewittDiag1());
            dicMascara.Add(38, objeto2.PrewittDiag2());
            dicMascara.Add(39, objeto2.PrewittHoriz());
            dicMascara.Add(40, objeto2.PrewittVert());
            dicMascara.Add(41, objeto2.Repujado());
            dicMascara.Add(42, objeto2.Resta1());
            dicMascara.Add(43, objeto2.Resta2());
            dicMascara.Add(44, objeto2.Resta3());
            dicMascara.Add(45, objeto2.SobelDiagonal1());
            dicMascara.Add(46, objeto2.SobelDiagonal2());
            dicMascara.Add(47, objeto2.SobelH());
            dicMascara.Add(48, objeto2.SobelV());

            // These are 49 short display names in exactly the dictionary order. For example, "LPL
            // D" at index 29 maps to LaplacianaDiagonal, and "SV" at index 48 maps to SobelV.
            cmbTipoMascara.Items.Add("Embossing E");
            cmbTipoMascara.Items.Add("Embossing NE");
            cmbTipoMascara.Items.Add("Embossing N");
            cmbTipoMascara.Items.Add("Embossing O");
            cmbTipoMascara.Items.Add("Embossing SE");
            cmbTipoMascara.Items.Add("Embossing S");
            cmbTipoMascara.Items.Add("Freichen H");
            cmbTipoMascara.Items.Add("Freichen V");
            cmbTipoMascara.Items.Add("Gradient E");
            cmbTipoMascara.Items.Add("Gradient NE");
            cmbTipoMascara.Items.Add("Gradient N");
            cmbTipoMascara.Items.Add("Gradient O");
            cmbTipoMascara.Items.Add("Gradient SE");
            cmbTipoMascara.Items.Add("Gradient S");
            cmbTipoMascara.Items.Add("HIGH 16");
            cmbTipoMascara.Items.Add("HIGH 1A");
            cmbTipoMascara.Items.Add("HIGH 1B");
            cmbTipoMascara.Items.Add("Kirsch 0");
            cmbTipoMascara.Items.Add("Kirsch 135");
            cmbTipoMascara.Items.Add("Kirsch 180");
            cmbTipoMascara.Items.Add("Kirsch 225");
            cmbTipoMascara.Items.Add("Kirsch 270");
            cmbTipoMascara.Items.Add("Kirsch 315");
            cmbTipoMascara.Items.Add("Kirsch 45");
            cmbTipoMascara.Items.Add("Kirsch 90");
            cmbTipoMascara.Items.Add("LPL 1");
            cmbTipoMascara.Items.Add("LPL 2");
            cmbTipoMascara.Items.Add("LPL 3");
            cmbTipoMascara.Items.Add("LPL 4");
            cmbTipoMascara.Items.Add("LPL D");
            cmbTipoMascara.Items.Add("LPL H");
            cmbTipoMascara.Items.Add("LPL V");
            cmbTipoMascara.Items.Add("Line H");
            cmbTipoMascara.Items.Add("Line V");
            cmbTipoMascara.Items.Add("LOW 10");
            cmbTipoMascara.Items.Add("LOW 12");
            cmbTipoMascara.Items.Add("LOW 9");
            cmbTipoMascara.Items.Add("Prewitt D1");
            cmbTipoMascara.Items.Add("Prewitt D2");
            cmbTipoMascara.Items.Add("Prewitt H");
            cmbTipoMascara.Items.Add("Prewitt V");
            cmbTipoMascara.Items.Add("Rp");
            cmbTipoMascara.Items.Add("R 1");
            cmbTipoMascara.Items.Add("R 2");
            cmbTipoMascara.Items.Add("R 3");
            cmbTipoMascara.Items.Add("SD1");
            cmbTipoMascara.Items.Add("SD2");
            cmbTipoMascara.Items.Add("SH");
            cmbTipoMascara.Items.Add("SV");
            cmbTipoMascara.SelectedIndex = 0;
        }
        /// <summary>
        /// Runs when the form loads. The first image shown is what
        /// objetoTratamiento.ActualizarImagen returns for another copy of bmpOriginal, so
        /// bmpOriginal itself is never handed to the processing object. Setting BackgroundImage
        /// here also runs the colour check in picImagen_BackgroundImageChanged for the first time.
        /// </summary>
        private void frmTratamientoImagenAvanzada_Load(object sender, System.EventArgs e)
        {
            System.Drawing.Bitmap bmpo = new Bitmap(bmpOriginal);
            this.picImagen.BackgroundImage = objetoTratamiento.ActualizarImagen(bmpo, true);
            // These handlers are attached after the first ActualizarImagen call, so only later
            // raises of actualizaBMP and actualizaNombreImagen reach this form.
            this.objetoTratamiento.actualizaBMP += new ClaseImagenes.Apolo.ActualizamosImagen(actualizarPicture);
            this.objetoTratamiento.actualizaNombreImagen += new ClaseImagenes.Apolo.ActualizamosNombreImagen(actualizarNombrePicture);
        }

        //Función que coloca el nombre de la imagen abierta y sus tamaños
        private void actualizarNombrePicture(String[] nombre)
        {
            // Expects at least four entries; fewer throws IndexOutOfRangeException. For example, {
            // "photo.png", "640", "480", "24 bpp" } gives the title "[photo.png]  (640 x 480)   24
            // bpp".
            this.Text = "[" + nombre[0] + "]  (" + nombre[1] + " x " + nombre[2] + ")   " + nombre[3];
        }

        private void actualizarPicture(System.Drawing.Bitmap bmp)
        {
        }

        /// <summary>
        /// Shows whatever objetoTratamiento.ListadoImagenesAtras returns. This form keeps no image
        /// history of its own. The new image then passes through the colour check like any other.
        /// </summary>
        private void picDeshacer_Click(object sender, System.EventArgs e)
        {
            this.picImagen.BackgroundImage = objetoTratamiento.ListadoImagenesAtras;
        }

        /// <summary>
        /// Mirrors picDeshacer_Click, using the forward list held by objetoTratamiento.
        /// </summary>
        private void picRehacer_Click(object sender, System.EventArgs e)
        {
            this.picImagen.BackgroundImage = objetoTratamiento.ListadoImagenesAdelante;
        }

        /// <summary>
        /// Resets to objetoTratamiento.ImagenOriginalGuardada, not to this form's bmpOriginal
        /// field.
        /// </summary>
        private void picHome_Click(object sender, System.EventArgs e)
        {
            this.picImagen.BackgroundImage = objetoTratamiento.ImagenOriginalGuardada;
        }

        /// <summary>
        /// Each effect click returns early while any of the seven workers is busy. Two effects
        /// therefore never run at once, and a click during processing is simply ignored.
        /// </summary>
        private bool hayEfectoEnCurso()
        {
            return pasarABlancoYNegro.IsBusy || pasarAEscalaDeGrises.IsBusy || pasarAInvertirColores.IsBusy || pasarAContour.IsBusy || pasarABlur.IsBusy || pasarAEstructura.IsBusy || pasarATipoMascara.IsBusy;
        }

        /// <summary>
        /// Hides the given bar one second later with a WinForms Timer. Its Tick runs on the UI
        /// thread, so the bar is changed directly without Invoke, and the UI stays responsive while
        /// waiting.
        /// </summary>
        private void ocultarBarraTrasUnSegundo(System.Windows.Forms.Control barra)
        {
            System.Windows.Forms.Timer temporizador = new System.Windows.Forms.Timer();
            temporizador.Interval = 1000;
            temporizador.Tick += delegate
            {
                // Stopping and disposing the timer on its first Tick makes it fire only once.
                temporizador.Stop();
                temporizador.Dispose();
                // The form may have closed during that second, which disposes the bar; in that
                // case the bar is left alone.
                if (!barra.IsDisposed)
                {
                    barra.Visible = false;
                }
            };
            temporizador.Start();
        }

        /// <summary>
        /// This is the pattern shared by all seven effect buttons. The click shows the bar, builds
        /// a fresh worker with its three handlers, and copies the current picture. It then starts
        /// the worker with a list holding the processing object and the copy.
        /// </summary>
        private void picBlancoYNegro_Click(object sender, System.EventArgs e)
        {
            if (hayEfectoEnCurso()) return;
            prgbarBlancoYNegro.Visible = true;
            // A new worker per click keeps exactly one handler of each kind attached. Adding the
            // handlers to the previous instance again would run each one twice per event.
            pasarABlancoYNegro = new BackgroundWorker();
            pasarABlancoYNegro.DoWork += new DoWorkEventHandler(cargarBlancoYNegro_DoWork);
            pasarABlancoYNegro.RunWorkerCompleted += new RunWorkerCompletedEventHandler(cargarBlancoYNegro_RunWorkerCompleted);
            pasarABlancoYNegro.ProgressChanged += new ProgressChangedEventHandler(cargarBlancoYNegro_ProgressChanged);

            pasarABlancoYNegro.WorkerSupportsCancellation = true;
            // ReportProgress throws InvalidOperationException unless WorkerReportsProgress is
            // true, and DoWork calls it several times.
            pasarABlancoYNegro.WorkerReportsProgress = true;

            // The worker gets its own Bitmap copy, so the image on screen is neither read nor
            // changed from the background thread while processing runs.
            Bitmap bmp = new Bitmap(this.picImagen.BackgroundImage);

            List<Object> listado = new List<object>();
            listado.Add(this.objetoTratamiento);
            listado.Add(bmp);

            // DoWork receives this list as e.Argument. It checks index 0 for the processing object
            // and index 1 for the bitmap, so the order of the Add calls matters.
            pasarABlancoYNegro.RunWorkerAsync(listado);
        }

        #region blanco/Negro
        /// <summary>Cuando implementa el procreo</summary>
        /// <remarks>
        /// Esta función actualiza el progress bar
        /// </remarks>
        private void cargarBlancoYNegro_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread, so the bar is set directly. The values arrive as the fixed
            // steps 5, 10, 20, 30, 35, 40, 55 and 70 sent by DoWork.
            this.prgbarBlancoYNegro.Value = e.ProgressPercentage;
        }

        /// <summary>Cuando la tarea se completa</summary>
        /// <remarks>
        /// Esta función actualiza el picturebox de la imagen
        /// </remarks>
        private void cargarBlancoYNegro_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result is whatever DoWork stored. It stays null when one of DoWork's type checks
            // fails.
            Bitmap imagenCorregida = (Bitmap)e.Result;
            this.picImagen.BackgroundImage = imagenCorregida;
            // DoWork stops reporting at 70, so the bar is filled to 100 here once the result is on
            // screen.
            this.prgbarBlancoYNegro.Value = 100;

            // Keeps the full bar on screen for a second before hiding it, without holding the UI
            // thread.
            ocultarBarraTrasUnSegundo(this.prgbarBlancoYNegro);
        }

        /// <summary>Trata de coger el bitmap y realizar una acción</summary>
        /// <remarks>
        /// Coge un bitmap de la imagen que está ubicada en el picBox de imagenes.
        /// </remarks>
        private void cargarBlancoYNegro_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread. It touches no controls and reads only the list from
            // e.Argument. The progress numbers are fixed steps, not a measure of work done; the
            // long call sits between 55 and 70.
            this.pasarABlancoYNegro.ReportProgress(5);
            if (e.Argument is List<Object>)
            {
                this.pasarABlancoYNegro.ReportProgress(10);
                List<Object> listado = (List<Object>)e.Argument;
                this.pasarABlancoYNegro.ReportProgress(20);
                // Each type check guards the cast that follows it. If any check fails, no result
                // is set and the worker still completes normally.
                if (listado[0] is ClaseImagenes.Apolo.TratamientoImagenes)
                {
                    this.pasarABlancoYNegro.ReportProgress(30);
                    ClaseImagenes.Apolo.TratamientoImagenes objetoTratami = (ClaseImagenes.Apolo.TratamientoImagenes)listado[0];
                    this.pasarABlancoYNegro.ReportProgress(35);
                    if (listado[1] is System.Drawing.Bitmap)
                    {
                        this.pasarABlancoYNegro.ReportProgress(40);
                        System.Drawing.Bitmap bmp = (System.Drawing.Bitmap)listado[1];
                        this.pasarABlancoYNegro.ReportProgress(55);
                        // Applies BlancoNegro to the copy with the fixed second argument 128. The
                        // returned bitmap becomes the worker's result.
                        System.Drawing.Bitmap bmp2 = objetoTratami.BlancoNegro(bmp, 128);
                        this.pasarABlancoYNegro.ReportProgress(70);
                        e.Result = bmp2;
                    }
                }

            }
        }
        #endregion

        /// <summary>
        /// Same flow as picBlancoYNegro_Click, using the gray scale worker and bar.
        /// </summary>
        private void picEscalaGrises_Click(object sender, System.EventArgs e)
        {
            if (hayEfectoEnCurso()) return;
            this.prgbarGrayEscale.Visible = true;
            pasarAEscalaDeGrises = new BackgroundWorker();
            pasarAEscalaDeGrises.DoWork += new DoWorkEventHandler(pasarAEscalaDeGrises_DoWork);
            pasarAEscalaDeGrises.RunWorkerCompleted += new RunWorkerCompletedEventHandler(pasarAEscalaDeGrises_RunWorkerCompleted);
            pasarAEscalaDeGrises.ProgressChanged += new ProgressChangedEventHandler(pasarAEscalaDeGrises_ProgressChanged);

            pasarAEscalaDeGrises.WorkerSupportsCancellation = true;
            pasarAEscalaDeGrises.WorkerReportsProgress = true;

            // The copy is taken on the UI thread before the worker starts, so later changes to the
            // picture box do not affect the running effect.
            Bitmap bmp = new Bitmap(this.picImagen.BackgroundImage);

            List<Object> listado = new List<object>();
            listado.Add(this.objetoTratamiento);
            listado.Add(bmp);

            pasarAEscalaDeGrises.RunWorkerAsync(listado);
        }

        #region escala de grises
        /// <summary>Trata de coger el bitmap y realizar una acción</summary>
        /// <remarks>
        /// Coge un bitmap de la imagen que está ubicada en el picBox de imagenes.
        /// </remarks>
        private void pasarAEscalaDeGrises_DoWork(object sender, DoWorkEventArgs e)
        {
            this.pasarAEscalaDeGrises.ReportProgress(5);
            if (e.Argument is List<Object>)
            {
                this.pasarAEscalaDeGrises.ReportProgress(10);
                List<Object> listado = (List<Object>)e.Argument;
                this.pasarAEscalaDeGrises.ReportProgress(20);
                if (listado[0] is ClaseImagenes.Apolo.TratamientoImagenes)
                {
                    this.pasarAEscalaDeGrises.ReportProgress(30);
                    ClaseImagenes.Apolo.TratamientoImagenes objetoTratami = (ClaseImagenes.Apolo.TratamientoImagenes)listado[0];
                    this.pasarAEscalaDeGrises.ReportProgress(35);
                    if (listado[1] is System.Drawing.Bitmap)
                    {
                        this.pasarAEscalaDeGrises.ReportProgress(40);
                        System.Drawing.Bitmap bmp = (System.Drawing.Bitmap)listado[1];
                        this.pasarAEscalaDeGrises.ReportProgress(55);
                        // Same steps as cargarBlancoYNegro_DoWork; only the processing call
                        // differs, EscalaGrises with the fixed argument 0.
                        System.Drawing.Bitmap bmp2 = objetoTratami.EscalaGrises(bmp, 0);
                        this.pasarAEscalaDeGrises.ReportProgress(70);
                        e.Result = bmp2;
                    }
                }

            }
        }

        /// <summary>
        /// Puts the gray scale result on screen, fills the bar to 100 and schedules it to hide
        /// after one second.
        /// </summary>
        private void pasarAEscalaDeGrises_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Bitmap imagenCorregida = (Bitmap)e.Result;
            this.picImagen.BackgroundImage = imagenCorregida;
            this.prgbarGrayEscale.Value = 100;

            ocultarBarraTrasUnSegundo(this.prgbarGrayEscale);
        }

        private void pasarAEscalaDeGrises_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.prgbarGrayEscale.Value = e.ProgressPercentage;
        }
        #endregion

        /// <summary>
        /// Same flow as the other effect clicks, using the invert worker and bar.
        /// </summary>
        private void picInvert_Click(object sender, System.EventArgs e)
        {
            if (hayEfectoEnCurso()) return;
            this.prgbarInvert.Visible = true;
            pasarAInvertirColores = new BackgroundWorker();
            pasarAInvertirColores.DoWork += new DoWorkEventHandler(pasarAInvertirColores_DoWork);
            pasarAInvertirColores.RunWorkerCompleted += new RunWorkerCompletedEventHandler(pasarAInvertirColores_RunWorkerCompleted);
            pasarAInvertirColores.ProgressChanged += new ProgressChangedEventHandler(pasarAInvertirColores_ProgressChanged);

            pasarAInvertirColores.WorkerSupportsCancellation = true;
            pasarAInvertirColores.WorkerReportsProgress = true;

            Bitmap bmp = new Bitmap(this.picImagen.BackgroundImage);

            List<Object> listado = new List<object>();
            listado.Add(this.objetoTratamiento);
            listado.Add(bmp);

            pasarAInvertirColores.RunWorkerAsync(listado);
        }

        #region invertir colores
        /// <summary>Cuando implementa el procreo</summary>
        /// <remarks>
        /// Esta función actualiza el progress bar
        /// </remarks>
        private void pasarAInvertirColores_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.prgbarInvert.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Shows the inverted image, completes the bar and hides it a second later.
        /// </summary>
        private void pasarAInvertirColores_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Bitmap imagenCorregida = (Bitmap)e.Result;
            this.picImagen.BackgroundImage = imagenCorregida;
            this.prgbarInvert.Value = 100;

            ocultarBarraTrasUnSegundo(this.prgbarInvert);
        }

        private void pasarAInvertirColores_DoWork(object sender, DoWorkEventArgs e)
        {
            this.pasarAInvertirColores.ReportProgress(5);
            if (e.Argument is List<Object>)
            {
                this.pasarAInvertirColores.ReportProgress(10);
                List<Object> listado = (List<Object>)e.Argument;
                this.pasarAInvertirColores.ReportProgress(20);
                if (listado[0] is ClaseImagenes.Apolo.TratamientoImagenes)
                {
                    this.pasarAInvertirColores.ReportProgress(30);
                    ClaseImagenes.Apolo.TratamientoImagenes objetoTratami = (ClaseImagenes.Apolo.TratamientoImagenes)listado[0];
                    this.pasarAInvertirColores.ReportProgress(35);
                    if (listado[1] is System.Drawing.Bitmap)
                    {
                        this.pasarAInvertirColores.ReportProgress(40);
                        System.Drawing.Bitmap bmp = (System.Drawing.Bitmap)listado[1];
                        this.pasarAInvertirColores.ReportProgress(55);
                        // Invertir is called with true for all three of its boolean arguments.
                        System.Drawing.Bitmap bmp2 = objetoTratami.Invertir(bmp, true, true, true);
                        this.pasarAInvertirColores.ReportProgress(70);
                        e.Result = bmp2;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Same flow as the other effect clicks, using the contour worker and bar.
        /// </summary>
        private void picContornos_Click(object sender, System.EventArgs e)
        {
            if (hayEfectoEnCurso()) return;
            this.prgbarContour.Visible = true;
            pasarAContour = new BackgroundWorker();
            pasarAContour.DoWork += new DoWorkEventHandler(pasarAContour_DoWork);
            pasarAContour.RunWorkerCompleted += new RunWorkerCompletedEventHandler(pasarAContour_RunWorkerCompleted);
            pasarAContour.ProgressChanged += new ProgressChangedEventHandler(pasarAContour_ProgressChanged);

            pasarAContour.WorkerSupportsCancellation = true;
            pasarAContour.WorkerReportsProgress = true;

            Bitmap bmp = new Bitmap(this.picImagen.BackgroundImage);

            List<Object> listado = new List<object>();
            listado.Add(this.objetoTratamiento);
            listado.Add(bmp);

            pasarAContour.RunWorkerAsync(listado);
        }

        #region contour
        /// <summary>Cuando implementa el procreo</summary>
        /// <remarks>
        /// Esta función actualiza el progress bar
        /// </remarks>
        private void pasarAContour_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.prgbarContour.Value = e.ProgressPercentage;
        }

        /// <summary>Cuando la tarea se completa</summary>
        /// <remarks>
        /// Esta función actualiza el picturebox de la imagen
        /// </remarks>
        private void pasarAContour_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // As in the other completion handlers, the cast accepts a null result from a failed
            // type check in DoWork.
            Bitmap imagenCorregida = (Bitmap)e.Result;
            this.picImagen.BackgroundImage = imagenCorregida;
            this.prgbarContour.Value = 100;
            ocultarBarraTrasUnSegundo(this.prgbarContour);
        }

        /// <summary>Trata de coger el bitmap y realizar una acción</summary>
        /// <remarks>
        /// Coge un bitmap de la imagen que está ubicada en el picBox de imagenes.
        /// </remarks>
        private void pasarAContour_DoWork(object sender, DoWorkEventArgs e)
        {
            this.pasarAContour.ReportProgress(5);
            if (e.Argument is List<Object>)
            {
                this.pasarAContour.ReportProgress(10);
                List<Object> listado = (List<Object>)e.Argument;
                this.pasarAContour.ReportProgress(20);
                if (listado[0] is ClaseImagenes.Apolo.TratamientoImagenes)
                {
                    this.pasarAContour.ReportProgress(30);
                    ClaseImagenes.Apolo.TratamientoImagenes objetoTratami = (ClaseImagenes.Apolo.TratamientoImagenes)listado[0];
                    this.pasarAContour.ReportProgress(35);
                    if (listado[1] is System.Drawing.Bitmap)
                    {
                        this.pasarAContour.ReportProgress(40);
                        System.Drawing.Bitmap bmp = (Bitmap)listado[1];
                        this.pasarAContour.ReportProgress(55);
                        // The result of contornos is cast to Bitmap. Its four numeric arguments
                        // are fixed here, and nothing on the form changes them.
                        System.Drawing.Bitmap bmp2 = (System.Drawing.Bitmap)objetoTratami.contornos(bmp, 15, 100, 100, 100);
                        this.pasarAContour.ReportProgress(70);
                        e.Result = bmp2;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The button named picDistorsion drives the blur worker, the blur bar and the label
        /// reading Blur.
        /// </summary>
        private void picDistorsion_Click(object sender, System.EventArgs e)
        {
            if (hayEfectoEnCurso()) return;
            this.prgbarBlur.Visible = true;
            pasarABlur = new BackgroundWorker();
            pasarABlur.DoWork += new DoWorkEventHandler(pasarABlur_DoWork);
            pasarABlur.RunWorkerCompleted += new RunWorkerCompletedEventHandler(pasarABlur_RunWorkerCompleted);
            pasarABlur.ProgressChanged += new ProgressChangedEventHandler(pasarABlur_ProgressChanged);

            pasarABlur.WorkerSupportsCancellation = true;
            pasarABlur.WorkerReportsProgress = true;

            Bitmap bmp = new Bitmap(this.picImagen.BackgroundImage);

            List<Object> listado = new List<object>();
            listado.Add(this.objetoTratamiento);
            listado.Add(bmp);

            pasarABlur.RunWorkerAsync(listado);
        }

        #region blur
        /// <summary>Cuando implementa el procreo</summary>
        /// <remarks>
        /// Esta función actualiza el progress bar
        /// </remarks>
        private void pasarABlur_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.prgbarBlur.Value = e.ProgressPercentage;
        }

        private void pasarABlur_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Bitmap imagenCorregida = (Bitmap)e.Result;
            this.picImagen.BackgroundImage = imagenCorregida;
            this.prgbarBlur.Value = 100;
            ocultarBarraTrasUnSegundo(this.prgbarBlur);
        }

        /// <summary>Trata de coger el bitmap y realizar una acción</summary>
        /// <remarks>
        /// Coge un bitmap de la imagen que está ubicada en el picBox de imagenes.
        /// </remarks>
        private void pasarABlur_DoWork(object sender, DoWorkEventArgs e)
        {
            this.pasarABlur.ReportProgress(5);
            if (e.Argument is List<Object>)
            {
                this.pasarABlur.ReportProgress(10);
                List<Object> listado = (List<Object>)e.Argument;
                this.pasarABlur.ReportProgress(20);
                if (listado[0] is ClaseImagenes.Apolo.TratamientoImagenes)
                {
                    this.pasarABlur.ReportProgress(30);
                    ClaseImagenes.Apolo.TratamientoImagenes objetoTratami = (ClaseImagenes.Apolo.TratamientoImagenes)listado[0];
                    this.pasarABlur.ReportProgress(35);
                    if (listado[1] is System.Drawing.Bitmap)
                    {
                        this.pasarABlur.ReportProgress(40);
                        System.Drawing.Bitmap bmp = (System.Drawing.Bitmap)listado[1];
                        this.pasarABlur.ReportProgress(55);
                        // Distorsion is called with the fixed argument 1, and its result is cast
                        // to Bitmap.
                        System.Drawing.Bitmap bmp2 = (System.Drawing.Bitmap)objetoTratami.Distorsion(bmp, 1);
                        this.pasarABlur.ReportProgress(70);
                        e.Result = bmp2;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Besides the processing object and the bitmap copy, this click adds a third list entry:
        /// the structuring element chosen in cmbPerimetro.
        /// </summary>
        private void picPerimetro_Click(object sender, System.EventArgs e)
        {
            if (hayEfectoEnCurso()) return;
            this.prgbarEstructura.Visible = true;
            pasarAEstructura = new BackgroundWorker();
            pasarAEstructura.DoWork += new DoWorkEventHandler(pasarAEstructura_DoWork);
            pasarAEstructura.RunWorkerCompleted += new RunWorkerCompletedEventHandler(pasarAEstructura_RunWorkerCompleted);
            pasarAEstructura.ProgressChanged += new ProgressChangedEventHandler(pasarAEstructura_ProgressChanged);

            pasarAEstructura.WorkerSupportsCancellation = true;
            pasarAEstructura.WorkerReportsProgress = true;

            Bitmap bmp = new Bitmap(this.picImagen.BackgroundImage);

            List<Object> listado = new List<object>();
            ClaseImagenes.Apolo.TratamientoImagenes.ElementoEstructural valor = new ClaseImagenes.Apolo.TratamientoImagenes.ElementoEstructural();
            // Cuadrado3x3 is the fallback when SelectedIndex has no key in dicPerimetro, for
            // example -1 when nothing is selected.
            int[,] valorEstructural = (int[,])valor.Cuadrado3x3();
            int posTipoEsturctura = cmbPerimetro.SelectedIndex;
            // ContainsKey guards against indexes outside 0 to 18. A missing key falls back to the
            // square instead of throwing KeyNotFoundException.
            if (dicPerimetro.ContainsKey(posTipoEsturctura))
            {
                valorEstructural = (int[,])dicPerimetro[posTipoEsturctura];
            }
            // The order matters: DoWork reads the processing object at index 0, the bitmap at 1
            // and the matrix at 2.
            listado.Add(this.objetoTratamiento);
            listado.Add(bmp);
            listado.Add(valorEstructural);

            pasarAEstructura.RunWorkerAsync(listado);
        }



        #region Estructura
        /// <summary>Cuando implementa el procreo</summary>
        /// <remarks>
        /// Esta función actualiza el progress bar
        /// </remarks>
        private void pasarAEstructura_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.prgbarEstructura.Value = e.ProgressPercentage;
        }

        /// <summary>Cuando la tarea se completa</summary>
        /// <remarks>
        /// Esta función actualiza el picturebox de la imagen
        /// </remarks>
        private void pasarAEstructura_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Bitmap imagenCorregida = (Bitmap)e.Result;
            this.picImagen.BackgroundImage = imagenCorregida;
            this.prgbarEstructura.Value = 100;
            ocultarBarraTrasUnSegundo(this.prgbarEstructura);
        }

        /// <summary>Trata de coger el bitmap y realizar una acción</summary>
        /// <remarks>
        /// Coge un bitmap de la imagen que está ubicada en el picBox de imagenes.
        /// </remarks>
        private void pasarAEstructura_DoWork(object sender, DoWorkEventArgs e)
        {
            this.pasarAEstructura.ReportProgress(5);
            if (e.Argument is List<Object>)
            {
                this.pasarAEstructura.ReportProgress(10);
                List<Object> listado = (List<Object>)e.Argument;
                this.pasarAEstructura.ReportProgress(20);
                if (listado[0] is ClaseImagenes.Apolo.TratamientoImagenes)
                {
                    this.pasarAEstructura.ReportProgress(30);
                    ClaseImagenes.Apolo.TratamientoImagenes objetoTratami = (ClaseImagenes.Apolo.TratamientoImagenes)listado[0];
                    this.pasarAEstructura.ReportProgress(35);
                    if (listado[1] is System.Drawing.Bitmap)
                    {
                        this.pasarAEstructura.ReportProgress(40);
                        System.Drawing.Bitmap bmp = (System.Drawing.Bitmap)listado[1];

                        // Checks that the third entry is an int[,]. A matrix of any other type
                        // leaves e.Result null.
                        if (listado[2] is int[,])
                        {
                            this.pasarAEstructura.ReportProgress(55);
                            int[,] estructuralMatriz = (int[,])listado[2];
                            // MorfologicasPerimetroDilatOrigin receives the copied bitmap and the
                            // chosen matrix, and its result is cast to Bitmap.
                            System.Drawing.Bitmap bmp2 = (System.Drawing.Bitmap)objetoTratami.MorfologicasPerimetroDilatOrigin(bmp, estructuralMatriz);
                            this.pasarAEstructura.ReportProgress(70);
                            e.Result = bmp2;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Same flow as picPerimetro_Click. Here the third list entry is a double[,] mask chosen in
        /// cmbTipoMascara.
        /// </summary>
        private void picMascara_Click(object sender, System.EventArgs e)
        {
            if (hayEfectoEnCurso()) return;
            this.prgbarTipoMascara.Visible = true;
            pasarATipoMascara = new BackgroundWorker();
            pasarATipoMascara.DoWork += new DoWorkEventHandler(pasarATipoMascara_DoWork);
            pasarATipoMascara.RunWorkerCompleted += new RunWorkerCompletedEventHandler(pasarATipoMascara_RunWorkerCompleted);
            pasarATipoMascara.ProgressChanged += new ProgressChangedEventHandler(pasarATipoMascara_ProgressChanged);

            pasarATipoMascara.WorkerSupportsCancellation = true;
            pasarATipoMascara.WorkerReportsProgress = true;

            Bitmap bmp = new Bitmap(this.picImagen.BackgroundImage);

            List<Object> listado = new List<object>();
            ClaseImagenes.Apolo.TratamientoImagenes.Mascaras valor = new ClaseImagenes.Apolo.TratamientoImagenes.Mascaras();
            // EmbossingEste, the same matrix stored under key 0, is the fallback when
            // SelectedIndex has no key in dicMascara.
            double[,] valorMascara = (double[,])valor.EmbossingEste();
            int posMascara = cmbTipoMascara.SelectedIndex;
            if (dicMascara.ContainsKey(posMascara))
            {
                valorMascara = (double[,])dicMascara[posMascara];
            }

            listado.Add(this.objetoTratamiento);
            listado.Add(bmp);
            listado.Add(valorMascara);

            pasarATipoMascara.RunWorkerAsync(listado);
        }
        #region Mascara
        /// <summary>Cuando implementa el procreo</summary>
        /// <remarks>
        /// Esta función actualiza el progress bar
        /// </remarks>
        private void pasarATipoMascara_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.prgbarTipoMascara.Value = e.ProgressPercentage;
        }

        /// <summary>Cuando la tarea se completa</summary>
        /// <remarks>
        /// Esta función actualiza el picturebox de la imagen
        /// </remarks>
        private void pasarATipoMascara_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Bitmap imagenCorregida = (Bitmap)e.Result;
            this.picImagen.BackgroundImage = imagenCorregida;
            this.prgbarTipoMascara.Value = 100;
            ocultarBarraTrasUnSegundo(this.prgbarTipoMascara);
        }

        /// <summary>Trata de coger el bitmap y realizar una acción</summary>
        /// <remarks>
        /// Coge un bitmap de la imagen que está ubicada en el picBox de imagenes.
        /// </remarks>
        private void pasarATipoMascara_DoWork(object sender, DoWorkEventArgs e)
        {
            this.pasarATipoMascara.ReportProgress(5);
            if (e.Argument is List<Object>)
            {
                this.pasarATipoMascara.ReportProgress(10);
                List<Object> listado = (List<Object>)e.Argument;
                this.pasarATipoMascara.ReportProgress(20);
                if (listado[0] is ClaseImagenes.Apolo.TratamientoImagenes)
                {
                    this.pasarATipoMascara.ReportProgress(30);
                    ClaseImagenes.Apolo.TratamientoImagenes objetoTratami = (ClaseImagenes.Apolo.TratamientoImagenes)listado[0];
                    this.pasarATipoMascara.ReportProgress(35);
                    if (listado[1] is System.Drawing.Bitmap)
                    {
                        this.pasarATipoMascara.ReportProgress(40);
                        System.Drawing.Bitmap bmp = (System.Drawing.Bitmap)listado[1];
                        // Checks that the third entry is a double[,]. An int[,] here would fail
                        // this check and leave no result.
                        if (listado[2] is double[,])
                        {
                            this.pasarATipoMascara.ReportProgress(55);
                            double[,] estructuralMatriz = (double[,])listado[2];
                            // mascara3x3RGB receives the chosen mask with the fixed values 0.0 and
                            // 1.0.
                            System.Drawing.Bitmap bmp2 = (System.Drawing.Bitmap)objetoTratami.mascara3x3RGB(bmp, estructuralMatriz, 0.0, 1.0);
                            this.pasarATipoMascara.ReportProgress(70);
                            e.Result = bmp2;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Closes with salirYGuardar false and leaves bmpModificado as it was. That field may
        /// already hold a cropped image from picTijeras_MouseClick.
        /// </summary>
        private void picCancel_Click(object sender, System.EventArgs e)
        {
            this.salirYGuardar = false;
            this.Close();
        }

        private void picSend_Click(object sender, System.EventArgs e)
        {
            // Both fields are set before Close, so they are in place once the form has closed.
            this.salirYGuardar = true;
            // Stores a copy, so later changes to the picture box do not alter the bitmap handed
            // back.
            this.bmpModificado = new Bitmap(this.picImagen.BackgroundImage);
            this.Close();
        }

        /// <summary>Este funciona para poner o quitar el background de los picturebox cuando pasa el puntero del mouse por encima de los botones correspondientes en el panel izquiedo.</summary>
        private void imagen_MouseHover(object sender, System.EventArgs e)
        {
            // Matches on the Name string set in the Designer, and names not listed are ignored.
            // Renaming one of these picture boxes there needs the same change here and in
            // imagen_MouseLeave.
            if (sender is PictureBox)
            {
                string name = ((PictureBox)sender).Name;
                switch (name)
                {
                    case "picBlancoYNegro":
                        this.pnlBlack.BackColor = Color.Cornsilk;
                        break;

                    case "picEscalaGrises":
                        this.pnlGris.BackColor = Color.Cornsilk;
                        break;

                    case "picInvert":
                        this.pnlInvert.BackColor = Color.Cornsilk;
                        break;

                    case "picContornos":
                        this.pnlContour.BackColor = Color.Cornsilk;
                        break;

                    case "picDistorsion":
                        this.pnlBlur.BackColor = Color.Cornsilk;
                        break;

                    case "picPerimetro":
                        this.pnlPerimetro.BackColor = Color.Cornsilk;
                        break;

                    case "picMascara":
                        this.pnlMascara.BackColor = Color.Cornsilk;
                        break;
                }
            }
        }

        /// <summary>
        /// Restores White, the panels' Designer colour, for the same seven names that
        /// imagen_MouseHover highlights with Cornsilk.
        /// </summary>
        private void imagen_MouseLeave(object sender, System.EventArgs e)
        {
            if (sender is PictureBox)
            {
                string name = ((PictureBox)sender).Name;
                switch (name)
                {
                    case "picBlancoYNegro":
                        this.pnlBlack.BackColor = Color.White;
                        break;

                    case "picEscalaGrises":
                        this.pnlGris.BackColor = Color.White;
                        break;

                    case "picInvert":
                        this.pnlInvert.BackColor = Color.White;
                        break;

                    case "picContornos":
                        this.pnlContour.BackColor = Color.White;
                        break;

                    case "picDistorsion":
                        this.pnlBlur.BackColor = Color.White;
                        break;

                    case "picPerimetro":
                        this.pnlPerimetro.BackColor = Color.White;
                        break;

                    case "picMascara":
                        this.pnlMascara.BackColor = Color.White;
                        break;
                }
            }
        }

        /// <summary>
        /// Crops through frmRecortar. This form hides while the modal crop dialog works on a copy
        /// of the current image, then shows itself again when the dialog returns.
        /// </summary>
        private void picTijeras_MouseClick(object sender, MouseEventArgs e)
        {
            this.Visible = false;
            BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tratamiento_de_imagenes.frmRecortar frmRecortar = new frmRecortar(ctrl, new System.Drawing.Bitmap(this.picImagen.BackgroundImage));
            frmRecortar.ShowDialog();
            this.Visible = true;
            // Only an accepted crop replaces the image. bmpModificado is set here too, while this
            // form's salirYGuardar stays unchanged until Send or Cancel.
            if (frmRecortar.salirYGuardar)
            {
                this.bmpModificado = frmRecortar.bmpGuardada;
                // Assigning the cropped bitmap raises BackgroundImageChanged, so it is recoloured
                // like any effect result.
                picImagen.BackgroundImage = this.bmpModificado;
            }
            // Dispose comes after salirYGuardar and bmpGuardada have been read from the dialog.
            frmRecortar.Dispose();
        }

        private void picTijeras_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps the displayed image in obj's colour. It asks QueColorEs for the image's colour,
        /// and when that differs from obj.Color it replaces the image with the result of
        /// ConvertirDeUnColorAOtro.
        /// </summary>
        private void picImagen_BackgroundImageChanged(object sender, EventArgs e)
        {
            Color colorImagen;
            // The using block disposes the temporary copy right after its colour is read, leaving
            // the displayed image untouched.
            using (Bitmap copiaColor = new Bitmap(picImagen.BackgroundImage))
            {
                colorImagen = Persistance.BitmapConverter.QueColorEs(copiaColor);
            }
            if (obj.Color != colorImagen)
            {
                // Assigning a new image raises this event again, so the colour check runs once
                // more on the converted bitmap.
                picImagen.BackgroundImage = Persistance.BitmapConverter.ConvertirDeUnColorAOtro(ctrl, new Bitmap(picImagen.BackgroundImage), 1, colorImagen, obj.Color, true);
            }
        }
    }
}
