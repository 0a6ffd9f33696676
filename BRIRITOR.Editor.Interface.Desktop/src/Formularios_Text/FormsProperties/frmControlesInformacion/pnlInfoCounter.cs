/*
 * Edits one counter field's settings through linked text boxes: name, value, digit count, end,
 * restart, step, prints per step and direction. The constructor loads the object's stored values
 * in a fixed order. After that, the boxes' TextChanged handlers keep one another consistent: the
 * value's length sets the digit count, and the digit count re-pads the value, sets the end to
 * nines and resets restart and step. The start value can instead come from a column of the
 * editor's loaded dataset, read at the editor's selected row, through a menu opened from the icon
 * beside the value box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control.ColoresTextBox;
using BRIRITOR.Editor.Domain;

namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.frmControlesInformacion
{
    /// <summary>
    /// Settings panel for one counter field. Box contents are copied into the p properties by
    /// cargarValoresEnPropiedades; direction and the data-sheet link are set by their own handlers.
    /// </summary>
    public class pnlInfoCounter : UserControl
    {
        /// <summary>
        /// The counter being edited. Nothing in this panel writes to it; edits land in the boxes
        /// and the p properties.
        /// </summary>
        public TextObject obj;

        /// <summary>
        /// Editor control that supplies translated texts, the machine type, and the dataset, sheet
        /// name and row index used for linking.
        /// </summary>
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        private IContainer components;

        private Panel panel2;

        internal Label lblProperties;

        private Panel panel1;

        private Panel pnlLine;

        internal Label lblCounterName;

        internal Label lblValue;

        internal Label lblEndCounter;

        internal Label lblIncrementCounter;

        internal Label lblRebootCounter;

        internal Label lblDigits;

        private TextBoxCustomize txtValueNameCounter;

        private TextBoxCustomize txtValueCounter;

        private TextBoxCustomize txtValueEndCounter;

        private TextBoxCustomize txtValueIncrementCounter;

        private TextBoxCustomize txtValueDigitsCounter;

        private TextBoxCustomize txtValueRebootCount;

        private Label lblDirección;

        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbDireccion;

        private TextBoxCustomize txtSumarCadaX;

        internal Label lblSumarCadaX;

        private Label lblPrints;

        /// <summary>
        /// Like the other string p properties, this holds the box text as of the last
        /// cargarValoresEnPropiedades call, not a live view of the box.
        /// </summary>
        public string pNameCounter { get; set; }

        public string pValueCounter { get; set; }

        public string pDigits { get; set; }

        public string pReboot { get; set; }

        public string pEndCounter { get; set; }

        public string pIncrementCounter { get; set; }

        public string pSumarCada { get; set; }

        /// <summary>
        /// 1 for increment, 2 for decrement; written only by cmbDireccion_SelectedIndexChanged.
        /// </summary>
        public int pDireccion { get; set; }

        /// <summary>
        /// Column name the start value is linked to; set to empty on unlinking.
        /// </summary>
        public string pNombreExternalDatasourcesInicioContador { get; set; }

        /// <summary>
        /// Set only in mnuItem_click, when the chosen cell converts to a whole number; holds that
        /// number as text.
        /// </summary>
        public string pInicioContador { get; set; }

        /// <summary>
        /// True once a column is picked, false after unlinking; at load it copies the object's own
        /// flag when the object is linked.
        /// </summary>
        public bool pEsDeExternalDatasource { get; set; }

        private PictureBox picExternalDataSource;

        /// <summary>
        /// Column menu from the latest icon click; it is disposed when the next click replaces it
        /// and in Dispose.
        /// </summary>
        private ContextMenu mnuColumnas;

        /// <summary>
        /// obj must implement iCounterObject and be a TextCounterAplink; the casts here and in the
        /// helpers throw InvalidCastException otherwise.
        /// </summary>
        public pnlInfoCounter(TextObject obj, BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            // Must run first: every later step reads or writes the controls it creates.
            InitializeComponent();
            this.ctrl = ctrl;
            this.obj = obj;
            cargarValoresEnpantalla(obj);
            ConfigurarIdioma();
            // Items must exist before CargarDireccion sets SelectedIndex. Setting it raises
            // SelectedIndexChanged, which fills pDireccion.
            LlenarComboDireccion();
            CargarDireccion(((iCounterObject)(object)obj).CounterDirection);
            configurarDataSouces();
            ConfigurarSegunMaquina();
        }

        /// <summary>
        /// Shows or hides the link icon and, for an object that is already linked, restores the
        /// link state into the properties and the icon.
        /// </summary>
        private void configurarDataSouces()
        {
            // The icon shows when the object is already linked or the editor has a data source
            // name.
            if (!obj.EsDeExternalDatasource && ctrl.nombreDatasources == string.Empty)
            {
                picExternalDataSource.Visible = false;
            }
            else
            {
                picExternalDataSource.Visible = true;
            }


            // "off" marks the linked state, so the next click on the icon unlinks.
            if (obj.EsDeExternalDatasource)
            {
                // Copying the stored flag and column name lets the panel report the link without a
                // new menu choice.
                pEsDeExternalDatasource = ((TextCounterAplink)obj).EsDeExternalDatasource;
                pNombreExternalDatasourcesInicioContador = ((TextCounterAplink)obj).NombreDelCampoInicioContadorExternalDatasoruce;
                picExternalDataSource.Tag = "off";
                picExternalDataSource.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ExternalVariablesDeshacer;
            }
        }

        /// <summary>
        /// Hides the prints-per-step row for the Aplink machine type. Other machine types, and a
        /// null ctrl, leave the row as the designer laid it out.
        /// </summary>
        private void ConfigurarSegunMaquina()
        {
            if (ctrl != null)
            {
                // On APLint the prints-per-step box is hidden, but its text is still copied into
                // pSumarCada.
                if (ctrl.MachineType == BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Aplink)
                {
                    lblSumarCadaX.Visible = false;
                    txtSumarCadaX.Visible = false;
                    lblPrints.Visible = false;
                }
            }
        }

        /// <summary>
        /// Replaces the designer's label texts with translations looked up by key through
        /// ctrl.Traductor; the direction items are translated separately in LlenarComboDireccion.
        /// </summary>
        private void ConfigurarIdioma()
        {
            lblSumarCadaX.Text = ctrl.Traductor("Frm_Prop_Counter_Sumar_cada");
            lblPrints.Text = ctrl.Traductor("Frm_Prop_Counter_Print");
            lblCounterName.Text = ctrl.Traductor("Frm_Prop_Counter_Name");
            lblDigits.Text = ctrl.Traductor("Frm_Prop_Counter_Digits");
            lblEndCounter.Text = ctrl.Traductor("Frm_Prop_Counter_EndCounter");
            lblIncrementCounter.Text = ctrl.Traductor("Frm_Prop_Counter_Increment");
            lblRebootCounter.Text = ctrl.Traductor("Frm_Prop_Counter_RestartCounter");
            lblValue.Text = ctrl.Traductor("Frm_Prop_Counter_Value_Counter");
            lblProperties.Text = ctrl.Traductor("Frm_Prop_Counter_PropertiesCounter");
            lblDirección.Text = ctrl.Traductor("Frm_Prop_Counter_Direcction");
        }

        /// <summary>
        /// Copies the stored settings into the boxes and puts defaults in place of unset or
        /// out-of-range values. Each assignment fires the boxes' TextChanged handlers, which is why
        /// the order below matters, and one copy into the p properties ends it.
        /// </summary>
        private void cargarValoresEnpantalla(TextObject obj)
        {
            iCounterObject counter = (iCounterObject)(object)obj;
            // The name falls back from Name to NombreVariable, then to "Counter0".
            if ((obj.Name == null || obj.Name == string.Empty) && (((TextCounterAplink)obj).NombreVariable == null || ((TextCounterAplink)obj).NombreVariable == string.Empty))
            {
                // With both names empty the box shows this default, and the two checks below then
                // skip.
                txtValueNameCounter.Text = "Counter0";
            }
            if (obj.Name != null && obj.Name != string.Empty)
            {
                txtValueNameCounter.Text = obj.Name;
            }
            else if (((TextCounterAplink)obj).NombreVariable != null && ((TextCounterAplink)obj).NombreVariable != string.Empty)
            {
                txtValueNameCounter.Text = ((TextCounterAplink)obj).NombreVariable;
            }
            // The value is assigned first on purpose: its TextChanged handler rewrites the digit
            // count, end, restart and step, and the stored values assigned below overwrite those
            // side effects.
            if (obj.text != null && obj.text != string.Empty)
            {
                txtValueCounter.Text = obj.text;
                txtValueCounter.Update();
            }
            else
            {
                // An empty stored value shows "1". Through the value handler, this sets the digit
                // count to 1 and the end to "9".
                txtValueCounter.Text = "1";
            }
            // The digit count is set before restart, end and step because its TextChanged handler
            // resets those three to "1", "1" and nines.
            if (counter.CounterMinimumDigits <= 1)
            {
                // A stored minimum of 0 or 1 takes the value's width instead: value "042" gives
                // "3".
                txtValueDigitsCounter.Text = txtValueCounter.Text.Length.ToString();
            }
            else
            {
                // A minimum that differs from the value's width re-pads the value, so "42" with
                // minimum 4 becomes "0042". A minimum above 9 is clamped to 9 by the same handler.
                txtValueDigitsCounter.Text = counter.CounterMinimumDigits.ToString();
            }
            // 0 is kept as a restart value; only negatives fall back to "1".
            if (counter.CounterStartValue < 0)
            {
                txtValueRebootCount.Text = "1";
            }
            else
            {
                txtValueRebootCount.Text = counter.CounterStartValue.ToString();
            }
            // An end of 0 or less falls back to "9", whatever the digit count.
            if (counter.CounterEndValue <= 0)
            {
                txtValueEndCounter.Text = "9";
            }
            else
            {
                txtValueEndCounter.Text = counter.CounterEndValue.ToString();
            }
            if (counter.CounterJump <= 0)
            {
                txtValueIncrementCounter.Text = "1";
            }
            else
            {
                txtValueIncrementCounter.Text = counter.CounterJump.ToString();
            }
            // 0 and 1 both display as "1", one print per step.
            if (counter.SumarCada != 1L && counter.SumarCada != 0L)
            {
                txtSumarCadaX.Text = counter.SumarCada.ToString();
            }
            else
            {
                txtSumarCadaX.Text = "1";
            }
            // Runs last so it captures the boxes after every handler side effect above has taken
            // place.
            cargarValoresEnPropiedades();
        }

        private void CargarDireccion(long direccion)
        {
            // 1 selects increment (index 0) and 2 decrement (index 1). Any other stored value
            // shows increment. cmbDireccion_SelectedIndexChanged maps the index back to 1 or 2.
            if (direccion == 1L || direccion == 2L)
            {
                if (direccion == 1L)
                {
                    cmbDireccion.SelectedIndex = 0;
                }
                else if (direccion == 2L)
                {
                    cmbDireccion.SelectedIndex = 1;
                }
            }
            else
            {
                cmbDireccion.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Adds increment, then decrement, which is the order CargarDireccion and
        /// cmbDireccion_SelectedIndexChanged rely on for indexes 0 and 1.
        /// </summary>
        private void LlenarComboDireccion()
        {
            cmbDireccion.Items.Add(ctrl.Traductor("Frm_Prop_Counter_Increment"));
            cmbDireccion.Items.Add(ctrl.Traductor("Frm_Prop_Counter_Decrement"));
        }

        /// <summary>
        /// Widens the counter by one digit. plusReboot_Click and plusEnd_Click call it with a null
        /// sender and null args, and it ignores both.
        /// </summary>
        private void plusDigit_Click(object sender, EventArgs e)
        {
            // int.Parse throws FormatException while the box holds a placeholder.
            int num = int.Parse(txtValueDigitsCounter.Text);
            num++;
            // Setting the digit box first runs its TextChanged handler, which re-pads the value
            // and resets restart and step. CambiarFinalIText then adds its own zero. A count of 10
            // is clamped to 9 by that handler.
            txtValueDigitsCounter.Text = num.ToString();
            CambiarFinalIText(num);
            cargarValoresEnPropiedades();
        }

        /// <summary>
        /// Narrows the counter by one digit, stopping at 1; subreboot_Click and lessEnd_Click call
        /// it.
        /// </summary>
        private void subDigit_Click(object sender, EventArgs e)
        {
            int num = int.Parse(txtValueDigitsCounter.Text);
            // The digit count never drops below 1.
            if (num > 1)
            {
                num--;
                // As in plusDigit_Click, the digits handler re-pads the value, or at 1 keeps only
                // its last character, and resets restart and step. CambiarFinalITextRestant then
                // drops one more character.
                txtValueDigitsCounter.Text = num.ToString();
                CambiarFinalITextRestant(num);
            }
            // A restart value wider than the new count loses its first character: with 2 digits,
            // "123" becomes "23".
            if (txtValueRebootCount.Text.Length > num)
            {
                txtValueRebootCount.Text = txtValueRebootCount.Text.Substring(1, txtValueRebootCount.Text.Length - 1);
            }
            cargarValoresEnPropiedades();
        }

        /// <summary>
        /// Sets the end to the given number of nines (3 → "999") and adds one leading zero to the
        /// value ("42" → "042"). Each assignment raises the boxes' TextChanged handlers, which can
        /// rewrite digits, end, restart and step again.
        /// </summary>
        private void CambiarFinalIText(int digits)
        {
            string text = "";
            for (int i = 0; i < digits; i++)
            {
                text += "9";
            }
            txtValueEndCounter.Text = text;
            string text2 = txtValueCounter.Text;
            text2 = text2.PadLeft(text2.Length + 1, '0');
            txtValueCounter.Text = text2;
            cargarValoresEnPropiedades();
        }

        /// <summary>
        /// Sets the end to the given number of nines and drops the value's first character ("042" →
        /// "42"). An empty value makes Substring throw.
        /// </summary>
        private void CambiarFinalITextRestant(int digits)
        {
            string text = "";
            for (int i = 0; i < digits; i++)
            {
                text += "9";
            }
            txtValueEndCounter.Text = text;
            string text2 = txtValueCounter.Text;
            text2 = text2.Substring(1, txtValueCounter.Text.Length - 1);
            txtValueCounter.Text = text2;
            cargarValoresEnPropiedades();
        }

        private void subreboot_Click(object sender, EventArgs e)
        {
            int num = int.Parse(txtValueRebootCount.Text);
            // The restart value stops at 0.
            if (num > 0)
            {
                num--;
                // Losing a digit (10 → 9) narrows the counter first and then writes the number.
                // This keeps the narrowing step from trimming it.
                if (num.ToString().Length < txtValueRebootCount.Text.Length)
                {
                    subDigit_Click(null, null);
                    // Written after subDigit_Click because the digits handler it triggers resets
                    // the restart box to "1". Writing the number first would lose it.
                    txtValueRebootCount.Text = num.ToString();
                }
                else
                {
                    txtValueRebootCount.Text = num.ToString();
                }
            }
            cargarValoresEnPropiedades();
        }

        private void plusReboot_Click(object sender, EventArgs e)
        {
            int num = int.Parse(txtValueRebootCount.Text);
            num++;
            // Crossing a power of ten (99 → 100) widens the counter by one digit before the number
            // is written.
            if (num.ToString().Length > txtValueRebootCount.Text.Length)
            {
                plusDigit_Click(null, null);
                // plusDigit_Click resets the restart box to "1" through the digits handler, so the
                // new number is written afterwards: 99 stepped up ends with "100" in the box.
                txtValueRebootCount.Text = num.ToString();
            }
            else
            {
                txtValueRebootCount.Text = num.ToString();
            }
            cargarValoresEnPropiedades();
        }

        private void lessEnd_Click(object sender, EventArgs e)
        {
            int num = int.Parse(txtValueEndCounter.Text);
            // The end value never goes below 2.
            if (num > 2)
            {
                num--;
                txtValueEndCounter.Text = num.ToString();
            }
            // If the end is now narrower than the value, one digit is dropped to match.
            if (txtValueEndCounter.Text.Length < txtValueCounter.Text.Length)
            {
                subDigit_Click(null, null);
            }
        }

        private void plusEnd_Click(object sender, EventArgs e)
        {
            int num = int.Parse(txtValueEndCounter.Text);
            num++;
            txtValueEndCounter.Text = num.ToString();
            // 999 → 1000 widens the counter by one digit.
            if (txtValueEndCounter.Text.Length > txtValueCounter.Text.Length)
            {
                plusDigit_Click(null, null);
            }
            cargarValoresEnPropiedades();
        }

        /// <summary>
        /// Copies the box text as it stands, without parsing, so an empty box or a placeholder such
        /// as "#######" reaches the properties unchanged.
        /// </summary>
        public void cargarValoresEnPropiedades()
        {
            pNameCounter = txtValueNameCounter.Text;
            pValueCounter = txtValueCounter.Text;
            pDigits = txtValueDigitsCounter.Text;
            pReboot = txtValueRebootCount.Text;
            pEndCounter = txtValueEndCounter.Text;
            pIncrementCounter = txtValueIncrementCounter.Text;
            pSumarCada = txtSumarCadaX.Text;
        }

        /// <summary>
        /// Called from the value handler with the value's width. Setting the digit box fires that
        /// box's own handler, which may re-pad the value and reset restart and step.
        /// </summary>
        private void RefrescarDigitos(int digitos)
        {
            // The digits box is left alone while it has focus, so typing in it isn't overwritten.
            if (!txtValueDigitsCounter.Focused)
            {
                txtValueDigitsCounter.Text = digitos.ToString();
            }
            // The end is cleared and refilled one "9" at a time, so 4 digits give "9999".
            txtValueEndCounter.Text = string.Empty;
            for (int i = 0; i < digitos; i++)
            {
                txtValueEndCounter.Text += "9";
            }
            // "#" means the boxes hold placeholders, so restart and step return to "1".
            if (txtValueRebootCount.Text.Contains("#"))
            {
                txtValueRebootCount.Text = "1";
                txtValueIncrementCounter.Text = "1";
            }
        }

        /// <summary>
        /// Counts above 9 can still be typed here; the TextChanged handler then clamps them to 9.
        /// </summary>
        private void txtValueDigitsCounter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace pass.
            bool flag = char.IsNumber(e.KeyChar);
            if (flag)
            {
                if (txtValueDigitsCounter.Text.Length == 0)
                {
                    e.Handled = false;
                    return;
                }
                bool flag2;
                if (Convert.ToInt32(txtValueDigitsCounter.Text) >= 14)
                {
                    flag2 = true;
                }
                else
                {
                    flag2 = false;
                }
                if (flag && !flag2)
                {
                    e.Handled = false;
                    return;
                }
            }
            else
            {
                if (e.KeyChar.Equals('\b'))
                {
                    e.Handled = false;
                    return;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Works out the value, end, restart and step from the digit count. Any exception thrown
        /// inside is caught and ignored.
        /// </summary>
        private void txtValueDigitsCounter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int result = 0;
                bool flag = int.TryParse(txtValueDigitsCounter.Text, out result);
                if (txtValueDigitsCounter.Text.Length > 0 & flag)
                {
                    result = Convert.ToInt32(txtValueDigitsCounter.Text);
                    // With 2 to 9 digits the value is re-padded, restart and step reset to "1",
                    // and the end set to nines. "0042" with 3 digits becomes "042" and the end
                    // "999"; "5" becomes "005". PadLeft never truncates, so a wider value is kept.
                    if (result <= 9 && result > 1)
                    {
                        // A value that already has the target width is left alone and keeps its
                        // zeros: "042" at 3 digits stays "042".
                        if (!string.IsNullOrEmpty(txtValueCounter.Text) && txtValueCounter.Text.Length != result)
                        {
                            txtValueCounter.Text = txtValueCounter.Text.TrimStart('0');
                            txtValueCounter.Text = txtValueCounter.Text.PadLeft(result, '0');
                        }
                        txtValueRebootCount.Text = "1";
                        txtValueIncrementCounter.Text = "1";
                        txtValueEndCounter.Text = string.Empty;
                        for (int i = 0; i < result; i++)
                        {
                            txtValueEndCounter.Text += "9";
                        }
                    }
                    else if (result > 9)
                    {
                        // A count above 9 is clamped to 9, which re-enters this handler.
                        txtValueDigitsCounter.Text = "9";
                    }
                    else if (txtValueCounter.Text.Length > 0)
                    {
                        // A count of 1 or less keeps only the value's last character ("123" → "3")
                        // and sets the end to "9".
                        txtValueCounter.Text = Convert.ToString(txtValueCounter.Text[txtValueCounter.Text.Length - 1]);
                        txtValueIncrementCounter.Text = "1";
                        txtValueEndCounter.Text = "9";
                        txtValueRebootCount.Text = "1";
                    }
                    else
                    {
                        // An empty value with a count of 0 or 1 becomes "1", and the end becomes
                        // "9".
                        txtValueCounter.Text = "1";
                        txtValueIncrementCounter.Text = "1";
                        txtValueEndCounter.Text = "9";
                        txtValueRebootCount.Text = "1";
                    }
                }
                else
                {
                    // When the digit count is empty or not a number, placeholders fill the
                    // dependent boxes. The step buttons' int.Parse fails on them until a valid
                    // count is entered.
                    txtValueIncrementCounter.Text = "########";
                    txtValueEndCounter.Text = "########";
                    txtValueRebootCount.Text = "#######";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes digits until the value reaches the cap and passes backspace; every other typed
        /// character is dropped.
        /// </summary>
        private void txtValueCounter_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                bool flag = char.IsNumber(e.KeyChar);
                bool flag2;
                // Typed input stops at 9 characters, the same cap as the digit count.
                if (txtValueCounter.Text.Length > 8)
                {
                    flag2 = true;
                }
                else
                {
                    flag2 = false;
                }
                // Backspace passes even at the cap, so the value can still be shortened.
                if (flag && !flag2)
                {
                    e.Handled = false;
                }
                else if (e.KeyChar.Equals('\b'))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the digit count and the end in step with the value's width and then refreshes the
        /// properties. Any exception thrown inside is caught and ignored.
        /// </summary>
        private void txtValueCounter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtValueCounter.Text.Length > 0)
                {
                    // The digit count follows the value's length: "00042" gives 5 digits and end
                    // "99999".
                    RefrescarDigitos(txtValueCounter.Text.Length);
                    cargarValoresEnPropiedades();
                }
                else
                {
                    // An empty value turns all four dependent boxes into placeholders.
                    txtValueDigitsCounter.Text = "#######";
                    txtValueIncrementCounter.Text = "#######";
                    txtValueEndCounter.Text = "#######";
                    txtValueRebootCount.Text = "#######";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fired by CargarDireccion at load as well as by a choice in the list.
        /// </summary>
        private void cmbDireccion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 stores 1 (increment); any other index stores 2.
            if (cmbDireccion.SelectedIndex == 0)
            {
                pDireccion = 1;
            }
            else
            {
                pDireccion = 2;
            }
        }

        /// <summary>
        /// Shared by the end, step, restart and prints-per-step boxes. Digits and backspace pass;
        /// anything else is dropped.
        /// </summary>
        private void txtIsNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = char.IsNumber(e.KeyChar);
            // The cast ties this handler to TextBoxCustomize senders.
            TextBoxCustomize textBoxCustomize = (TextBoxCustomize)sender;
            if (flag)
            {
                if (textBoxCustomize.Text.Length == 0)
                {
                    e.Handled = false;
                    return;
                }
                if (flag)
                {
                    e.Handled = false;
                    return;
                }
            }
            else
            {
                if (e.KeyChar.Equals('\b'))
                {
                    e.Handled = false;
                    return;
                }
                e.Handled = true;
            }
        }

        private void picExternalDataSource_Click(object sender, EventArgs e)
        {
            // Tag "off" means the start value is tied to a column, so this click unlinks it. Any
            // other tag opens the column menu. The designer sets the tag to "on".
            if (picExternalDataSource.Tag.Equals("off"))
            {
                picExternalDataSource.Tag = "on";
                picExternalDataSource.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ExternalVariables;
                pNombreExternalDatasourcesInicioContador = string.Empty;
                pEsDeExternalDatasource = false;
            } else if (ctrl.dtsExternalDatasources != null && ctrl.hojaSeleccionada != string.Empty && ctrl.dtsExternalDatasources.Tables.Contains(ctrl.hojaSeleccionada))
            {
                // Reached only when a dataset is loaded and holds the selected sheet. The menu
                // gets one entry per column, named after it.
                if (mnuColumnas != null)
                {
                    // The previous menu is disposed before a new one replaces it, so only the
                    // latest menu is held for Dispose.
                    mnuColumnas.Dispose();
                }
                ContextMenu contextMenu = new ContextMenu();
                mnuColumnas = contextMenu;
                for (int i = 0; i < ctrl.dtsExternalDatasources.Tables[ctrl.hojaSeleccionada].Columns.Count; i++)
                {
                    MenuItem menuItem = new MenuItem();
                    menuItem.Name = ctrl.dtsExternalDatasources.Tables[ctrl.hojaSeleccionada].Columns[i].ColumnName;
                    menuItem.Text = menuItem.Name;
                    contextMenu.MenuItems.Add(menuItem);
                    // Every item shares mnuItem_click, which tells the items apart by their text.
                    menuItem.Click += mnuItem_click;
                }
                Point point = picExternalDataSource.Location;
                // The icon's Location is in this panel's coordinates, so the menu opens at the
                // icon's top-left corner.
                contextMenu.Show(this, point);
            }
        }

        /// <summary>
        /// Links the start value to the chosen column. It reads the cell at the editor's selected
        /// row and, if the cell is a whole number, puts it in the value box and marks the link.
        /// </summary>
        private void mnuItem_click(object sender, EventArgs e)
        {
            try
            {
                MenuItem menuItem = (MenuItem)sender;
                string table = ctrl.hojaSeleccionada;
                // A missing sheet or an out-of-range row index lands in the outer catch and shows
                // the dataset error.
                int index = Convert.ToInt32(ctrl.filaSeleccionada);
                if (sender != null && menuItem.Text != string.Empty)
                {
                    string text = menuItem.Text;
                    // A name that is not among the sheet's columns does nothing and shows no
                    // message.
                    if (ctrl.dtsExternalDatasources.Tables[table].Columns.Contains(text))
                    {
                        string text2 = ctrl.dtsExternalDatasources.Tables[table].Rows[index][text].ToString();
                        try
                        {
                            // The cell must convert to a whole number. "007" becomes 7, so the
                            // value box shows "7" and the digit count follows it down to 1. An
                            // empty cell gives "" and "12.5" fails too; both show the not-a-number
                            // message.
                            int result = Convert.ToInt32(text2);
                            pInicioContador = result.ToString();
                            // Assigning the value box raises its TextChanged handler, which
                            // resizes the digit count and end value to the new width.
                            txtValueCounter.Text = result.ToString();
                            pEsDeExternalDatasource = true;
                            pNombreExternalDatasourcesInicioContador = menuItem.Text;
                            picExternalDataSource.Tag = "off";
                            picExternalDataSource.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ExternalVariablesDeshacer;
                        }
                        catch
                        {
                            // The link state is not changed on this path, so any earlier link
                            // stays as it was.
                            new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Prop_Data_Import_Offset_No_Number"), 1).ShowDialog();
                        }
                    }
                }
            }
            catch
            {
                new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Prop_Data_Import_Offset_Dataset"), 1).ShowDialog();
            }
        }

        /// <summary>
        /// Only keystrokes are filtered; text set from code, such as the stored name at load, keeps
        /// any spaces.
        /// </summary>
        private void txtValueNameCounter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Spaces are refused as they are typed.
            if (e.KeyChar.Equals(' '))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Disposes the designer's component container and the last column menu along with the
        /// panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && mnuColumnas != null)
            {
                mnuColumnas.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, positions and styles the controls and wires their TextChanged, KeyPress and
        /// Click handlers; the link icon starts with the tag "on".
        /// </summary>
        private void InitializeComponent()
        {
            panel2 = new System.Windows.Forms.Panel();
            lblProperties = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            pnlLine = new System.Windows.Forms.Panel();
            lblCounterName = new System.Windows.Forms.Label();
            lblValue = new System.Windows.Forms.Label();
            lblEndCounter = new System.Windows.Forms.Label();
            lblIncrementCounter = new System.Windows.Forms.Label();
            lblRebootCounter = new System.Windows.Forms.Label();
            lblDigits = new System.Windows.Forms.Label();
            txtValueNameCounter = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            txtValueCounter = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            txtValueEndCounter = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            txtValueIncrementCounter = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            txtValueDigitsCounter = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            txtValueRebootCount = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            lblDirección = new System.Windows.Forms.Label();
            cmbDireccion = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            txtSumarCadaX = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            lblSumarCadaX = new System.Windows.Forms.Label();
            lblPrints = new System.Windows.Forms.Label();
            picExternalDataSource = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(picExternalDataSource)).BeginInit();
            SuspendLayout();
            panel2.BackColor = System.Drawing.Color.DarkGray;
            panel2.Location = new System.Drawing.Point(20, 191);
            panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(1, 133);
            panel2.TabIndex = 6;
            lblProperties.AutoSize = true;
            lblProperties.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblProperties.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            lblProperties.Location = new System.Drawing.Point(27, 154);
            lblProperties.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblProperties.Name = "lblProperties";
            lblProperties.Size = new System.Drawing.Size(128, 24);
            lblProperties.TabIndex = 4;
            lblProperties.Text = "Propiedades";
            panel1.BackColor = System.Drawing.Color.DarkGray;
            panel1.Location = new System.Drawing.Point(27, 178);
            panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(843, 1);
            panel1.TabIndex = 5;
            pnlLine.BackColor = System.Drawing.Color.DarkGray;
            pnlLine.Location = new System.Drawing.Point(20, 12);
            pnlLine.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pnlLine.Name = "pnlLine";
            pnlLine.Size = new System.Drawing.Size(1, 127);
            pnlLine.TabIndex = 0;
            lblCounterName.AutoSize = true;
            lblCounterName.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblCounterName.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblCounterName.Location = new System.Drawing.Point(27, 12);
            lblCounterName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblCounterName.Name = "lblCounterName";
            lblCounterName.Size = new System.Drawing.Size(162, 23);
            lblCounterName.TabIndex = 229;
            lblCounterName.Text = "Nombre contador";
            lblValue.AutoSize = true;
            lblValue.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblValue.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblValue.Location = new System.Drawing.Point(29, 75);
            lblValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblValue.Name = "lblValue";
            lblValue.Size = new System.Drawing.Size(55, 23);
            lblValue.TabIndex = 2;
            lblValue.Text = "Valor";
            lblEndCounter.AutoSize = true;
            lblEndCounter.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblEndCounter.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblEndCounter.Location = new System.Drawing.Point(507, 194);
            lblEndCounter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblEndCounter.Name = "lblEndCounter";
            lblEndCounter.Size = new System.Drawing.Size(123, 23);
            lblEndCounter.TabIndex = 9;
            lblEndCounter.Text = "Fin Contador";
            lblIncrementCounter.AutoSize = true;
            lblIncrementCounter.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblIncrementCounter.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblIncrementCounter.Location = new System.Drawing.Point(507, 247);
            lblIncrementCounter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblIncrementCounter.Name = "lblIncrementCounter";
            lblIncrementCounter.Size = new System.Drawing.Size(108, 23);
            lblIncrementCounter.TabIndex = 13;
            lblIncrementCounter.Text = "Incremento";
            lblRebootCounter.AutoSize = true;
            lblRebootCounter.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblRebootCounter.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblRebootCounter.Location = new System.Drawing.Point(47, 247);
            lblRebootCounter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblRebootCounter.Name = "lblRebootCounter";
            lblRebootCounter.Size = new System.Drawing.Size(165, 23);
            lblRebootCounter.TabIndex = 11;
            lblRebootCounter.Text = "Reinicio Contador";
            lblDigits.AutoSize = true;
            lblDigits.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblDigits.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblDigits.Location = new System.Drawing.Point(47, 198);
            lblDigits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDigits.Name = "lblDigits";
            lblDigits.Size = new System.Drawing.Size(70, 23);
            lblDigits.TabIndex = 7;
            lblDigits.Text = "Digitos";
            txtValueNameCounter.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtValueNameCounter.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            txtValueNameCounter.Location = new System.Drawing.Point(32, 39);
            txtValueNameCounter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtValueNameCounter.Name = "txtValueNameCounter";
            txtValueNameCounter.Size = new System.Drawing.Size(836, 30);
            txtValueNameCounter.TabIndex = 1;
            txtValueNameCounter.Text = "Name var";
            txtValueNameCounter.KeyPress += txtValueNameCounter_KeyPress;
            txtValueCounter.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtValueCounter.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            txtValueCounter.Location = new System.Drawing.Point(33, 101);
            txtValueCounter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtValueCounter.Name = "txtValueCounter";
            txtValueCounter.Size = new System.Drawing.Size(796, 30);
            txtValueCounter.TabIndex = 3;
            txtValueCounter.Text = "Value Var";
            txtValueCounter.TextChanged += txtValueCounter_TextChanged;
            txtValueCounter.KeyPress += txtValueCounter_KeyPress;
            txtValueEndCounter.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtValueEndCounter.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            txtValueEndCounter.Location = new System.Drawing.Point(667, 191);
            txtValueEndCounter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtValueEndCounter.Name = "txtValueEndCounter";
            txtValueEndCounter.Size = new System.Drawing.Size(201, 30);
            txtValueEndCounter.TabIndex = 10;
            txtValueEndCounter.Text = "End Counter";
            txtValueEndCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtValueEndCounter.KeyPress += txtIsNumber_KeyPress;
            txtValueIncrementCounter.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtValueIncrementCounter.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            txtValueIncrementCounter.Location = new System.Drawing.Point(667, 244);
            txtValueIncrementCounter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtValueIncrementCounter.Name = "txtValueIncrementCounter";
            txtValueIncrementCounter.Size = new System.Drawing.Size(201, 30);
            txtValueIncrementCounter.TabIndex = 14;
            txtValueIncrementCounter.Text = "Inc Counter";
            txtValueIncrementCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtValueIncrementCounter.KeyPress += txtIsNumber_KeyPress;
            txtValueDigitsCounter.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtValueDigitsCounter.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            txtValueDigitsCounter.Location = new System.Drawing.Point(236, 191);
            txtValueDigitsCounter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtValueDigitsCounter.Name = "txtValueDigitsCounter";
            txtValueDigitsCounter.Size = new System.Drawing.Size(201, 30);
            txtValueDigitsCounter.TabIndex = 8;
            txtValueDigitsCounter.Text = "Digits Counter";
            txtValueDigitsCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtValueDigitsCounter.TextChanged += txtValueDigitsCounter_TextChanged;
            txtValueDigitsCounter.KeyPress += txtValueDigitsCounter_KeyPress;
            txtValueRebootCount.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtValueRebootCount.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            txtValueRebootCount.Location = new System.Drawing.Point(236, 244);
            txtValueRebootCount.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtValueRebootCount.Name = "txtValueRebootCount";
            txtValueRebootCount.Size = new System.Drawing.Size(201, 30);
            txtValueRebootCount.TabIndex = 12;
            txtValueRebootCount.Text = "Reboot Counter";
            txtValueRebootCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtValueRebootCount.KeyPress += txtIsNumber_KeyPress;
            lblDirección.AutoSize = true;
            lblDirección.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblDirección.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblDirección.Location = new System.Drawing.Point(507, 300);
            lblDirección.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDirección.Name = "lblDirección";
            lblDirección.Size = new System.Drawing.Size(91, 23);
            lblDirección.TabIndex = 231;
            lblDirección.Text = "Dirección";
            cmbDireccion.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbDireccion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDireccion.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbDireccion.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            cmbDireccion.FormattingEnabled = true;
            cmbDireccion.Location = new System.Drawing.Point(667, 295);
            cmbDireccion.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cmbDireccion.Name = "cmbDireccion";
            cmbDireccion.Size = new System.Drawing.Size(201, 31);
            cmbDireccion.TabIndex = 232;
            cmbDireccion.SelectedIndexChanged += cmbDireccion_SelectedIndexChanged;
            txtSumarCadaX.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtSumarCadaX.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            txtSumarCadaX.Location = new System.Drawing.Point(236, 295);
            txtSumarCadaX.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtSumarCadaX.Name = "txtSumarCadaX";
            txtSumarCadaX.Size = new System.Drawing.Size(63, 30);
            txtSumarCadaX.TabIndex = 234;
            txtSumarCadaX.Text = "1";
            txtSumarCadaX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtSumarCadaX.KeyPress += txtIsNumber_KeyPress;
            lblSumarCadaX.AutoSize = true;
            lblSumarCadaX.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblSumarCadaX.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblSumarCadaX.Location = new System.Drawing.Point(47, 300);
            lblSumarCadaX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblSumarCadaX.Name = "lblSumarCadaX";
            lblSumarCadaX.Size = new System.Drawing.Size(93, 23);
            lblSumarCadaX.TabIndex = 233;
            lblSumarCadaX.Text = "Add each";
            lblPrints.AutoSize = true;
            lblPrints.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblPrints.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblPrints.Location = new System.Drawing.Point(308, 300);
            lblPrints.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPrints.Name = "lblPrints";
            lblPrints.Size = new System.Drawing.Size(60, 23);
            lblPrints.TabIndex = 235;
            lblPrints.Text = "Prints";
            picExternalDataSource.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ExternalVariables;
            picExternalDataSource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            picExternalDataSource.Location = new System.Drawing.Point(839, 101);
            picExternalDataSource.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            picExternalDataSource.Name = "picExternalDataSource";
            picExternalDataSource.Size = new System.Drawing.Size(31, 31);
            picExternalDataSource.TabIndex = 272;
            picExternalDataSource.TabStop = false;
            picExternalDataSource.Tag = "on";
            picExternalDataSource.Click += picExternalDataSource_Click;
            AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            Controls.Add(picExternalDataSource);
            Controls.Add(lblPrints);
            Controls.Add(txtSumarCadaX);
            Controls.Add(lblSumarCadaX);
            Controls.Add(cmbDireccion);
            Controls.Add(lblDirección);
            Controls.Add(txtValueRebootCount);
            Controls.Add(txtValueDigitsCounter);
            Controls.Add(txtValueIncrementCounter);
            Controls.Add(txtValueEndCounter);
            Controls.Add(txtValueCounter);
            Controls.Add(txtValueNameCounter);
            Controls.Add(panel2);
            Controls.Add(lblProperties);
            Controls.Add(panel1);
            Controls.Add(pnlLine);
            Controls.Add(lblCounterName);
            Controls.Add(lblValue);
            Controls.Add(lblEndCounter);
            Controls.Add(lblIncrementCounter);
            Controls.Add(lblRebootCounter);
            Controls.Add(lblDigits);
            Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            Name = "pnlInfoCounter";
            Size = new System.Drawing.Size(913, 581);
            ((System.ComponentModel.ISupportInitialize)(picExternalDataSource)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
