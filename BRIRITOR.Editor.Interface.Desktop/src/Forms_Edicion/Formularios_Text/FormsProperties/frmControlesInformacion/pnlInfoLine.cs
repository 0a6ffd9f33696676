/*
 * Shows and edits one line element's name, width and geometry, with two layouts chosen by the
 * controller's machine-version flag. The version-2 layout has four whole-number endpoint boxes,
 * and the other layout has a start position plus a length. The constructor builds the controls,
 * translates labels, fills the boxes through CargarPropiedades and then shows one panel.
 * guardarEnPropiedades parses the boxes back into the public p* properties and writes positions
 * and the coordinate dictionary onto the same line object in place. Key handlers limit what can be
 * typed, and the keypad click handlers save right after the user confirms.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Keyboards;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using System.Reflection;
using BRIRITOR.Editor;
using log4net;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion
{
    public partial class pnlInfoLine : UserControl
    {
        /// <summary>
        /// Written to only from the catch block of guardarEnPropiedades.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("DesignerLog");
        /// <summary>
        /// Controller that supplies translated texts, the machine-version flag, the
        /// decimal-separator conversion and the whole-number key filter.
        /// </summary>
        private ctrlPrincipal ctrl;
        /// <summary>
        /// The line being edited. It is changed in place, so whoever passed it in sees every
        /// position and dictionary update made here.
        /// </summary>
        private LineAplink objline;
        private double XRule;
        private double YRule;

        /// <summary>
        /// Set in this control by guardarEnPropiedades. A non-positive length becomes 20 and a
        /// non-positive width becomes 1. If parsing throws, length falls back to 10 and width to
        /// 0.25.
        /// </summary>
        public double pLineLength { get; set; }
        public double pLineWidth { get; set; }
        public String pName { get; set; }

        /// <summary>
        /// In the version-2 layout these come straight from the four endpoint boxes. In the other
        /// layout the end is derived from the start plus the length along the rotation axis.
        /// </summary>
        public double pXinitial { get; set; }
        public double pYinitial { get; set; }
        public double pXFinal { get; set; }
        public double pYFinal { get; set; }

        public pnlInfoLine(LineAplink objLine, ctrlPrincipal ctrl)
        {
            // Worked ratios: 1041.4 / 102.25 is about 10.185 and 812.8 / 102.25 is about 7.949.
            // Both are computed once per control.
            XRule = Convert.ToDouble(1041.4) / 102.25;
            YRule = Convert.ToDouble(812.8) / 102.25;
            // Must run before CargarIdiomas and CargarPropiedades, because both write into
            // controls that InitializeComponent creates.
            InitializeComponent();
            // objLine is dereferenced here, so a null argument throws before CargarPropiedades
            // ever reaches its own null check.
            objLine.ImportadoDeZebra = false;
            this.ctrl = ctrl;
            objline = objLine;
            CargarIdiomas();
            CargarPropiedades();
            // Version 2 shows the endpoint boxes; version 1 shows the position and length boxes.
            // Only one of the two panels is ever visible.
            int version = 1;
            if (ctrl.getMaquinaNuevaV2())
            {
                version = 2;
            }
            if (version == 1)
            {
                pnlVersion2.Visible = false;
                pnlVersion1.Visible = true;
                // The designer places pnlVersion1 to the right at (465, 102), so it is moved to
                // pnlVersion2's spot at (31, 102) to fill the place of the hidden panel.
                pnlVersion1.Location = pnlVersion2.Location;
            }
            else
            {
                pnlVersion2.Visible = true;
                pnlVersion1.Visible = false;
            }
        }

        /// <summary>
        /// Only the width, length and name labels are translated. The position labels keep the text
        /// set in the designer.
        /// </summary>
        private void CargarIdiomas()
        {
            lblLineWidth.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Width_line");
            lblLineLength.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Length_line");
            lblName.Text = ctrl.Traductor("Frm_Prop_Image_Consulta_Name");
        }

        /// <summary>
        /// Both branches replace a null line with a new one and seed dicLinePorCanvas only when it
        /// is null or empty. An existing non-empty dictionary is left unchanged.
        /// </summary>
        public void CargarPropiedades()
        {
            if (ctrl.getMaquinaNuevaV2())
            {
                if (objline == null)
                {
                    objline = new LineAplink();
                }
                if (objline.dicLinePorCanvas == null || objline.dicLinePorCanvas.Count == 0)
                {
                    objline.dicLinePorCanvas = new Dictionary<string, string>();

                    // Seeding multiplies each coordinate by 102.25 / 25.4, about 4.026, so a
                    // PositionX of 25.4 is stored as the culture-formatted string of 102.25.
                    double positionX = Convert.ToDouble(objline.PositionX * 102.25 / 25.4);
                    double positionY = Convert.ToDouble(objline.PositionY * 102.25 / 25.4);
                    double positionFinalX = Convert.ToDouble(objline.posicionXFinal * 102.25 / 25.4);
                    double positionFinalY = Convert.ToDouble(objline.posicionYFinal * 102.25 / 25.4);

                    objline.dicLinePorCanvas.Add("posicionInicialX", positionX.ToString());
                    objline.dicLinePorCanvas.Add("posicionInicialY", positionY.ToString());
                    objline.dicLinePorCanvas.Add("posicionFinalX", positionFinalX.ToString());
                    objline.dicLinePorCanvas.Add("posicionFinalY", positionFinalY.ToString());
                }
                // These values are scaled up here and scaled back down below. For example, 25.4
                // goes to 102.25 and back to 25.4, so apart from floating-point error the boxes
                // show the line's own coordinates.
                double position1X = Convert.ToDouble(objline.PositionX * 102.25 / 25.4);
                double position1Y = Convert.ToDouble(objline.PositionY * 102.25 / 25.4);
                double finalX = Convert.ToDouble(objline.posicionXFinal * 102.25 / 25.4);
                double finalY = Convert.ToDouble(objline.posicionYFinal * 102.25 / 25.4);
                txtValueWidth.Text = Convert.ToString(Math.Round(objline.LineWidth, 2));

                if (objline.Name != null)
                {
                    txtValueName.Text = objline.Name.ToString();
                }
                else
                {
                    // A null name is only displayed as "Line0". The line's Name itself is not
                    // changed here.
                    txtValueName.Text = "Line0";
                }

                double IPosX = Convert.ToDouble(position1X * 25.4 / 102.25);
                double IPosY = Convert.ToDouble(position1Y * 25.4 / 102.25);
                double EPosX = Convert.ToDouble(finalX * 25.4 / 102.25);
                double EPosY = Convert.ToDouble(finalY * 25.4 / 102.25);

                // Convert.ToInt32 rounds to the nearest whole number, with halves going to the
                // even one: 12.6 gives 13, 12.5 gives 12 and 13.5 gives 14.
                txtInitialX.Text = Convert.ToInt32(IPosX).ToString();
                txtInitialY.Text = Convert.ToInt32(IPosY).ToString();
                txtEndX.Text = Convert.ToInt32(EPosX).ToString();
                txtEndY.Text = Convert.ToInt32(EPosY).ToString();
            }
            else
            {
                if (objline == null)
                {
                    objline = new LineAplink();
                }
                if (objline.dicLinePorCanvas == null || objline.dicLinePorCanvas.Count == 0)
                {
                    objline.dicLinePorCanvas = new Dictionary<string, string>();

                    double positionX = Convert.ToDouble(objline.PositionX * 102.25 / 25.4);
                    double positionY = Convert.ToDouble(objline.PositionY * 102.25 / 25.4);
                    double positionFinalX = Convert.ToDouble(objline.posicionXFinal * 102.25 / 25.4);
                    double positionFinalY = Convert.ToDouble(objline.posicionYFinal * 102.25 / 25.4);
                    // In this branch the seeded dictionary is ordered per axis so the initial
                    // value is never greater than the final one. For example, X values 80 and 20
                    // are stored as 20 and 80.
                    if (positionX > positionFinalX) { double tmpP1 = positionX; positionX = positionFinalX; positionFinalX = tmpP1; }
                    if (positionY > positionFinalY) { double tmpP2 = positionY; positionY = positionFinalY; positionFinalY = tmpP2; }
                    objline.dicLinePorCanvas.Add("posicionInicialX", positionX.ToString());
                    objline.dicLinePorCanvas.Add("posicionInicialY", positionY.ToString());
                    objline.dicLinePorCanvas.Add("posicionFinalX", positionFinalX.ToString());
                    objline.dicLinePorCanvas.Add("posicionFinalY", positionFinalY.ToString());
                }
                double position1X = Convert.ToDouble(objline.PositionX * 102.25 / 25.4);
                double position1Y = Convert.ToDouble(objline.PositionY * 102.25 / 25.4);
                double finalX = Convert.ToDouble(objline.posicionXFinal * 102.25 / 25.4);
                double finalY = Convert.ToDouble(objline.posicionYFinal * 102.25 / 25.4);
                txtValuePosX.Text = position1X.ToString();
                txtValuePosY.Text = position1Y.ToString();
                // The working endpoints are ordered the same way, so the start is the lower
                // coordinate on each axis.
                if (position1X > finalX) { double tmpM1 = position1X; position1X = finalX; finalX = tmpM1; }
                if (position1Y > finalY) { double tmpM2 = position1Y; position1Y = finalY; finalY = tmpM2; }
                txtValueWidth.Text = Convert.ToString(Math.Round(objline.LineWidth, 2));

                if (objline.Name != null)
                {
                    txtValueName.Text = objline.Name.ToString();
                }
                else
                {
                    txtValueName.Text = "Line0";
                }
                double IPosX = 0;
                double IPosY = 0;
                double EPosX = 0;
                double EPosY = 0;
                // Rotation 0 or 180 treats the line as horizontal, so the end takes the start's Y.
                // Any other rotation treats it as vertical, so the end takes the start's X. For
                // example, a start of (10, 5) and an end of (40, 9) at rotation 0 shows 10, 5 to
                // 40, 5.
                if (objline.Rotation == RotationAngle.Rotate_0 || objline.Rotation == RotationAngle.Rotate_180)
                {
                    IPosX = Convert.ToDouble(position1X * 25.4 / 102.25);
                    IPosY = Convert.ToDouble(position1Y * 25.4 / 102.25);
                    EPosX = Convert.ToDouble(finalX * 25.4 / 102.25);
                    EPosY = Convert.ToDouble(position1Y * 25.4 / 102.25);
                    if (IPosX > EPosX) { var tmpX = IPosX; IPosX = EPosX; EPosX = tmpX; }
                    if (IPosY > EPosY) { var tmpY = IPosY; IPosY = EPosY; EPosY = tmpY; }
                }
                else
                {
                    IPosX = Convert.ToDouble(position1X * 25.4 / 102.25);
                    IPosY = Convert.ToDouble(position1Y * 25.4 / 102.25);
                    EPosX = Convert.ToDouble(position1X * 25.4 / 102.25);
                    EPosY = Convert.ToDouble(finalY * 25.4 / 102.25);
                }

                txtInitialX.Text = Convert.ToInt32(IPosX).ToString();
                txtInitialY.Text = Convert.ToInt32(IPosY).ToString();

                txtEndX.Text = Convert.ToInt32(EPosX).ToString();
                txtEndY.Text = Convert.ToInt32(EPosY).ToString();

                // Replaces the unrounded texts written earlier with the same rounded start point
                // that txtInitialX and txtInitialY show.
                txtValuePosX.Text = Convert.ToInt32(IPosX).ToString();
                txtValuePosY.Text = Convert.ToInt32(IPosY).ToString();
                double _lon;
                if (objline.Rotation == RotationAngle.Rotate_0 || objline.Rotation == RotationAngle.Rotate_180)
                {
                    // Length uses the unrounded coordinates, rounded to two and then one decimal,
                    // and takes the absolute value. For example, X values 12.34 and 40.06 become
                    // 12.3 and 40.1, giving about 27.8, while the position boxes show 12 and 40.
                    _lon = (Math.Round(Math.Round(IPosX, 2), 1) - Math.Round(Math.Round(EPosX, 2), 1));
                    if (_lon < 0)
                        _lon *= -1;
                    txtValueLength.Text = Convert.ToString(_lon);
                }
                else
                {
                    _lon = (Math.Round(Math.Round(IPosY, 2), 1) - Math.Round(Math.Round(EPosY, 2), 1));
                    if (_lon < 0)
                        _lon *= -1;
                    txtValueLength.Text = Convert.ToString(_lon);
                }
            }
        }

        /// <summary>
        /// Opens the numeric keypad preset with the current width and limited to 0.1 through 100.
        /// On confirm it puts the value in the box and saves at once. The keypad is disposed either
        /// way.
        /// </summary>
        private void picWidth_Click(object sender, EventArgs e)
        {
            frmKeyboardNumeric frmNumeric = new frmKeyboardNumeric(ctrl.Traductor("Frm_Prop_Image_Consulta_Width_line"), objline.LineWidth.ToString(), ctrl, this.Name);
            frmNumeric.valorMaxim = 100;
            frmNumeric.valorMinim = 0.1;
            frmNumeric.ShowDialog();
            if (frmNumeric.SalirYGuardar == true)
            {
                txtValueWidth.Text = frmNumeric.getValue().ToString();
                guardarEnPropiedades();
            }
            frmNumeric.Dispose();
        }

        /// <summary>
        /// Same flow for length, preset from objline.LineLength and limited to 0.1 through 100000.
        /// </summary>
        private void picLength_Click(object sender, EventArgs e)
        {
            frmKeyboardNumeric frmNumeric = new frmKeyboardNumeric(ctrl.Traductor("Frm_Prop_Image_Consulta_Length_line"), objline.LineLength.ToString(), ctrl, this.Name);
            frmNumeric.valorMaxim = 100000;
            frmNumeric.valorMinim = 0.1;
            frmNumeric.ShowDialog();
            if (frmNumeric.SalirYGuardar == true)
            {
                txtValueLength.Text = frmNumeric.getValue().ToString();
                guardarEnPropiedades();
            }
            frmNumeric.Dispose();
        }

        /// <summary>
        /// Every box text passes through CambiarElSeparadorDeDecimalesPorElCulture before Convert
        /// parses it. Any exception from parsing or from a missing dictionary ends in the catch
        /// block.
        /// </summary>
        public void guardarEnPropiedades()
        {
            try
            {
                if (ctrl.getMaquinaNuevaV2())
                {
                    // An empty length or width box keeps the previous property value, and a
                    // non-positive length becomes 20. In this branch the length is recomputed
                    // below from the endpoints for rotations 0, 90, 180 and 270.
                    if (txtValueLength.Text != String.Empty)
                    {
                        pLineLength = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueLength.Text));
                        if (pLineLength <= 0)
                            pLineLength = 20;
                    }

                    if (txtValueWidth.Text != String.Empty)
                    {
                        pLineWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueWidth.Text));
                    }

                    pName = txtValueName.Text;

                    // The error dialog does not stop the save. Execution continues with a width
                    // of 1, as the message says.
                    if (pLineWidth <= 0)
                    {
                        frmMensajeUnicoOk NoValido = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Frame_ERRORS"), ctrl.Traductor("Frm_Prop_Frame_Error_Conversion"), 1);
                        NoValido.ShowDialog();
                        pLineWidth = 1;
                    }
                    // The endpoints are parsed and written back as text, so "007" becomes "7".
                    // Non-numeric text throws a FormatException, which lands in the catch block.
                    pXinitial = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtInitialX.Text));
                    pYinitial = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtInitialY.Text));
                    pXFinal = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtEndX.Text));
                    pYFinal = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtEndY.Text));
                    txtInitialX.Text = pXinitial.ToString();
                    txtInitialY.Text = pYinitial.ToString();
                    txtEndX.Text = pXFinal.ToString();
                    txtEndY.Text = pYFinal.ToString();

                    // Assigning through the indexer updates keys that already exist and adds any
                    // that are missing.
                    objline.dicLinePorCanvas["posicionInicialX"] = pXinitial.ToString();
                    objline.dicLinePorCanvas["posicionInicialY"] = pYinitial.ToString();
                    objline.dicLinePorCanvas["posicionFinalX"] = pXFinal.ToString();
                    objline.dicLinePorCanvas["posicionFinalY"] = pYFinal.ToString();

                    objline.PositionX = Convert.ToSingle(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtInitialX.Text));
                    objline.PositionY = Convert.ToSingle(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtInitialY.Text));
                    objline.posicionXFinal = Convert.ToSingle(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtEndX.Text));
                    objline.posicionYFinal = Convert.ToSingle(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtEndY.Text));
                    // Length is the absolute difference along the axis chosen by rotation. For
                    // example, X from 40 to 10 at rotation 180 gives 30. Any other rotation value
                    // keeps the length parsed from the box.
                    if (objline.Rotation == RotationAngle.Rotate_0 || objline.Rotation == RotationAngle.Rotate_180)
                    {
                        pLineLength = objline.posicionXFinal - objline.PositionX;
                    }
                    else if (objline.Rotation == RotationAngle.Rotate_90 || objline.Rotation == RotationAngle.Rotate_270)
                    {
                        pLineLength = objline.posicionYFinal - objline.PositionY;
                    }
                    if (pLineLength < 0)
                        pLineLength *= -1;

                }
                else
                {
                    if (txtValueLength.Text != String.Empty)
                    {
                        pLineLength = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueLength.Text));
                        if (pLineLength <= 0)
                            pLineLength = 20;
                    }

                    if (txtValueWidth.Text != String.Empty)
                    {
                        pLineWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueWidth.Text));
                    }

                    pName = txtValueName.Text;

                    if (pLineWidth <= 0)
                    {
                        frmMensajeUnicoOk NoValido = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Frame_ERRORS"), ctrl.Traductor("Frm_Prop_Frame_Error_Conversion"), 1);
                        NoValido.ShowDialog();
                        pLineWidth = 1;
                    }
                    // Only the start point is read from the boxes, and the end is derived from it.
                    // A start of (10, 5) with length 30 gives (40, 5) at rotation 0, and (10, 35)
                    // at rotation 90 or 270.
                    pXinitial = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValuePosX.Text));
                    pYinitial = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValuePosY.Text));
                    if (objline.Rotation == RotationAngle.Rotate_0 || objline.Rotation == RotationAngle.Rotate_180)
                    {
                        pXFinal = pXinitial + pLineLength;
                        pYFinal = pYinitial;
                    }
                    else
                    {
                        pYFinal = pYinitial + pLineLength;
                        pXFinal = pXinitial;
                    }

                    objline.dicLinePorCanvas["posicionInicialX"] = pXinitial.ToString();
                    objline.dicLinePorCanvas["posicionInicialY"] = pYinitial.ToString();
                    objline.dicLinePorCanvas["posicionFinalX"] = pXFinal.ToString();
                    objline.dicLinePorCanvas["posicionFinalY"] = pYFinal.ToString();

                    objline.PositionX = pXinitial;
                    objline.PositionY = pYinitial;
                    objline.posicionXFinal = Convert.ToSingle(pXFinal);
                    objline.posicionYFinal = Convert.ToSingle(pYFinal);
                }
            }
            catch (Exception ex)
            {
                // The logged text is the declaring type's full name, a dot, the method name, then
                // the exception on a new line.
                Log.Error("" + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex);
                // These fallbacks replace only the p* values. Any positions or dictionary entries
                // already written to objline before the exception stay as written.
                pLineLength = 10;
                pLineWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("0.25"));
                pName = txtValueName.Text;
            }
        }

        /// <summary>
        /// Opens the text keyboard preset with the current name. On confirm it replaces the box
        /// text and saves at once, and the keyboard is disposed either way.
        /// </summary>
        private void picName_Click(object sender, EventArgs e)
        {
            frmKeyboard txtFrm = new frmKeyboard(ctrl, ctrl.Traductor("Frm_Prop_Image_Consulta_Text"), txtValueName.Text, false, null, 0);
            txtFrm.ShowDialog();
            if (txtFrm.SalirYGuardar)
            {
                txtValueName.Text = txtFrm.getValue();
                guardarEnPropiedades();
            }
            txtFrm.Dispose();
        }

        /// <summary>
        /// Allows digits, control keys such as backspace, and the first character of the current
        /// culture's decimal separator, but only while the box has none yet. For example, in a
        /// culture using ',' the text "12,5" can be typed, while a second ',' or any '.' or '-' is
        /// rejected.
        /// </summary>
        private void txtValueLength_KeyPress(object sender, KeyPressEventArgs e)
        {
            char separador = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (e.KeyChar.Equals(separador))
            {
                if (!txtValueLength.Text.Contains(Convert.ToString(separador)))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rule as the length box, applied to the width box's own text.
        /// </summary>
        private void txtValueWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            char separador = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (e.KeyChar.Equals(separador))
            {
                if (!txtValueWidth.Text.Contains(Convert.ToString(separador)))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The controller's filter decides, and its return value becomes Handled. The cast throws
        /// InvalidCastException unless sender derives from TextBox.
        /// </summary>
        private void txtValueNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox valor = (TextBox)sender;
            e.Handled = ctrl.txtSinDecimales_KeyPress(sender, e);
        }

        /// <summary>
        /// Only a typed space is rejected. Every other key, including control keys, passes through
        /// unchanged.
        /// </summary>
        private void txtValueName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals(' '))
            {
                e.Handled = true;
            }
        }

    }
}
