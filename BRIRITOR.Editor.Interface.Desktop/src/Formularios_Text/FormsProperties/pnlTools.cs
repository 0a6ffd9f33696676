/*
 * Shows and edits the shared properties of one editor object in a WinForms user control: rotation,
 * anchor, printable switch, color, X/Y position and a read-only text value. The constructor fills
 * the controls from the object, copies the same values into the public p* properties, translates
 * labels, then hides panels for general-configuration mode, machine type and multiline text.
 * Click, key and combo handlers keep the p* properties in step with the screen, and
 * llenarPropiedadesParaConfguracionGeneral and guardarValoresXY copy screen state into them when
 * the caller asks. On HR machines a strip of fourteen shade swatches is built from the object's
 * HRColor; the chosen swatch is marked by an "on" Tag on its wrapping panel and read back by the
 * HRSeleccion* methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using System.Globalization;
using BRIRITOR.Editor.Domain;
using System.Drawing;

namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties
{
    public partial class pnlTools : UserControl
    {
        /// <summary>
        /// Set only by the constructor; when true, ReorganizarSiEsConfiguracionGeneral hides the
        /// position and text controls and shifts the property panels left.
        /// </summary>
        public bool EsConfiguracionGeneral;

        /// <summary>
        /// Assigned only when the constructor's argument is a BaseObject. The HR paths in
        /// llenarComboColor, CargarColorHR and llenarPropiedadesParaConfguracionGeneral dereference
        /// HRColor, HRTonalidadColor and HRTonalidadColorId on it, and ConfigurarSegunMaquina tests
        /// its type.
        /// </summary>
        private BaseObject obj;
        /// <summary>
        /// Supplies the machine type that decides which panels show, the Traductor lookups for
        /// labels and the getMaquinaNuevaV2 check used for lines.
        /// </summary>
        private ctrlPrincipal ctrl;

        /// <summary>
        /// objeto must be a BaseObject, because llenarComboColor and llenarValoresPropiedades cast
        /// it directly and the cast throws for any other type; tipo picks which concrete class
        /// LlenarValoresDelPanel casts it to.
        /// </summary>
        public pnlTools(object objeto, ctrlPrincipal ctrl, BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes tipo, bool EsConfiguracionGeneral = false)
        {
            // Must run first: every step below reads or writes controls it creates.
            InitializeComponent();
            // ctrl is stored before any fill step, since llenarComboColor already calls
            // ctrl.Traductor and reads ctrl.machine.
            this.ctrl = ctrl;
            if (objeto is BaseObject)
            {
                obj = (BaseObject)objeto;
            }
            this.EsConfiguracionGeneral = EsConfiguracionGeneral;
            // The combo must be bound before LlenarValoresDelPanel sets its SelectedIndex and
            // before llenarValoresPropiedades reads its SelectedValue; on HR it also builds the
            // shade strip from obj, so obj has to be set above.
            this.llenarComboColor((BaseObject)objeto);
            // Fills the visible controls; for non-laser objects this also selects the combo entry,
            // which fires cmbColor_SelectedIndexChanged and sets pcolor before
            // llenarValoresPropiedades writes the p* values again.
            this.LlenarValoresDelPanel(objeto, tipo);
            // Runs after the panel fill so it can copy the formatted position texts and the final
            // combo value; it sets panchor to the object's raw Alignment, replacing the "1", "2"
            // or "3" left by the anchor handlers during the fill.
            this.llenarValoresPropiedades((BaseObject)objeto);
            this.ConfigurarIdioma();
            // The visibility steps run last and in this order so later ones win:
            // llenarValoresPropiedades may show pnlAnclaje, then TJX hides it again and the
            // multiline check below hides it for good.
            this.ReorganizarSiEsConfiguracionGeneral();
            this.ConfigurarSegunMaquina();

            // A multiline TextVariableAplink gets neither anchor nor rotation, overriding whatever
            // the earlier steps made visible.
            if (objeto is TextVariableAplink)
            {
                if (((TextVariableAplink)objeto).Multilinea)
                {
                    this.pnlAnclaje.Visible = false;
                    this.pnlRotacion.Visible = false;
                }
            }
        }

        /// <summary>
        /// Only acts when EsConfiguracionGeneral is true; otherwise the layout stays as built.
        /// </summary>
        private void ReorganizarSiEsConfiguracionGeneral()
        {
            if (EsConfiguracionGeneral)
            {
                txtPosicionHorizontal.Visible = false;
                txtPosicionVertical.Visible = false;
                lblValorTextValue.Visible = false;
                lblTextValue.Visible = false;
                lblmmVertical.Visible = false;
                lblVerticalPosition.Visible = false;
                lblmmHorizontal.Visible = false;
                lblHorizontalPosition.Visible = false;
                // Takes the X of lblHorizontalPosition, a coordinate inside pnlPosicion, and uses
                // it in this control's space: with the built layout pnlPropiedades moves from
                // (313, 5) to (3, 5), into the room left by the hidden position panel.
                System.Drawing.Point menuloc = new System.Drawing.Point(lblHorizontalPosition.Location.X, pnlPropiedades.Location.Y);
                pnlPropiedades.Location = menuloc;
                pnlPosicion.Visible = false;
            }
        }

        /// <summary>
        /// Machine types other than the three listed leave every panel as it is.
        /// </summary>
        private void ConfigurarSegunMaquina()
        {
            switch (ctrl.machine.PRINTER_TYPE)
            {
                // TJX shows no color choice and no anchor; for a BarcodeFormulaAplink the whole
                // options panel, printable switch included, is hidden as well.
                case ctrlPrincipal.MachineTypes.TJX:

                        this.pnlColor.Visible = false;
                        this.pnlColorHR.Visible = false;
                        if (this.obj is Domain.Barcodes.BarcodeFormulaAplink)
                        {
                            this.pnlOpciones.Visible = false;
                        }
                        this.pnlAnclaje.Visible = false;
                   break;

                // HR replaces the four-entry combo with the shade strip and moves the strip to the
                // combo panel's spot, (4, 83) in the built layout, so no gap is left.
                case ctrlPrincipal.MachineTypes.HR:
                    pnlColor.Visible = false;
                    pnlColorHR.Visible = true;
                    this.pnlColorHR.Location = this.pnlColor.Location;
                    // Rebuilds the swatches from picColorHR, already set by llenarComboColor, and
                    // restores the stored shade selection.
                    CargarColorHR();
                    break;

                case ctrlPrincipal.MachineTypes.Aplink:
                    pnlColor.Visible = true;
                    pnlColorHR.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Only acts on HR machines; on OK it paints pnlColor with the chosen color and stores
        /// Color.ToString(), such as "Color [Red]" for a named color, in pColorString, leaving
        /// pcolor untouched.
        /// </summary>
        private void PnlColor_Click(object sender, System.EventArgs e)
        {
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    pnlColor.BackColor = colorDialog.Color;
                    this.pColorString = colorDialog.Color.ToString();
                }
            }
        }

        private void llenarComboColor(BaseObject objeto)
        {
            // Keys are the System.Drawing color names that the switches elsewhere compare against;
            // values are the translated labels shown to the user.
            Dictionary<string, string> map = new Dictionary<string, string>();
            map.Add("Black", ctrl.Traductor("Frm_Tools_Black"));
            map.Add("Red", ctrl.Traductor("Frm_Tools_Red"));
            map.Add("Green", ctrl.Traductor("Frm_Tools_Green"));
            map.Add("Blue", ctrl.Traductor("Frm_Tools_Blue"));

            // Binding through a BindingSource makes each item a KeyValuePair, which is why
            // DisplayMember and ValueMember below name Value and Key.
            cmbColor.DataSource = new BindingSource(map, null);
            //cambiamos el texto del valor del desplegable
            cmbColor.DisplayMember = "Value";
            //la propiedad name de la color es la que vale Black/Red/Green/Blue
            cmbColor.ValueMember = "Key";

            Color colorCombo = objeto.Color;
            // Selects by Color.Name, so a named color such as Color.Red picks the "Red" entry;
            // llenarImprimirYColor sets the index again for the objects whose branch calls it.
            cmbColor.SelectedValue = objeto.Color.Name;

            // The HR branch reads the field obj, not the parameter; both refer to the same object
            // when the constructor's argument is a BaseObject.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
            {
                Color ColorHR = obj.HRColor;
                // A HRColor whose Name is "0" is replaced by black as the base of the shade strip;
                // any other value is used as is. In both cases CargarColorHR then builds the
                // swatches from picColorHR.
                if (!obj.HRColor.Name.Equals("0"))
                {
                    picColorHR.BackColor = obj.HRColor;
                    CargarColorHR();
                }
                else
                {
                    picColorHR.BackColor = Color.Black;
                    CargarColorHR();
                }

            }
        }

        /// <summary>
        /// Replaces the built-in captions with translated text from ctrl.Traductor, one key per
        /// label.
        /// </summary>
        private void ConfigurarIdioma()
        {
            lblHorizontalPosition.Text = ctrl.Traductor("Frm_Tools_Horizontal_position");
            lblVerticalPosition.Text = ctrl.Traductor("Frm_Tools_Vertical_position");

            lblTextValue.Text = ctrl.Traductor("Frm_Tools_value");
            lblRotation.Text = ctrl.Traductor("Frm_Tools_Rotation");
            lblDock.Text = ctrl.Traductor("Frm_Tools_Anchorage");
            lblPrint.Text = ctrl.Traductor("Frm_Tools_Print");
            lblPrintable.Text = ctrl.Traductor("Frm_Tools_Printable");
            lblColor.Text = ctrl.Traductor("Frm_Tools_Color");
        }

        /// <summary>
        /// The anchor buttons are built hidden; only the non-laser paths of LlenarValoresDelPanel
        /// call this, and a hidden pnlAnclaje still hides them.
        /// </summary>
        private void verAnchorsDeAplink()
        {
            btnAlingLeft.Visible = true;
            btnAlignRight.Visible = true;
            btnAlignMiddle.Visible = true;
        }

        /// <summary>
        /// Each field type casts objeto to its concrete class and fills rotation, text, position
        /// and anchor; non-laser variants also show the anchor buttons and fill the printable
        /// switch and color. An object of the wrong class for tipo makes the cast throw.
        /// </summary>
        private void LlenarValoresDelPanel(object objeto, BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes tipo)
        {
            switch (tipo)
            {
                case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.FixedText:
                    // The laser test is a case-insensitive search of the runtime type name, e.g.
                    // "TextLiteralLaser" becomes "textliterallaser" and matches; the same test is
                    // repeated for the variable, date, counter and barcode types.
                    if (objeto.GetType().Name.ToLower().Contains("laser"))
                    {
                        // Laser branches skip llenarImprimirYColor, so picImprimir keeps its built
                        // image with a null Tag and the combo keeps the entry chosen in
                        // llenarComboColor.
                        TextLiteralLaser textObject = (TextLiteralLaser)objeto;
                        RotationAngle rotation;
                        rotation = textObject.Rotation;
                        {
                            llenarRotation(rotation.ToString());
                            llenarText(textObject.text.ToString());
                            llenarHorizontalYVerticalPosition(textObject.PositionX, textObject.PositionY);
                            llenarAlineacion(textObject.Alignment);
                        }
                    }
                    else
                    {
                        // Any FixedText object whose type name lacks "laser" must be a
                        // TextLiteralAplink.
                        TextLiteralAplink textObject = (TextLiteralAplink)objeto;
                        RotationAngle rotation;
                        verAnchorsDeAplink();
                        rotation = textObject.Rotation;
                        {
                            llenarRotation(rotation.ToString());
                            llenarText(textObject.text.ToString());
                            llenarHorizontalYVerticalPosition(textObject.PositionX, textObject.PositionY);
                            llenarAlineacion(textObject.Alignment);
                            llenarImprimirYColor(textObject.Printable, textObject.Color);
                        }
                    }
                    break;

                case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.VariableText:

                    if (objeto.GetType().Name.ToLower().Contains("laser"))
                    {
                        Domain.TextVariableLaser textObject = (Domain.TextVariableLaser)objeto;
                        RotationAngle rotation;
                        rotation = textObject.Rotation;
                        {
                            llenarRotation(rotation.ToString());
                            llenarText(textObject.text.ToString());
                            llenarHorizontalYVerticalPosition(textObject.PositionX, textObject.PositionY);
                            llenarAlineacion(textObject.Alignment);
                        }
                    }
                    else
                    {
                        Domain.TextVariableAplink textObject = (Domain.TextVariableAplink)objeto;
                        RotationAngle rotation;
                        verAnchorsDeAplink();
                        rotation = textObject.Rotation;
                        {
                            llenarRotation(rotation.ToString());
                            llenarText(textObject.text.ToString());
                            llenarHorizontalYVerticalPosition(textObject.PositionX, textObject.PositionY);
                            llenarAlineacion(textObject.Alignment);
                            llenarImprimirYColor(textObject.Printable, textObject.Color);
                        }
                    }
                    break;

                // Turno has no laser variant; the object is always cast to TextTurnoAplink.
                case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Turno:
                    {
                        Domain.TextTurnoAplink textObject = (Domain.TextTurnoAplink)objeto;
                        RotationAngle rotation;
                        verAnchorsDeAplink();
                        rotation = textObject.Rotation;
                        {
                            llenarRotation(rotation.ToString());
                            llenarText(textObject.text.ToString());
                            llenarHorizontalYVerticalPosition(textObject.PositionX, textObject.PositionY);
                            llenarAlineacion(textObject.Alignment);
                            llenarImprimirYColor(textObject.Printable, textObject.Color);
                        }
                    }
                    break;

                case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Datetime:
                    if (objeto.GetType().Name.ToLower().Contains("laser"))
                    {
                        Domain.TextDateTimeLaser textObject = (Domain.TextDateTimeLaser)objeto;
                        RotationAngle rotation;
                        rotation = textObject.Rotation;
                        {
                            llenarRotation(rotation.ToString());
                            llenarText(textObject.text.ToString());
                            llenarHorizontalYVerticalPosition(textObject.PositionX, textObject.PositionY);
                            llenarAlineacion(textObject.Alignment);
                        }
                    }
                    else
                    {
                        Domain.TextDateTimeAplink textObject = (Domain.TextDateTimeAplink)objeto;
                        RotationAngle rotation;
                        verAnchorsDeAplink();
                        rotation = textObject.Rotation;
                        {
                            llenarRotation(rotation.ToString());
                            llenarText(textObject.text.ToString());
                            llenarHorizontalYVerticalPosition(textObject.PositionX, textObject.PositionY);
                            llenarAlineacion(textObject.Alignment);
                            llenarImprimirYColor(textObject.Printable, textObject.Color);
                        }
                    }
                    break;

                case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Counter:
                    if (objeto.GetType().Name.ToLower().Contains("laser"))
                    {
                        Domain.TextCounterLaser textObject = (Domain.TextCounterLaser)objeto;
                        RotationAngle rotation;
                        rotation = textObject.Rotation;
                        {
                            llenarRotation(rotation.ToString());
                            llenarText(textObject.text.ToString());
                            llenarHorizontalYVerticalPosition(textObject.PositionX, textObject.PositionY);
                            llenarAlineacion(textObject.Alignment);
                        }
                    }
                    else
                    {
                        Domain.TextCounterAplink textObject = (Domain.TextCounterAplink)objeto;
                        RotationAngle rotation;
                        verAnchorsDeAplink();
                        rotation = textObject.Rotation;
                        {
                            llenarRotation(rotation.ToString());
                            llenarText(textObject.text.ToString());
                            llenarHorizontalYVerticalPosition(textObject.PositionX, textObject.PositionY);
                            llenarAlineacion(textObject.Alignment);
                            llenarImprimirYColor(textObject.Printable, textObject.Color);
                        }
                    }
                    break;

                case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Barcode:

                    if (objeto.GetType().Name.ToLower().Contains("laser"))
                    {
                        // Rotation, position and anchor come from the BaseObject; the code text
                        // comes from casting the same object to iBarcodeObject.
                        Domain.BaseObject barcodeObject = (Domain.BaseObject)objeto;
                        RotationAngle rotation;
                        rotation = barcodeObject.Rotation;
                        {
                            llenarRotation(rotation.ToString());
                            llenarText(((Domain.Barcodes.iBarcodeObject)barcodeObject).code.ToString());
                            llenarHorizontalYVerticalPosition(barcodeObject.PositionX, barcodeObject.PositionY);
                            llenarAlineacion(barcodeObject.Alignment);
                        }
                    }
                    else
                    {
                        Domain.BaseObject barcodeObject = (Domain.BaseObject)objeto;
                        RotationAngle rotation;
                        verAnchorsDeAplink();
                        rotation = barcodeObject.Rotation;
                        {
                            llenarRotation(rotation.ToString());
                            // A null code becomes an empty string, which llenarText shows as the
                            // translated empty-text message.
                            if (((Domain.Barcodes.iBarcodeObject)barcodeObject).code != null)
                            {
                                llenarText(((Domain.Barcodes.iBarcodeObject)barcodeObject).code.ToString());
                            }
                            else
                            {
                                llenarText("");
                            }
                            llenarHorizontalYVerticalPosition(barcodeObject.PositionX, barcodeObject.PositionY);
                            llenarAlineacion(barcodeObject.Alignment);
                            llenarImprimirYColor(barcodeObject.Printable, barcodeObject.Color);
                        }
                    }
                    break;

                case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Line:
                    // On machines where getMaquinaNuevaV2 is true, lines have no rotation control.
                    if (ctrl.getMaquinaNuevaV2())
                    {
                        pnlRotacion.Visible = false;
                    }

                    Domain.BaseObject lineObject = (Domain.BaseObject)objeto;
                    verAnchorsDeAplink();
                    RotationAngle rotationLine;
                    rotationLine = lineObject.Rotation;
                    {
                        llenarRotation(rotationLine.ToString());
                        // Lines have no text value, so both text labels are hidden; position and
                        // anchor panels are hidden too, leaving rotation, printable and color.
                        lblTextValue.Visible = false;
                        lblValorTextValue.Visible = false;

                        llenarHorizontalYVerticalPosition(lineObject.PositionX, lineObject.PositionY);
                        llenarAlineacion(lineObject.Alignment);
                        llenarImprimirYColor(lineObject.Printable, lineObject.Color);
                        this.pnlAnclaje.Visible = false;
                        this.pnlPosicion.Visible = false;
                    }
                    break;

                case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Frame:
                    // Frames, circles and images are cast to their Aplink class only; an object of
                    // another class throws here.
                    Domain.BaseObject frameObject = (Domain.FrameAplink)objeto;
                    verAnchorsDeAplink();
                    RotationAngle rotationFrame;
                    rotationFrame = frameObject.Rotation;
                    {
                        llenarRotation(rotationFrame.ToString());
                        lblTextValue.Visible = false;
                        lblValorTextValue.Visible = false;

                        llenarHorizontalYVerticalPosition(frameObject.PositionX, frameObject.PositionY);
                        llenarAlineacion(frameObject.Alignment);
                        llenarImprimirYColor(frameObject.Printable, frameObject.Color);
                        // Frames and circles keep position, printable and color but show neither
                        // rotation nor anchor.
                        this.pnlRotacion.Visible = false;
                        this.pnlAnclaje.Visible = false;
                    }
                    break;

                case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Cercle:
                    Domain.BaseObject cercleObject = (Domain.CercleAplink)objeto;
                    verAnchorsDeAplink();
                    RotationAngle rotationCercle;
                    rotationCercle = cercleObject.Rotation;
                    {
                        llenarRotation(rotationCercle.ToString());
                        lblTextValue.Visible = false;
                        lblValorTextValue.Visible = false;
                        llenarHorizontalYVerticalPosition(cercleObject.PositionX, cercleObject.PositionY);
                        llenarAlineacion(cercleObject.Alignment);
                        llenarImprimirYColor(cercleObject.Printable, cercleObject.Color);
                        this.pnlRotacion.Visible = false;
                        this.pnlAnclaje.Visible = false;
                    }
                    break;

                case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Image:
                    Domain.BaseObject imageObject = (Domain.ImageAplink)objeto;
                    verAnchorsDeAplink();
                    RotationAngle rotationImage;
                    rotationImage = imageObject.Rotation;
                    {
                        llenarRotation(rotationImage.ToString());
                        lblTextValue.Visible = false;
                        lblValorTextValue.Visible = false;
                        llenarHorizontalYVerticalPosition(imageObject.PositionX, imageObject.PositionY);
                        llenarAlineacion(imageObject.Alignment);
                        llenarImprimirYColor(imageObject.Printable, imageObject.Color);
                        // Images keep rotation, position, printable and color; only the anchor
                        // panel is hidden.
                        this.pnlAnclaje.Visible = false;
                    }
                    break;
                case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Formula:

                    // Formulas hide only the text labels; rotation and anchor stay visible.
                    Domain.BaseObject textFormulaObject = (Domain.TextFormulaAplink)objeto;
                    verAnchorsDeAplink();
                    RotationAngle rotationTextFormula;
                    rotationTextFormula = textFormulaObject.Rotation;
                    {
                        llenarRotation(rotationTextFormula.ToString());
                        lblTextValue.Visible = false;
                        lblValorTextValue.Visible = false;
                        llenarHorizontalYVerticalPosition(textFormulaObject.PositionX, textFormulaObject.PositionY);
                        llenarAlineacion(textFormulaObject.Alignment);
                        llenarImprimirYColor(textFormulaObject.Printable, textFormulaObject.Color);
                    }

                    break;
            }
        }

        /// <summary>
        /// Steps the angle down by 90 and wraps 0 to 270, so repeated clicks run 0, 270, 180, 90,
        /// 0. Parsing the label throws if its text is not a whole number.
        /// </summary>
        private void lessRotate_Click(object sender, System.EventArgs e)
        {
            int b = Convert.ToInt32(lblValorRotation.Text);
            if (b > 0)
            {
                b = b - 90;
            }
            else
            {
                b = 270;
            }

            // Setting the text fires lblValorRotation_TextChanged, which swaps the anchor images
            // to match the new angle.
            lblValorRotation.Text = b.ToString();
            this.protation = lblValorRotation.Text;
        }

        /// <summary>
        /// Steps the angle up by 90 and wraps 270 to 0, e.g. 180 becomes 270 and 270 becomes 0.
        /// </summary>
        private void plusRotate_Click(object sender, System.EventArgs e)
        {
            int b = Convert.ToInt32(lblValorRotation.Text);
            if (b < 270)
            {
                b = b + 90;
            }
            else
            {
                b = 0;
            }

            lblValorRotation.Text = b.ToString();
            this.protation = lblValorRotation.Text;
        }

        /// <summary>
        /// All three anchor handlers clear every highlight first, so at most one button is Beige;
        /// llenarPropiedadesParaConfguracionGeneral reads that Beige back as the anchor, so the
        /// highlight color and that check must change together.
        /// </summary>
        private void btnAlignLeft_Click(object sender, System.EventArgs e)
        {
            this.inhaiblitarTotsElsAnchors();
            btnAlingLeft.BackColor = Color.Beige;
            // Anchor codes are strings: "1" for this button, "2" for middle, "3" for right.
            this.panchor = "1";
        }

        private void btnAlignMiddle_Click(object sender, System.EventArgs e)
        {
            this.inhaiblitarTotsElsAnchors();
            btnAlignMiddle.BackColor = Color.Beige;
            this.panchor = "2";
        }

        private void btnAlignRight_Click(object sender, System.EventArgs e)
        {
            this.inhaiblitarTotsElsAnchors();
            btnAlignRight.BackColor = Color.Beige;
            this.panchor = "3";
        }

        /// <summary>
        /// Resets all three anchor buttons to the default control color, removing the Beige
        /// selection marker.
        /// </summary>
        private void inhaiblitarTotsElsAnchors()
        {
            btnAlignRight.BackColor = SystemColors.Control;
            btnAlignMiddle.BackColor = SystemColors.Control;
            btnAlingLeft.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Turns an enum name into the shown angle, e.g. "Rotate_180" becomes "180"; a null or
        /// empty value shows "0".
        /// </summary>
        private void llenarRotation(string rotation)
        {
            if (rotation != null && rotation != string.Empty)
            {
                string rotationText = rotation.Replace("Rotate_", "");
                lblValorRotation.Text = rotationText;
                // Called directly because setting Text to the value it already has does not raise
                // TextChanged, e.g. the built "90" with Rotate_90; unlike the TextChanged handler
                // this call has no try/catch, so text that is not a number throws here.
                ControlarImagenDeLasRotaciones();
            }
            else
            {
                lblValorRotation.Text = "0";
            }
        }

        /// <summary>
        /// Shows the object's text, or the translated empty-text message when it is null or empty.
        /// </summary>
        private void llenarText(string text)
        {
            if (text != null && text != string.Empty)
            {
                lblValorTextValue.Text = text;
            }
            else
            {
                lblValorTextValue.Text = ctrl.Traductor("Frm_Tools_This_text_is_empty");
            }

            // Every occurrence of this fixed marker is stripped from the shown text, including
            // from the translated message, so it never reaches the label.
            if (lblValorTextValue.Text.Contains("-!$·~·~·$!-"))
            {
                lblValorTextValue.Text = lblValorTextValue.Text.Replace("-!$·~·~·$!-", string.Empty);
            }
        }

        /// <summary>
        /// Formats with one decimal and at least one integer digit in the current culture, e.g.
        /// 12.345 shows "12.3" and 0.06 shows "0.1"; the p* position properties are not touched
        /// here, guardarValoresXY copies them.
        /// </summary>
        public void llenarHorizontalYVerticalPosition(double posicionX, double posicionY)
        {
            this.txtPosicionHorizontal.Text = posicionX.ToString("#0.0");
            this.txtPosicionVertical.Text = posicionY.ToString("#0.0");
        }

        /// <summary>
        /// Codes 1 to 9 fold onto three columns: 1, 4, 7 left, 2, 5, 8 middle, 3, 6, 9 right. A
        /// null or empty code selects left; any other code leaves no button highlighted.
        /// </summary>
        private void llenarAlineacion(string anchor)
        {
            if (anchor != null && anchor != string.Empty)
            {
                switch (anchor)
                {
                    case "1":
                        // Reusing the click handlers highlights the button and sets panchor to the
                        // folded code, e.g. "8" leaves panchor "2" until llenarValoresPropiedades
                        // writes the raw "8" back.
                        btnAlignLeft_Click(null, null);
                        break;

                    case "2":
                        btnAlignMiddle_Click(null, null);
                        break;

                    case "3":
                        btnAlignRight_Click(null, null);
                        break;

                    case "4":
                        btnAlignLeft_Click(null, null);
                        break;

                    case "5":
                        btnAlignMiddle_Click(null, null);
                        break;

                    case "6":
                        btnAlignRight_Click(null, null);
                        break;

                    case "7":
                        btnAlignLeft_Click(null, null);
                        break;

                    case "8":
                        btnAlignMiddle_Click(null, null);
                        break;

                    case "9":
                        btnAlignRight_Click(null, null);
                        break;

                    default:
                        break;
                }
            }
            else
            {
                btnAlignLeft_Click(null, null);
            }
        }

        /// <summary>
        /// "Yes" or null turns the switch on; any other non-null string turns it off. The Tag
        /// carries the state that picImprimir_Click and llenarPropiedadesParaConfguracionGeneral
        /// read; pprintable is not set here.
        /// </summary>
        private void llenarImprimirYColor(string imprimir, Color color)
        {
            if (imprimir != null)
            {
                if (imprimir.Equals("Yes"))
                {
                    picImprimir.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                    picImprimir.Tag = "Yes";
                }
                else
                {
                    picImprimir.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                    picImprimir.Tag = "No";
                }
            }
            else
            {
                picImprimir.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                picImprimir.Tag = "Yes";
            }

            // The indexes follow the order the four entries are added in llenarComboColor (Black,
            // Red, Green, Blue); a color with any other name selects Black. Changing the index
            // fires cmbColor_SelectedIndexChanged, which updates pcolor and pColorString.
            switch (color.Name)
            {
                case "Black":
                    this.cmbColor.SelectedIndex = 0;
                    break;

                case "Red":
                    this.cmbColor.SelectedIndex = 1;
                    break;

                case "Green":
                    this.cmbColor.SelectedIndex = 2;
                    break;

                case "Blue":
                    this.cmbColor.SelectedIndex = 3;
                    break;

                default:
                    this.cmbColor.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Switches between "Yes" and "No". A null Tag matches neither, so the switch stays as it
        /// is.
        /// </summary>
        private void picImprimir_Click(object sender, System.EventArgs e)
        {
            if ("No".Equals(picImprimir.Tag))
            {
                picImprimir.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                picImprimir.Tag = "Yes";
                // From the first click on, pprintable matches the switch; before that it holds
                // obj.Printable, which stays null if the object had none.
                this.pprintable = "Yes";
            }
            else if ("Yes".Equals(picImprimir.Tag))
            {
                picImprimir.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                picImprimir.Tag = "No";
                this.pprintable = "No";
            }
        }

        /// <summary>
        /// Copies what is on screen into the p* properties. If no anchor button is Beige, panchor
        /// keeps its value. If picImprimir.Tag is not set, pprintable keeps its value. Only
        /// llenarImprimirYColor and picImprimir_Click set it.
        /// </summary>
        public void llenarPropiedadesParaConfguracionGeneral()
        {
            // The label holds only the number, e.g. "270", the same form llenarValoresPropiedades
            // stores.
            this.protation = lblValorRotation.Text;

            // The three checks run in order and a later match overwrites an earlier one; since the
            // anchor handlers keep at most one button Beige, only one can match. A stored code
            // such as "7", folded to left, comes back as "1".
            if (btnAlingLeft.BackColor == Color.Beige)
            {
                this.panchor = "1";
            }
            if (btnAlignMiddle.BackColor == Color.Beige)
            {
                this.panchor = "2";
            }
            if (btnAlignRight.BackColor == Color.Beige)
            {
                this.panchor = "3";
            }

            if (picImprimir.Tag != null)
                this.pprintable = picImprimir.Tag.ToString();

            // On FIJA this rebuilds the swatches from obj.HRColor and leaves pcolor and pColorString
            // as they were.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
            {
                Color ColorHR = obj.HRColor;
                picColorHR.BackColor = obj.HRColor.Name.Equals("0") ? Color.Black : ColorHR;
                CargarColorHR();
            }
            else
            {
                // Needs a selected combo item, since SelectedValue.ToString() throws when nothing
                // is selected; the mapping is the same as in cmbColor_SelectedIndexChanged.
                switch (cmbColor.SelectedValue.ToString())
                {
                    case "Black":
                        this.pcolor = System.Drawing.Color.Black;
                        break;

                    case "Red":
                        this.pcolor = System.Drawing.Color.Red;
                        break;

                    case "Green":
                        this.pcolor = System.Drawing.Color.Green;
                        break;

                    case "Blue":
                        this.pcolor = System.Drawing.Color.Blue;
                        break;

                    default:
                        this.pcolor = System.Drawing.Color.Black;
                        break;
                }
                // pColorString keeps the English key, e.g. "Green", not the translated text shown
                // in the combo.
                this.pColorString = cmbColor.SelectedValue.ToString();

            }

        }

        /// <summary>
        /// The parameter hides the field of the same name; in the constructor both are the same
        /// object.
        /// </summary>
        private void llenarValoresPropiedades(BaseObject obj)
        {
            // For a TextObject the anchor panel's visibility is set from scratch here, overriding
            // any earlier setting; later constructor steps can still hide it.
            if (obj is TextObject)
            {
                if (((TextObject)obj).Multilinea == true)
                {
                    this.pnlAnclaje.Visible = false;
                }
                else
                {
                    this.pnlAnclaje.Visible = true;
                }
            }
            // Only the four defined angles are mapped; any other Rotation value leaves protation
            // at its previous value, null on a new control.
            switch (obj.Rotation)
            {
                case RotationAngle.Rotate_0:
                    this.protation = "0";
                    break;

                case RotationAngle.Rotate_90:
                    this.protation = "90";
                    break;

                case RotationAngle.Rotate_180:
                    this.protation = "180";
                    break;

                case RotationAngle.Rotate_270:
                    this.protation = "270";
                    break;
            }
            // A null Alignment defaults to "1", matching the left highlight llenarAlineacion shows
            // for it.
            if (obj.Alignment != null)
            {
                panchor = obj.Alignment;
            }
            else
            {
                panchor = "1";
            }
            // A null Printable leaves pprintable null even though the switch shows "Yes".
            if (obj.Printable != null)
            {
                pprintable = obj.Printable;
            }
            // pcolor follows the combo rather than the object's Color, so for objects filled by
            // llenarImprimirYColor a color outside the four names arrives here as Black. Throws
            // when nothing is selected.
            switch (cmbColor.SelectedValue.ToString())
            {
                case "Black":
                    this.pcolor = System.Drawing.Color.Black;
                    break;

                case "Red":
                    this.pcolor = System.Drawing.Color.Red;
                    break;

                case "Green":
                    this.pcolor = System.Drawing.Color.Green;
                    break;

                case "Blue":
                    this.pcolor = System.Drawing.Color.Blue;
                    break;

                default:
                    this.pcolor = System.Drawing.Color.Black;
                    break;
            }
            this.pColorString = cmbColor.SelectedValue.ToString();
            // The positions are copied as the "#0.0" strings formatted by
            // llenarHorizontalYVerticalPosition, not as numbers.
            this.pposicionHorizontal = txtPosicionHorizontal.Text;
            this.pposicionVertical = txtPosicionVertical.Text;
        }

        /// <summary>
        /// Runs for user picks and for every programmatic index change, so pcolor and pColorString
        /// follow the combo; keys outside the four fall back to Black.
        /// </summary>
        private void cmbColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbColor.SelectedValue.ToString())
            {
                case "Black":
                    pcolor = System.Drawing.Color.Black;
                    break;

                case "Red":
                    pcolor = System.Drawing.Color.Red;
                    break;

                case "Green":
                    pcolor = System.Drawing.Color.Green;
                    break;

                case "Blue":
                    pcolor = System.Drawing.Color.Blue;
                    break;

                default:
                    pcolor = System.Drawing.Color.Black;
                    break;
            }
            this.pColorString = cmbColor.SelectedValue.ToString();
        }

        /// <summary>
        /// Shared by both position boxes; setting Handled to true drops the key. Digits and control
        /// keys such as Backspace pass, as does the first decimal separator of the current culture;
        /// a sender that is not a TextBox is not filtered.
        /// </summary>
        private void txtControlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox caja = (TextBox)sender;
                // Only the first character of the culture's separator is used, e.g. ',' in a
                // culture that writes 12,5.
                char caracterSepDecimal = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
                if (Char.IsDigit(e.KeyChar))
                {
                    e.Handled = false;
                    return;
                }
                if (Char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                    return;
                }
                // A second separator is dropped, so "12,5" accepts no further ','; in that culture
                // '.' falls to the last branch and is dropped too, as is '-', so negative values
                // cannot be typed.
                if (e.KeyChar.Equals(caracterSepDecimal))
                {
                    if (!caja.Text.Contains(Convert.ToString(caracterSepDecimal)))
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Copies the box texts as typed, in current-culture format; callers that parse them must
        /// use the same culture.
        /// </summary>
        public void guardarValoresXY()
        {
            this.pposicionVertical = txtPosicionVertical.Text;
            this.pposicionHorizontal = txtPosicionHorizontal.Text;
        }

        /// <summary>
        /// Swaps in the 0, 90, 180 or 270 set of anchor images for the shown angle; any other angle
        /// keeps the current images. Convert.ToInt16 throws on text that is not a number or lies
        /// outside the Int16 range.
        /// </summary>
        private void ControlarImagenDeLasRotaciones()
        {
            int a = Convert.ToInt16(lblValorRotation.Text);
            switch (a)
            {
                case 0:
                    btnAlingLeft.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.anclaje_izquierda;
                    btnAlignMiddle.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.anclaje_central;
                    btnAlignRight.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.anclaje_derecha;
                    break;

                case 90:
                    btnAlingLeft.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.anclaje_izquierda90;
                    btnAlignMiddle.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.anclaje_central90;
                    btnAlignRight.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.anclaje_derecha90;
                    break;

                case 180:
                    btnAlingLeft.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.anclaje_izquierda180;
                    btnAlignMiddle.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.anclaje_central180;
                    btnAlignRight.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.anclaje_derecha180;
                    break;

                case 270:
                    btnAlingLeft.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.anclaje_izquierda270;
                    btnAlignMiddle.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.anclaje_central270;
                    btnAlignRight.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.anclaje_derecha270;
                    break;
            }
            // Refresh repaints the buttons at once rather than waiting for the next paint.
            btnAlingLeft.Refresh();
            btnAlignMiddle.Refresh();
            btnAlignRight.Refresh();
        }

        /// <summary>
        /// Swallows any error from parsing the label, so a text that is not an angle only leaves
        /// the images unchanged.
        /// </summary>
        private void lblValorRotation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ControlarImagenDeLasRotaciones();

            }
            catch { }
        }

        /// <summary>
        /// Builds a run of shades from the base color in picColorHR toward white, where swatch n
        /// shows shade n-1, then restores the stored selection. Needs obj set, since the restore
        /// reads obj.HRTonalidadColor and obj.HRTonalidadColorId.
        /// </summary>
        public void CargarColorHR()
        {
            picColorHR.BackColor = picColorHR.BackColor;
            Color[] tonalidad = new Color[15];

            int index = 1;
            Color color = picColorHR.BackColor;
            // Each channel's step is its distance to 255 divided by 15 with integer division, so
            // 14 steps never pass 255 and FromArgb cannot throw. Example: base (200, 100, 0) gives
            // steps 3, 10 and 17, so the next shade is (203, 110, 17); black gives 17 per channel
            // and swatch 14 shows (221, 221, 221).
            int restaRED = (255 - color.R) / 15;
            int restaGREEN = (255 - color.G) / 15;
            int restaBLUE = (255 - color.B) / 15;


            // Shade 0 is the base color itself, so swatch 1 always equals picColorHR.
            tonalidad[0] = color;

            for (; index < 15; index++)
            {
                Color colorAnterior = tonalidad[index - 1];
                int R = colorAnterior.R + restaRED;
                int G = colorAnterior.G + restaGREEN;
                int B = colorAnterior.B + restaBLUE;
                tonalidad[index] = Color.FromArgb(R, G, B);
            }

            picColor1HR.BackColor = tonalidad[0];
            picColor2HR.BackColor = tonalidad[1];
            picColor3HR.BackColor = tonalidad[2];
            picColor4HR.BackColor = tonalidad[3];
            picColor5HR.BackColor = tonalidad[4];
            picColor6HR.BackColor = tonalidad[5];
            picColor7HR.BackColor = tonalidad[6];
            picColor8HR.BackColor = tonalidad[7];
            picColor9HR.BackColor = tonalidad[8];
            picColor10HR.BackColor = tonalidad[9];
            picColor11HR.BackColor = tonalidad[10];
            picColor12HR.BackColor = tonalidad[11];
            picColor13HR.BackColor = tonalidad[12];
            picColor14HR.BackColor = tonalidad[13];

            // Swatch n pairs with stored id 16 - n, from 15 for swatch 1 to 2 for swatch 14. A
            // swatch matches by exact color or by id; every match re-selects, so the last matching
            // swatch wins. Color equality also compares names, so a named color and a FromArgb
            // color with the same channels do not match. If nothing matches, the panel Tags keep
            // their previous values.
            if (this.picColor1HR.BackColor == obj.HRTonalidadColor || obj.HRTonalidadColorId == 15)
            {
                this.picColorSeleccionTonalidad_Click(picColor1HR, null);
            }
            if (this.picColor2HR.BackColor == obj.HRTonalidadColor || obj.HRTonalidadColorId == 14)
            {
                this.picColorSeleccionTonalidad_Click(picColor2HR, null);
            }
            if (this.picColor3HR.BackColor == obj.HRTonalidadColor || obj.HRTonalidadColorId == 13)
            {
                picColorSeleccionTonalidad_Click(picColor3HR, null);
            }
            if (this.picColor4HR.BackColor == obj.HRTonalidadColor || obj.HRTonalidadColorId == 12)
            {
                picColorSeleccionTonalidad_Click(picColor4HR, null);
            }
            if (this.picColor5HR.BackColor == obj.HRTonalidadColor || obj.HRTonalidadColorId == 11)
            {
                picColorSeleccionTonalidad_Click(picColor5HR, null);
            }
            if (this.picColor6HR.BackColor == obj.HRTonalidadColor || obj.HRTonalidadColorId == 10)
            {
                picColorSeleccionTonalidad_Click(picColor6HR, null);
            }
            if (this.picColor7HR.BackColor == obj.HRTonalidadColor || obj.HRTonalidadColorId == 9)
            {
                picColorSeleccionTonalidad_Click(picColor7HR, null);
            }
            if (this.picColor8HR.BackColor == obj.HRTonalidadColor || obj.HRTonalidadColorId == 8)
            {
                picColorSeleccionTonalidad_Click(picColor8HR, null);
            }
            if (this.picColor9HR.BackColor == obj.HRTonalidadColor || obj.HRTonalidadColorId == 7)
            {
                picColorSeleccionTonalidad_Click(picColor9HR, null);
            }
            if (this.picColor10HR.BackColor == obj.HRTonalidadColor || obj.HRTonalidadColorId == 6)
            {
                picColorSeleccionTonalidad_Click(picColor10HR, null);
            }
            if (this.picColor11HR.BackColor == obj.HRTonalidadColor || obj.HRTonalidadColorId == 5)
            {
                picColorSeleccionTonalidad_Click(picColor11HR, null);
            }
            if (this.picColor12HR.BackColor == obj.HRTonalidadColor || obj.HRTonalidadColorId == 4)
            {
                picColorSeleccionTonalidad_Click(picColor12HR, null);
            }
            if (this.picColor13HR.BackColor == obj.HRTonalidadColor || obj.HRTonalidadColorId == 3)
            {
                picColorSeleccionTonalidad_Click(picColor13HR, null);
            }
            if (this.picColor14HR.BackColor == obj.HRTonalidadColor || obj.HRTonalidadColorId == 2)
            {
                picColorSeleccionTonalidad_Click(picColor14HR, null);
            }
        }

        private void picColorHR_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles clicks on all fourteen swatches and is called by CargarColorHR with a swatch as
        /// sender; any other sender does nothing.
        /// </summary>
        private void picColorSeleccionTonalidad_Click(object sender, EventArgs e)
        {
            if (sender is PictureBox)
            {
                // Clears every panel first so only the clicked swatch's wrapping panel is
                // GreenYellow with Tag "on"; the panel's 3-pixel margin around the picture shows
                // as the highlight border.
                desactivarTodosLosPanelesDeColoresHR();
                ((PictureBox)sender).Parent.BackColor = System.Drawing.Color.GreenYellow;
                ((PictureBox)sender).Parent.Tag = "on";
            }
        }

        /// <summary>
        /// The reset color matches this control's own BackColor, so unselected frames blend in; the
        /// "off" Tags are what the HRSeleccion* methods test.
        /// </summary>
        private void desactivarTodosLosPanelesDeColoresHR()
        {
            pnlColorHR1.BackColor = Color.FromArgb(249, 249, 249);
            pnlColorHR2.BackColor = Color.FromArgb(249, 249, 249);
            pnlColorHR3.BackColor = Color.FromArgb(249, 249, 249);
            pnlColorHR4.BackColor = Color.FromArgb(249, 249, 249);
            pnlColorHR5.BackColor = Color.FromArgb(249, 249, 249);
            pnlColorHR6.BackColor = Color.FromArgb(249, 249, 249);
            pnlColorHR7.BackColor = Color.FromArgb(249, 249, 249);
            pnlColorHR8.BackColor = Color.FromArgb(249, 249, 249);
            pnlColorHR9.BackColor = Color.FromArgb(249, 249, 249);
            pnlColorHR10.BackColor = Color.FromArgb(249, 249, 249);
            pnlColorHR11.BackColor = Color.FromArgb(249, 249, 249);
            pnlColorHR12.BackColor = Color.FromArgb(249, 249, 249);
            pnlColorHR13.BackColor = Color.FromArgb(249, 249, 249);
            pnlColorHR14.BackColor = Color.FromArgb(249, 249, 249);

            pnlColorHR1.Tag = "off";
            pnlColorHR2.Tag = "off";
            pnlColorHR3.Tag = "off";
            pnlColorHR4.Tag = "off";
            pnlColorHR5.Tag = "off";
            pnlColorHR6.Tag = "off";
            pnlColorHR7.Tag = "off";
            pnlColorHR8.Tag = "off";
            pnlColorHR9.Tag = "off";
            pnlColorHR10.Tag = "off";
            pnlColorHR11.Tag = "off";
            pnlColorHR12.Tag = "off";
            pnlColorHR13.Tag = "off";
            pnlColorHR14.Tag = "off";
        }

        /// <summary>
        /// Returns 16 minus the swatch number of the first "on" panel, e.g. swatch 3 gives 13. With
        /// every Tag "off" it returns 15; before any panel has a Tag the first Equals call on null
        /// throws and the catch returns 1.
        /// </summary>
        public int HRSeleccionTonalidadColorId()
        {
            try
            {
                if (this.pnlColorHR1.Tag.Equals("on"))
                {
                    return 15;
                }
                if (this.pnlColorHR2.Tag.Equals("on"))
                {
                    return 14;
                }
                if (this.pnlColorHR3.Tag.Equals("on"))
                {
                    return 13;
                }
                if (this.pnlColorHR4.Tag.Equals("on"))
                {
                    return 12;
                }
                if (this.pnlColorHR5.Tag.Equals("on"))
                {
                    return 11;
                }
                if (this.pnlColorHR6.Tag.Equals("on"))
                {
                    return 10;
                }
                if (this.pnlColorHR7.Tag.Equals("on"))
                {
                    return 9;
                }
                if (this.pnlColorHR8.Tag.Equals("on"))
                {
                    return 8;
                }
                if (this.pnlColorHR9.Tag.Equals("on"))
                {
                    return 7;
                }
                if (this.pnlColorHR10.Tag.Equals("on"))
                {
                    return 6;
                }
                if (this.pnlColorHR11.Tag.Equals("on"))
                {
                    return 5;
                }
                if (this.pnlColorHR12.Tag.Equals("on"))
                {
                    return 4;
                }
                if (this.pnlColorHR13.Tag.Equals("on"))
                {
                    return 3;
                }
                if (this.pnlColorHR14.Tag.Equals("on"))
                {
                    return 2;
                }
                return 15;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// Checks panels in the same order as HRSeleccionTonalidadColorId but returns the chosen
        /// swatch's color; with no "on" panel, or with null Tags, it returns the base color from
        /// picColorHR, which equals swatch 1.
        /// </summary>
        public System.Drawing.Color HRSeleccionTonalidadColor()
        {
            try
            {
                if (this.pnlColorHR1.Tag.Equals("on"))
                {
                    return picColor1HR.BackColor;
                }
                if (this.pnlColorHR2.Tag.Equals("on"))
                {
                    return picColor2HR.BackColor;
                }
                if (this.pnlColorHR3.Tag.Equals("on"))
                {
                    return picColor3HR.BackColor;
                }
                if (this.pnlColorHR4.Tag.Equals("on"))
                {
                    return picColor4HR.BackColor;
                }
                if (this.pnlColorHR5.Tag.Equals("on"))
                {
                    return picColor5HR.BackColor;
                }
                if (this.pnlColorHR6.Tag.Equals("on"))
                {
                    return picColor6HR.BackColor;
                }
                if (this.pnlColorHR7.Tag.Equals("on"))
                {
                    return picColor7HR.BackColor;
                }
                if (this.pnlColorHR8.Tag.Equals("on"))
                {
                    return picColor8HR.BackColor;
                }
                if (this.pnlColorHR9.Tag.Equals("on"))
                {
                    return picColor9HR.BackColor;
                }
                if (this.pnlColorHR10.Tag.Equals("on"))
                {
                    return picColor10HR.BackColor;
                }
                if (this.pnlColorHR11.Tag.Equals("on"))
                {
                    return picColor11HR.BackColor;
                }
                if (this.pnlColorHR12.Tag.Equals("on"))
                {
                    return picColor12HR.BackColor;
                }
                if (this.pnlColorHR13.Tag.Equals("on"))
                {
                    return picColor13HR.BackColor;
                }
                if (this.pnlColorHR14.Tag.Equals("on"))
                {
                    return picColor14HR.BackColor;
                }
                return picColorHR.BackColor;
            }
            catch
            {
                return picColorHR.BackColor;
            }
        }

        /// <summary>
        /// Returns the base color the swatches were built from: the object's HRColor, or black when
        /// its Name was "0".
        /// </summary>
        public System.Drawing.Color HRSeleccionarColor()
        {
            return picColorHR.BackColor;
        }
    }
}
