/*
 * Edits the formula of a TextFormulaAplink. The user types a name, then appends quoted fixed text
 * or objects already on the label; the parts are joined with "&" into the formula string shown in
 * lblValueFormula. plistadoDeObjetosEnLaFormula keeps one entry per appended part, in the same
 * order. After each change, ctrl.InterpretarFormula renders a preview. An optional check-digit
 * term "&Modulo10(...)" is kept at the end of both the formula and the list, so each edit with the
 * option on strips the term first, changes the formula, then appends it again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.frmControlesInformacion
{
    public partial class pnlFormula : UserControl
    {
        /// <summary>
        /// Supplies the translations, the label's object collection, formula interpretation and the
        /// Modulo10 digit used throughout this control.
        /// </summary>
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Taken once in the constructor. The id column of each list view row is an index into this
        /// list, so picAddObjects_Click depends on its order staying the same.
        /// </summary>
        private List<BaseObject> objetosCreados;
        /// <summary>
        /// The formula object being edited. Its listaDeObjetos is reassigned from
        /// plistadoDeObjetosEnLaFormula after removals and check-digit changes.
        /// </summary>
        public TextFormulaAplink obj;
        /// <summary>
        /// Mirrors ChkModul10. While true, every insert or removal strips the Modulo10 term and
        /// appends it again afterwards.
        /// </summary>
        public bool pFormulaWithCheckDigit = false;
        /// <summary>
        /// Holds quoted fixed-text strings, BaseObject entries for inserted objects, and the
        /// "Modulo10(...)" string as the last entry while the check digit is on.
        /// </summary>
        public List<object> plistadoDeObjetosEnLaFormula { get; set; }

        /// <summary>
        /// Order matters here: objetosCreados must be set before LlenarListaDeObjetosCreados
        /// indexes it, and PonerValoresIniciales must fill the formula label before
        /// EjemploDeLaFormula previews it.
        /// </summary>
        public pnlFormula(TextFormulaAplink objeto, ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.obj = objeto;
            plistadoDeObjetosEnLaFormula = new List<object>();
            objetosCreados = ctrl.getColeccionDeObjetos().getObjectCollection();
            ConfigurarIdiomas();
            LlenarListaDeObjetosCreados();
            PonerValoresIniciales();
            EjemploDeLaFormula();
        }

        /// <summary>
        /// Stay null after construction until an edit calls MeterValoresALasPropiedades.
        /// </summary>
        public string pName { get; set; }
        public string pText { get; set; }

        /// <summary>
        /// Each caption is looked up by key through ctrl.Traductor.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            this.lblInsertObject.Text = ctrl.Traductor("Frm_Formula_Insert_Object");
            this.lblName.Text = ctrl.Traductor("Frm_Formula_Name");
            this.lblInsertText.Text = ctrl.Traductor("Frm_Formula_Insert_Text_fix");
            this.lblFormula.Text = ctrl.Traductor("Frm_Formula_Formula");
            this.lblNoObjectsCreate.Text = ctrl.Traductor("Frm_Formula_No_Objects_Create");
            this.lblEjemplo.Text= ctrl.Traductor("Frm_Formula_Vista_Previa");
            
        }

        private void PonerValoresIniciales()
        {
            // The box is enabled first; EjemploDeLaFormula may disable it again when the preview
            // is not numeric.
            this.ChkModul10.Enabled = true;
            if (obj.FormulaName != null)
            {
                txtValueFormulaName.Text = obj.FormulaName;
            }
            else
            {
                txtValueFormulaName.Text = string.Empty;
            }
            if (obj.FormulaValue != null)
            {
            // Collapses separators in the stored formula. For example, "A&&B&(x)" becomes
            // "A&B&(x)" after the first Replace and "A&B(x)" after the second.
            this.lblValueFormula.Text = obj.FormulaValue.Replace("&&", "&").Replace("&(", "(");
            }
            if (obj.listaDeObjetos != null)
            {
                // Shares the same list instance with obj, so later Add calls on this list also
                // show up in obj.listaDeObjetos.
                this.plistadoDeObjetosEnLaFormula = obj.listaDeObjetos;
            }
            // The flag is still false from its initializer here, so at construction only the text
            // test decides. Checking the box raises CheckedChanged, which sets the flag and
            // previews before the constructor's own preview call.
            if (pFormulaWithCheckDigit == true || lblValueFormula.Text.Contains("&Modulo10("))
            {
                this.ChkModul10.Checked = true;
            }

           
        }

        /// <summary>
        /// Adds one row per supported object. The first column is the index i into objetosCreados;
        /// the second is the literal text or the NombreVariable. Types are matched by a lowercase
        /// substring of the class name, and other types are skipped, so ids can have gaps. Each of
        /// the four groups is added to the list view the first time one of its objects appears.
        /// </summary>
        private void LlenarListaDeObjetosCreados()
        {
            ListViewGroup grupoTextos = new ListViewGroup("0", this.ctrl.Traductor("Frm_Main_Text"));
            ListViewGroup grupoVariables = new ListViewGroup("1", this.ctrl.Traductor("Frm_Main_Variable_Menu"));
            ListViewGroup grupoCounter = new ListViewGroup("2", this.ctrl.Traductor("Frm_Main_Counter_Menu"));
            ListViewGroup grupoDateTime = new ListViewGroup("3", this.ctrl.Traductor("Frm_Main_Datetime_Menu"));

            LabelObjectCollection col = ctrl.getColeccionDeObjetos();
            // A null or empty collection disables the objects panel and leaves lblNoObjectsCreate
            // visible.
            if (col != null && col.getObjectCollection().Count > 0)
            {
                lblNoObjectsCreate.Visible = false;
                pnlObjects.Visible = true;
                //Recorrer todos los objetos creados 
                for (int i = 0; i < objetosCreados.Count; i++)
                {
                    if (objetosCreados[i].GetType().Name.ToLower().Contains("textliteral"))
                    {
                        string[] items = { i.ToString(), ((TextLiteralAplink)objetosCreados[i]).text };

                        if (!lstObjetos.Groups.Contains(grupoTextos))
                        {
                            lstObjetos.Groups.Add(grupoTextos);
                            ListViewItem linea = new ListViewItem(items, grupoTextos);
                            lstObjetos.Items.Add(linea);
                        }
                        else
                        {
                            ListViewItem linea = new ListViewItem(items, grupoTextos);
                            lstObjetos.Items.Add(linea);
                        }
                    }
                    else if (objetosCreados[i].GetType().Name.ToLower().Contains("textvariable"))
                    {
                        string[] items = { i.ToString(), ((TextVariableAplink)objetosCreados[i]).NombreVariable };

                        if (!lstObjetos.Groups.Contains(grupoVariables))
                        {
                            lstObjetos.Groups.Add(grupoVariables);
                            ListViewItem linea = new ListViewItem(items, grupoVariables);
                            lstObjetos.Items.Add(linea);
                        }
                        else
                        {
                            ListViewItem linea = new ListViewItem(items, grupoVariables);
                            lstObjetos.Items.Add(linea);
                        }
                    }
                    else if (objetosCreados[i].GetType().Name.ToLower().Contains("textcounter"))
                    {
                        string[] items = { i.ToString(), ((TextCounterAplink)objetosCreados[i]).NombreVariable };
                        if (!lstObjetos.Groups.Contains(grupoCounter))
                        {
                            lstObjetos.Groups.Add(grupoCounter);
                            ListViewItem linea = new ListViewItem(items, grupoCounter);
                            lstObjetos.Items.Add(linea);
                        }
                        else
                        {
                            ListViewItem linea = new ListViewItem(items, grupoCounter);
                            lstObjetos.Items.Add(linea);
                        }
                    }
                    else if (objetosCreados[i].GetType().Name.ToLower().Contains("textdatetime"))
                    {
                        string[] items = { i.ToString(), ((TextDateTimeAplink)objetosCreados[i]).NombreVariable };
                        if (!lstObjetos.Groups.Contains(grupoDateTime))
                        {
                            lstObjetos.Groups.Add(grupoDateTime);
                            ListViewItem linea = new ListViewItem(items, grupoDateTime);
                            lstObjetos.Items.Add(linea);
                        }
                        else
                        {
                            ListViewItem linea = new ListViewItem(items, grupoDateTime);
                            lstObjetos.Items.Add(linea);
                        }
                    }
                }

            }
            else// no tiene objetos creados
            {
                pnlObjects.Enabled = false;
            }
        }

        /// <summary>
        /// Appends the fixed-text box as a quoted string. Line breaks are removed first, so a
        /// multiline entry becomes one line. Example: formula V1 and text ab give V1&amp;"ab", and
        /// the list gets "\"ab\"". The check-digit term is stripped before and appended again
        /// after. If the box is empty, the term is appended again with the formula unchanged.
        /// </summary>
        private void picIntroducirTextoFijo_Click(object sender, EventArgs e)
        {
            bool flag = this.pFormulaWithCheckDigit;
            if (flag)
            {
                this.EliminarMod10Total();
            }
            this.txtTextoFijo.Text = this.txtTextoFijo.Text.Replace("\r\n", "");
            if (txtTextoFijo.Text != string.Empty)
            {
                 
                // The "&" separator is added only when the formula already has content.
                if (this.lblValueFormula.Text.Length > 0)
                {
                    this.lblValueFormula.Text = this.lblValueFormula.Text + "&\"" + this.txtTextoFijo.Text + "\"";
                    this.plistadoDeObjetosEnLaFormula.Add("\"" + this.txtTextoFijo.Text + "\"");
                    this.txtTextoFijo.Text = string.Empty;
                }
                else
                {
                    this.lblValueFormula.Text = "\"" + this.txtTextoFijo.Text + "\"";
                    this.plistadoDeObjetosEnLaFormula.Add("\"" + this.txtTextoFijo.Text + "\"");
                    this.txtTextoFijo.Text = string.Empty;
                }
                // Copies the name and formula into pName and pText.
                this.MeterValoresALasPropiedades();
               
                if (flag)
                {
                    this.AñadirMod10Total();
                }

                    EjemploDeLaFormula();
            }
            else if (flag)
            {
                this.AñadirMod10Total();
            }
        }

        /// <summary>
        /// Appends the selected list view row. Its first column gives the index into
        /// objetosCreados. A literal contributes its text; any other object contributes its
        /// displayed name with spaces removed, so "Lot Number" becomes LotNumber. The BaseObject
        /// itself goes into the list. With nothing selected, only the check-digit term is appended
        /// again.
        /// </summary>
        private void picAddObjects_Click(object sender, EventArgs e)
        {
            bool flag = this.pFormulaWithCheckDigit;
            if (flag)
            {
                this.EliminarMod10Total();
            }
            if (this.lstObjetos.SelectedItems.Count > 0)
            {
                if (this.lstObjetos.SelectedItems.Count > 0)
                {
                    int index = Convert.ToInt32(this.lstObjetos.SelectedItems[0].SubItems[0].Text);
                    // An empty formula takes the part without a leading "&" separator.
                    if (this.lblValueFormula.Text != string.Empty)
                    {
                        if (this.objetosCreados[index] is TextLiteralAplink)
                        {
                            this.lblValueFormula.Text = this.lblValueFormula.Text + "&" + ((TextLiteralAplink)this.objetosCreados[index]).text;
                        }
                        else
                        {
                            this.lblValueFormula.Text = this.lblValueFormula.Text + "&" + this.lstObjetos.SelectedItems[0].SubItems[1].Text.ToString().Replace(" ", "");
                        }
                        this.plistadoDeObjetosEnLaFormula.Add(this.objetosCreados[index]);
                        this.MeterValoresALasPropiedades();
                    }
                    else
                    {
                        if (this.objetosCreados[index] is TextLiteralAplink)
                        {
                            this.lblValueFormula.Text = this.lblValueFormula.Text + ((TextLiteralAplink)this.objetosCreados[index]).text;
                        }
                        else
                        {
                            this.lblValueFormula.Text = this.lblValueFormula.Text + this.lstObjetos.SelectedItems[0].SubItems[1].Text.ToString().Replace(" ", "");
                        }
                        this.plistadoDeObjetosEnLaFormula.Add(this.objetosCreados[index]);
                        this.MeterValoresALasPropiedades();
                    }
                }

                if (flag)
                {
                    this.AñadirMod10Total();
                }

                EjemploDeLaFormula();
            }
            else if (flag)
            {
                this.AñadirMod10Total();
            }
        }

        /// <summary>
        /// Copies the name box and formula label into pName and pText.
        /// </summary>
        public void MeterValoresALasPropiedades()
        {
            this.pName = txtValueFormulaName.Text;
            this.pText = this.lblValueFormula.Text;
        }

        /// <summary>
        /// Opens a dialog over the current parts and rebuilds the formula from what it returns:
        /// elementos when SalirYGuardar is set, otherwise CopiaElementos. The Modulo10 term is
        /// stripped and appended again only when the dialog was saved.
        /// </summary>
        private void picQuitarObjeto_Click(object sender, EventArgs e)
        {
            int count = this.plistadoDeObjetosEnLaFormula.Count;
            frmSeleccionDeUnaLista frmSeleccionDeUnaLista = new frmSeleccionDeUnaLista(this.ctrl.Traductor("Frm_Formula_Object_Delete"), plistadoDeObjetosEnLaFormula,this.ctrl, this.pFormulaWithCheckDigit);
            frmSeleccionDeUnaLista.ShowDialog();
            List<object> elementos;
            List<object> nuevaLista;

            if (frmSeleccionDeUnaLista.SalirYGuardar)
            {
                elementos = frmSeleccionDeUnaLista.elementos;
                nuevaLista = new List<object>();
            }
            else
            {
                elementos = frmSeleccionDeUnaLista.CopiaElementos;
                nuevaLista = new List<object>();
            }

            if (pFormulaWithCheckDigit && frmSeleccionDeUnaLista.SalirYGuardar)
            {
                EliminarMod10Total();
            }
            // An empty returned list clears the formula. nuevaLista is then empty, so
            // plistadoDeObjetosEnLaFormula keeps its previous entries.
            if (elementos.Count > 0)
            {
                this.lblValueFormula.Text = string.Empty;

                for (int i = 0; i < elementos.Count; i++)
                {
                    // For objects, a variable, counter or date-time contributes its non-empty
                    // NombreVariable without spaces. A literal with a non-empty Name contributes
                    // its text. Anything else contributes its text property.
                    if (elementos[i] is TextObject)
                    {
                        if (this.lblValueFormula.Text != string.Empty)
                        {
                            if (elementos[i] is TextVariableAplink
                                && ((TextVariableAplink)elementos[i]).NombreVariable != string.Empty)
                            {
                                this.lblValueFormula.Text = this.lblValueFormula.Text + "&" + ((TextVariableAplink)elementos[i]).NombreVariable.Replace(" ", "");
                            }
                            else if (elementos[i] is TextCounterAplink
                                && ((TextCounterAplink)elementos[i]).NombreVariable != string.Empty)
                            {
                                this.lblValueFormula.Text = this.lblValueFormula.Text + "&" + ((TextCounterAplink)elementos[i]).NombreVariable.Replace(" ", "");
                            }
                            else if (elementos[i] is TextDateTimeAplink
                                && ((TextDateTimeAplink)elementos[i]).NombreVariable != string.Empty)
                            {
                                this.lblValueFormula.Text = this.lblValueFormula.Text + "&" + ((TextDateTimeAplink)elementos[i]).NombreVariable.Replace(" ", "");
                            }
                            else if (elementos[i] is TextLiteralAplink
                                && ((TextLiteralAplink)elementos[i]).Name != string.Empty)
                            {
                                this.lblValueFormula.Text = this.lblValueFormula.Text + "&" + ((TextLiteralAplink)elementos[i]).text;
                            }
                            else 
                            {
                                this.lblValueFormula.Text = this.lblValueFormula.Text + "&" + ((TextObject)elementos[i]).text;
                            }
                            nuevaLista.Add(elementos[i]);
                            this.MeterValoresALasPropiedades();
                        }
                        else
                        {
                            if (elementos[i] is TextVariableAplink && ((TextVariableAplink)elementos[i]).NombreVariable != string.Empty)
                            {
                                this.lblValueFormula.Text = ((TextVariableAplink)elementos[i]).NombreVariable.Replace(" ", "");
                            }
                            else if (elementos[i] is TextCounterAplink && ((TextCounterAplink)elementos[i]).NombreVariable != string.Empty)
                            {
                                this.lblValueFormula.Text = ((TextCounterAplink)elementos[i]).NombreVariable.Replace(" ", "");
                            }
                            else if (elementos[i] is TextDateTimeAplink && ((TextDateTimeAplink)elementos[i]).NombreVariable != string.Empty)
                            {
                                this.lblValueFormula.Text = ((TextDateTimeAplink)elementos[i]).NombreVariable.Replace(" ", "");
                            }
                            else if (elementos[i] is TextLiteralAplink && ((TextLiteralAplink)elementos[i]).Name != string.Empty)
                            {
                                this.lblValueFormula.Text = ((TextLiteralAplink)elementos[i]).text;
                            }
                            else
                            {
                                this.lblValueFormula.Text = ((TextObject)elementos[i]).text;
                            }
                            nuevaLista.Add(elementos[i]);
                            this.MeterValoresALasPropiedades();
                        }
                    }
                    else
                    {
                        // Non-object entries, such as the quoted fixed-text strings, are written
                        // back with ToString, so they keep their quotes, and are stored as
                        // strings.
                        if (this.lblValueFormula.Text.Length > 0)
                        {
                            this.lblValueFormula.Text = this.lblValueFormula.Text + "&" + elementos[i].ToString();
                            nuevaLista.Add(elementos[i].ToString());
                            this.txtTextoFijo.Text = string.Empty;
                        }
                        else
                        {
                            this.lblValueFormula.Text = elementos[i].ToString();
                            nuevaLista.Add(elementos[i].ToString());
                            this.txtTextoFijo.Text = string.Empty;
                        }
                        this.MeterValoresALasPropiedades();
                    }
                }
            }
            else
            {
                this.lblValueFormula.Text = string.Empty;
            }
            // The list is swapped for the rebuilt one only when the rebuild produced entries.
            if (nuevaLista.Count > 0)
            {
                this.plistadoDeObjetosEnLaFormula.Clear();
                this.plistadoDeObjetosEnLaFormula = nuevaLista;
            }
            if (pFormulaWithCheckDigit && frmSeleccionDeUnaLista.SalirYGuardar)
            {
                AñadirMod10Total();
            }
            EjemploDeLaFormula();
            // Hands the resulting list to the edited formula object.
            this.obj.listaDeObjetos = plistadoDeObjetosEnLaFormula; 
        }

        /// <summary>
        /// Renders the preview, then reconciles the check-digit term with it. A non-numeric preview
        /// with the option on or the term present shows an error and turns the option off. A
        /// numeric preview with the option on and no term appends the term. The option off with the
        /// term present strips it. Any other non-numeric preview disables the box. An empty formula
        /// leaves the preview text as it was.
        /// </summary>
        private void EjemploDeLaFormula()
        {
            if (this.lblValueFormula.Text != string.Empty)
            {
                this.ChkModul10.Enabled = true;
                this.txtMuestraDeLaFormula.Text = this.ctrl.InterpretarFormula(this.lblValueFormula.Text);
                // Exceptions from the branches below are swallowed here.
                try
                {
                    // All returns true for an empty string, so an empty preview counts as numeric
                    // here. long.TryParse then fails in AñadirMod10Total and shows the error.
                    bool flag2 = this.txtMuestraDeLaFormula.Text.All(new Func<char, bool>(char.IsNumber));
                    if (!flag2 && (pFormulaWithCheckDigit || this.lblValueFormula.Text.Contains("&Modulo10(")))
                    {
                        ShowErrorNotAvailableCheckDigit();
                    }
                    else if (flag2 && this.pFormulaWithCheckDigit && !this.lblValueFormula.Text.Contains("&Modulo10("))
                    {
                        this.AñadirMod10Total();
                    }
                    else if (!this.pFormulaWithCheckDigit && this.lblValueFormula.Text.Contains("&Modulo10("))
                    {
                        this.EliminarMod10Total();
                    }
                    else if (!flag2)
                    {
                        this.ChkModul10.Enabled = false;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Shows the message, strips the term and turns the option off. Unchecking a checked box
        /// raises CheckedChanged, which already clears the flag and previews again before the last
        /// line runs.
        /// </summary>
        private void ShowErrorNotAvailableCheckDigit()
        {
            var mess = new frmMensajeUnicoOk(" ", this.ctrl.Traductor("Frm_Formula_Mod10Disabled"), 2, true, false, "", 0, "");
            mess.ShowDialog();
            this.EliminarMod10Total();
            this.ChkModul10.Enabled = false;
            this.ChkModul10.Checked = false;
            this.pFormulaWithCheckDigit = false;
        }

        private void AñadirMod10Total()
        {
            // Wraps the whole current formula. For example, A&B becomes "Modulo10(A&B)", and the
            // label becomes A&B&Modulo10(A&B). When the formula is empty, the label becomes
            // &Modulo10().
            string text = "Modulo10(" + this.lblValueFormula.Text + ")";
            // The term is stored as a plain string and becomes the list's last entry, which
            // EliminarMod10Total later removes.
            this.plistadoDeObjetosEnLaFormula.Add(text);
            this.lblValueFormula.Text = this.lblValueFormula.Text + "&" + text;
            this.lblValueFormula.Text.Replace("&&", "&").Replace("&(", "(");
            int num = 0;
            // The preview must be digits only and fit an Int64, at most 9223372036854775807;
            // otherwise the term is stripped again and the option turned off. The digit is
            // appended to the current preview text rather than recomputed from the new label.
            long valor;
            if (!long.TryParse(this.txtMuestraDeLaFormula.Text, out valor))
            {
                this.ShowErrorNotAvailableCheckDigit();
                return;
            }
            // The digit comes from ctrl.Modulo10 on the parsed number; for a preview of 123, it
            // becomes 123 followed by that digit.
            num = this.ctrl.Modulo10(valor);
            this.txtMuestraDeLaFormula.Text += num.ToString();
            this.obj.listaDeObjetos = this.plistadoDeObjetosEnLaFormula; 
        }

        /// <summary>
        /// Cuts the formula at the first "&amp;Modulo10(" and drops everything after it, which is
        /// why the term must stay last. It then re-renders the preview and removes the list's last
        /// entry; RemoveAt on an empty list throws, and that exception is swallowed. When the term
        /// is absent, nothing changes.
        /// </summary>
        private void EliminarMod10Total()
        {
            int num = this.lblValueFormula.Text.IndexOf("&Modulo10(");
            if (num >= 0)
            {
                this.lblValueFormula.Text = this.lblValueFormula.Text.Substring(0, num);
                this.txtMuestraDeLaFormula.Text = ctrl.InterpretarFormula(this.lblValueFormula.Text);
                try
                {
                    this.plistadoDeObjetosEnLaFormula.RemoveAt(this.plistadoDeObjetosEnLaFormula.Count - 1);
                    this.obj.listaDeObjetos = this.plistadoDeObjetosEnLaFormula; 
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Column headers are hidden by HeaderStyle, but owner drawing still requires this handler;
        /// it falls back to default painting.
        /// </summary>
        private void lstObjetos_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Only a row that is both selected and focused is custom painted: it gets a dark blue fill
        /// and bold white text, shifted 4 pixels right. Every other row uses default painting. The
        /// bold font and StringFormat are created on each call and disposed at the end.
        /// </summary>
        private void lstObjetos_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            Font font = new Font(this.lstObjetos.Font, FontStyle.Bold);
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;

            if ((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected & (e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused)
            {
                e.Graphics.TranslateTransform(4, 0);
                SolidBrush solidBrush = new SolidBrush(Color.FromArgb(0, 32, 91));
                Pen pen = new Pen(solidBrush);
                e.Graphics.FillRectangle(solidBrush, e.Bounds);
                SolidBrush brush = new SolidBrush(Color.White);
                e.Graphics.DrawString(e.SubItem.Text, font, brush, e.Bounds, stringFormat);
                brush.Dispose();
                pen.Dispose();
                solidBrush.Dispose();
            }
            else
            {
                e.DrawDefault = true;
            }
            font.Dispose();
            stringFormat.Dispose();
        }

        private void txtValueFormulaName_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Marking spaces as handled keeps them out of the formula name.
        /// </summary>
        private void txtValueFormulaName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals(' '))
                e.Handled = true;
        }

        /// <summary>
        /// Syncs the flag, then previews; EjemploDeLaFormula adds or strips the Modulo10 term to
        /// match.
        /// </summary>
        private void ChkModul10_CheckedChanged(object sender, EventArgs e)
        {
            this.pFormulaWithCheckDigit = ChkModul10.Checked;
            EjemploDeLaFormula();
        }
    }
}
