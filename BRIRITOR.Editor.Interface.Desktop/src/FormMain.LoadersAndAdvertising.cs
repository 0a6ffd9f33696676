/*
 * Provides main-form handlers for four jobs: importing a ZPL/PRN label file at a chosen
 * resolution, printer maintenance, the advertising panel, and inserting a drawn table. Both
 * maintenance handlers send the Aplink Version command and read the second dot-separated number of
 * the joined version strings. Only when it exceeds 7 do they open the keyboard download dialog or
 * push a new loader. The loader is fetched over HTTP, uploaded by FTP to the printer's SD card,
 * installed with UpgradeLoader and then deleted. Advertising images and a schedule text file are
 * downloaded, filtered by date and handed to the canvas. The table handler turns dialog sizes in
 * millimetres into grid lines, draws them on a bitmap and adds it as an image object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text;

using ClosedXML.Excel;
using GenericCanvas;

using log4net;

using System.Xml.Serialization;
using System.Linq;

using Rebex.Net;

using BRIRITOR.Aplink.API;

using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Core.Domain.Formas;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tables;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

using VncSharp;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

using BRIRITOR.HR.Control;

using ComboBox = System.Windows.Forms.ComboBox;
using DataGridView = System.Windows.Forms.DataGridView;
using DataGridViewCellStyle = System.Windows.Forms.DataGridViewCellStyle;
using DataGridViewColumn = System.Windows.Forms.DataGridViewColumn;
using DialogResult = System.Windows.Forms.DialogResult;
using File = System.IO.File;
using Label = System.Windows.Forms.Label;
using ListViewItem = System.Windows.Forms.ListViewItem;
using MenuItem = System.Windows.Forms.MenuItem;
using MessageBox = System.Windows.Forms.MessageBox;
using Path = System.IO.Path;
using Timer = System.Windows.Forms.Timer;
using Encoder = System.Drawing.Imaging.Encoder;
using ProgressBar = System.Windows.Forms.ProgressBar;
using PictureBox = System.Windows.Forms.PictureBox;
using FormBorderStyle = System.Windows.Forms.FormBorderStyle;
using Mutex = System.Threading.Mutex;
using Neodynamic.WinControls.BarcodeProfessional;

using System.ComponentModel.Design;

namespace BRIRITOR.Editor.Interface.Desktop
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		#region ZPL_decommented
		/// <summary>
		/// Asks the user for 203 or 300 dpi, then reads the chosen file into one string and passes
		/// it to CalcularZPL with that resolution. The value 300 is only a default that the
		/// selection replaces.
		/// </summary>
		private void zPL8Dpmm300DpiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			Log.Info("zPL8Dpmm300DpiToolStripMenuItem_Click");

			int dpis = 300;
			List<string> lstValues = new List<string>();
			lstValues.Add("203");
			lstValues.Add("300");
			BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmCombo frmSeleccion = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmCombo(ctrl, lstValues,false);
			frmSeleccion.setMensaje(ctrl.Traductor("frm_ZPL_Seleccionar_dpis"));
			frmSeleccion.StartPosition = FormStartPosition.CenterScreen;
			frmSeleccion.ShowInTaskbar = false;
			frmSeleccion.ShowDialog();
			// Nothing is imported unless the selection dialog returned a value. The value can only
			// be "203" or "300", so the conversion below gets a number.
			if (frmSeleccion.Pseleccion != null)
			{
				dpis = Convert.ToInt32(frmSeleccion.Pseleccion);
				OpenFileDialog dialog = new OpenFileDialog();
				dialog.Filter = "zpl files (*.zpl)|*.zpl|prn files (*.prn)|*.prn";
				// FilterIndex is 1-based, so the "*.prn" filter is the one preselected.
				dialog.FilterIndex = 2;
				dialog.RestoreDirectory = true;

				string content = string.Empty;

				if (dialog.ShowDialog() == DialogResult.OK)
				{
					try
					{
						if (dialog.FileName != null)
						{
							string line;

							// Read the file line by line.
							StreamReader file = new StreamReader(dialog.FileName);
							while ((line = file.ReadLine()) != null)
							{
								// A line ending in "Z64:" is appended with no line break, so the
								// following line is joined onto it. For example "...:Z64:"
								// followed by "eJx..." becomes one line "...:Z64:eJx...". Every
								// other line keeps a CRLF terminator.
								if (line.EndsWith("Z64:"))
								{
									content += line;
								}
								else
								{
									content += line + "\r\n";
								}
							}

							file.Close();
						}
						// Parsing and object creation happen in CalcularZPL. The object tree is
						// refreshed afterwards so the new items appear in it. Any exception in
						// reading or parsing is logged and shown with its own message.
						CalcularZPL(dpis, content);
						refrescarArbolObjetos();

					}
					catch (Exception f)
					{
						Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + f.ToString());
						BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk mUO = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), f.Message, 1, true);
						mUO.ShowDialog();
					}
				}

			}
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}
		#endregion

		#region DT2
		/// <summary>
		/// Opens the keyboard download dialog only for printers whose version passes the check
		/// below. Any other version gets a warning instead.
		/// </summary>
		public void downloadKeyboardsLCXToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

			try
			{
				Log.Info("downloadKeyboardsLCXToolStripMenuItem_Click");

				// The printer endpoint comes from the machine configuration. Text is encoded with
				// the configured encoding for commands sent through it.
				var printer = new BRIRITOR.Aplink.API.Printer();
				printer.Encoding = ctrl.configuracion.getEncoding();

				printer.IpAddress = ctrl.machine.PRINTER_IP;
				printer.TcpPort = ctrl.machine.PRINTER_PORT;
				printer.Timeout = 1000;

				// A failed or timed-out Version command throws. The outer catch then shows the
				// "check the printer connection" message.
				var versionAnswer = new BRIRITOR.Aplink.API.Commands.Version().Send(printer);

				var vers = string.Empty;
				// Each reported version string is appended with a trailing dot. For example, the
				// single version "1.8.3" gives "1.8.3." and splits into ["1","8","3",""].
				for (int i = 0; i < versionAnswer.Versions.Count; i++)
				{
					var item = versionAnswer.Versions[i];
					string st = item.Version;
					vers += st + ".";
				}

				string[] lstVersionApli = vers.Split('.');
				// Fewer than three parts means there is no second number to test. For example, a
				// lone version "5" becomes "5." and splits into two parts, so the warning is
				// shown.
				if (lstVersionApli.Length > 2)
				{
					int mayor = 0;
					// The second part decides; in the "1.8.3" example it is 8, which passes the ">
					// 7" test. A non-numeric part makes ToInt16 throw, and the catch reports it as
					// a connection error.
					mayor = Convert.ToInt16(lstVersionApli[1]);
					if (mayor > 7)
					{
						var dlg = new frmDownloadKeyboardsLCX(ctrl)
						{
							ShowInTaskbar = false
						};
						dlg.ShowDialog();

					}
					else
					{
						BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk mUO = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("This_functionality_is_not_available_for_the_version_of_this_printer"), 3, true);
						mUO.ShowDialog();
					}
				}
				else
				{
					BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk mUO = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("This_functionality_is_not_available_for_the_version_of_this_printer"), 3, true);
					mUO.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
				BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk mUO = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("You_must_check_the_printer_connection"), 1, true);
				mUO.ShowDialog();
			}

			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Applies the same version gate as the keyboard handler. For a qualifying printer it
		/// downloads the loader file, uploads it over FTP, asks the printer to install it, and
		/// reports success or a warning.
		/// </summary>
		public void loaderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

			try
			{
				Log.Info("loaderToolStripMenuItem_Click");

				var printer = new BRIRITOR.Aplink.API.Printer();
				printer.Encoding = ctrl.configuracion.getEncoding();

				printer.IpAddress = ctrl.machine.PRINTER_IP;
				printer.TcpPort = ctrl.machine.PRINTER_PORT;
				printer.Timeout = 1000;

				var versionAnswer = new BRIRITOR.Aplink.API.Commands.Version().Send(printer);

				var vers = string.Empty;
				for (int i = 0; i < versionAnswer.Versions.Count; i++)
				{
					var item = versionAnswer.Versions[i];
					string st = item.Version;
					vers += st + ".";
				}

				string[] lstVersionApli = vers.Split('.');
				if (lstVersionApli.Length > 2)
				{
					int mayor = 0;
					mayor = Convert.ToInt16(lstVersionApli[1]);
					if (mayor > 7)
					{
						// read loader version from the URL
						WebRequest request = WebRequest.Create("http://updates.example//UPDATE/LCX/loader.txt");
						request.Timeout = 5000;
						request.UseDefaultCredentials = true;
						request.Proxy.Credentials = request.Credentials;

						using (Stream stream = request.GetResponse().GetResponseStream())
						{
							StreamReader reader = new StreamReader(stream);
							String fileVersion = reader.ReadLine();
						}

						// save current loader file

						var loaderPath = string.Empty;
						// The local copy goes into an "Upgrade" folder under the path from
						// llenarmydocpath. The folder is created on first use.
						loaderPath = ctrl.llenarmydocpath();

						loaderPath = Path.Combine(loaderPath, "Upgrade");
						if (!Directory.Exists(loaderPath))
						{
							Directory.CreateDirectory(loaderPath);

						}

						string url = @"http://updates.example/UPDATE/LCX/lcxloader.afp";
						//actualizacion de loader local
						string local = Path.Combine(loaderPath, "lcxloader.afp");
						// Any earlier copy is removed so the download writes a fresh file.
						if (File.Exists(local))
						{
							File.Delete(local);
						}

						WebClient wc = new WebClient();
						// The download uses the usuario/pass credentials held by the form, the
						// same ones the advertising download uses.
						wc.Credentials = new NetworkCredential(usuario, pass);
						wc.DownloadFile(new Uri(url), local);

						// send loader to the printer

						var printer_for_loader = new BRIRITOR.Aplink.API.Printer();
						printer_for_loader.Encoding = ctrl.configuracion.getEncoding();

						printer_for_loader.IpAddress = ctrl.machine.PRINTER_IP;
						printer_for_loader.TcpPort = ctrl.machine.PRINTER_PORT;
						printer_for_loader.Timeout = 2500;

						// This one printer-side path is used for the FTP upload, the UpgradeLoader
						// command and the cleanup delete, so the three must stay identical.
						var loaderName = @"\SDCard\lcxloader.afp";

						Rebex.Net.Ftp ftp = new Rebex.Net.Ftp();
						try
						{
							ftp.Encoding = Encoding.UTF8;
							// The FTP server is the printer itself, at the same IP address as the
							// command port.
							ftp.Connect(ctrl.machine.PRINTER_IP);
							ftp.Login("<FTP_USER>", "<FTP_PASSWORD>");
							ftp.PutFile(local, loaderName);

							try
							{
								// CommandSuccessful selects between the "updated successfully"
								// message and the unavailable-version warning.
								if (new BRIRITOR.Aplink.API.Commands.UpgradeLoader(loaderName).Send(printer_for_loader).CommandSuccessful)
								{
									BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk mUO = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Message_updated_successfully"), 2, true);
									mUO.ShowDialog();
								}
								else
								{
									BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk mUO = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("This_functionality_is_not_available_for_the_version_of_this_printer"), 3, true);
									mUO.ShowDialog();
								}
							}
							finally
							{
								// The uploaded file is removed from the printer whether the
								// command succeeded, failed or threw.
								ftp.DeleteFile(loaderName);
							}
						}
						finally
						{
							// The FTP client is disposed even if connect, login or upload fail.
							// Those exceptions still reach the outer catch and its connection
							// message.
							ftp.Dispose();
						}
					}
					else
					{
						BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk mUO = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("This_functionality_is_not_available_for_the_version_of_this_printer"), 3, true);
						mUO.ShowDialog();
					}
				}
				else
				{
					BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk mUO = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("This_functionality_is_not_available_for_the_version_of_this_printer"), 3, true);
					mUO.ShowDialog();
				}	
			}
			catch (Exception ex)
			{
				Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
				BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk mUO = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("You_must_check_the_printer_connection"), 1, true);
				mUO.ShowDialog();
			}

			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}
		#endregion

		//application events
		private void FormMain_Resize(object sender, EventArgs e)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			Log.Info("FormMain_Resize");

			// Gives the canvas the new form size and repaints the advertising panel at offset
			// (0,0). The current location of the format configuration panel is then stored as its
			// initial position.
			canvas.frmMainSize = new System.Drawing.Size(this.Width, this.Height);
			canvas.PintarPanelPublicidad(0, 0);

			posConfiguracionFormatoInicial = pnlConfiguracionFormato.Location;

			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
        /// Return a list with all available advertising.
        /// </summary>
        private List<string> getPublicidad()
        {
            // Builds the list of URLs to download. It has one ".gif" per line of the remote index
            // file, followed by the index file itself.
            List<string> rutasPublicidad = new List<string>();
			try
			{
				var url = Path.Combine(@"http://updates.example/ADVERTISING/publicityLink.txt");

				WebRequest request = WebRequest.Create(url);
				request.Timeout = 5000;
				request.UseDefaultCredentials = true;
				request.Proxy.Credentials = request.Credentials;
				WebResponse response = request.GetResponse();

				ArrayList lista = new ArrayList();
				using (Stream stream = response.GetResponseStream())
				{
					StreamReader reader = new StreamReader(stream);
					// For each line only the text before the first '=' is used as the image name.
					// For example "promo1=..." becomes ".../ADVERTISING/promo1.gif". An empty
					// first line adds no images.
					String image = reader.ReadLine();
					if (image != String.Empty)
					{
						var texts = image.Split('=');
						lista.Add("http://updates.example/ADVERTISING/" + texts[0] + ".gif");

						while (!reader.EndOfStream)
						{
							image = reader.ReadLine();
							texts = image.Split('=');
							lista.Add("http://updates.example/ADVERTISING/" + texts[0] + ".gif");
						}
					}
				}
				// Only the URL strings gathered so far are copied across. If an error occurs
				// partway, the list holds just the entries read before it.
				if (lista.Count > 0)
				{
					for (int i = 0; i < lista.Count; i++)
					{
						rutasPublicidad.Add(lista[i].ToString());

					}
				}
			}
			catch
			{

			}

            // The index file is added after every catch path and always last. CargarPublicidad
            // therefore downloads it after all images, and its schedule lines can find the image
            // objects already created.
            rutasPublicidad.Add(@"http://updates.example/ADVERTISING/publicityLink.txt");

            return rutasPublicidad;
        }

		/// <summary>
        /// Download all advertising and show it on the canvas
        /// </summary>
        private void CargarPublicidad()
        {
			// When noVolverAAbrirPublicidad is set, the method returns without touching the canvas
			// at all, not even to hide the panel.
			if (!noVolverAAbrirPublicidad)
			{
				bool descargarPublicidad = false;

				// Advertising is downloaded only when the machine name contains this fixed
				// substring. On any other machine the panel is simply hidden.
				if (System.Environment.MachineName.Contains("P-BRIRITOR"))
				{
					descargarPublicidad = true;
				}

				if (descargarPublicidad)
				{
					Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

					try
					{
						Log.Info("CargarPublicidad");

						// The first successful run downloads everything and sets
						// publicidadDescargada. Later calls reuse lstImagenesPublicidad without
						// any network access. If an exception aborts the first run, the flag stays
						// false and the next call downloads again.
						if (!publicidadDescargada)
						{
							string route = Path.Combine(ctrl.llenarmydocpath().ToString(), "Advertising");

							// Deleting and recreating the folder clears images from earlier runs.
							// If this fails, the error is logged and the downloads still go ahead.
							if (Directory.Exists(route))
							{
								try
								{
									Directory.Delete(route, true);
									Directory.CreateDirectory(route);
								}
								catch (Exception ex)
								{
									Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
								}
							}
							else
								Directory.CreateDirectory(route);

							var imagenes = this.getPublicidad();
							WebClient webClient = new WebClient();
							webClient.Credentials = new NetworkCredential(usuario, pass);

							//download publicity images
							for (int i = 0; i < imagenes.Count; i++)
							{
								// The route is rebuilt on every pass because the previous pass
								// overwrote it with a file path.
								route = Path.Combine(ctrl.llenarmydocpath().ToString(), "Advertising");
								string url = imagenes[i];
								// The local file name is the last segment of the URL. A later URL
								// with the same name replaces the earlier file.
								string imagePath = Path.GetFileName(imagenes[i].ToString());
								route = Path.Combine(route, imagePath);

								if (File.Exists(route))
								{
									File.Delete(route);
								}
								webClient.DownloadFile(new Uri(url), route);

								// Every non-text file is loaded as an image object named after its
								// file name without the extension. The text file is the schedule
								// applied to those objects.
								if (!route.EndsWith(".txt"))
								{
									//Crear el objeto publicidad
									ObjetoPublicidad item = new ObjetoPublicidad();
									item.imagenPublicidad = Image.FromFile(route);
									item.nombrePublicidad = Path.GetFileNameWithoutExtension(route);
									lstImagenesPublicidad.Add(item);
								}
								else if (route.EndsWith("txt"))
								{
									// Each schedule line has the form
									// name=link=ddMMyyyy=ddMMyyyy=seconds. The name is matched
									// case-insensitively, and every matching image receives the
									// link, start date, end date and duration. Lines without
									// exactly five fields are ignored. A date or number that fails
									// to parse throws, and the outer catch hides the panel.
									string line; 
									using (StreamReader filetxt = new StreamReader(route))
									{
									while ((line = filetxt.ReadLine()) != null)
									{
										string[] lines = line.Split('=');
										if (lines.Length == 5)
										{
											for (int l = 0; l < lstImagenesPublicidad.Count; l++)
											{
												if (lstImagenesPublicidad[l].nombrePublicidad.ToUpper().Equals(lines[0].ToUpper()))
												{
													lstImagenesPublicidad[l].rutaPublicidad = lines[1];
													lstImagenesPublicidad[l].DateInicio = DateTime.ParseExact(lines[2], "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture);
													lstImagenesPublicidad[l].DateFin = DateTime.ParseExact(lines[3], "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture);
													lstImagenesPublicidad[l].SegundosDuracion = Convert.ToInt16(lines[4]);
												}
											}
										}
									}
									filetxt.Close();
									}

								}
							}

							// Check dates
							List<ObjetoPublicidad> listaPublicidaFechaCorrecta = new List<ObjetoPublicidad>();
							// An image is kept only if the current time lies strictly between its
							// start and end dates. Items whose dates fail the comparison are
							// dropped.
							for (int i = 0; i < lstImagenesPublicidad.Count; i++)
							{
								try
								{
									DateTime FechaFin = lstImagenesPublicidad[i].DateFin;
									DateTime FechaInicio = lstImagenesPublicidad[i].DateInicio;

									if (lstImagenesPublicidad[i].DateFin > DateTime.Now && lstImagenesPublicidad[i].DateInicio < DateTime.Now)
									{
										listaPublicidaFechaCorrecta.Add(lstImagenesPublicidad[i]);
									}
								}
								catch
								{

								}
							}

							// The list is replaced only when the filter removed something, so an
							// unchanged list keeps its original instance.
							if (listaPublicidaFechaCorrecta.Count != lstImagenesPublicidad.Count)
							{
								lstImagenesPublicidad = listaPublicidaFechaCorrecta;
							}

							// At least two images are needed; with one or none the panel is
							// hidden. The second argument is the negation of ctrl.getNoDongle().
							if (lstImagenesPublicidad.Count > 1)
							{
								canvas.setPublicidad(lstImagenesPublicidad, !ctrl.getNoDongle());
							}
							else
								canvas.VerPublicidad(false);

							publicidadDescargada = true;
						}
						else if (lstImagenesPublicidad.Count > 1)
						{
							canvas.setPublicidad(lstImagenesPublicidad, !ctrl.getNoDongle());
						}
						else
							canvas.VerPublicidad(false);

					}
					catch (Exception ex)
					{
						Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
						canvas.VerPublicidad(false);
					}

					Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
				}
				else
					canvas.VerPublicidad(false);
			}
		}

		#region DT2
		/// <summary>
        /// Mostrar un formulario para insertar la información con el número de columnas y de filas
        /// Generar el tamaño de la tabla y crear la imagen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddTable_Click(object sender, EventArgs e)
        {
            // The dialog starts at 1 row and 1 column and receives the canvas width in millimetres
            // minus 20.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("btnAddTable_Click");

            frmAddTable dlgAddTable = new frmAddTable(ctrl, 1, 1, Convert.ToInt32(canvas.intCanvasWidthMilimeters - 20));
            dlgAddTable.ShowInTaskbar = false;
            dlgAddTable.ShowDialog();

            //Si usuario pulsa en guardar y salir
            if (dlgAddTable.SalirYGuardar)
            {
                //Variables
                double tableWidth = dlgAddTable.tableWidth;
                double tableHeight = dlgAddTable.tableHeight;
                // Millimetres are converted to pixels at 180 per inch, as mm × 180 / 25.4. For
                // example, a 50 mm wide table gives 354.33, which becomes a 354-pixel bitmap
                // width.
                double intWidth = Convert.ToDouble((dlgAddTable.LineWidth * 180) / 25.4);
                double newwidth = (tableWidth * 180) / 25.4;
                double newheight = (tableHeight * 180) / 25.4;

                Bitmap bitmap = new Bitmap(Convert.ToInt32(newwidth), Convert.ToInt32(newheight));
                Graphics graphics = Graphics.FromImage(bitmap);
                // A grid of n rows needs n + 1 horizontal lines, and m columns need m + 1 vertical
                // lines.
                int intRows = dlgAddTable.rows + 1;
                int intColumns = dlgAddTable.columns + 1;

                // Row height and column width stay in millimetres, as decimals. For example, a 30
                // mm height with 3 rows gives 10 mm rows. A row or column count of zero throws
                // DivideByZeroException here.
                decimal heightRows = Convert.ToDecimal(Convert.ToDecimal(tableHeight) / Convert.ToDecimal(dlgAddTable.rows));
                decimal widthColumn = Convert.ToDecimal(Convert.ToDecimal(tableWidth) / Convert.ToDecimal(dlgAddTable.columns));

                //Crear la tabla (que solo es una colección de líneas)
                TableAplink table = new TableAplink();
                decimal lineRoundX = Convert.ToDecimal(0);
                decimal lineRoundY = Convert.ToDecimal(0);
                decimal posXFinal = Convert.ToDecimal(tableWidth);
                decimal posYFinal = Convert.ToDecimal(0);
                table.lstLines = new List<LineAplink>();

                //Pintar las líneas horizontales, para la z del printer empieza arriba a izquierda siendo como mira.
                for (int i = 0; i < intRows; i++)
                {
                    //Instanciar un objeto LineAplinkz y añadirlo a colección
                    LineAplink item = new LineAplink();
                    item.PositionX = Convert.ToDouble(lineRoundX);
                    item.posicionXFinal = Convert.ToSingle(posXFinal);
                    item.PositionY = Convert.ToDouble(lineRoundY);
                    item.posicionYFinal = Convert.ToSingle(posYFinal);
                    item.LineWidth = intWidth;
                    item.LineLength = item.posicionXFinal - item.PositionX;
                    // The dictionary is created just before these checks, so the Add branch is
                    // always the one taken. It stores the start and end coordinates as decimal
                    // strings.
                    item.dicLinePorCanvas = new Dictionary<string, string>();
                    if (!item.dicLinePorCanvas.ContainsKey("posicionFinalX"))
                        item.dicLinePorCanvas.Add("posicionFinalX", posXFinal.ToString());
                    else
                        item.dicLinePorCanvas["posicionFinalX"] = posXFinal.ToString();
                    if (!item.dicLinePorCanvas.ContainsKey("posicionInicialX"))
                        item.dicLinePorCanvas.Add("posicionInicialX", lineRoundX.ToString());
                    else
                        item.dicLinePorCanvas["posicionInicialX"] = lineRoundX.ToString();
                    if (!item.dicLinePorCanvas.ContainsKey("posicionFinalY"))
                        item.dicLinePorCanvas.Add("posicionFinalY", posYFinal.ToString());
                    else
                        item.dicLinePorCanvas["posicionFinalY"] = posYFinal.ToString();
                    if (!item.dicLinePorCanvas.ContainsKey("posicionInicialY"))
                        item.dicLinePorCanvas.Add("posicionInicialY", lineRoundY.ToString());
                    else
                        item.dicLinePorCanvas["posicionInicialY"] = lineRoundY.ToString();
                    // Start and end Y advance together, so every horizontal line stays level.
                    lineRoundY = lineRoundY + heightRows;
                    posYFinal = posYFinal + heightRows;
                    table.lstLines.Add(item);
                }

                lineRoundX = Convert.ToDecimal(0);
                lineRoundY = Convert.ToDecimal(0);
                posXFinal = Convert.ToDecimal(0);
                // After the loop posYFinal has gone one step past the last line, to (rows + 1) ×
                // row height. Subtracting one row gives the table height, the end Y of every
                // vertical line. In the example 40 − 10 = 30.
                posYFinal = Convert.ToDecimal(posYFinal - heightRows);

                //verticales
                //Pintar las líneas verticales
                for (int i = 0; i < intColumns; i++)
                {
                    //Instanciar un objeto LineAplinkz y añadirlo a colección
                    LineAplink item = new LineAplink();
                    item.PositionX = Convert.ToDouble(lineRoundX);
                    item.posicionXFinal = Convert.ToSingle(posXFinal);
                    item.PositionY = Convert.ToDouble(lineRoundY);
                    item.posicionYFinal = Convert.ToSingle(posYFinal);
                    item.LineWidth = intWidth;
                    // For vertical lines the length is the Y extent, because start X and end X are
                    // equal.
                    item.LineLength = item.posicionYFinal - item.PositionY;
                    item.dicLinePorCanvas = new Dictionary<string, string>();
                    if (!item.dicLinePorCanvas.ContainsKey("posicionFinalX"))
                        item.dicLinePorCanvas.Add("posicionFinalX", posXFinal.ToString());
                    else
                        item.dicLinePorCanvas["posicionFinalX"] = posXFinal.ToString();
                    if (!item.dicLinePorCanvas.ContainsKey("posicionInicialX"))
                        item.dicLinePorCanvas.Add("posicionInicialX", lineRoundX.ToString());
                    else
                        item.dicLinePorCanvas["posicionInicialX"] = lineRoundX.ToString();
                    if (!item.dicLinePorCanvas.ContainsKey("posicionFinalY"))
                        item.dicLinePorCanvas.Add("posicionFinalY", posYFinal.ToString());
                    else
                        item.dicLinePorCanvas["posicionFinalY"] = posYFinal.ToString();
                    if (!item.dicLinePorCanvas.ContainsKey("posicionInicialY"))
                        item.dicLinePorCanvas.Add("posicionInicialY", lineRoundY.ToString());
                    else
                        item.dicLinePorCanvas["posicionInicialY"] = lineRoundY.ToString();
                    lineRoundX = lineRoundX + widthColumn;
                    posXFinal = posXFinal + widthColumn;
                    table.lstLines.Add(item);
                }

                //DIBUJAR
                Pen pen = new Pen(Color.Black, Convert.ToSingle(intWidth));

                //Pintar documento
                for (int i = 0; i < table.lstLines.Count; i++)
                {
                    // Line endpoints are stored in millimetres and converted to pixels only for
                    // drawing. Each value is rounded to the nearest whole pixel.
                    Point lineIni = new Point(Convert.ToInt32((table.lstLines[i].PositionX * 180) / 25.4), Convert.ToInt32((table.lstLines[i].PositionY * 180) / 25.4));
                    Point lineFin = new Point(Convert.ToInt32((table.lstLines[i].posicionXFinal * 180) / 25.4), Convert.ToInt32((table.lstLines[i].posicionYFinal * 180) / 25.4));
                    graphics.DrawLine(pen, lineIni, lineFin);
                }

                pen.Dispose();

                //Añadir la imagen al proceso normal de añadir una imagen.
                ImageAplink dashRect = new ImageAplink();

                // These fixed values are passed as the two size arguments to canvas.AddItem.
                int larg = 5;
                int ancho = 5;

                DateTime time = DateTime.Now;
                // The file name is built from the current time down to milliseconds, so tables
                // added in quick succession get distinct names. The name without ".bmp" also
                // becomes the object's Name.
                string format = time.ToString("ddMMyyHHmmssfff") + ".bmp";
                dashRect.Path = System.IO.Path.Combine(@"C:/BRIRITOR/IMAGES/", format);
                // If the dialog reports an edited image, that image is saved in place of the
                // freshly drawn grid.
                if (!dlgAddTable.editada)
                {
                    bitmap.Save(dashRect.Path);
                }
                else
                {
                    bitmap = dlgAddTable.imagenEditada;
                    bitmap.Save(dashRect.Path);
                }
                dashRect.Name = format.Replace(".bmp", "");
                // addListObject returns the key that identifies the new object. The canvas item,
                // the bitmap lookup and the selection below all use that key.
                long key = ctrl.addListObject(dashRect, graphics, ctrlPrincipal.FieldTypes.Image, true);
                // "TJX" machines use the AddItem overload with a middle-centre anchor. Other
                // machines use the overload that takes the object's own Alignment.
                if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("TJX"))
                {
                    canvas.AddItem(GenericCanvas.CanvasItem.FieldTypes.Image, key, ctrl.getColeccionDeObjetos().getBitmap(key), larg, ancho, GenericCanvas.AnchorPoint.MiddleCenter, dashRect.Rotation.ToString(), false, false, true, true, false);
                }
                else
                {
                    canvas.AddItem(key, ctrl.getColeccionDeObjetos().getBitmap(key), larg, ancho, dashRect.Alignment, dashRect.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false, false);
                }

                // Width and height are read back from the bitmap stored in the object collection,
                // not from the local bitmap.
                dashRect.ImgWidth = ctrl.getColeccionDeObjetos().getBitmap(key).Width;
                dashRect.ImgHeight = ctrl.getColeccionDeObjetos().getBitmap(key).Height;
                refrescarArbolObjetos();

                // Only the new table is left selected, and the toolbar buttons are updated for it.
                canvas.UnselectAllItems();
                canvas.SelectItem(key);
                VerBotonesSegunObjeto(canvas.SelectedObjects);

                // Forces a collection, waits for pending finalizers, and then marks both the form
                // and the canvas through bolTeCanvis.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                bolTeCanvis = true;
                canvas.bolTeCanvis = true;
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
		#endregion
	}
}
