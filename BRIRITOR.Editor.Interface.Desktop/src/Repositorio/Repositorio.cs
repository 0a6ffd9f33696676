/*
 * Holds the address of a repository server and checks whether it answers. The address comes from
 * the desktop configuration entry REPOSITORY as host, port and name separated by semicolons,
 * loaded in the constructor and again by ComprobarRepositorio. ComprobarConexion sends a
 * keep-alive message through RepositoryClientSocket and records from the reply whether a version
 * was reported. ComprobarRepositorio combines both and shows a translated error dialog when the
 * server does not answer.
 */
using ClosedXML.Excel;
using DraggableTabControl;
using System;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.IO.Compression;
using System.IO.Ports;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using BRIRITOR.Aplink.API;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Persistance;
using BrivoVo;

namespace BRIRITOR.Editor.Interface.Desktop.Repositorio
{
	public class Repositorio
	{
		private FormMain fMain;

		private ctrlPrincipal ctrl;

		private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

		private static log4net.ILog log = log4net.LogManager.GetLogger("DesignerLog");

		public string ipRepositorio { get; set; }

		public string nomRepositorio { get; set; }

		public int puertoRepositorio { get; set; }

		/// <summary>
		/// Set by ComprobarConexion: true only when the keep-alive reply carries a Version
		/// attribute, whose value goes into version.
		/// </summary>
		public bool versionEncriptada { get; set; }

		public string version { get; set; }

		public int totalImportados { get; set; }

		public int totalExportados { get; set; }

		public Repositorio(ctrlPrincipal ctrl, FormMain fmMain)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			fMain = fmMain;
			this.ctrl = ctrl;
			getRepositorioGuardado();
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		public bool ComprobarConexion()
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			// Both outputs are reset first, so a failed check never keeps values from an earlier
			// call.
			versionEncriptada = false;
			version = string.Empty;
			try
			{
				string mensaje = "<PROTOCOL><KEEPALIVE/></PROTOCOL>";
				RepositoryClientSocket repo = new RepositoryClientSocket();
				string devolucionMensaje = repo.SendToHost(ipRepositorio, puertoRepositorio, mensaje);
				// Any non-empty reply counts as connected, even one that is not valid XML; a parse
				// error is swallowed and only leaves versionEncriptada false, while an empty reply
				// or a socket exception returns false.
				if (!string.IsNullOrEmpty(devolucionMensaje))
				{
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					try
					{
						doc.LoadXml(devolucionMensaje);
						XmlNode nameNode = doc.SelectSingleNode("//PROTOCOL/KEEPALIVE_ANSWER/@Version");
						if (nameNode != null)
						{
							versionEncriptada = true;
							version = nameNode.Value;
						}
					}
					catch
					{
					}
					return true;
				}
				return false;
			}
			catch (Exception exc)
			{
				string traz = string.Format("{0}.{1}", MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name);
				Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + traz + exc.ToString());
				return false;
			}
		}

		/// <summary>
		/// Parses "h;9000;n" into ipRepositorio h, puertoRepositorio 9000 and nomRepositorio n;
		/// missing trailing parts leave those properties as they were.
		/// </summary>
		public void getRepositorioGuardado()
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			string datos = string.Empty;
			try
			{
				datos = ctrl.CargarUnaEtiquetaDeArchivoConfiguracionDescktop("REPOSITORY", ctrl.AppName);
				if (!string.IsNullOrEmpty(datos))
				{
					string[] datos2 = datos.Split(';');
					if (datos2.Length != 0)
					{
						ipRepositorio = datos2[0];
					}
					if (datos2.Length > 1)
					{
						// A non-numeric port throws here and is logged, leaving port and name
						// unchanged while the host is already set.
						puertoRepositorio = Convert.ToInt32(datos2[1]);
					}
					if (datos2.Length > 2)
					{
						nomRepositorio = datos2[2];
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
				string traz = string.Format("{0}.{1}", MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name);
				Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + traz + ex.ToString());
			}
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		public bool ComprobarRepositorio()
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			// Settings are reloaded before testing, so changes saved to the configuration since
			// construction are used.
			getRepositorioGuardado();
			if (!ComprobarConexion())
			{
				frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Message_Error_TCP_Repository"), 1, verBotonOk: true, verNoMostrarMas: false, "", 0);
				frm.ShowDialog();
				frm.Dispose();
				return false;
			}
			return true;
		}
	}
}
