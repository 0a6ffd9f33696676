/*
 * Binds one TIJPrint's print settings to the panel's widgets and writes them back. The constructor
 * translates the labels, and cargarPanel copies the stored values into widget state: colors and
 * Tag strings ("on"/"off" for the column panels and switches, "0"/"1" for direction), plus the
 * resolution combo selection. Click handlers change only that widget state, apart from the column
 * clicks, which also write the machine's vertical resolution and vertical600.
 * guardarAlCambiar_Click reads the Tags back into print, raises enviarMensajeEnviarFormato for
 * each changed resolution or reverse flag, and then raises SalirpanelPrint. The Tags are the only
 * record of pending choices between load and save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects.ClassesPrintTIJ;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.TJX.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings.panelesDeConfiguracion
{
    public partial class pnlPrint : UserControl
    {
        /// <summary>
        /// Settings record that cargarPanel reads from and guardarAlCambiar_Click writes into.
        /// </summary>
        private TIJPrint print;
        /// <summary>
        /// Supplies translations through Traductor and the machine parameters (PMAQUINA) that
        /// column selection reads and writes.
        /// </summary>
        private ctrlPrincipal ctrl;

        public pnlPrint(ctrlPrincipal ctrl, TIJPrint print, TJXControl tjx)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.tjx = tjx;
            this.print = print;
            // Runs after InitializeComponent and after ctrl is assigned, because it needs both the
            // labels and the translator. It replaces the designer's placeholder texts.
            ConfigurarIdioma();
        }

        /// <summary>
        /// Metodo que Configura Los textos de este Panel
        /// </summary>
        private void ConfigurarIdioma()
        {
            // Each label gets its text from a translation key, so the designer Text values only
            // show if this method is skipped.
            lblPrintNozzleColumnas.Text = ctrl.Traductor("Frm_TIJ_Printing_300_dpi");
            lblPrintDirection.Text = ctrl.Traductor("Frm_TIJ_Printing_Direction_Print");
            lblResolucionHorizontal.Text = ctrl.Traductor("Frm_TIJ_Horizontal_Resolution");
            lblMirrorPrint.Text = ctrl.Traductor("Frm_TIJ_Reverse_Horizontal");
            lblVerticallyPrint.Text = ctrl.Traductor("Frm_TIJ_Reverse_Vertical");
            lblResolutionVertical.Text = ctrl.Traductor("Frm_TIJ_Vertical_Resolution");
        }

        /// <summary>
        /// Metodo para cargar los datos/valores al Panel
        /// </summary>
        public void cargarPanel()
        {
            // With a null print nothing is loaded, and the widgets keep their designer defaults.
            if (print != null)
            {
                // Column selection must come before the resolution block below. seleccionarColumna
                // refills the combo and resets it to index 0, which would overwrite any resolution
                // chosen earlier.
                if (print.nozzle_col >= 0)
                {
                    //Seleccionar columna
                    seleccionarColumna(Convert.ToInt16(print.nozzle_col));
                }

                //Print Direction
                if (print.rev_print >= (double)0)
                {
                    // rev_print 1 stores Tag "1" and any other non-negative value stores Tag "0".
                    // A negative value leaves Tag null, so the direction click does nothing and
                    // saving skips direction.
                    if (print.rev_print == (double)1)
                    {
                        //Derecha
                        picPrintValueDirection.BackgroundImage = Resources.TJX_IZQUIERDA_DIRECCION;
                        picPrintValueDirection.Tag = "1";
                    }
                    else
                    {
                        //Izquierda
                        picPrintValueDirection.BackgroundImage = Resources.TJX_DERECHA_DIRECCION;
                        picPrintValueDirection.Tag = "0";
                    }
                }

                //Print Value Hs-Resolution
                if (cmbResolucionHorizontal.Items != null && print.horizres > 0 && cmbResolucionHorizontal.Items.Contains(print.horizres.ToString()))
                {
                    // This uses the string form because the combo holds strings. For example,
                    // horizres 500 selects "500" unless the list is the one-item Dual600 list
                    // {"600"}.
                    cmbResolucionHorizontal.SelectedItem = print.horizres.ToString();
                }
                else
                {
                    // Fallback when horizres is not positive or not offered: use the machine's
                    // horizontal resolution if the list has it. Otherwise the index-0 choice made
                    // by llenarResolucionHorizontal stays.
                    if(cmbResolucionHorizontal.Items != null)
                    {
                        if(cmbResolucionHorizontal.Items.Contains(ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL.ToString()))
                        {
                            cmbResolucionHorizontal.SelectedItem = ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL.ToString();
                        }
                    }
                }

                //Reverse
                if (print.rev_hor == 1)
                {
                    // The image and the Tag are set together. The Tag is what
                    // guardarAlCambiar_Click reads back as rev_hor.
                    picReverseHorizontal.BackgroundImage = Resources.switch_ok;
                    picReverseHorizontal.Tag = "on";
                }
                else
                {
                    picReverseHorizontal.BackgroundImage = Resources.switch_x;
                    picReverseHorizontal.Tag = "off";
                }

                // Same pattern as the horizontal flag: only exactly 1 counts as on.
                if (print.rev_vert == 1)
                {
                    picReverseVertical.BackgroundImage = Resources.switch_ok;
                    picReverseVertical.Tag = "on";
                }
                else
                {
                    picReverseVertical.BackgroundImage = Resources.switch_x;
                    picReverseVertical.Tag = "off";
                }
            }
        }

        /// <summary>
        /// Metodo que llena combobox con las resoluciones horizontales
        /// </summary>
        public void llenarResolucionHorizontal(int tipo)
        {
            // Types 1 to 3 offer 300 through 900 in steps of 100, type 4 offers only 300, and type
            // 5 offers only 600. Any other value leaves the current items untouched.
            switch (tipo)
            {
                case 1:
                { //A
                    // Each case clears the list first, so the designer's initial seven items and
                    // any earlier fill never pile up.
                    cmbResolucionHorizontal.Items.Clear();
                    string[] array = new string[] { "300","400","500","600","700","800","900" };
                    foreach (string cd in array)
                    {
                        cmbResolucionHorizontal.Items.Add(cd.ToString());
                    }
                    break;
                }
                case 2:
                { //B
                    cmbResolucionHorizontal.Items.Clear();
                    string[] array = new string[] { "300","400","500","600","700","800","900" };
                    foreach (string cd in array)
                    {
                        cmbResolucionHorizontal.Items.Add(cd.ToString());
                    }
                    break;
                }
                case 3:
                { //Alternating
                    cmbResolucionHorizontal.Items.Clear();
                    string[] array = new string[] { "300","400","500","600","700","800","900" };
                    foreach (string cd in array)
                    {
                        cmbResolucionHorizontal.Items.Add(cd.ToString());
                    }
                    break;
                }
                case 4:
                { //Alternating
                    cmbResolucionHorizontal.Items.Clear();
                    string[] array = new string[] { "300" };
                    foreach (string cd in array)
                    {
                        cmbResolucionHorizontal.Items.Add(cd.ToString());
                    }
                    break;
                }
                case 5:
                { //Dual600
                    cmbResolucionHorizontal.Items.Clear();
                    string[] array = new string[] { "600" };
                    foreach (string cd in array)
                    {
                        cmbResolucionHorizontal.Items.Add(cd.ToString());
                    }
                    break;
                }
            }

            // The first item is always preselected after a fill, so a caller that wants another
            // value has to set it afterwards.
            if (cmbResolucionHorizontal.Items.Count > 0)
            {
                cmbResolucionHorizontal.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Metodo Setear Graficamente la seleccion de la columna (A,B,Alternating,Dual600)
        /// </summary>
        private void seleccionarColumna(int idcolumna)
        {
            // All five panels are reset to grey and "off" first. This keeps exactly one panel "on"
            // after any valid id from 0 to 4. An id outside that range leaves all five off.
            pnlA.BackColor = Color.FromArgb(216, 216, 216); //gris
            pnlA.Tag = "off";
            pnlB.BackColor = Color.FromArgb(216, 216, 216); //gris
            pnlB.Tag = "off";
            pnlAlternatingAoB.BackColor = Color.FromArgb(216, 216, 216); //gris
            pnlAlternatingAoB.Tag = "off";
            pnlAlternatingAyB.BackColor = Color.FromArgb(216, 216, 216); //gris
            pnlAlternatingAyB.Tag = "off";
            pnlDual600.BackColor = Color.FromArgb(216, 216, 216);
            pnlDual600.Tag = "off";

            // The stored column 3 covers both the 300 dpi dual mode and Dual600. When the machine
            // vertical resolution is 600 or vertical600 is set, id 3 is shown as Dual600 (4) with
            // the {"600"} list.
            if (idcolumna == 3)
            {
                if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL == 600 || vertical600)
                {
                    idcolumna = 4;
                }
            }

            switch (idcolumna)
            {
                case 0: //A
                    pnlA.BackColor = Color.FromArgb(0, 32, 91);  //azul
                    pnlA.Tag = "on";
                    llenarResolucionHorizontal(1);
                    break;
                case 1: //B
                    pnlB.BackColor = Color.FromArgb(0, 32, 91);
                    pnlB.Tag = "on";
                    llenarResolucionHorizontal(2);
                    break;
                case 2: //Alternating A o B
                    pnlAlternatingAoB.BackColor = Color.FromArgb(0, 32, 91);
                    pnlAlternatingAoB.Tag = "on";
                    llenarResolucionHorizontal(3);
                    break;
                case 3: //Alternating A y B
                    pnlAlternatingAyB.BackColor = Color.FromArgb(0, 32, 91);
                    pnlAlternatingAyB.Tag = "on";
                    llenarResolucionHorizontal(4);
                    break;
                case 4: //Dual 600
                    pnlDual600.BackColor = Color.FromArgb(0, 32, 91);
                    pnlDual600.Tag = "on";
                    llenarResolucionHorizontal(5);
                    break;
            }
        }

        #region --> Guardar Estado del Panel
        /// <summary>
        /// Metodo que guarda los datos cuando este panel Cambia, es llamado cuando se salte de este panel
        /// </summary>
        public void guardarAlCambiar_Click()
        {
            // Set before the event is raised below, so SalirpanelPrint always receives true from
            // this method.
            salirYGuardar = true;
            //Columna
            if (pnlA.Tag.Equals("on"))
            {
                // The if/else chain reads the first panel whose Tag is "on". If none is on,
                // nozzle_col keeps its previous value.
                print.nozzle_col = 0;
            }
            else
            {
                if (pnlB.Tag.Equals("on"))
                {
                    vertical600 = false;
                    print.nozzle_col = 1;
                }
                else
                {
                    if (pnlAlternatingAoB.Tag.Equals("on"))
                    {
                        vertical600 = false;
                        print.nozzle_col = 2;
                    }
                    else
                    {
                        if (pnlAlternatingAyB.Tag.Equals("on"))
                        {
                            vertical600 = false;
                            print.nozzle_col = 3;
                        }
                        else
                        {
                            // Dual600 is saved as column 3 with vertical600 true. That is the pair
                            // seleccionarColumna later maps back to id 4.
                            if (pnlDual600.Tag.Equals("on"))
                            {
                                vertical600 = true;
                                print.nozzle_col = 3;
                            }
                        }
                    }
                }
            }
            //Print Direction
            if (picPrintValueDirection.Tag != null)
            {
                // The direction Tag "0" or "1" converts straight to rev_print. A null Tag leaves
                // rev_print unchanged.
                print.rev_print = Convert.ToInt16(picPrintValueDirection.Tag);
            }

            //Print Value Hs-Resolution
            if (cmbResolucionHorizontal.Items.Count > 0)
            {
                // The change event is raised before the new value is stored, so it only fires when
                // the selection differs. For example, stored 300 and selected "600" raise one
                // event, then 600 is saved.
                if (print.horizres != Convert.ToInt16(cmbResolucionHorizontal.SelectedItem.ToString()))
                { enviarMensajeEnviarFormato(ctrl.Traductor("Frm_TIJ_Horizontal_Resolution")); }
                print.horizres = Convert.ToInt16(cmbResolucionHorizontal.SelectedItem.ToString());
            }

            // For each reverse switch, the event is raised only when the stored flag differs from
            // the switch. The flag is then written as 1 or 0.
            if (picReverseHorizontal.Tag != null)
            {
                if (picReverseHorizontal.Tag.Equals("on"))
                {
                    if (print.rev_hor != 1)
                    { enviarMensajeEnviarFormato(ctrl.Traductor("Frm_TIJ_Reverse_Horizontal")); }
                    print.rev_hor = 1;
                }
                else
                {
                    if (print.rev_hor != 0)
                    { enviarMensajeEnviarFormato(ctrl.Traductor("Frm_TIJ_Reverse_Horizontal")); }
                    print.rev_hor = 0;
                }
            }

            if (picReverseVertical.Tag != null)
            {
                if (picReverseVertical.Tag.Equals("on"))
                {
                    if (print.rev_vert != 1)
                    { enviarMensajeEnviarFormato(ctrl.Traductor("Frm_TIJ_Reverse_Vertical")); }
                    print.rev_vert = 1;
                }
                else
                {
                    if (print.rev_vert != 0)
                    { enviarMensajeEnviarFormato(ctrl.Traductor("Frm_TIJ_Reverse_Vertical")); }
                    print.rev_vert = 0;
                }
            }

            //Transicion a panel
            SalirpanelPrint(salirYGuardar);  //False = salir sin guardar en print, True = salir y guardar en print
        }
        /// <summary>
        /// Raised once at the end of every save. Its argument tells the host whether the values
        /// were written into print.
        /// </summary>
        public delegate void Salir(bool Guardar);
        public event Salir SalirpanelPrint;
        /// <summary>
        /// Set true by guardarAlCambiar_Click before it raises SalirpanelPrint.
        /// </summary>
        public bool salirYGuardar;

        //Evento que permite Enviar Mensaje que se modifico el valor
        public delegate void MensajeEnviarFormato(string parametro);
        /// <summary>
        /// Receives the translated name of each setting that changed, one call per changed setting.
        /// </summary>
        public event MensajeEnviarFormato enviarMensajeEnviarFormato;
        #endregion

        #region --> Cambiar Valores en el Panel
        /// <summary>
        /// Metodo que selecciona la columna pulsada
        /// </summary>
        private void pnlColumnas_Click(object sender, EventArgs e)
        {
            // The same handler is attached to each panel and to the label lying on top of it, so
            // it dispatches on the sender's Name for both control types.
            if (sender is Panel)
            {
                Panel panel = (Panel)sender;
                switch (panel.Name)
                {
                    case "pnlA":
                        // The machine vertical resolution and vertical600 are set before
                        // seleccionarColumna is called. Clearing them here is what stops choice 3
                        // from being remapped to Dual600.
                        ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 300;
                        vertical600 = false;
                        seleccionarColumna(0);
                        break;
                    case "pnlB":
                        ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 300;
                        vertical600 = false;
                        seleccionarColumna(1);
                        break;
                    case "pnlAlternatingAoB":
                        ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 300;
                        vertical600 = false;
                        seleccionarColumna(2);
                        break;
                    case "pnlAlternatingAyB":
                        ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 300;
                        vertical600 = false;
                        seleccionarColumna(3);
                        break;
                    case "pnlDual600":
                        // Setting 600 here also makes a later load of column 3 display as Dual600.
                        ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 600;
                        vertical600 = true;
                        seleccionarColumna(4);
                        break;
                }
            }
            else
            {
                // Clicks on a label do exactly what clicks on its panel do, so both switches must
                // be kept in step when a column is added.
                if (sender is Label)
                {
                    Label label = (Label)sender;
                    switch (label.Name)
                    {
                        case "lblA":
                            ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 300;
                            vertical600 = false;
                            seleccionarColumna(0);
                            break;
                        case "lblB":
                            ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 300;
                            vertical600 = false;
                            seleccionarColumna(1);
                            break;
                        case "lblAlternatingAoB":
                            ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 300;
                            vertical600 = false;
                            seleccionarColumna(2);
                            break;
                        case "lblAlternatingAyB":
                            ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 300;
                            vertical600 = false;
                            seleccionarColumna(3);
                            break;
                        case "lblDual600":
                            ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 600;
                            vertical600 = true;
                            seleccionarColumna(4);
                            break;
                    }
                }
            }
        }
        #endregion

        #region --> Change Values

        /// <summary>
        /// Metodo que setea la direccion del print
        /// </summary>
        private void picPrintValueDirection_Click(object sender, EventArgs e)
        {
            // The toggle only works after a direction has been loaded. With a null Tag, clicks
            // change nothing.
            if (picPrintValueDirection.Tag != null)
            {
                if (picPrintValueDirection.Tag != null)
                {
                    // Tag "0" becomes "1" with the left-arrow image, and anything else becomes "0"
                    // with the right-arrow image.
                    if (picPrintValueDirection.Tag.ToString().Equals("0"))
                    {
                        //Derecha
                        picPrintValueDirection.BackgroundImage = Resources.TJX_IZQUIERDA_DIRECCION;
                        picPrintValueDirection.Tag = "1";
                    }
                    else
                    {
                        //Izquierda
                        picPrintValueDirection.BackgroundImage = Resources.TJX_DERECHA_DIRECCION;
                        picPrintValueDirection.Tag = "0";
                    }
                }
            }
        }

        private void picPrintValueHs_Click(object sender, EventArgs e)
        {
        }

        private void picReverseHorizontal_Click(object sender, EventArgs e)
        {
            // A null Tag counts as off, so the first click on an unloaded switch turns it on.
            if (picReverseHorizontal.Tag != null && picReverseHorizontal.Tag.Equals("on"))
            {
                picReverseHorizontal.BackgroundImage = Resources.switch_x;
                picReverseHorizontal.Tag = "off";
            }
            else
            {
                picReverseHorizontal.BackgroundImage = Resources.switch_ok;
                picReverseHorizontal.Tag = "on";
            }
        }

        private void picReverseVertical_Click(object sender, EventArgs e)
        {
            // Same toggle as the horizontal switch, kept in the Tag that guardarAlCambiar_Click
            // reads.
            if (picReverseVertical.Tag != null && picReverseVertical.Tag.Equals("on"))
            {
                picReverseVertical.BackgroundImage = Resources.switch_x;
                picReverseVertical.Tag = "off";
            }
            else
            {
                picReverseVertical.BackgroundImage = Resources.switch_ok;
                picReverseVertical.Tag = "on";
            }
        }

        private void info_resolucion_Click(object sender, EventArgs e)
        {
            // Shows a modal dialog with a translated title and translated text explaining the
            // resolution choices. Execution waits here until the dialog is closed.
            frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Mensaje_Resoluciones_TJX"), 2, true, false, "", 0, "");
            mensaje.ShowDialog();
        }
        #endregion

        public BRIRITOR.TJX.Control.TJXControl tjx;
        /// <summary>
        /// True when Dual600 is the chosen column. seleccionarColumna consults it together with the
        /// machine vertical resolution to show column 3 as Dual600.
        /// </summary>
        public bool vertical600;
    }
}
