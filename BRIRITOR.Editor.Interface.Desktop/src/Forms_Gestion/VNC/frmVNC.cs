/*
 * Shows a VNC view of the machine held in ctrl.machine, connecting once the form is shown and
 * disconnecting when it closes.
 */
using log4net;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using VncSharp;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.VNC
{
    public partial class frmVNC : Form
    {
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Static logger shared by all instances, looked up by the name DesignerLog.
        /// </summary>
        private static readonly ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        public frmVNC(ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Make sure to disconnect from the host when closing.
            if (rd.IsConnected)
                rd.Disconnect();

            base.OnClosing(e);
        }

        private void frmVNC_Shown(object sender, EventArgs e)
        {
            try
            {
                // The title is set before connecting, so it names the target even when the
                // connection fails.
                this.Text = ctrl.machine.PRINTER_NAME + " [" + ctrl.machine.PRINTER_IP + "]";
                rd.AutoSize = false;
                rd.SetScalingMode(true);
                rd.Connect(ctrl.machine.PRINTER_IP, false, true);
            }
            catch (VncSharp.VncProtocolException vpex)
            {
                // Protocol errors get a message suggesting no VNC host is running; both catches
                // log the class and method name with the full exception before showing a dialog.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + vpex.ToString());
                MessageBox.Show(this, string.Format("[BRIRITOR DESIGNER]-\n\nUnable to connect to VNC host:\n\n{0}.\n\nCheck that a VNC host is running there.", vpex.Message), string.Format("Unable to Connect to {0}", ctrl.machine.PRINTER_IP), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception ex)
            {
                // Every other exception is logged and shown with its message; in either case the
                // form stays open.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                MessageBox.Show(this, String.Format("[BRIRITOR DESIGNER]-\n\nUnable to connect to host.  Error was: {0}", ex.Message), string.Format("Unable to Connect to {0}", ctrl.machine.PRINTER_IP), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
