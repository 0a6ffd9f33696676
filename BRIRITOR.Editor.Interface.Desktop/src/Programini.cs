/*
 * Runs the desktop designer's startup sequence and then its main window. Main configures log4net
 * from a file beside the assembly, prunes old log files, and ends a second instance started
 * without arguments. It then creates working folders under C:\BRIRITOR and a per-user folder,
 * moves or removes a legacy copy of that folder, writes pictogram images, and loads or creates
 * Configuration.xml. When another same-named process is running, a file passed on the command line
 * is handed over through a Process folder instead of opening a window. Most steps catch their own
 * errors, log them, show a numbered message and carry on, so later steps may run with rootdir or
 * rootpath still empty; CopyDirectory and ClearFolder are the recursive helpers behind the
 * legacy-folder handling.
 */
using log4net.Config;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Editor.Persistance;

namespace BRIRITOR.Editor.Interface.Desktop
{
	internal static class Programini
	{
		private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

		private static log4net.ILog log = log4net.LogManager.GetLogger("DesignerLog");

		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(defaultValue: false);
			// The config path comes from the executing assembly's location, not the working
			// directory, so starting from a shortcut or another folder still finds log4net.config.
			XmlConfigurator.Configure(new FileInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "log4net.config")));
			// Errors inside this call are caught there and at most show a message, so startup
			// always continues past it.
			Programini.BorrarElUltimoMesDeLogs();
			Programini.Log.Info("Inicializando aplicación");
			Programini.Log.Info("Usuario conectado: " + Environment.UserName);
			string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			Programini.Log.Info("Version Designer instalada: " + version);
			// arrPar is read again further down to choose between file hand-off, test mode and
			// opening a file; element 0 is the executable path, so a passed argument is at index
			// 1.
			string[] arrPar = null;
			try
			{
				arrPar = Environment.GetCommandLineArgs();
				Process[] procesos = Process.GetProcesses();
				string name = Process.GetCurrentProcess().ProcessName;
				int processesByName = 0;
				Process process = null;
				Process[] array = procesos;
				// process ends up as this process's own entry, and processesByName counts this
				// process too.
				foreach (Process proc in array)
				{
					if (proc.ProcessName.ToString().Equals(name))
					{
						processesByName++;
						if (proc.Id == Process.GetCurrentProcess().Id)
						{
							process = proc;
						}
					}
				}
				string[] args = Environment.GetCommandLineArgs();
				// args[0] is the executable path, so Length <= 1 means nothing was passed; a
				// second instance started that way kills itself, while one started with an
				// argument goes on to the hand-off check in the configuration step.
				if (processesByName > 1 && args.Length <= 1)
				{
					try
					{
						if (process != null)
						{
							process.Kill();
						}
					}
					catch
					{
						// Killing itself failed, so this instance stops by returning from Main
						// before any folder or window is created.
						Application.Exit();
						return;
					}
				}
			}
			catch
			{
				// A failed instance check is reported but does not stop startup; the folder step
				// still runs.
				Programini.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\nError checking instance");
				frmMensajeUnicoOk frm = new frmMensajeUnicoOk("ERROR", "BRIRITOR DESIGNER: Error checking instance", 1, verBotonOk: true, verNoMostrarMas: false, "", 0)
				{
					StartPosition = FormStartPosition.CenterScreen
				};
				frm.ShowDialog();
			}
			try
			{
				Programini.Log.Info("[OK] Se revisan los directorios");
				if (!Directory.Exists("C:\\BRIRITOR"))
				{
					Directory.CreateDirectory("C:\\BRIRITOR");
				}
				if (!Directory.Exists("C:\\BRIRITOR\\IMAGES"))
				{
					Directory.CreateDirectory("C:\\BRIRITOR\\IMAGES");
				}
				if (!Directory.Exists("C:\\BRIRITOR\\FORMAT"))
				{
					Directory.CreateDirectory("C:\\BRIRITOR\\FORMAT");
				}
				if (!Directory.Exists("C:\\BRIRITOR\\CONFIGURATION"))
				{
					Directory.CreateDirectory("C:\\BRIRITOR\\CONFIGURATION");
				}
				Programini.Log.Info("[OK] Se crean si no existen los directorios correctamente");
			}
			catch
			{
				Programini.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n[ERROR] No se crean los directorios correctamente");
				MessageBox.Show("Error checking init folders");
			}
			string rootdir = string.Empty;
			string tempdir = string.Empty;
			try
			{
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), inherit: false);
				// The product name from AssemblyProductAttribute names the per-user folder;
				// without that attribute the entry assembly's name is used instead.
				if (attributes.Length == 0)
				{
					rootdir = Assembly.GetEntryAssembly().GetName().Name;
				}
				else
				{
					rootdir = ((AssemblyProductAttribute)attributes[0]).Product;
				}
				tempdir = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
				if (tempdir.Contains("AppData"))
				{
					tempdir = tempdir.Replace("AppData", "");
				}
			}
			catch
			{
				// After this failure rootdir or tempdir may stay empty, and the following steps
				// still run with those values.
				new frmMensajeUnicoOk("Initial error", "Fatal error in application start E-001.", 1, verBotonOk: true, verNoMostrarMas: false, "", 0).ShowDialog();
			}
			string rootpath = string.Empty;
			string rootPathOld = string.Empty;
			try
			{
				Programini.Log.Info("[OK] Se hace un control del directorio antiguo");
				rootpath = Path.Combine(tempdir, rootdir.ToString());
				// rootPathOld is rootpath with a fixed suffix; when both folders exist the current
				// one is kept and the old one emptied and removed, otherwise the old one is moved
				// into place.
				rootPathOld = rootpath + " 2016";
				if (Directory.Exists(rootPathOld))
				{
					if (Directory.Exists(rootpath))
					{
						// ClearFolder runs first because Directory.Delete without the recursive
						// flag fails on a folder that is not empty.
						ClearFolder(rootPathOld);
						Directory.Delete(rootPathOld);
					}
					else
					{
						try
						{
							Programini.Log.Info("[OK] Se mueven los archivos del directorio antiguo");
							Directory.Move(rootPathOld, rootpath);
						}
						catch (Exception ex)
						{
							// If the move fails, the contents are copied into place, then the
							// legacy folder is deleted and the error shown.
							Programini.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
							Programini.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n[ERROR] Error al gestionar directorio antiguo");
							CopyDirectory(new DirectoryInfo(rootPathOld), new DirectoryInfo(rootpath));
							ClearFolder(rootPathOld);
							Directory.Delete(rootPathOld);
							new frmMensajeUnicoOk("", ex.Message.ToString(), 1, verBotonOk: true, verNoMostrarMas: false, "", 0).ShowDialog();
						}
					}
				}
			}
			catch
			{
				Programini.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n[ERROR] Error al gestionar directorio antiguo");
				new frmMensajeUnicoOk("Initial error", "Fatal error in application start E-002.", 1, verBotonOk: true, verNoMostrarMas: false, "", 0).ShowDialog();
			}
			try
			{
				if (Environment.OSVersion.Version.Major >= 6)
				{
					tempdir = Directory.GetParent(tempdir).ToString();
				}
				// rootpath is created here when neither the current nor the legacy folder existed.
				if (!Directory.Exists(rootpath))
				{
					Directory.CreateDirectory(rootpath);
				}
				Programini.Log.Info("[OK] Se crean los pictogramas");
				// Images are written only when the Pictograms folder is missing, so an existing
				// folder with removed or changed files is left as it is; ten resource images are
				// saved under fixed file names.
				if (!Directory.Exists(Path.Combine(rootpath, "Pictograms")))
				{
					string destination = Path.Combine(rootpath, "Pictograms");
					Directory.CreateDirectory(destination);
					Resources.GHS01_Bomba_explotando.Save(Path.Combine(destination, "GHS01.gif"));
					Resources.GHS02_Llama.Save(Path.Combine(destination, "GHS02.gif"));
					Resources.GHS03_Llama_sobre_un_círculo.Save(Path.Combine(destination, "GHS03.gif"));
					Resources.GHS04_Bombona_de_gas.Save(Path.Combine(destination, "GHS04.gif"));
					Resources.GHS05_Corrosión.Save(Path.Combine(destination, "GHS05.gif"));
					Resources.GHS06_Calavera_y_tibias_cruzadas.Save(Path.Combine(destination, "GHS06.gif"));
					Resources.GHS07_Signo_de_exclamación.Save(Path.Combine(destination, "GHS07.gif"));
					Resources.GHS08_Peligro_para_la_salud.Save(Path.Combine(destination, "GHS08.gif"));
					Resources.GHS09_Medio_ambiente.Save(Path.Combine(destination, "GHS09.gif"));
					Resources.triangulo.Save(Path.Combine(destination, "triangle.png"));
				}
			}
			catch
			{
				Programini.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n[ERROR] Al crear los pictogramas");
				new frmMensajeUnicoOk("Initial error", "Fatal error in application start E-003.", 1, verBotonOk: true, verNoMostrarMas: false, "", 0).ShowDialog();
			}
			try
			{
				// A folder named Pictogramas, distinct from the Pictograms folder filled above, is
				// emptied and deleted whenever present; a failure there is only logged.
				if (Directory.Exists(Path.Combine(rootpath, "Pictogramas")))
				{
					try
					{
						Programini.Log.Info("[OK] Se limpia la carpeta de pictogramas y se vuelve a crear");
						ClearFolder(Path.Combine(rootpath, "Pictogramas"));
						Directory.Delete(Path.Combine(rootpath, "Pictogramas"));
					}
					catch (Exception ex2)
					{
						Programini.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex2.ToString());
						Programini.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n[ERROR] Al crear los pictogramas");
					}
				}
			}
			catch
			{
				Programini.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n[ERROR] Al crear los pictogramas _ 2");
				new frmMensajeUnicoOk("Initial error", "Fatal error in application start E-004.", 1, verBotonOk: true, verNoMostrarMas: false, "", 0).ShowDialog();
			}
			try
			{
				Programini.Log.Info("[OK] Se configura la ejecución con configuration.xml");
				string configpath = Path.Combine(rootpath, "Configuration.xml");
				if (File.Exists(configpath))
				{
					XmlDocument xmlDoc = new XmlDocument();
					// With no resolver, external entities and DTD references in the file are not
					// fetched while loading.
					xmlDoc.XmlResolver = null;
					try
					{
						xmlDoc.Load(configpath);
					}
					catch (Exception ex3)
					{
						Programini.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex3.ToString());
						// An unreadable config is renamed to .old, replacing any earlier .old, so
						// the File.Exists check below fails and the no-config branch writes a
						// fresh Configuration.xml.
						if (File.Exists(configpath))
						{
							string configpathold = configpath + ".old";
							if (File.Exists(configpathold))
							{
								File.Delete(configpathold);
							}
							File.Move(configpath, configpathold);
							File.Delete(configpath);
						}
					}
				}
				if (File.Exists(configpath))
				{
					Programini.Log.Info("[OK] Se lee el idioma");
					string idioma = new LecturaEscrituraFicheroConfiguacionVersionEscritorio(rootpath).getIdiomaGuardado();
					// A missing or empty saved language falls back to English.
					if (idioma == null || idioma == string.Empty)
					{
						idioma = "English";
					}
					Programini.Log.Info("Idioma = " + idioma);
					// This second scan runs only when a config exists and keeps every match; a
					// count above one means another instance survived the earlier check, as when
					// this one was started with an argument.
					List<Process> processesByName = new List<Process>();
					try
					{
						Programini.Log.Info("[OK] Se comprueba que no puedan existir dos instancias a la vez");
						Process[] array = Process.GetProcesses();
						string name = Process.GetCurrentProcess().ProcessName;
						Process[] array2 = array;
						foreach (Process proc in array2)
						{
							if (proc.ProcessName.ToString().Equals(name))
							{
								processesByName.Add(proc);
							}
						}
					}
					catch
					{
						Programini.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n[ERROR] Al controlar varias instancias.");
						new frmMensajeUnicoOk("Initial error", "Fatal error in application start E-005.", 1, verBotonOk: true, verNoMostrarMas: false, "", 0).ShowDialog();
					}
					// With another instance running, this process never opens a window. If the
					// Process folder already existed and a file was passed, that file is copied
					// there and this process exits, replacing a same-named file already there.
					if (processesByName.Count > 1)
					{
						try
						{
							Programini.Log.Info("[OK] Se mira de cerrar si hay dos instancias del Designer");
							string copiarLabel = Path.Combine(rootpath, "Process");
							if (!Directory.Exists(copiarLabel))
							{
								Directory.CreateDirectory(copiarLabel);
							}
							else if (arrPar.Length > 1)
							{
								string sourcePath = arrPar[1];
								string destPath = Path.Combine(copiarLabel, Path.GetFileName(arrPar[1]));
								File.Copy(sourcePath, destPath, overwrite: true);
								Application.Exit();
								return;
							}
						}
						catch
						{
							Programini.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n[ERROR] Se mira de cerrar si hay dos instancias del Designer");
							new frmMensajeUnicoOk("Initial error", "Fatal error in application start E-006.", 1, verBotonOk: true, verNoMostrarMas: false, "", 0).ShowDialog();
						}
					}
					else
					{
						FormMain formulario;
						// The first argument goes to the FormMain constructor as well as being
						// used below, and "t" is passed to it just like a file path.
						if (arrPar.Length > 1)
						{
							formulario = new FormMain(idioma, arrPar[1].ToString());
							// A set forzarSalir right after construction becomes an exception,
							// which the outer catch shows with its message before exiting.
							if (formulario.forzarSalir)
							{
								throw new Exception("You need to select a printer to start BRIRITOR Designer.");
							}
						}
						else
						{
							formulario = new FormMain(idioma, "");
							if (formulario.forzarSalir)
							{
								throw new Exception("You need to select a printer to start BRIRITOR Designer.");
							}
						}
						// When aplicacionCerradaPorUsuario is set during construction, no window
						// runs and Main simply ends.
						if (!formulario.aplicacionCerradaPorUsuario)
						{
							try
							{
								if (arrPar.Length > 1)
								{
									// The lone argument "t" sets EnTestDeDescarga and calls
									// CheckVersion before the window runs; any other argument is
									// stored as archivoAAbrir.
									if (arrPar[1].ToString().Equals("t"))
									{
										formulario.EnTestDeDescarga = true;
										formulario.CheckVersion();
									}
									else
									{
										formulario.archivoAAbrir = arrPar[1].ToString();
									}
								}
							}
							catch
							{
								new frmMensajeUnicoOk("Initial error", "Fatal error in application start E-007.", 1, verBotonOk: true, verNoMostrarMas: false, "", 0).ShowDialog();
							}
							try
							{
								Application.Run(formulario.getForm());
							}
							catch (Exception ex4)
							{
								// An exception escaping the message loop is logged and shown, a
								// message-less one with a generic text; then Handle_SaveLabel is
								// called with guardarParaExportar false and the application exits.
								Programini.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex4.ToString());
								if (ex4 != null && ex4.Message != null && ex4.Message.ToString() != string.Empty)
								{
									new frmMensajeUnicoOk("ERROR", ex4.Message.ToString(), 1, verBotonOk: true, verNoMostrarMas: false, "", 0)
									{
										StartPosition = FormStartPosition.CenterScreen
									}.ShowDialog();
									formulario.Handle_SaveLabel(guardarParaExportar: false, false);
								}
								else
								{
									new frmMensajeUnicoOk("ERROR", "BRIRITOR DESIGNER: Fatal Error ocurred", 1, verBotonOk: true, verNoMostrarMas: false, "", 0)
									{
										StartPosition = FormStartPosition.CenterScreen
									}.ShowDialog();
									formulario.Handle_SaveLabel(guardarParaExportar: false, false);
								}
								Application.Exit();
							}
						}
					}
				}
				else
				{
					// The reader is created before CrearConfiguracionXML writes the file with
					// English, but getIdiomaGuardado is called only after the write.
					LecturaEscrituraFicheroConfiguacionVersionEscritorio ae = new LecturaEscrituraFicheroConfiguacionVersionEscritorio(rootpath);
					new ctrlPrincipal().CrearConfiguracionXML("English", rootdir);
					FormMain am = new FormMain(ae.getIdiomaGuardado(), "");
					if (!am.aplicacionCerradaPorUsuario)
					{
						Application.Run(am.getForm());
					}
				}
			}
			catch (Exception ex5)
			{
				// Errors from the whole configuration step end here, including the forzarSalir
				// exception; the message is shown with a note that the program stops, and if even
				// showing fails it only logs and exits.
				Programini.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex5.ToString());
				try
				{
					Programini.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\nError iniciando BRIRITOR Designer " + ex5.Message.ToString());
					new frmMensajeUnicoOk("Warning", ex5.Message + "\nThe program will be stopped.", 3, verBotonOk: true, verNoMostrarMas: false, "", 0)
					{
						StartPosition = FormStartPosition.CenterScreen
					}.ShowDialog();
					Application.Exit();
				}
				catch (Exception ex6)
				{
					Programini.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex6.ToString());
					Application.Exit();
				}
			}
		}

		/// <summary>
		/// Copies every file of origen into destino, overwriting same-named files, then recurses
		/// into each subfolder, creating destination folders as needed; origen itself is not
		/// changed.
		/// </summary>
		private static void CopyDirectory(DirectoryInfo origen, DirectoryInfo destino)
		{
			if (!destino.Exists)
			{
				destino.Create();
			}
			FileInfo[] files = origen.GetFiles();
			foreach (FileInfo file in files)
			{
				file.CopyTo(Path.Combine(destino.FullName, file.Name), overwrite: true);
			}
			DirectoryInfo[] directories = origen.GetDirectories();
			foreach (DirectoryInfo subDirectory in directories)
			{
				string temporalDestinationDirectory = Path.Combine(destino.FullName, subDirectory.Name);
				CopyDirectory(subDirectory, new DirectoryInfo(temporalDestinationDirectory));
			}
		}

		/// <summary>
		/// Deletes all files and subfolders under FolderName but not the folder itself, so callers
		/// delete it afterwards; read-only flags are cleared first because FileInfo.Delete fails on
		/// read-only files.
		/// </summary>
		private static void ClearFolder(string FolderName)
		{
			DirectoryInfo dir = new DirectoryInfo(FolderName);
			FileInfo[] files = dir.GetFiles();
			foreach (FileInfo fi in files)
			{
				fi.IsReadOnly = false;
				fi.Delete();
			}
			DirectoryInfo[] dirs = dir.GetDirectories();
			foreach (DirectoryInfo di in dirs)
			{
				// Each subfolder is emptied recursively before its own Delete, which would fail on
				// a folder that still has content.
				ClearFolder(di.FullName);
				di.Delete();
			}
		}

		/// <summary>
		/// Deletes log files whose name encodes a date more than ten days back, plus any whose name
		/// does not parse, from the Logs folder under the user profile derived as in Main.
		/// </summary>
		public static void BorrarElUltimoMesDeLogs()
		{
			try
			{
				try
				{
					string rootpath = string.Empty;
					string rootdir = string.Empty;
					object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), inherit: false);
					if (attributes.Length == 0)
					{
						rootdir = Assembly.GetEntryAssembly().GetName().Name;
					}
					else
					{
						rootdir = ((AssemblyProductAttribute)attributes[0]).Product;
					}
					rootpath = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
					if (rootpath.Contains("AppData"))
					{
						rootpath = rootpath.Replace("AppData", "");
					}
					DateTime fechaBorrado = DateTime.Now;
					fechaBorrado = fechaBorrado.AddDays(-10.0);
					// The folder name here is the fixed "BRIRITOR Designer", not the product name
					// used in Main.
					string[] logFiles = Directory.GetFiles(rootpath + "\\BRIRITOR Designer\\Logs\\");
					List<string> files = new List<string>();
					for (int m = 0; m < logFiles.Length; m++)
					{
						try
						{
							// The name without extension, minus its first four characters, must
							// parse as a date: with the cutoff ten days back, a file dated eleven
							// days back is deleted and one nine days back is kept; a name too
							// short for Substring or not parseable throws and is deleted too.
							DateTime fechaFichero = Convert.ToDateTime(Path.GetFileNameWithoutExtension(logFiles[m]).Substring(4));
							if (fechaBorrado > fechaFichero)
							{
								files.Add(logFiles[m]);
							}
						}
						catch
						{
							files.Add(logFiles[m]);
						}
					}
					for (int m = 0; m < files.Count; m++)
					{
						try
						{
							// Each delete failure is ignored, so the remaining files are still
							// tried.
							File.Delete(files[m]);
						}
						catch
						{
						}
					}
				}
				catch
				{
					// A missing Logs folder makes GetFiles throw and ends up here, showing an
					// error dialog while startup continues.
					new frmMensajeUnicoOk("Initial error", "Fatal error in application start E-001.", 1, verBotonOk: true, verNoMostrarMas: false, "", 0).ShowDialog();
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
