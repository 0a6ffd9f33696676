/*
 * Loads a label format XML file, works out the canvas size and copies machine settings from a
 * companion configuration file, then passes the document to LoadLabel_ver1 to build the object
 * list. LoadLabel resolves a bare file name under a fixed folder and takes the format version from
 * the first attribute of the FORMAT root, using 2 when it is absent. Version 3 takes its height
 * code, length and machine parameters from the configuration file. Other versions prefer
 * ALTURATOTAL and LONGITUD from that file and fall back to LABEL_WIDTH and LABEL_HEIGHT in the
 * format document. The private helpers swap barcode anchors, convert bar width adjustments and
 * read the ValorOriginal attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace BRIRITOR.Editor.Persistance
{
    public partial class LecturaEscrituraHRUBF_V1 : ILecturaEscrituraHRUBF
    {
        #region Metodos privados
        /// <summary>
        /// Metodo que cambia la posicion del ancla para objetos de tipo Barcode en formato 3
        /// </summary>
		private BRIRITOR.Editor.Domain.BaseObject ajustarAnclaPosicionBarcodeEntrada(BRIRITOR.Editor.Domain.BaseObject objCampo)
        {
            // Each method logs an INI line on entry and a FIN line on exit, using its class and
            // method name from reflection.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // When either anchor is null the object is returned unchanged.
            if(objCampo.AnclaX!=null && objCampo.AnclaY!=null){
                double posXCampo = objCampo.PositionX;
	            double posYCampo = objCampo.PositionY;
		        // The original position and anchor are copied into locals before any write,
		        // because the swap below overwrites both pairs.
		        double anclaObjCampoX = (double)objCampo.AnclaX;
			    double anclaObjCampoY = (double)objCampo.AnclaY;
				// The swap only happens with rotation 0. Example: position (10,20) with anchor
				// (5,8) becomes position (5,8) with anchor (10,20).
				if (objCampo.Rotation == 0)
				{
					objCampo.AnclaX = posXCampo;
	                objCampo.AnclaY = posYCampo;
		            objCampo.PositionX = anclaObjCampoX;
			        objCampo.PositionY = anclaObjCampoY;
				}
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Returns the same instance it changed, not a copy.
            return objCampo;
        }

        /// <summary>
        /// Método que calcula el valor real del campo BarWidthAdjustment de objetos de tipo Barcode
        /// </summary>
        /// <param name="valor">Valor del campo BarWidthAdjustment leído en metodo LoadLabel</param>
        /// <param name="width">Ancho del bar más estrecho del modelo (pixeles)</param>
        private double LeerBarWidthAdjust(string valor, double width)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			// Stays 0 only on the early return below.
			double barWidth = 0;
            // Null or empty text returns 0 straight away, so no FIN line is logged in that case.
            if (String.IsNullOrEmpty(valor))
                return 0;

			double bWA = Convert.ToDouble(valor.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
			//Cálculo de barWidth
            if (valor.Contains('.') || valor.Contains(',')) //si tiene coma (porque es porcentaje)
            {
                // Text with a decimal separator is taken as a fraction of the narrowest bar width,
                // negated and rounded. Example: "0.5" with width 4 gives -2, and "0,25" with width
                // 3 gives -0.75, which rounds to -1.
                barWidth = Math.Round(bWA * width * -1);
            }
            else
			{
				// Text with no separator is taken as an absolute value and only negated, with no
				// rounding: "3" gives -3.
				barWidth = bWA * (-1);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            return barWidth;
        }


        /// <summary>
        /// Metodo que obtiene el valor del atributo "ValorOriginal" en funcion de la ClaseCampo
        /// </summary>
        /// <param name="claseCampoAttribute">String del tipo de atributo que quieres extraer</param>
        /// <param name="node"> Nodo XML del que quieres leer los atributos</param>
        /// <returns> String con el valor original del campo</returns>
        private string ObtenerAtributo(string claseCampoAttribute, XmlNode node)
        {
            // The empty string is the result for every class other than "02" and for any read
            // error.
            string valor = string.Empty;
            try
            {
                // Only class "02" reads the attribute.
                if (claseCampoAttribute == "02")
                {
                    // A missing ValorOriginal attribute makes the indexer return null, so reading
                    // InnerText throws and control goes to the catch.
                    valor = node.Attributes["ValorOriginal"].InnerText;
                }

            }
            catch
            {
                // Shows a message box with the node text and returns the empty string, so the
                // error does not reach the caller.
                MessageBox.Show("Error al leer atributo" + node.InnerText);
                return valor;
            }
            return valor;
        }
        #endregion

        #region Carga de etiqueta
        /// <summary>
        /// Carga la etiqueta del fichero XML.
        /// </summary>
        public List<BRIRITOR.Editor.Domain.BaseObject> LoadLabel(string fileName, out double canvasWidth, out double canvasHeight, out int formatVersion)
        {
            // Both pictogram lists are fields shared across the partial class, and they start
            // empty on each load.
            pictogramas = new List<BRIRITOR.Editor.Domain.ImageAplink>();
            pictogramasCargados = new List<BRIRITOR.Editor.Domain.ImageAplink>();
            XmlDocument doc = null;

            // A name with no directory, such as "a.ubf", gives an empty directory and is looked up
            // under the fixed format folder.
            if (Path.GetDirectoryName(fileName) == string.Empty)
            {
                fileName = "C:/BRIRITOR/FORMAT/" + fileName;
            }

            XmlFile xmlFile = new XmlFile(fileName);
            doc = xmlFile.LoadDocument();

            XmlNode node;

            //Version
            XmlAttribute formatVersionXmlAttrib;
            // A missing FORMAT root or a null document throws inside this block, and the version
            // attribute is then treated as absent.
            try
            {
                if (doc.SelectSingleNode("FORMAT").Attributes.Count > 0)
                {
                    // The first attribute is used whatever its name.
                    formatVersionXmlAttrib = doc.SelectSingleNode("FORMAT").Attributes[0];
                }
                else
                {
                    formatVersionXmlAttrib = null;
                }
            }
            catch
            {
                formatVersionXmlAttrib = null;
            }

            if (formatVersionXmlAttrib != null && formatVersionXmlAttrib.Value != string.Empty)
            {
                // int.Parse is not guarded here, so a version that is not an integer throws out of
                // LoadLabel.
                formatVersion = int.Parse(formatVersionXmlAttrib.Value);
            }
            else
            {
                // Files with no version attribute, or an empty one, are read as version 2.
                formatVersion = 2;
            }

			if (formatVersion == 3)
			{
                XmlDocument docConfigMaquina = null;
                if (fileName.Contains("FORMATLCX"))
                {
                    // Example: "C:/x/FORMATLCX/a.ubf" becomes "C:/x/CONFIGURATION/a.ubc". Replace
                    // swaps every occurrence of FORMATLCX in the path.
                    XmlFile xmlFileConfigurationUBC = new XmlFile(Path.ChangeExtension(fileName.Replace("FORMATLCX", "CONFIGURATION"), "ubc"));
                    docConfigMaquina = xmlFileConfigurationUBC.LoadDocument();
                }
                else
                {
                    // Any other path is mapped to its configuration file by the controller.
                    XmlFile xmlFileConfigurationUBC = new XmlFile(ctrl.getFilenameUBFToUBC(fileName));
                    docConfigMaquina = xmlFileConfigurationUBC.LoadDocument();
                }
				
				if (docConfigMaquina != null)
				{
					// ALTURA is a height code, not a measurement. Code 1 gives 17, 2 gives 35, 3
					// and unknown codes give 71.8, 4 to 6 give 143.6 and 20 gives 12.7. A code
					// that is not an integer makes int.Parse throw.
					node = docConfigMaquina.SelectSingleNode("/CONFIGURACION/MODELO/ALTURA");

					if (node != null && node.InnerText != string.Empty)
					{
						switch(int.Parse(node.InnerXml))
						{
							case 1:
								if (ctrl != null)
								{
									canvasHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("17"));
								}
								else
								{
									canvasHeight = 17;
								}
								break;
							case 2:
								if (ctrl != null)
								{
									canvasHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("35"));
								}
								else
								{
									canvasHeight = 35;
								}
								break;

							case 3:
								if (ctrl != null)
								{
									canvasHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
								}
								else
								{
									canvasHeight = 71.8;
								}
								break;
							case 4:
							case 5:
							case 6:
								if (ctrl != null)
								{
									canvasHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6"));
								}
								else
								{
									canvasHeight = 143.6;
								}
								break;
							case 20:
								if (ctrl != null)
								{
									canvasHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7"));
								}
								else
								{
									canvasHeight = 12.7;
								}
								break;
							default:
								if (ctrl != null)
								{
									canvasHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
								}
								else
								{
									canvasHeight = 71.8;
								}
								break;
						}
					}
					else
					{
						// A missing or empty ALTURA gives a height of 300. ALTURATOTAL below can
						// still replace it.
						canvasHeight = 300;
					}

					node = docConfigMaquina.SelectSingleNode("/CONFIGURACION/MODELO/LONGITUD");
					if (node != null && node.InnerText != string.Empty && ctrl != null)
					{
						// The length is written back as text into the machine's WIDTH, so the
						// machine settings match the canvas width.
						canvasWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(node.InnerXml));
						if (ctrl.machine != null && ctrl.machine.PMAQUINA != null)
						{
							ctrl.machine.PMAQUINA.WIDTH = canvasWidth.ToString();
						}
					}
					else
					{
                        // With no usable LONGITUD, the width comes from the machine's current
                        // WIDTH. This branch needs ctrl, machine and PMAQUINA all to be non-null.
                        canvasWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
					}

					node = docConfigMaquina.SelectSingleNode("/CONFIGURACION/MODELO/ALTURATOTAL");
					if (node != null && node.InnerText != string.Empty && ctrl != null)
					{
						// When ALTURATOTAL is present it replaces the height chosen from the
						// ALTURA code.
						canvasHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(node.InnerXml));
					}

					node = docConfigMaquina.SelectSingleNode("/CONFIGURACION/MODELO/TIPO_MAQUINA");
					// Machine parameters are copied only when TIPO_MAQUINA exists and is not
					// APLINK, compared case-insensitively. A missing TIPO_MAQUINA skips them all.
					if (node != null && !node.InnerText.ToString().ToUpper().Equals("APLINK"))
					{
						node = docConfigMaquina.SelectSingleNode("/CONFIGURACION/MODELO/BITMAP");
						// Each parameter below is set only when its node has text and the
						// controller and machine exist. Otherwise the machine keeps its previous
						// value.
						if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
						{                            
							ctrl.machine.PMAQUINA.BITMAP = node.InnerXml.ToString();
						}

						node = docConfigMaquina.SelectSingleNode("/CONFIGURACION/MODELO/CONSUMPTION");
						if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
						{                           
							ctrl.machine.PMAQUINA.CONSUMPTION = node.InnerXml.ToString();
						}

						node = docConfigMaquina.SelectSingleNode("/CONFIGURACION/MODELO/RESOLUCION_HORIZONTAL");
						if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
						{                            
							ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = Convert.ToInt32(node.InnerXml.ToString());
                            // The horizontal resolution has a minimum of 300.
                            if (ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL < 300)
                            {
                                ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = 300;
                            }
                            if (ctrl.getColeccionDeObjetos() != null)
                            {
                                // The object collection gets the raw value, not the clamped one.
                                // Example: 200 stores 300 on the machine and 200 in the
                                // collection.
                                ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX = Convert.ToInt32(node.InnerXml.ToString());
                            }
						}

						node = docConfigMaquina.SelectSingleNode("/CONFIGURACION/MODELO/RESOLUCION_VERTICAL");
						if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
						{
							ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = Convert.ToInt32(node.InnerXml.ToString());
                            // The vertical resolution has a minimum of 150.
                            if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL < 150)
                            {
                                ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 150;
                            }
						}

						node = docConfigMaquina.SelectSingleNode("/CONFIGURACION/MODELO/DPI");
						if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
						{                         
							ctrl.machine.PMAQUINA.DPI = node.InnerXml.ToString();
						}

						node = docConfigMaquina.SelectSingleNode("/CONFIGURACION/MODELO/DELAY");
						if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
						{                        
							// Decimal values such as DELAY, TIME_PERIOD and DISTANCE go through
							// the culture separator conversion before parsing.
							ctrl.machine.PMAQUINA.DELAY = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(node.InnerXml.ToString()));
						}

						node = docConfigMaquina.SelectSingleNode("/CONFIGURACION/MODELO/REV_VERT");
						if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
						{
							ctrl.machine.PMAQUINA.REV_VERT = node.InnerXml.ToString();
						}

						node = docConfigMaquina.SelectSingleNode("/CONFIGURACION/MODELO/REV_HORIZ");
						if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
						{                 
							ctrl.machine.PMAQUINA.REV_HORIZ = node.InnerXml.ToString();
						}

						node = docConfigMaquina.SelectSingleNode("/CONFIGURACION/MODELO/MODE");
						if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
						{                        
							ctrl.machine.PMAQUINA.MODE = node.InnerXml.ToString();
						}

						node = docConfigMaquina.SelectSingleNode("/CONFIGURACION/MODELO/TIME_PERIOD");
						if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
						{                            
							ctrl.machine.PMAQUINA.TIME_PERIOD = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(node.InnerXml).ToString());
						}

						node = docConfigMaquina.SelectSingleNode("/CONFIGURACION/MODELO/DISTANCE");
						if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
						{
							ctrl.machine.PMAQUINA.DISTANCE = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(node.InnerXml).ToString());
						}
					}
				}
				else
				{
					// -1 for both dimensions means no configuration document was loaded.
					canvasHeight = -1;
					canvasWidth = -1;
				}
                                
			}
			else
			{
                XmlDocument docFormatMaquina = null;
                // Versions other than 3 use the controller's UBF-to-UBC mapping with no FORMATLCX
                // special case. ctrl is used here without a null check.
                string filenameUBC = ctrl.getFilenameUBFToUBC(fileName);

                // The configuration file is only read if it exists. Otherwise the format
                // document's own label size is used.
                if (File.Exists(filenameUBC))
                {
                    XmlFile xmlFileConfigurationUBC = new XmlFile(filenameUBC);
                    docFormatMaquina = xmlFileConfigurationUBC.LoadDocument();
                    XmlNode altura = docFormatMaquina != null ? docFormatMaquina.SelectSingleNode("/CONFIGURACION/MODELO/ALTURATOTAL") : null;
                    XmlNode longitud = docFormatMaquina != null ? docFormatMaquina.SelectSingleNode("/CONFIGURACION/MODELO/LONGITUD") : null;
                    if (altura != null && longitud != null)
                    {
                        // An empty element has no first child, which leads to the fallback below.
                        string sAltura = altura.FirstChild != null ? altura.FirstChild.Value : null;
                        string sLongitud = longitud.FirstChild != null ? longitud.FirstChild.Value : null;
                        if (sAltura != null && sLongitud != null)
                        {
                            canvasHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(sAltura));
                            canvasWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(sLongitud));
                        }
                        else
                        {
                            // The fallback is LABEL_WIDTH and LABEL_HEIGHT from the format
                            // document, defaulting to 300 by 70. Double.Parse uses the current
                            // culture with no separator conversion.
                            node = doc.SelectSingleNode("/FORMAT/LABEL_WIDTH");
                            if (node != null && node.InnerText != string.Empty)
                            {
                                canvasWidth = Double.Parse(node.InnerXml);
                            }
                            else
                            {
                                canvasWidth = 300;
                            }

                            node = doc.SelectSingleNode("/FORMAT/LABEL_HEIGHT");
                            if (node != null && node.InnerText != string.Empty)
                            {
                                canvasHeight = Double.Parse(node.InnerXml);
                            }
                            else
                            {
                                canvasHeight = 70;
                            }
                        }
                    }
                    else
                    {
                        // Both the ALTURATOTAL and LONGITUD elements are needed. If either is
                        // missing, the same fallback to the format document is used.
                        node = doc.SelectSingleNode("/FORMAT/LABEL_WIDTH");
                        if (node != null && node.InnerText != string.Empty)
                        {
                            canvasWidth = Double.Parse(node.InnerXml);
                        }
                        else
                        {
                            canvasWidth = 300;
                        }

                        node = doc.SelectSingleNode("/FORMAT/LABEL_HEIGHT");
                        if (node != null && node.InnerText != string.Empty)
                        {
                            canvasHeight = Double.Parse(node.InnerXml);
                        }
                        else
                        {
                            canvasHeight = 70;
                        }

                    }
                }
                else
                {
                    // With no configuration file, the same fallback to the format document is
                    // used.
                    node = doc.SelectSingleNode("/FORMAT/LABEL_WIDTH");
                    if (node != null && node.InnerText != string.Empty)
                    {
                        canvasWidth = Double.Parse(node.InnerXml);
                    }
                    else
                    {
                        canvasWidth = 300;
                    }

                    node = doc.SelectSingleNode("/FORMAT/LABEL_HEIGHT");
                    if (node != null && node.InnerText != string.Empty)
                    {
                        canvasHeight = Double.Parse(node.InnerXml);
                    }
                    else
                    {
                        canvasHeight = 70;
                    }
                }
			}

            // The object list is built from the format document by LoadLabel_ver1, whatever the
            // version.
            return LoadLabel_ver1(doc);
        }
        #endregion
    }
}
