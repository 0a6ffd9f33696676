/*
 * Localizes the main window and prepares its canvas. ConfigurarIdioma pulls every menu, toolbar
 * and label caption from ctrl.Traductor and then passes ctrl.idioma to the canvas.
 * CargarTotsElsIdiomes rebuilds the Tools language menu from ctrl's list of languages plus any
 * files found in a LANG folder under the user's profile, and sorts the names with
 * OrdernarAlfabeticamenteUnArray. InicializarElCanvas sizes the canvas from the current format
 * file. redimensionarUnaImagen fits a bitmap within the canvas size in millimetres.
 * canvas_ComprobarObjetosSeleccionados turns alignment on or off from the current selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Printer.API;
using System.Security.Cryptography;
using System.Dynamic;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Sets the thread culture and refills every visible caption from the translator, so the
        /// window can be relabelled at any time without being rebuilt. A failure to set the culture
        /// is logged, and the captions are still loaded.
        /// </summary>
        private void ConfigurarIdioma()
        {
            // The INI/FIN pair brackets the method in the debug log with its full type-qualified
            // name, which is read through reflection on each call.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            try
            {
                Log.Info("ConfigurarIdioma");

                // The culture name is itself a translated string, so each language chooses its own
                // number and date formatting. CultureInfo throws on an unknown name, which lands
                // in the catch below. Only CurrentCulture is changed, not CurrentUICulture.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(ctrl.Traductor("reference_cultural"));
            }
            catch (Exception exc)
            {
                // The error is logged and swallowed, so a bad culture name leaves the previous
                // culture in place while the captions still switch language.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + exc.ToString());
            }
            //Cargamos los textos

            if (DongleNotFound)
            {
                // The dongle label shows one of two texts, chosen by the DongleNotFound flag at
                // the moment this runs, so it must be called again if that flag changes.
                lblDongleDiferente.Text = ctrl.Traductor("Frm_Main_desk_dongle_desactive");
            }
            else
            {
                lblDongleDiferente.Text = ctrl.Traductor("Frm_Main_desk_dongle_active");
            }

            lblObjects.Text = ctrl.Traductor("Frm_Main_Objects");

            //Menús
            mnuMainFile.Text = ctrl.Traductor("Frm_Main_File");
            // Each menu item reads its caption through a fixed key, and these keys must match the
            // entries in the language data exactly.
            mnuFileNew.Text = ctrl.Traductor("Frm_Main_New_Menu");
            mnuFileOpen.Text = ctrl.Traductor("Frm_Main_Open_Menu");
            mnuFileSave.Text = ctrl.Traductor("Frm_Main_Save_Menu");
            mnuFileSaveAs.Text = ctrl.Traductor("Frm_Main_Save_as");

            mnuFileSelectPrinter.Text = ctrl.Traductor("Frm_Main_Select_printer");
            mnuFilePrinterSettings.Text = ctrl.Traductor("Frm_Main_Printer_settings_Menu");
            mnuFilePrintBasic.Text = ctrl.Traductor("Frm_Main_Print_Menu_Basic"); ;
            mnuFilePrint.Text = ctrl.Traductor("Frm_Main_Print_Menu");
            mnuFileExit.Text = ctrl.Traductor("Frm_Main_Exit");

            mnuFileExport.Text = ctrl.Traductor("Frm_Main_Export");
            mnuFileExportBMP.Text = ctrl.Traductor("Frm_Main_Export_to_BMP");

            mnuFileImportarFormatoDesdePen.Text = ctrl.Traductor("Frm_Main_Import_A_Format_From_USB");
            mnuFileImportFormatFromRepository.Text = ctrl.Traductor("Frm_Main_Import_A_Format_From_Repository");
            mnuFileImportarFormatoDesdeUnidadRed.Text = ctrl.Traductor("Frm_Main_Import_A_Format_From_NetworkLocation");

            mnuFileExportarFormatoAUnPen.Text = ctrl.Traductor("Frm_Main_Export_to_USB");
            mnuFileExportarFormatoAUnidadRed.Text = ctrl.Traductor("Frm_Main_Export_to_Network_Location"); ;
            mnuFileExportarFormatoARepositorio.Text = ctrl.Traductor("Frm_Main_Export_to_Repository");

            mnuMainView.Text = ctrl.Traductor("Frm_Main_View");
            mnuViewZoomIn.Text = ctrl.Traductor("Frm_Main_Zoom_in");
            mnuViewZoomOut.Text = ctrl.Traductor("Frm_Main_Zoom_out");
            mnuViewZoom100.Text = ctrl.Traductor("Frm_Main_Zoom_100");

            mnuViewObjectProperties.Text = ctrl.Traductor("Frm_Main_Object_properties");
            mnuViewToolbars.Text = ctrl.Traductor("Frm_Main_Toolbars");

            mnuObjectsText.Text = ctrl.Traductor("Frm_Main_Text");

            mnuMainObjects.Text = ctrl.Traductor("Frm_Main_Objects");

            mnuObjectsBarcode.Text = ctrl.Traductor("Frm_Main_Barcode_Menu");
            mnuObjectsTextFixed.Text = ctrl.Traductor("Frm_Main_Fixed_Menu");
            mnuObjectsTextCounter.Text = ctrl.Traductor("Frm_Main_Counter_Menu");
            mnuObjectsTextVariable.Text = ctrl.Traductor("Frm_Main_Variable_Menu");
            mnuObjectsTextDatetime.Text = ctrl.Traductor("Frm_Main_Datetime_Menu");

            mnuObjectsPicture.Text = ctrl.Traductor("Frm_Main_Picture_Menu");
            mnuObjectsShape.Text = ctrl.Traductor("Frm_Main_Shape");
            MenuObjectShapeLine.Text = ctrl.Traductor("Frm_Main_Line_Menu");
            MnuObjectShapeFrame.Text = ctrl.Traductor("Frm_Main_Frame_Menu");
            mnuObjectFormula.Text = ctrl.Traductor("Frm_Main_Formula_Menu");
            mnuObjectsTextShift.Text = ctrl.Traductor("Frm_Main_Turn");
            mnuObjectsCercleToolStripMenuItem.Text = ctrl.Traductor("Frm_Main_Cercle_Toolbar");
            mnuTableToolStripMenuItem.Text = ctrl.Traductor("Frm_Main_Table_Toolbar");
            preDesignImagesToolStripMenuItem.Text = ctrl.Traductor("Frm_main_pre_designed_Shapes");
            voicePickCodeToolStripMenuItem.Text = ctrl.Traductor("Frm_Mnu_Voice_Pick_Code");

            mnuMainTools.Text = ctrl.Traductor("Frm_Main_Tools");
            // The translated text is used as a format string, and a single space fills its {0}
            // placeholder. A translation containing a higher placeholder such as {1} would make
            // String.Format throw.
            mnuToolsGeneralTools.Text = String.Format(ctrl.Traductor("Frm_Conf_Gnrals"), " ");
            mnuToolsLanguage.Text = ctrl.Traductor("Frm_Main_Language");
            mnuToolsDownloadCenter.Text = ctrl.Traductor("Frm_DownloadCenter_Download_Center");

            toolbarGeneralToolStrip.Text = ctrl.Traductor("Frm_Main_ToolBarGeneral");
            toolbarTextToolStrip.Text = ctrl.Traductor("Frm_Main_ToolBarText");
            toolbarRotationToolStrip.Text = ctrl.Traductor("Frm_Main_ToolBarRotation");


            evnoriaToolStripMenuItem.Text = ctrl.Traductor("Frm_Main_ToolEvnoria");
            fontUploaderToolStripMenuItem.Text = ctrl.Traductor("Frm_Main_FontUploader");
            pictureLoaderToolStripMenuItem.Text = ctrl.Traductor("Frm_Main_Loader_Pictures_Menu");

            gS1ToolStripMenuItem.Text = ctrl.Traductor("Frm_Main_GS1_Wizard");
            gS1WizardToolStripMenuItem128.Text = ctrl.Traductor("Frm_Main_GS1_Wizard_128");
            gS1WizardDatabarExpStackedToolStripMenuItem1.Text = ctrl.Traductor("Frm_Main_GS1_Wizard_Databar_Exp_Stacked");
            gs1WizardQRToolStripMenuItem1.Text = ctrl.Traductor("Frm_Main_GS1_Wizard_QR");
            gS1WizardDatamatrixToolStripMenuItem.Text = ctrl.Traductor("Frm_Main_GS1_Wizard_Datamatrix");
            // These GS1 items use their own control names as translation keys.
            Gs1NotVariable.Text = ctrl.Traductor("Gs1NotVariable");
            GS1NotVariableDatabar.Text = ctrl.Traductor("GS1NotVariableDatabar");
            Gs1NotVariableGS1128.Text = ctrl.Traductor("Gs1NotVariableGS1128");
            Gs1NotVariableGS1DatabarExpanded.Text = ctrl.Traductor("Gs1NotVariableGS1DatabarExpanded");
            Gs1NotVariableGS1DatabarExpandedCCA.Text = ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedCCA");
            Gs1NotVariableGS1DatabarExpandedCCB.Text = ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedCCB");
            Gs1NotVariableGS1DatabarExpandedStackedCCA.Text = ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedStackedCCA");
            Gs1NotVariableGS1DatabarExpandedStackedCCB.Text = ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedStackedCCB");
            Gs1NotVariableGS1128CCA.Text = ctrl.Traductor("Gs1NotVariableGS1128CCA");
            Gs1NotVariableGS1128CCB.Text = ctrl.Traductor("Gs1NotVariableGS1128CCB");
            Gs1NotVariableGS1128CCC.Text = ctrl.Traductor("Gs1NotVariableGS1128CCC");

            loadExternalVariablesToolStripMenuItem.Text = ctrl.Traductor("Frm_Main_Load_BBDD");
            createNewConnectionToolStripMenuItem.Text = ctrl.Traductor("Frm_Load_BBDD_Add_New_connection");
            selectConnectionToolStripMenuItem.Text = ctrl.Traductor("Frm_Load_BBDD_Database");
            deleteConnectionToolStripMenuItem.Text = ctrl.Traductor("Frm_Load_BBDD_Delete_connection");

            UpdatesToolStripMenuItem.Text = ctrl.Traductor("Frm_Menu_Updates_Tools");
            bririTorDesignerToolStripMenuItem.Text = ctrl.Traductor("Frm_Tools_Updates_BRIRITOR_Designer");
            // The product name is appended in quotes after the translated text, so it stays
            // untranslated in every language.
            languagePacksToolStripMenuItem.Text = ctrl.Traductor("Frm_Updates_Language_Packs") + " \"BRIRITOR Designer\"";
            printerSoftwareToolStripMenuItem.Text = ctrl.Traductor("Frm_Tools_Updates_Online_Printer_Software");
            printerSoftwareOfflineToolStripMenuItem.Text = ctrl.Traductor("Frm_Tools_Updates_Printer_Softwares");
            downloadKeyboardsLCXToolStripMenuItem1.Text = ctrl.Traductor("Frm_Main_download_keyboards_LCX");
            loaderToolStripMenuItem.Text = ctrl.Traductor("Frm_Message_upgrade_loader");
            // This item shares its key with the loader item above and is told apart only by the
            // quoted "USB" suffix.
            loaderToolStripMenuItemUSB.Text = ctrl.Traductor("Frm_Message_upgrade_loader")+" \"USB\"";
            LCXToolStripMenuItem.Text = ctrl.Traductor("Frm_Main_download_keyboards_Loader");

            mnuMainHelp.Text = ctrl.Traductor("Frm_Main_Help");
            mnuHelpAbout.Text = ctrl.Traductor("Frm_Main_About_us");
            sendMailToolStripMenuItem.Text = ctrl.Traductor("Frm_Main_Help_Contact");
            helpToolStripMenuItem.Text = ctrl.Traductor("Frm_Main_Help_Manual");


            //ToolBar
            btnLabelNew.Text = ctrl.Traductor("Frm_Main_New_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_New_Help");
            // Toolbar buttons get a two-line text: the caption, a newline, then a separate help
            // key.
            btnLabelOpen.Text = ctrl.Traductor("Frm_Main_Open_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Open_Help");
            btnLabelOptions.Text = ctrl.Traductor("Frm_Main_General_options");
            btnDownloadCenter.Text = ctrl.Traductor("Frm_DownloadCenter_Download_Center");
            btnImportRepository.Text = ctrl.Traductor("Frm_Import_Title_Form_Import_from_Repository");
            btnExportRepository.Text = ctrl.Traductor("Frm_Export_Title_Form_Export_To_Repository");
            btnAddPredisenyImage.Text = ctrl.Traductor("Frm_main_pre_designed_Shapes");
            toolStripTocarFormas.Text = ctrl.Traductor("frm_main_disable_shapes");
            toolStripTocarImagenes.Text = ctrl.Traductor("frm_main_disable_pictures");
            toolStripTocarCodigos.Text = ctrl.Traductor("frm_main_disable_barcodes");
            toolStripTocarTextos.Text = ctrl.Traductor("frm_main_disable_text");
            PrintSearch.Text = ctrl.Traductor("Frm_main_print_search");
            btnLabelSave.Text = ctrl.Traductor("Frm_Main_Save_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Save_Help");
            btnPrint.Text = ctrl.Traductor("Frm_Main_Print_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Print_Help");
            btnPrinterSettings.Text = ctrl.Traductor("Frm_Main_Printer_settings_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Print_Settings_Help");
            btnZoom100.Text = ctrl.Traductor("Frm_Main_Zoom_100") + "\n" + ctrl.Traductor("Frm_Main_Zoom_100_Help");
            btnZoomIn.Text = ctrl.Traductor("Frm_Main_Zoom_in") + "\n" + ctrl.Traductor("Frm_Main_Zoom_In_Help");
            btnZoomOut.Text = ctrl.Traductor("Frm_Main_Zoom_out") + "\n" + ctrl.Traductor("Frm_Main_Zoom_Out_Help");

            //ToolBar Text
            btnBold.Text = ctrl.Traductor("Frm_Main_Bold") + "\n" + ctrl.Traductor("Frm_Main_Bold_Help");
            btnUnderline.Text = ctrl.Traductor("Frm_Main_Underline") + "\n" + ctrl.Traductor("Frm_Main_Underline_Help");
            btnItalic.Text = ctrl.Traductor("Frm_Main_Italic") + "\n" + ctrl.Traductor("Frm_Main_Italic_Help");
            btnSumFont.Text = ctrl.Traductor("Frm_Main_Add") + "\n" + ctrl.Traductor("Frm_Main_Add_Help");
            btnRestFont.Text = ctrl.Traductor("Frm_Main_Subtract") + "\n" + ctrl.Traductor("Frm_Main_Subtract_Help");

            //ToolBar Rotation
            btnRestar90.Text = ctrl.Traductor("Frm_Main_Substract90") + "\n" + ctrl.Traductor("Frm_Main_Subtract90_Help");
            btnSumar90.Text = ctrl.Traductor("Frm_Main_RotationAdd90") + "\n" + ctrl.Traductor("Frm_Main_RotationAdd90_Help");
            btnHorizontalMas.Text = ctrl.Traductor("Frm_Main_Width_Add") + "\n" + ctrl.Traductor("Frm_Main_Width_Add_Help");
            btnHorizontalMenos.Text = ctrl.Traductor("Frm_Main_Width_Substract") + "\n" + ctrl.Traductor("Frm_Main_Width_Substract_Help");
            btnVerticalMas.Text = ctrl.Traductor("Frm_Main_Height_Add") + "\n" + ctrl.Traductor("Frm_Main_Height_Add_Help");
            btnVerticalMenos.Text = ctrl.Traductor("Frm_Main_Height_Substract") + "\n" + ctrl.Traductor("Frm_Main_Height_Substract_Help");
            btnCrecerHomogeneo.Text = ctrl.Traductor("Frm_Main_WidthAndHeight_Add") + "\n" + ctrl.Traductor("Frm_Main_WidthAndHeight_Add_Help");
            btnDisminuirHomogeneo.Text = ctrl.Traductor("Frm_Main_WidthAndHeight_Substract") + "\n" + ctrl.Traductor("Frm_Main_WidthAndHeight_Substract_Help");

            //ToolBar CUT/UNDO
            btnDeshacer.Text = ctrl.Traductor("Frm_Main_Undo");
            btnRehacer.Text = ctrl.Traductor("Frm_Main_Redo");

            //ToolBar Add Objects
            btnAddBarcode.Text = ctrl.Traductor("Frm_Main_Barcode_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Barcode_Add_Help");
            // This button and the few others with a single key get just one line of text, with no
            // help line.
            btnAddTextoEnriquecido.Text = ctrl.Traductor("Frm_RichText_Titulo_Texto_Enriquecido");
            btnAddCounter.Text = ctrl.Traductor("Frm_Main_Counter_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Counter_Add_Help");
            btnAddDatetime.Text = ctrl.Traductor("Frm_Main_Datetime_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Datetime_Add_Help");
            btnAddImage.Text = ctrl.Traductor("Frm_Main_Picture_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Picture_Add_Help");
            btnAddShape.Text = ctrl.Traductor("Frm_Main_Line_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Line_Add_Help");
            btnAddTextFixed.Text = ctrl.Traductor("Frm_Main_Fixed_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_TextFixed_Add_Help");
            btnAddFrame.Text = ctrl.Traductor("Frm_Main_Frame_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Frame_Add_Help");
            btnAddCercle.Text = ctrl.Traductor("Frm_Main_Cercle_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Cercle_Add_Help");
            btnAddTextVariable.Text = ctrl.Traductor("Frm_Main_Variable_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Variable_Add_Help");
            btnAddFormula.Text = ctrl.Traductor("Frm_Main_Formula_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Formula_Add_Help");
            btnAddTurno.Text = ctrl.Traductor("Frm_Main_Turno_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Turno_Add_Help");
            btnAddTable.Text = ctrl.Traductor("Frm_Main_Table_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Table_Add_Help");
            // The shapes drop-down button sets ToolTipText rather than Text, listing the line,
            // circle, frame and table captions on separate lines.
            btnAddShapes.ToolTipText = ctrl.Traductor("Frm_Main_Line_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Cercle_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Frame_Toolbar") + "\n" + ctrl.Traductor("Frm_Main_Table_Toolbar");
            btnAddVoicePicCode.Text = ctrl.Traductor("Frm_Mnu_Voice_Pick_Code");

            //Traducir idioma en Editor.Canvas
            canvas.CambiarIdioma(ctrl.idioma);

            // These labels belong to the format-parameters panel and reuse keys from other forms,
            // so editing those keys changes this panel too.
            lblParametrosFormatoAplicarParametros.Text = ctrl.Traductor("Frm_Messages_Do_You_Want_apply_Changes");
            lblParametrosFormatoDireccion.Text = ctrl.Traductor("Frm_Special_Aplink_Address");
            lblParametrosFormatoEncoder.Text = ctrl.Traductor("Frm_Special_Aplink_Encoder");
            lblParametrosFormatoFotocelula.Text = ctrl.Traductor("Frm_TIJ_Input_Cell");
            lblParametrosFormatoRetraso.Text = ctrl.Traductor("Frm_Special_Aplink_Cell_delay");
            lblParametrosFormatoRotarImagen.Text = ctrl.Traductor("Frm_Special_Aplink_Rotate_Image");
            lblParametrosFormatoVelocidad.Text = ctrl.Traductor("Frm_Special_Aplink_Line_speed");

            lblMessageConfiguration.Text = ctrl.Traductor("frmMainMessageParameters");
            //label mensaje activado
            mensajeEnviarComoImagenActivada.Text = String.Empty;

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Rebuilds the language submenu by merging ctrl's languages with files from a LANG folder
        /// under the user's profile. It sorts the display names and wires each new item to the
        /// language-change and menu-hover handlers. listaIdiomas holds "id,name" strings, and this
        /// method can append new ones to it.
        /// </summary>
        private void CargarTotsElsIdiomes()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("CargarTotsElsIdiomes");

            //Cargamos los idiomas que hay en el sistema
            listaIdiomas = ctrl.ListaDeTodosLosIdiomasDisponibles();
            List<string> tempListaIdiomas = new List<string>();


            // Clearing first keeps repeated calls from stacking duplicate items, and keeps the
            // item indexes used below starting at zero.
            mnuToolsLanguage.DropDownItems.Clear();
            String carpetaOrigen = string.Empty;
            // The folder name comes from the executing assembly's product attribute. When that
            // attribute is absent, the entry assembly's name is used instead.
            var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attributes.Length == 0)
            {
                carpetaOrigen = Assembly.GetEntryAssembly().GetName().Name;
            }
            else
            {
                carpetaOrigen = ((AssemblyProductAttribute)attributes[0]).Product;
            }

            // The parent of ApplicationData is taken once, and a second time on OS major version 6
            // or later, where ApplicationData sits one level deeper. Both paths reach the user's
            // profile folder.
            string pathAppData = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            if (Environment.OSVersion.Version.Major >= 6)
            {
                pathAppData = System.IO.Directory.GetParent(pathAppData).ToString();
            }
            String carpetaDirectorio = pathAppData + "\\" + carpetaOrigen.ToString();
            
            //Cargamos los idiomas del directorio de usuario
            if (Directory.Exists(Path.Combine(carpetaDirectorio, "LANG")))
            {
                string[] ferras = Directory.GetFiles(Path.Combine(carpetaDirectorio, "LANG"));
                foreach (String file in ferras)
                {
                    // A user file becomes a "filename,filename" entry, so its id and its display
                    // name are the same.
                    String idioma = Path.GetFileName(file.ToString()) + ",";

                    idioma += Path.GetFileName(file.ToString());
                    string idiomaSelected = Path.GetFileName(file.ToString());
                    // When the name contains ".ltf", every occurrence is removed. For example,
                    // "es.ltf" becomes the entry "es,es" and is checked for duplicates as "es".
                    // Any other file keeps its full name, extension included.
                    if (idiomaSelected.Contains(".ltf"))
                    {
                        idiomaSelected = idiomaSelected.Replace(".ltf", "");
                        idioma = idiomaSelected + "," + idiomaSelected;
                    }

                    bool existeIdioma = false;
                    // The check compares only the id part before the first comma, ignoring case. A
                    // user file whose id is already listed is skipped, so ctrl's entry wins.
                    // Because the loop does not stop at a match, every entry is checked.
                    for (int i = 0; i < listaIdiomas.Count; i++)
                    {
                        if (listaIdiomas[i].ToString().Split(',')[0].ToString().ToLower().Equals(idiomaSelected.ToLower()))
                        {
                            //esta repe
                            existeIdioma = true;
                        }
                    }
                    if (!existeIdioma)
                    {
                        listaIdiomas.Add(idioma);
                    }
                }
            }

            if (listaIdiomas != null)
            {
                for (int x = 0; x < listaIdiomas.Count; x++)
                {
                    // The second field is the display name. An entry without a comma would make
                    // idAndName[1] throw IndexOutOfRangeException.
                    string[] idAndName = listaIdiomas[x].Split(',');
                    tempListaIdiomas.Add(idAndName[1].ToString());
                }
            }

            // Only the display names are sorted and shown in the menu, so the ids are not carried
            // into the menu items.
            string[] langOrdenados = OrdernarAlfabeticamenteUnArray(tempListaIdiomas.ToArray());

            for (int n = 0; n < langOrdenados.Length; n++)
            {
                mnuToolsLanguage.DropDownItems.Add(langOrdenados[n].ToString());
                // Index n points to the item just added, because the collection was cleared at the
                // start and items are appended in order.
                mnuToolsLanguage.DropDownItems[n].Click += new EventHandler(CambiarIdiomaDeLaAplicacion);
                mnuToolsLanguage.DropDownItems[n].MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            }


            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Sorts the array in place in ascending CompareTo order, which is culture-sensitive, and
        /// returns that same array. For each i, any earlier element larger than cadenas[i] is
        /// swapped into position i, one at a time, so the prefix 0..i ends up sorted. For example,
        /// ["b","c","a"]: at i=2, "a" swaps with "b", then "b" swaps with "c", giving
        /// ["a","b","c"]. The cost grows with the square of the length, and an empty or one-element
        /// array is returned unchanged.
        /// </summary>
        public string[] OrdernarAlfabeticamenteUnArray(string[] cadenas)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("OrdernarAlfabeticamenteUnArray");

            for (int i = 1; i < cadenas.Length; i++)
            {
                // When j equals i, an element is compared with itself, which never swaps.
                for (int j = 0; j <= i; j++)
                {
                    if (cadenas[i].CompareTo(cadenas[j]) < 0)
                    {
                        String intercambio = cadenas[i];
                        cadenas[i] = cadenas[j];
                        cadenas[j] = intercambio;
                    }
                }
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            return cadenas;
        }


        #region InicializarElCanvas
        /// <summary>
        /// Reads the vertical and horizontal area tags from the current format file under the fixed
        /// format folder. When both are usable, it resizes the canvas and stores the size in
        /// Canvas_alto and Canvas_ancho. Otherwise the canvas and both fields keep their previous
        /// values.
        /// </summary>
        private void InicializarElCanvas()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("InicializarElCanvas");

            //Leemos el formato
            string canvas_alto_string = ctrl.DevolverUnaEtiquetaDeUnFormato("AREA_VERTICAL", "C:/BRIRITOR/FORMAT/" + format);
            string canvas_ancho_string = ctrl.DevolverUnaEtiquetaDeUnFormato("AREA_HORIZONTAL", "C:/BRIRITOR/FORMAT/" + format);

            // The && short-circuit keeps an empty string from reaching Convert.ToInt32. A null
            // string converts to 0 and fails the check, while non-numeric text throws
            // FormatException out of this method. For example, vertical "600" and horizontal "800"
            // pass the check, while "0" or "" on either side skips the resize.
            if (canvas_alto_string != String.Empty && Convert.ToInt32(canvas_alto_string) > 0 && canvas_ancho_string != String.Empty && Convert.ToInt32(canvas_ancho_string) > 0)
            {
                // SetSize takes the width (horizontal) first and the height (vertical) second, the
                // reverse of the order in which the tags are read.
                canvas.SetSize(Convert.ToInt32(canvas_ancho_string), Convert.ToInt32(canvas_alto_string));
                Canvas_alto = Convert.ToInt32(canvas_alto_string);
                Canvas_ancho = Convert.ToInt32(canvas_ancho_string);

            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        /// <summary>
        /// Returns a new bitmap that fits inside the canvas's millimetre size, and the caller's
        /// bitmap is left untouched. Sizes are compared in millimetres through ctrl's pixel
        /// conversions, and a reduction keeps the aspect ratio because both sides are scaled by the
        /// same percentage.
        /// </summary>
        private Bitmap redimensionarUnaImagen(Bitmap bmpRetocarImagen)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("bmpRetocarImagen");

            double imagenAnchoMilimeters = ctrl.PixelToMilimeters180(bmpRetocarImagen.Width);
            double imagenAltoMilimeters = ctrl.PixelToMilimeters180(bmpRetocarImagen.Height);

            int flag = 1;
            // The image is kept as is only when both its width and height fit within the canvas.
            // One oversized side is enough to trigger the reduction for both sides.
            if (canvas.intCanvasWidthMilimeters >= imagenAnchoMilimeters)
            {
                if (canvas.intCanvasHeightMilimeters >= imagenAltoMilimeters)
                {
                    flag = 0; //No es necesario redimensionar la imagen.
                }
            }

            // A copy is made so that even the no-resize path hands back a separate bitmap the
            // caller can own.
            Bitmap bmp_redimensionada = new Bitmap(bmpRetocarImagen);
            if (flag == 1)
            {
                double canvasWidth_asMilimeters = canvas.intCanvasWidthMilimeters;
                double canvasHeight_asMilimeters = canvas.intCanvasHeightMilimeters;

                // The reduction percentage is computed from millimetre values rounded to whole
                // numbers, so fractional millimetres do not affect it.
                int porCiento = getPorCientoDeReduccionDeImagen(
                                Convert.ToInt32(imagenAnchoMilimeters),
                                Convert.ToInt32(imagenAltoMilimeters),
                                Convert.ToInt32(canvasWidth_asMilimeters),
                                Convert.ToInt32(canvasHeight_asMilimeters));



                // The multiplication happens in double before the division, so there is no integer
                // truncation. For example, a 200 x 100 mm image at 50 percent becomes 100 x 50 mm,
                // which is then converted back to pixels.
                double imagenAncho = imagenAnchoMilimeters * porCiento / 100;
                double imagenAlto = imagenAltoMilimeters * porCiento / 100;
                double imagenAnchoPixels = ctrl.MilimetersToPixel180(imagenAncho);
                double imagenAltoPixels = ctrl.MilimetersToPixel180(imagenAlto);

                // The pixel sizes are rounded by Convert.ToInt32 using banker's rounding, and the
                // new bitmap is drawn from the copy at that size.
                bmpRetocarImagen = new Bitmap(bmp_redimensionada, new Size(Convert.ToInt32(imagenAnchoPixels), Convert.ToInt32(imagenAltoPixels)));
                return bmpRetocarImagen;
            }
            else
            {
                return bmp_redimensionada;
            }
        }

        #region canvas_ComprobarObjetosSeleccionados
        /// <summary>
        /// Turns alignment on only when two or more objects are selected. A null selection, or one
        /// with zero or one object, turns it off. For example, selecting 3 objects turns alignment
        /// on, and selecting 1 turns it off.
        /// </summary>
        private void canvas_ComprobarObjetosSeleccionados()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            if (canvas.SelectedObjects != null)
            {
                // Aligning needs at least two objects to line up against each other, so a
                // selection of one leaves alignment disabled.
                if (canvas.SelectedObjects.Length >= 2)
                {
                    habilitarAlineacion(true);
                }
                else
                {
                    habilitarAlineacion(false);
                }
            }
            else
            {
                habilitarAlineacion(false);
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        #endregion
    }
}
