/*
 * Adds to FormMain two static log4net loggers, both bound to the "DesignerLog" logger name, and a
 * private parameterless delegate type named SetDemoModeInvoker.
 */
using log4net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BRIRITOR.Aplink.API;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Repositorio;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.HR.Control;
using BrivoVo;

namespace BRIRITOR.Editor.Interface.Desktop
{
	public partial class FormMain : Form
	{
		private static readonly ILog Log = LogManager.GetLogger("DesignerLog");

		private static ILog log = LogManager.GetLogger("DesignerLog");

		private delegate void SetDemoModeInvoker();
	}
}
