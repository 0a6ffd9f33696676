using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess
{
    /// <summary>
    /// Shows frmAviso in its own loop on a BackgroundWorker thread, starting as soon as it is constructed;
    /// the notice ends when Close is called or the worker finishes.
    /// </summary>
    class clsLongProcess
    {
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        public string titulo="";
        public string mensaje="";
        frmAviso fwait;
        System.ComponentModel.BackgroundWorker worker;

        public clsLongProcess(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, string titulo = "", string mensaje = "")
        {
            FormularioActivo();
            this.ctrl = ctrl;
            this.titulo = titulo;
            this.mensaje = mensaje;


            worker = new System.ComponentModel.BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(Worker_DoWork);
            worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
            worker.RunWorkerAsync();
        }

        public void FormularioActivo()
        {
            List<Form> formularios = new List<Form>();
            // Matches are collected first and closed afterwards, because closing a form changes
            // Application.OpenForms during the loop.
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                Form f = Application.OpenForms[i];
                if (f.Name.ToString().ToLower().Equals("frmaviso"))
                {
                    formularios.Add(f);
                }
            }

            for (int i = 0; i < formularios.Count; i++)
            {
                // Only notices owned by a thread other than the caller's are closed.
                if (formularios[i].InvokeRequired)
                {
                    try
                    {
                        formularios[i].Invoke((MethodInvoker)delegate ()
                        {
                            // This is the class's own Close, not the form's; Invoke is
                            // synchronous, so i still holds the current index.
                            Close();
                            formularios[i].DialogResult = DialogResult.OK;
                            formularios[i].Close();
                        });
                    }
                    catch {}
                }
            }
        }

        private void Worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            fwait.DialogResult = DialogResult.OK;

            fwait.Dispose();
            fwait.Close();

            FormularioActivo();
        }
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        private void Worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            FormularioActivo();

            fwait = new frmAviso(ctrl, titulo, mensaje);
            fwait.ctrl = ctrl;
            fwait.Title = titulo;
            fwait.Message = mensaje;
            fwait.SendToBack();
            e.Result = fwait;
            fwait.Visible = false;

            try
            {
                if (!worker.CancellationPending)
                {
                    // The notice runs its own loop on this worker thread until it closes, so DoWork
                    // and RunWorkerCompleted end only once the notice closes. (ShowDialog under Mono
                    // disabled and re-enabled every open form from this thread, the program's
                    // windows too, whose controls then lost their X windows: every window vanished.)
                    Application.Run(fwait);
                }
            }
            catch (OutOfMemoryException ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                worker.CancelAsync();
            }
        }

        public void Close()
        {
            try
            {
                // Before the worker has made the notice, fwait is null: the cancel below must still
                // be reached, or the worker shows the notice afterwards and nothing closes it.
                if (fwait != null && fwait.InvokeRequired)
                {
                    fwait.Invoke((MethodInvoker)delegate ()
                    {
                        // On the dialog's thread InvokeRequired is false, so this nested call only
                        // requests cancellation.
                        this.Close();
                        fwait.DialogResult = DialogResult.OK;
                        fwait.Close();
                        GC.Collect(0);
                    });
                }

                if (worker != null)
                {
                    // CancellationPending is checked only before ShowDialog, so this cannot stop a
                    // dialog already shown.
                    worker.CancelAsync();
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
        }
    }
}
