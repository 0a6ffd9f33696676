/*
 * Handles the user events of the barcode properties panel: each handler copies a choice from a
 * list, combo or text box into the shared barcode object obj and then rebuilds the preview through
 * crearUnObjetoDeMuestra, mostly via RefreshBarcode. The fixed-value box, the data-source combo
 * and the variables combo together decide whether the code is a literal, a formula interpreted by
 * ctrl, or a value read from a variable, counter, date or formula object. After the GS1 wizard
 * saves, cambiarTexto rebuilds the sample font, copies it to text panels and, for the external
 * printer type, gets the preview from a rendering service. The remaining handlers paint the
 * symbology list and set segments, start and finish characters, and sending as a fixed image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes.GS1_128_Asistent;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;

using Neodynamic.WinControls.BarcodeProfessional;

using System.Reflection;
using log4net;



namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes
{
    /// <summary>
    /// Control que se muestra en el formulario de parámetros de un objeto barcode
    /// </summary>
    public partial class pnlBarcode : UserControl
    {
        private void txtValueFixed_TextChanged(object sender, EventArgs e)
        {
            // Nothing happens until initialized is true, so text set before then leaves obj and
            // the preview untouched.
            if (initialized)
            {
                bool codeIsInvalid = false;
                if (this.obj.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                {
                    // EAN - 13 ADD 5 needs exactly 17 characters, 12 for the main code and 5 for
                    // the supplement; any other length shows the error image and skips the preview
                    // rebuild.
                    if (this.lstSymbolgy.SelectedItems.Count > 0 && this.lstSymbolgy.SelectedItems[0].Text.Equals("EAN - 13 ADD 5"))
                    {
                        //Determinar si el código está bien.
                        if (this.txtValueFixed.Text.Length != 17)
                        {
                            codeIsInvalid = true;
                            pnlVistaPrevia.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ErrorCreacionCodigoDeBarras;
                        }
                        else
                        {
                            //Dividir el código en dos partes (númerode artículo y precio)
                            string[] codeParts = this.dividirCodigoEnDos(12, 5);
                            this.obj.code = codeParts[0];
                            this.obj.eanSupplyType = "Digit5";
                            this.obj.eanSupplyCode = codeParts[1];
                        }
                    }
                    else
                    {
                        this.obj.code = this.txtValueFixed.Text;
                    }
                    // Double quotes are removed in every fixed case, including the invalid EAN
                    // branch, where obj.code keeps its previous value.
                    this.obj.code = this.obj.code.Replace("\"", "");
                }
                else
                {
                    // In variable mode the box holds a formula: the interpreted result becomes the
                    // code and, while the box is editable, the raw text is kept as the formula
                    // name.
                    this.obj.code = this.ctrl.InterpretarFormula(this.txtValueFixed.Text);
                    if (this.txtValueFixed.Enabled)
                        (this.obj as BarcodeFormulaAplink).FormulaName = this.txtValueFixed.Text;
                }
                // Only a wrong EAN - 13 ADD 5 length suppresses the rebuild, so the error image
                // stays visible.
                if (!codeIsInvalid)
                {
                    this.crearUnObjetoDeMuestra(this.obj.Symbology);
                }
            }
        }

        private void ddlReadablePosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For the external printer type, index 1 means below and anything else hidden; for
            // other types, 1 is above, 2 is below and anything else is hidden.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo)
            {
                int index = ddlReadablePosition.SelectedIndex;
                if (index == 1)
                {
                    this.obj.posicionDelCodigo = PosicionDelCodigo.Debajo;
                }
                else
                {
                    this.obj.posicionDelCodigo = PosicionDelCodigo.NoVisible;
                }
            }
            else
            {
                switch (this.ddlReadablePosition.SelectedIndex)
                {
                    case 1:
                        this.obj.posicionDelCodigo = PosicionDelCodigo.Arriba;
                        break;
                    case 2:
                        this.obj.posicionDelCodigo = PosicionDelCodigo.Debajo;
                        break;
                    default:
                        this.obj.posicionDelCodigo = PosicionDelCodigo.NoVisible;
                        break;
                }
            }
            // The preview is regenerated after every position change.
            this.RefreshBarcode();
        }

        private void ddlDataSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the fixed source; any other index switches the barcode to variable mode.
            if (this.cmbDataSource.SelectedIndex == 0)
            {
                this.cmbVariables.Enabled = false;
                // With the GS1 wizard flag set and getNoDongle(false) returning false, the fixed
                // text box stays disabled.
                if ((this.obj as BarcodeFormulaAplink).WizardGS1 && !this.ctrl.getNoDongle(false))
                    this.txtValueFixed.Enabled = false;
                else
                    this.txtValueFixed.Enabled = true;
                // The mode is stored both on obj and in bTipoCodigoVariableOFijo, and clearing
                // FormulaValue drops any earlier variable link.
                this.obj.tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                this.bTipoCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                (this.obj as BarcodeFormulaAplink).FormulaValue = string.Empty;
            }
            else
            {
                this.cmbVariables.Enabled = true;
                this.txtValueFixed.Enabled = false;
                this.obj.tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                this.bTipoCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;

                // The link is seeded only when neither a formula value nor a formula name exists:
                // a non-empty obj text replaces the box contents, the first variable entry is
                // selected, and the text becomes code, formula value and formula name.
                if ((this.obj as BarcodeFormulaAplink).FormulaValue == null || (this.obj as BarcodeFormulaAplink).FormulaValue == String.Empty)
                {
                    if ((this.obj as BarcodeFormulaAplink).FormulaName == null || (this.obj as BarcodeFormulaAplink).FormulaName == String.Empty)
                    {
                        if ((this.obj as BarcodeFormulaAplink).text != string.Empty)
                            this.txtValueFixed.Text = (this.obj as BarcodeFormulaAplink).text;
                        this.cmbVariables.SelectedIndex = 0;
                        this.cmbVariables.Update();
                        (this.obj as BarcodeFormulaAplink).FormulaValue = this.txtValueFixed.Text;
                        (this.obj as BarcodeFormulaAplink).FormulaName = this.txtValueFixed.Text;
                        this.obj.code = this.txtValueFixed.Text;
                        this.crearUnObjetoDeMuestra(this.obj.Symbology);
                    }
                }
                // EAN - 13 ADD 5 does not accept variables: after the warning the source goes back
                // to index 0, the fixed branch above.
                if (this.lstSymbolgy.SelectedItems != null && this.lstSymbolgy.SelectedItems.Count > 0 && this.lstSymbolgy.SelectedItems[0].Text.Equals("EAN - 13 ADD 5"))
                {
                    //Informar que no se pueden variables con este código
                    Forms_Messages.frmMensajeUnicoOk frmMensaje = new Forms_Messages.frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Warning"), this.ctrl.Traductor("Frm_Mensaje_No_Support_Variable_This_Code"), Forms_Messages.frmMensajeUnicoOk.TipoMensaje.Warning, true, false, "", 0, "");
                    frmMensaje.ShowDialog();
                    this.cmbDataSource.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Devuelve la simbología que se está mostrando
        /// </summary>
        /// <returns></returns>
        internal Symbology getSymbology()
        {
            return this.obj.Symbology;
        }

        /// <summary>
        /// Regenera el código de barras
        /// </summary>
        public void RefreshBarcode()
        {
            // Clearing bSetDefaultParameters before regenerating from the current symbology; the
            // handlers here call this after changing a property of obj.
            bSetDefaultParameters = false;
            this.crearUnObjetoDeMuestra(this.obj.Symbology);
        }

        private void txtValueFixed_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key typed by the user turns off automatic suggestion of the barcode value;
            // choosing a variable clears it as well.
            this.bAutoSuggestBarcodeValue = false;
        }

        private void ddlVariables_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entry 0 of the variables combo leaves the fixed box usable, under the same GS1
            // wizard and getNoDongle rule as the data-source handler.
            if (this.cmbVariables.SelectedIndex == 0)
            {
                if ((this.obj as BarcodeFormulaAplink).WizardGS1 && !this.ctrl.getNoDongle(false))
                    this.txtValueFixed.Enabled = false;
                else
                    this.txtValueFixed.Enabled = true;
            }
            else
            {
                //Deshabilitar el valor fijo
                this.txtValueFixed.Enabled = false;

                // The selected name is resolved through ctrl; variable, counter and date objects
                // are read as TextObject for their current text, their NombreVariable becomes the
                // formula value and the combo text the formula name.
                string nombreVariable = this.cmbVariables.Items[this.cmbVariables.SelectedIndex].ToString();
                BaseObject o = this.ctrl.getVariableObject(nombreVariable);
                if (o is iVariableObject)
                {
                    this.obj.code = (o as TextObject).text;
                    (this.obj as BarcodeFormulaAplink).FormulaValue = (o as iVariableObject).NombreVariable;
                    (this.obj as BarcodeFormulaAplink).FormulaName = nombreVariable;

                    this.bAutoSuggestBarcodeValue = false;
                    this.RefreshBarcode();
                }
                else if (o is iCounterObject)
                {
                    this.obj.code = (o as TextObject).text;
                    (this.obj as BarcodeFormulaAplink).FormulaValue = (o as iCounterObject).NombreVariable;
                    (this.obj as BarcodeFormulaAplink).FormulaName = nombreVariable;

                    this.bAutoSuggestBarcodeValue = false;
                    this.RefreshBarcode();

                }
                else if (o is iDateTimeObject)
                {
                    this.obj.code = (o as TextObject).text;
                    (this.obj as BarcodeFormulaAplink).FormulaValue = (o as iDateTimeObject).NombreVariable;
                    (this.obj as BarcodeFormulaAplink).FormulaName = nombreVariable;

                    this.bAutoSuggestBarcodeValue = false;
                    this.RefreshBarcode();

                }
                else if (o is TextFormulaAplink)
                {
                    // All formulas are recalculated first so the source's FormulaValue is current
                    // before it is interpreted into the code; the link stored here is the source's
                    // FormulaName.
                    ctrl.RecalcularTodasLasFormulas();
                    string formula = (o as TextFormulaAplink).FormulaValue;
                    (this.obj as BarcodeFormulaAplink).FormulaValue = (o as TextFormulaAplink).FormulaName;
                    (this.obj as BarcodeFormulaAplink).FormulaName = nombreVariable;
                    (this.obj as BarcodeFormulaAplink).code = this.ctrl.InterpretarFormula(formula);

                    this.RefreshBarcode();
                    this.bAutoSuggestBarcodeValue = false;
                }
                else //Significa que el objeto es una cadena
                {
                    // Any other object, or none, clears the code and keeps only the selected name
                    // as formula name.
                    this.obj.code = string.Empty;
                    (this.obj as BarcodeFormulaAplink).FormulaName = nombreVariable;

                    this.bAutoSuggestBarcodeValue = false;
                    this.RefreshBarcode();
                }
            }
        }

        public void setFont(string fuente, string inverted, string italic, string negrita, string size, string subrallat)
        {
            // double.Parse follows the current culture and throws on a non-numeric size, so
            // callers must pass a valid number; ctrl builds the font for the Barcode field type.
            double tamano = double.Parse(size);
            this.barcodeFont = ctrl.TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.Barcode, fuente, tamano, negrita, italic, subrallat, inverted);
        }

        /// <summary>
        /// Menú de barcode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picGS1Asisstente_Click(object sender, EventArgs e)
        {
            //El 128 no es miembro de los specials y por eso tengo que setear la simbología para que sepa cual es
            //El EAN-128 coge la ubf y con el especial sabe que es un 128
            if (this.obj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.UccEan128)
            {
                this.obj.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128;
            }

            // The wizard is modal and works on obj; its result is taken only when it reports
            // SalirYGuardar.
            frmGS1Wizard frmWizard = new frmGS1Wizard(ctrl, this.obj.Symbology, this.obj, true);
            frmWizard.ShowDialog();

            if (frmWizard.SalirYGuardar)
            {
                this.obj = frmWizard.getObjetoBarcode();
                // A bar width above 10 is divided by ten, for example 25 becomes 2.5; widths of 10
                // or less are kept.
                if (this.obj.BarWidth > 10)
                {
                    this.obj.BarWidth = this.obj.BarWidth / 10f;
                }
                // The panel is reinitialised from the returned object, and the value-change
                // handler runs with null arguments to refresh it.
                this.InicializarBarcode();
                txtValuesChanges_TextChanged(null, null);
                // With the wizard flag set and getNoDongle(false) false, the GS1 panel is shown,
                // the symbology list locked, the length bounds widened to 1 to 2000 and the text
                // style re-applied.
                if (!this.ctrl.getNoDongle(false) && this.obj.WizardGS1)
                {
                    this.pnlWizardGS1.Visible = true;
                    this.lstSymbolgy.Enabled = false;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    cambiarTexto();
                }
            }
        }

        /// <summary>
        /// Applies obj's text style to the sample barcode and refreshes the preview; the style
        /// flags are strings on TextObject, and any value other than yes, in any case, counts as
        /// off.
        /// </summary>
        private void cambiarTexto()
        {
            bool negrita = false;
            bool cursiva = false;
            bool subrayado = false;

            if ((this.obj as TextObject).negrita.ToLower().Equals("yes"))
            {
                negrita = true;
            }
            if ((this.obj as TextObject).cursiva.ToLower().Equals("yes"))
            {
                cursiva = true;
            }
            if ((this.obj as TextObject).subrayado.ToLower().Equals("yes"))
            {
                subrayado = true;
            }

            string font = (this.obj as TextObject).fuente;
            // Every pnlTextFix among the grandparent's controls is loaded with the same font,
            // bold, italic, underline and size as obj.
            for (int i = 0; i < this.Parent.Parent.Controls.Count; i += 1)
            {
                if (this.Parent.Parent.Controls[i] is BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.pnlTextFix)
                {
                    (this.Parent.Parent.Controls[i] as BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.pnlTextFix).pnegrita = (this.obj as TextObject).negrita.ToLower();
                    (this.Parent.Parent.Controls[i] as BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.pnlTextFix).psubrallat = (this.obj as TextObject).subrayado.ToLower();
                    (this.Parent.Parent.Controls[i] as BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.pnlTextFix).pitalic = (this.obj as TextObject).cursiva.ToLower();
                    (this.Parent.Parent.Controls[i] as BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.pnlTextFix).pfuente = (this.obj as TextObject).fuente.ToLower();
                    (this.Parent.Parent.Controls[i] as BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.pnlTextFix).CargarNegretaCursivaySubrallat((this.obj as TextObject).negrita.ToLower(), (this.obj as TextObject).cursiva, (this.obj as TextObject).subrayado, "no");
                    (this.Parent.Parent.Controls[i] as BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.pnlTextFix).seleccionarFuente(font);
                    (this.Parent.Parent.Controls[i] as BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.pnlTextFix).seleccionarTamano((this.obj as TextObject).tamano.ToString());
                }
            }

            // Any exception below is swallowed; because the preview is assigned only at the end,
            // the previous image then stays in place.
            try
            {
                double tamano = (this.obj as TextObject).tamano;

                // The eight branches cover every bold, italic and underline combination; the size
                // goes through Convert.ToInt32, which rounds halves to even, so 10.5 gives 10 and
                // 11.5 gives 12.
                if ((!negrita) && (!cursiva) && (!subrayado))
                {
                    this.muestraBarcode.Font = new System.Drawing.Font(font, System.Convert.ToInt32(tamano));
                }
                else if (negrita && cursiva && subrayado)
                {
                    this.muestraBarcode.Font = new System.Drawing.Font(font, System.Convert.ToInt32(tamano), FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
                }
                else if (negrita && !cursiva && !subrayado)
                {
                    this.muestraBarcode.Font = new System.Drawing.Font(font, System.Convert.ToInt32(tamano), FontStyle.Bold);
                }
                else if (!negrita && cursiva && subrayado)
                {
                    this.muestraBarcode.Font = new System.Drawing.Font(font, System.Convert.ToInt32(tamano), FontStyle.Italic | FontStyle.Underline);
                }
                else if (negrita && cursiva && !subrayado)
                {
                    this.muestraBarcode.Font = new System.Drawing.Font(font, System.Convert.ToInt32(tamano), FontStyle.Bold | FontStyle.Italic);
                }
                else if (!negrita && !cursiva && subrayado)
                {
                    this.muestraBarcode.Font = new System.Drawing.Font(font, System.Convert.ToInt32(tamano), FontStyle.Underline);
                }
                else if (!negrita && cursiva && !subrayado)
                {
                    this.muestraBarcode.Font = new System.Drawing.Font(font, System.Convert.ToInt32(tamano), FontStyle.Italic);
                }
                else if (negrita && !cursiva && subrayado)
                {
                    this.muestraBarcode.Font = new System.Drawing.Font(font, System.Convert.ToInt32(tamano), FontStyle.Bold | FontStyle.Underline);
                }
                // QR codes are set to mixed-mode UTF-8 before the image is generated.
                if (this.muestraBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode)
                {
                    this.muestraBarcode.QRCodeEncoding = QRCodeEncoding.MixedModeUtf8;
                    muestraBarcode.QRCodeByteEncodingName = "utf-8";
                }

                Image imgBarcode = this.muestraBarcode.GetBarcodeImage();
                // For the external printer type the local image is replaced by a call with
                // argument 90 and then, when the render steps succeed, by the image returned from
                // the rendering service.
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo)
                {
                    imgBarcode = this.muestraBarcode.GetBarcodeImage(90);
                }
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo)
                {
                    (this.obj as TextObject).text = (this.obj as BarcodeFormulaAplink).code;
                    // The object's text is synchronised with its code, then SaveObjectHR writes
                    // that single object and fills xCode and yCode, which DevolverJson packs with
                    // name, type and size into the JSON sent for rendering.
                    List<BaseObject> li = new List<BaseObject>();
                    BRIRITOR.Editor.Persistance.ILecturaEscrituraHRUBF controlHR = BRIRITOR.Editor.Persistance.FachadaHR.getControlLecturaEscritura(-1);
                    string xCode = string.Empty;
                    string yCode = string.Empty;
                    BaseObject objBase = (BaseObject)this.obj;
                    li.Add(objBase);
                    bool imageOk = controlHR.SaveObjectHR(li, objBase.objectWidth, objBase.objectHeight, 3, ctrl.machine, ctrl, true, ref xCode, ref yCode);
                    string json = controlHR.DevolverJson(objBase.Name, xCode, yCode, objBase.ObjectType, objBase.objectWidth, objBase.objectHeight, false);
                    // Only when saving worked and the connection opens: render memory is cleared,
                    // the object JSON sent, rendering requested, and the image fetched and
                    // converted.
                    if (imageOk && BRIRITOR.HR.Control.HRControl.Conectar("127.0.0.1", 9901))
                    {
                        BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.LimpiarMemoriaRender());
                        BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.EnviarJsonObjetoConcreto(json));
                        BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.ConsultarRenderizado());
                        byte[] imgOriginal = BRIRITOR.HR.Control.HRControl.RecuperarImagen();
                        byte[] bitmapArray = BRIRITOR.HR.Control.HRControl.EnviarTCPARender(imgOriginal);
                        imgBarcode = ctrl.byteArrayToImage(bitmapArray);
                        if (imgOriginal != null)
                        {
                            // Rendered images are scaled by 102.25 / 180; a 360 by 180 result
                            // becomes 204 by 102, since Convert.ToInt16 rounds 204.5 to the even
                            // 204.
                            Size s = new Size(Convert.ToInt16(imgBarcode.Width * 102.25 / 180), Convert.ToInt16(imgBarcode.Height * 102.25 / 180));
                            imgBarcode = new Bitmap(imgBarcode, s);
                        }
                        else
                        {
                            // Without a returned image a placeholder resource is shown at 100 by
                            // 56.
                            Size s = new Size(100, 56);
                            imgBarcode = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA, s);
                        }
                    }
                }
                this.pnlVistaPrevia.BackgroundImage = imgBarcode;
            }
            catch { }

        }

        private void cmbStart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The start character applies only while pSimbologia is Code128 and an item is
            // selected; the sample is then rebuilt as Code128.
            if (this.pSimbologia == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128 && this.cmbStart.SelectedItem != null)
            {
                this.obj.Characterstart = this.cmbStart.SelectedItem.ToString();
                this.crearUnObjetoDeMuestra(Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128);
            }
        }

        private void cmbFinish_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as the start character: only Code128 with a selected item updates the
            // finish character and rebuilds.
            if (this.pSimbologia == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128 && this.cmbFinish.SelectedItem != null)
            {
                this.obj.Characterfinish = this.cmbFinish.SelectedItem.ToString();
                this.crearUnObjetoDeMuestra(Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128);
            }
        }

        private void lstSymbolgy_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Owner-draws the symbology list rows: the row matching the current symbology gets a dark
        /// fill with bold white text, and every other case uses default drawing.
        /// </summary>
        private void lstSymbolgy_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            string symId = string.Empty;
            #region "TagList"
            // symId equals the row text for the listed names and stays empty for any other text;
            // only the two EAN checks below read it.
            switch (e.Item.Text)
            {
                case "UCC / EAN - 128":
                    symId = "UCC / EAN - 128";
                    break;
                case "EAN - 8":
                    symId = "EAN - 8";
                    break;
                case "EAN - 13":
                    symId = "EAN - 13";
                    break;
                case "EAN - 13 ADD 5":
                    symId = "EAN - 13 ADD 5";
                    break;
                case "DATAMATRIX":
                    symId = "DATAMATRIX";
                    break;
                case "QR-CODE":
                    symId = "QR-CODE";
                    break;
                case "PDF-417":
                    symId = "PDF-417";
                    break;
                case "MACRO PDF-417":
                    symId = "MACRO PDF-417";
                    break;
                case "MICRO PDF-417":
                    symId = "MICRO PDF-417";
                    break;
                case "COMPACT PDF-417":
                    symId = "COMPACT PDF-417";
                    break;
                case "AZTEC CODE":
                    symId = "AZTEC CODE";
                    break;
                case "Code 128":
                    symId = "Code 128";
                    break;
                case "Code 39":
                    symId = "Code 39";
                    break;
                case "Code 93":
                    symId = "Code 93";
                    break;
                case "Interleaved 2 / 5":
                    symId = "Interleaved 2 / 5";
                    break;
                case "Industrial 2 / 5":
                    symId = "Industrial 2 / 5";
                    break;
                case "ITF 14":
                    symId = "ITF 14";
                    break;
                case "UPC - A":
                    symId = "UPC - A";
                    break;
                case "UPC - E":
                    symId = "UPC - E";
                    break;
                case "Codabar":
                    symId = "Codabar";
                    break;
                case "Pharmacode":
                    symId = "Pharmacode";
                    break;
            }
            #endregion

            #region "ItemProperties"
            // The bold font and StringFormat are created on each call and disposed on every exit,
            // including the early returns.
            Font subItemFont = new Font(this.lstSymbolgy.Font, FontStyle.Bold);
            StringFormat sf = new StringFormat();
            switch (e.ColumnIndex)
            {
                default:
                    sf.LineAlignment = StringAlignment.Center;
                    break;
            }
            #endregion

            // With no object or an empty symbology name, the highlight follows the list state, and
            // only a row that is both selected and focused is painted.
            if (this.obj == null || this.obj.Symbology.ToString() == string.Empty)
            {
                if ((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected &&
                (e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused)
                {
                    // The graphics are shifted 4 pixels right before the fill and the text are
                    // drawn.
                    e.Graphics.TranslateTransform(4, 0);
                    SolidBrush fillBrush = new SolidBrush(Color.FromArgb(0, 32, 91));
                    Pen outlienBrush = new Pen(fillBrush);
                    e.Graphics.FillRectangle(fillBrush, e.Bounds);
                    SolidBrush textBrush = new SolidBrush(Color.White);
                    e.Graphics.DrawString(e.SubItem.Text, subItemFont, textBrush, e.Bounds, sf);
                    textBrush.Dispose();
                    outlienBrush.Dispose();
                    fillBrush.Dispose();
                }
                else
                {
                    e.DrawDefault = true;
                }
            }
            else
            {
                if ((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected)
                {
                    // Otherwise a selected row is painted only when its Tag matches the current
                    // symbology name, compared without case.
                    if (e.Item.Tag.ToString().ToUpper().Equals(this.obj.Symbology.ToString().ToUpper()))
                    {
                        // A row whose text is EAN - 13 ADD 5 or EAN - 13 is drawn by default when
                        // the first selected row has a different text, even though its tag
                        // matches.
                        if (symId.Equals("EAN - 13 ADD 5") && this.lstSymbolgy.SelectedItems.Count > 0 && !this.lstSymbolgy.SelectedItems[0].Text.Equals("EAN - 13 ADD 5"))
                        {
                            e.DrawDefault = true;
                            subItemFont.Dispose();
                            sf.Dispose();
                            return;
                        }
                        else if (symId.Equals("EAN - 13") && this.lstSymbolgy.SelectedItems.Count > 0 && !this.lstSymbolgy.SelectedItems[0].Text.Equals("EAN - 13"))
                        {
                            e.DrawDefault = true;
                            subItemFont.Dispose();
                            sf.Dispose();
                            return;
                        }
                        e.Graphics.TranslateTransform(4, 0);
                        SolidBrush fillBrush = new SolidBrush(Color.FromArgb(0, 32, 91));
                        Pen outlienBrush = new Pen(fillBrush);
                        e.Graphics.FillRectangle(fillBrush, e.Bounds);
                        SolidBrush textBrush = new SolidBrush(Color.White);
                        e.Graphics.DrawString(e.SubItem.Text, subItemFont, textBrush, e.Bounds, sf);
                        textBrush.Dispose();
                        outlienBrush.Dispose();
                        fillBrush.Dispose();
                    }
                    else
                    {
                        e.DrawDefault = true;
                    }
                }
                else
                {
                    e.DrawDefault = true;
                }
            }
            subItemFont.Dispose();
            sf.Dispose();
        }

        private void cmbSegPerRow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text is parsed as an integer and stored on obj as a byte; Convert.ToByte
            // throws for values outside 0 to 255.
            this.pSegPerRow = Convert.ToInt32(this.cmbSegPerRow.SelectedItem.ToString());
            this.obj.pSegPerRow = Convert.ToByte(this.pSegPerRow);
            this.RefreshBarcode();
        }
        /// <summary>
        /// Splits a code into a 12-character and a 5-character part, taken from strCode when it is
        /// not empty and from the fixed box otherwise. Shorter codes are padded with zeros first: a
        /// 10-character code runs the loop from 9 to 17, adding nine zeros for 19 characters. Codes
        /// of 17 or more are not padded, and characters after the 17th are dropped.
        /// </summary>
        public string[] dividirCodigoEnDos(int primeraParte, int SegundaParte, string strCode="")
        {
            string[] partesCodigo = new string[2];
            string codigo = this.txtValueFixed.Text.ToString();
            if (strCode != string.Empty) codigo = strCode;

            if (codigo.Length < 17)
            {
                for (int i = codigo.Length - 1; i < 18; i += 1)
                {
                    codigo = codigo + "0";
                }
            }
            partesCodigo[0] = codigo.Substring(0, 12);
            partesCodigo[1] = codigo.Substring(12, 5);
            return partesCodigo;
        }

        private void pnlVistaPrevia_BackgroundImageChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles sending the barcode as a fixed image, with the picture's Tag holding the state
        /// as "true" or "false"; a null Tag counts as off and turns it on.
        /// </summary>
        private void picEnviarComoImagen_Click(object sender, EventArgs e)
        {
            if (picEnviarComoImagen.Tag != null)
            {
                if (picEnviarComoImagen.Tag.Equals("false"))
                {
                    this.picEnviarComoImagen.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                    this.picEnviarComoImagen.Tag = "true";
                    // Turning it on from "false" also keeps the current preview in
                    // pImagenVistaPrevia.
                    this.pImagenVistaPrevia = this.pnlVistaPrevia.BackgroundImage;
                    this.enviarComoImagenFija = true;
                }
                else
                {
                    this.picEnviarComoImagen.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                    this.picEnviarComoImagen.Tag = "false";
                    this.enviarComoImagenFija = false;
                }
            }
            else
            {
                this.picEnviarComoImagen.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                this.picEnviarComoImagen.Tag = "true";
                this.enviarComoImagenFija = true;
            }

            // The choice is copied to AdvancedParameters and, for ITF14, passed on to the advanced
            // panel.
            this.AdvancedParameters.EnviarImgFija = this.enviarComoImagenFija;
            this.ControlRatioITF14(this.enviarComoImagenFija);
        }
        private void ControlRatioITF14(bool imgFija)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            // Only ITF14 forwards AdvancedParameters to the advanced panel, and nothing is sent
            // when no such panel is found.
            if (this.obj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.ITF14)
            {
                pnlBarcodeAdvanced pnlEMC = GetPanelAvanzado();
                if (pnlEMC != null)
                {
                    pnlEMC.setParameters(AdvancedParameters);
                }
                
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

        }
        
        /// <summary>
        /// Finds the advanced barcode panel: the parent form is cast directly to frmPropertiesBase,
        /// its top-level controls are searched for the first whose exact type is pnlInfoSpecial,
        /// and that control's first child is cast to pnlBarcodeAdvanced. Returns null when there is
        /// no parent form or no match.
        /// </summary>
        private pnlBarcodeAdvanced GetPanelAvanzado()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            pnlBarcodeAdvanced pnlEMC = null;
            BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties.frmPropertiesBase form1 = (BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties.frmPropertiesBase)this.ParentForm;
            if (form1 != null)
            {
                for (int i = 0; i < form1.Controls.Count; i += 1)
                {
                    if (form1.Controls[i].GetType() == typeof(BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.pnlInfoSpecial))
                    {
                        pnlEMC = (pnlBarcodeAdvanced)form1.Controls[i].Controls[0];
                        break;
                    }
                }
            }
            Log.Debug("Return: " + pnlEMC);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return pnlEMC;
        }

        private void lblErrorBar_Click(object sender, EventArgs e)
        {

        }

        public void setStartStopChar(bool startstopchar)
        {
            this.obj.StartStopChar = startstopchar;
        }

        /// <summary>
        /// Releases the designer components container when disposing, then lets the base control
        /// dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
