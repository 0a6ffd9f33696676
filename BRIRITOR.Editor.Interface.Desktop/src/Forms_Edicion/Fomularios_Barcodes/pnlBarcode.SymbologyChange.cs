/*
 * Reconfigures the barcode editing panel when a symbology is chosen. CambioDeSimbologia matches
 * the chosen name and sets four things: the Symbology value, the minimum and maximum digit counts,
 * and a data-length cap stored on obj. It then updates AdvancedParameters and calls
 * crearUnObjetoDeMuestra for the preview. CodigoNoVariable shows or hides the data-source and
 * variable-field rows and sets the fixed-image flag, and every call ends in VerSegmentos, which
 * reads the current list selection. The remaining helpers show or hide the Codabar start/finish
 * combos, the segments-per-row row and the bar-height input, working on the shared fields obj,
 * pSimbologia, minDigits, maxDigits and enviarComoImagenFija.
 */
using System;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Control.ColoresTextBox;
using BRIRITOR.Editor.Domain.Barcodes;
using Neodynamic.WinControls.BarcodeProfessional;
using BRIRITOR.Editor.Control.ColorComboBox;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes
{
    public partial class pnlBarcode : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Visualiza opciones en caso de codigo pdf14 select
        /// </summary>
        /// <param name="simbologia"></param>
        private void VerValoresPDF14(Symbology simbologia)
        {

            // The four PDF417 branches below do the same thing. They hide the readable-text
            // position row and strip the bar-height row down to its label, which is retitled with
            // a translated text.
            if (simbologia == Symbology.PDF417)
            {
                // Hides the readable-text position label, its divider line and its combo.
                lblCodePosition.Visible = false;
                pnlLineCodePosition.Visible = false;
                ddlReadablePosition.Visible = false;


                // The label stays visible to carry the translated message, while its line, textbox
                // and unit label are hidden, so no height can be typed for these symbologies.
                lblBarHeight.Visible = true;
                pnlLineBarHeight.Visible = false;
                txtValueBarHeight.Visible = false;
                lblMedidaBarHeight.Visible = false;
                lblBarHeight.Text = ctrl.Traductor("Frm_sms_Bcode_bar_Height_Calculated");

            }
            else if (simbologia == Symbology.MacroPDF417)
            {
                // MacroPDF417 gets the same layout as PDF417.
                lblCodePosition.Visible = false;
                pnlLineCodePosition.Visible = false;
                ddlReadablePosition.Visible = false;


                lblBarHeight.Visible = true;
                pnlLineBarHeight.Visible = false;
                txtValueBarHeight.Visible = false;
                lblMedidaBarHeight.Visible = false;
                lblBarHeight.Text = ctrl.Traductor("Frm_sms_Bcode_bar_Height_Calculated");

            }
            else if (simbologia == Symbology.MicroPDF417)
            {
                // MicroPDF417 gets the same layout as PDF417.
                lblCodePosition.Visible = false;
                pnlLineCodePosition.Visible = false;
                ddlReadablePosition.Visible = false;


                lblBarHeight.Visible = true;
                pnlLineBarHeight.Visible = false;
                txtValueBarHeight.Visible = false;
                lblMedidaBarHeight.Visible = false;
                lblBarHeight.Text = ctrl.Traductor("Frm_sms_Bcode_bar_Height_Calculated");

            }
            else if (simbologia == Symbology.CompactPDF417)
            {
                // CompactPDF417 gets the same layout as PDF417.
                lblCodePosition.Visible = false;
                pnlLineCodePosition.Visible = false;
                ddlReadablePosition.Visible = false;


                lblBarHeight.Visible = true;
                pnlLineBarHeight.Visible = false;
                txtValueBarHeight.Visible = false;
                lblMedidaBarHeight.Visible = false;
                lblBarHeight.Text = ctrl.Traductor("Frm_sms_Bcode_bar_Height_Calculated");

            }

            // Runs for every symbology, including those matching none of the branches above. The
            // Codabar start/finish controls and the segments-per-row controls end up hidden after
            // each call, so they must be shown again later if needed.
            lblStart.Visible = false;
            pnlLineStart.Visible = false;
            cmbStart.Visible = false;
            lblStartFinishFlecha.Visible = false;
            lblFinish.Visible = false;
            pnlLineFinish.Visible = false;
            cmbFinish.Visible = false;
            lblSegPerRow.Visible = false;
            pnlLineSegPerRow.Visible = false;
            cmbSegPerRow.Visible = false;


        }
        /// <summary>
        /// Visualiza los combos necesarios para el codigo de barras codebar
        /// </summary>
        private void VerCombosCodebar()
        {
            // VerTodo is called first, so the lines below take effect after whatever it sets
            // rather than being overridden by it.
            VerTodo();
            // Shows the start label, line and combo, the arrow label between start and finish, and
            // the finish label, line and combo.
            lblStart.Visible = true;
            pnlLineStart.Visible = true;
            cmbStart.Visible = true;
            lblStartFinishFlecha.Visible = true;
            lblFinish.Visible = true;
            pnlLineFinish.Visible = true;
            cmbFinish.Visible = true;
        }


        /// <summary>
        /// Shows the segments-per-row row after VerTodo. The label and its line are disabled, while
        /// the combo stays visible and its Enabled state is not changed here.
        /// </summary>
        private void VerCombosDataBarExpandedStacked()
        {
        
            VerTodo();
            lblSegPerRow.Visible = true;
            pnlLineSegPerRow.Visible = true;
            cmbSegPerRow.Visible = true;

            // Only the label and line are disabled, the same state VerSegmentos sets for stacked
            // entries.
            lblSegPerRow.Enabled = false;
            pnlLineSegPerRow.Enabled = false;
        }

        /// <summary>
        /// Cuando seleccionamos databar ocultamos la opcion de filas por el momento de no poder elegirlo
        /// </summary>
        public void VerSegmentos()
        {
            // Decides by the text of the first selected list item, not by pSimbologia. Any item
            // whose lower-cased text contains "stacked", for example "DATABAR EXP. STACKED", shows
            // the row. Indexing SelectedItems needs at least one selected item in lstSymbolgy, so
            // every caller, including CodigoNoVariable, depends on a selection existing.
            if (lstSymbolgy.SelectedItems[0].Text.ToLower().Contains("stacked"))
            {
                // The row is shown with its label and line disabled, so the segment count is
                // visible but greyed out.
                lblSegPerRow.Visible = true;
                pnlLineSegPerRow.Visible = true;
                cmbSegPerRow.Visible = true;
                lblSegPerRow.Enabled = false;
                pnlLineSegPerRow.Enabled = false;

                
            }
            else
            {
                // Other entries hide the row and re-enable the label and line, undoing the
                // disabled state left by an earlier stacked selection.
                lblSegPerRow.Visible = false;
                pnlLineSegPerRow.Visible = false;
                cmbSegPerRow.Visible = false;
                lblSegPerRow.Enabled = true;
                pnlLineSegPerRow.Enabled = true;
            }
        }
        /// <summary>
        /// Controla los codigos que solo son aceptados como valor fijo y no como variables a traves de db
        /// </summary>
        /// <param name="noVariable"></param>
        public void CodigoNoVariable(bool noVariable){

            // Within CambioDeSimbologia, true is passed only by the branches matched through the
            // translated Gs1NotVariable keys.
            if (noVariable)
            {
                // Disables the send-as-image picture and forces enviarComoImagenFija to true. The
                // data-source and variable-field rows are hidden, leaving only a fixed value to
                // enter.
                picEnviarComoImagen.Enabled = false;
                enviarComoImagenFija = true;

                cmbDataSource.Visible = false;
                lblDataSource.Visible = false;
                panel1.Visible = false;
                lblVariableField.Visible = false;
                panel2.Visible = false;
                cmbVariables.Visible = false;
                
            }
            else { 
                // Restores the image option and the data-source and variable-field rows.
                // enviarComoImagenFija is reset to false, so a value forced by an earlier
                // fixed-only symbology is dropped.
                picEnviarComoImagen.Enabled = true;
                enviarComoImagenFija = false;

                cmbDataSource.Visible = true;
                lblDataSource.Visible = true;
                panel1.Visible = true;
                lblVariableField.Visible = true;
                panel2.Visible = true;
                cmbVariables.Visible = true;
            }

            // Runs in both cases, so each call also refreshes the segments row from the current
            // list selection.
            VerSegmentos();
        }
        /// <summary>
        /// Cuando seleccionamos un codigo le Asigna ciertos atributos para que puedan ser visualizados a la espera de que escriban en el campo un valor
        /// </summary>
        /// <param name="simbologia">Simbologia del codigo que estamos modificando o creando por primera vez</param>
        private void CambioDeSimbologia(String simbologia)
        {
            // Names are compared with exact, case-sensitive Equals. If the text matches no branch,
            // pSimbologia, minDigits and maxDigits keep their previous values and CodigoNoVariable
            // is not called, yet the steps after the chain still run. The else branch handles the
            // list being disabled.
            if (this.lstSymbolgy.Enabled)
            {
                if (simbologia.Equals("UCC / EAN - 128"))
                {
                    // For UCC/EAN-128 any length from 1 to 2000 is allowed, and the cap on obj is
                    // also 2000.
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.pSimbologia = Symbology.UccEan128;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("EAN - 8"))
                {
                    // Fixed-length codes get a narrow min/max pair. EAN-8 allows 7 to 8 digits
                    // with a cap of 8, and EAN-13 below allows 12 to 13 with a cap of 13.
                    obj.codigosMaximosEnCodigoDeBarras = 8;
                    this.pSimbologia = Symbology.EAN8;
                    this.minDigits = 7;
                    this.maxDigits = 8;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("EAN - 13"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 13;
                    this.pSimbologia = Symbology.EAN13;
                    this.minDigits = 12;
                    this.maxDigits = 13;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("EAN - 13 ADD 5"))
                {
                    // The add-on entry reuses Symbology.EAN13 and differs only in its limits: 1 to
                    // 17 characters with a cap of 17. Its supplement fields on obj are the only
                    // ones not cleared after the chain.
                    obj.codigosMaximosEnCodigoDeBarras = 17;
                    this.pSimbologia = Symbology.EAN13;
                    this.minDigits = 1;
                    this.maxDigits = 17;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("DATAMATRIX"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.pSimbologia = Symbology.DataMatrix;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("QR-CODE"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.pSimbologia = Symbology.QRCode;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("PDF-417"))
                {
                    // The four PDF417 variants and Aztec Code use 1800 as both cap and maximum
                    // instead of 2000.
                    obj.codigosMaximosEnCodigoDeBarras = 1800;
                    this.pSimbologia = Symbology.PDF417;
                    this.minDigits = 1;
                    this.maxDigits = 1800;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("MACRO PDF-417"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 1800;
                    this.pSimbologia = Symbology.MacroPDF417;
                    this.minDigits = 1;
                    this.maxDigits = 1800;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("MICRO PDF-417"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 1800;
                    this.pSimbologia = Symbology.MicroPDF417;
                    this.minDigits = 1;
                    this.maxDigits = 1800;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("COMPACT PDF-417"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 1800;
                    this.pSimbologia = Symbology.CompactPDF417;
                    this.minDigits = 1;
                    this.maxDigits = 1800;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("AZTEC CODE"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 1800;
                    this.pSimbologia = Symbology.AztecCode;
                    this.minDigits = 1;
                    this.maxDigits = 1800;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("Code 128"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.pSimbologia = Symbology.Code128;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("Code 39"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.pSimbologia = Symbology.Code39;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("Code 93"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.pSimbologia = Symbology.Code93;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("Interleaved 2 / 5"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.pSimbologia = Symbology.Interleaved2of5;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("Industrial 2 / 5"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.pSimbologia = Symbology.Industrial2of5;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("ITF 14"))
                {
                    // ITF 14 pins both minDigits and maxDigits to 13, while the cap on obj is 14.
                    obj.codigosMaximosEnCodigoDeBarras = 14;
                    this.pSimbologia = Symbology.ITF14;
                    this.minDigits = 13;
                    this.maxDigits = 13;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("UPC - A"))
                {
                    // UPC-A and UPC-E both allow 11 to 12 digits, but the cap on obj stays at
                    // 2000.
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.pSimbologia = Symbology.UPCA;
                    this.minDigits = 11;
                    this.maxDigits = 12;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("UPC - E"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.pSimbologia = Symbology.UPCE;
                    this.minDigits = 11;
                    this.maxDigits = 12;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("Codabar"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.pSimbologia = Symbology.Codabar;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                     // Codabar is the only branch that also syncs the start and finish combos with
                     // the characters already stored on obj. This happens before CodigoNoVariable
                     // sets up the variable-field rows.
                     seleccionarStartStopCombosCodebar();
                     CodigoNoVariable(false);
                }
                else if (simbologia.Equals("Pharmacode"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.pSimbologia = Symbology.Pharmacode;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("ISBN"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.pSimbologia = Symbology.ISBN;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals("DATABAR EXP. STACKED"))
                {
                    // This entry is matched by a fixed English text and stays variable (false),
                    // unlike the translated DataBar entries below.
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.pSimbologia = Symbology.GS1DataBarExpandedStacked;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(false);
                }
                else if (simbologia.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarExpanded")))
                {
                    // From here on the names come from ctrl.Traductor, so they match the list text
                    // only in the language the translator returns. Each of these branches sets a
                    // cap of 70 on obj while maxDigits stays 2000, and passes true to hide the
                    // data-source rows.
                    this.pSimbologia = Symbology.GS1DataBarExpanded;
                    obj.codigosMaximosEnCodigoDeBarras = 70;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(true);
                }
                else if (simbologia.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedCCA")))
                {
                    this.pSimbologia = Symbology.GS1DataBarExpandedComposite;
                    obj.codigosMaximosEnCodigoDeBarras = 70;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(true);
                }
                else if (simbologia.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedCCB")))
                {
                    this.pSimbologia = Symbology.DataBarExpandedCompositeLinear;
                    obj.codigosMaximosEnCodigoDeBarras = 70;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(true);
                }
                else if (simbologia.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedStackedCCA")))
                {
                    this.pSimbologia = Symbology.DataBarExpandedStackedComposite;
                    obj.codigosMaximosEnCodigoDeBarras = 70;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(true);
                }
                else if (simbologia.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedStackedCCB")))
                {
                    this.pSimbologia = Symbology.DataBarExpandedStackedCompositeLinear;
                    obj.codigosMaximosEnCodigoDeBarras = 70;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(true);
                }
                else if (simbologia.Equals(ctrl.Traductor("Gs1NotVariableGS1128CCA")))
                {
                    this.pSimbologia = Symbology.Code128Composite;
                    obj.codigosMaximosEnCodigoDeBarras = 70;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(true);
                }
                else if (simbologia.Equals(ctrl.Traductor("Gs1NotVariableGS1128CCB")))
                {
                    this.pSimbologia = Symbology.Code128CompositeLinear;
                    obj.codigosMaximosEnCodigoDeBarras = 70;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(true);
                }
                else if (simbologia.Equals(ctrl.Traductor("Gs1NotVariableGS1128CCC")))
                {
                    this.pSimbologia = Symbology.Code128CompositeStacked;
                    obj.codigosMaximosEnCodigoDeBarras = 70;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(true);
                }

                // The chosen value is pushed to obj and AdvancedParameters before
                // EstablecerValoresDefecto runs, so that call sees obj.Symbology already set to
                // the new value.
                obj.Symbology = this.pSimbologia;
                this.AdvancedParameters.Symbology = obj.Symbology;
                this.EstablecerValoresDefecto();
                // pSimbologia is read back from obj.Symbology after the defaults step and copied
                // to AdvancedParameters again below. This keeps the field, obj and the advanced
                // parameters holding the same value at that point.
                this.pSimbologia = obj.Symbology;
                // Only GS1DataBarExpandedStacked zooms the preview background image; every other
                // symbology centres it.
                if (pSimbologia == Symbology.GS1DataBarExpandedStacked)
                {
                  pnlVistaPrevia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                }
                else
                {
                    pnlVistaPrevia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                }
                this.AdvancedParameters.Symbology = this.pSimbologia;

                // This test reads the selected list item, not the simbologia argument. Unless that
                // item is the EAN-13 add-on entry, the supplement code and type on obj are set to
                // null and are not kept for the new symbology.
                if (!this.lstSymbolgy.SelectedItems[0].Text.Equals("EAN - 13 ADD 5"))
                {
                    obj.eanSupplyCode = null;
                    obj.eanSupplyType = null;
                }
                // The preview sample is built last, after obj, the limits and the advanced
                // parameters have been updated.
                this.crearUnObjetoDeMuestra(this.pSimbologia);
            }
            else
            {
                // With the list disabled, this branch sets the Symbology and limits without
                // writing obj.Symbology or calling EstablecerValoresDefecto. Only
                // AdvancedParameters and the sample object are updated at the end.
                if (simbologia.Equals("UCC / EAN - 128"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.pSimbologia = Symbology.UccEan128;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                }
                // This if is not chained to the UCC test above, so a UCC name still runs through
                // this chain and matches nothing further. Both "GS1Datamatrix" and "DATAMATRIX"
                // map to GS1DataMatrix here, whereas the enabled branch maps "DATAMATRIX" to plain
                // DataMatrix. Neither the UCC nor the DataMatrix case calls CodigoNoVariable, so
                // the data-source rows keep their current state.
                if (simbologia.Equals("GS1Datamatrix") || simbologia.Equals("DATAMATRIX"))
                {
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.pSimbologia = Symbology.GS1DataMatrix;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                }
                else if (simbologia.Equals("DATABAR EXP. STACKED"))
                {
                    // As in the enabled branch, this entry stays variable and shows the
                    // data-source rows.
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.pSimbologia = Symbology.GS1DataBarExpandedStacked;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(false);

                }
                else if (simbologia.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarExpanded")))
                {
                    // The translated GS1 entries are handled as in the enabled branch, except that
                    // the cap on obj is 2000 instead of 70.
                    this.pSimbologia = Symbology.GS1DataBarExpanded;
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(true);
                }
                else if (simbologia.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedCCA")))
                {
                    this.pSimbologia = Symbology.GS1DataBarExpandedComposite;
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(true);
                }
                else if (simbologia.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedCCB")))
                {
                    this.pSimbologia = Symbology.DataBarExpandedCompositeLinear;
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(true);
                }
                else if (simbologia.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedStackedCCA")))
                {
                    this.pSimbologia = Symbology.DataBarExpandedStackedComposite;
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(true);
                }
                else if (simbologia.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedStackedCCB")))
                {
                    this.pSimbologia = Symbology.DataBarExpandedStackedCompositeLinear;
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(true);
                }
                else if (simbologia.Equals(ctrl.Traductor("Gs1NotVariableGS1128CCA")))
                {
                    this.pSimbologia = Symbology.Code128Composite;
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(true);
                }
                else if (simbologia.Equals(ctrl.Traductor("Gs1NotVariableGS1128CCB")))
                {
                    this.pSimbologia = Symbology.Code128CompositeLinear;
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(true);
                }
                else if (simbologia.Equals(ctrl.Traductor("Gs1NotVariableGS1128CCC")))
                {
                    this.pSimbologia = Symbology.Code128CompositeStacked;
                    obj.codigosMaximosEnCodigoDeBarras = 2000;
                    this.minDigits = 1;
                    this.maxDigits = 2000;
                    CodigoNoVariable(true);
                }



                // A name matching nothing leaves pSimbologia as it was, and that previous value is
                // what reaches AdvancedParameters and the preview.
                this.AdvancedParameters.Symbology = this.pSimbologia;
                this.crearUnObjetoDeMuestra(this.pSimbologia);
            }
        }

        /// <summary>
        /// Copies the Codabar start and finish characters stored on obj into cmbStart and
        /// cmbFinish, and does nothing when obj is null.
        /// </summary>
        private void seleccionarStartStopCombosCodebar()
        {
            if (this.obj != null)
            {
             
                    if (this.obj.Characterfinish != null)
                    {
                        // The stored value is converted with ToString and upper-cased, so "a"
                        // selects "A". Any value other than A, B, C or D leaves the combo's
                        // current selection unchanged.
                        switch (this.obj.Characterfinish.ToString().ToUpper())
                        {
                            case "A": cmbFinish.SelectedItem = "A"; break;
                            case "B": cmbFinish.SelectedItem = "B"; break;
                            case "C": cmbFinish.SelectedItem = "C"; break;
                            case "D": cmbFinish.SelectedItem = "D"; break;
                        }
                    }
           
          
                    // Start is handled the same way as finish. Each is checked for null on its
                    // own, so one combo can be updated while the other is left alone.
                    if (this.obj.Characterstart != null)
                    {
                        switch (this.obj.Characterstart.ToString().ToUpper())
                        {
                            case "A": cmbStart.SelectedItem = "A"; break;
                            case "B": cmbStart.SelectedItem = "B"; break;
                            case "C": cmbStart.SelectedItem = "C"; break;
                            case "D": cmbStart.SelectedItem = "D"; break;
                        }
                    }
     
            }
        }

       
    }
}
