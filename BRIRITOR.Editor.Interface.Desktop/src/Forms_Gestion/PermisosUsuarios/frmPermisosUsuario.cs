/*
 * Drives a permission grid with nine rows, each holding three checkboxes and one indicator
 * picture; each box is named by its permission plus a trailing digit 1, 2 or 3. A click on any box
 * goes through Check_Click, which splits the control name into permission and digit and calls the
 * matching per-permission method. That method clears the row's three boxes and checks only the
 * clicked one, so each row behaves like a radio group. Every checked-state change raises
 * check_CheckedChanged, which uses the same name split to set the row's indicator image to
 * baliza_verda, baliza_taronja or baliza_vermella for digit 1, 2 or 3.
 */
using System;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;

using log4net;
using BRIRITOR.Editor.Domain.Permisos;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.PermisosUsuarios
{
    public partial class frmPermisosUsuario : Form
    {

        /// <summary>
        /// Controller and user handed in by the caller; the constructor keeps both references as
        /// given.
        /// </summary>
        private ctrlPrincipal ctrl;
        private BRIRITOR.Editor.Domain.Permisos.User usuario;
        public frmPermisosUsuario(ctrlPrincipal ctrl, BRIRITOR.Editor.Domain.Permisos.User usuario)
        {
            // Creates the controls and wires the Click and CheckedChanged events of all 27
            // checkboxes to the two shared handlers below, so it has to run before the fields are
            // assigned or any control is used.
            InitializeComponent();
            this.ctrl = ctrl;
            this.usuario = usuario;

        }
        private void desenablarCheckDeUnPermiso(string permiso)
        {
        }

        /// <summary>
        /// Closes the form without changing any checkbox or the stored user; it is wired to the
        /// cancel picture in the designer code.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shared Click handler for all 27 checkboxes; the sender's name alone decides which row
        /// and level were chosen.
        /// </summary>
        private void Check_Click(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                CheckBox checkbox = (CheckBox)sender;
                // Splits the name at its last character, e.g. "EditarTurnos2" gives accion
                // "EditarTurnos" and valor "2". A name with a two-digit suffix, or a renamed
                // control, matches no case below, so the click then has no effect beyond the
                // checkbox's own toggle.
                string accion = checkbox.Name.Substring(0, checkbox.Name.Length - 1);
                string valor = checkbox.Name.Substring(checkbox.Name.Length - 1, 1); // Trasc el nostre valor final el 1-2-3
                // Unknown prefixes fall through silently. A new permission row needs a case here,
                // a method like the ones below and a matching case in check_CheckedChanged.
                switch (accion)
                {
                    case "EnviarAImpresora": EnviarAImpresora(valor); break;
                    case "EditarCrearCodigos": EditarCrearCodigos(valor); break;
                    case "EditarObjetoVariable": EditarObjetoVariable(valor); break;
                    case "EditarTurnos": EditarTurnos(valor); break;
                    case "EditarFormulas": EditarFormulas(valor); break;
                    case "EditarCrearImpresora": EditarCrearImpresora(valor); break;
                    case "EditarConfiguracionGeneral": EditarConfiguracionGeneral(valor); break;
                    case "RealizarUpdates": RealizarUpdates(valor); break;
                    case "CambiarIdioma": CambiarIdioma(valor); break;

                }
            }
        }
        /// <summary>
        /// Makes the EnviarAImpresora row exclusive by clearing all three boxes and then checking
        /// only the one for valor. Tracing valor "2": boxes 1 and 3 end unchecked and box 2 ends
        /// checked, even if box 2 was already checked before the click, so a row can't be emptied
        /// by clicking.
        /// </summary>
        private void EnviarAImpresora(string valor)
        {
            this.EnviarAImpresora1.CheckState = CheckState.Unchecked;
            this.EnviarAImpresora2.CheckState = CheckState.Unchecked;
            this.EnviarAImpresora3.CheckState = CheckState.Unchecked;
            // The chosen box is set last on purpose. Because the line above just cleared it, this
            // Checked assignment always changes its state and raises check_CheckedChanged last,
            // and that handler repaints the indicator for the changed box's digit. Earlier
            // Unchecked assignments also repaint it, but only this final one decides the image.
            // Any valor other than 1 to 3 leaves the whole row unchecked.
            switch (valor)
            {
                case "1": this.EnviarAImpresora1.CheckState = CheckState.Checked; break;
                case "2": this.EnviarAImpresora2.CheckState = CheckState.Checked; break;
                case "3": this.EnviarAImpresora3.CheckState = CheckState.Checked; break;
            }
        }
        /// <summary>
        /// Same clear-then-check pattern for the EditarCrearCodigos row; the chosen box's change
        /// fires last and sets picBolaEditarCodigos.
        /// </summary>
        private void EditarCrearCodigos(string valor)
        {
            this.EditarCrearCodigos1.CheckState = CheckState.Unchecked;
            this.EditarCrearCodigos2.CheckState = CheckState.Unchecked;
            this.EditarCrearCodigos3.CheckState = CheckState.Unchecked;
            switch (valor)
            {
                case "1": this.EditarCrearCodigos1.CheckState = CheckState.Checked; break;
                case "2": this.EditarCrearCodigos2.CheckState = CheckState.Checked; break;
                case "3": this.EditarCrearCodigos3.CheckState = CheckState.Checked; break;
            }
        }
        /// <summary>
        /// Same pattern for the EditarObjetoVariable row; its indicator is picBolaEditarVariables.
        /// </summary>
        private void EditarObjetoVariable(string valor)
        {
            this.EditarObjetoVariable1.CheckState = CheckState.Unchecked;
            this.EditarObjetoVariable2.CheckState = CheckState.Unchecked;
            this.EditarObjetoVariable3.CheckState = CheckState.Unchecked;
            switch (valor)
            {
                case "1": this.EditarObjetoVariable1.CheckState = CheckState.Checked; break;
                case "2": this.EditarObjetoVariable2.CheckState = CheckState.Checked; break;
                case "3": this.EditarObjetoVariable3.CheckState = CheckState.Checked; break;
            }
        }
        /// <summary>
        /// Same pattern for the EditarTurnos row; its indicator is picBolaTurnos.
        /// </summary>
        private void EditarTurnos(string valor)
        {
            this.EditarTurnos1.CheckState = CheckState.Unchecked;
            this.EditarTurnos2.CheckState = CheckState.Unchecked;
            this.EditarTurnos3.CheckState = CheckState.Unchecked;
            switch (valor)
            {
                case "1": this.EditarTurnos1.CheckState = CheckState.Checked; break;
                case "2": this.EditarTurnos2.CheckState = CheckState.Checked; break;
                case "3": this.EditarTurnos3.CheckState = CheckState.Checked; break;
            }
        }
        /// <summary>
        /// Same pattern for the EditarFormulas row; its indicator is picBolaEditarFormulas.
        /// </summary>
        private void EditarFormulas(string valor)
        {
            this.EditarFormulas1.CheckState = CheckState.Unchecked;
            this.EditarFormulas2.CheckState = CheckState.Unchecked;
            this.EditarFormulas3.CheckState = CheckState.Unchecked;
            switch (valor)
            {
                case "1": this.EditarFormulas1.CheckState = CheckState.Checked; break;
                case "2": this.EditarFormulas2.CheckState = CheckState.Checked; break;
                case "3": this.EditarFormulas3.CheckState = CheckState.Checked; break;
            }
        }
        /// <summary>
        /// Same pattern for the EditarCrearImpresora row. The boxes use the singular prefix, while
        /// the indicator is picBolaEditarCrearImpresoras.
        /// </summary>
        private void EditarCrearImpresora(string valor)
        {
            this.EditarCrearImpresora1.CheckState = CheckState.Unchecked;
            this.EditarCrearImpresora2.CheckState = CheckState.Unchecked;
            this.EditarCrearImpresora3.CheckState = CheckState.Unchecked;
            switch (valor)
            {
                case "1": this.EditarCrearImpresora1.CheckState = CheckState.Checked; break;
                case "2": this.EditarCrearImpresora2.CheckState = CheckState.Checked; break;
                case "3": this.EditarCrearImpresora3.CheckState = CheckState.Checked; break;
            }
        }
        /// <summary>
        /// Same pattern for the EditarConfiguracionGeneral row; its indicator is
        /// picBolaConfiguracionGeneral.
        /// </summary>
        private void EditarConfiguracionGeneral(string valor)
        {

            this.EditarConfiguracionGeneral1.CheckState = CheckState.Unchecked;
            this.EditarConfiguracionGeneral2.CheckState = CheckState.Unchecked;
            this.EditarConfiguracionGeneral3.CheckState = CheckState.Unchecked;
            switch (valor)
            {
                case "1": this.EditarConfiguracionGeneral1.CheckState = CheckState.Checked; break;
                case "2": this.EditarConfiguracionGeneral2.CheckState = CheckState.Checked; break;
                case "3": this.EditarConfiguracionGeneral3.CheckState = CheckState.Checked; break;
            }
        }
        /// <summary>
        /// Same pattern for the RealizarUpdates row; its indicator is picBolaRealizarUpdates.
        /// </summary>
        private void RealizarUpdates(string valor)
        {
            this.RealizarUpdates1.CheckState = CheckState.Unchecked;
            this.RealizarUpdates2.CheckState = CheckState.Unchecked;
            this.RealizarUpdates3.CheckState = CheckState.Unchecked;
            switch (valor)
            {
                case "1": this.RealizarUpdates1.CheckState = CheckState.Checked; break;
                case "2": this.RealizarUpdates2.CheckState = CheckState.Checked; break;
                case "3": this.RealizarUpdates3.CheckState = CheckState.Checked; break;
            }
        }
        /// <summary>
        /// Same pattern for the CambiarIdioma row. The boxes are named with the singular
        /// CambiarIdioma, and that exact prefix is what both switch statements match.
        /// </summary>
        private void CambiarIdioma(string valor)
        {
            this.CambiarIdioma1.CheckState = CheckState.Unchecked;
            this.CambiarIdioma2.CheckState = CheckState.Unchecked;
            this.CambiarIdioma3.CheckState = CheckState.Unchecked;
            switch (valor)
            {
                case "1": this.CambiarIdioma1.CheckState = CheckState.Checked; break;
                case "2": this.CambiarIdioma2.CheckState = CheckState.Checked; break;
                case "3": this.CambiarIdioma3.CheckState = CheckState.Checked; break;
            }
        }
        /// <summary>
        /// Shared CheckedChanged handler that repaints a row's indicator from the sender's name
        /// only. It never reads Checked, so it runs the same way on checking and on unchecking. For
        /// example, clearing box 3 of a row briefly paints baliza_vermella, and the clearing
        /// method's final Checked assignment then repaints the image for the chosen level.
        /// </summary>
        private void check_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                CheckBox checkbox = (CheckBox)sender;
                string accion = checkbox.Name.Substring(0, checkbox.Name.Length - 1);
                string valor = checkbox.Name.Substring(checkbox.Name.Length - 1, 1); // Trasc el nostre valor final el 1-2-3
                // For every row, digit 1 maps to baliza_verda, 2 to baliza_taronja and 3 to
                // baliza_vermella. No box starts checked, so until a row's boxes change, its
                // indicator keeps the image set in the designer code, and that image does not
                // follow from any checkbox.
                switch (accion)
                {
                    case "EnviarAImpresora":
                        switch (valor)
                        {
                            case "1": this.picBolaEnviarImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_verda; break;
                            case "2": this.picBolaEnviarImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_taronja; break;
                            case "3": this.picBolaEnviarImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_vermella; break;
                        } break;
                    case "EditarCrearCodigos":
                        switch (valor)
                        {
                            case "1": this.picBolaEditarCodigos.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_verda; break;
                            case "2": this.picBolaEditarCodigos.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_taronja; break;
                            case "3": this.picBolaEditarCodigos.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_vermella; break;
                        } break;
                    case "EditarObjetoVariable":
                        switch (valor)
                        {
                            case "1": this.picBolaEditarVariables.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_verda; break;
                            case "2": this.picBolaEditarVariables.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_taronja; break;
                            case "3": this.picBolaEditarVariables.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_vermella; break;
                        } break;
                    case "EditarTurnos":
                        switch (valor)
                        {
                            case "1": this.picBolaTurnos.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_verda; break;
                            case "2": this.picBolaTurnos.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_taronja; break;
                            case "3": this.picBolaTurnos.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_vermella; break;
                        } break;
                    case "EditarFormulas":
                        switch (valor)
                        {
                            case "1": this.picBolaEditarFormulas.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_verda; break;
                            case "2": this.picBolaEditarFormulas.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_taronja; break;
                            case "3": this.picBolaEditarFormulas.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_vermella; break;
                        } break;
                    case "EditarCrearImpresora":
                        switch (valor)
                        {
                            case "1": this.picBolaEditarCrearImpresoras.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_verda; break;
                            case "2": this.picBolaEditarCrearImpresoras.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_taronja; break;
                            case "3": this.picBolaEditarCrearImpresoras.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_vermella; break;
                        } break;
                    case "EditarConfiguracionGeneral":
                        switch (valor)
                        {
                            case "1": this.picBolaConfiguracionGeneral.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_verda; break;
                            case "2": this.picBolaConfiguracionGeneral.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_taronja; break;
                            case "3": this.picBolaConfiguracionGeneral.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_vermella; break;
                        } break;
                    case "RealizarUpdates":
                        switch (valor)
                        {
                            case "1": this.picBolaRealizarUpdates.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_verda; break;
                            case "2": this.picBolaRealizarUpdates.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_taronja; break;
                            case "3": this.picBolaRealizarUpdates.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_vermella; break;
                        } break;
                    // The case string must match the checkbox prefix CambiarIdioma, not the name
                    // of the picture field picBolaCambiarIdiomas.
                    case "CambiarIdioma":
                        switch (valor)
                        {
                            case "1": this.picBolaCambiarIdiomas.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_verda; break;
                            case "2": this.picBolaCambiarIdiomas.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_taronja; break;
                            case "3": this.picBolaCambiarIdiomas.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_vermella; break;
                        } break;
                }
            }
        }
    }
}
