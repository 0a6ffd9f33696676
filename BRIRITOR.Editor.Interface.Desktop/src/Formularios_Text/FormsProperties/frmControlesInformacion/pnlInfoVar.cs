/*
 * Shows and edits a text variable's name and value, loaded from either a laser or an Aplink text
 * object. The constructor fills the fields from the object, replaces the label texts with
 * translated ones, and then decides from the machine name whether the ask-when-printing switch is
 * shown. The p-properties hold the edited state: the switch and alignment handlers write them
 * directly, and PonerValoresEnLasPropiedades copies the textbox contents and switch state into
 * them before the caller reads them. Alignment is stored as a code, where 1 is left, 2 is center
 * and 3 is right.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Control.ColoresTextBox;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Keyboards;

namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.frmControlesInformacion
{
    public partial class pnlInfoVar : UserControl
    {
        /// <summary>
        /// Source of the machine name, the translated texts and the context for the keyboard
        /// dialog.
        /// </summary>
        private ctrlPrincipal ctrl;
        public string pNomVariable { get; set; }
        public string pValorVarialbe { get; set; }
        public bool pPreguntarValorAlImprimir { get; set; }

        /// <summary>
        /// Only the three alignment click handlers set this, to 1, 2 or 3. On the laser path none
        /// of them runs, so it stays 0.
        /// </summary>
        public byte pAlineaciondelaVariableMultilinea { get; set; }

        #region CONSTRUCTOR
        public pnlInfoVar(TextObject obj, ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            // Runs before the machine check, so the visibility chosen there has the last word over
            // anything set while loading.
            CargarValores(obj);
            ConfigurarIdioma();
            VerPreguntarValorAlImprimirSegunMaquina();           
        }

        private void VerPreguntarValorAlImprimirSegunMaquina()
        {
            // The name is uppercased before comparing, so "lcx17" also matches. For the four
            // listed machines the switch row at y 411 stays visible. For all others it is hidden,
            // and the value box grows from 290 to 336 pixels high, so its bottom (106 + 336 = 442)
            // reaches the switch's bottom (411 + 31).
            if ((ctrl.machine.PMAQUINA.NAME.ToUpper().Equals("LCX17")) || (ctrl.machine.PMAQUINA.NAME.ToUpper().Equals("LCX72")) || (ctrl.machine.PMAQUINA.NAME.ToUpper().Equals("MRX72") || (ctrl.machine.PMAQUINA.NAME.ToUpper().Equals("MRX140"))))
            {
                txtValueVar.Size = new System.Drawing.Size(640, 290);
                picPreguntarVariableAlImprimir.Visible = true;
                lblPreguntarVariableAlImprimirFormato.Visible=true;
            }
            else
            {
                txtValueVar.Size = new System.Drawing.Size(640, 336);
                picPreguntarVariableAlImprimir.Visible = false;
               lblPreguntarVariableAlImprimirFormato.Visible = false;
            }
        }

        #endregion


        /// <summary>
        /// The branch is chosen by the runtime class name containing "laser" in any case. Anything
        /// else is cast to TextVariableAplink, and that cast throws InvalidCastException if the
        /// object is not one.
        /// </summary>
        private void CargarValores(TextObject obj)
        {
            /*SI ES UNA VARIABLE LASER*/
            if (obj.GetType().Name.ToLower().Contains("laser"))
            {
                // The laser path loads only the name and value. It leaves the switch Tag and the
                // alignment untouched.
                TextVariableLaser item = (TextVariableLaser)obj;

                /*CARGAR LOS CAMPOS*/
                txtValueName.Text = item.NombreVariable;
                txtValueVar.Text = item.text;

                /*CARGAR LAS PROPIEDADES DEL OBJETO*/
                pNomVariable = item.NombreVariable;
                pValorVarialbe = item.text;
            }//SI ES UNA VARIABLE APLINK
            else
            {
                TextVariableAplink item = (TextVariableAplink)obj;

                /*CARGAR LOS CAMPOS*/
                txtValueName.Text = item.NombreVariable;
                txtValueVar.Text = item.text;

                /*CARGAR LAS PROPIEDADES DEL OBJETO*/
                pNomVariable = item.NombreVariable;
                pValorVarialbe = item.text;

                /*CARGAR EL PREGUNTAR VARIABLES AL IMPRIMIR*/
                if (item.PreguntarValorAlimprmir)
                {
                    // The Tag string "on" or "off" is the switch state that
                    // PonerValoresEnLasPropiedades and the click handler read back.
                    this.picPreguntarVariableAlImprimir.Tag = "on";
                    this.picPreguntarVariableAlImprimir.BackgroundImage = Desktop.Properties.Resources.switch_ok;
                    this.pPreguntarValorAlImprimir = true;
                }
                else
                {
                    this.picPreguntarVariableAlImprimir.Tag = "off";
                    this.picPreguntarVariableAlImprimir.BackgroundImage = Desktop.Properties.Resources.switch_x;
                    this.pPreguntarValorAlImprimir = false;
                }


                /*Configurar alineación en el campo de TextBox*/
                if (item.Multilinea)
                {
                    // Each handler is called with null sender and args, which is fine because none
                    // of them reads either. A stored code outside 1 to 3 falls to left, so for
                    // example 0 becomes 1.
                    switch (item.AlineaciondelaVariableMultilinea)
                    {
                        case 1:
                            picAlineacionIzquierda_Click(null, null); //control manual de alineacion                     

                            break;

                        case 2:
                            picAliniacionCentro_Click(null, null); //control manual de alineacion                          

                            break;

                        case 3:
                            picAlineacionDerecha_Click(null, null); //control manual de alineacion                          

                            break;

                        default:
                            picAlineacionIzquierda_Click(null, null); //control manual de alineacion                       

                            break;
                    }
                }
                else //no es multilinea
                {
                    // Single-line variables hide the alignment buttons and are forced to left,
                    // which also stores code 1.
                    picAlineacionDerecha.Visible = false; 
                    picAlineacionIzquierda.Visible = false; 
                    picAliniacionCentro.Visible = false;

                    picAlineacionIzquierda_Click(null, null); //control manual de alineacion
                }                      


            }
        }

        private void ConfigurarIdioma()
        {
            // These translations overwrite the label texts set in the designer.
            lblName.Text = ctrl.Traductor("Frm_Prop_Var_Name");
            lblValue.Text = ctrl.Traductor("Frm_Prop_Var_Value");
            lblPreguntarVariableAlImprimirFormato.Text=ctrl.Traductor("Ask_variable_when_printing_format");
        }


        #region EVENTOS        

        private void picNameVar_Click(object sender, System.EventArgs e)
        {
            // Opens the on-screen keyboard seeded with the current name.
            frmKeyboard keyboard = new frmKeyboard(ctrl, ctrl.Traductor("Frm_Prop_Var_Name"), txtValueName.Text, false, null, 0);
            keyboard.ShowDialog();

            // Only a confirmed dialog changes the textbox and property. Either way the dialog is
            // disposed afterwards.
            if (keyboard.SalirYGuardar)
            {
                txtValueName.Text = keyboard.getValue();
                pNomVariable = keyboard.getValue();
            }
            keyboard.Dispose();
        }

        private void piucValueVar_Click(object sender, System.EventArgs e)
        {
            // Same flow as the name editor, but for the value.
            frmKeyboard keyboard = new frmKeyboard(ctrl, ctrl.Traductor("Frm_Prop_Var_Value"), txtValueVar.Text, false, null, 0);
            keyboard.ShowDialog();

            if (keyboard.SalirYGuardar)
            {
                txtValueVar.Text = keyboard.getValue();
                pValorVarialbe = keyboard.getValue();
            }
            keyboard.Dispose();
        }

        #endregion

        /// <summary>
        /// Antes de salir del formulario toma los valores y los asigna a las propiedades
        /// para después ponerlo todo en el objeto.
        /// </summary>
        public void PonerValoresEnLasPropiedades()
        {
            // The textbox text wins here, because typing straight into the boxes does not update
            // the properties.
            pNomVariable = txtValueName.Text;
            pValorVarialbe = txtValueVar.Text;

            // Tag is compared as a string. Any Tag other than "on" counts as off.
            if (this.picPreguntarVariableAlImprimir.Tag.Equals("on"))
                pPreguntarValorAlImprimir = true;
            else
                pPreguntarValorAlImprimir = false;
        }

        private void txtValueName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled stops typed spaces from reaching the name box.
            if (e.KeyChar.Equals(' '))
                e.Handled = true;            
        }

        private void picPreguntarVariableAlImprimir_Click(object sender, EventArgs e)
        {
            // Any Tag other than "on" toggles to on, so a first click after loading "off" turns it
            // on.
            if (this.picPreguntarVariableAlImprimir.Tag.Equals("on"))
            {
                this.picPreguntarVariableAlImprimir.Tag = "off";
                this.picPreguntarVariableAlImprimir.BackgroundImage = Desktop.Properties.Resources.switch_x;
                this.pPreguntarValorAlImprimir = false;
            }
            else
            {
                this.picPreguntarVariableAlImprimir.Tag = "on";
                this.picPreguntarVariableAlImprimir.BackgroundImage = Desktop.Properties.Resources.switch_ok;
                this.pPreguntarValorAlImprimir = true;
            }
        }

        private void picAlineacionIzquierda_Click(object sender, EventArgs e)
        {
            // Each alignment handler sets the textbox alignment, the stored code and the button
            // highlight together, and then redraws the textbox.
            txtValueVar.TextAlign = HorizontalAlignment.Left;
            pAlineaciondelaVariableMultilinea = 1;
            configurarAlineacion(1);
            this.txtValueVar.Refresh();
        }

        private void picAliniacionCentro_Click(object sender, EventArgs e)
        {
            txtValueVar.TextAlign = HorizontalAlignment.Center;
            pAlineaciondelaVariableMultilinea = 2;
            configurarAlineacion(2);
            this.txtValueVar.Refresh();
        }

        private void picAlineacionDerecha_Click(object sender, EventArgs e)
        {
            txtValueVar.TextAlign = HorizontalAlignment.Right;
            pAlineaciondelaVariableMultilinea = 3;
            configurarAlineacion(3);
            this.txtValueVar.Refresh();
        }

        /// <summary>
        /// Paints the selected button Beige and the other two in the default control color. A value
        /// outside 1 to 3 leaves all colors as they were.
        /// </summary>
        private void configurarAlineacion(int alignVar)
        {
            switch (alignVar)
            {
                case 1://IZQUIERDA
                    this.picAlineacionDerecha.BackColor = System.Drawing.SystemColors.Control;
                    this.picAliniacionCentro.BackColor = System.Drawing.SystemColors.Control;
                    this.picAlineacionIzquierda.BackColor = System.Drawing.Color.Beige;
                    break;

                case 2://CENTRO
                    this.picAlineacionDerecha.BackColor = System.Drawing.SystemColors.Control;
                    this.picAliniacionCentro.BackColor = System.Drawing.Color.Beige;
                    this.picAlineacionIzquierda.BackColor = System.Drawing.SystemColors.Control;
                    break;

                case 3://DERECHA
                    this.picAlineacionDerecha.BackColor = System.Drawing.Color.Beige;
                    this.picAliniacionCentro.BackColor = System.Drawing.SystemColors.Control;
                    this.picAlineacionIzquierda.BackColor = System.Drawing.SystemColors.Control;
                    break;
            }
        }
    }
}
