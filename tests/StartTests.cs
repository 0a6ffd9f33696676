using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Interface.Desktop;
using BRIRITOR.Editor.Persistance;
using GenericCanvas;
using Xunit;

namespace BRIRITOR.Tests
{
    /// <summary>
    /// Part 001: the start as Programini.Main makes it (language from the profile's
    /// Configuration.xml, then FormMain), with the printer list it finds in the profile.
    /// </summary>
    [Collection("Program")]
    public class StartTests
    {
        [Fact]
        public void StartWithAPrinterAt127OpensTheMainWindowOnAnEmptyLabel()
        {
            using (var folder = new ProgramFolder())
            {
                string idioma = new LecturaEscrituraFicheroConfiguacionVersionEscritorio(folder.Profile).getIdiomaGuardado();
                FormMain form = new FormMain(idioma, "");
                try
                {
                    Assert.False(form.forzarSalir);
                    Assert.False(form.aplicacionCerradaPorUsuario);
                    form.getForm().Show();
                    Application.DoEvents();
                    Assert.Equal("Line 1", form.ctrl.machine.PRINTER_NAME);
                    Assert.Equal("127.0.0.1", form.ctrl.machine.PRINTER_IP);
                    Assert.Contains(Controles(form).OfType<BriritorCanvas>(), c => c.Visible);
                    Assert.Empty(form.ctrl.ColeccionDeObjetos);
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// A first run with no printers.xml writes the default printer and reads it back; when the
        /// list still comes back empty (here printers.xml keeps nothing written to it), the start
        /// shows the no-printer notice and then the printer set-up. Cancelling the set-up stops the
        /// start (forzarSalir, which Programini turns into "You need to select a printer").
        /// </summary>
        [Fact]
        public void StartWithNoPrinterListedOpensThePrinterSetUp()
        {
            using (var folder = new ProgramFolder())
            {
                string printers = Path.Combine(folder.Profile, "printers.xml");
                File.Delete(printers);
                Process.Start(new ProcessStartInfo("ln", "-s /dev/null \"" + printers + "\"") { UseShellExecute = false }).WaitForExit();
                var abiertos = new List<string>();
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.Name == "frmInitialNoPrinterDetected" || f.GetType().Name == "frmNewPrinter")
                        {
                            abiertos.Add(f.GetType().Name);
                            f.Close();
                        }
                    }
                };
                timer.Start();
                FormMain form = new FormMain("English", "");
                timer.Dispose();
                form.Dispose();
                Assert.Equal(new[] { "frmInitialNoPrinterDetected", "frmNewPrinter" }, abiertos);
                Assert.True(form.forzarSalir);
            }
        }


        private static IEnumerable<Control> Controles(Control padre)
        {
            foreach (Control c in padre.Controls)
            {
                yield return c;
                foreach (Control h in Controles(c)) yield return h;
            }
        }
    }
}
