using System;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain
    {
        /// <summary>
        /// Funcion que carga un dato aplink
        /// </summary>
        /// <param name="objeto">El objeto a cargar</param>
        /// <param name="nuevo">Si es false la carga sera la aprobada para mostrar posteriormente los objetos previamente cargados</param>
        private void CargarDatetimeDeLaBaseDeDatos(BRIRITOR.Editor.Domain.TextDateTimeAplink objeto, Boolean nuevo = true)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            float posX = 5;
            float posY = 5;
            if (configuracion.getRecolocacionObjetos(""))
            {
                System.Drawing.Point puntolibre = canvas.puntoLibreEnCanvas();
                posX = puntolibre.X;
                posY = puntolibre.Y;
            }
            if (objeto.PositionX > 0 && objeto.PositionY > 0)
            {
                posX = (System.Convert.ToSingle(objeto.PositionX));
                posY = (System.Convert.ToSingle(objeto.PositionY));
            }
            double zoom = System.Convert.ToDouble(canvas.ZoomPct) / System.Convert.ToDouble(100);
            posX = System.Convert.ToInt32(posX / zoom);
            posY = System.Convert.ToInt32(posY / zoom);
            objeto.PositionX = posX;
            objeto.PositionY = posY;
            if (nuevo)
            {
                objeto.Alignment = "1"; //aliniat per defecte a l'esquerra
                objeto.tamanoAltura = 1;
                objeto.tamanoAnchura = 100;
                objeto.tamano = System.Convert.ToInt32(configuracion.getSizeFuenteGuardada());
                objeto.inverso = "No";
                objeto.tamano = System.Convert.ToInt32(configuracion.getSizeFuenteGuardada());
                objeto.fuente = configuracion.getFuenteGuardada();
                objeto.negrita = configuracion.getNegritaGuardada();
                objeto.subrayado = configuracion.getSubrrallatGuardada();
                objeto.cursiva = configuracion.getCursivaGuardada();
                if (configuracion.getPrintableGuardada() != String.Empty)
                    objeto.Printable = configuracion.getPrintableGuardada();
                else
                    objeto.Printable = "Yes";
                if (configuracion.getColorGuardada() != String.Empty)
                {
                    switch (configuracion.getColorGuardada())
                    {
                        case "Black":
                            objeto.Color = System.Drawing.Color.Black;
                            break;
                        case "Red":
                            objeto.Color = System.Drawing.Color.Red;
                            break;
                        case "Green":
                            objeto.Color = System.Drawing.Color.Green;
                            break;
                        case "Blue":
                            objeto.Color = System.Drawing.Color.Blue;
                            break;
                        default:
                            objeto.Color = System.Drawing.Color.Black;
                            break;
                    }
                }
                else
                    objeto.Color = System.Drawing.Color.Black;
                if (configuracion.getRotacionGuardada() != String.Empty)
                {
                    switch (configuracion.getRotacionGuardada())
                    {
                        case "0":
                            objeto.Rotation = Domain.RotationAngle.Rotate_0;
                            break;
                        case "90":
                            objeto.Rotation = Domain.RotationAngle.Rotate_90;
                            break;
                        case "180":
                            objeto.Rotation = Domain.RotationAngle.Rotate_180;
                            break;
                        case "270":
                            objeto.Rotation = Domain.RotationAngle.Rotate_270;
                            break;
                        default:
                            break;
                    }
                }
                if (configuracion.getAnchorageGuardada() != String.Empty)
                {
                    objeto.Alignment = configuracion.getAnchorageGuardada();
                }
            }
            System.Drawing.Graphics g = this.CreateGraphics();
            Int64 id = this.ctrl.addListObject(objeto, g, Control.ctrlPrincipal.FieldTypes.Datetime);
            System.Drawing.Bitmap imag;
            imag = this.ctrl.getListObjectsBitmap(id);
            objeto.OverSimpling = true;
            canvas.AddItem(id, imag, posX, posY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Datetime, objeto.OverSimpling, false, false);
            canvas.UnselectAllItems();
            canvas.SelectItem(id);
            VerBotonesSegunObjeto(canvas.SelectedObjects);
            bolTeCanvis = true;
            canvas.bolTeCanvis = true;
        }

        /// <summary>
        /// Funcion que carga un dato aplink
        /// </summary>
        /// <param name="objeto">El objeto a cargar</param>
        /// <param name="nuevo">Si es false la carga sera la aprobada para mostrar posteriormente los objetos previamente cargados</param>
        private void CargarVariablesDeLaBaseDeDatos(BRIRITOR.Editor.Domain.TextVariableAplink objeto, Boolean nuevo = true)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            float posX = 5;
            float posY = 5;
            if (configuracion.getRecolocacionObjetos(""))
            {
                System.Drawing.Point puntolibre = canvas.puntoLibreEnCanvas();
                posX = puntolibre.X;
                posY = puntolibre.Y;
            }
            if (objeto.PositionX > 0 && objeto.PositionY > 0)
            {
                posX = (System.Convert.ToSingle(objeto.PositionX));
                posY = (System.Convert.ToSingle(objeto.PositionY));
            }
            double zoom = System.Convert.ToDouble(canvas.ZoomPct) / System.Convert.ToDouble(100);
            posX = System.Convert.ToInt32(posX / zoom);
            posY = System.Convert.ToInt32(posY / zoom);
            objeto.PositionX = posX;
            objeto.PositionY = posY;
            if (nuevo)
            {
                objeto.Alignment = "1"; //aliniat per defecte a l'esquerra
                objeto.tamanoAltura = 1;
                objeto.tamanoAnchura = 100;
                objeto.tamano = System.Convert.ToInt32(configuracion.getSizeFuenteGuardada());
                objeto.inverso = "No";
                objeto.tamano = System.Convert.ToInt32(configuracion.getSizeFuenteGuardada());
                objeto.fuente = configuracion.getFuenteGuardada();
                objeto.negrita = configuracion.getNegritaGuardada();
                objeto.subrayado = configuracion.getSubrrallatGuardada();
                objeto.cursiva = configuracion.getCursivaGuardada();
                if (configuracion.getPrintableGuardada() != String.Empty)
                    objeto.Printable = configuracion.getPrintableGuardada();
                else
                    objeto.Printable = "Yes";
                if (configuracion.getColorGuardada() != String.Empty)
                {
                    switch (configuracion.getColorGuardada())
                    {
                        case "Black":
                            objeto.Color = System.Drawing.Color.Black;
                            break;
                        case "Red":
                            objeto.Color = System.Drawing.Color.Red;
                            break;
                        case "Green":
                            objeto.Color = System.Drawing.Color.Green;
                            break;
                        case "Blue":
                            objeto.Color = System.Drawing.Color.Blue;
                            break;
                        default:
                            objeto.Color = System.Drawing.Color.Black;
                            break;
                    }
                }
                else
                    objeto.Color = System.Drawing.Color.Black;
                if (configuracion.getRotacionGuardada() != String.Empty)
                {
                    switch (configuracion.getRotacionGuardada())
                    {
                        case "0":
                            objeto.Rotation = Domain.RotationAngle.Rotate_0;
                            break;
                        case "90":
                            objeto.Rotation = Domain.RotationAngle.Rotate_90;
                            break;
                        case "180":
                            objeto.Rotation = Domain.RotationAngle.Rotate_180;
                            break;
                        case "270":
                            objeto.Rotation = Domain.RotationAngle.Rotate_270;
                            break;
                        default:
                            break;
                    }
                }
                if (configuracion.getAnchorageGuardada() != String.Empty)
                {
                    objeto.Alignment = configuracion.getAnchorageGuardada();
                }
            }
            System.Drawing.Graphics g = this.CreateGraphics();
            Int64 id = this.ctrl.addListObject(objeto, g, Control.ctrlPrincipal.FieldTypes.VariableText);
            System.Drawing.Bitmap imag;
            imag = this.ctrl.getListObjectsBitmap(id);
            objeto.OverSimpling = true;
            canvas.AddItem(id, imag, posX, posY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.VariableText, objeto.OverSimpling, false, false);
            canvas.UnselectAllItems();
            canvas.SelectItem(id);
            VerBotonesSegunObjeto(canvas.SelectedObjects);
            bolTeCanvis = true;
            canvas.bolTeCanvis = true;
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Funcion que carga in objeto contador
        /// </summary>
        /// <param name="objeto">El objeto a cargar</param>
        /// <param name="nuevo">Si es false la carga sera la aprobada para mostrar posteriormente los objetos previamente cargados</param>
        private void CargarCounterDeLaBaseDeDatos(BRIRITOR.Editor.Domain.TextCounterAplink objeto, Boolean nuevo = true)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            float posX = 5;
            float posY = 5;
            if (configuracion.getRecolocacionObjetos(""))
            {
                System.Drawing.Point puntolibre = canvas.puntoLibreEnCanvas();
                posX = puntolibre.X;
                posY = puntolibre.Y;
            }
            if (objeto.PositionX > 0 && objeto.PositionY > 0)
            {
                posX = (System.Convert.ToSingle(objeto.PositionX));
                posY = (System.Convert.ToSingle(objeto.PositionY));
            }
            double zoom = System.Convert.ToDouble(canvas.ZoomPct) / System.Convert.ToDouble(100);
            posX = System.Convert.ToInt32(posX / zoom);
            posY = System.Convert.ToInt32(posY / zoom);
            objeto.PositionX = posX;
            objeto.PositionY = posY;
            if (nuevo)
            {
                objeto.Alignment = "1"; //aliniat per defecte a l'esquerra
                objeto.tamanoAltura = 1;
                objeto.tamanoAnchura = 100;
                objeto.tamano = System.Convert.ToInt32(configuracion.getSizeFuenteGuardada());
                objeto.inverso = "No";
                objeto.tamano = System.Convert.ToInt32(configuracion.getSizeFuenteGuardada());
                objeto.fuente = configuracion.getFuenteGuardada();
                objeto.negrita = configuracion.getNegritaGuardada();
                objeto.subrayado = configuracion.getSubrrallatGuardada();
                objeto.cursiva = configuracion.getCursivaGuardada();
                if (configuracion.getPrintableGuardada() != String.Empty)
                    objeto.Printable = configuracion.getPrintableGuardada();
                else
                    objeto.Printable = "Yes";
                if (configuracion.getColorGuardada() != String.Empty)
                {
                    switch (configuracion.getColorGuardada())
                    {
                        case "Black":
                            objeto.Color = System.Drawing.Color.Black;
                            break;
                        case "Red":
                            objeto.Color = System.Drawing.Color.Red;
                            break;
                        case "Green":
                            objeto.Color = System.Drawing.Color.Green;
                            break;
                        case "Blue":
                            objeto.Color = System.Drawing.Color.Blue;
                            break;
                        default:
                            objeto.Color = System.Drawing.Color.Black;
                            break;
                    }
                }
                else
                    objeto.Color = System.Drawing.Color.Black;
                if (configuracion.getRotacionGuardada() != String.Empty)
                {
                    switch (configuracion.getRotacionGuardada())
                    {
                        case "0":
                            objeto.Rotation = Domain.RotationAngle.Rotate_0;
                            break;
                        case "90":
                            objeto.Rotation = Domain.RotationAngle.Rotate_90;
                            break;
                        case "180":
                            objeto.Rotation = Domain.RotationAngle.Rotate_180;
                            break;
                        case "270":
                            objeto.Rotation = Domain.RotationAngle.Rotate_270;
                            break;
                        default:
                            break;
                    }
                }
                if (configuracion.getAnchorageGuardada() != String.Empty)
                {
                    objeto.Alignment = configuracion.getAnchorageGuardada();
                }
            }
            System.Drawing.Graphics g = this.CreateGraphics();
            Int64 id = this.ctrl.addListObject(objeto, g, Control.ctrlPrincipal.FieldTypes.Counter);
            System.Drawing.Bitmap imag;
            imag = this.ctrl.getListObjectsBitmap(id);
            objeto.OverSimpling = true;
            canvas.AddItem(id, imag, posX, posY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Counter, objeto.OverSimpling, false, false);
            canvas.UnselectAllItems();
            canvas.SelectItem(id);
            VerBotonesSegunObjeto(canvas.SelectedObjects);
            bolTeCanvis = true;
            canvas.bolTeCanvis = true;
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Funcion que carga un codigo de barras
        /// </summary>
        /// <param name="objeto">El objeto que se va a cargar</param>
        private void CargarBarcodeDeLaBaseDeDatos(BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink objeto)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            System.Drawing.Graphics g = this.CreateGraphics();
            float posX = System.Convert.ToSingle(objeto.PositionX);
            float posY = System.Convert.ToSingle(objeto.PositionY);
            Int64 id = this.ctrl.addListObject(objeto, g, Control.ctrlPrincipal.FieldTypes.Barcode);
            if (id < 0 || ctrl.getError())
            {
                //Damos un error.
                System.Drawing.Size newSize = new System.Drawing.Size(100, 100);
                System.Drawing.Bitmap imag;
                imag = new System.Drawing.Bitmap(Properties.Resources.ErrorCreacionCodigoDeBarras, newSize);
                canvas.AddItem(id, imag, posX, posY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Barcode, false, false, false);
                ctrl.setError(false);
                canvas.UnselectAllItems();
                canvas.SelectItem(id);
                VerBotonesSegunObjeto(canvas.SelectedObjects);
                bolTeCanvis = true;
                canvas.bolTeCanvis = true;
            }
            else
            {
                System.Drawing.Bitmap imag;
                imag = this.ctrl.getListObjectsBitmap(id);
                canvas.AddItem(id, imag, posX, posY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Barcode, false, false, false);
                canvas.UnselectAllItems();
                canvas.SelectItem(id);
                VerBotonesSegunObjeto(canvas.SelectedObjects);
                bolTeCanvis = true;
                canvas.bolTeCanvis = true;
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private string DevolverNombreDeObjeto(string InicioDelNombre)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            int diferenciador = 0;
            bool encontrado = true;
            while (encontrado)
            {
                if (ctrl.ExisteNombreDeObjeto(InicioDelNombre + diferenciador.ToString()))
                {
                    diferenciador++;
                }
                else
                {
                    encontrado = false;
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return InicioDelNombre + diferenciador.ToString();
        }

        private Neodynamic.WinControls.BarcodeProfessional.Symbology ComprobarSimbologia(string nombreDelSender)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Neodynamic.WinControls.BarcodeProfessional.Symbology symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128;
            if (nombreDelSender.Equals(ctrl.Traductor("Frm_Main_GS1_Wizard_128")))
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128;
            else if (nombreDelSender.Equals(ctrl.Traductor("Frm_Main_GS1_Wizard_Databar_Exp_Stacked")))
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedStacked;
            else if (nombreDelSender.Equals(ctrl.Traductor("Frm_Main_GS1_Wizard_Datamatrix")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Frm_Main_GS1_Wizard_QR")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarExpanded")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpanded;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedCCA")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpanded_CCA;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedCCB")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpanded_CCB;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedStackedCCA")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedStacked_CCA;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarExpandedStackedCCB")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedStacked_CCB;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarLimited")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarLimited;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarLimitedCCA")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarLimited_CCA;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarLimitedCCB")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarLimited_CCB;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarOmnidirectional")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarOmnidirectional;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarOmnidirectionalCCA")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarOmniDirectional_CCA;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarOmnidirectionalCCB")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarOmniDirectional_CCB;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarStacked")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarStacked;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarStackedCCA")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarStacked_CCA;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarStackedCCB")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarStacked_CCB;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1Databar14")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBar14;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1Databar14CCA")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBar14_CCA;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1Databar14CCB")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBar14_CCB;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1Databar14StackedOmnidirectional")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBar14Stacked_Omnidirectional;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1Databar14StackedOmnidirectionalCCA")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBar14StackedOmnidirectional_CCA;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1Databar14StackedOmnidirectionalCCB")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBar14StackedOmnidirectional_CCB;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1Databar14Truncated")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBar14Truncated;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1Databar14TruncatedCCA")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBar14TruncatedCCA;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1Databar14TruncatedCCB")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBar14TruncatedCCB;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarTruncated")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarTruncated;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarTruncatedCCA")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarTruncated_CCA;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1DatabarTruncatedCCB")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarTruncated_CCB;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1128CCA")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128_CCA;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1128CCB")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128_CCB;
            }
            else if (nombreDelSender.Equals(ctrl.Traductor("Gs1NotVariableGS1128CCC")))
            {
                symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128_CCC;
            }

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return symbology;
        }
    }
}
