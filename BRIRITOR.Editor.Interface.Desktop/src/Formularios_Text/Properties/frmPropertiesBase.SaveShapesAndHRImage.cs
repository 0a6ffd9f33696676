using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties
{
    public partial class frmPropertiesBase : Form
    {
        #region Lineas, marcos, circulos e imagenes HR

        /// <summary>
        /// Guarda los cambios efectuados sobre la linea. La posicion, los extremos y la longitud
        /// los escribe pnlInfoLine; de pnlTools se toman la rotacion, el color y si se imprime.
        /// </summary>
        private void guardarCambiosObjetoLine()
        {
            try
            {
                pnlTools.guardarValoresXY();
                objLine.Alignment = pnlTools.panchor;

                // The rotation is set before pnlInfoLine saves, because the end point it computes
                // depends on it.
                if (pnlTools.protation == null)
                {
                    objLine.Rotation = RotationAngle.Rotate_0;
                }
                switch (pnlTools.protation)
                {
                    case "0":
                        objLine.Rotation = RotationAngle.Rotate_0;
                        break;
                    case "90":
                        objLine.Rotation = RotationAngle.Rotate_90;
                        break;
                    case "180":
                        objLine.Rotation = RotationAngle.Rotate_180;
                        break;
                    case "270":
                        objLine.Rotation = RotationAngle.Rotate_270;
                        break;
                }

                objLine.HRColor = pnlTools.pcolor;
                objLine.Color = pnlTools.pcolor;
                objLine.Printable = pnlTools.pprintable;

                // The first control of pnlInfo is the pnlInfoLine built by cargarPanelesLine.
                pnlInfoLine inf = (pnlInfoLine)pnlInfo.Controls[0];
                inf.guardarEnPropiedades();
                objLine.LineWidth = inf.pLineWidth;
                objLine.LineLength = inf.pLineLength;
                objLine.Name = inf.pName;

                Close();
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Base_ERROR"), ctrl.Traductor(ex.Message), 1, true, false);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Guarda los cambios efectuados sobre el marco. pnlTools da la posicion, el color y si se
        /// imprime (la rotacion esta oculta para los marcos); pnlInfoFrame da las medidas.
        /// </summary>
        private void guardarCambiosObjetoFrame()
        {
            try
            {
                pnlTools.guardarValoresXY();
                objFrame.Alignment = pnlTools.panchor;
                objFrame.PositionX = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionHorizontal));
                objFrame.PositionY = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionVertical));
                objFrame.HRColor = pnlTools.pcolor;
                objFrame.Color = pnlTools.pcolor;
                objFrame.Printable = pnlTools.pprintable;

                pnlInfoFrame inf = (pnlInfoFrame)pnlInfo.Controls[0];
                inf.guardarEnPropiedades();
                objFrame.LineWidth = inf.pLineWidth;
                objFrame.FrameWidth = inf.pFrameWidth;
                objFrame.FrameHeight = inf.pFrameHeight;
                objFrame.Name = inf.pName;
                objFrame.HRrelleno = inf.pRellenoHR;

                Close();
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Base_ERROR"), ctrl.Traductor(ex.Message), 1, true, false);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Guarda los cambios efectuados sobre el circulo, igual que el marco, con las medidas de
        /// pnlInfoCercle.
        /// </summary>
        private void guardarCambiosObjetoCercle()
        {
            try
            {
                pnlTools.guardarValoresXY();
                objCercle.Alignment = pnlTools.panchor;
                objCercle.PositionX = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionHorizontal));
                objCercle.PositionY = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionVertical));
                objCercle.HRColor = pnlTools.pcolor;
                objCercle.Color = pnlTools.pcolor;
                objCercle.Printable = pnlTools.pprintable;

                pnlInfoCercle inf = (pnlInfoCercle)pnlInfo.Controls[0];
                inf.guardarEnPropiedades();
                objCercle.LineWidth = inf.pLineWidth;
                objCercle.CercleWidth = inf.pCercleWidth;
                objCercle.CercleHeight = inf.pCercleHeight;
                objCercle.Name = inf.pName;
                objCercle.HRrelleno = inf.pRellenoHR;

                Close();
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Base_ERROR"), ctrl.Traductor(ex.Message), 1, true, false);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Guarda los cambios de una imagen para las impresoras HR (Printronix). Igual que
        /// guardarCambiosObjetoImage, pero la imagen no se pasa a blanco y negro ni se recolorea:
        /// la impresora HR la imprime con sus colores, asi que el original solo se escala al
        /// tamaño pedido y se guarda como .bmp en la carpeta de imagenes.
        /// </summary>
        private void guardarCambiosObjetoImageHR()
        {
            try
            {
                pnlTools.guardarValoresXY();
                objImage.RedimensionadaDesdeMenuPrincipal = false;
                objImage.Alignment = pnlTools.panchor;
                objImage.PositionX = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionHorizontal));
                objImage.PositionY = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionVertical));

                if (pnlTools.protation == null)
                {
                    objImage.Rotation = RotationAngle.Rotate_0;
                }
                switch (pnlTools.protation)
                {
                    case "0":
                        objImage.Rotation = RotationAngle.Rotate_0;
                        break;
                    case "90":
                        objImage.Rotation = RotationAngle.Rotate_90;
                        objImage.Alignment = "1";
                        break;
                    case "180":
                        objImage.Rotation = RotationAngle.Rotate_180;
                        objImage.Alignment = "1";
                        break;
                    case "270":
                        objImage.Rotation = RotationAngle.Rotate_270;
                        objImage.Alignment = "1";
                        break;
                }

                objImage.HRColor = pnlTools.pcolor;
                objImage.Color = pnlTools.pcolor;
                objImage.Printable = pnlTools.pprintable;

                if (pnlInfo.Controls[0] is pnlInfoImage)
                {
                    pnlInfoImage inf = (pnlInfoImage)pnlInfo.Controls[0];
                    inf.guardarEnPropiedades();
                    objImage.Path = inf.imageSeleccionada;
                    objImage.ImagenOriginalHRPath = inf.imageSeleccionada;
                    objImage.Name = inf.pNombreImagen;
                    objImage.imagenVariable = inf.pImagenVariable;
                    if (inf.strMetodoDeConversion != null && inf.strMetodoDeConversion != string.Empty)
                    {
                        objImage.strMetodoDeconversion = inf.strMetodoDeConversion;
                    }
                }

                // A pictogram chosen on its page replaces the path, as in guardarCambiosObjetoImage.
                if (pnlPictograma != null && picInfoExtra.Tag != null && picInfoExtra.Tag.ToString().ToLower().Equals("on"))
                {
                    string mipath = pnlPictograma.DevolverPathDePictogramaSeleccionado();
                    if (mipath != null && mipath != string.Empty)
                    {
                        objImage.Path = mipath;
                        objImage.bolPictograma = true;
                    }
                }

                if (pnlListaImagenes != null && picFont.Tag != null && picFont.Tag.ToString().ToLower().Equals("on"))
                {
                    pnlListaImagenes.guardarEnPropiedades();
                    objImage.Path = pnlListaImagenes.imageSeleccionada;
                    objImage.Name = pnlListaImagenes.pNombreImagen;
                }
                else if (pnlInfo.Controls[0] is pnlInfoImageConsulta)
                {
                    pnlInfoImageConsulta inf = (pnlInfoImageConsulta)pnlInfo.Controls[0];
                    if (inf.getNombre() == null || inf.getNombre() == string.Empty)
                    {
                        throw new Exception(ctrl.Traductor("Frm_Prop_Base_Advertence_Name_is_Empty"));
                    }
                    objImage.Name = inf.getNombre();
                    objImage.imagenVariable = inf.pImagenVariable;
                    objImage.TipoConversionImagenHR = inf.TipoConversorHR;

                    int altodestino = Convert.ToInt32(inf.getHeigthPixeles());
                    int anchodestino = Convert.ToInt32(inf.getWidthPixeles());

                    // The first picture the element had is kept as the HR original, so scaling
                    // always starts from it rather than from an earlier scaled copy.
                    if (objImage.ImagenOriginalHRPath == null || objImage.ImagenOriginalHRPath == string.Empty || !File.Exists(objImage.ImagenOriginalHRPath))
                    {
                        objImage.ImagenOriginalHRPath = objImage.Path;
                    }

                    Bitmap original;
                    using (FileStream stream = new FileStream(objImage.ImagenOriginalHRPath, FileMode.Open, FileAccess.Read))
                    {
                        Image img = Image.FromStream(stream);
                        original = new Bitmap(img);
                        img.Dispose();
                    }

                    string destino = Path.Combine("C:/BRIRITOR/IMAGES/", objImage.Name + ".bmp");
                    using (Bitmap escalada = new Bitmap(original, anchodestino, altodestino))
                    {
                        original.Dispose();
                        if (File.Exists(destino))
                        {
                            File.Delete(destino);
                        }
                        escalada.Save(destino, ImageFormat.Bmp);
                    }

                    objImage.imgOriginal64 = ctrl.getImage(objImage.ImagenOriginalHRPath);
                    objImage.ImgRedimensionada = false;
                    objImage.Path = destino;
                    objImage.ImgHeight = altodestino;
                    objImage.ImgWidth = anchodestino;
                    objImage.ImgHeightManual = altodestino;
                    objImage.ImgWidthManual = anchodestino;
                }

                Close();
            }
            catch (Exception ep)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ep.ToString());
                frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Base_ERROR"), ctrl.Traductor(ep.Message), 1, true, false, "", 0, "");
                mensaje.ShowDialog();
            }
        }

        #endregion
    }
}
