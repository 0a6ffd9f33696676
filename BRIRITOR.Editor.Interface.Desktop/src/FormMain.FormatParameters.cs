/*
 * Shows a side panel that compares the print settings stored in a format file with those of the
 * current printer, and lets the user overwrite the file's settings with the printer's.
 * verParametrosFormato fills two columns, one from ctrl's per-file getters and one from
 * ctrl.machine.PMAQUINA. Each value is shown as a picture or text and also stored as a Tag string.
 * Making the panel visible fires pnlConfiguracionFormato_VisibleChanged, which slides it in from
 * the right; hiding it swaps the toggle icon. picParametrosFormatoAplicar_Click reads the Tags,
 * copies the printer column over the format column and saves through ctrl.GuardarUbf, and
 * PrintSearch_Click opens the printer search dialog.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using GenericCanvas;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Persistance;
using log4net;
using Neodynamic.WinControls.BarcodeProfessional;
using BRIRITOR.Editor.Core;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.SearchPrinters;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Printer.API;
using BRIRITOR.TJX.Control;
using Resources = BRIRITOR.Editor.Interface.Desktop.Properties.Resources;

namespace BRIRITOR.Editor.Interface.Desktop {
    public partial class FormMain : Form {

        #region verParametrosFormato
        /// <summary>
        /// Lays out and fills the comparison panel for the format at rutafichero, then shows it, or
        /// hides it when the checks below fail. Both model branches set every Tag that
        /// picParametrosFormatoAplicar_Click later reads, so a Tag is never left unset after a
        /// successful call.
        /// </summary>
        private void verParametrosFormato(string rutafichero) {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("verParametrosFormato");
            // The panel is shown only when configuracion.getVerParametrosDeFormato() is true and
            // ctrl.getNoDongle(false) is false; in every other case it is hidden at the outer
            // else.
            if (configuracion.getVerParametrosDeFormato() && !ctrl.getNoDongle(false)) {
                // Printers of type Externo never get the panel, even when the configuration asks
                // for it.
                if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.Externo) {
                    //1.- Recuperamos los valores originales del panel de configuración
                    pnlConfiguracionFormato.Width = pnlConfiguracionFormatoWidthInicial;
                    // Resets width and position on each call so repeated calls start from the same
                    // geometry. When the panel is already visible, setting Visible to true later
                    // fires no VisibleChanged, so this reset is the only layout applied in that
                    // case.
                    pnlConfiguracionFormato.Location = posConfiguracionFormatoInicial;

                    //3.- recalculamos la posición si hay elementos en el pnlDataSource.
                    if (pnlDatasource.Visible) {
                        // Moves the panel left by the datasource panel's width, e.g. initial X 900
                        // and a 250 wide datasource panel give X 650. VisibleChanged adds its own
                        // offset to this Location, so it has to be set before the panel becomes
                        // visible.
                        Point posi = new Point(posConfiguracionFormatoInicial.X - pnlDatasource.Width, posConfiguracionFormatoInicial.Y);
                        pnlConfiguracionFormato.Location = posi;
                    }

                    canvas.verPanelParametrosImpresora = true;

                    lblTituloFormato.Text = strNombreFormato;
                    lblTituloImpresora.Text = ctrl.Traductor("frmMainFormatSettingsDefault");
                    lblMessageConfiguration.Text = ctrl.Traductor("frmMainMessageParameters");
                    picParametrosFormatoImagenImpresora.BackgroundImage = Resources.guardarparametrosEnFormato;
                    picParametrosFormatoImagenImpresora.BackgroundImageLayout = ImageLayout.Zoom;

                    // Only these four model names take this branch, which shows the photocell and
                    // rotate rows and reads the printer delay from CELL_DELAY. Any other name,
                    // compared case-sensitively, takes the else branch.
                    if (ctrl.machine.PMAQUINA.NAME.Equals("MRX72") || 
                        ctrl.machine.PMAQUINA.NAME.Equals("LCX140") ||
                        ctrl.machine.PMAQUINA.NAME.Equals("LCX72") ||
                        ctrl.machine.PMAQUINA.NAME.Equals("LCX17")) {
                        lblParametrosFormatoFotocelula.Visible = true;
                        lblParametrosFormatoFotocelulaValor.Visible = true;
                        lblParametrosFormatoRotarImagen.Visible = true;
                        picParametrosFormatoRotarImagenValue.Visible = true;

                        #region velocidad
                        // The format column shows the file's value and the printer column shows
                        // PRINT_SPEED. The Apply handler later parses this label text back into a
                        // number.
                        int velocidadfichero = ctrl.getTipoDeVelocidadDeUnFormato(rutafichero);
                        lblParametrosFormatoVelocidadValue.Text = velocidadfichero.ToString();
                        lblParametrosImpresoraVelocidadValue.Text = ctrl.machine.PMAQUINA.PRINT_SPEED.ToString();
                        #endregion velocidad

                        #region Retraso
                        int retrasofichero = ctrl.getTipoDeRetrasoDeUnFormato(rutafichero);
                        lblParametrosFormatoRetrasoValue.Text = retrasofichero.ToString();
                        // In this branch the printer delay comes from CELL_DELAY; the other branch
                        // uses DELAY, and the Apply handler copies whichever one is displayed.
                        lblParametrosImpresoraRetrasoValue.Text = ctrl.machine.PMAQUINA.CELL_DELAY.ToString();
                        #endregion Retraso

                        #region TipoDireccionImpresion
                        string tipodireciondeimpresionFichero = ctrl.getTipoDeDireccionDeUnFormato(rutafichero);
                        string tipodireciondeimpresionImpresora = ctrl.machine.PMAQUINA.PRINT_DIRECTION.ToString();
                        // Only the exact string "ID" selects the left arrow. Any other value,
                        // including lower case or an empty string, is shown as the right arrow and
                        // tagged "DI".
                        if (tipodireciondeimpresionFichero.Equals("ID")) {
                            picParametrosFormatoDireccionValue.BackgroundImage = Resources.ArrowLeft1;
                            picParametrosFormatoDireccionValue.Tag = "ID";
                        } else {
                            picParametrosFormatoDireccionValue.BackgroundImage = Resources.ArrowRight1;
                            picParametrosFormatoDireccionValue.Tag = "DI";
                        }

                        if (tipodireciondeimpresionImpresora.Equals("ID")) {
                            picParametrosImpresoraDireccionValue.BackgroundImage = Resources.ArrowLeft1;
                            picParametrosImpresoraDireccionValue.Tag = "ID";
                        } else {
                            picParametrosImpresoraDireccionValue.BackgroundImage = Resources.ArrowRight1;
                            picParametrosImpresoraDireccionValue.Tag = "DI";
                        }
                        #endregion TipoDireccionImpresion

                        #region TipoDeEncoder
                        string tipodeEncoderFichero = ctrl.getTipoDeEncoderDeUnFormato(rutafichero);
                        Boolean tipodeEncoderImpresora = ctrl.machine.PMAQUINA.ENCODER;
                        // The comparison ignores case and only "NO" means no encoder, so any other
                        // text, such as an empty string, is shown as accepted with Tag "Yes".
                        if (tipodeEncoderFichero.ToUpper().Equals("NO")) {
                            picParametrosFormatoEncoderValue.BackgroundImage = Resources.cancel;
                            picParametrosFormatoEncoderValue.Tag = "No";
                        } else {
                            picParametrosFormatoEncoderValue.BackgroundImage = Resources.accept;
                            picParametrosFormatoEncoderValue.Tag = "Yes";
                        }

                        if (tipodeEncoderImpresora) {
                            picParametrosImpresoraEncoderValue.BackgroundImage = Resources.accept;
                            picParametrosImpresoraEncoderValue.Tag = "Yes";
                        } else {
                            picParametrosImpresoraEncoderValue.BackgroundImage = Resources.cancel;
                            picParametrosImpresoraEncoderValue.Tag = "No";

                        }
                        #endregion TipoDeEncoder

                        #region TipodeFotocelula
                        int tipofotocelulaFichero = ctrl.getTipoDeFotocelulaDeUnFormato(rutafichero);

                        // A null MODE is written back as "0" on the shared machine object, so the
                        // change persists beyond this panel.
                        if (ctrl.machine.PMAQUINA.MODE == null) {
                            ctrl.machine.PMAQUINA.MODE = "0";

                        }

                        // Convert.ToInt16 needs MODE to hold an integer string within the short
                        // range; nothing in this method catches a failure.
                        int tipofotocelulaImpresora = Convert.ToInt16(ctrl.machine.PMAQUINA.MODE.ToString());

                        // A negative file value falls back to the printer mode. For example, a
                        // file value of -1 with MODE "2" shows "continuous distance" in the format
                        // column with Tag "2".
                        if (tipofotocelulaFichero < 0) {
                            tipofotocelulaFichero = tipofotocelulaImpresora;
                        }
                        // Only 0, 1 and 2 are handled. Any other value leaves the label's text and
                        // Tag as they were from the previous call.
                        switch (tipofotocelulaFichero) {
                            case 0:
                                lblParametrosFormatoFotocelulaValor.Text = ctrl.Traductor("Frm_TIJ_Input_Cell");
                                lblParametrosFormatoFotocelulaValor.Tag = "0";
                                break;
                            case 1:
                                lblParametrosFormatoFotocelulaValor.Text = ctrl.Traductor("Frm_TIJ_Continuous");
                                lblParametrosFormatoFotocelulaValor.Tag = "1";
                                break;
                            case 2:
                                lblParametrosFormatoFotocelulaValor.Tag = "2";
                                lblParametrosFormatoFotocelulaValor.Text = ctrl.Traductor("Frm_TIJ_Continuous_distance");
                                break;
                        }

                        switch (tipofotocelulaImpresora) {
                            case 0:
                                lblParametrosImpresoraFotocelulaValor.Text = ctrl.Traductor("Frm_TIJ_Input_Cell");
                                lblParametrosImpresoraFotocelulaValor.Tag = "0";

                                break;
                            case 1:
                                lblParametrosImpresoraFotocelulaValor.Text = ctrl.Traductor("Frm_TIJ_Continuous");
                                lblParametrosImpresoraFotocelulaValor.Tag = "1";

                                break;
                            case 2:
                                lblParametrosImpresoraFotocelulaValor.Tag = "2";
                                lblParametrosImpresoraFotocelulaValor.Text = ctrl.Traductor("Frm_TIJ_Continuous_distance");

                                break;
                        }
                        #endregion TipodeFotocelula

                        #region Invertido
                        string invertidoFichero = ctrl.getTipoDeImagenInvertidaDeUnFormato( rutafichero);
                        Boolean invertidoImpresora = ctrl.machine.PMAQUINA.ROTATE_180;
                        // Unlike the encoder, rotation defaults to "No": only "YES", in any case,
                        // counts as rotated.
                        if (invertidoFichero.ToUpper().Equals("YES")) {
                            picParametrosFormatoRotarImagenValue.BackgroundImage = Resources.accept;
                            picParametrosFormatoRotarImagenValue.Tag = "Yes";

                        } else {
                            picParametrosFormatoRotarImagenValue.BackgroundImage = Resources.cancel;
                            picParametrosFormatoRotarImagenValue.Tag = "No";
                        }

                        if (invertidoImpresora) {
                            picParametrosImpresoraRotarImagenValue.BackgroundImage = Resources.accept;
                            picParametrosImpresoraRotarImagenValue.Tag = "Yes";

                        } else {

                            picParametrosImpresoraRotarImagenValue.BackgroundImage = Resources.cancel;
                            picParametrosImpresoraRotarImagenValue.Tag = "No";
                        }

                        #endregion Invertido

                        // Setting Visible here fires pnlConfiguracionFormato_VisibleChanged when
                        // the panel was hidden, starting the slide-in animation.
                        pnlConfiguracionFormato.Visible = true;
                    } else {
                        // The photocell and rotate rows are hidden for these models, but their
                        // values and Tags are still filled below, because the Apply handler reads
                        // those Tags whatever the model.
                        lblParametrosFormatoFotocelula.Visible = false;
                        lblParametrosFormatoFotocelulaValor.Visible = false;
                        lblParametrosFormatoRotarImagen.Visible = false;
                        picParametrosFormatoRotarImagenValue.Visible = false;
                        #region velocidad
                        int velocidadfichero = ctrl.getTipoDeVelocidadDeUnFormato(rutafichero);
                        lblParametrosFormatoVelocidadValue.Text = velocidadfichero.ToString();
                        lblParametrosImpresoraVelocidadValue.Text = ctrl.machine.PMAQUINA.PRINT_SPEED.ToString();
                        #endregion velocidad

                        #region Retraso
                        int retrasofichero = ctrl.getTipoDeRetrasoDeUnFormato(rutafichero);
                        lblParametrosFormatoRetrasoValue.Text = retrasofichero.ToString();
                        // Here the printer delay comes from DELAY instead of CELL_DELAY.
                        lblParametrosImpresoraRetrasoValue.Text = ctrl.machine.PMAQUINA.DELAY.ToString();
                        #endregion Retraso

                        #region TipoDireccionImpresion
                        string tipodireciondeimpresionFichero = ctrl.getTipoDeDireccionDeUnFormato( rutafichero);
                        string tipodireciondeimpresionImpresora = ctrl.machine.PMAQUINA.PRINT_DIRECTION.ToString();
                        if (tipodireciondeimpresionFichero.Equals("ID")) {
                            picParametrosFormatoDireccionValue.BackgroundImage =  Resources.ArrowLeft1;
                            picParametrosFormatoDireccionValue.Tag = "ID";
                        } else {
                            picParametrosFormatoDireccionValue.BackgroundImage = Resources.ArrowRight1;
                            picParametrosFormatoDireccionValue.Tag = "DI";
                        }

                        if (tipodireciondeimpresionImpresora.Equals("ID")) {
                            picParametrosImpresoraDireccionValue.BackgroundImage = Resources.ArrowLeft1;
                            picParametrosImpresoraDireccionValue.Tag = "ID";
                        } else {
                            picParametrosImpresoraDireccionValue.BackgroundImage = Resources.ArrowRight1;
                            picParametrosImpresoraDireccionValue.Tag = "DI";
                        }
                        #endregion TipoDireccionImpresion

                        #region TipoDeEncoder
                        string tipodeEncoderFichero = ctrl.getTipoDeEncoderDeUnFormato(rutafichero);
                        Boolean tipodeEncoderImpresora = ctrl.machine.PMAQUINA.ENCODER;
                        if (tipodeEncoderFichero.ToUpper().Equals("NO")) {
                            picParametrosFormatoEncoderValue.BackgroundImage = Resources.cancel;
                            picParametrosFormatoEncoderValue.Tag = "No";
                        } else {
                            picParametrosFormatoEncoderValue.BackgroundImage = Resources.accept;
                            picParametrosFormatoEncoderValue.Tag = "Yes";
                        }

                        if (tipodeEncoderImpresora) {
                            picParametrosImpresoraEncoderValue.BackgroundImage = Resources.accept;
                            picParametrosImpresoraEncoderValue.Tag = "Yes";
                        } else {
                            picParametrosImpresoraEncoderValue.BackgroundImage = Resources.cancel;
                            picParametrosImpresoraEncoderValue.Tag = "No";

                        }
                        #endregion TipoDeEncoder

                        #region TipodeFotocelula
                        int tipofotocelulaFichero = ctrl.getTipoDeFotocelulaDeUnFormato(rutafichero);

                        if (ctrl.machine.PMAQUINA.MODE == null) {
                            ctrl.machine.PMAQUINA.MODE = "0";
                        }

                        int tipofotocelulaImpresora = Convert.ToInt16(ctrl.machine.PMAQUINA.MODE.ToString());

                        if (tipofotocelulaFichero < 0) {
                            tipofotocelulaFichero = tipofotocelulaImpresora;
                        }

                        switch (tipofotocelulaFichero) {
                            case 0:
                                lblParametrosFormatoFotocelulaValor.Text = ctrl.Traductor("Frm_TIJ_Input_Cell");
                                lblParametrosFormatoFotocelulaValor.Tag = "0";
                                break;
                            case 1:
                                lblParametrosFormatoFotocelulaValor.Text = ctrl.Traductor("Frm_TIJ_Continuous");
                                lblParametrosFormatoFotocelulaValor.Tag = "1";
                                break;
                            case 2:
                                lblParametrosFormatoFotocelulaValor.Tag = "2";
                                lblParametrosFormatoFotocelulaValor.Text = ctrl.Traductor("Frm_TIJ_Continuous_distance");
                                break;
                        }

                        switch (tipofotocelulaImpresora) {
                            case 0:
                                lblParametrosImpresoraFotocelulaValor.Text = ctrl.Traductor("Frm_TIJ_Input_Cell");
                                lblParametrosImpresoraFotocelulaValor.Tag = "0";

                                break;
                            case 1:
                                lblParametrosImpresoraFotocelulaValor.Text = ctrl.Traductor("Frm_TIJ_Continuous");
                                lblParametrosImpresoraFotocelulaValor.Tag = "1";

                                break;
                            case 2:
                                lblParametrosImpresoraFotocelulaValor.Tag = "2";
                                lblParametrosImpresoraFotocelulaValor.Text = ctrl.Traductor("Frm_TIJ_Continuous_distance");

                                break;
                        }
                        #endregion TipodeFotocelula

                        #region Invertido
                        string invertidoFichero = ctrl.getTipoDeImagenInvertidaDeUnFormato(rutafichero);
                        Boolean invertidoImpresora = ctrl.machine.PMAQUINA.ROTATE_180;
                        if (invertidoFichero.ToUpper().Equals("YES")) {
                            picParametrosFormatoRotarImagenValue.BackgroundImage = Resources.accept;
                            picParametrosFormatoRotarImagenValue.Tag = "Yes";

                        } else {
                            picParametrosFormatoRotarImagenValue.BackgroundImage = Resources.cancel;
                            picParametrosFormatoRotarImagenValue.Tag = "No";
                        }

                        if (invertidoImpresora) {
                            picParametrosImpresoraRotarImagenValue.BackgroundImage = Resources.accept;
                            picParametrosImpresoraRotarImagenValue.Tag = "Yes";

                        } else {

                            picParametrosImpresoraRotarImagenValue.BackgroundImage = Resources.cancel;
                            picParametrosImpresoraRotarImagenValue.Tag = "No";
                        }

                        #endregion Invertido
                        pnlConfiguracionFormato.Visible = true;
                    }

                    // Brings the panel to the front so it draws over sibling controls such as the
                    // canvas and the datasource panel.
                    pnlConfiguracionFormato.BringToFront();

                } else {
                    // Hiding a visible panel fires VisibleChanged, which swaps the toggle icon.
                    pnlConfiguracionFormato.Visible = false;

                }
            } else {
                pnlConfiguracionFormato.Visible = false;

            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

        }

        /// <summary>
        /// Animates the panel when it appears and updates the toggle pictures on both show and
        /// hide. The Location this handler starts from depends on the one verParametrosFormato set
        /// before making the panel visible.
        /// </summary>
        private void pnlConfiguracionFormato_VisibleChanged(object sender, EventArgs e) {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("pnlConfiguracionFormato_VisibleChanged");
            Panel pnl = (Panel) sender;
            if (pnl.Visible) {
                // Collapses the panel to zero width so it can grow back. Changing Width and
                // Location does not fire VisibleChanged again.
                pnlConfiguracionFormato.Width = 0;
                // Puts the left edge where the right edge of the full-width panel will be, so
                // growing leftwards keeps that right edge fixed.
                Point posi = new Point(posConfiguracionFormatoInicial.X + pnlConfiguracionFormatoWidthInicial, posConfiguracionFormatoInicial.Y);
                if (!pnlDatasource.Visible) {
                    pnlConfiguracionFormato.Location = posi;
                } else {
                    // With the datasource panel showing, verParametrosFormato has already shifted
                    // Location left by that panel's width, so the offset is added to the current
                    // Location instead of the initial one.
                    posi = new Point(pnlConfiguracionFormato.Location.X + pnlConfiguracionFormatoWidthInicial, pnlConfiguracionFormato.Location.Y);
                    pnlConfiguracionFormato.Location = posi;
                }
                pnlConfiguracionFormato.Refresh();
                // Grows the panel 15 pixels per step while moving it 15 left. The final width is
                // the first multiple of 15 at or above the initial width, e.g. 300 takes 20 steps
                // and ends at 300, while 310 stops at 315.
                while (pnlConfiguracionFormato.Width < pnlConfiguracionFormatoWidthInicial) {
                    pnlConfiguracionFormato.Width = pnlConfiguracionFormato.Width + 15;
                    Point pp = new Point(pnlConfiguracionFormato.Location.X - 15, pnlConfiguracionFormato.Location.Y);
                    pnlConfiguracionFormato.Location = pp;
                    // The loop runs on the UI thread without pumping messages, so Refresh forces
                    // each step to repaint immediately; without it only the final state would be
                    // drawn.
                    pnlConfiguracionFormato.Refresh();
                }
                // While the panel is open, the picture that reopens it is hidden.
                picNoVerParametrosImpresoraFormato.BackgroundImage = Resources.recoger;
                picSacarparametrosFormato.Visible = false;

            } else {
                picNoVerParametrosImpresoraFormato.BackgroundImage = Resources.espandir;
                // On hide, the picture that reopens the panel is shown only when the canvas holds
                // at least one object.
                if (ctrl.ColeccionDeObjetos.getObjectCollection().Count == 0) {
                    picSacarparametrosFormato.Visible = false;
                } else {
                    picSacarparametrosFormato.Visible = true;
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

        }

        /// <summary>
        /// Applies the printer's settings to the format: it reads the format column, copies the
        /// printer column over it, saves the format and hides the panel. Any exception is logged
        /// and reported in an error dialog.
        /// </summary>
        private void picParametrosFormatoAplicar_Click(object sender, EventArgs e) {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try {
                Log.Info("picParametrosFormatoAplicar_Click");
                // The flag is set before anything can fail and is passed to GuardarUbf below. It
                // stays true after an error as well.
                canvas.guardarConfiguraciondelFormato = true;
                // Each value passes through ctrl.CambiarElSeparadorDeDecimalesPorElCulture before
                // conversion. If any conversion here throws, for example on non-numeric text, the
                // catch runs before any label is overwritten or the file is saved.
                Double velocidad =
                    Convert.ToDouble(
                        ctrl.CambiarElSeparadorDeDecimalesPorElCulture(lblParametrosFormatoVelocidadValue.Text));
                // Convert.ToInt16 rejects text with a fractional part or outside the short range,
                // which sends control to the catch.
                int retraso = Convert.ToInt16(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(lblParametrosFormatoRetrasoValue.Text));
                string tipoImpresion = picParametrosFormatoDireccionValue.Tag.ToString();
                string tipoEncoder = picParametrosFormatoEncoderValue.Tag.ToString();
                int tipofotocelula = Convert.ToInt16(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(lblParametrosFormatoFotocelulaValor.Tag.ToString()));
                string imagenInvertida = picParametrosFormatoRotarImagenValue.Tag.ToString();

                // These labels take the printer values. The delay here is copied from the printer
                // column, so it matches the value shown there for each model branch.
                lblParametrosFormatoVelocidadValue.Text = ctrl.machine.PMAQUINA.PRINT_SPEED.ToString();
                lblParametrosFormatoRetrasoValue.Text = lblParametrosImpresoraRetrasoValue.Text;
                picParametrosFormatoDireccionValue.Tag = picParametrosImpresoraDireccionValue.Tag;
                picParametrosFormatoDireccionValue.BackgroundImage = picParametrosImpresoraDireccionValue.BackgroundImage;
                picParametrosFormatoEncoderValue.Tag = picParametrosImpresoraEncoderValue.Tag;
                picParametrosFormatoEncoderValue.BackgroundImage = picParametrosImpresoraEncoderValue.BackgroundImage;
                lblParametrosFormatoFotocelulaValor.Tag = lblParametrosImpresoraFotocelulaValor.Tag;
                picParametrosFormatoRotarImagenValue.Tag = picParametrosImpresoraRotarImagenValue.Tag;
                picParametrosFormatoRotarImagenValue.BackgroundImage = picParametrosImpresoraRotarImagenValue.BackgroundImage;

                // Saves using the format name, the canvas size and format, and ctrl.machine. This
                // runs only after every read and copy above has succeeded.
                ctrl.GuardarUbf(strNombreFormato, canvas.Width, canvas.Height, canvas.formatoDelCanvas, canvas.guardarConfiguraciondelFormato, ctrl.machine);

                // Hiding the panel fires VisibleChanged, which shows the expand icon.
                pnlConfiguracionFormato.Visible = false;

                // The dialog is modal, so the handler finishes only after the user closes it.
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"),ctrl.Traductor("Frm_Font_Updates_Fin_Procces"),2,true);
                frm.ShowDialog();

            } catch (Exception ex) {
                // Logs the full exception with the method name before showing the modal error
                // dialog.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk frm2 = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Properties_sms_Error"), 2, true);
                frm2.ShowDialog();
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

        }
        #endregion verParametrosFormato

        #region VisualitzacioDispositiuImpressio

        /// <summary>
        /// Opens the printer search dialog modally, centred on screen and kept off the taskbar,
        /// passing it the shared ctrl. The handler returns only when that dialog closes.
        /// </summary>
        private void PrintSearch_Click(object sender, EventArgs e) {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("PrintSearch_Click");
            frmSearchPrinters menu = new frmSearchPrinters(ctrl);
            menu.StartPosition = FormStartPosition.CenterScreen;
            menu.ShowInTaskbar = false;
            menu.ShowDialog();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        #endregion VisualitzacioDispositiuImpressio

    }
}
