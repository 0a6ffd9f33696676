using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess
{
    /// <summary>
    /// Shows frmAviso, without a loop of its own, on the thread of the program's first open form,
    /// as soon as it is constructed; the notice ends when Close is called.
    /// </summary>
    class clsLongProcess
    {
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        public string titulo="";
        public string mensaje="";
        frmAviso fwait;
        bool cerrado;

        public clsLongProcess(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, string titulo = "", string mensaje = "")
        {
            FormularioActivo();
            this.ctrl = ctrl;
            this.titulo = titulo;
            this.mensaje = mensaje;

            // Under Mono all windows share one X connection: a notice looping on a second thread
            // took the X events that the program's thread waited for (XIfEvent in ScrollWindow,
            // e.g. when the object tree is cleared on opening a label) and the program hung.
            EnElHiloDelPrograma(delegate ()
            {
                if (cerrado)
                {
                    return;
                }
                fwait = new frmAviso(ctrl, titulo, mensaje);
                fwait.Show();
                fwait.Refresh();
            });
        }

        /// <summary>
        /// Runs the call on the thread of the program's first open form; from another thread it is
        /// queued there, so a Close made later always runs after the notice is shown. The welcome
        /// video is passed over: its thread ends when it closes, and a notice made there would be
        /// left on no thread (the next notice's Invoke on it never returns).
        /// </summary>
        private static void EnElHiloDelPrograma(MethodInvoker llamada)
        {
            Form programa = null;
            for (int i = 0; i < Application.OpenForms.Count && programa == null; i++)
            {
                if (!(Application.OpenForms[i] is frmBienvenidaVideo))
                {
                    programa = Application.OpenForms[i];
                }
            }
            if (programa != null && programa.InvokeRequired)
            {
                programa.BeginInvoke(llamada);
            }
            else
            {
                llamada();
            }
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
                // Each notice is closed on its own thread. Invoke is synchronous, so i still holds
                // the current index.
                MethodInvoker cerrar = delegate ()
                {
                    // This is the class's own Close, not the form's: a notice that closes an
                    // earlier one is not shown itself.
                    Close();
                    formularios[i].DialogResult = DialogResult.OK;
                    formularios[i].Close();
                };
                try
                {
                    if (formularios[i].InvokeRequired)
                    {
                        formularios[i].Invoke(cerrar);
                    }
                    else
                    {
                        cerrar();
                    }
                }
                catch {}
            }
        }

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        public void Close()
        {
            try
            {
                // Set at once, so a notice not yet shown from another thread's call never shows.
                cerrado = true;
                EnElHiloDelPrograma(delegate ()
                {
                    if (fwait != null)
                    {
                        fwait.DialogResult = DialogResult.OK;
                        fwait.Close();
                    }
                });
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
        }
    }
}
