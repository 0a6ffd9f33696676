/*
 * Builds the properties panel for one editor object. It reads a field type, picks the matching
 * child panel, casts the untyped object to the domain type that panel needs, and docks the child
 * to fill this control. The constructor holds all the logic: it applies the designer layout, keeps
 * the ctrlPrincipal reference and runs a chain of type checks, giving each child the same
 * ctrlPrincipal. The child is added only during construction and is disposed together with the
 * panel through the base Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRIRITOR.Editor.Interface.Desktop.Formularios_Text;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes;

namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties
{
	public class pnlinfo : UserControl
	{

        #region Propiedades

        /// <summary>
        /// Holds the same ctrlPrincipal instance the constructor receives. Some branches pass this
        /// field to the child and others pass the parameter, but both carry that one value.
        /// </summary>
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        #endregion

        #region Constructores
        /// <summary>
        /// objeto must be the type that the matching branch casts to, or the direct cast throws
        /// InvalidCastException before any child is added. If no branch matches tipo, the panel
        /// stays empty. Only the Configuration branch reads verConfiguracion.
        /// </summary>
        public pnlinfo(object objeto, BRIRITOR.Editor.Control.ctrlPrincipal ctrl, BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes tipo, bool verConfiguracion = false)
		{
			// Runs first so that the panel's size and back colour are set before a child is docked
			// into it.
			InitializeComponent();
            this.ctrl = ctrl;

            if (tipo == BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.VariableText)
            {
                frmControlesInformacion.pnlInfoVar newCtrl = new frmControlesInformacion.pnlInfoVar((BRIRITOR.Editor.Domain.TextObject)objeto, this.ctrl);
                this.Controls.Add(newCtrl);
                // Setting Dock to Fill after Add makes the child take the whole client area and
                // resize with the panel. Every branch repeats this pair of steps.
                newCtrl.Dock = DockStyle.Fill;
            }

            if (tipo == BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Counter)
            {
                frmControlesInformacion.pnlInfoCounter newCtrl = new frmControlesInformacion.pnlInfoCounter((BRIRITOR.Editor.Domain.TextObject)objeto, ctrl);
                this.Controls.Add(newCtrl);
                newCtrl.Dock = DockStyle.Fill;
            }

            if (tipo == BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Datetime)
            {
                frmControlesInformacion.pnlInfoData newCtrl = new frmControlesInformacion.pnlInfoData((BRIRITOR.Editor.Domain.TextObject)objeto, this.ctrl);
                this.Controls.Add(newCtrl);
                newCtrl.Dock = DockStyle.Fill;
            }

            if (tipo == BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Configuration)
            {
                // This branch casts to TextLiteralLaser, while VariableText, Counter and Datetime
                // cast to TextObject. It is also the only branch that forwards verConfiguracion.
                frmControlesInformacion.pnlInfoConfiguration newCtrl = new frmControlesInformacion.pnlInfoConfiguration((BRIRITOR.Editor.Domain.TextLiteralLaser)objeto, this.ctrl, verConfiguracion);
                this.Controls.Add(newCtrl);
                newCtrl.Dock = DockStyle.Fill;
            }

            if (tipo == BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Barcode)
            {
                BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink barcodeObject = (BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink)objeto;

                // Both names are upper-cased before comparing, so a difference only in letter case
                // still selects the TJX barcode panel, the one frmPropertiesBase expects on TJX
                // printers. Every other printer type gets the general barcode panel.
                if (ctrl.machine.PRINTER_TYPE.ToString().ToUpper().Equals(BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.TJX.ToString().ToUpper()))
                {
                    Forms_Edicion.Fomularios_Barcodes.pnlBarcodeTJX newCtrl = new pnlBarcodeTJX(barcodeObject, ctrl);
                    this.Controls.Add(newCtrl);
                    newCtrl.Dock = DockStyle.Fill;
                }
                else
                {
                    Forms_Edicion.Fomularios_Barcodes.pnlBarcode newCtrl = new pnlBarcode(barcodeObject, ctrl);
                    this.Controls.Add(newCtrl);
                    newCtrl.Dock = DockStyle.Fill;
                }
            }

            if (tipo == BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Line)
            {
                Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoLine newCtrl = new Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoLine((BRIRITOR.Editor.Domain.LineAplink)objeto, ctrl);
                this.Controls.Add(newCtrl);
                newCtrl.Dock = DockStyle.Fill;
            }

            if (tipo == BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Frame)
            {
                Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoFrame newCtrl = new Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoFrame((BRIRITOR.Editor.Domain.FrameAplink)objeto, ctrl);
                this.Controls.Add(newCtrl);
                newCtrl.Dock = DockStyle.Fill;
            }

            if (tipo == BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Cercle)
            {
                Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoCercle newCtrl = new Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoCercle((BRIRITOR.Editor.Domain.CercleAplink)objeto, ctrl);
                this.Controls.Add(newCtrl);
                newCtrl.Dock = DockStyle.Fill;
            }

            // Turno and Formula are joined by else-if. The other checks are separate ifs, and each
            // compares tipo with its own member.
            if (tipo == BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Turno)
            {
                // pnlInfoTurnos takes ctrl first and the object second, which is the reverse of
                // the other panels' argument order.
                Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoTurnos newCtrl = new Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoTurnos(ctrl, (BRIRITOR.Editor.Domain.TextTurnoAplink)objeto);
                this.Controls.Add(newCtrl);
                newCtrl.Dock = DockStyle.Fill;
            }
            else if ((tipo == BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Formula))
            {
                FormsProperties.frmControlesInformacion.pnlFormula newCtrl = new frmControlesInformacion.pnlFormula((BRIRITOR.Editor.Domain.TextFormulaAplink)objeto, ctrl);
                this.Controls.Add(newCtrl);
                newCtrl.Dock = DockStyle.Fill;
            }

            if ((tipo == BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Image))
            {

                // A null or empty Path selects pnlInfoImage, and any other Path selects
                // pnlInfoImageConsulta. For example, Path "" gives pnlInfoImage, and a non-empty
                // path gives pnlInfoImageConsulta. A null objeto throws NullReferenceException
                // here, because Path is read before any panel is chosen.
                if (((BRIRITOR.Editor.Domain.ImageAplink)objeto).Path != null && ((BRIRITOR.Editor.Domain.ImageAplink)objeto).Path != string.Empty)
                {
                    Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoImageConsulta newCtrl = new Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoImageConsulta((BRIRITOR.Editor.Domain.ImageAplink)objeto, ctrl);
                    this.Controls.Add(newCtrl);
                    newCtrl.Dock = DockStyle.Fill;
                }
                else
                {
                    Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoImage newCtrl = new Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoImage((BRIRITOR.Editor.Domain.ImageAplink)objeto, ctrl);
                    this.Controls.Add(newCtrl);
                    newCtrl.Dock = DockStyle.Fill;
                }

                
            }

            // This is matched on the enum member's name rather than its value, and objeto must
            // then be a System.Drawing.Bitmap. The second argument to Evnoria is passed as null
            // here.
            if (tipo.ToString().Equals("Bitmap"))
            {

                Forms_Gestion.Evnoria.Evnoria newCtrl = new Forms_Gestion.Evnoria.Evnoria((Bitmap)objeto, null, ctrl);
                this.Controls.Add(newCtrl);
                newCtrl.Dock = DockStyle.Fill;

            }
        }
        #endregion


        #region Barcodes
        public void cargarPanelEspecialISBN()
        {


        }
        #endregion
        #region Designer
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// Nothing in this class assigns components, so the null check skips it. base.Dispose then
		/// disposes the controls in Controls, including the docked child.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Sets font-based auto-scaling from a 6×13 base, a light grey back colour of (249, 249,
		/// 249) and a size of 685×472. ResumeLayout(false) skips an immediate layout pass after
		/// these settings.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// pnlinfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
			this.Name = "pnlinfo";
			this.Size = new System.Drawing.Size(685, 472);
			this.ResumeLayout(false);

		}
		#endregion

    }
}
