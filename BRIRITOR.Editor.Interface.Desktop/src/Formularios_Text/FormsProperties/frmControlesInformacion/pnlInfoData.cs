/*
 * Lets the user edit a date text object: its name, a date format, a signed offset with a unit from
 * minutes to years, and a language, with a live preview of the current moment shifted and
 * formatted. The constructor copies the object's stored values into the controls. After that, the
 * TextChanged and SelectedIndexChanged handlers funnel into ComprobarFormato, which renders the
 * preview differently for Aplink and TJX printers and then calls cambiarEjemploFechaFinal and
 * PonerValoresEnLasPropiedades. PonerValoresEnLasPropiedades copies the controls back into the
 * public p* properties, where unit codes "1" to "5" stand for minute, hour, day, month and year.
 * The offset can also be picked from a calendar or read from a column of the selected row of an
 * external data source. The cultura field is shared by all preview rendering and is replaced
 * whenever a language with a known cultural reference is chosen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core.Control.FCPictureBox;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.frmControlesInformacion
{
    /// <summary>
    /// Panel de Informacion para Fecha
    /// </summary>
    public partial class pnlInfoData : UserControl
    {
        #region Propiedades
        /// <summary>
        /// Output values refreshed from the controls by PonerValoresEnLasPropiedades; the name is
        /// copied from txtValueName as typed.
        /// </summary>
        public string pNombreFecha { get; set; }
        public string pFormatoFecha { get; set; }
        /// <summary>
        /// Holds the cultural reference looked up from the selected language display name, not the
        /// display name itself.
        /// </summary>
        public string pIdiomaFecha { get; set; }
        /// <summary>
        /// Parsed from the offset box; empty or non-numeric text yields 0.
        /// </summary>
        public int poffsetCaducidad { get; set; }
        /// <summary>
        /// One of the codes "1" to "5" for minute, hour, day, month and year; it keeps its previous
        /// value when the combo text matches no unit.
        /// </summary>
        public string pUnidadCaducidad { get; set; }
        /// <summary>
        /// Name of the data source column the offset was imported from, emptied when the link is
        /// undone or the user types in the offset box.
        /// </summary>
        public string pNombreExternalDatasourcesOffset { get; set; }
        /// <summary>
        /// Copy of the preview text at the moment the properties were last refreshed.
        /// </summary>
        public string pText { get; set; }

        #endregion Propiedades

        #region Variables Interiores
        /// <summary>
        /// Created anew on every calendar icon click, with the previous instance disposed first;
        /// null until the first click.
        /// </summary>
        private MonthCalendar calendario;
        /// <summary>
        /// Column menu for the external data source, rebuilt on each icon click with the previous
        /// menu disposed; the Dispose override also releases it.
        /// </summary>
        private System.Windows.Forms.ContextMenu mnuColumnas;
        /// <summary>
        /// Owner that supplies translations through Traductor, the machine type, the date parsing
        /// helpers and the external data set with its selected sheet and row; it is stored before
        /// any helper in the constructor runs.
        /// </summary>
        ctrlPrincipal ctrl;
        List<string> idiomasDisponibles;
        /// <summary>
        /// Culture used for every preview; it starts as the current culture and is replaced in
        /// cmbValueLanguage_SelectedIndexChanged.
        /// </summary>
        System.Globalization.CultureInfo cultura = System.Globalization.CultureInfo.CurrentCulture;
        /// <summary>
        /// Set when an offset is imported from a data source column and cleared when the link is
        /// undone from the icon.
        /// </summary>
        public bool pEsternalDatasources = false;
        /// <summary>
        /// The edited object; the casts in this class assume it implements iDateTimeObject, and is
        /// a TextDateTimeAplink where that type is used, otherwise they raise InvalidCastException.
        /// </summary>
        private TextObject obj;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor del panel para Fecha
        /// </summary>
        /// <param name="objeto"></param>
        /// <param name="ctrl"></param>
        public pnlInfoData(TextObject objeto, ctrlPrincipal ctrl)
        {
            // InitializeComponent wires the event handlers, so every later assignment to a
            // control's Text or SelectedIndex in this constructor can already run those handlers.
            InitializeComponent();

            this.ctrl = ctrl;

            obj = objeto;

            // The unit and language combos are filled before iniciarValoresFecha because it
            // selects their entries by IndexOf on the translated texts; an entry missing at that
            // point would leave the selection at -1.
            EsconderInfSiESAplink();
            LlenarcmbValueUnit();
            CargarIdiomasDisponiblesParaFecha();
            iniciarValoresFecha();
            // ConfigurarIdioma only retitles labels, so its place in the sequence does not affect
            // the values.
            ConfigurarIdioma();
            // Renders the preview once more now that format, offset, unit and culture are all in
            // place.
            cambiarEjemploFechaFinal();

            // The link icon is hidden only when the object has no data source link and the owner
            // has no data source name; every other case shows it.
            if (objeto.EsDeExternalDatasource == false && ctrl.nombreDatasources == string.Empty)
            {
                this.picExternalDataSource.Visible = false;
            }
            else
            {
                this.picExternalDataSource.Visible = true;
            }
        }

        /// <summary>
        /// Muestra el icono de formatos en el caso de usar la maquina APLINK
        /// </summary>
        private void EsconderInfSiESAplink()
        {
            // The machine type is compared upper-cased, so "aplink" or "Aplink" also match; the
            // method only makes the icon visible and never hides it.
            if (ctrl.machine.PMAQUINA.TYPE.ToUpper().Equals("APLINK"))
            {
                picFormatos.Visible = true;
            }
        }

        /// <summary>
        /// Configura el idioma a los labels del panel de Fecha
        /// </summary>
        private void ConfigurarIdioma()
        {
            // Each label text comes from the owner's translator by key.
            lblName.Text = ctrl.Traductor("Frm_Prop_Data_NameDate");
            lblFormat.Text = ctrl.Traductor("Frm_Prop_Data_Format_date");
            lblUnit.Text = ctrl.Traductor("Frm_Prop_Data_Unit");
            lblOffset.Text = ctrl.Traductor("Frm_Prop_Data_Offset");
            lblLanguage.Text = ctrl.Traductor("Frm_Prop_Data_Language");
            lblDesplazamientoFecha.Text = ctrl.Traductor("Frm_Prop_Data_desplazamientoFecha");
            lblVistaPrevia.Text = ctrl.Traductor("Frm_Prop_Data_vistapreviaFecha");
        }

        /// <summary>
        /// Añade las unidades traducidas al combo de unidades
        /// </summary>
        private void LlenarcmbValueUnit()
        {
            // Items are added in the fixed order minute, hour, day, month, year, so indexes 0 to 4
            // correspond to the unit codes "1" to "5"; ComprobarFormato and picVerCalendar_Click
            // switch on these indexes.
            cmbValueUnit.Items.Clear();
            cmbValueUnit.Items.Add(ctrl.Traductor("Frm_Prop_Data_Desk_Minute"));
            cmbValueUnit.Items.Add(ctrl.Traductor("Frm_Prop_Data_Desk_Hour"));
            cmbValueUnit.Items.Add(ctrl.Traductor("Frm_Prop_Data_Desk_Day"));
            cmbValueUnit.Items.Add(ctrl.Traductor("Frm_Prop_Data_Desk_Month"));
            cmbValueUnit.Items.Add(ctrl.Traductor("Frm_Prop_Data_Desk_Year"));
        }

        /// <summary>
        /// Inicia los datos de Fecha y los pone en el panel de propiedades
        /// </summary>
        private void iniciarValoresFecha()
        {
            // A null or empty name falls back to "Date".
            if (obj.Name != null && obj.Name != string.Empty)
            {
                txtValueName.Text = obj.Name;
            }
            else
            {
                txtValueName.Text = "Date";
            }

            // A stored format is shown and previewed as is; otherwise "dd/MM/yyyy" is shown and
            // cambiarEjemploFecha(null) writes that default into the object, which gives
            // cambiarEjemploFechaFinal a non-null FormatoFecha.
            if (((iDateTimeObject)obj).FormatoFecha != null && ((iDateTimeObject)obj).FormatoFecha != string.Empty)
            {
                txtValueFormat.Text = ((iDateTimeObject)obj).FormatoFecha;
                cambiarEjemploFecha(((iDateTimeObject)obj).FormatoFecha);
            }
            else
            {
                txtValueFormat.Text = "dd/MM/yyyy";
                cambiarEjemploFecha(null);
            }

            if (((iDateTimeObject)obj).UnidadCaducidad != null && ((iDateTimeObject)obj).UnidadCaducidad != string.Empty)
            {
                // Stored unit codes select the matching translated entry; for example a stored "3"
                // selects the Day entry at index 2, while an unknown code leaves the current
                // selection unchanged.
                switch (((iDateTimeObject)obj).UnidadCaducidad)
                {
                    case "1":
                        cmbValueUnit.SelectedIndex = cmbValueUnit.Items.IndexOf(ctrl.Traductor("Frm_Prop_Data_Desk_Minute"));
                        break;

                    case "2":
                        cmbValueUnit.SelectedIndex = cmbValueUnit.Items.IndexOf(ctrl.Traductor("Frm_Prop_Data_Desk_Hour"));
                        break;

                    case "3":
                        cmbValueUnit.SelectedIndex = cmbValueUnit.Items.IndexOf(ctrl.Traductor("Frm_Prop_Data_Desk_Day"));
                        break;

                    case "4":
                        cmbValueUnit.SelectedIndex = cmbValueUnit.Items.IndexOf(ctrl.Traductor("Frm_Prop_Data_Desk_Month"));
                        break;

                    case "5":
                        cmbValueUnit.SelectedIndex = cmbValueUnit.Items.IndexOf(ctrl.Traductor("Frm_Prop_Data_Desk_Year"));
                        break;
                }
            }
            else
            {
                // With no stored unit the offset defaults to days.
                cmbValueUnit.SelectedIndex = cmbValueUnit.Items.IndexOf(ctrl.Traductor("Frm_Prop_Data_Desk_Day"));
            }

            // The stored integer offset is shown as text, for example -2 becomes "-2".
            txtValueOffset.Text = ((iDateTimeObject)obj).offsetCaducidad.ToString();

            if (((iDateTimeObject)obj).IdiomaFecha != null && ((iDateTimeObject)obj).IdiomaFecha != string.Empty)
            {
                // The stored language is an ISO value that IdiomaFromIso turns into a display
                // name; if that name is not in the combo, IndexOf gives -1 and the selection is
                // cleared.
                string idiomaSeleccionado = ctrlPrincipal.IdiomaFromIso(((iDateTimeObject)obj).IdiomaFecha);
                cmbValueLanguage.SelectedIndex = cmbValueLanguage.Items.IndexOf(idiomaSeleccionado);
            }
            else
            {
                // With no stored language the first supported entry is chosen, which requires the
                // combo to hold at least one entry.
                cmbValueLanguage.SelectedIndex = 0;
            }

            // A linked object starts with the icon in its "off" state, meaning the next click
            // undoes the link, and keeps the linked column name.
            if (obj.EsDeExternalDatasource == true)
            {
                this.pNombreExternalDatasourcesOffset = ((TextDateTimeAplink)obj).NombreDelCampooffsetCaducidadExternalDatasoruce;
                picExternalDataSource.Tag = "off";
                picExternalDataSource.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ExternalVariablesDeshacer;
            }

            // Copies the initial control values into the output properties so they hold valid
            // values even if the user changes nothing.
            PonerValoresEnLasPropiedades();
        }

        /// <summary>
        /// Cambia el ejemplo para probar un formato de fecha en especial
        /// o cualquier otro cambio que afecte directamente al formato de fecha.
        /// 
        /// </summary>
        /// <param name="formato">Ej: dd/MM/yyyy</param>
        private void cambiarEjemploFecha(string formato = null)
        {
            DateTime fechaActual = default(DateTime);
            fechaActual = DateTime.Now;

            // Only this null check reads the parameter: a null argument writes the default format
            // into the object, and the rendering below takes its format from the object or the
            // text box.
            if (formato == null)
            {
                ((iDateTimeObject)obj).FormatoFecha = "dd/MM/yyyy";
            }

            // Laser machines render the object's format with ParseDate and the shared culture,
            // with no offset applied.
            if (ctrl.machine.PMAQUINA.TYPE.ToString().ToLower().Equals("laser"))
            {
                lblEjemploFechaFinal.Text = ctrl.ParseDate(fechaActual, ((iDateTimeObject)obj).FormatoFecha, cultura);
            }
            else
            {
                // For the "j" and "jj" formats the preview comes from SumarAUnaFechaYDarFormato
                // with the stored offset and unit, using a culture built from the object's
                // language instead of the shared field.
                if (((iDateTimeObject)obj).FormatoFecha.Equals("j"))
                {
                    System.Globalization.CultureInfo cultura = new System.Globalization.CultureInfo(((TextDateTimeAplink)obj).IdiomaFecha, false);
                    lblEjemploFechaFinal.Text = ctrl.SumarAUnaFechaYDarFormato(fechaActual, ((iDateTimeObject)obj).FormatoFecha, ((iDateTimeObject)obj).offsetCaducidad, ((iDateTimeObject)obj).UnidadCaducidad, cultura);
                }
                else if (((iDateTimeObject)obj).FormatoFecha.Equals("jj"))
                {
                    System.Globalization.CultureInfo cultura = new System.Globalization.CultureInfo(((TextDateTimeAplink)obj).IdiomaFecha, false);
                    lblEjemploFechaFinal.Text = ctrl.SumarAUnaFechaYDarFormato(fechaActual, ((iDateTimeObject)obj).FormatoFecha, ((iDateTimeObject)obj).offsetCaducidad, ((iDateTimeObject)obj).UnidadCaducidad, cultura);
                }
                else
                {
                    // All other formats go through ParsePieceDate with the text box content.
                    lblEjemploFechaFinal.Text = ctrl.ParsePieceDate(fechaActual, txtValueFormat.Text, cultura);
                }
            }
        }

        /// <summary>
        /// Cambia el ejemplo para probar un formato de fecha en especial
        /// o cualquier otro cambio que afecte directamente al formato de fecha.
        /// 
        /// </summary>
        private void cambiarEjemploFechaFinal()
        {

            // Reads the object's format, so FormatoFecha must be non-null here; the constructor
            // ensures that through iniciarValoresFecha.
            string formatoPrueba = ((iDateTimeObject)obj).FormatoFecha;

            // For "j" and "jj" only the colour changes; the preview text set by the caller stays.
            if (formatoPrueba.Equals("j") || formatoPrueba.Equals("jj"))
            {
                lblEjemploFechaFinal.ForeColor = System.Drawing.Color.FromArgb(10, 94, 124);
            }
            else
            {
                // A format equal to the translated custom formula entry is rejected: the format is
                // cleared in both the box and the object and an error is shown in red; clearing
                // the box raises its TextChanged handler, which runs ComprobarFormato again.
                if (formatoPrueba.Equals(ctrl.Traductor("Frm_Prop_Bcode_Custom_Formula")))
                {
                    txtValueFormat.Focus();
                    txtValueFormat.Text = string.Empty;
                    ((iDateTimeObject)obj).FormatoFecha = string.Empty;

                    lblEjemploFechaFinal.Text = ctrl.Traductor("Frm_Prop_Data_info_error_Date_Format");
                    lblEjemploFechaFinal.ForeColor = System.Drawing.Color.Red;
                    return;
                }

                string unidad = cmbValueUnit.Text;
                // An empty offset box is filled with "0", which raises the box's TextChanged
                // handler and therefore ComprobarFormato.
                if (txtValueOffset.Text == string.Empty || txtValueOffset.Text == null)
                {
                    txtValueOffset.Text = "0";
                }
                int n_offset = 0;

                // A non-numeric offset is ignored and treated as 0.
                try
                {
                    n_offset = Int32.Parse(txtValueOffset.Text);
                }
                catch
                {
                }

                DateTime fechaActual = default(DateTime);
                fechaActual = DateTime.Now;

                // A zero offset renders the current moment: laser uses ParseDate, TJX renders both
                // "dddd" and "ddddd" as "ddddd" with ParsePieceDate, and other machines pass the
                // text box format to ParsePieceDate.
                if (n_offset == 0)
                {
                    if (ctrl.machine.PMAQUINA.TYPE.ToString().ToLower().Equals("laser"))
                    {
                        lblEjemploFechaFinal.Text = ctrl.ParseDate(fechaActual, txtValueFormat.Text, cultura);
                    }
                    else if (ctrl.machine.PRINTER_TYPE == BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.TJX)
                    {
                        if (txtValueFormat.Text == "ddddd" || txtValueFormat.Text == "dddd")
                        {
                            lblEjemploFechaFinal.Text = ctrl.ParsePieceDate(fechaActual, "ddddd", cultura);
                        }
                        else
                        {
                            lblEjemploFechaFinal.Text = ctrl.ParsePieceDate(fechaActual, txtValueFormat.Text, cultura);
                        }
                    }
                    else
                    {
                        lblEjemploFechaFinal.Text = ctrl.ParsePieceDate(fechaActual, txtValueFormat.Text, cultura);
                    }
                }
                else
                {
                    // The unit is matched by its translated combo text; for example an offset of 7
                    // with Day selected previews the moment seven days from now, and 2 with Month
                    // shifts by two calendar months through AddMonths.
                    if (unidad.Equals(ctrl.Traductor("Frm_Prop_Data_Desk_Minute")))
                    {
                        fechaActual = fechaActual.AddMinutes(n_offset);
                    }
                    if (unidad.Equals(ctrl.Traductor("Frm_Prop_Data_Desk_Hour")))
                    {
                        fechaActual = fechaActual.AddHours(n_offset);
                    }
                    if (unidad.Equals(ctrl.Traductor("Frm_Prop_Data_Desk_Day")))
                    {
                        fechaActual = fechaActual.AddDays(n_offset);
                    }
                    else if (unidad.Equals(ctrl.Traductor("Frm_Prop_Data_Desk_Month")))
                    {
                        fechaActual = fechaActual.AddMonths(n_offset);
                    }
                    else if (unidad.Equals(ctrl.Traductor("Frm_Prop_Data_Desk_Year")))
                    {
                        fechaActual = fechaActual.AddYears(n_offset);
                    }

                    // After the shift, laser machines render with ParseDate and every other
                    // machine, TJX included, with ParsePieceDate.
                    if (ctrl.machine.PMAQUINA.TYPE.ToString().ToLower().Equals("laser"))
                    {
                        lblEjemploFechaFinal.Text = ctrl.ParseDate(fechaActual, txtValueFormat.Text, cultura);
                    }
                    else
                    {
                        lblEjemploFechaFinal.Text = ctrl.ParsePieceDate(fechaActual, txtValueFormat.Text, cultura);
                    }
                }
            }
        }

        /// <summary>
        /// Cuando el usuario cambie los textbox de la fecha, cambiamos las propiedades automaticamente
        /// </summary>
        public void PonerValoresEnLasPropiedades()
        {
            // Copies the controls into the output properties in one pass; it is called after each
            // preview refresh.
            pNombreFecha = txtValueName.Text;
            pFormatoFecha = txtValueFormat.Text;
            pIdiomaFecha = ctrlPrincipal.ListaDeReferenciasCulturales(cmbValueLanguage.Text);

            // A non-numeric offset leaves 0 instead of throwing, and an empty box also gives 0.
            if ((txtValueOffset != null) && (txtValueOffset.Text != string.Empty))
            {
                poffsetCaducidad = 0;
                try
                {
                    poffsetCaducidad = Int32.Parse(txtValueOffset.Text);
                }
                catch
                { }
            }
            else
            {
                poffsetCaducidad = Int32.Parse("0");
            }

            // Each translated unit maps to its code, minute "1" through year "5"; if the combo
            // text matches none, for example with no selection, pUnidadCaducidad keeps its
            // previous value.
            if (cmbValueUnit.Text.Equals(ctrl.Traductor("Frm_Prop_Data_Desk_Minute")))
            {
                pUnidadCaducidad = "1";
            }
            if (cmbValueUnit.Text.Equals(ctrl.Traductor("Frm_Prop_Data_Desk_Hour")))
            {
                pUnidadCaducidad = "2";
            }
            if (cmbValueUnit.Text.Equals(ctrl.Traductor("Frm_Prop_Data_Desk_Day")))
            {
                pUnidadCaducidad = "3";
            }
            else if (cmbValueUnit.Text.Equals(ctrl.Traductor("Frm_Prop_Data_Desk_Month")))
            {
                pUnidadCaducidad = "4";
            }
            else if (cmbValueUnit.Text.Equals(ctrl.Traductor("Frm_Prop_Data_Desk_Year")))
            {
                pUnidadCaducidad = "5";
            }

            // pText takes the preview text as it stands, so this method must run after the preview
            // has been refreshed, as ComprobarFormato and cmbValueLanguage_SelectedIndexChanged
            // do.
            pText = lblEjemploFechaFinal.Text;
        }

        /// <summary>
        /// Comprueba si un ididoma lo soportamos o no
        /// </summary>
        /// <param name="idioma"></param>
        /// <returns></returns>
        private bool IdiomaSoportado(string idioma)
        {
            bool soportado = false;

            // A name is accepted when it contains one of eight language names (English, Spanish,
            // French, Greek, Italian, Japanese, Russian or Portuguese) as a case-sensitive
            // substring; anything else returns false.
            if (idioma.Contains("English"))
            {
                return true;
            }
            else if (idioma.Contains("Spanish"))
            {
                return true;
            }
            else if (idioma.Contains("French"))
            {
                return true;
            }
            else if (idioma.Contains("Greek"))
            {
                return true;
            }
            else if (idioma.Contains("Italian"))
            {
                return true;
            }
            else if (idioma.Contains("Japanese"))
            {
                return true;
            }
            else if (idioma.Contains("Russian"))
            {
                return true;
            }
            else if (idioma.Contains("Portuguese"))
            {
                return true;
            }
            return soportado;
        }

        /// <summary>
        /// Carga los idiomas disponibles
        /// </summary>
        private void CargarIdiomasDisponiblesParaFecha()
        {
            // Only entries passing IdiomaSoportado are added, in the order the owner returns them;
            // an entry containing "Spanish" is kept while one containing only "German" is skipped.
            // Items are appended without clearing, so this runs once, from the constructor.
            idiomasDisponibles = ctrl.ListaDeTodosLosIdiomasDisponibles();
            if (idiomasDisponibles.Count > 0)
            {
                for (int i = 0; i < idiomasDisponibles.Count; i++)
                {
                    if (IdiomaSoportado(idiomasDisponibles[i]))
                    {
                        cmbValueLanguage.Items.Add(idiomasDisponibles[i].ToString());
                    }
                }
            }
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Abre un pop-up de informacion de formatos de fechas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picFormatos_Click(object sender, EventArgs e)
        {
            // Aplink and TJX printers each get their own formats dialog, shown modally and
            // disposed after it closes; other types show nothing, and any exception while building
            // or showing the dialog is swallowed.
            try
            {
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)
                {
                    frmFormatoFechas msgData = new frmFormatoFechas(ctrl.Traductor("Frm_Prop_Data_info_title"), ctrl.Traductor("Frm_Prop_Data_Info_Dates"), ctrl.Traductor("Frm_Prop_Data_Info_CustomDates"), 2, true, false, "", 0);
                    msgData.ShowInTaskbar = false;
                    msgData.ShowDialog();
                    msgData.Dispose();
                }
                else if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                {
                    frmFormatoFechasTJX msgData = new frmFormatoFechasTJX(ctrl.Traductor("Frm_Prop_Data_info_title"), ctrl.Traductor("frm_Information_Date_TJX"), string.Empty, 2, true, false, "", 0);
                    msgData.ShowInTaskbar = false;
                    msgData.ShowDialog();
                    msgData.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Comprueba el formato de la fecha y actualiza la vista previa
        /// </summary>
        private void ComprobarFormato()
        {
            // Only Aplink and TJX printers get a live preview here; other types leave the preview
            // untouched.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)
            {
                DateTime fecha_actual = DateTime.Now;

                try
                {
                    if (txtValueFormat.Text != string.Empty)
                    {
                        // The unit index selects the English unit word passed with the offset to
                        // SumarAUnaFechaYDarFormato, and the typed format is stored in the object;
                        // Convert.ToInt32 throws on an empty or non-numeric offset, which lands in
                        // the catch below. With no unit selected (index -1) no case runs and the
                        // object keeps its previous format.
                        switch (cmbValueUnit.SelectedIndex)
                        {
                            case 0://minute
                                lblEjemploFechaFinal.Text = ctrl.SumarAUnaFechaYDarFormato(fecha_actual, txtValueFormat.Text, Convert.ToInt32(txtValueOffset.Text), "minute", cultura);
                                ((iDateTimeObject)obj).FormatoFecha = txtValueFormat.Text;
                                break;
                            case 1://hour
                                lblEjemploFechaFinal.Text = ctrl.SumarAUnaFechaYDarFormato(fecha_actual, txtValueFormat.Text, Convert.ToInt32(txtValueOffset.Text), "hour", cultura);
                                ((iDateTimeObject)obj).FormatoFecha = txtValueFormat.Text;
                                break;
                            case 2://day
                                lblEjemploFechaFinal.Text = ctrl.SumarAUnaFechaYDarFormato(fecha_actual, txtValueFormat.Text, Convert.ToInt32(txtValueOffset.Text), "day", cultura);
                                ((iDateTimeObject)obj).FormatoFecha = txtValueFormat.Text;
                                break;
                            case 3://month
                                lblEjemploFechaFinal.Text = ctrl.SumarAUnaFechaYDarFormato(fecha_actual, txtValueFormat.Text, Convert.ToInt32(txtValueOffset.Text), "month", cultura);
                                ((iDateTimeObject)obj).FormatoFecha = txtValueFormat.Text;
                                break;
                            case 4://year
                                lblEjemploFechaFinal.Text = ctrl.SumarAUnaFechaYDarFormato(fecha_actual, txtValueFormat.Text, Convert.ToInt32(txtValueOffset.Text), "year", cultura);
                                ((iDateTimeObject)obj).FormatoFecha = txtValueFormat.Text;
                                break;
                        }

                        // "j" and "jj" keep the offset preview and refresh through
                        // cambiarEjemploFechaFinal; other formats are first rendered with
                        // ParseDate without offset, then cambiarEjemploFechaFinal recomputes them
                        // with offset and unit, and the output properties are refreshed last.
                        if (((iDateTimeObject)obj).FormatoFecha.Equals("j") || ((iDateTimeObject)obj).FormatoFecha.Equals("jj"))
                        {
                            txtValueFormat.Text = txtValueFormat.Text;
                            cambiarEjemploFechaFinal();
                            PonerValoresEnLasPropiedades();
                        }
                        else
                        {
                            lblEjemploFechaFinal.Text = ctrl.ParseDate(fecha_actual, ((iDateTimeObject)obj).FormatoFecha, cultura);
                            txtValueFormat.Text = txtValueFormat.Text;
                            cambiarEjemploFechaFinal();
                            PonerValoresEnLasPropiedades();
                        }
                    }
                    else
                    {
                        // An empty format shows the translated error in red.
                        lblEjemploFechaFinal.Text = ctrl.Traductor("Frm_Prop_Data_info_error_Date_Format");
                        lblEjemploFechaFinal.ForeColor = System.Drawing.Color.Red;
                    }
                }
                catch
                {
                    lblEjemploFechaFinal.Text = ctrl.Traductor("Frm_Prop_Data_info_error_Date_Format");
                    lblEjemploFechaFinal.ForeColor = System.Drawing.Color.Red;
                }

                // A preview identical to the typed format string is flagged in red.
                if (lblEjemploFechaFinal.Text.Equals(txtValueFormat.Text))
                {
                    lblEjemploFechaFinal.ForeColor = System.Drawing.Color.Red;
                }
            }
            else if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
            {
                if (txtValueFormat.Text != string.Empty)
                {
                    DateTime hoy = DateTime.Now;

                    // The typed format goes through crearFormatoFechasTJX, which also sets the
                    // preview colour to black, so the red check below does not block the refresh
                    // after an earlier error.
                    string formatoFinalTJX = crearFormatoFechasTJX(txtValueFormat.Text);

                    if (formatoFinalTJX != string.Empty)
                    {
                        if (lblEjemploFechaFinal.ForeColor != System.Drawing.Color.Red)
                        {
                            // Rendered first with ParseDate and the converted format; for formats
                            // other than "j", "jj" and the custom formula entry,
                            // cambiarEjemploFechaFinal then replaces this text with the
                            // machine-specific preview that includes the offset.
                            lblEjemploFechaFinal.Text = ctrl.ParseDate(hoy, formatoFinalTJX, cultura);
                            cambiarEjemploFechaFinal();
                            PonerValoresEnLasPropiedades();
                            lblEjemploFechaFinal.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    else
                    {
                        lblEjemploFechaFinal.Text = ctrl.Traductor("Frm_Prop_Data_info_error_Date_Format");
                        lblEjemploFechaFinal.ForeColor = System.Drawing.Color.Red;
                    }
                }
                else
                {
                    // An empty format clears the preview without an error colour.
                    lblEjemploFechaFinal.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Evento para el cambio del formato de fecha
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtValueFormat_TextChanged(object sender, EventArgs e)
        {
            // Resetting the colour first removes any red error state left from an earlier check
            // before the new format is evaluated.
            Color newColor = Color.FromArgb(10, 94, 124);
            lblEjemploFechaFinal.ForeColor = newColor;
            ComprobarFormato();
        }

        /// <summary>
        /// Evento para desactivar el punto en el txt de offset
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtValueOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The owner's helper decides whether the key is rejected by returning the value for
            // Handled.
            bool res = ctrl.txtSinDecimalesYPermiteSigno_KeyPress(sender, e);
            e.Handled = res;

            // Any key press, accepted or not, breaks the link to a data source column; assignments
            // to the text from code do not raise KeyPress and so keep the link.
            this.obj.EsDeExternalDatasource = false;
            this.pNombreExternalDatasourcesOffset = string.Empty;
        }

        /// <summary>
        /// Evento para el cambio de valor del off set
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtValueOffset_TextChanged(object sender, EventArgs e)
        {
            if (txtValueOffset.Text != string.Empty)
            {
                // TrimStart removes leading minus signs before the check, so "-5" passes while
                // "3-2" empties the box; emptying raises this handler again with empty text, which
                // does nothing.
                if (txtValueOffset.Text.TrimStart('-').Contains("-"))
                {
                    txtValueOffset.Text = string.Empty;
                }
                else
                {
                    ComprobarFormato();
                }
            }
        }

        /// <summary>
        /// Evento para seleccionarlas diferentes unidades para el offset
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbValueUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A unit change recomputes the preview with the new unit.
            ComprobarFormato();
        }

        /// <summary>
        /// Evento para seleccionar los diferentes idiomas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbValueLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The display name is turned into a cultural reference; when one is found the shared
            // culture is replaced and the preview and properties refreshed, and ComprobarFormato
            // runs in every case.
            string referenciaCultural = ctrlPrincipal.ListaDeReferenciasCulturales(cmbValueLanguage.Text);
            if (referenciaCultural != string.Empty)
            {
                cultura = new System.Globalization.CultureInfo(referenciaCultural);
                cambiarEjemploFechaFinal();
                PonerValoresEnLasPropiedades();
            }

            ComprobarFormato();
        }

        /// <summary>
        /// Evento para seleccionar una fecha del calendario, saldra en el panel del offset
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calendario_DateSelected(object sender, DateRangeEventArgs e)
        {
            // The offset is the whole-day difference between the chosen day and today at midnight:
            // the day three days ahead gives 3, yesterday gives -1.
            DateTime fecha = e.Start.Date;
            DateTime diaActual = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

            int r = (fecha - diaActual).Days;
            txtValueOffset.Text = r.ToString();
            // Index 2 is the Day entry, matching the day count just written; both assignments
            // raise their change handlers and refresh the preview.
            cmbValueUnit.SelectedIndex = 2;

            calendario.Visible = false;
        }

        /// <summary>
        /// Esconde el calendario par no ocuparnos tanto de la interfaz
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calendario_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the calendar with the mouse hides it without changing the offset; it stays
            // among the controls until the next click disposes it.
            calendario.Visible = false;
        }

        /// <summary>
        /// Evento para coger el offset desde una columna del datasource externo, o deshacerlo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picExternalDataSource_Click(object sender, EventArgs e)
        {
            // The Tag holds "off" while the offset is linked to a column; a click in that state
            // undoes the link, restores the link image and clears the column name and flag, but
            // leaves the offset already in the box.
            if (picExternalDataSource.Tag.Equals("off"))
            {
                picExternalDataSource.Tag = "on";
                picExternalDataSource.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ExternalVariables;
                this.pNombreExternalDatasourcesOffset = string.Empty;
                this.pEsternalDatasources = false;
                return;
            }

            // The menu is offered only when the owner has a data set, a non-empty selected sheet
            // name and a table of that name; otherwise the click does nothing.
            if (ctrl.dtsExternalDatasources != null &&
                ctrl.hojaSeleccionada != string.Empty &&
                ctrl.dtsExternalDatasources.Tables.Contains(ctrl.hojaSeleccionada))
            {
                // The previous menu is disposed before a new one replaces it, so only one menu is
                // kept.
                if (mnuColumnas != null)
                {
                    mnuColumnas.Dispose();
                }
                System.Windows.Forms.ContextMenu mnu = new System.Windows.Forms.ContextMenu();
                mnuColumnas = mnu;

                // One item per column of the selected sheet, named and labelled with the column
                // name, all routed to mnuItem_click.
                for (int x = 0; x < ctrl.dtsExternalDatasources.Tables[ctrl.hojaSeleccionada].Columns.Count; x++)
                {
                    System.Windows.Forms.MenuItem mnuItem = new System.Windows.Forms.MenuItem();
                    mnuItem.Name = ctrl.dtsExternalDatasources.Tables[ctrl.hojaSeleccionada].Columns[x].ColumnName;
                    mnuItem.Text = mnuItem.Name;
                    mnu.MenuItems.Add(mnuItem);
                    mnuItem.Click += new EventHandler(mnuItem_click);
                }
                // The icon location is relative to this panel, which is the control the menu is
                // shown on, so the menu opens at the icon.
                Point p = this.picExternalDataSource.Location;
                mnu.Show(this, p);
            }
        }

        /// <summary>
        /// Evento para cuando queremos que el offset de en caducidad se importe del excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItem_click(object sender, EventArgs e)
        {
            try
            {
                // The column comes from the clicked item's text and the row from the owner's
                // selected row index.
                System.Windows.Forms.MenuItem mnuItem = (System.Windows.Forms.MenuItem)sender;
                string hoja = ctrl.hojaSeleccionada;
                // A row index outside the table, a non-numeric row value or a missing sheet throws
                // and ends in the outer catch with the data set error message.
                int rowG = System.Convert.ToInt32(ctrl.filaSeleccionada);
                if ((sender != null) && (mnuItem.Text != string.Empty))
                {
                    string nombreColumna = mnuItem.Text;

                    if (ctrl.dtsExternalDatasources.Tables[hoja].Columns.Contains(nombreColumna))
                    {
                        string data = ctrl.dtsExternalDatasources.Tables[hoja].Rows[rowG][nombreColumna].ToString();

                        try
                        {
                            // The cell text must convert to Int32: "15" gives 15, while "1.5",
                            // "abc" or an empty cell raise the inner catch with the not-a-number
                            // message.
                            Int32 n_offset = System.Convert.ToInt32(data);
                            this.poffsetCaducidad = n_offset;
                            // Setting the text raises TextChanged and refreshes the preview; since
                            // it is not a key press, the link fields set next are not cleared.
                            this.txtValueOffset.Text = n_offset.ToString();
                            this.pEsternalDatasources = true;
                            this.pNombreExternalDatasourcesOffset = mnuItem.Text;
                            // Tag "off" together with the undo image marks the offset as linked,
                            // so the next icon click undoes it.
                            this.picExternalDataSource.Tag = "off";

                            this.picExternalDataSource.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ExternalVariablesDeshacer;
                        }
                        catch
                        {
                            frmMensajeUnicoOk msg = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Prop_Data_Import_Offset_No_Number"), 1);
                            msg.ShowDialog();
                        }
                    }
                }
            }
            catch
            {
                frmMensajeUnicoOk msg = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Prop_Data_Import_Offset_Dataset"), 1);
                msg.ShowDialog();
            }
        }

        /// <summary>
        /// Muestra un calendario para elegir el desplazamiento de la fecha
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picVerCalendar_Click(object sender, EventArgs e)
        {
            // The previous calendar is disposed, which also removes it from the panel's controls,
            // before a fresh one is added.
            if (calendario != null)
            {
                calendario.Dispose();
            }
            calendario = new MonthCalendar();
            calendario.ShowToday = false;
            this.Controls.Add(calendario);
            calendario.BringToFront();
            // Placed at the calendar icon and brought to front so it overlaps the other controls.
            calendario.Location = new System.Drawing.Point(picVerCalendar.Location.X, picVerCalendar.Location.Y);

            calendario.Visible = true;

            calendario.MouseLeave += new EventHandler(calendario_MouseLeave);
            calendario.DateSelected += new DateRangeEventHandler(calendario_DateSelected);

            int offsetCalendario;
            // When the offset parses, the calendar opens on the shifted date: offset 2 with the
            // Month entry (index 3) marks two months from now, and with no unit selected it marks
            // now. An unparsable offset leaves the calendar's defaults.
            if (txtValueOffset.Text != null && Int32.TryParse(txtValueOffset.Text, out offsetCalendario))
            {
                DateTime fecha = DateTime.Now;
                DateTime fecha_offset = DateTime.Now;

                switch (cmbValueUnit.SelectedIndex)
                {
                    case 0://Minutos
                        fecha_offset = fecha.AddMinutes(Convert.ToInt32(txtValueOffset.Text));
                        break;
                    case 1://Horas
                        fecha_offset = fecha.AddHours(Convert.ToInt32(txtValueOffset.Text));
                        break;
                    case 2://Dias
                        fecha_offset = fecha.AddDays(Convert.ToInt32(txtValueOffset.Text));
                        break;
                    case 3://Meses
                        fecha_offset = fecha.AddMonths(Convert.ToInt32(txtValueOffset.Text));
                        break;
                    case 4://Años
                        fecha_offset = fecha.AddYears(Convert.ToInt32(txtValueOffset.Text));
                        break;
                }
                calendario.TodayDate = fecha_offset;
                calendario.SelectionStart = fecha_offset;
            }

            calendario.RemoveAllBoldedDates();
        }
        #endregion Eventos

        #region Metodos para el encodeo de fechas en tjx
        /// <summary>
        /// Metodo para llenar un diccionario con las traducciones de los horarios.
        /// Esto servirá para las fechas de TJX
        /// </summary>
        /// <param name="dicFormatosTJX"></param>
        private void llenardiccionarioDeFormatosDeFechas(out Dictionary<string, string> dicFormatosTJX)
        {
            // Maps this panel's format tokens to percent codes, for example "yyyy" to "%Y" and
            // "jj" to "%j"; keys are case-sensitive, so "M" and "m" are separate entries, and a
            // duplicate key would make Add throw.
            dicFormatosTJX = new Dictionary<string, string>();

            dicFormatosTJX.Add("yyyy", "%Y");
            dicFormatosTJX.Add("y", "%y");
            dicFormatosTJX.Add("MMMM", "%B");
            dicFormatosTJX.Add("MMM", "%b");
            dicFormatosTJX.Add("M", "%m");
            dicFormatosTJX.Add("mmmm", "%B");
            dicFormatosTJX.Add("mmm", "%b");
            dicFormatosTJX.Add("m", "%m");
            dicFormatosTJX.Add("dddd", "%A");
            dicFormatosTJX.Add("ddd", "%w");
            dicFormatosTJX.Add("d", "%d");
            dicFormatosTJX.Add("H", "%H");
            dicFormatosTJX.Add("h", "%I");
            dicFormatosTJX.Add("n", "%M");
            dicFormatosTJX.Add("s", "%S");
            dicFormatosTJX.Add("t", "%p");
            dicFormatosTJX.Add("z", "%z");
            dicFormatosTJX.Add("w", "%W");
            dicFormatosTJX.Add("jj", "%j");
        }


        /// <summary>
        /// Metodo para llenar un diccionario con las traducciones de los horarios.
        /// Esto servirá para pasar las fechas de TJX al formato de .NET
        /// </summary>
        /// <param name="dicFormatosTJX"></param>
        private void llenardiccionarioDeFormatosDeFechasNet(out Dictionary<string, string> dicFormatosTJX)
        {
            // Maps the same keys to .NET-style patterns used for the preview, for example "y" to
            // "yy", "n" to "mm" and "dddd" to "ddddd".
            dicFormatosTJX = new Dictionary<string, string>();

            dicFormatosTJX.Add("yyyy", "yyyy");
            dicFormatosTJX.Add("y", "yy");
            dicFormatosTJX.Add("MMMM", "MMMM");
            dicFormatosTJX.Add("MMM", "MMM");
            dicFormatosTJX.Add("M", "MM");
            dicFormatosTJX.Add("mmmm", "MMMM");
            dicFormatosTJX.Add("mmm", "MMM");
            dicFormatosTJX.Add("m", "MM");
            dicFormatosTJX.Add("dddd", "ddddd");
            dicFormatosTJX.Add("ddd", "ddd");
            dicFormatosTJX.Add("d", "dd");
            dicFormatosTJX.Add("H", "HH");
            dicFormatosTJX.Add("h", "hh");
            dicFormatosTJX.Add("n", "mm");
            dicFormatosTJX.Add("s", "ss");
            dicFormatosTJX.Add("t", "tt");
            dicFormatosTJX.Add("z", "zzz");
            dicFormatosTJX.Add("w", "ww");
            dicFormatosTJX.Add("jj", "jj");
        }


        /// <summary>
        /// Metodo final de traduccion de los formatos de fechas. Toma el formato que le hemos puesto, divide este mismo en
        /// palabras y realiza solamente la traduccion de estas
        /// </summary>
        /// <param name="formato"></param>
        /// <returns>Devuelve una cadena de texto con el formato traducido</returns>
        public string crearFormatoFechasTJX(string formato)
        {
            Dictionary<string, string> dicFormatosTJX = new Dictionary<string, string>();

            llenardiccionarioDeFormatosDeFechas(out dicFormatosTJX);

            char[] delimitadores = new char[] { ' ', ',', '.', ':', '/', '-', '\\', '%', ';' };
            string[] separadorForamatoTJX = formato.Split(delimitadores);

            bool totalmenteError = false;
            List<string> acumuladorSimbolos = new List<string>();
            int acumulador = 0;

            //Pasamos los trozos de texto y guardamos en acumulador las letras con las que cuenta
            if (separadorForamatoTJX[0].Length > 0)
            {
                acumuladorSimbolos.Add(separadorForamatoTJX[0][0].ToString());
            }
            for (int i = 1; i < separadorForamatoTJX[0].Length; i++)
            {
                if (separadorForamatoTJX[0][i].Equals(separadorForamatoTJX[0][i - 1]))
                {
                    acumuladorSimbolos[acumulador] = acumuladorSimbolos[acumulador] + separadorForamatoTJX[0][i].ToString();
                }
                else
                {
                    acumuladorSimbolos.Add(separadorForamatoTJX[0][i].ToString());
                    acumulador++;
                }
            }

            if (totalmenteError == true)
            {
                lblEjemploFechaFinal.Text = ctrl.Traductor("Frm_Prop_Data_info_error_Date_Format");
                lblEjemploFechaFinal.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                // The preview colour is set to black on every call, so callers that check for red
                // afterwards see a cleared state.
                lblEjemploFechaFinal.ForeColor = System.Drawing.Color.Black;
            }

            // The returned format is the .NET-style text built by reOrdenarUnFormatoParaTJX from
            // the raw format.
            return reOrdenarUnFormatoParaTJX(formato);
        }

        /// <summary>
        /// Funcion auxiliar para reorganizar un formato de fechas y que lo entienda internamente el TJX
        /// </summary>
        /// <param name="formato"></param>
        /// <returns></returns>
        private string reOrdenarUnFormatoParaTJX(string formato)
        {
            string datos = formato;

            // Splits on separators, without ';' here, and replaces each token that is a dictionary
            // key: "dd/M/y" gives tokens "dd", "M" and "y", where "dd" is not a key and stays, "M"
            // becomes "MM" and "y" becomes "yy", yielding "dd/MM/yy".
            char[] delimitadores = new char[] { ' ', ',', '.', ':', '/', '-', '\\', '%' };
            string[] separadorForamatoTJX = formato.Split(delimitadores);

            Dictionary<string, string> dicFormatosTJX = new Dictionary<string, string>();

            llenardiccionarioDeFormatosDeFechasNet(out dicFormatosTJX);

            for (int i = 0; i < separadorForamatoTJX.Length; i++)
            {
                if (dicFormatosTJX.ContainsKey(separadorForamatoTJX[i]))
                {
                    // String.Replace changes every occurrence anywhere in the string, including
                    // inside longer tokens, in the order the tokens appear.
                    datos = datos.Replace(separadorForamatoTJX[i], dicFormatosTJX[separadorForamatoTJX[i]]);
                }
            }

            return datos;
        }
        #endregion Metodos para el encodeo de fechas en tjx

        private void txtValueName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed spaces are rejected, so the date name cannot gain a space from the keyboard.
            if (e.KeyChar.Equals(' '))
            {
                e.Handled = true;
            }
        }
    }
}
