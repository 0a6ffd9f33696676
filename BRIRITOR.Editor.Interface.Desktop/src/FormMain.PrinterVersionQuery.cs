/*
 * Queries the configured printer for its firmware version and shows it on the main form. It also
 * holds several toolbar handlers of the same form. preguntarVersionDeImpresora pings
 * ctrl.machine.PRINTER_IP, then picks a protocol from the machine name, the V2 flag and
 * PRINTER_TYPE: the Aplink Version command, the TJX control classes or the HR version call. On
 * success a path writes lblVersionDeLaMaquina, sets picMaquinaConectada.Tag to "on" and marks the
 * machine found, and the pair of "V-?" label and null Tag is the shared signal that a query is
 * needed. picRefrescarVersion_Click sets both before querying again, and when a machine is found
 * its active errors are shown once per IP in a tray balloon, tracked in
 * dicErroresMostradosDeImpresora. The remaining handlers map canvas objects to field types, toggle
 * which object kinds the canvas ignores, run a console stress loop against a TJX printer and open
 * a format chosen in the file-cleaning dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using System.Threading;

using BRIRITOR.Editor.Control;
using GenericCanvas;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Aplink.API.Commands;
using System.Reflection;
using BRIRITOR.TJX.Control.Funciones_Versiones_TJX;
using System.Text;
using VncSharp;
using System.IO.Ports;
using System.IO.Compression;
using System.Diagnostics;
using BRIRITOR.TJX.Control;
using BRIRITOR.Editor.Persistance;
using System.Resources;
using BRIRITOR.Aplink.API;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using log4net;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.LimpiarFicherosAntiguos;

namespace BRIRITOR.Editor.Interface.Desktop
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Blocks its caller throughout: the ping, the TCP queries, Thread.Sleep and the modal
		/// dialogs all run inline. Any exception not caught by an inner block reaches the outer
		/// catch and is logged, which leaves the controls as they were at that moment.
		/// </summary>
		public void preguntarVersionDeImpresora()
		{
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                // Sets the label to the blue used while a query is running. Success paths switch
                // it to gray and failure paths to DarkRed.
                lblVersionDeLaMaquina.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
                Log.Info("preguntarVersionDeImpresora");
                bool encontradaMaquina = false;
                picRefrescarVersion.Visible = true;

				// With no IP configured nothing is queried, encontradaMaquina stays false and the
				// closing region shows "V-?" in red.
				if (ctrl.machine.PRINTER_IP != null)
				{
					int timeout = 1000;
					// IPAddress.Parse throws FormatException on a malformed address. That
					// exception goes straight to the outer catch, so the label keeps what it
					// showed before.
					IPAddress ip = IPAddress.Parse(ctrl.machine.PRINTER_IP);
					IPStatus estadoPing;
					using (Ping pingSender = new Ping())
					{
						// Waits up to timeout milliseconds (1000). A host that does not answer in
						// time gives a non-Success status and falls to the disconnected branch
						// below.
						estadoPing = pingSender.Send(ip, timeout).Status;
					}
					if (estadoPing == IPStatus.Success)
					{
						//Si la impresora esta conectada comprobamos si es la misma o una nueva que no tenga versión cargada
						if (lblVersionDeLaMaquina.Text == "V-?" && picMaquinaConectada.Tag == null)
						{
							// The font is changed only when a query actually runs.
							lblVersionDeLaMaquina.Font = new System.Drawing.Font("Arial", 8);
							//Si no es TJX
							if (ctrl.getMaquinaNuevaV2() == false && !ctrl.machine.PMAQUINA.NAME.Contains("TIJ") && !ctrl.machine.PMAQUINA.NAME.Contains("TJX"))
							{
								// This branch covers machines that are not V2 and whose name
								// contains neither "TIJ" nor "TJX". It does not exclude the HR
								// branch below, so an HR printer meeting these conditions is first
								// asked over Aplink and then through HR_Version.
								try
								{
									BRIRITOR.Aplink.API.Printer printer = new BRIRITOR.Aplink.API.Printer();
									printer.Encoding = ctrl.configuracion.getEncoding();
									printer.IpAddress = ctrl.machine.PRINTER_IP;
									printer.TcpPort = ctrl.machine.PRINTER_PORT;
									printer.Timeout = 500;
									// Sends the Aplink version command to the TCP port set above.
									// The timeout here is 500, against 1000 in the V2 branch.
									BRIRITOR.Aplink.API.Commands.VersionAnswer respuesta = new BRIRITOR.Aplink.API.Commands.Version().Send(printer);
									for (int i = 0; i < respuesta.Versions.Count; i++)
									{
										// Only the entry for library "BRIRITOR.Servidor.General"
										// sets the version. If none matches, no dialog is shown
										// and the final block resets the label to "V-?".
										if (respuesta.Versions[i].Library.ToString().Equals("BRIRITOR.Servidor.General"))
										{
                                            picVNC.Visible = true;
											String[] version = respuesta.Versions[i].Version.Split('.');
											String cadena = version[0] + "." + version[1] + "." + version[2] + "." + version[3];
											lblVersionDeLaMaquina.Text = "V.-" + cadena.ToString();
											lblVersionDeLaMaquina.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
											lblVersionDeLaMaquina.Visible = true;
											encontradaMaquina = true;
											// Tag "on", together with the label text, makes later
											// calls skip the query until the user refreshes.
											picMaquinaConectada.BackgroundImage = Properties.Resources.MaquinaConectada;
											picMaquinaConectada.Tag = "on";
											picMaquinaConectada.BackgroundImageLayout = ImageLayout.Zoom;
                                        }
									}
								}
								catch (Exception e)           //si hay problemas de conexión mostraremos error?
								{
                                    // Any failure of the Aplink exchange ends here, including a
                                    // parse error above. VNC is hidden, a warning dialog blocks
                                    // until it is closed, and the label and Tag are reset so the
                                    // next call queries again.
                                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                                    picVNC.Visible = false;
                                    frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"),
									ctrl.Traductor("Frm_Protocol_No_Respond"), 1, true, false, "", 1500, "");
									frm.ShowDialog();
									lblVersionDeLaMaquina.Text = "V-?";
									lblVersionDeLaMaquina.ForeColor = Color.DarkRed;
									picMaquinaConectada.Tag = null;
								}
							}
							//////////////////////////////////  TJX   ////////////////////////////////////////
							if (ctrl.machine.PMAQUINA.NAME.Contains("TJX") || ctrl.machine.PMAQUINA.NAME.Contains("TIJ"))//comprobacion para ks tijs
							{
								try
								{
                                    // Runs for names containing "TJX" or "TIJ", whatever the V2
                                    // flag. VNC is hidden first, and the advanced TIJ button is
                                    // shown once the TJXControl exists, even if the later queries
                                    // fail.
                                    picVNC.Visible = false;
									string respuesta = String.Empty;

									// The concrete type of tcow.instancia chooses between the two
									// version paths below. The string respuesta is passed by
									// value, so the local stays empty.
									TJXControl tcow = new TJXControl(ctrl.machine.PRINTER_IP.ToString(), ctrl.machine.PRINTER_PORT, respuesta);
									Log.Info("Instancia de la versión: " + tcow.instancia.ToString());
                                    btnTIJAvanzado.Image = Properties.Resources.ListaFormatosTIJ_A3;
                                    btnTIJAvanzado.Visible = true;
                                    DateTime now = DateTime.Now;
                                    // Sets the printer clock to the PC's current local date and
                                    // time before the status is read. The invariant culture keeps
                                    // the dd/MM/yyyy and HH:mm:ss separators independent of the
                                    // PC's regional settings.
                                    tcow.instancia.DATE_CONFIG(now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture), now.ToString("HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                                    string version;
                                    string modelo;
                                    string firmware;
                                    AtributosComunesITJX.TJXStatusEnum status = tcow.instancia.GetStatus(ctrl.machine.PRINTER_IP.ToString());
                                    Log.Info("Instancia de la versión: " + status.ToString());

                                    // Both version paths need a status other than NoResponse and
                                    // CommunicationError. With either of those, neither path runs,
                                    // encontradaMaquina stays false and the closing region shows
                                    // the red "V-?".
                                    if ((!(tcow.instancia is TJX_UBT20)) && status != AtributosComunesITJX.TJXStatusEnum.NoResponse && status != AtributosComunesITJX.TJXStatusEnum.CommunicationError) // Cambio por nueva tarjeta
                                    {
										// A return of 0 means success, and version, modelo and
										// firmware come back through out parameters; modelo is not
										// used here. The label becomes "V.-" + version + " Fw." +
										// firmware.
										if (tcow.instancia.getVersionDeLaMaquina(ctrl.machine.PRINTER_IP.ToString(), out version, out modelo, out firmware, true) == 0)
										{
											Log.Info("versión: " + version.ToString());
											Thread.Sleep(100);
											lblVersionDeLaMaquina.Text = "V.-" + version.ToString() + " Fw." + firmware.ToString();
											lblVersionDeLaMaquina.Visible = true;
											lblVersionDeLaMaquina.ForeColor = Color.FromArgb(58, 58, 58);
											encontradaMaquina = true;
											picMaquinaConectada.BackgroundImage = Properties.Resources.MaquinaConectada;
											picMaquinaConectada.Tag = "on";
											picMaquinaConectada.BackgroundImageLayout = ImageLayout.Zoom;
										}
										else
										{
											picMaquinaConectada.Tag = null;
											lblVersionDeLaMaquina.Text = "V-?";
											lblVersionDeLaMaquina.ForeColor = Color.DarkRed;
										}
									}
                                    else if ((tcow.instancia is TJX_UBT20) && status != AtributosComunesITJX.TJXStatusEnum.NoResponse && status != AtributosComunesITJX.TJXStatusEnum.CommunicationError) // SI LA VERSION ES LA 361 (UBT20)
                                    {
                                        // For TJX_UBT20 the reply is accepted only with exactly
                                        // two entries, [0] as the version and [1] as the firmware.
                                        // For example {"1.0","7"} gives "V.-1.0 Fw.7".
                                        string[] cadaPosicion = tcow.instancia.VERSION_REVISION();
                                        if (cadaPosicion.Length == 2)
                                        {
                                            Log.Info("versión: " + cadaPosicion[0].ToString());
                                            Thread.Sleep(100);
                                            lblVersionDeLaMaquina.Text = "V.-" + cadaPosicion[0].ToString() + " Fw." +cadaPosicion[1].ToString();
                                            lblVersionDeLaMaquina.Visible = true;
                                            lblVersionDeLaMaquina.ForeColor = Color.FromArgb(58, 58, 58);
                                            encontradaMaquina = true;
                                            picMaquinaConectada.BackgroundImage = Properties.Resources.MaquinaConectada;
                                            picMaquinaConectada.Tag = "on";
                                            picMaquinaConectada.BackgroundImageLayout = ImageLayout.Zoom;
                                        }
                                        else
                                        {
                                            picMaquinaConectada.Tag = null;
                                            lblVersionDeLaMaquina.Text = "V-?";
                                            lblVersionDeLaMaquina.ForeColor = Color.DarkRed;
                                        }
                                    }
								}
								catch (Exception e)
								{
                                    // TJX failures are only logged, with no dialog. The label
                                    // still holds "V-?", so the closing region marks it red.
                                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                                }
							}
							//////////////////////////////////  FIN TJX    ////////////////////////////////////////

							if (ctrl.getMaquinaNuevaV2() == true && !ctrl.machine.PMAQUINA.NAME.Contains("TJX")) // Nueva maquina
							{
								// Runs when the V2 flag is set and the name lacks "TJX"; a "TIJ"
								// name can therefore run both this and the TJX branch. HR printers
								// are left to the branch below.
								if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.HR)
								{
									try
									{
										BRIRITOR.Aplink.API.Printer printer = new BRIRITOR.Aplink.API.Printer();
										printer.Encoding = ctrl.configuracion.getEncoding();
										printer.IpAddress = ctrl.machine.PRINTER_IP;
										printer.TcpPort = ctrl.machine.PRINTER_PORT;
										printer.Timeout = 1000;
										BRIRITOR.Aplink.API.Commands.VersionAnswer respuesta = new BRIRITOR.Aplink.API.Commands.Version().Send(printer);
										String resultado = string.Empty;
										// CommandSuccessful false means the printer answered
										// without success, and that case shows the no-response
										// dialog. Exceptions only log and reset the label.
										if (respuesta.CommandSuccessful == true)
										{
											picVNC.Visible = false;

                                            if (respuesta.Versions.Count > 0)
											{
												// The first entry is kept on ctrl as the printer
												// version and the second, if there is one, as the
												// revision; otherwise the revision is an empty
												// string.
												ctrl.versionImpresora = respuesta.Versions[0].Version.ToString();
												ctrl.revisionImpresora = respuesta.Versions.Count > 1 ? respuesta.Versions[1].Version.ToString() : string.Empty;

                                                try
                                                {
                                                    double version = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.versionImpresora));

                                                    if (version >= 2.18)
                                                    {
                                                        picVNC.Visible = true;
                                                    }
                                                    else
                                                    {
                                                        double revision = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.revisionImpresora));

                                                        if (version >= 2.17 && revision >= 2327)
                                                        {
                                                            picVNC.Visible = true;
                                                        }
                                                        else
                                                        {
                                                            picVNC.Visible = false;
                                                        }
                                                    }
                                                }
                                                catch (Exception e)
                                                {
                                                    // A version or revision that does not parse only
                                                    // hides VNC. The label below is still filled in.
                                                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());

                                                    picVNC.Visible = false;
                                                }
                                            }

                                            // Each entry is appended with a trailing dot, so
                                            // {"2.18","2400"} gives "V.-2.18.2400.". An empty list
                                            // leaves resultado empty and marks the machine as not
                                            // found.
                                            for (int i = 0; i < respuesta.Versions.Count; i++)
											{
												String version = respuesta.Versions[i].Version;
												resultado += version + ".";
											}
											if (resultado != String.Empty)
											{
												lblVersionDeLaMaquina.Text = "V.-" + resultado.ToString();
												lblVersionDeLaMaquina.ForeColor = Color.FromArgb(58, 58, 58);
												lblVersionDeLaMaquina.Visible = true;
												encontradaMaquina = true;
												picMaquinaConectada.BackgroundImage = Properties.Resources.MaquinaConectada;
												picMaquinaConectada.Tag = "on";
												picMaquinaConectada.BackgroundImageLayout = ImageLayout.Zoom;
											}
											else
											{
												encontradaMaquina = false;
												picMaquinaConectada.Tag = null;
												lblVersionDeLaMaquina.Text = "V-?";
												lblVersionDeLaMaquina.ForeColor = Color.DarkRed;
											}
										}
										else
										{
											frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"),
												ctrl.Traductor("Frm_Protocol_No_Respond"), 1, true, false, "", 1500, "");
											frm.ShowDialog();
											encontradaMaquina = false;
											picMaquinaConectada.Tag = null;
											lblVersionDeLaMaquina.Text = "V-?";
											lblVersionDeLaMaquina.ForeColor = Color.DarkRed;
										}
									}
									catch (Exception e)
									{
                                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                                        lblVersionDeLaMaquina.Text = "V-?";
										lblVersionDeLaMaquina.ForeColor = Color.DarkRed;
										picMaquinaConectada.Tag = null;
									}
								}
							}
							if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
							{
								// ctrl.lanzarRender() is called before HR_Version every time this
								// branch runs, whether or not the query succeeds.
								ctrl.lanzarRender();
								BRIRITOR.Printer.API.BRIRITORVersion resultado = BRIRITOR.HR.Control.HRControl.HR_Version(ctrl.machine.PRINTER_IP, ctrl.machine.PRINTER_PORT);
								if (resultado.Success)
								{
									// Only a reply with exactly four items rewrites the text,
									// using items 0, 2 and 3. With any other count the label keeps
									// "V-?" but turns gray and the machine counts as found, so the
									// closing region does not reset it.
									if (resultado.VersionItems.Count == 4)
									{
										lblVersionDeLaMaquina.Text = resultado.VersionItems[0].Library + " " + resultado.VersionItems[0].Version + " " + resultado.VersionItems[2].Library + " "
											+ resultado.VersionItems[2].Version + " " + resultado.VersionItems[3].Library + " " + resultado.VersionItems[3].Version;
									}
									lblVersionDeLaMaquina.ForeColor = Color.FromArgb(58, 58, 58);
									lblVersionDeLaMaquina.Visible = true;
									encontradaMaquina = true;
									picMaquinaConectada.BackgroundImage = Properties.Resources.MaquinaConectada;
									picMaquinaConectada.Tag = "on";
									picMaquinaConectada.BackgroundImageLayout = ImageLayout.Zoom;
								}
								// VNC is hidden for HR even when the query fails. An unsuccessful
								// reply leaves encontradaMaquina false.
								picVNC.Visible = false;
							}
						}
						else
						{
							// The label already holds a version or Tag is set, so the machine is
							// taken as found without a query. Only something that clears both,
							// such as picRefrescarVersion_Click, forces a new query.
							encontradaMaquina = true;
						}
						// The progress bar is hidden once the ping succeeds, whichever branch ran.
						prgBarCargandoVersion.Visible = false;
						prgBarCargandoVersion.Value = 100;
					}
					else
					{
						// Ping failed. Only names containing "TJX" (not "TIJ") keep the advanced
						// TIJ button here. The icon switches to disconnected and Tag is cleared,
						// so the next successful ping queries again.
						if (ctrl.machine.PMAQUINA.NAME.Contains("TJX"))
						{
							picVNC.Visible = false;
							btnTIJAvanzado.Image = Properties.Resources.ListaFormatosTIJ_A3;
							btnTIJAvanzado.Visible = true;
						}
						picMaquinaConectada.BackgroundImage = Properties.Resources.MaquinaDesconectada;
						picMaquinaConectada.Tag = null;
						picMaquinaConectada.BackgroundImageLayout = ImageLayout.Zoom;
						encontradaMaquina = false;
						lblVersionDeLaMaquina.Text = "V-?";
						lblVersionDeLaMaquina.ForeColor = Color.DarkRed;
					}
				}

				#region Respuestas de la lectura de versión
				// When the machine is not found, the shown-errors record is replaced with an empty
				// one, so the printer's active errors can be announced again once it comes back.
				if (!encontradaMaquina)
				{
					lblVersionDeLaMaquina.Text = "V-?";
					lblVersionDeLaMaquina.ForeColor = Color.DarkRed;
					dicErroresMostradosDeImpresora = new Dictionary<string, string>();                    
                }
                else
                {
                    //Verificamos si aparecen fallos de comunicación
                    try
                    {
                        if (dicErroresMostradosDeImpresora == null)
                        {
                            dicErroresMostradosDeImpresora = new Dictionary<string, string>();
                        }
                        // Errors are read at most once per IP while the machine stays found, and
                        // never for PRINTER_TYPE TJX. The IP is recorded only when an error is
                        // active, so a printer with no active errors is asked again on each call.
                        if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.TJX && !dicErroresMostradosDeImpresora.ContainsKey(ctrl.machine.PRINTER_IP))
                        {
                            BRIRITOR.Aplink.API.Printer printer2 = new BRIRITOR.Aplink.API.Printer();
                            printer2.Encoding = ctrl.configuracion.getEncoding();
                            printer2.IpAddress = ctrl.machine.PRINTER_IP;
                            printer2.TcpPort = ctrl.machine.PRINTER_PORT;
                            printer2.Timeout = 1000;
                            // GetErrors is sent with argument 0. Only entries with Active set to
                            // true are kept.
                            GetErrorsAnswer respuesta2 = new GetErrors().Send(printer2, 0);
                            if (respuesta2.Errors.Count > 0)
                            {
                                List<String> activos = new List<String>();
                                for (int i = 0; i < respuesta2.Errors.Count; i++)
                                {
                                    GetErrorsAnswer.ErrorItem item = respuesta2.Errors[i];
                                    if (item.Active == true)
                                    {
                                        activos.Add(item.Error);
                                    }
                                }
                                if (activos.Count > 0)
                                {
                                    String cadenaDevolver = string.Empty;
                                    for (int i = 0; i < activos.Count; i++)
                                    {
                                        // Only E1, E2, E3, E5 and E6 get translated text, one per
                                        // line. Any other active code adds nothing to the balloon.
                                        switch (activos[i].ToString())
                                        {
                                            case "E1":
                                                cadenaDevolver += ctrl.Traductor("Error_E1") + "\r\n";
                                                break;

                                            case "E2":
                                                cadenaDevolver += ctrl.Traductor("Error_E2") + "\r\n";
                                                break;

                                            case "E3":
                                                cadenaDevolver += ctrl.Traductor("Error_E3") + "\r\n";
                                                break;
                                            case "E5":
                                                cadenaDevolver += ctrl.Traductor("Error_E5") + "\r\n";
                                                break;
                                            case "E6":
                                                cadenaDevolver += ctrl.Traductor("Error_E6") + "\r\n";
                                                break;
                                        }
                                    }

                                    notificacion.Icon = SystemIcons.Warning;
                                    notificacion.BalloonTipTitle = "CHECK PRINTER";
                                    notificacion.BalloonTipText = cadenaDevolver;
                                    notificacion.BalloonTipIcon = ToolTipIcon.Warning;
                                    notificacion.Visible = true;
                                    // Requests a 30000 ms balloon. notificacion stays visible
                                    // after the balloon closes.
                                    notificacion.ShowBalloonTip(30000);

                                    // The ContainsKey check above is what keeps this Add from
                                    // throwing on a duplicate IP.
                                    dicErroresMostradosDeImpresora.Add(ctrl.machine.PRINTER_IP, "");
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A failed error query is only logged; the version display has already
                        // been set.
                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                    }
				}
				#endregion
			}
			catch (Exception e)
			{
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

		/// <summary>
		/// Clears Tag and sets "V-?" so the query in preguntarVersionDeImpresora is not skipped.
		/// Refresh repaints the label before the blocking query starts.
		/// </summary>
		private void picRefrescarVersion_Click(object sender, EventArgs e)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			Log.Info("picRefrescarVersion_Click");
			picMaquinaConectada.Tag = null;
			lblVersionDeLaMaquina.Text = string.Empty;
			lblVersionDeLaMaquina.Text = "V-?";
			lblVersionDeLaMaquina.Refresh();
			lblVersionDeLaMaquina.ForeColor = Color.DarkRed;
			prgBarCargandoVersion.Visible = false;
			preguntarVersionDeImpresora();
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Devuelve el tipo del objeto en cuestion
		/// </summary>
		/// <param name="objeto">El objeto (LabelObject)</param>
		public GenericCanvas.CanvasItem.FieldTypes getTipoSegunObjeto(object objeto)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			Log.Info("getTipoSegunObjeto");
			// A LabelObject is unwrapped to its CanvasObject and the type tests run on that;
			// anything else is tested as passed in.
			object o = objeto;

			if (o is BRIRITOR.Editor.Control.LabelObject)
			{
				o = ((BRIRITOR.Editor.Control.LabelObject)objeto).CanvasObject;
			}

			// The tests run in this order and the first match wins. A null or unlisted type falls
			// through to FixedText.
			if (o is BRIRITOR.Editor.Domain.TextDateTimeAplink) { return CanvasItem.FieldTypes.Datetime; }
			if (o is BRIRITOR.Editor.Domain.TextCounterAplink) { return CanvasItem.FieldTypes.Counter; }
			if (o is BRIRITOR.Editor.Domain.TextVariableAplink) { return CanvasItem.FieldTypes.VariableText; }
			if (o is BRIRITOR.Editor.Domain.TextLiteralAplink) { return CanvasItem.FieldTypes.FixedText; }
			if (o is BRIRITOR.Editor.Domain.TextTurnoAplink) { return CanvasItem.FieldTypes.Turno; }
			if (o is BRIRITOR.Editor.Domain.TextFormulaAplink) { return CanvasItem.FieldTypes.Formula; }
			if (o is BRIRITOR.Editor.Domain.FrameAplink) { return CanvasItem.FieldTypes.Frame; }
			if (o is BRIRITOR.Editor.Domain.CercleAplink) { return CanvasItem.FieldTypes.Cercle; }
			if (o is BRIRITOR.Editor.Domain.LineAplink) { return CanvasItem.FieldTypes.Line; }
			if (o is BRIRITOR.Editor.Domain.ImageAplink) { return CanvasItem.FieldTypes.Image; }
			if (o is BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink) { return CanvasItem.FieldTypes.Barcode; }
			return CanvasItem.FieldTypes.FixedText;
		}

		#region Botón de Tocar o no los elementos
		/// <summary>
		/// Flips the button's Tag between "true" and "false", swaps its icon and sets
		/// canvas.ignorarFormas to the opposite of the new Tag. Tag must be set before the first
		/// click because Tag.ToString() is called on it, and any value other than "true" counts as
		/// off and switches to "true".
		/// </summary>
		private void toolStripTocarFormas_Click(object sender, EventArgs e)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			Log.Info("toolStripTocarFormas_Click");
			if (toolStripTocarFormas.Tag.ToString().Equals("true"))
			{
				toolStripTocarFormas.Tag = "false";
				toolStripTocarFormas.Image = Properties.Resources.NoTocarFormas;
				canvas.ignorarFormas = true;
			}
			else
			{
				toolStripTocarFormas.Tag = "true";
				toolStripTocarFormas.Image = Properties.Resources.TocarFormas;
				canvas.ignorarFormas = false;
			}
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}
		/// <summary>
		/// Same toggle as toolStripTocarFormas_Click, driving canvas.ignorarImagenes.
		/// </summary>
		private void toolStripTocarImagenes_Click(object sender, EventArgs e)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			Log.Info("toolStripTocarImagenes_Click");
			if (toolStripTocarImagenes.Tag.ToString().Equals("true"))
			{
				toolStripTocarImagenes.Tag = "false";
				toolStripTocarImagenes.Image = Properties.Resources.NoTocarImagenes;
				canvas.ignorarImagenes = true;
			}
			else
			{
				toolStripTocarImagenes.Tag = "true";
				toolStripTocarImagenes.Image = Properties.Resources.TocarImagenes;
				canvas.ignorarImagenes = false;
			}
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}
		/// <summary>
		/// Same toggle as toolStripTocarFormas_Click, driving canvas.ignorarBarcodes.
		/// </summary>
		private void toolStripTocarCodigos_Click(object sender, EventArgs e)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			Log.Info("toolStripTocarCodigos_Click");
			if (toolStripTocarCodigos.Tag.ToString().Equals("true"))
			{
				toolStripTocarCodigos.Tag = "false";
				toolStripTocarCodigos.Image = Properties.Resources.NoTocarCodigos;
				canvas.ignorarBarcodes = true;
			}
			else
			{
				toolStripTocarCodigos.Tag = "true";
				toolStripTocarCodigos.Image = Properties.Resources.TocarCodigos;
				canvas.ignorarBarcodes = false;
			}
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}
		/// <summary>
		/// Same toggle as toolStripTocarFormas_Click, driving canvas.ignorarTextos.
		/// </summary>
		private void toolStripTocarTextos_Click(object sender, EventArgs e)
		{
			Log.Info("toolStripTocarTextos_Click");
			if (toolStripTocarTextos.Tag.ToString().Equals("true"))
			{
				toolStripTocarTextos.Tag = "false";
				toolStripTocarTextos.Image = Properties.Resources.NoTocarTextos;
				canvas.ignorarTextos = true;
			}
			else
			{
				toolStripTocarTextos.Tag = "true";
				toolStripTocarTextos.Image = Properties.Resources.TocarTextos;
				canvas.ignorarTextos = false;
			}
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}
		#endregion

		/// <summary>
		/// Runs a console stress loop of 50 rounds, one second apart. Each round prints the
		/// counters, errors, format list and print status of the TJX printer, then toggles
		/// printing.
		/// </summary>
		private void pruebaNuevoTJXControl()
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			Log.Info("pruebaNuevoTJXControl");
			// AllocConsole and FreeConsole bracket the loop so the Console calls have a window to
			// write to. Console.ReadKey waits for a key before the console is released.
			AllocConsole();
			string respuesta = String.Empty;

			TJXControl tcow = new TJXControl(ctrl.machine.PRINTER_IP.ToString(), ctrl.machine.PRINTER_PORT, respuesta);

			Console.Title = "SI EL INDICADOR ES UN MAXIMO";
			Console.WriteLine("Resultado del stress");
			for (int y = 0; y < 50; y++)
			{
				Console.WriteLine("1-CONTADORES-----------------------------------------------------------------------");

				foreach (var kvpair3 in tcow.instancia.protocol_Counters())
				{
					string cadena = "contador : ";
					string key = kvpair3.Key.ToString();
					string cadena2 = " valor: ";
					int value = kvpair3.Value;
					Console.WriteLine(cadena + key + cadena2 + value.ToString());
				}

				Console.WriteLine("2-ERRORES-----------------------------------------------------------------------");


				foreach (var kvpair in tcow.instancia.protocol_Error_List())
				{
					Console.WriteLine("Error : " + kvpair.Key.ToString() + " valor: " + kvpair.Value.ToString());
				}

				var dhashTable = tcow.instancia.protocol_Format_List();

				// An empty format list prints its header in red, and the color is set back to
				// white right after.
				if (dhashTable.Count == 0)
				{
					Console.ForegroundColor = ConsoleColor.Red;
					Console.WriteLine("2-FORMATOS-----------------------------------------------------------------------");
				}
				else
				{
					Console.ForegroundColor = ConsoleColor.White;
					Console.WriteLine("2-FORMATOS-----------------------------------------------------------------------");
				}

				Console.ForegroundColor = ConsoleColor.White;
				foreach (var kvpair in dhashTable)
				{
					Console.WriteLine("Carpeta : " + kvpair.Key.ToString() + " Nombre formato: " + kvpair.Value.ToString());
				}

				Console.WriteLine("2-IMPRIMIENDO-----------------------------------------------------------------------");
				var imprimiendo = tcow.instancia.protocol_Get_Status();
				Console.WriteLine("Imprimiendo: " + imprimiendo);
				// The status is a string, and "true" in any case means the printer is printing.
				// protocol_Print_Status then gets false, and otherwise true, so each round flips
				// the state; the status is read again to show the result.
				if (imprimiendo.ToLower().Equals("true"))
				{
					bool resultado_imprimir = tcow.instancia.protocol_Print_Status(false);
					Console.WriteLine("Imprimir: " + resultado_imprimir.ToString());
				}
				else
				{
					bool resultado_imprimir = tcow.instancia.protocol_Print_Status(true);
					Console.WriteLine("Imprimir: " + resultado_imprimir.ToString());
				}

				imprimiendo = tcow.instancia.protocol_Get_Status();
				Console.WriteLine("Imprimiendo: " + imprimiendo);
				// respuesta was passed by value to TJXControl, so this prints the empty string it
				// was set to.
				Console.WriteLine("Version " + respuesta);
				Thread.Sleep(1000);
			}
			Console.ReadKey();
			FreeConsole();
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}


		/// <summary>
		/// Opens the file-cleaning dialog modally. When it closes with pabrirFormato set and a name
		/// given, that format is opened unless a canvas for it is already open.
		/// </summary>
		private void btnCleanFiles_Click(object sender, EventArgs e)
		{
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			Log.Info("btnCleanFiles_Click");
			frmCleanFiles frm = new frmCleanFiles(ctrl);
			frm.ShowDialog();

			if (frm.pabrirFormato)
			{
				if (frm.pNombreFormato != null)
				{
					String NombreFormatoSeleccionado = frm.pNombreFormato;
					bool estaAbierto = false;
					for (int i = 0; i < this.ListaDeCanvas.Count; i++)
					{
						// Open canvases are keyed by file name, with or without extension,
						// followed by eight spaces. The test does not use i, so every pass gives
						// the same result, and an empty ListaDeCanvas leaves estaAbierto false.
						if(ListaDeCanvas.ContainsKey(Path.GetFileName(NombreFormatoSeleccionado) + "        ") || ListaDeCanvas.ContainsKey(Path.GetFileNameWithoutExtension(NombreFormatoSeleccionado) + "        "))
						{
							estaAbierto = true;
							break;
						}
					}
					if (estaAbierto == false)
					{
						// A path that no longer exists is skipped without any message.
						if (File.Exists(NombreFormatoSeleccionado))
						{
							Abrir(NombreFormatoSeleccionado);
						}
					}
					else
					{
						// When the format is already open, an info dialog is shown instead of
						// opening a second copy.
						frmMensajeUnicoOk frm2 = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"),
							ctrl.Traductor("Frm_Main_Exist_Format"), 2, true, false, "", 0, "");
						frm2.ShowDialog();
					}
				}
			}
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

	}
}
