/*
 * Collects one text value from the user in a small dialog with a toggle between single-line and
 * multi-line entry. The constructor stores the controller, which every other method uses for
 * translated labels, the machine type, the saved font and the font checks. The toggle's Tag ("off"
 * or "on") is the single source of the current mode: the key handler, the accept handler and the
 * toggle click all read it, and the toggle click rewrites it together with the layout. After the
 * dialog closes, the caller reads SalirYGuardar, pText and pMultilinea.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using System.Drawing;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsObjects
{
    public partial class frmNewText : Form
    {
        #region <Propiedades>
        /// <summary>
        /// Becomes true only when accept runs with non-empty text. It is reset to false in the
        /// constructor and on cancel.
        /// </summary>
        public bool SalirYGuardar
        {
            get;
            set;
        }        
        #endregion       

        #region <Declaracion de variables>

        /// <summary>
        /// The accepted text, copied from the text box just before the form closes on accept.
        /// </summary>
        public string pText = string.Empty;
        public bool pMultilinea;
        /// <summary>
        /// These defaults, 210 and 440, equal the text box height and width that
        /// redimensionarAMultilinea sets in multi-line mode.
        /// </summary>
        public int pmultilineaAlto = 210;
        public int pmultilineaAncho = 440;
        private ctrlPrincipal ctrl;
        #endregion

        #region <Constructores>
       
        public frmNewText(ctrlPrincipal ctrl)
        {
            InitializeComponent();
            
            // KeyPreview lets the form see Escape and Return before the focused text box consumes
            // them.
            this.KeyPreview=true;
            this.SalirYGuardar = false;
            // The controller must be assigned before ConfigurarIdioma, which reads ctrl without a
            // null check.
            this.ctrl = ctrl;
            ConfigurarIdioma();
            // The mode starts as "off" (single-line), matching the switch_x image set by the
            // designer; ConfigurarSegunMaquina may hide the toggle right after.
            picMultilinea.Tag = "off";
            ConfigurarSegunMaquina();
        }

        /// <summary>
        /// Lets the caller show or hide the multi-line toggle and its label together.
        /// </summary>
        public void verMultilinea(bool ver)
        {
            lblMultilinea.Visible = ver;
            picMultilinea.Visible = ver;
        }

        #endregion

        private void ConfigurarIdioma()
        {
            this.lblValue.Text = ctrl.Traductor("Frm_New_Text_Value");
            this.Text = ctrl.Traductor("Frm_New_Text_Insert_Text");
            this.lblMultilinea.Text = ctrl.Traductor("Frm_Text_Fix_Multilinea");
        }

        private void ConfigurarSegunMaquina()
        {
            if (ctrl != null)
            {
                // External machines never get the multi-line toggle, so they stay in single-line
                // mode.
                if (ctrl.MachineType == ctrlPrincipal.MachineTypes.Externo)
                {
                    lblMultilinea.Visible = false;
                    picMultilinea.Visible = false;
                }
            }
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            // Empty text only shows an error dialog; the form stays open and SalirYGuardar keeps
            // its previous value.
            if (txtValueText.Text == string.Empty || txtValueText.Text == null)
            {
                Forms_Messages.frmMensajeUnicoOk frm = new Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_New_Text_ERROR"), ctrl.Traductor("Frm_New_Text_This_text_is_empty"), 1, true);
                frm.ShowDialog();
            }
            else
            {
                SalirYGuardar = true;
                pText = txtValueText.Text;

                //Validacion carecter no soportado
                bool soporta = true;
                char chrNoSoportado = ' ';
                // Scans the characters in order and stops at the first one the saved font cannot
                // draw, so the warning names only one character.
                for (int i = 0; i < pText.Length; i++)
                {
                    // Carriage returns and line feeds from multi-line input are skipped and never
                    // checked against the font.
                    if (!pText[i].ToString().Equals("\r"))
                    {
                        if (!pText[i].ToString().Equals("\n"))
                        {
                            if (!pText[i].ToString().Equals("/r"))
                            {
                                if (!pText[i].ToString().Equals("/n"))
                                {
                                    try
                                    {
                                        string nombreFuente = ctrl.configuracion.getFuenteGuardada();
                                        // The font is rebuilt from the saved configuration for
                                        // each checked character and disposed right after the
                                        // check.
                                        float tamañoFuente = Convert.ToSingle(ctrl.configuracion.getSizeFuenteGuardada());

                                        using (Font fuenteGuardadaPorUsuario = new Font(nombreFuente, tamañoFuente))
                                            soporta = ctrl.FuenteSoportaEsteCaracter(pText[i], fuenteGuardadaPorUsuario);
                                    }
                                    catch
                                    {
                                        // Any failure while building the font or checking a
                                        // character counts as supported, so such errors never
                                        // block the text.
                                        soporta = true;
                                    }
                                                           
                                    if (!soporta)
                                    {
                                        chrNoSoportado = pText[i];                                        
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                if (!soporta)
                {
                    char noSoportado = chrNoSoportado;

                    // Formats the character's code as four uppercase hex digits; for example 'é'
                    // (code 233) becomes "00E9".
                    string elementosNoSoportados = ((int)noSoportado).ToString("X4");
                    Forms_Messages.frmMensajeUnicoOk frmAviso = new Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("Frm_New_Text_Characters_supported"), noSoportado, elementosNoSoportados), 3, true);
                    // The warning does not cancel the accept: after it is dismissed, the text is
                    // still kept and the form closes.
                    frmAviso.ShowDialog();                   
                }
                

                // The returned mode is taken from the toggle's Tag at the moment of accepting.
                if (picMultilinea.Tag.ToString().ToLower().Equals("on"))
                {
                    pMultilinea = true;
                }
                else
                {
                    pMultilinea = false;
                }

                this.Close();
            }
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.SalirYGuardar = false;
            this.Close();
        }

        private void frmNewText_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcuts work only in single-line mode; in multi-line mode Return and Escape are
            // left to the text box, so Return can insert line breaks.
            if (picMultilinea.Tag.ToString().ToLower().Equals("off"))
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Both handlers ignore their sender and event arguments, so passing null is
                    // enough here.
                    picClose_Click(null, null);
                }

                if (e.KeyCode == Keys.Return)
                {
                    picAccept_Click(null, null);
                }
            }
        }

        private void chkMultilinea_CheckedChanged(object sender, EventArgs e)
        {                      
        }

        /// <summary>
        /// Switches between two fixed layouts: true uses the 500x400 form (the maximum size) with a
        /// 440x210 text box and moves the toggle below it to y=270; false restores the designer
        /// layout, with a 500x200 form (the minimum size), a 26-pixel-high box and the toggle at
        /// y=74.
        /// </summary>
        private void redimensionarAMultilinea(bool redimensionar)
        {
            if (redimensionar)
            {
                this.txtValueText.Multiline = true;
                this.Size = new System.Drawing.Size(500, 400);
                this.pnlBottom.Size = new System.Drawing.Size(484, 52);
                this.picClose.Location = new System.Drawing.Point(367, 3);
                this.picAccept.Location = new System.Drawing.Point(427, 3);
                this.picMultilinea.Location = new System.Drawing.Point(24, 270);
                this.txtValueText.Size = new System.Drawing.Size(440, 210);
                this.lblMultilinea.Location = new System.Drawing.Point(95, 278);
            }
            else            
            {
                this.txtValueText.Multiline = false;
                this.Size = new System.Drawing.Size(500, 200);
                this.pnlBottom.Size = new System.Drawing.Size(484, 52);
                this.picClose.Location = new System.Drawing.Point(367, 3);
                this.picAccept.Location = new System.Drawing.Point(427, 3);
                this.picMultilinea.Location = new System.Drawing.Point(24, 74);
                this.txtValueText.Size = new System.Drawing.Size(440, 26);
                this.lblMultilinea.Location = new System.Drawing.Point(95, 82);
            }
        }

        private void picMultilinea_Click(object sender, EventArgs e)
        {
            // Flips the mode stored in the Tag, and with it the layout, the switch image and how
            // the text box handles Return, Tab and wrapping.
            if (picMultilinea.Tag.ToString().ToLower().Equals("off"))
            {
                pMultilinea = true;
                this.txtValueText.Multiline = true;
                redimensionarAMultilinea(true);
                // Re-centering comes after the resize so the larger or smaller form stays centered
                // on its parent.
                this.CenterToParent();
                this.picMultilinea.Tag = "on";
                this.txtValueText.AcceptsReturn = true;
                this.txtValueText.AcceptsTab = true;
                this.txtValueText.WordWrap = true;

                this.picMultilinea.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                this.txtValueText.Refresh();
            }
            else
            {
                pMultilinea = false;
                this.txtValueText.Multiline = false;
                redimensionarAMultilinea(false);
                this.CenterToParent();
                this.picMultilinea.Tag = "off";
                this.picMultilinea.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                this.txtValueText.Refresh();
            }

        }

        /// <summary>
        /// Breaks the object's text into lines that fit the object's multi-line width and joins
        /// them with "\r\n". The height is read but never compared.
        /// </summary>
        private string SepararLineas2(TextLiteralAplink obj)
        {
            string txtUsar = obj.text;
            Font fontUsar = ctrl.TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.FixedText, obj);
            System.Drawing.Size resultado1 = TextRenderer.MeasureText(txtUsar, fontUsar);
            System.Drawing.Size tam = new Size(Convert.ToInt32(obj.Multilinea_Ancho), Convert.ToInt32(obj.Multilinea_Alto));

            List<string> partes = new List<string>();

            bool flag1 = false;
            char[] caracteres = obj.text.ToCharArray();
            string parcial = string.Empty;
            // A timestamp string serves as a temporary end-of-line marker while the pieces are
            // collected; at the end each marker is replaced with "\r\n".
            string parcialMarca = DateTime.Now.ToString("fffssmmhhddMMyy");

            // The loop body runs once, because flag1 is set to true at its end.
            while (flag1 == false)
            {
                for (int i = 0; i < caracteres.Length; i++)
                {
                    // Each candidate line is measured with a trailing "\r\n" in the object's font.
                    System.Drawing.Size sizeLinea= TextRenderer.MeasureText(parcial + caracteres[i] + "\r\n", fontUsar);

                    if (tam.Width > sizeLinea.Width)
                    {
                        parcial = parcial + caracteres[i];
                    }
                    else
                    {
                        // The character that reaches or passes the width still goes on the current
                        // line before the line closes. For example, with a width of 100, if "abc"
                        // measures 90 and "abcd" measures 105, the line becomes "abcd".
                        parcial = parcial + caracteres[i];
                        partes.Add(parcial+ parcialMarca);
                        parcial = string.Empty;
                    }
                }

                if (parcial != string.Empty)
                {
                    // The last partial line also gets a marker, so a non-empty result always ends
                    // with "\r\n".
                    partes.Add(parcial + parcialMarca);                 
                }

                parcial = string.Empty;

                for (int i = 0; i < partes.Count; i++)
                {
                    parcial = parcial + partes[i];
                }

                parcial = parcial.Replace(parcialMarca, "\r\n");
                flag1 = true;
            }
            return parcial;
        }


    }
}
