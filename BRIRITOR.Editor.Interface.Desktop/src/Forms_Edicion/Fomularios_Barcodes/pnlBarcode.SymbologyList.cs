/*
 * Builds the symbology ListView of the barcode panel and keeps the panel in step with the chosen
 * entry. Every entry carries a Neodynamic Symbology in its Tag, and the entry text is what tells
 * entries with the same Tag apart. Changing the selection writes that symbology into obj, updates
 * the advanced panel and picks which property rows are visible. On the TJX printer type each entry
 * also has an image index that decides the readable-position choices and the data-source controls.
 * ITF14 gets default values the first time the object is created.
 */
using Neodynamic.WinControls.BarcodeProfessional;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Control.ColoresTextBox;
using BRIRITOR.Editor.Domain.Barcodes;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes
{
    public partial class pnlBarcode : UserControl
    {
        /// <summary>
        /// Adds the groups and tagged items to lstSymbolgy and selects the first item. There are
        /// two branches with nearly the same entries: the TJX branch also gives each item an image
        /// index, uses distinct group keys and puts UPC-A and UPC-E first among the linear codes.
        /// Nothing is cleared beforehand, so each call appends another full set of groups and
        /// items.
        /// </summary>
        private void LlenarListaDeSimbologias()
        {
            // Every branch below adds UCC / EAN - 128 as its first item and never gates it, so
            // Items[0] exists when it is selected at the end.
            if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.TJX)
            {
                ListViewItem item;
                ListViewGroup gs11;
                ListViewGroup gs1Novariables;
                ListViewGroup imABarcode2D;
                ListViewGroup linearBarcode;

                // The group handles are kept so each item can be placed by passing the group to
                // the ListViewItem constructor. Headers are either fixed English text or come from
                // ctrl.Traductor.
                gs11 = lstSymbolgy.Groups.Add("0", "GS1 Barcodes");
                gs1Novariables = lstSymbolgy.Groups.Add("0", ctrl.Traductor("Gs1NotVariable"));
                imABarcode2D = lstSymbolgy.Groups.Add("1", "2D Barcode");
                linearBarcode = lstSymbolgy.Groups.Add("2", "Lineal Barcode");

                // The Tag holds the Symbology value that the selection handler casts back and
                // stores in obj.Symbology.
                item = new ListViewItem("UCC / EAN - 128", gs11);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.UccEan128;
                lstSymbolgy.Items.Add(item);

                item = new ListViewItem("EAN - 8", gs11);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.EAN8;
                lstSymbolgy.Items.Add(item);

                item = new ListViewItem("EAN - 13", gs11);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.EAN13;
                lstSymbolgy.Items.Add(item);

                // Entries inside each block gated by ctrl.getNoDongle(false) are added only when
                // that call returns false. When it returns true the list is shorter, and
                // seleccionarSimbologia finds no match for a gated symbology.
                if (!ctrl.getNoDongle(false))
                {
                    // Same EAN13 Tag as the entry above, so only the text "EAN - 13 ADD 5" tells
                    // them apart; seleccionarSimbologia relies on that exact string.
                    item = new ListViewItem("EAN - 13 ADD 5", gs11);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.EAN13;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem("DATABAR EXP. STACKED", gs11);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedStacked;
                    lstSymbolgy.Items.Add(item);

                    // Text comes from the translator, so these entries can only be matched by Tag,
                    // never by a fixed string.
                    item = new ListViewItem(ctrl.Traductor("Gs1NotVariableGS1DatabarExpanded"), gs1Novariables);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpanded;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedCCA"), gs1Novariables);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpanded_CCA;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedCCB"), gs1Novariables);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpanded_CCB;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedStackedCCA"), gs1Novariables);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedStacked_CCA;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedStackedCCB"), gs1Novariables);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedStacked_CCB;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem(ctrl.Traductor("Gs1NotVariableGS1128CCA"), gs1Novariables);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128_CCA;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem(ctrl.Traductor("Gs1NotVariableGS1128CCB"), gs1Novariables);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128_CCB;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem(ctrl.Traductor("Gs1NotVariableGS1128CCC"), gs1Novariables);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128_CCC;
                    lstSymbolgy.Items.Add(item);
                }

                #region barcodes 2d

                // DataMatrix and QR-CODE are not gated and are always available as 2D codes.
                item = new ListViewItem("DATAMATRIX", imABarcode2D);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix;
                lstSymbolgy.Items.Add(item);

                item = new ListViewItem("QR-CODE", imABarcode2D);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode;
                lstSymbolgy.Items.Add(item);

                if (!ctrl.getNoDongle(false))
                {
                    item = new ListViewItem("PDF-417", imABarcode2D);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.PDF417;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem("MACRO PDF-417", imABarcode2D);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.MacroPDF417;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem("MICRO PDF-417", imABarcode2D);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.MicroPDF417;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem("COMPACT PDF-417", imABarcode2D);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.CompactPDF417;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem("AZTEC CODE", imABarcode2D);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.AztecCode;
                    lstSymbolgy.Items.Add(item);
                }

                #endregion

                #region barcodes lineales

                // Code 128 and Code 39 are always listed, while Code 93 needs the same gate as the
                // other optional entries.
                item = new ListViewItem("Code 128", linearBarcode);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128;
                lstSymbolgy.Items.Add(item);

                item = new ListViewItem("Code 39", linearBarcode);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.Code39;
                lstSymbolgy.Items.Add(item);

                if (!ctrl.getNoDongle(false))
                {
                    item = new ListViewItem("Code 93", linearBarcode);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.Code93;
                    lstSymbolgy.Items.Add(item);
                }

                item = new ListViewItem("Interleaved 2 / 5", linearBarcode);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.Interleaved2of5;
                lstSymbolgy.Items.Add(item);

                item = new ListViewItem("Industrial 2 / 5", linearBarcode);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.Industrial2of5;
                lstSymbolgy.Items.Add(item);

                item = new ListViewItem("ITF 14", linearBarcode);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.ITF14;
                lstSymbolgy.Items.Add(item);

                item = new ListViewItem("UPC - A", linearBarcode);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.UPCA;
                lstSymbolgy.Items.Add(item);

                item = new ListViewItem("UPC - E", linearBarcode);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.UPCE;
                lstSymbolgy.Items.Add(item);

                if (!ctrl.getNoDongle(false))
                {
                    item = new ListViewItem("Codabar", linearBarcode);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.Codabar;
                    lstSymbolgy.Items.Add(item);


                    item = new ListViewItem("Pharmacode", linearBarcode);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.Pharmacode;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem("ISBN", linearBarcode);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.ISBN;
                    lstSymbolgy.Items.Add(item);
                }
                #endregion

                // Selects UCC / EAN - 128 as the default. seleccionarSimbologia later clears this
                // selection when it finds a better match.
                lstSymbolgy.Items[0].Selected = true;
                lstSymbolgy.Items[0].Focused = true;
            }
            else
            {
                // Image index 0 is the first image added and index 1 the second; the selection
                // handler branches on that index.
                ImageList lstImagen;
                ListViewItem item;
                lstImagen = new ImageList();
                lstImagen.Images.Add(BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Fuentes_Impresora_16x16px);
                lstImagen.Images.Add(BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Fuentes_Grafico_16x16px_1);
                // A new ImageList is built and assigned on each call, which replaces any list set
                // earlier.
                lstSymbolgy.SmallImageList = lstImagen;

                ListViewGroup gs11;
                ListViewGroup gs1Novariables;
                ListViewGroup imABarcode2D;
                ListViewGroup linearBarcode;

                // In this branch each group gets its own key from "0" to "3".
                gs11 = lstSymbolgy.Groups.Add("0", "GS1 Barcodes");
                gs1Novariables = lstSymbolgy.Groups.Add("1", ctrl.Traductor("Gs1NotVariable"));
                imABarcode2D = lstSymbolgy.Groups.Add("2", "2D Barcode");
                linearBarcode = lstSymbolgy.Groups.Add("3", "Lineal Barcode");

                // The middle argument is the image index. For example, EAN - 8 uses 0 while EAN -
                // 13 ADD 5 uses 1, so choosing them gives different readable-position lists.
                item = new ListViewItem("UCC / EAN - 128", 0, gs11);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.UccEan128;
                lstSymbolgy.Items.Add(item);

                item = new ListViewItem("EAN - 8", 0, gs11);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.EAN8;
                lstSymbolgy.Items.Add(item);

                item = new ListViewItem("EAN - 13", 0, gs11);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.EAN13;
                lstSymbolgy.Items.Add(item);

                if (!ctrl.getNoDongle(false))
                {
                    item = new ListViewItem("EAN - 13 ADD 5", 1, gs11);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.EAN13;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem("DATABAR EXP. STACKED", 1, gs11);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedStacked;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem(ctrl.Traductor("Gs1NotVariableGS1DatabarExpanded"), 1, gs1Novariables);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpanded;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedCCA"), 1, gs1Novariables);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpanded_CCA;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedCCB"), 1, gs1Novariables);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpanded_CCB;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedStackedCCA"), 1, gs1Novariables);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedStacked_CCA;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedStackedCCB"), 1, gs1Novariables);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedStacked_CCB;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem(ctrl.Traductor("Gs1NotVariableGS1128CCA"), 1, gs1Novariables);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128_CCA;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem(ctrl.Traductor("Gs1NotVariableGS1128CCB"), 1, gs1Novariables);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128_CCB;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem(ctrl.Traductor("Gs1NotVariableGS1128CCC"), 1, gs1Novariables);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128_CCC;
                    lstSymbolgy.Items.Add(item);
                }

                #region barcodes 2d

                item = new ListViewItem("DATAMATRIX", 0, imABarcode2D);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix;
                lstSymbolgy.Items.Add(item);

                item = new ListViewItem("QR-CODE", 0, imABarcode2D);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode;
                lstSymbolgy.Items.Add(item);

                if (!ctrl.getNoDongle(false))
                {
                    item = new ListViewItem("PDF-417", 0, imABarcode2D);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.PDF417;
                    lstSymbolgy.Items.Add(item);

                    // Inside the PDF-417 family the image index alternates: MACRO and COMPACT use
                    // 1, the other three use 0.
                    item = new ListViewItem("MACRO PDF-417", 1, imABarcode2D);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.MacroPDF417;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem("MICRO PDF-417", 0, imABarcode2D);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.MicroPDF417;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem("COMPACT PDF-417", 1, imABarcode2D);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.CompactPDF417;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem("AZTEC CODE", 0, imABarcode2D);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.AztecCode;
                    lstSymbolgy.Items.Add(item);
                }

                #endregion

                #region barcodes lineales

                // Linear order differs from the other branch, but Items[0] is still UCC / EAN -
                // 128 because the GS1 group is filled first.
                item = new ListViewItem("UPC - A", 1, linearBarcode);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.UPCA;
                lstSymbolgy.Items.Add(item);

                item = new ListViewItem("UPC - E", 1, linearBarcode);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.UPCE;
                lstSymbolgy.Items.Add(item);

                item = new ListViewItem("Code 128", 0, linearBarcode);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128;
                lstSymbolgy.Items.Add(item);

                item = new ListViewItem("Code 39", 0, linearBarcode);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.Code39;
                lstSymbolgy.Items.Add(item);

                if (!ctrl.getNoDongle(false))
                {
                    item = new ListViewItem("Code 93", 1, linearBarcode);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.Code93;
                    lstSymbolgy.Items.Add(item);
                }

                item = new ListViewItem("Interleaved 2 / 5", 0, linearBarcode);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.Interleaved2of5;
                lstSymbolgy.Items.Add(item);

                item = new ListViewItem("Industrial 2 / 5", 0, linearBarcode);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.Industrial2of5;
                lstSymbolgy.Items.Add(item);

                item = new ListViewItem("ITF 14", 0, linearBarcode);
                item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.ITF14;
                lstSymbolgy.Items.Add(item);

                if (!ctrl.getNoDongle(false))
                {
                    item = new ListViewItem("Codabar", 0, linearBarcode);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.Codabar;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem("Pharmacode", 0, linearBarcode);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.Pharmacode;
                    lstSymbolgy.Items.Add(item);

                    item = new ListViewItem("ISBN", 1, linearBarcode);
                    item.Tag = Neodynamic.WinControls.BarcodeProfessional.Symbology.ISBN;
                    lstSymbolgy.Items.Add(item);
                }

                #endregion

                // Same default selection as the other branch, so both start from UCC / EAN - 128.
                lstSymbolgy.Items[0].Selected = true;
                lstSymbolgy.Items[0].Focused = true;
            }
        }

        /// <summary>
        /// Marks the list item that matches obj.Symbology. EAN13 needs special handling because two
        /// items carry that tag, so eanSupplyType decides between them. Every other symbology takes
        /// the first item whose tag matches. The list's first item, selected when the list was
        /// filled, is deselected before the match is selected (Mono's ListView keeps both selected
        /// despite MultiSelect false, and the save takes the first); if none matches it stays.
        /// </summary>
        private void seleccionarSimbologia()
        {
            foreach (ListViewItem item in lstSymbolgy.Items)
            {
                if (obj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.EAN13)
                {
                    // Only the exact value "Digit5" leads to the add-on entry. A null or empty
                    // value falls to the plain EAN - 13 test below.
                    if (obj.eanSupplyType != null && obj.eanSupplyType != string.Empty && obj.eanSupplyType.Equals("Digit5"))
                    {
                        if (!item.Text.Equals("EAN - 13 ADD 5"))
                        {
                            continue;
                        }
                        lstSymbolgy.Items[0].Selected = false;
                        item.Selected = true;
                        item.Focused = true;

                        // Appends the supply code to the main code. For example, code
                        // "590123412345" with eanSupplyCode "12345" becomes "59012341234512345".
                        // This runs only when the ADD 5 entry exists; if the gate left it out, the
                        // loop ends with no match and obj.code is unchanged.
                        obj.code = obj.code + obj.eanSupplyCode;

                        break;
                    }
                    else
                    {
                        // Skips every item unless its Tag is EAN13, its text is exactly "EAN - 13"
                        // and eanSupplyType is null or empty. A non-empty eanSupplyType other than
                        // "Digit5" therefore matches nothing, and the first list item stays
                        // selected.
                        if ((Symbology)item.Tag != obj.Symbology || (obj.eanSupplyType != null && obj.eanSupplyType != string.Empty) || !item.Text.Equals("EAN - 13"))
                        {
                            continue;
                        }
                        lstSymbolgy.Items[0].Selected = false;
                        item.Selected = true;
                        item.Focused = true;

                        break;
                    }
                }
                else
                {
                    // Takes the first item whose Tag matches; later items with the same Tag are
                    // never reached because of the break.
                    if ((Symbology)item.Tag == obj.Symbology)
                    {
                        lstSymbolgy.Items[0].Selected = false;
                        item.Selected = true;
                        item.Focused = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the selection changes and does nothing while no item is selected. Both
        /// branches record the entry text, call CambioDeSimbologia, set which rows are visible,
        /// store the Tag in obj.Symbology and refresh the advanced panel, in that order.
        /// </summary>
        private void lstSymbolgy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.TJX)
            {
                if (lstSymbolgy.SelectedItems.Count > 0)
                {
                    // The text is kept and passed on because the two EAN13 entries share a Tag and
                    // can only be told apart by text.
                    nombreDeLaListaSeleccionado = lstSymbolgy.SelectedItems[0].Text.ToString();
                    CambioDeSimbologia(lstSymbolgy.SelectedItems[0].Text.ToString());

                    // This call reads pSimbologia, not obj.Symbology, and obj.Symbology is
                    // assigned only on the next line, so the visibility choice depends on whatever
                    // pSimbologia holds at this point.
                    EsconderPropiedadesTextboxSifueraNecesario();
                    // The cast assumes every item Tag is a Symbology, which holds for all items
                    // added by LlenarListaDeSimbologias.
                    obj.Symbology = (Symbology)lstSymbolgy.SelectedItems[0].Tag;

                    ActualizarPanelAvanzado();
                }
            }
            else
            {
                if (lstSymbolgy.SelectedItems.Count > 0)
                {
                    // Read before the combo is cleared, because clearing the items drops the
                    // selection and SelectedItem becomes null.
                    object itemSelected = ddlReadablePosition.SelectedItem;
                    // Image index 0 gives a two-entry list (None, Bottom) and shows the
                    // data-source controls. Any other index gives three entries (None, Top,
                    // Bottom) and hides them.
                    if (lstSymbolgy.SelectedItems[0].ImageIndex == 0)
                    {
                        ddlReadablePosition.Items.Clear();
                        ddlReadablePosition.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_None"));
                        ddlReadablePosition.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_Bootom"));
                        cmbDataSource.Visible = true;
                        panel1.Visible = true;
                        lblDataSource.Visible = true;
                    }
                    else
                    {
                        ddlReadablePosition.Items.Clear();
                        ddlReadablePosition.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_None"));
                        ddlReadablePosition.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_Top"));
                        ddlReadablePosition.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_Bootom"));
                        cmbDataSource.Visible = false;
                        panel1.Visible = false;
                        lblDataSource.Visible = false;
                    }

                    nombreDeLaListaSeleccionado = lstSymbolgy.SelectedItems[0].Text.ToString();
                    CambioDeSimbologia(lstSymbolgy.SelectedItems[0].Text.ToString());

                    EsconderPropiedadesTextboxSifueraNecesario();
                    obj.Symbology = (Symbology)lstSymbolgy.SelectedItems[0].Tag;

                    ActualizarPanelAvanzado();

                    // If the old position no longer fits the rebuilt list, or nothing was chosen
                    // before, fall back to Bottom. For example, Top is not in the two-entry list
                    // and takes this path.
                    if (itemSelected == null || !ddlReadablePosition.Items.Contains(itemSelected))
                    {
                        // Selecting by the translated string works because the combo entries were
                        // added from the same Traductor calls. For example, moving from MACRO
                        // PDF-417 with Bottom selected to PDF-417 keeps Bottom, because string
                        // equality finds it in the rebuilt list.
                        ddlReadablePosition.SelectedItem = ctrl.Traductor("Frm_Prop_Bcode_Bootom");
                    }
                    else
                    {
                        ddlReadablePosition.SelectedItem = itemSelected;
                    }

                    // The visibility set before the calls above is applied again here, so these
                    // three controls end in the state given by the image index.
                    if (lstSymbolgy.SelectedItems[0].ImageIndex == 0)
                    {
                        panel1.Visible = true;
                        cmbDataSource.Visible = true;
                        lblDataSource.Visible = true;
                    }
                    else
                    {
                        panel1.Visible = false;
                        cmbDataSource.Visible = false;
                        lblDataSource.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Only for the Externo printer type, and only when GetPanelAvanzado returns a panel, this
        /// pushes the shared AdvancedParameters to that panel.
        /// </summary>
        private void ActualizarPanelAvanzado()
        {
            // Compares the enum names in upper case, so a match depends only on PRINTER_TYPE
            // having the name Externo.
            if (ctrl.machine.PRINTER_TYPE.ToString().ToUpper().Equals(ctrlPrincipal.MachineTypes.Externo.ToString().ToUpper()))
            {
                pnlBarcodeAdvanced panelAvanzado = GetPanelAvanzado();

                if (panelAvanzado != null)
                {
                    if (obj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.ITF14)
                    {
                        // ITF14 keeps whatever BearerBarStyle AdvancedParameters holds, for
                        // example the Frame set by EstablecerValoresDefectoITF14.
                        panelAvanzado.setParameters(AdvancedParameters);
                    }
                    else
                    {
                        // The reset is written into AdvancedParameters itself. A Frame style is
                        // therefore lost after switching to another symbology and is not restored
                        // on switching back to ITF14.
                        AdvancedParameters.BearerBarStyle = BearerBarStyle.None;
                        panelAvanzado.setParameters(AdvancedParameters);
                    }
                }
            }
        }

        /// <summary>
        /// Applies default values only while obj.EsLaPrimeraVezQueLoCreo is true, and only ITF14
        /// has defaults; every other symbology falls through unchanged.
        /// </summary>
        private void EstablecerValoresDefecto()
        {
            if (obj.EsLaPrimeraVezQueLoCreo)
            {
                switch (obj.Symbology)
                {
                    case Neodynamic.WinControls.BarcodeProfessional.Symbology.ITF14:
                        EstablecerValoresDefectoITF14();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Writes each ITF14 default into both obj and AdvancedParameters so the object and the
        /// advanced panel agree. It checks the first-creation flag again, so calling it directly
        /// still changes nothing on an object created earlier.
        /// </summary>
        private void EstablecerValoresDefectoITF14()
        {
            if (obj.EsLaPrimeraVezQueLoCreo)
            {
                AdvancedParameters.BearerBarStyle = BearerBarStyle.Frame;
                obj.BearerBarStyle = (int)BearerBarStyle.Frame;
                // Chained assignment: the value is stored in obj first and the same value is then
                // copied into AdvancedParameters.
                AdvancedParameters.BearerBarWidth = obj.BearerBarWidth = 4.8d;
                AdvancedParameters.BarWidthOffset = obj.BarWidthAdjust = 0;
                AdvancedParameters.Ratio = obj.Ratio = 3.0;
                // EnviarImgFija takes whatever getEnviarComoImagenFija returns at this moment; it
                // is not recomputed when the symbology changes.
                AdvancedParameters.EnviarImgFija = getEnviarComoImagenFija();

                try
                {
                    // QuietZone is BarWidth times 25.4, divided by 180, times ten. For example,
                    // BarWidth 3 gives 3 × 25.4 = 76.2, then 76.2 / 180 ≈ 0.4233, then × 10 ≈
                    // 4.233.
                    obj.QuietZone = ((obj.BarWidth * 25.4) / 180.0) * 10.0;
                    AdvancedParameters.QuietZone = obj.QuietZone;
                }
                catch
                {
                    // If the block above throws, both values get 4.23, which is about the figure
                    // that BarWidth 3 produces.
                    AdvancedParameters.QuietZone = obj.QuietZone = 4.23;
                }
            }
        }

        /// <summary>
        /// Picks one visibility layout for the property rows from pSimbologia. Each helper sets the
        /// bar height, bar width, start/finish, code position and segments-per-row rows, so the
        /// last helper called decides the layout.
        /// </summary>
        private void EsconderPropiedadesTextboxSifueraNecesario()
        {
            // ITF14 and Industrial 2 of 5 show the height, width and code-position rows.
            if (pSimbologia == Neodynamic.WinControls.BarcodeProfessional.Symbology.ITF14 || pSimbologia == Neodynamic.WinControls.BarcodeProfessional.Symbology.Industrial2of5)
            {
                VerTodo();
            }
            else if (pSimbologia == Neodynamic.WinControls.BarcodeProfessional.Symbology.UPCCExtended || pSimbologia == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix || pSimbologia == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode)
            {
                // Shows only the bar width row; the lines after it then hide the code-position row
                // that VerSoloBarWidth had just made visible, so that row stays hidden for these
                // three symbologies.
                VerSoloBarWidth();

                lblCodePosition.Visible = false;
                pnlLineCodePosition.Visible = false;
                ddlReadablePosition.Visible = false;
            }
            else if (pSimbologia == Neodynamic.WinControls.BarcodeProfessional.Symbology.PDF417 || pSimbologia == Neodynamic.WinControls.BarcodeProfessional.Symbology.MacroPDF417 || pSimbologia == Neodynamic.WinControls.BarcodeProfessional.Symbology.MicroPDF417 || pSimbologia == Neodynamic.WinControls.BarcodeProfessional.Symbology.CompactPDF417)
            {
                // All four PDF-417 variants share one layout, and the symbology is passed on so
                // the helper can still tell them apart.
                VerValoresPDF14(pSimbologia);
            }
            else if (pSimbologia == Neodynamic.WinControls.BarcodeProfessional.Symbology.Codabar)
            {
                VerCombosCodebar();
            }
            else if (pSimbologia == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedStacked)
            {
                VerCombosDataBarExpandedStacked();
            }
            else
            {
                // Any symbology not named above, Code 128 or EAN - 8 for example, gets this
                // default layout.
                VerTodoMenosRatio();
            }
        }

        /// <summary>
        /// Shows the bar height, bar width and code-position rows and hides the start/finish and
        /// segments-per-row rows. The code-position row is set visible twice, and the result is the
        /// same.
        /// </summary>
        private void VerTodo()
        {
            pnlLineBarHeight.Visible = true;
            txtValueBarHeight.Visible = true;
            lblMedidaBarHeight.Visible = true;
            lblBarHeight.Visible = true;

            pnlLineBarWidth.Visible = true;
            cmbBarWidth.Visible = true;
            lblBarWidth.Visible = true;

            lblCodePosition.Visible = true;
            pnlLineCodePosition.Visible = true;
            ddlReadablePosition.Visible = true;

            // The label text is reset here because other layouts may set the same label to
            // different text.
            lblBarHeight.Text = ctrl.Traductor("Frm_Prop_Bcode_bar_Height");

            lblStart.Visible = false;
            pnlLineStart.Visible = false;
            cmbStart.Visible = false;
            lblStartFinishFlecha.Visible = false;
            lblFinish.Visible = false;
            pnlLineFinish.Visible = false;
            cmbFinish.Visible = false;
            lblCodePosition.Visible = true;
            pnlLineCodePosition.Visible = true;
            ddlReadablePosition.Visible = true;

            lblSegPerRow.Visible = false;
            pnlLineSegPerRow.Visible = false;
            cmbSegPerRow.Visible = false;
        }

        /// <summary>
        /// Hides the bar height row and shows only bar width among the size rows. It leaves the
        /// code-position row visible, which callers can override afterwards.
        /// </summary>
        private void VerSoloBarWidth()
        {
            pnlLineBarHeight.Visible = false;
            txtValueBarHeight.Visible = false;
            lblMedidaBarHeight.Visible = false;
            lblBarHeight.Visible = false;

            pnlLineBarWidth.Visible = true;
            cmbBarWidth.Visible = true;
            lblBarWidth.Visible = true;

            // The text is set even though the label is hidden here, so it is already correct when
            // a later layout shows the row again.
            lblBarHeight.Text = ctrl.Traductor("Frm_Prop_Bcode_bar_Height");

            lblStart.Visible = false;
            pnlLineStart.Visible = false;
            cmbStart.Visible = false;
            lblStartFinishFlecha.Visible = false;
            lblFinish.Visible = false;
            pnlLineFinish.Visible = false;
            cmbFinish.Visible = false;
            lblCodePosition.Visible = true;
            pnlLineCodePosition.Visible = true;
            ddlReadablePosition.Visible = true;

            lblSegPerRow.Visible = false;
            pnlLineSegPerRow.Visible = false;
            cmbSegPerRow.Visible = false;
        }

        /// <summary>
        /// Default layout: shows the bar height, bar width and code-position rows with the standard
        /// height label, and hides the start/finish and segments-per-row rows.
        /// </summary>
        private void VerTodoMenosRatio()
        {
            pnlLineBarHeight.Visible = true;
            txtValueBarHeight.Visible = true;
            lblMedidaBarHeight.Visible = true;
            lblBarHeight.Visible = true;

            pnlLineBarWidth.Visible = true;
            cmbBarWidth.Visible = true;
            lblBarWidth.Visible = true;

            lblBarHeight.Text = ctrl.Traductor("Frm_Prop_Bcode_bar_Height");

            lblStart.Visible = false;
            pnlLineStart.Visible = false;
            cmbStart.Visible = false;
            lblStartFinishFlecha.Visible = false;
            lblFinish.Visible = false;
            pnlLineFinish.Visible = false;
            cmbFinish.Visible = false;
            lblCodePosition.Visible = true;
            pnlLineCodePosition.Visible = true;
            ddlReadablePosition.Visible = true;

            // Segments-per-row stays hidden in this layout like in the other layouts here; among
            // the cases in this file, only the PDF and DataBar helpers can show it.
            lblSegPerRow.Visible = false;
            pnlLineSegPerRow.Visible = false;
            cmbSegPerRow.Visible = false;
        }
    }
}
