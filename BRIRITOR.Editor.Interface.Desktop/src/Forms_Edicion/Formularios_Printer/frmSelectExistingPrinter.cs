using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Persistance;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
    public partial class frmSelectExistingPrinter : Form
    {
        ctrlPrincipal ctrl;
        /// <summary>
        /// Impresora a trabajar
        /// </summary>
        public Printer pprinter
        {
            get;
            set;
        }

        /// <summary>
        /// Lista de impresoras donde guardaremos la impresora creada
        /// </summary>
        private PrinterList listaImpresoras;

        /// <summary>
        /// Si se ha pulsado CancelarYSalir o SalirYGuardar, para salirse del bucle que mantiene el show dialog abierto.
        /// </summary>
        public bool SalirYGuardar;

        /// <summary>
        /// Al saltar el cerrar ventana (la X de la ventana), comprobamos si se ha salido de forma normal o ha sido el usuario.
        /// </summary>
        public bool CerradoPorElUsuario;

        /// <summary>
        /// IDs de las Máquinas que están Abiertas actualmente
        /// </summary>
        public ArrayList ImpresorasAbiertas;

        /// <summary>
        /// Se pasa al panel de nueva impresora para excluir las impresoras negras al exportar formato
        /// </summary>
        private bool excluirImpresorasNegrasParaExportarFormato;

        /// <summary>
        /// Contructor que inicia el panel que se encarga de seleccionar la impresora con la que se va a trabajar
        /// </summary>
        /// <param name="control">Control.</param>
        /// <param name="listaImpresoras">Lista impresoras.</param>
        public frmSelectExistingPrinter(ctrlPrincipal control, PrinterList listaImpresoras, ArrayList idsDeMaquinasAbiertas = null, bool pexcluirImpresorasNegrasParaExportarFormato = false)
        {
            InitializeComponent();
            // Lets the form see Escape even while the list has focus.
            KeyPreview = true;
            ctrl = control;
            excluirImpresorasNegrasParaExportarFormato = pexcluirImpresorasNegrasParaExportarFormato;
            // When this is null, deletion skips the open-format check.
            ImpresorasAbiertas = idsDeMaquinasAbiertas;
           
            // Si la lista que viene por parámetros no está INSTANCIADA, cargamos las existentes
            if (listaImpresoras != null)
            {
                this.listaImpresoras = listaImpresoras;
            }
            else
            {
                object[] _attr = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                string sProgramaAsociado = _attr.Length == 0 ? Assembly.GetEntryAssembly().GetName().Name : ((AssemblyProductAttribute)_attr[0]).Product;
                this.listaImpresoras = new LecturaEscriturArchivoPrintersXML().Load(sProgramaAsociado);
                CargarImpresoras();
            }
            ConfigurarIdiomasDeLaPantalla();
            // The list view is filled here, after the column headers have been translated.
            CargarImpresoras();
        }

        /// <summary>
        /// Método que configura los idiomas en todos los elementos de la pantalla
        /// </summary>
        private void ConfigurarIdiomasDeLaPantalla()
        {
            lblTitleSelectPrinter.Text = ctrl.Traductor("Frm_Sel_Exist_Printer_Select_a_Printer");
            lblTitle.Text = ctrl.Traductor("Frm_Sel_Exist_Printer_Select_existing_printer");
            // These indexes assume the three columns created in the designer.
            lstPrinters.Columns[0].Text = ctrl.Traductor("Frm_Sel_Exist_Printer_Model");
            lstPrinters.Columns[1].Text = ctrl.Traductor("Frm_Sel_Exist_Printer_Printer");
            lstPrinters.Columns[2].Text = ctrl.Traductor("Frm_Sel_Exist_Printer_IP_Address");
            Text = ctrl.Traductor("Frm_Update_Printers_Select_Printer_Title");
        }

        /// <summary>
        /// Método para obtener la Impresora con la que se ha trabajado la última vez 
        /// </summary>
        /// <returns>The printer seleccionada.</returns>
        private string idImpresoraSeleccionada()
        {
            //proceso para saber cual es el programa asociado en el fichero,para posteridades
            string sProgramaAsociado = string.Empty;
            // The product name, or the entry assembly name when that attribute is missing, names
            // both the configuration folder and the printers file.
            object[] _attr = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (_attr.Length == 0)
            {
                sProgramaAsociado = Assembly.GetEntryAssembly().GetName().Name;
            }
            else
            {
                sProgramaAsociado = ((AssemblyProductAttribute)_attr[0]).Product;
            }

            // This takes the parent of the roaming ApplicationData folder. On Windows 6 and later
            // it moves up one more level, so the configuration lives two folders above the roaming
            // folder.
            string ruta = Directory.GetParent(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            
            if (Environment.OSVersion.Version.Major >= 6)//windows Vista y superior
            {
                ruta = Directory.GetParent(ruta).ToString();
            }

            // Writes happen in GuardarImpresora, which builds the same path.
            var LEC = new LecturaEscrituraFicheroConfiguacionVersionEscritorio((ruta + "\\" + sProgramaAsociado.ToString()));
            string impresoraSeleccionada = LEC.getIDImpresoraSeleccionada();

            if (listaImpresoras != null && listaImpresoras.listPrinters.Count > 0)
            {
                for (int i = 0; i < listaImpresoras.listPrinters.Count; i++)
                {
                    // Convert.ToInt16 needs the stored ID to be numeric and within Int16 range, or
                    // it throws. A null stored value converts to 0.
                    if ((listaImpresoras.listPrinters[i].ID == Convert.ToInt16(impresoraSeleccionada)) && ctrl.getNoDongle(false) && ctrl.ImpresoraVersionPro(listaImpresoras.listPrinters[i].PMAQUINA.NAME))
                    {
                        // The saved printer is a pro model and getNoDongle(false) is true, so
                        // another printer is picked in its place. The result can be an empty
                        // string.
                        impresoraSeleccionada = cambiaripresoraSeleccionada();
                        break;
                    }
                }
            }
            return impresoraSeleccionada;
        }

        /// <summary>
        /// Busca una impresora  aplink para poder establecerla si no hay dongle
        /// </summary>
        /// <returns></returns>
        private string cambiaripresoraSeleccionada()
        {
            string impresoraSeleccionada = string.Empty;
            // Each match overwrites the previous one, so the last non-pro printer wins. For
            // example, IDs 3 (pro), 5 and 7 give "7". The result is empty when nothing matches or
            // getNoDongle(false) is false.
            for (int i = 0; i < listaImpresoras.listPrinters.Count; i++)
            {
                if (ctrl.getNoDongle(false) && !ctrl.ImpresoraVersionPro(listaImpresoras.listPrinters[i].PMAQUINA.NAME))
                {
                    impresoraSeleccionada = listaImpresoras.listPrinters[i].ID.ToString();
                }
            }

            return impresoraSeleccionada;
        }

        /// <summary>
        /// Método que carga el fichero de impresoras o instancia da vacío
        /// </summary>
        private void CargarImpresoras()
        {
            lstPrinters.Items.Clear();

            // When getNoDongle(false) is true, rows for models that ImpresoraVersionPro accepts
            // are drawn grey on red and tagged "off". Otherwise every row is tagged "on".
            bool puedeSeleccionarImpresora = ctrl.getNoDongle(false);
            string sidImpresoraSeleccionada = idImpresoraSeleccionada();
            int indiceImpreSeleccionada = 0;

            // A null list, an empty list, or a null first entry leaves the view empty and nothing
            // selected.
            if (listaImpresoras != null && listaImpresoras.listPrinters.Count > 0 && listaImpresoras.listPrinters[0] != null)
            {
                // Exactly one row is added per list entry, in the same order. Accept, edit and
                // delete all rely on this, because they index listPrinters with the row index.
                for (int i = 0; i < listaImpresoras.listPrinters.Count; i++)
                {
                    string modelo = string.Empty;
                    // APLINK, LASER and TJX models show only the machine name. Others show the
                    // type, then a space, then the name, for example "T" and "N" give "T N".
                    if (listaImpresoras.listPrinters[i] != null && !listaImpresoras.listPrinters[i].PMAQUINA.NAME.ToUpper().Contains("APLINK") && !listaImpresoras.listPrinters[i].PMAQUINA.NAME.ToUpper().Contains("LASER") && !listaImpresoras.listPrinters[i].PMAQUINA.NAME.ToUpper().Contains("TJX"))
                    {
                        modelo = listaImpresoras.listPrinters[i].PRINTER_TYPE + " " + listaImpresoras.listPrinters[i].PMAQUINA.NAME;
                    }
                    else
                    {
                        // A null entry reaches this branch, and the caught exception shows it as
                        // Aplink.
                        try
                        {
                            modelo = listaImpresoras.listPrinters[i].PMAQUINA.NAME;
                        }
                        catch
                        {
                            modelo = "Aplink";
                        }
                    }
                    string nombre = string.Empty;
                    try
                    {
                        nombre = listaImpresoras.listPrinters[i].PRINTER_NAME;
                    }
                    catch
                    {
                        // Fallback text shown only when reading the name throws.
                        nombre = "MRX 735";
                    }
                    string ip = string.Empty;
                    try
                    {
                        ip = listaImpresoras.listPrinters[i].PRINTER_IP;
                    }
                    catch
                    {
                        ip = "192.168.1.1";
                    }
                    if (!puedeSeleccionarImpresora)
                    {
                        ListViewItem item1 = new ListViewItem(new string[] { modelo, nombre, ip });
                        lstPrinters.Items.Add(item1);
                        item1.Tag = "on";
                    }
                    else
                    {
                        // The full displayed model text is checked here, type prefix included.
                        if (ctrl.ImpresoraVersionPro(modelo))
                        {
                            ListViewItem item1 = new ListViewItem(new string[] { modelo, nombre, ip });
                            lstPrinters.Items.Add(item1);
                            item1.BackColor = Color.LightGray;
                            item1.ForeColor = Color.Red;
                            item1.Tag = "off";
                            for (int x = 0; x < item1.SubItems.Count; x++)
                            {
                                item1.SubItems[x].BackColor = Color.LightGray;
                                item1.SubItems[x].ForeColor = Color.Red;
                            }
                        }
                        else
                        {
                            ListViewItem item1 = new ListViewItem(new string[] { modelo, nombre, ip });
                            lstPrinters.Items.Add(item1);
                            item1.Tag = "on";
                        }
                    }

                    // indiceImpreSeleccionada changes only on an exact ID match. Otherwise it
                    // stays 0 and the first row is selected.
                    if (sidImpresoraSeleccionada != null && sidImpresoraSeleccionada != string.Empty)
                    {
                        try
                        {
                            if (listaImpresoras.listPrinters[i].ID.ToString().Equals(sidImpresoraSeleccionada))
                            {
                                indiceImpreSeleccionada = i;
                            }
                        }
                        catch
                        {
                            indiceImpreSeleccionada = 0;
                        }

                    }

                }
                if (lstPrinters.Items.Count > 0)
                {
                    try
                    {
                        if (lstPrinters.Items.Count == 1)
                        {
                            lstPrinters.Items[0].Selected = true;
                        }
                        // An index past the last row throws and falls back to row 0.
                        lstPrinters.Items[indiceImpreSeleccionada].Selected = true;
                    }
                    catch
                    {
                        lstPrinters.Items[0].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Método para crear una impresora nueva
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void picNewPrinter_Click(object sender, EventArgs e)
        {
            frmNewPrinter newPrinter = new frmNewPrinter(ctrl, excluirImpresorasNegrasParaExportarFormato);
            newPrinter.ShowDialog();

            if (newPrinter.SalirYGuardar)
            {
                // Guardamos la información modificada
                SalirYGuardar = true;
                pprinter = newPrinter.pprinter;

                // Cerramos la ventana actual
                Close();

                // The flag is read from the creation dialog after this form has been asked to
                // close.
                if (newPrinter.MostrarAvisoFuenteHR == true)
                {

                    string sProgramaAsociado = string.Empty;
                    object[] _attr = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                    if (_attr.Length == 0)
                    {
                        sProgramaAsociado = Assembly.GetEntryAssembly().GetName().Name;
                    }
                    else
                    {
                        sProgramaAsociado = ((AssemblyProductAttribute)_attr[0]).Product;
                    }

                    PrinterList listaImpresoras = new LecturaEscriturArchivoPrintersXML().Load(sProgramaAsociado);

                    if (listaImpresoras != null && listaImpresoras.listPrinters.Count > 0)
                    {
                        // This local list is read from the saved file, not from the field.
                        List<Printer> lstTempFiltroTipo = listaImpresoras.listPrinters.FindAll(p => p.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo);

                        // The font warning appears only when exactly one HermesRT printer exists,
                        // that is, when the new one is the first of its type.
                        if (lstTempFiltroTipo.Count == 1)
                        {
                            frmMensajeUnicoOk _frmAviso = new frmMensajeUnicoOk(
                                ctrl.Traductor("Frm_Message_Title_Warning"),
                                ctrl.Traductor("Frm_New_Printer_WarningFont"),
                                tipo: 3, verBotonOk: true);
                            _frmAviso.ShowDialog();
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Guarda la impresora seleccionada
        /// </summary>
        /// <param name="printer"> recibe la impresora seleccionada</param>
        private void GuardarImpresora(Printer printer)
        {
            string sProgramaAsociado = string.Empty;
            object[] _attr = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (_attr.Length == 0)
            {
                sProgramaAsociado = Assembly.GetEntryAssembly().GetName().Name;
            }
            else
            {
                sProgramaAsociado = ((AssemblyProductAttribute)_attr[0]).Product;
            }

            string ruta = Directory.GetParent(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;

            if (Environment.OSVersion.Version.Major >= 6)//windows Vista y superior
            {
                ruta = Directory.GetParent(ruta).ToString();
            }

            var LEC = new LecturaEscrituraFicheroConfiguacionVersionEscritorio((ruta + "\\" + sProgramaAsociado.ToString()));

            // The ID is stored as text and read back by idImpresoraSeleccionada the next time the
            // dialog opens.
            LEC.setIDImpresoraSeleccionada(printer.ID.ToString());
        }

        /// <summary>
        /// Aceptar la impresora seleccionada 
        /// se comprueba si no hay nada seleccionado se coge por defecto la primera
        /// se comprueba si se ha seleccionado algo y se carga el fichero de impresoras
        /// se comprueba si ha algo algo seleccinado se lanza un mensaje
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void picAccept_Click(object sender, EventArgs e)
        {

            // With no selection, row 0 is taken. The empty-list question below is therefore
            // reached only when there are no rows at all.
            if ((lstPrinters.SelectedItems.ToString() == null || lstPrinters.SelectedItems.Count <= 0) && lstPrinters.Items.Count > 0)
            {
                lstPrinters.SelectedIndices.Add(0);
            }

            if (lstPrinters.SelectedItems.ToString() != string.Empty && lstPrinters.SelectedItems.Count > 0 && lstPrinters.SelectedItems.Count > 0)
            {
                if (lstPrinters.SelectedIndices.Count > 0)
                {
                    // Guardamos la información modificada                    
                    Printer printer = listaImpresoras.listPrinters[lstPrinters.SelectedIndices[0]];
                    GuardarImpresora(printer);
                    pprinter = printer;

                    // Establecemos la impresora en el Control
                    ctrl.machine = printer;


                    // The HermesRT font lists are built lazily, only the first time such a printer
                    // is chosen.
                    if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo && ctrl.PrinterFontsList == null)
                    {
                        ctrl.InicializarListasFuentesHR();
                    }
                    SalirYGuardar = true;
                    // Cerramos la ventana actual
                    Close();
                }
            }
            else
            {
                frmMensajePreguntaSioNo _frmPregunta = new frmMensajePreguntaSioNo(
                    ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Sel_Exist_Printer_empty"));
                _frmPregunta.ShowDialog();

                if (_frmPregunta.RespuestaAfirmativa == true)
                {
                    // This generic printer has no ID and GuardarImpresora is not called, so the
                    // remembered choice is unchanged. HEIGHT is kept as text with a comma decimal
                    // separator.
                    BaseMachine aplink = new BaseMachine();
                    aplink.HEIGHT = "71,8";
                    aplink.WIDTH = "200";
                    aplink.NAME = ctrl.Traductor("Frm_Sel_Exist_Printer_Printer");
                    aplink.TYPE = "Aplink";

                    Printer printer = new Printer();
                    printer.PMAQUINA = aplink;

                    pprinter = printer;

                    ctrl.machine = printer;
                    SalirYGuardar = true;
                    // Cerramos la ventana actual
                    Close();
                }
            }
            // This runs after Close(). FormClosing has already set the flag to true inside that
            // call, so accepting leaves it false. Cancel and Escape leave it true.
            CerradoPorElUsuario = false;
        }

        /// <summary>
        /// Cancelar el panel de seleccionar impresora
        /// SalirYGuardar=false
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void picCancel_Click(object sender, EventArgs e)
        {
            SalirYGuardar = false;
            Close();
        }
      
        /// <summary>
        /// Editar cuando se ha pulsado en el lapiz que carga el panel de la impresora pero con los valores actuales
        /// y su finalidad es  cambiar los valores de la impresora seleccionada
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void picEditPrinter_Click(object sender, EventArgs e)
        {
            if (lstPrinters.SelectedItems.Count > 0)
            {
                Printer item = listaImpresoras.listPrinters[lstPrinters.SelectedIndices[0]];
                frmNewPrinter newPrinter = new frmNewPrinter(ctrl, item, true);
                newPrinter.ShowDialog();

                // SalirYGuardar is set whatever the edit dialog returned, and pprinter is left
                // unchanged.
                SalirYGuardar = true;
                // Cerramos la ventana actual
                Close();
            }
        }

        /// <summary>
        /// Método para eliminar la impresora seleccionada
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void picRemovePrinter_Click(object sender, EventArgs e)
        {
            string sProgramaAsociado = string.Empty;
            object[] _attr = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (_attr.Length == 0)
            {
                sProgramaAsociado = Assembly.GetEntryAssembly().GetName().Name;
            }
            else
            {
                sProgramaAsociado = ((AssemblyProductAttribute)_attr[0]).Product;
            }

            // Deletion needs a selected row. Its index is also the list index.
            if (lstPrinters.SelectedItems.ToString() != string.Empty && lstPrinters.SelectedItems.ToString() != null && lstPrinters.SelectedItems.Count > 0 && lstPrinters.SelectedIndices.Count > 0)
            {

                //Si es nulo, esque no se le ha pasado la lista al instanciar el panel, y no comprobamos nada,
                //directamente borramos la impresora seleccionada.
                if (ImpresorasAbiertas != null)
                {

                    int SelectedIndex = lstPrinters.SelectedIndices[0];
                    Printer item = listaImpresoras.listPrinters[SelectedIndex];

                    //Si el ID de la impresora esta en la lista de impresoras abiertas, no se puede borrar, tiene formatos abiertos asociados.
                    if (ImpresorasAbiertas.Contains(item.ID))
                    {
                        frmMensajeUnicoOk mensajeNoSePuedeBorrarSinCerrarFormatos = new frmMensajeUnicoOk(
                                                            ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Print_No_Delete_Format_Open")
                                                            , tipo: 3, verBotonOk: true);
                        mensajeNoSePuedeBorrarSinCerrarFormatos.ShowDialog();

                        return;
                    }

                    frmMensajePreguntaSioNo _frmPregunta = new frmMensajePreguntaSioNo(
                        ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Sel_Exist_Printer_Delete_Printer"));

                    _frmPregunta.ShowDialog();

                    if (_frmPregunta.RespuestaAfirmativa == true)
                    {
                        LecturaEscriturArchivoPrintersXML fichero = new LecturaEscriturArchivoPrintersXML();
                        // Guardamos la información modificada

                        int posicion = lstPrinters.SelectedIndices[0];

                        // The row index equals the list index. listaImpresoras is the instance the
                        // caller passed in, if any, so the caller sees the removal as well. The
                        // whole list is then written back to the printers file.
                        listaImpresoras.listPrinters.RemoveAt(posicion);
                        fichero.setListaDeImpresoras(listaImpresoras.listPrinters);
                        fichero.Save(sProgramaAsociado);

                    }

                    // Reloading reads the saved selection again. If the deleted printer was the
                    // saved one, no ID matches and row 0 is selected.
                    CargarImpresoras();
                }
                else  //Se borra la impresora directamente, sin comprobar los ID de impresoras abiertas.
                {
                    frmMensajePreguntaSioNo _frmPregunta = new frmMensajePreguntaSioNo(
                        ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Sel_Exist_Printer_Delete_Printer"));

                    _frmPregunta.ShowDialog();

                    if (_frmPregunta.RespuestaAfirmativa == true)
                    {
                        LecturaEscriturArchivoPrintersXML fichero = new LecturaEscriturArchivoPrintersXML();
                        // Guardamos la información modificada

                        int posicion = lstPrinters.SelectedIndices[0];

                        listaImpresoras.listPrinters.RemoveAt(posicion);
                        fichero.setListaDeImpresoras(listaImpresoras.listPrinters);
                        fichero.Save(sProgramaAsociado);

                    }

                    CargarImpresoras();
                }
            }
        }

        /// <summary>
        /// Cuando se hace un doble click en la lista de impresoras muestra la impresora y se cierra el panel 
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void lstPrinters_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a single selected row is accepted. Accepting goes through the same path as the
            // button.
            if (lstPrinters.SelectedIndices.Count == 1)
            {
                picAccept_Click(sender, new EventArgs());
            }
        }

      /// <summary>
      /// Marca que la ventana se ha cerrado por el usuario
      /// </summary>
      /// <param name="sender">Sender.</param>
      /// <param name="e">E.</param>
        private void frmSelectExistingPrinter_FormClosing(object sender, FormClosingEventArgs e)
        {
            CerradoPorElUsuario = true;
        }


        /// <summary>
        /// Evento para volver al panel anterior al pulsar la tecla ESC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSelectExistingPrinter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // picCancel_Click ignores its arguments, so passing nulls is allowed.
                picCancel_Click(null, null);
            }
        }

        /// <summary>
        /// Método para delinear el formulario al darle estilo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstPrinters_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // OwnerDraw is on, so the headers must be handed back to default drawing.
            e.DrawDefault = true;
        }

        /// Método para delinear el formulario al darle estilo
        private void lstPrinters_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            Font font = new Font(lstPrinters.Font, FontStyle.Bold);//Nueva fuente
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;

            if ((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected)
            {
                // The 4-pixel shift applies to both the fill and the text of this sub-item.
                e.Graphics.TranslateTransform(4, 0);
                // This is the same blue as the title label, used for selected rows only.
                SolidBrush backBrush = new SolidBrush(Color.FromArgb(0, 32, 91));//Color azul corporativo
                Pen borderPen = new Pen(backBrush);
                e.Graphics.FillRectangle(backBrush, e.Bounds);

                SolidBrush fontBrush = new SolidBrush(Color.White);//Color textos de la fila

                e.Graphics.DrawString(e.SubItem.Text, font, fontBrush, e.Bounds, stringFormat);
                fontBrush.Dispose();
                borderPen.Dispose();
                backBrush.Dispose();
            }
            else
            {
                // Unselected rows, including the grey "off" rows, use default drawing so their
                // item colours show.
                e.DrawDefault = true;
            }
            font.Dispose();
            stringFormat.Dispose();
        }

        /// <summary>
        /// Cuando se seleccionado algo en la lista comprobamos que no tenga asignada ningún tag con 'off'
        /// </summary>
        /// <param name="sender"> Recibe la propia lista</param>
        /// <param name="e">Cuando se selecciona algo</param>
        private void lstPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Rows tagged "off" cannot stay selected. The clicked row gets its grey and red
            // colours back, then every "on" row is selected and every "off" row is deselected.
            // SelectedIndices[0] then points at the first "on" row.
            if (sender is ListView && ((ListView)sender).SelectedItems.Count > 0 && ((ListView)sender).SelectedItems[0].Tag != null)
            {
                var tag = ((ListView)sender).SelectedItems[0].Tag.ToString();
                if (tag == "off")
                {
                    ((ListView)sender).SelectedItems[0].BackColor = Color.LightGray;
                    ((ListView)sender).SelectedItems[0].ForeColor = Color.Red;
                    ((ListView)sender).SelectedItems[0].Tag = "off";
                    for (int x = 0; x < ((ListView)sender).SelectedItems[0].SubItems.Count; x++)
                    {
                        ((ListView)sender).SelectedItems[0].SubItems[x].BackColor = Color.LightGray;
                        ((ListView)sender).SelectedItems[0].SubItems[x].ForeColor = Color.Red;
                    }
                    for (int i = 0; i < lstPrinters.Items.Count; i++)
                    {
                        if (lstPrinters.Items[i].Tag != null)
                        {
                            if (lstPrinters.Items[i].Tag.ToString().Equals("on"))
                            {
                                lstPrinters.Items[i].Selected = true;
                            }
                            else
                            {
                                lstPrinters.Items[i].Selected = false;
                            }
                        }
                    }

                }
            }
        }

        private void pnlTitleSelectPrinterTop_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
