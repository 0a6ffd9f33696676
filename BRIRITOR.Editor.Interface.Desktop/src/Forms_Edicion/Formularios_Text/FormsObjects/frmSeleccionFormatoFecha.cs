/*
 * Shows a dialog where the user picks a date/time format for a text object, previews it against
 * the current time and writes the choice back into that object. The constructor translates the
 * captions and fills the list with fixed format strings plus a translated custom-formula entry. It
 * then selects the first item and sets the thread culture. Each selection change refreshes the
 * sample label through ctrl.ParsePieceDate. Accept copies the selected format and the sample text
 * into the object and sets SalirYGuardar. Escape and Enter reach the cancel and accept handlers
 * because KeyPreview is on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsObjects
{
    public partial class frmSeleccionFormatoFecha : Form
    {
        TextObject obj;
        ctrlPrincipal ctrl;
        
        /// <summary>
        /// Starts false and stays false on cancel; only an accept with a selected item sets it to
        /// true.
        /// </summary>
        public bool SalirYGuardar { get; set; }
        #region Constructor
        public frmSeleccionFormatoFecha(TextObject objeto, ctrlPrincipal ctrl)
        {
            InitializeComponent();
            // The translated base title is a format template, filled with the translated date/time
            // label, and the whole string is translated again.
            this.Text = ctrl.Traductor(String.Format(ctrl.Traductor("Frm_Prop_Base_Tit_frmPropertiesBase"), ctrl.Traductor("Frm_Prop_Base_Datetime")));
            this.KeyPreview = true;
            this.SalirYGuardar = false;
            this.ctrl = ctrl;
            ConfigurarIdiomas();

            // When no language is loaded, the whole application is switched to English.
            if (this.ctrl.idioma == null)
            {
                this.ctrl.CambiarIdiomaAplicacion("English", "");
              }

            lblNomDate.Text = objeto.Name;
            Llenar_formatos_fechas();

            obj = objeto;

            // The culture name comes from the translation table. If CultureInfo rejects that name,
            // en-US is used instead. This changes the culture of the whole calling thread, not
            // just this form, and it is the culture the sample preview passes to ParsePieceDate.
            try
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(this.ctrl.Traductor("reference_cultural"));
            }
            catch (Exception)
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            }
        }

        #endregion

        #region Metodos generales

        private void ConfigurarIdiomas()
        {
            this.lblNomVariable.Text = this.ctrl.Traductor("Frm_Sel_Dat_Format_Name"); //"Nombre Variable:"
            this.lblDateTimeFormat.Text = this.ctrl.Traductor("Frm_Sel_Dat_Format_Date_Time");//"Fecha / Hora formato:"
            this.lblEjemplo.Text = this.ctrl.Traductor("Frm_Sel_Dat_Format_Sample");//"Ejemplo:"
        }

        /// <summary>
        /// Gives the day of the year by adding DaysInMonth for every month before Date.Month and
        /// then the day itself. For example, 5 March 2024 gives 31 + 29 + 5 = 65, since DaysInMonth
        /// accounts for leap years.
        /// </summary>
        public int ConvertToJulian(DateTime Date)
        {
            int inputMonth = Date.Month; int inputDay = Date.Day;
            int inputYear = Date.Year; int dayCount = 0;
            for (int i = 1; i <= inputMonth; i++)
            {
                if (i != inputMonth)
                {
                    dayCount = dayCount +
                       DateTime.DaysInMonth(inputYear, i);
                }
                else { dayCount = dayCount + inputDay; }
            }
            return dayCount;
        }

        private void Llenar_formatos_fechas()
        {
            lstFormat.Columns[0].Text = ctrl.Traductor("Frm_Sel_Dat_Format_Date_Time");
            lstFormat.Items.Add("dd/MM/yyyy");
            lstFormat.Items.Add("dd/MMM/yyyy");
            lstFormat.Items.Add("dd/MM/yy");

            lstFormat.Items.Add("yyyy/MM/dd");
            lstFormat.Items.Add("yyyy/MMM/dd");
            lstFormat.Items.Add("yy/MM/dd");

            lstFormat.Items.Add("HH:nn:ss");
            lstFormat.Items.Add("hh:nn:ss");
            lstFormat.Items.Add("HH:nn");
            lstFormat.Items.Add("hh:nn");
            // The last entry is a translated label rather than a format. Other handlers recognise
            // it by comparing against the same translation.
            lstFormat.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_Custom_Formula"));

            // The first item is both focused and selected, because lstFormat_DrawSubItem only
            // highlights a row that has both states.
            lstFormat.Items[0].Focused = true;
            lstFormat.Items[0].Selected = true;

        }
        #endregion

        #region Eventos        
        private void ListFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstFormat.SelectedItems.Count > 0)
            {
                // The custom-formula entry is told apart from the formats by its text alone. For
                // that entry, no preview is built and the label itself is shown as the sample.
                if (lstFormat.SelectedItems[0] != null && !lstFormat.SelectedItems[0].Text.Equals(ctrl.Traductor("Frm_Prop_Bcode_Custom_Formula")))
                {
                    

                    string cadena = lstFormat.SelectedItems[0].Text.ToString();

                    DateTime fech;
                    fech = new DateTime();
                    fech = DateTime.Now;

                        // A non-empty result from ParsePieceDate wins. Otherwise the string is
                        // applied as a .NET format, so "dd/MM/yyyy" on 5 March 2024 shows
                        // 05/03/2024.
                        string resultado = ctrl.ParsePieceDate(fech, cadena, System.Globalization.CultureInfo.CurrentCulture);
                        if (resultado != null && resultado != string.Empty)
                        {
                            lblEjemploFecha.Text = resultado;
                        }
                        else {
                            lblEjemploFecha.Text = fech.ToString(cadena);
                        }
                   }
                else if (lstFormat.SelectedItems[0].Text.Equals(ctrl.Traductor("Frm_Prop_Bcode_Custom_Formula")))
                {
                    lblEjemploFecha.Text =   ctrl.Traductor("Frm_Prop_Bcode_Custom_Formula");
                }
            }
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.SalirYGuardar = false;
            this.Close();
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            // Accept does nothing while no row is selected, so the dialog stays open.
            if (lstFormat.SelectedItems.Count == 0)
            {
                return;
            }

            // The concrete type is chosen by a case-insensitive check of the runtime type name for
            // "laser". Any other type is cast to TextDateTimeAplink.
            if (obj.GetType().Name.ToLower().Contains("laser"))
            {
                this.SalirYGuardar = true;
                TextDateTimeLaser objeto = (TextDateTimeLaser)obj;
                objeto.FormatoFecha = lstFormat.SelectedItems[0].Text.ToString();
                // Stores the sample label text, which reflects the time of the last selection
                // change, not the time of acceptance.
                objeto.text = lblEjemploFecha.Text;
                obj = objeto;
            }
            else
            {
                this.SalirYGuardar = true;
                TextDateTimeAplink objeto = (TextDateTimeAplink)obj;
                objeto.FormatoFecha = lstFormat.SelectedItems[0].Text.ToString();
                objeto.text = lblEjemploFecha.Text;
                obj = objeto;
            }
            
            this.Close();
        }

        #endregion

        private void frmSeleccionFormatoFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Both handlers ignore sender and event args, so passing null is enough here.
                picClose_Click(null, null);
            }
            else if (e.KeyCode == Keys.Return)
            {
                picAccept_Click(null, null);
            }
        }


        private void lstFormat_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void lstFormat_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // A new font and StringFormat are created on every draw call and disposed at the end
            // of it.
            Font font = new Font(lstFormat.Font, FontStyle.Bold);
            StringFormat drawformat = new StringFormat();
            drawformat.LineAlignment = StringAlignment.Center;

            if ((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected && (e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused)
            {
                // Shifts both the fill and the text 4 pixels to the right for the highlighted row.
                e.Graphics.TranslateTransform(4, 0);
                SolidBrush backBrush = new SolidBrush(Color.FromArgb(0, 32, 91));
                Pen borderPen = new Pen(backBrush);
                e.Graphics.FillRectangle(backBrush, e.Bounds);
                SolidBrush blueBrush = new SolidBrush(Color.White);
                e.Graphics.DrawString(e.SubItem.Text, font, blueBrush, e.Bounds, drawformat);
                blueBrush.Dispose();
                borderPen.Dispose();
                backBrush.Dispose();
            }
            else
            {
                // Rows that are not both selected and focused fall back to default drawing.
                e.DrawDefault = true;
            }
            font.Dispose();
            drawformat.Dispose();
        }

       
    }
}
