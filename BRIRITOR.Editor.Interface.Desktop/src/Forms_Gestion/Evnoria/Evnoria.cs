#region USING DIRECTIVES

using System;
using System.Windows.Forms;
using BRIRITOR.Editor.Control.ColorComboBox;
using BRIRITOR.Editor.Control;

#endregion /USING DIRECTIVES

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Evnoria
{
    public partial class Evnoria : UserControl
    {
        /// <summary>
        /// Imagen para procesar los cálculos de ink drops
        /// </summary>
        private System.Drawing.Bitmap bmp;
        /// <summary>
        /// Nombre del formato, tipo de formato seleccionado en la plantilla.
        /// </summary>
        private string nombreFormato;
        /// <summary>
        /// Referencia del control principal
        /// </summary>
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        #region WINDOWS FORMS CRAP

        /// <summary>
        /// Creates a new Evnoria instance.
        /// </summary>
        public Evnoria(System.Drawing.Bitmap b, string nombreFormato, BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;

            // Both calls below read ctrl, so it must be assigned first.
            ConfigurarIdiomas();

            CargarImpresorasYSeleccionarLaActiva();

            bmp = b;
            this.nombreFormato = nombreFormato;
        }

        private void CargarImpresorasYSeleccionarLaActiva()
        {
            // A null list leaves the model combo empty, so no model matches and qpixel is 0.
            System.Collections.Generic.List<Printers.PrinterData> lPrinters = Printers.getPrinterList();
            if (lPrinters != null)
            {
                for (int i = 0; i < lPrinters.Count; i++)
                {
                    cmbModeloImpresora.Items.Add(lPrinters[i].Nombre);
                }
            }

            if (ctrl.machine != null && ctrl.machine.PMAQUINA != null)
            {
                // This selects only when NAME equals a list entry exactly. The same text is later
                // compared with the model names in NumeroGotas.
                cmbModeloImpresora.SelectedItem = ctrl.machine.PMAQUINA.NAME;
            }
        }

        private void ConfigurarIdiomas()
        {
            this.Text = ctrl.Traductor("Frm_Evnoria_Text_Form");
            lblPrinterInfoTitle.Text = ctrl.Traductor("Frm_Evnoria_PrinterInformationTitle");
            lblPrinterModel.Text = ctrl.Traductor("Frm_Evnoria_Printer_Model");
            lblHorizontalResolution.Text = ctrl.Traductor("Frm_Evnoria_HorizontalResolution");
            lblTipoBotella.Text = ctrl.Traductor("Frm_Evnoria_Ink_Bottle_Type");
            lblEstConsumptionTitle.Text = ctrl.Traductor("Frm_Evnoria_EstimatedConsumptionTitle");
            lblProduccionDiaria.Text = ctrl.Traductor("Frm_Evnoria_Daily_Production");
            lblPrinterMessages.Text = ctrl.Traductor("Frm_Evnoria_Printer_Messages");
            lblBottlelifetime.Text = ctrl.Traductor("Frm_Evnoria_Bottle_lifetime");
            lblEstCostTitle.Text = ctrl.Traductor("Frm_Evnoria_EstimatedCostTitle");
            lblPricePerBottle.Text = ctrl.Traductor("Frm_Evnoria_Price_per_bottle");
            lblPricePrint.Text = ctrl.Traductor("Frm_Evnoria_Price_per_print");
            lblDias.Text = ctrl.Traductor("Frm_Evnoria_Days");
        }

        #endregion /WINDOWS FORMS CRAP

        private void btnRecalcular_Click(object sender, EventArgs e)
        {
            Recalcular();
        }

        /// <summary>
        /// Método que calcula todos los atributos para el coste de las gotas
        /// </summary>
        private void Recalcular()
        {
            this.Cursor = Cursors.WaitCursor;
            if (bmp != null)
            {
                // Reset first so a failed count, which returns 0, leaves the price at "0".
                txtBoxGotas.Text = "0";
                txtPricePrint.Text = "0";
                //*1-> Extraer el número de gotas del bitmap
                uint gotas = NumeroGotas(bmp);
                //*2-> Asignar resultado al control NumBoxGotas
                txtBoxGotas.Text = gotas.ToString();
                //*3-> calcular la vida de la botella según y asignarla al txtVidaBotella
                uint res = VidaBotella(gotas);
                txtVidaBotella.Text = res.ToString();
                this.Cursor = Cursors.Default;
            }
            try
            {
                // An empty bottle price skips this block and leaves the price at the "0" written
                // above.
                if ((txtBoxGotas.Text.Trim().Length > 0) && (txtPriceperBottle.Text.Trim().Length > 0))
                {
                    // A drops value of 0 makes the division below throw. The exception is logged
                    // and the price stays "0".
                    decimal nGotas = decimal.Parse(txtBoxGotas.Text);
                    // Rounded to five decimals, e.g. 25 / 50,000 = 0.0005. Results under 0.000005
                    // show as 0. The bottle price is parsed with the current culture.
                    decimal res = Math.Round(decimal.Parse(txtPriceperBottle.Text) / nGotas, 5);
                    txtPricePrint.Text = res.ToString();
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Método que calcula el número de gotas que se utilizarán en una objecto
        /// </summary>
        /// <param name="b"> bitmap del atributo de la plantilla seleccionada</param>
        /// <returns> Retorna la cantidad de gotas que utilizará el objeto </returns>
        private uint NumeroGotas(System.Drawing.Bitmap b)
        {

            uint nGotas = 0;                            //Numero de gotas
            System.Drawing.Color colorPixel;
            double k = 10;                              //Constante
            double KL = 0;                              //Litros
            int qpixel = 0;                             //Cantidad de gotas por pixel

            try
            {
                for (int nRow = 0; nRow < bmp.Height; nRow++)
                {
                    for (int nCol = 0; nCol < bmp.Width; nCol++)
                    { // recorre los pixels
                        colorPixel = bmp.GetPixel(nCol, nRow);

                        // Only pure black counts. Alpha is ignored, and near-black pixels add
                        // nothing.
                        if ((colorPixel.R == 0) && (colorPixel.G == 0) && (colorPixel.B == 0))
                        {
                            nGotas++;
                        }
                    }
                }
                string strResolucion;

                //*a) Según el tipo de impresora --- Tipo A
                if (cmbModeloImpresora.Text == "MR2 735" ||
                    cmbModeloImpresora.Text == "UV2 735" ||
                    cmbModeloImpresora.Text == "MRX 735" ||
                    cmbModeloImpresora.Text == "UVX 735" ||
                    cmbModeloImpresora.Text == "MR2 1435")
                {
                    qpixel = 35;
                }
                //*b) Tipo B
                else if (cmbModeloImpresora.Text == "MR 780" ||
                    cmbModeloImpresora.Text == "MR 1480" ||
                    cmbModeloImpresora.Text == "UV 780")
                {
                    qpixel = 80;
                }
                else
                {
                    // Any model not listed above gets 0. The match is exact, so a name differing
                    // only in case or spacing also lands here.
                    qpixel = 0;
                }
                // Index -1, meaning no bottle chosen, leaves KL at 0, so k becomes 0 whenever the
                // divisor is not zero.
                switch (cmbTipoBotella.SelectedIndex)
                {
                    case 0: //500 ml
                        KL = 0.5;
                        break;
                    case 1: // 1000 ml
                        KL = 1;
                        break;
                }
                //*2- Cálculo gotas

                k = Math.Pow(k, -12); //10 elevado a -12
                k = k * (qpixel * nGotas);
                // The result is divided into the bottle price and by the daily output, so it is
                // used as prints per bottle. Example: 1000 dark pixels, qpixel 35, KL 1 gives 1 /
                // (1e-12 × 35 × 1000) ≈ 28,571,428.6, and at 720 dpi 28,571,428.6 / 4.7703 ≈
                // 5,989,440.
                k = KL / k;
                //*3- División por la constante propuesta
                strResolucion = cmbBoxResolution.Items[cmbBoxResolution.SelectedIndex].ToString();
                switch (strResolucion)
                {
                    case "720 dpi":
                        k = k / 4.77030000000000;
                        break;
                    case "630 dpi":
                        k = k / 4.48920000000000;
                        break;
                    case "540 dpi":
                        k = k / 4.19910000000000;
                        break;
                    case "450 dpi":
                        k = k / 3.19340000000000;
                        break;
                    case "360 dpi":
                        k = k / 2.30630000000000;
                        break;
                    case "270 dpi":
                        k = k / 1.68880000000000;
                        break;
                }
                nGotas = (double.IsNaN(k) || double.IsInfinity(k) || k <= 0) ? 0 : (k >= uint.MaxValue ? uint.MaxValue : (uint)k);
                return nGotas;
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Función para calcular los días de vida de una botella
        /// </summary>
        /// <remarks>Para este método no estaba especificado como efectuar el cálculo </remarks>
        private uint VidaBotella(uint res)
        {
            uint vida = 0;//Si el resultado es 0 el error de la división indica no tener vida.
            // Value is a decimal and the cast drops any fraction. The designer maximum of
            // 99,999,999 fits in uint.
            uint diasProd = (uint)(cmbProduccionDays.Value);

            // The designer sets the control's minimum to 1, so 0 does not come from the control as
            // configured.
            if (diasProd == 0)
            {
                vida = 0;
            }
            else
            {
                // Integer division truncates, e.g. 5,989,440 / 1000 gives 5,989.
                vida = res / diasProd;
            }
            return vida;
        }
    }
}
