/*
 * Copies label format files (.ubf) from a source root to a destination root, together with the
 * images, fonts and .ubc configuration files that each format refers to. For modular machines each
 * format is first loaded with CargarUbf, its objects are shifted vertically according to the
 * matching modal printer, and it is re-saved through a reader/writer that FachadaAplink picks by
 * format version. On the "MULTIHEAD (X Serie)" machine the saved format is instead converted to
 * text and written under FORMATLCX. The format version comes from ComprobarVersionDeUnFormato,
 * which first asks the printer (ping, then a Version command) and only falls back to the file's
 * FORMAT root attribute when the printer gives no answer. The getters at the end pass that
 * version, or a caller-supplied one, to FachadaAplink.getControlLecturaEscritura, set the reader's
 * ctrl to this control, and hand the query on to it.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BRIRITOR.Aplink.API;
using BRIRITOR.Aplink.API.Commands;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Util;

namespace BRIRITOR.Editor.Control
{
	public partial class ctrlPrincipal
	{
		/// <summary>
		/// Walks formatos and formatosModulares in step: formatos[ixd] is the source format that
		/// gets loaded, and formatosModulares[ixd] is the name it is saved under and copied as.
		/// Returns true when every format in the batch is processed and false on the first
		/// exception, which is logged. Files already copied before that failure stay at the
		/// destination. formatosModulares must have at least as many entries as formatos.
		/// </summary>
		public bool copiarUnFormatoMaquinaModular(string unidadConBarrasAlFinalOrigen, string unidadConBarrasAlFinalDestino, List<String> formatosModulares, ref NewProgressBar barraDeProgreso, ref Label mensajes, List<String> formatos, bool guardarFormatosConfiguracion)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			// The name must match exactly. Every other machine takes the modular save-and-copy
			// branch; this one machine takes the convert-to-FORMATLCX branch.
			if (!machine.PMAQUINA.NAME.Equals("MULTIHEAD (X Serie)"))
			{
				try
				{
					double porcentajeDeLaBarraDeProgreso = 0;
					if (barraDeProgreso != null)
					{
						// Integer division gives each format's share of the bar, for example 100 /
						// 3 = 33. An empty formatos throws DivideByZeroException here when a bar
						// is supplied, and the method then returns false.
						porcentajeDeLaBarraDeProgreso = (100 / formatos.Count);
					}
					MirarSiExistenDirectorios(unidadConBarrasAlFinalDestino, false);

					for (int ixd = 0; ixd < formatos.Count; ixd++)
					{
						BRIRITOR.Editor.Domain.Base_Objects.Printer.modalPrinter mp = null;
						// Only the last character of the modular name, with its ".ubf" removed, is
						// compared with each modal printer id. For example, "LABEL2.ubf" becomes
						// "LABEL2" and then "2".
						string name = formatosModulares[ixd];
						if (name.ToLower().EndsWith(".ubf"))
						{
							name = name.Replace(".ubf", "");
							name = name.Substring(name.Length - 1, 1);
						}
						else
						{
							name = name.Substring(name.Length - 1, 1);
						}
						for (int i = 0; i < machine.modalsPrinters.Count; i++)
						{
							if (machine.modalsPrinters[i].id.ToString().Equals(name))
							{
								mp = machine.modalsPrinters[i];
								break;
							}
						}
						double separacionY = 0;
						if (mp != null)
						{
							// altura 1, 2 and 3 map to 71.8, 143.6 and 215.4, that is one, two and
							// three times 71.8. Any other value, or no matching printer, leaves
							// the offset at 0.
							switch (mp.altura)
							{
								case 0:
									separacionY = 0;
									break;

								case 1:
									separacionY = 71.8;
									break;

								case 2:
									separacionY = 143.6;
									break;

								case 3:
									separacionY = 215.4;
									break;
							}
						}

						List<BaseObject> fichero = null;
						double alturaDelFichero = 0;
						double anchuraDelFichero = 0;

						string nombreFicheroModular = formatosModulares[ixd].ToString();
						string origenFicheroModular = formatos[ixd].ToString();

						if (!nombreFicheroModular.ToLower().EndsWith(".ubf"))
						{
							nombreFicheroModular = nombreFicheroModular + ".ubf";
						}
						if (!origenFicheroModular.ToLower().EndsWith(".ubf"))
						{
							origenFicheroModular = origenFicheroModular + ".ubf";
						}

						// The source format is loaded from formatos[ixd] with ".ubf" appended when
						// missing. The object list must not be null, because the loop that follows
						// indexes it.
						fichero = CargarUbf(origenFicheroModular, out alturaDelFichero, out anchuraDelFichero, MachineTypes.Aplink);

						for (int ix = 0; ix < fichero.Count; ix++)
						{
							// Each object moves up by the printer's offset. For example, with
							// altura 2 a PositionY of 200 becomes 56.4.
							fichero[ix].PositionY = fichero[ix].PositionY - separacionY;
						}

						// Saves the shifted objects under the modular name without its extension.
						// The version used is resolved from that name under C:/BRIRITOR/FORMAT,
						// and guardarFormatosConfiguracion is passed on to the save.
						FachadaAplink.getControlLecturaEscritura(ComprobarVersionDeUnFormato(formatosModulares[ixd], machine)).SaveLabel(Path.GetFileNameWithoutExtension(formatosModulares[ixd]), fichero, alturaDelFichero, anchuraDelFichero, 2, machine, this, guardarFormatosConfiguracion);
						barraDeProgreso.Value = 0;
						string nombreFinal = formatosModulares[ixd].ToString();

						if (!nombreFinal.ToLower().EndsWith(".ubf"))
						{
							nombreFinal = nombreFinal + ".ubf";
						}

						string origenFichero = Path.Combine(unidadConBarrasAlFinalOrigen, "FORMAT\\" + nombreFinal);
						// Creates the source FORMAT folder if it is missing, so the checks below
						// always have a folder to look in.
						if (!Directory.Exists(Path.Combine(unidadConBarrasAlFinalOrigen, "FORMAT")))
						{
							Directory.CreateDirectory(Path.Combine(unidadConBarrasAlFinalOrigen, "FORMAT"));
						}

						string name2 = nombreFinal;
						if (!name2.ToLower().EndsWith(".ubf"))
						{
							name2 = name2 + ".ubf";
						}

						// Resources are scanned only when the saved modular file exists in the
						// source FORMAT folder. Otherwise the loop skips straight to the .ubc copy
						// and the format copy.
						if (File.Exists(Path.Combine(unidadConBarrasAlFinalOrigen, "FORMAT\\" + name2)))
						{
							List<BaseObject> fichero2 = null;
							double altura = 0;
							double largo = 0;

							if (!nombreFinal.ToLower().EndsWith(".ubf"))
							{
								nombreFinal = nombreFinal + ".ubf";
							}
							fichero2 = CargarUbf(origenFichero, out altura, out largo, MachineTypes.Aplink);
							if (fichero2 != null)
							{
								// Splits this format's share across its objects. For example, a
								// share of 50 with 10 objects gives 5 per object.
								porcentajeDeLaBarraDeProgreso = porcentajeDeLaBarraDeProgreso / fichero2.Count;
								for (int i = 0; i < fichero2.Count; i++)
								{
									if (fichero2[i] is ImageObject && ((ImageObject)fichero2[i]).Path != null)
									{
										string rutaBmp = Path.GetFileName(((ImageObject)fichero2[i]).Path);

										// For a pictogram only the d.bmp and t.bmp variants are
										// copied, not the referenced file itself. For example,
										// "arrow.gif" gives "arrowd.bmp" and "arrowt.bmp". A name
										// ending in neither bmp nor gif keeps its own name for
										// both variants.
										if (((ImageObject)fichero2[i]).bolPictograma)
										{
											string origneBmp = Path.Combine(unidadConBarrasAlFinalOrigen, "IMAGES");
											string destinoBmp = Path.Combine(unidadConBarrasAlFinalDestino, "IMAGES");

											string bmpD = rutaBmp;
											string bmpT = rutaBmp;

											//Si el fichero es bmp se copian sus variantes d.bmp y t.bmp
											if (rutaBmp.EndsWith("bmp"))
											{
												bmpD = rutaBmp.Replace(".bmp", "d.bmp");
												bmpT = rutaBmp.Replace(".bmp", "t.bmp");
											}
											//Si el fichero es gif se copian sus variantes d.bmp y t.bmp
											if (rutaBmp.EndsWith("gif"))
											{
												bmpD = rutaBmp.Replace(".gif", "d.bmp");
												bmpT = rutaBmp.Replace(".gif", "t.bmp");
											}
											if (Directory.Exists(origneBmp) && File.Exists(Path.Combine(origneBmp, bmpD)))
											{
												if (File.Exists(Path.Combine(destinoBmp, bmpD)))
												{
													File.Delete(Path.Combine(destinoBmp, bmpD));
												}
												// Any existing destination copy is deleted first,
												// and the copy then overwrites as well. A variant
												// that is missing in the source is skipped without
												// error.
												File.Copy(Path.Combine(origneBmp, bmpD), Path.Combine(destinoBmp, bmpD), true);
												if (mensajes != null)
												{
													mensajes.Text = "Copy Image " + rutaBmp.ToString();
												}
											}
											if (Directory.Exists(origneBmp) && File.Exists(Path.Combine(origneBmp, bmpT)))
											{
												if (File.Exists(Path.Combine(destinoBmp, bmpT)))
												{
													File.Delete(Path.Combine(destinoBmp, bmpT));
												}
												File.Copy(Path.Combine(origneBmp, bmpT), Path.Combine(destinoBmp, bmpT), true);
												if (mensajes != null)
												{
													mensajes.Text = "Copy Image " + rutaBmp.ToString();
												}
											}
										}
										else
										{
											// A non-pictogram image is copied under its own file
											// name, only when it exists in the source IMAGES
											// folder.
											string origneBmp = Path.Combine(unidadConBarrasAlFinalOrigen, "IMAGES");
											string destinoBmp = Path.Combine(unidadConBarrasAlFinalDestino, "IMAGES");

											if (Directory.Exists(origneBmp) && File.Exists(Path.Combine(origneBmp, rutaBmp)))
											{
												if (File.Exists(Path.Combine(destinoBmp, rutaBmp)))
												{
													File.Delete(Path.Combine(destinoBmp, rutaBmp));
												}
												File.Copy(Path.Combine(origneBmp, rutaBmp), Path.Combine(destinoBmp, rutaBmp), true);
												if (mensajes != null)
												{
													mensajes.Text = "Copy Image " + rutaBmp.ToString();
												}
											}
										}
									}
									if (fichero2[i] is TextObject && ((TextObject)fichero2[i]).fuente != null)
									{
										string nombreFuente = ((TextObject)fichero2[i]).fuente;
										string origneFuente = Path.Combine(unidadConBarrasAlFinalOrigen, "FONTS");
										string destinoFuente = Path.Combine(unidadConBarrasAlFinalDestino, "FONTS");

										// A font found in the source FONTS folder is copied from
										// there. Otherwise its file names are resolved with
										// getFontFileNames and copied from C:\Windows\Fonts, but
										// only those not already present at the destination.
										if (Directory.Exists(origneFuente) && File.Exists(Path.Combine(origneFuente, nombreFuente)))
										{
											if (File.Exists(Path.Combine(destinoFuente, nombreFuente)))
											{
												File.Delete(Path.Combine(destinoFuente, nombreFuente));
											}
											File.Copy(Path.Combine(origneFuente, nombreFuente), Path.Combine(destinoFuente, nombreFuente), true);
											if (mensajes != null)
											{
												mensajes.Text = "Copy Font " + nombreFuente.ToString();
											}
										}
										else
										{
											String[] fuentes = getFontFileNames(nombreFuente);
											foreach (String s in fuentes)
											{
												if (!File.Exists(Path.Combine(destinoFuente, s)))
												{
													File.Copy(@"C:\Windows\Fonts\" + s, Path.Combine(destinoFuente, s), true);
													if (mensajes != null)
													{
														mensajes.Text = "Copy Font " + s.ToString();
														mensajes.Refresh();
													}
												}
											}
										}
									}

									if (porcentajeDeLaBarraDeProgreso > 0)
									{
										// The bar moves only while the new value stays below 100.
										// The last steps are left for the final assignment of 100
										// further down.
										if (barraDeProgreso.Value + Convert.ToInt32(porcentajeDeLaBarraDeProgreso) < 100)
										{
											barraDeProgreso.Value = barraDeProgreso.Value + Convert.ToInt32(porcentajeDeLaBarraDeProgreso);
										}
									}
								}
							}
						}

						//copiar  UBC
						string origenFormato = Path.Combine(unidadConBarrasAlFinalOrigen, "FORMAT");
						string destinoConfiguracion = Path.Combine(unidadConBarrasAlFinalDestino, "FORMAT");
						// The source .ubc is looked up by the base name of the loaded source
						// format. The destination name comes from the modular name with every
						// "ubf" replaced by "ubc", for example "LABEL2.ubf" becomes "LABEL2.ubc".
						string nombreUBC = Path.GetFileNameWithoutExtension(Path.Combine(origenFormato, Path.GetFileNameWithoutExtension(origenFicheroModular))) + ".ubc";
						if (Directory.Exists(Path.Combine(unidadConBarrasAlFinalOrigen, "CONFIGURATION")))
						{
							string origenConfiguracion = Path.Combine(unidadConBarrasAlFinalOrigen, "CONFIGURATION");
							string destinoConfiguracionUBC = Path.Combine(unidadConBarrasAlFinalDestino, "CONFIGURATION");
							if (File.Exists(Path.Combine(origenConfiguracion, nombreUBC)))
							{
								string origenUBC = Path.Combine(origenConfiguracion, nombreUBC);

								string destinoUBC = formatosModulares[ixd].ToString();
								destinoUBC = destinoUBC.Replace("ubf", "ubc");
								string destinoFinalUBC = Path.Combine(destinoConfiguracionUBC, destinoUBC);

								if (File.Exists(destinoFinalUBC))
								{
									File.Delete(destinoFinalUBC);
								}
								File.Copy(origenUBC, destinoFinalUBC, true);
								if (mensajes != null)
								{
									mensajes.Text = "Copy " + destinoFinalUBC.ToString();
								}
							}
						}

						// The modular format is copied from the source FORMAT folder to the
						// destination FORMAT folder under its exact list name. If it is not there,
						// the thrown exception ends the whole batch with false.
						string orignFINALferol = Path.Combine(origenFormato, formatosModulares[ixd]);
						if (File.Exists(orignFINALferol))
						{
							string destinoFINALferol = formatosModulares[ixd].ToString();
							string destinoFINALferol2 = Path.Combine(destinoConfiguracion, destinoFINALferol);
							if (File.Exists(destinoFINALferol2))
							{
								File.Delete(destinoFINALferol2);
							}
							File.Copy(orignFINALferol, destinoFINALferol2, true);
							if (barraDeProgreso.Value != 100)
							{
								barraDeProgreso.Value = 100;
							}
						}
						else
						{
							throw new Exception(Traductor("Frm_Export_Error_Export"));
						}
					}
					mensajes.Text = "Copy correct";

					try
					{
						// After a successful batch the modular files are removed from
						// C:\BRIRITOR\FORMAT. Failures here are ignored so the result stays true.
						// The caller's formatosModulares entries gain ".ubf" as a side effect.
						for (int ix = 0; ix < formatosModulares.Count; ix++)
						{
							if (!formatosModulares[ix].ToLower().EndsWith(".ubf"))
							{
								formatosModulares[ix] = formatosModulares[ix] + ".ubf";
							}
							if (File.Exists(Path.Combine("C:\\", "BRIRITOR", "FORMAT", formatosModulares[ix])))
							{

								File.Delete(Path.Combine("C:\\", "BRIRITOR", "FORMAT", formatosModulares[ix]));
							}
						}
					}
					catch
					{
					}

					return true;
				}
				catch (Exception ex)
				{
					Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
					return false;
				}
			}
			else
			{
				try
				{
					double porcentajeDeLaBarraDeProgreso = 0;
					if (barraDeProgreso != null)
					{
						// Same integer share as in the other branch. For example, 4 formats give
						// 25 per format.
						porcentajeDeLaBarraDeProgreso = (100 / formatos.Count);
					}
					MirarSiExistenDirectorios(unidadConBarrasAlFinalDestino, false);
					string mensajeImprimir = "--------------";
					if (formatos.Count > 1)
					{
						mensajeImprimir = Traductor("Frm_Export_Diferents_Format");
					}
					else
					{
						mensajeImprimir = Traductor("Frm_Export_Current_Format");
					}

					for (int ixd = 0; ixd < formatos.Count; ixd++)
					{

						int size = ixd + 1;
						if (mensajes != null)
						{
							// Shows progress such as "name [2 / 5]", using the one-based position
							// and the total count.
							mensajes.Text = mensajeImprimir + " : " + Path.GetFileNameWithoutExtension(formatos[ixd].ToString()) + " [" + size + " / " + formatos.Count + "]";
							mensajes.Refresh();
						}
						BRIRITOR.Editor.Domain.Base_Objects.Printer.modalPrinter mp = null;
						string name = formatosModulares[ixd];
						if (name.ToLower().EndsWith(".ubf"))
						{
							name = name.Replace(".ubf", "");
							name = name.Substring(name.Length - 1, 1);
						}
						else
						{
							name = name.Substring(name.Length - 1, 1);
						}
						for (int i = 0; i < machine.modalsPrinters.Count; i++)
						{
							if (machine.modalsPrinters[i].id.ToString().Equals(name))
							{
								mp = machine.modalsPrinters[i];
								break;
							}
						}
						double separacionY = 0;
						if (mp != null)
						{
							switch (mp.altura)
							{
								case 0:
									separacionY = 0;
									break;
								case 1:
									separacionY = 71.8;
									break;
								case 2:
									separacionY = 143.6;
									break;
								case 3:
									separacionY = 215.4;
									break;
							}
						}

						List<BaseObject> fichero = null;
						double alturaDelFichero = 0;
						double anchuraDelFichero = 0;


						string nombreFicheroModular = formatosModulares[ixd].ToString();
						string origenFicheroModular = formatos[ixd].ToString();

						if (!nombreFicheroModular.ToLower().EndsWith(".ubf"))
						{
							nombreFicheroModular = nombreFicheroModular + ".ubf";
						}
						if (!origenFicheroModular.ToLower().EndsWith(".ubf"))
						{
							origenFicheroModular = origenFicheroModular + ".ubf";
						}

						fichero = CargarUbf(origenFicheroModular, out alturaDelFichero, out anchuraDelFichero, MachineTypes.Aplink);

						// Here objects shift by the offset minus 71.8. For example, altura 2 gives
						// 143.6 − 71.8 = 71.8 upward, and altura 0 or no match gives −71.8, which
						// moves objects down.
						double copiaIncial = separacionY - 71.8;

						List<BaseObject> FICHEROMODULAR = new List<BaseObject>();
						for (int ix = 0; ix < fichero.Count; ix++)
						{
							try
							{
								// Each object's size is replaced by the size of its rendered
								// bitmap, which is found by intIdOrden. If the lookup throws, the
								// object keeps its position and size. If it returns null, the
								// shift has already been applied but the size is not. In every
								// case the object is still added to the list.
								Bitmap bm = getListObjectsBitmap(fichero[ix].intIdOrden, null);
								fichero[ix].PositionY = fichero[ix].PositionY - copiaIncial;
								fichero[ix].objectHeight = bm.Height;
								fichero[ix].objectWidth = bm.Width;

							}
							catch
							{ }
							FICHEROMODULAR.Add(fichero[ix]);
						}
						Thread.Sleep(500);
						// Saves under the modular name with the configuration flag fixed to false,
						// whatever the caller passed.
						FachadaAplink.getControlLecturaEscritura(ComprobarVersionDeUnFormato(formatosModulares[ixd], machine)).SaveLabel(Path.GetFileNameWithoutExtension(formatosModulares[ixd]), FICHEROMODULAR, alturaDelFichero, anchuraDelFichero, 2, machine, this, false);
						Thread.Sleep(500);

						// The version is read back from the format just saved, and that version
						// selects the converter.
						int version = getVersionFormato(formatosModulares[ixd]);


						IEscrituraConvertirUbYEnviarMRXCE clase = FachadaAplink.getControlConvertirUbYEnviarMRXCE(this, machine, version);
						string csp = string.Empty;
						if (mp != null)
						{
							// "MRX140" gets "140". "LCX", "MRX72" and any other model get "71.8",
							// with the decimal separator adapted to the current culture. With no
							// matching printer csp stays empty.
							switch (mp.modelo)
							{
								case "LCX":

									csp = CambiarElSeparadorDeDecimalesPorElCulture("71.8");
									break;

								case "MRX72":

									csp = CambiarElSeparadorDeDecimalesPorElCulture("71.8");
									break;

								case "MRX140":

									csp = CambiarElSeparadorDeDecimalesPorElCulture("140");
									break;

								default:
									csp = CambiarElSeparadorDeDecimalesPorElCulture("71.8");
									break;
							}
						}

						// The converted text is written as the .ubf file under the destination
						// FORMATLCX folder, replacing any existing file.
						string formato = clase.ConvertirFichero(formatosModulares[ixd], false, csp, false);
						barraDeProgreso.Value = 0;
						string nombreFinal = formatosModulares[ixd].ToString();
						if (!nombreFinal.ToLower().EndsWith(".ubf"))
						{
							nombreFinal = nombreFinal + ".ubf";
						}
						string nombreDestino = nombreFinal;
						if (!nombreDestino.ToLower().EndsWith(".ubf"))
						{
							nombreDestino = nombreDestino + ".ubf";
						}
						string destino = Path.Combine(Path.Combine(unidadConBarrasAlFinalDestino, "FORMATLCX"), nombreDestino);
						if (File.Exists(destino))
						{
							File.Delete(destino);
						}
						File.WriteAllText(destino, formato);
						Thread.Sleep(200);
						if (barraDeProgreso.Value != 100)
						{
							// Adds the format's share, rounded by Convert.ToInt16, and caps the
							// bar at 100. For example, at 99 with a share of 33 the bar goes to
							// 100.
							if ((barraDeProgreso.Value + Convert.ToInt16(porcentajeDeLaBarraDeProgreso)) <= 100)
							{
								barraDeProgreso.Value = barraDeProgreso.Value + Convert.ToInt16(porcentajeDeLaBarraDeProgreso);
							}
							else
							{
								barraDeProgreso.Value = 100;
							}
						}
						barraDeProgreso.Refresh();
					}

					mensajes.Text = "Copy correct";
					try
					{

						for (int ix = 0; ix < formatosModulares.Count; ix++)
						{
							if (!formatosModulares[ix].ToLower().EndsWith(".ubf"))
							{
								formatosModulares[ix] = formatosModulares[ix] + ".ubf";
							}
							if (File.Exists(Path.Combine("C:\\", "BRIRITOR", "FORMAT", formatosModulares[ix])))
							{

								File.Delete(Path.Combine("C:\\", "BRIRITOR", "FORMAT", formatosModulares[ix]));
							}
						}
					}
					catch
					{
					}

					return true;
				}
				catch (Exception ex)
				{
					Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
					return false;
				}
			}
		}

		/// <summary>
		/// Copies each listed format, as named, from the source FORMAT folder to the destination
		/// FORMAT folder, along with its images, fonts and, unless Laser is set, its .ubc file.
		/// Every exception is swallowed and ends the batch early, so the caller cannot tell success
		/// from failure. The FIN line is still logged.
		/// </summary>
		public void copiarUnFormato(string unidadConBarrasAlFinalOrigen, string unidadConBarrasAlFinalDestino, List<String> formatos, Boolean Laser = false)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			try
			{
				double porcentajeDeLaBarraDeProgreso = 0;

				// Laser is passed on to the folder preparation and also skips the CONFIGURATION
				// copy below.
				MirarSiExistenDirectorios(unidadConBarrasAlFinalDestino, Laser);
				for (int ixd = 0; ixd < formatos.Count; ixd++)
				{
					string origenFichero;
					string nombreUBC;
					string destinoFichero;
					string name = formatos[ixd].ToString();

					if (Directory.Exists(Path.Combine(unidadConBarrasAlFinalOrigen, "FORMAT")))
					{
						// Images and fonts are only scanned when the format exists in the source.
						// If it is missing, the File.Copy further down throws, and the remaining
						// formats are not processed.
						if (File.Exists(Path.Combine(unidadConBarrasAlFinalOrigen, "FORMAT\\" + name)))
						{

							List<BaseObject> fichero = null;
							double altura = 0;
							double largo = 0;

							string origenFicheroModular = Path.Combine(unidadConBarrasAlFinalOrigen, "FORMAT\\" + name);
							fichero = CargarUbf(origenFicheroModular, out altura, out largo, MachineTypes.Aplink);

							if (fichero != null)
							{
								// The share starts at 0 and is never set in this method, so no
								// progress value is produced here.
								porcentajeDeLaBarraDeProgreso = porcentajeDeLaBarraDeProgreso / fichero.Count;
								for (int i = 0; i < fichero.Count; i++)
								{
									if (fichero[i] is ImageObject && ((ImageObject)fichero[i]).Path != null)
									{
										string rutaBmp = Path.GetFileName(((ImageObject)fichero[i]).Path);

										string origneBmp = Path.Combine(unidadConBarrasAlFinalOrigen, "IMAGES");
										string destinoBmp = Path.Combine(unidadConBarrasAlFinalDestino, "IMAGES");

										if (Directory.Exists(origneBmp) && File.Exists(Path.Combine(origneBmp, rutaBmp)))
										{
											if (File.Exists(Path.Combine(destinoBmp, rutaBmp)))
											{
												File.Delete(Path.Combine(destinoBmp, rutaBmp));
											}
											// Unlike the modular copy, this File.Copy has no
											// overwrite flag. That is why the existing destination
											// file is deleted just before it.
											File.Copy(Path.Combine(origneBmp, rutaBmp), Path.Combine(destinoBmp, rutaBmp));
										}
									}
									if (fichero[i] is TextObject && ((TextObject)fichero[i]).fuente != null)
									{
										string nombreFuente = ((TextObject)fichero[i]).fuente;
										string origneFuente = Path.Combine(unidadConBarrasAlFinalOrigen, "FONTS");
										string destinoFuente = Path.Combine(unidadConBarrasAlFinalDestino, "FONTS");

										if (Directory.Exists(origneFuente) && File.Exists(Path.Combine(origneFuente, nombreFuente)))
										{
											if (File.Exists(Path.Combine(destinoFuente, nombreFuente)))
											{
												File.Delete(Path.Combine(destinoFuente, nombreFuente));
											}
											File.Copy(Path.Combine(origneFuente, nombreFuente), Path.Combine(destinoFuente, nombreFuente));
										}
										else
										{
											// Fonts missing from the source FONTS folder are
											// always copied from C:\Windows\Fonts, replacing any
											// existing destination file.
											String[] fuentes = getFontFileNames(nombreFuente);
											foreach (String s in fuentes)
											{
												if (File.Exists(Path.Combine(destinoFuente, s)))
												{
													File.Delete(Path.Combine(destinoFuente, s));
												}
												File.Copy(@"C:\Windows\Fonts\" + s, Path.Combine(destinoFuente, s));
											}
										}
									}
								}
							}
						}

						//copiar  UBC
						string origenFormato = Path.Combine(unidadConBarrasAlFinalOrigen, "FORMAT");
						string destinoFormato = Path.Combine(unidadConBarrasAlFinalDestino, "FORMAT");
						// The .ubc name is the format's base name, for example "LABEL.ubf" gives
						// "LABEL.ubc". It is copied to the destination CONFIGURATION folder under
						// the same name.
						nombreUBC = Path.GetFileNameWithoutExtension(Path.Combine(origenFormato, name)) + ".ubc";

						if (Directory.Exists(Path.Combine(unidadConBarrasAlFinalOrigen, "CONFIGURATION")) && !Laser)
						{
							string origenCongiguration = Path.Combine(unidadConBarrasAlFinalOrigen, "CONFIGURATION");
							string destinoConfiguracion = Path.Combine(unidadConBarrasAlFinalDestino, "CONFIGURATION");
							if (File.Exists(Path.Combine(origenCongiguration, nombreUBC)))
							{
								string origenUBC = Path.Combine(origenCongiguration, nombreUBC);
								string destinoUBC = Path.Combine(destinoConfiguracion, nombreUBC);
								if (File.Exists(destinoUBC))
								{
									File.Delete(destinoUBC);
								}
								File.Copy(origenUBC, destinoUBC);
							}
						}

						origenFichero = Path.Combine(origenFormato, name);
						destinoFichero = Path.Combine(destinoFormato, name);
						if (File.Exists(destinoFichero))
						{
							File.Delete(destinoFichero);
						}
						File.Copy(origenFichero, destinoFichero);
					}
				}

				return;
			}
			catch
			{
				return;
			}
			finally
			{
				Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// Returns 2 or 3 as the format version for a printer, or −1 when it cannot be decided, and
		/// uses the current machine when p is null. An IP that cannot be parsed, or a failing ping,
		/// throws to the caller.
		/// </summary>
		public int ComprobarMaquinaParaSaberVersionDelFormato(BRIRITOR.Editor.Domain.Base_Objects.Printer p)
		{
			if (p == null)
			{
				p = machine;
			}
			// The checks run in order: TJX gives 2, the exact name "BICOLOR MRX 72" gives 3, and
			// any name containing "HR" (case-sensitive) gives 3. Only the remaining machines are
			// contacted over the network.
			if (p.PRINTER_TYPE == MachineTypes.TJX) //TJX
			{
				return 2;
			}
			//BICOLORMRX
			if (p.PMAQUINA.NAME.Equals("BICOLOR MRX 72"))
			{
				return 3;
			}
			//HR
			if (p.PMAQUINA.NAME.Contains("HR"))
			{
				return 3;
			}
			IPAddress ipAddress = IPAddress.Parse(p.PRINTER_IP);
			Ping ping = new Ping();
			// Waits at most 200 ms for the ping. A printer that does not reply gives −1 without a
			// TCP attempt.
			PingReply pingResult = ping.Send(ipAddress, 200);
			string status = string.Empty;
			if (pingResult.Status == IPStatus.Success)
			{
				BRIRITOR.Aplink.API.Printer printer = new BRIRITOR.Aplink.API.Printer();
				printer.Encoding = configuracion.getEncoding();
				printer.IpAddress = p.PRINTER_IP;
				printer.TcpPort = p.PRINTER_PORT;
				printer.Timeout = 1000;
				// Sends the Version command over TCP using the configured encoding and a timeout
				// of 1000.
				VersionAnswer answerr = new BRIRITOR.Aplink.API.Commands.Version().Send(printer);

				if (answerr != null)
				{
					if (answerr.Versions != null)
					{
						if (answerr.Versions.Count > 0)
						{
							try
							{
								// Only the first reported version counts. For example, "2.20"
								// parses to 2.2, which is above 2.18 and gives 3, while "2.18"
								// gives 2. Text that cannot be parsed also gives 2.
								if (Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture((answerr.Versions[0].Version.ToString()))) > 2.18)
								{
									return 3;
								}
								else
								{
									return 2;
								}
							}
							catch
							{
								return 2;
							}
						}
						else
						{
							return -1;
						}
					}
					else
					{
						return -1;
					}
				}
				else
				{
					return -1;
				}
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Only the file name of rutaUbf is used, since it is rebuilt under C:/BRIRITOR/FORMAT/. A
		/// printer answer takes precedence over the file. Otherwise the first attribute of the
		/// FORMAT root element is parsed as an integer, and an empty value gives -1. Any exception,
		/// including an unparseable printer IP, a missing file or a missing root, gives 3.
		/// </summary>
		public int ComprobarVersionDeUnFormato(string rutaUbf, BRIRITOR.Editor.Domain.Base_Objects.Printer p = null)
		{
			Log.Info("Inicio " + MethodBase.GetCurrentMethod().ToString());
			// Any folder in the given path is dropped. For example, "D:/x/LABEL.ubf" becomes
			// "C:/BRIRITOR/FORMAT/LABEL.ubf".
			rutaUbf = "C:/BRIRITOR/FORMAT/" + Path.GetFileName(rutaUbf);
			try
			{
				// When the printer answers, its version is returned even if the file states
				// another. This call may take up to the ping and TCP timeouts.
				int testv = ComprobarMaquinaParaSaberVersionDelFormato(p);
				if (testv != -1)
				{
					return testv;
				}
				XmlFile documentXml = new XmlFile(rutaUbf);
				XmlAttribute document = documentXml.LoadDocument().SelectSingleNode("FORMAT").Attributes[0];
				if (document != null)
				{
					if (document.Value != string.Empty)
					{
						// A value that is not an integer throws, and the catch below turns that
						// into 3.
						int version = Int32.Parse(document.Value);
						return (version);
					}
				}
				return -1;
			}
			catch
			{
				return 3;
				//Cogera por defecto la version 3
			}
		}

		/// <summary>
		/// Comprueba la version de un formato existente(UBF) seleccionado desde el Ctrl_Propiedades_Formato
		/// </summary>
		/// <param name="file">Direccion del fichero</param>
		/// <returns>Devolvera un entero que indica la versión del formato</returns>
		public int getVersionFormato(string file, int control = -1)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

			ILecturaEscrituraAplinkUBF clase;
			// With the default −1 the reader is chosen by ComprobarVersionDeUnFormato, which can
			// contact the printer of this.machine. Any other value picks the reader directly. ctrl
			// is set before the call so the reader can work with this control.
			if (control == -1)
			{
				clase = FachadaAplink.getControlLecturaEscritura(this.ComprobarVersionDeUnFormato(file, this.machine));
				clase.ctrl = this;
				return clase.ComprobarVersion(file);
			}
			else
			{
				clase = FachadaAplink.getControlLecturaEscritura(control);
				clase.ctrl = this;
				return clase.ComprobarVersion(file);
			}
		}

		/// <summary>
		/// Returns the designer version stored in the file, read by a reader chosen as in
		/// getVersionFormato: detected version for −1, otherwise control.
		/// </summary>
		public double getVersiondesignerConLaQueSeGuardo(string file, int control = -1)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

			ILecturaEscrituraAplinkUBF clase;
			if (control == -1)
			{
				clase = FachadaAplink.getControlLecturaEscritura(this.ComprobarVersionDeUnFormato(file, this.machine));
				clase.ctrl = this;
				return clase.ComprobarVersionDesignerConLaQueSeGuardo(file);
			}
			else
			{
				clase = FachadaAplink.getControlLecturaEscritura(control);
				clase.ctrl = this;
				return clase.ComprobarVersionDesignerConLaQueSeGuardo(file);
			}
		}

		/// <summary>
		/// Returns the file's total height from the reader. Reader selection is the same as in
		/// getVersionFormato, so the default −1 may contact the printer.
		/// </summary>
		public double getAlturaTotalFormato(string file, int control = -1)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

			ILecturaEscrituraAplinkUBF clase;
			if (control == -1)
			{
				clase = FachadaAplink.getControlLecturaEscritura(this.ComprobarVersionDeUnFormato(file, this.machine));
				clase.ctrl = this;
				return clase.ComprobarAlturaTotal(file);
			}
			else
			{
				clase = FachadaAplink.getControlLecturaEscritura(control);
				clase.ctrl = this;
				return clase.ComprobarAlturaTotal(file);
			}
		}

		/// <summary>
		/// Returns the file's height from the reader. Reader selection follows getVersionFormato.
		/// </summary>
		public double getAlturaDeUnFormato(string file, int control = -1)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			ILecturaEscrituraAplinkUBF clase;
			if (control == -1)
			{
				clase = FachadaAplink.getControlLecturaEscritura(this.ComprobarVersionDeUnFormato(file, this.machine));
				clase.ctrl = this;
				return clase.ComprobarAltura(file);
			}
			else
			{
				clase = FachadaAplink.getControlLecturaEscritura(control);
				clase.ctrl = this;
				return clase.ComprobarAltura(file);
			}
		}

		/// <summary>
		/// Unlike the other getters, the default −1 always uses reader version 3, so no printer is
		/// contacted to read the machine type.
		/// </summary>
		public string getTipoDeMaquinaDeUnFormato(string file, int control = -1)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			ILecturaEscrituraAplinkUBF clase;
			if (control == -1)
			{
				// The fixed version 3 here takes the place of ComprobarVersionDeUnFormato, and the
				// machine-type query goes straight to that reader.
				clase = FachadaAplink.getControlLecturaEscritura(3);
				clase.ctrl = this;
				return clase.ComprobarTipoMaquina(file);
			}
			else
			{
				clase = FachadaAplink.getControlLecturaEscritura(control);
				clase.ctrl = this;
				return clase.ComprobarTipoMaquina(file);
			}
		}

		/// <summary>
		/// Comprueba si el formato es modular
		/// </summary>
		/// <param name="file">Dirección del fichero</param>
		/// <param name="control">Parámetro opcional, para la utilización del designer</param>
		/// <returns>Devolvera un boolean true si el formato es modular</returns>
		public bool getImpresoraModular(string file, int control = -1)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

			ILecturaEscrituraAplinkUBF clase;
			if (control == -1)
			{
				// The reader's answer is returned as is. Detection for −1 may contact the printer,
				// as in getVersionFormato.
				clase = FachadaAplink.getControlLecturaEscritura(this.ComprobarVersionDeUnFormato(file, this.machine));
				clase.ctrl = this;
				return clase.ComprobarSiEsModular(file);
			}
			else
			{
				clase = FachadaAplink.getControlLecturaEscritura(control);
				clase.ctrl = this;
				return clase.ComprobarSiEsModular(file);
			}
		}

		/// <summary>
		/// Comprueba si el formato es VersionProX
		/// </summary>
		/// <param name="file">Dirección del fichero</param>
		/// <param name="control">Parámetro opcional, para la utilización del designer</param>
		/// <returns>Devolvera un boolean true si el formato es VersionProX</returns>
		public bool getFormatoDeVersionPro(string file, int control = -1)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			// control is not used. The answer depends only on the model that getModeloMaquina
			// reads from the file and on ImpresoraVersionPro.
			string modelo = this.getModeloMaquina(file);
			return ImpresoraVersionPro(modelo);
		}

		/// <summary>
		/// True when the model read from the file contains "1435" or "BICOLOR", ignoring case. For
		/// example, "Bicolor MRX" gives true. Reader selection follows getVersionFormato.
		/// </summary>
		public bool getImpresora1435oBicolor(string file, int control = -1)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

			ILecturaEscrituraAplinkUBF clase;
			if (control == -1)
			{
				clase = FachadaAplink.getControlLecturaEscritura(this.ComprobarVersionDeUnFormato(file, this.machine));
				clase.ctrl = this;

				string modelo = clase.ComprobarModeloMaquina(file);
				// The model is upper-cased before each test, so a null model would throw here
				// rather than return false.
				if (modelo.ToUpper().Contains("1435"))
				{
					return true;
				}
				else if (modelo.ToUpper().Contains("BICOLOR"))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				// Same test as the branch above, using the reader for the given control version.
				clase = FachadaAplink.getControlLecturaEscritura(control);
				clase.ctrl = this;

				string modelo = clase.ComprobarModeloMaquina(file);
				if (modelo.ToUpper().Contains("1435"))
				{
					return true;
				}
				else if (modelo.ToUpper().Contains("BICOLOR"))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

	}
}
