/*
 * Drives the icon strip of the properties form and its accept and cancel actions. Each icon
 * handler first calls DisabledAllsPics to put every icon back to its disabled image with Tag
 * "off". It then marks its own icon "on" with an enabled image and walks the form's Controls,
 * showing and placing the panel of the matching type and hiding every other control whose exact
 * type is not Panel. The info and extra tabs also pass barcode settings between the barcode panel
 * held in pnlInfo and the pnlBarcodeAdvanced panel held in pnlInfoSpecial, in opposite directions.
 * picAccept_Click picks a save routine from the field type in tipo and shows a translated error
 * dialog if that routine throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core.Control.FCPictureBox;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.frmControlesInformacion;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using ClaseImagenes;


namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties
{
    public partial class frmPropertiesBase : Form
    {
        /// <summary>
        /// Shows the pnlinfo panel, filling the space beside the icon strip. For barcode fields it
        /// loads the advanced settings and the start/stop flag from pnlInfoSpecial into the barcode
        /// preview panel. The printer type only decides which barcode panel class is expected and
        /// whether the font-hiding event gets wired.
        /// </summary>
        void picInfo_MouseDown(object sender, MouseEventArgs e)
        {
            switch (ctrl.machine.PRINTER_TYPE)
            {
                // External and Aplink printers take one branch using pnlBarcode; every other printer
                // type, TJX included, takes the default branch using pnlBarcodeTJX.
                case ctrlPrincipal.MachineTypes.Externo:
                case ctrlPrincipal.MachineTypes.Aplink:
                    {
                        // The reset must come first, because DisabledAllsPics sets picInfo.Tag
                        // back to "off" for every field type, which would undo an earlier "on".
                        DisabledAllsPics();

                        picInfo.Tag = "on";

                        // These defaults only matter for barcodes, since they are pushed into a
                        // panel only when tipo is Barcode.
                        Forms_Edicion.Fomularios_Barcodes.pnlBarcodeAdvanced.advanced_barcode_parameters advanced_barcode_parameters = new pnlBarcodeAdvanced.advanced_barcode_parameters();
                        bool StartStopChar = false;
                        if (tipo == ctrlPrincipal.FieldTypes.Barcode)
                        {
                            picInfo.BackgroundImage = Desktop.Properties.Resources.BarcodeEnabled;
                            picInfo.BackgroundImageLayout = ImageLayout.Stretch;

                            // This branch reads pnlInfoSpecial without a null check, so for
                            // Externo and Aplink barcodes it must already exist with a
                            // pnlBarcodeAdvanced as its first child, or the cast throws.
                            pnlBarcodeAdvanced pnlBarcodeAdvanced = (pnlBarcodeAdvanced)pnlInfoSpecial.Controls[0];
                            advanced_barcode_parameters = pnlBarcodeAdvanced.parameters;
                            StartStopChar = pnlBarcodeAdvanced.StartStopChar;
                        }
                        else if (tipo == ctrlPrincipal.FieldTypes.Formula)
                        {
                            picInfo.BackgroundImage = Desktop.Properties.Resources.FormulaEnabled;
                            picInfo.BackgroundImageLayout = ImageLayout.Stretch;
                        }
                        else
                        {
                            picInfo.BackgroundImage = Desktop.Properties.Resources.InfoEnabled;
                            picInfo.BackgroundImageLayout = ImageLayout.Stretch;
                        }

                        // Types are compared exactly with GetType(), so a class derived from
                        // pnlinfo would be hidden rather than shown. Controls whose exact type is
                        // Panel are left as they are.
                        for (int i = 0; i < Controls.Count; i++)
                        {
                            if (Controls[i].GetType() == typeof(Formularios_Text.FormsProperties.pnlinfo))
                            {
                                Controls[i].Location = new Point(115, 0);
                                Controls[i].Dock = DockStyle.Fill;
                                Controls[i].Visible = true;
                                // BringToFront moves the panel to the top of the z-order, which
                                // WinForms docks last, so Fill takes only the space left by any
                                // other docked controls.
                                Controls[i].BringToFront();
                                // The is test also guards the cast below: if pnlinfo holds some
                                // other first child, nothing is pushed into it.
                                if (tipo == ctrlPrincipal.FieldTypes.Barcode && Controls[i].Controls[0] is Forms_Edicion.Fomularios_Barcodes.pnlBarcode)
                                {
                                    // pnlText.PonerValoresEnLasPropiedades is called before its
                                    // pfuente, psize and other values are read for setFont, so
                                    // moving it after the read would pass values taken before that
                                    // call.
                                    pnlText.PonerValoresEnLasPropiedades();
                                    Forms_Edicion.Fomularios_Barcodes.pnlBarcode pan = (Forms_Edicion.Fomularios_Barcodes.pnlBarcode)Controls[i].Controls[0];
                                    pan.setFont(pnlText.pfuente, pnlText.pInverted, pnlText.pitalic, pnlText.pnegrita, pnlText.psize, pnlText.psubrallat);
                                    pan.AdvancedParameters = advanced_barcode_parameters;
                                    pan.setStartStopChar(StartStopChar);
                                    // RefreshBarcode comes last so the preview is rebuilt after
                                    // the font, the advanced settings and the start/stop flag are
                                    // all in place.
                                    pan.RefreshBarcode();
                                }
                            }
                            else if (Controls[i].GetType() != typeof(Panel))
                            {
                                Controls[i].Visible = false;
                            }
                        }
                        break;
                    }
                default:
                    {
                        DisabledAllsPics();

                        picInfo.Tag = "on";

                        Forms_Edicion.Fomularios_Barcodes.pnlBarcodeAdvanced.advanced_barcode_parameters advanced_barcode_parameters = new pnlBarcodeAdvanced.advanced_barcode_parameters();
                        bool StartStopChar = false;
                        if (tipo == ctrlPrincipal.FieldTypes.Barcode)
                        {
                            picInfo.BackgroundImage = Desktop.Properties.Resources.BarcodeEnabled;
                            picInfo.BackgroundImageLayout = ImageLayout.Stretch;

                            // pnlInfoSpecial is built only for Aplink and Externo (Barcodes.cs);
                            // the other printers (TJX, HR) keep the default advanced parameters.
                            if (pnlInfoSpecial != null)
                            {
                                // Only the first child is read and it is cast directly, so when
                                // pnlInfoSpecial exists it must hold a pnlBarcodeAdvanced at index
                                // 0.
                                pnlBarcodeAdvanced pnlBarcodeAdvanced = (pnlBarcodeAdvanced)pnlInfoSpecial.Controls[0];
                                advanced_barcode_parameters = pnlBarcodeAdvanced.parameters;
                                StartStopChar = pnlBarcodeAdvanced.StartStopChar;
                            }
                        }
                        else if (tipo == ctrlPrincipal.FieldTypes.Formula)
                        {
                            picInfo.BackgroundImage = Desktop.Properties.Resources.FormulaEnabled;
                            picInfo.BackgroundImageLayout = ImageLayout.Stretch;
                        }
                        else
                        {
                            picInfo.BackgroundImage = Desktop.Properties.Resources.InfoEnabled;
                            picInfo.BackgroundImageLayout = ImageLayout.Stretch;
                        }

                        for (int i = 0; i < Controls.Count; i++)
                        {
                            if (Controls[i].GetType() == typeof(Formularios_Text.FormsProperties.pnlinfo))
                            {
                                Controls[i].Location = new Point(115, 0);
                                Controls[i].Dock = DockStyle.Fill;
                                Controls[i].Visible = true;
                                Controls[i].BringToFront();
                                // The TJX panel gets the same steps plus an extra true argument to
                                // setFont and a subscription to its font-hiding event.
                                if (tipo == ctrlPrincipal.FieldTypes.Barcode && Controls[i].Controls[0] is Forms_Edicion.Fomularios_Barcodes.pnlBarcodeTJX)
                                {
                                    pnlText.PonerValoresEnLasPropiedades();
                                    Forms_Edicion.Fomularios_Barcodes.pnlBarcodeTJX pan = (Forms_Edicion.Fomularios_Barcodes.pnlBarcodeTJX)Controls[i].Controls[0];
                                    pan.setFont(pnlText.pfuente, pnlText.pInverted, pnlText.pitalic, pnlText.pnegrita, pnlText.psize, pnlText.psubrallat, true);
                                    pan.AdvancedParameters = advanced_barcode_parameters;
                                    pan.setStartStopChar(StartStopChar);
                                    // A new handler is attached on every click of this icon and
                                    // also from picInfoExtra_MouseDown. Pan_EsconderFuentes only
                                    // sets visibility and a font, so running it more than once for
                                    // one event leaves the same state.
                                    pan.EsconderFuentes += new Forms_Edicion.Fomularios_Barcodes.pnlBarcodeTJX.EsconderFuentesDelegate(Pan_EsconderFuentes);
                                    pan.RefreshBarcode();
                                }
                            }
                            else if (Controls[i].GetType() != typeof(Panel))
                            {
                                Controls[i].Visible = false;
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Does the reverse of the info tab. For barcodes it reads the current settings back from
        /// the barcode panel in pnlInfo and loads them into pnlBarcodeAdvanced. For images it shows
        /// pnlPictogramas.
        /// </summary>
        void picInfoExtra_MouseDown(object sender, MouseEventArgs e)
        {
            // If the field is a barcode but the printer is neither Externo, Aplink nor TJX, this
            // default set is what reaches pnlBarcodeAdvanced below.
            Forms_Edicion.Fomularios_Barcodes.pnlBarcodeAdvanced.advanced_barcode_parameters advanced_barcode_parameters = new pnlBarcodeAdvanced.advanced_barcode_parameters();
            DisabledAllsPics();
            picInfoExtra.Tag = "on";
            if (tipo == ctrlPrincipal.FieldTypes.Barcode)
            {
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo || ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)
                {
                    picInfoExtra.BackgroundImage = Desktop.Properties.Resources.BarcodeFormaulaEnabled;
                    picInfoExtra.BackgroundImageLayout = ImageLayout.Stretch;
                    // This cast expects pnlInfo's first child to be a pnlBarcode on Externo and
                    // Aplink printers, matching the panel class picInfo_MouseDown expects for
                    // them.
                    pnlBarcode pnlBarcode = (pnlBarcode)pnlInfo.Controls[0];
                    // getSymbology is called for its effect on the panel before AdvancedParameters
                    // is read, and its return value is not used.
                    pnlBarcode.getSymbology();
                    advanced_barcode_parameters = pnlBarcode.AdvancedParameters;

                }
                else if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                {
                    picInfoExtra.BackgroundImage = Desktop.Properties.Resources.BarcodeFormaulaEnabled;
                    picInfoExtra.BackgroundImageLayout = ImageLayout.Stretch;
                    pnlBarcodeTJX pan = (pnlBarcodeTJX)pnlInfo.Controls[0];
                    pan.getSymbology();
                    advanced_barcode_parameters = pan.AdvancedParameters;
                    // This adds one more subscription to the same handler each time the tab is
                    // opened, as in picInfo_MouseDown.
                    pan.EsconderFuentes += new Forms_Edicion.Fomularios_Barcodes.pnlBarcodeTJX.EsconderFuentesDelegate(Pan_EsconderFuentes);


                }
            }
            else if (tipo == ctrlPrincipal.FieldTypes.Image)
            {
                picInfoExtra.BackgroundImage = Desktop.Properties.Resources.PctogramaEnabled;
                picInfoExtra.BackgroundImageLayout = ImageLayout.Stretch;
            }
            else
            {
                picInfoExtra.BackgroundImage = Desktop.Properties.Resources.InfoEnabled;
                picInfoExtra.BackgroundImageLayout = ImageLayout.Stretch;
            }

            for (int i = 0; i < Controls.Count; i++)
            {
                // Unlike the info tab, this panel is shown and placed without Dock, BringToFront
                // or a Tag change, so it keeps its designed size.
                if (Controls[i].GetType() == typeof(FormsProperties.pnlInfoSpecial))
                {
                    Controls[i].Visible = true;
                    Controls[i].Location = new Point(115, 0);

                    // For barcodes, the settings gathered above are pushed into the first child,
                    // cast to pnlBarcodeAdvanced, so that child must be of that type whenever tipo
                    // is Barcode.
                    if (tipo == ctrlPrincipal.FieldTypes.Barcode)
                    {
                        ((pnlBarcodeAdvanced)Controls[i].Controls[0]).setParameters(advanced_barcode_parameters);
                    }
                }
                else if (Controls[i].GetType() == typeof(pnlPictogramas))
                {
                    Controls[i].Visible = true;
                    Controls[i].Location = new Point(115, 0);
                    // Only the pictogram panel gets Tag "on" here; none of the other panels' Tags
                    // are changed in this method.
                    Controls[i].Tag = "on";
                }
                else if (Controls[i].GetType() != typeof(Panel))
                {
                    Controls[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Handles the EsconderFuentes event of pnlBarcodeTJX. Passing true hides the font panel
        /// and its icon, and false shows them again.
        /// </summary>
        void Pan_EsconderFuentes(bool esconder)
        {
           
            
                if (esconder == true)
                {
                    // The font is reset to Tahoma 8 only on hiding. Showing the panel again does
                    // not restore the earlier font.
                    pnlText.Font = new Font("Tahoma",8);
                    pnlText.Visible = false;
                    picFont.Visible = false;
                }
                else
                {
                    pnlText.Visible = true;
                    picFont.Visible = true;
                }
            

        }

        /// <summary>
        /// Same pattern for the laser tab. pnlLaser is only moved to (115, 0) and not docked, so it
        /// keeps its own size.
        /// </summary>
        void picLaser_MouseDown(object sender, MouseEventArgs e)
        {
            DisabledAllsPics();

            picLaser.Tag = "on";
            picLaser.BackgroundImage = Desktop.Properties.Resources.laserEnabled;
            picLaser.BackgroundImageLayout = ImageLayout.Stretch;

            for (int i = 0; i < Controls.Count; i++)
            {
                if (Controls[i].GetType() == typeof(FormsProperties.pnlLaser))
                {
                    Controls[i].Visible = true;
                    Controls[i].Location = new Point(115, 0);
                }
                else if (Controls[i].GetType() != typeof(Panel))
                {
                    Controls[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// GetType() is compared exactly, so only controls whose type is UserControl itself are
        /// hidden. Instances of classes derived from UserControl do not match.
        /// </summary>
        void DisabledAllsPanelsCarregats()
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                if(Controls[i].GetType()==(typeof(UserControl)))
                {
                    Controls[i].Visible=false;
                }   
            }
        }

        /// <summary>
        /// Sets the icons' disabled images and "off" Tags, with the image set chosen by the field
        /// type. Barcode and Image reset all five icons. Formula and every other type leave
        /// picInfoExtra as it was, so its image and Tag stay from earlier.
        /// </summary>
        void DisabledAllsPics()
        {            
            switch (tipo)
            {
                case ctrlPrincipal.FieldTypes.Barcode:
                    {
                        picTools.BackgroundImage = Desktop.Properties.Resources.toolsDisabled;
                        picTools.BackgroundImageLayout = ImageLayout.Stretch;
                        picTools.Tag = "off";

                        picFont.BackgroundImage = Desktop.Properties.Resources.fontDisabled;
                        picFont.BackgroundImageLayout = ImageLayout.Stretch;
                        picFont.Tag = "off";

                        picLaser.BackgroundImage = Desktop.Properties.Resources.laserDisabled;
                        picLaser.BackgroundImageLayout = ImageLayout.Stretch;
                        picLaser.Tag = "off";

                        picInfo.BackgroundImage = Desktop.Properties.Resources.BarcodeDisabled;
                        picInfo.BackgroundImageLayout = ImageLayout.Stretch;
                        picInfo.Tag = "off";

                        picInfoExtra.BackgroundImage = Desktop.Properties.Resources.BarcodeFormulaDisabled;
                        picInfoExtra.BackgroundImageLayout = ImageLayout.Stretch;
                        picInfoExtra.Tag = "off";
                        break;
                    }
                case ctrlPrincipal.FieldTypes.Formula:
                    {
                        picTools.BackgroundImage = Desktop.Properties.Resources.toolsDisabled;
                        picTools.BackgroundImageLayout = ImageLayout.Stretch;
                        picTools.Tag = "off";

                        picFont.BackgroundImage = Desktop.Properties.Resources.fontDisabled;
                        picFont.BackgroundImageLayout = ImageLayout.Stretch;
                        picFont.Tag = "off";

                        picLaser.BackgroundImage = Desktop.Properties.Resources.laserDisabled;
                        picLaser.BackgroundImageLayout = ImageLayout.Stretch;
                        picLaser.Tag = "off";

                        picInfo.BackgroundImage = Desktop.Properties.Resources.FormulaDisabled;
                        picInfo.BackgroundImageLayout = ImageLayout.Stretch;
                        picInfo.Tag = "off";
                        break;
                    }
                // Image fields use their own disabled images for picFont (an image list) and
                // picInfoExtra (pictograms), since those icons open different tabs for images.
                case ctrlPrincipal.FieldTypes.Image:
                    {
                        picTools.BackgroundImage = Desktop.Properties.Resources.toolsDisabled;
                        picTools.BackgroundImageLayout = ImageLayout.Stretch;
                        picTools.Tag = "off";

                        picFont.BackgroundImage = Desktop.Properties.Resources.ImagenesListaDisabled;
                        picFont.BackgroundImageLayout = ImageLayout.Stretch;
                        picFont.Tag = "off";

                        picLaser.BackgroundImage = Desktop.Properties.Resources.laserDisabled;
                        picLaser.BackgroundImageLayout = ImageLayout.Stretch;
                        picLaser.Tag = "off";

                        picInfo.BackgroundImage = Desktop.Properties.Resources.infoDisabled;
                        picInfo.BackgroundImageLayout = ImageLayout.Stretch;
                        picInfo.Tag = "off";

                        picInfoExtra.BackgroundImage = Desktop.Properties.Resources.pictogramaDisabled;
                        picInfoExtra.BackgroundImageLayout = ImageLayout.Stretch;
                        picInfoExtra.Tag = "off";
                        break;
                    }
                default:
                    {
                        picTools.BackgroundImage = Desktop.Properties.Resources.toolsDisabled;
                        picTools.BackgroundImageLayout = ImageLayout.Stretch;
                        picTools.Tag = "off";

                        picFont.BackgroundImage = Desktop.Properties.Resources.fontDisabled;
                        picFont.BackgroundImageLayout = ImageLayout.Stretch;
                        picFont.Tag = "off";

                        picLaser.BackgroundImage = Desktop.Properties.Resources.laserDisabled;
                        picLaser.BackgroundImageLayout = ImageLayout.Stretch;
                        picLaser.Tag = "off";

                        picInfo.BackgroundImage = Desktop.Properties.Resources.infoDisabled;
                        picInfo.BackgroundImageLayout = ImageLayout.Stretch;
                        picInfo.Tag = "off";
                        break;
                    }
            }
           
		}
        
        void picCancel_MouseDown(object sender, MouseEventArgs e)
        {
            // The flag is set before Close because Close raises the form's closing events right
            // away, and they see whatever value the flag has at that moment.
            salirSinGuardar=true;
            this.Close();
        }
        
		/// <summary>
		/// Hides the icons on the left panel by comparing the runtime type's simple name with
		/// "PictureBox". A class derived from PictureBox with another name stays visible. Any
		/// exception from the loop is swallowed, so the method never fails its caller.
		/// </summary>
		void EsconderMenuIzquierda()
		{
			try
			{
                for (int i = 0; i < pnlLeft.Controls.Count; i++)
                {
                    if (pnlLeft.Controls[i].GetType().Name.Equals(nameof(PictureBox)))
                    {
                        pnlLeft.Controls[i].Visible = false;
                    }
                }
			}
			catch{}
           
		}
		
		//Boton del aceptar
        public void picAccept_Click(object sender, EventArgs e)
        {
            // If any save routine throws, the catch shows the translated error dialog. The
            // assignment after the switch is then skipped, so salirSinGuardar keeps its earlier
            // value and the form stays in whatever state the routine left it.
            try
            {
                switch (tipo)  //Para saber cual es el tipo de campo. En el caso que sea de texto, código de barras...
                {
                    case ctrlPrincipal.FieldTypes.FixedText: // Es un texto.
                        {
                            if (Controls.Contains(pnlTools)) //Si el contenedor tiene los tools de texto entonces es que edita un campo
                            {
                                guardarCambiosObjetoText(); // Guardamos los cambios que se han realizado en las propiedades del textobject
                            }
                            else // Estamos editando la configuracion
                            {
                                guardarCambiosEnConfiguracion(); // Guardamos las propiedades de la configuración
                            }
                            break;
                        }
                    case ctrlPrincipal.FieldTypes.VariableText: // Es una variable.
                        {
                            guardarCambiosObjetoVar();
                            break;
                        }
                    case ctrlPrincipal.FieldTypes.Counter: // Es un contador.
                        {
                            guardarCambiosObjetoCounter();
                            break;
                        }
                    case ctrlPrincipal.FieldTypes.Datetime: // Es un date time.
                        {
                            guardarCambiosObjetoDateTime();
                            break;
                        }
                    case ctrlPrincipal.FieldTypes.Formula: // Es una formula.
                        {
                            guardarCambiosObjetoFormula();
                            break;
                        }
                    case ctrlPrincipal.FieldTypes.Barcode: // Es un código de barras
                        {
                            guardarCambiosObjetoBarcode();
                            break;
                        }
                    case ctrlPrincipal.FieldTypes.Line: // Es una línea
                        {
                            guardarCambiosObjetoLine();
                            break;
                        }
                    case ctrlPrincipal.FieldTypes.Frame: // Es un rectangulo
                        {
                            guardarCambiosObjetoFrame();
                            break;
                        }
                    case ctrlPrincipal.FieldTypes.Cercle: // Es un circulo
                        {
                            guardarCambiosObjetoCercle();
                            break;
                        }
                    case ctrlPrincipal.FieldTypes.Image: // Es una imagen
                        {
                            // Only Externo printers use the HR image save routine; every other
                            // printer type uses guardarCambiosObjetoImage.
                            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo)
                            {
                                guardarCambiosObjetoImageHR();
                            }
                            else
                            {
                                guardarCambiosObjetoImage();
                            }
                            break;
                        }
                    case ctrlPrincipal.FieldTypes.Bitmap: // Es un bitmap
                        {
                            // Bitmaps are never saved here. Close runs its closing events while
                            // the flag is true, and the assignment after the switch then sets it
                            // to false once Close returns.
                            salirSinGuardar = true;
                            this.Close();
                            break;
                        }case ctrlPrincipal.FieldTypes.Turno: // Es un turno
                        {
                            guardarCambiosObjetoTurno();
                            break;
                        }
                    // Field types not listed save nothing and do not close the form, but still
                    // reach the assignment below.
                    default:
                        break;
                }
                // This is reached only when the chosen save routine returns without throwing.
                salirSinGuardar = false;
            }
            catch
            {
                frmMensajeUnicoOk msg = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Properties_sms_Error"), 1);
                msg.ShowDialog();
            }
        }

        /// <summary>
        /// Maps anchorage codes to alignment words: "1" gives "left", "2" gives "center" and "3"
        /// gives "right". Any other string, including null or "4", matches no case and returns
        /// string.Empty.
        /// </summary>
        string getTextoAlineacionSegunAnchorage(string anchorage)
        {
            string alineacion = string.Empty;
            switch (anchorage)
            {
                case "1":
                    alineacion = "left";
                    break;
                case "2":
                    alineacion = "center";
                    break;
                case "3":
                    alineacion = "right";
                    break;
            }
            return alineacion;
        }

        /// <summary>
        /// Used when the form edits the configuration rather than a field, which picAccept_Click
        /// detects by pnlTools not being among the Controls. It copies the font settings from
        /// pnlText into objText, reads the grid options from the configuration panel, and closes
        /// the form.
        /// </summary>
        private void guardarCambiosEnConfiguracion()
        {
            objText.fuente = pnlText.pfuente;
            objText.tamano = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlText.psize));
            objText.negrita = pnlText.pnegrita;
            objText.subrayado = pnlText.psubrallat;
            objText.cursiva = pnlText.pitalic;

            // Requires pnlInfo's first child to be a pnlInfoConfiguration, or the cast throws and
            // the same error dialog is shown.
            pnlInfoConfiguration w = (pnlInfoConfiguration)pnlInfo.Controls[0];
            verGrid = w.pverGrid;
            // verGrid is assigned before GuardarConfiguracionDeVerGrid is called, so that call
            // sees the new value. verPropiedades is only assigned after it.
            GuardarConfiguracionDeVerGrid();
            verPropiedades = w.pverPropiedades;

            // salirSinGuardar is not set here. picAccept_Click sets it to false after this method
            // returns, once Close has already raised the closing events.
            this.Close();
        }
    }
}
