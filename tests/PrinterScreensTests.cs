using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmModularPrinter;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using Xunit;
using static BRIRITOR.Tests.Pantalla;

namespace BRIRITOR.Tests
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    /// <summary>
    /// Part 001's printer screens, opened as FormMain opens them (Handle_SelectPrinter).
    /// </summary>
    [Collection("Program")]
    public class PrinterScreensTests
    {
        /// <summary>
        /// Makes the dialog and runs its ShowDialog(); once it is up, act runs on it. Modal messages
        /// (frmMensajeUnicoOk) that come up meanwhile, from its constructor on, are recorded as
        /// "title|body" and closed.
        /// </summary>
        private static List<string> ShowDialog<T>(Func<T> crear, Action<T> act, out T form) where T : Form
        {
            var mensajes = new List<string>();
            bool hecho = false;
            T f = null;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var m in Application.OpenForms.OfType<frmMensajeUnicoOk>().Where(f => f.Modal).ToList())
                {
                    mensajes.Add(Campo<Label>(m, "lblTitulo").Text + "|" + Campo<Label>(m, "lblCuerpo").Text);
                    m.Close();
                }
                if (!hecho && f != null && f.Visible)
                {
                    hecho = true;
                    act(f);
                }
            };
            timer.Start();
            form = f = crear();
            f.ShowDialog();
            timer.Dispose();
            return mensajes;
        }

        /// <summary>The controller as FormMain makes it, on the printer of printers.xml at the stand-in's port.</summary>
        private static ctrlPrincipal Controlador(int port)
        {
            var ctrl = new ctrlPrincipal(ctrlPrincipal.MachineTypes.Aplink, ProgramFolder.AppName);
            PrinterList lista = new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName);
            lista.listPrinters[0].PRINTER_PORT = port;
            var escritura = new LecturaEscriturArchivoPrintersXML();
            escritura.setListaDeImpresoras(lista.listPrinters);
            escritura.Save(ProgramFolder.AppName);
            ctrl.machine = new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName).listPrinters[0];
            // FormMain hands the dongle's details on; the dongle stand-in finds no key (Lite).
            var dongle = new BRIRITOR.Util.Dongle();
            dongle.Watch();
            ctrl.setDongle(dongle.Info.HID.ToString(), dongle.Info.License.ToString(), dongle.Info.SerialNumber.ToString(), dongle.Info.Software.ToString(), dongle.Info.Version.ToString());
            return ctrl;
        }

        [Fact]
        public void NewPrinter_IsSavedToPrintersXml_AndListedBySelectExisting()
        {
            using (new ProgramFolder())
            {
                var ctrl = Controlador(9900);
                PrinterList lista = new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName);
                // Handle_SelectPrinter -> frmSelectExistingPrinter -> its "new printer" picture -> frmNewPrinter.
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var nueva = Application.OpenForms.OfType<frmNewPrinter>().FirstOrDefault(f => f.Visible);
                    if (nueva == null) return;
                    timer.Stop();
                    Campo<TextBox>(nueva, "txtNamePrinter").Text = "Line 2";
                    Campo<TextBox>(nueva, "txtIPAdress").Text = "127.0.0.1";
                    Campo<TextBox>(nueva, "txtPortAdress").Text = "9911";
                    Click(nueva, "picAccept_Click");
                };
                frmSelectExistingPrinter seleccion;
                ShowDialog(() => new frmSelectExistingPrinter(ctrl, lista, new System.Collections.ArrayList(), false),
                    f => { timer.Start(); Click(f, "picNewPrinter_Click"); }, out seleccion);
                timer.Dispose();

                Assert.True(seleccion.SalirYGuardar);
                Printer guardada = new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName).listPrinters.Single(p => p.PRINTER_NAME == "Line 2");
                Assert.Equal(9911, guardada.PRINTER_PORT);
                Assert.Equal(2, guardada.ID);
                Assert.Equal("Line 2", ctrl.machine.PRINTER_NAME);

                var otra = new frmSelectExistingPrinter(ctrl, new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName), null, false);
                var textos = Campo<ListView>(otra, "lstPrinters").Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>()).Select(x => x.Text).ToList();
                otra.Dispose();
                Assert.Contains("Line 1", textos);
                Assert.Contains("Line 2", textos);
            }
        }

        /// <summary>
        /// In Lite the saved printer (ID 1) is a pro model and so is the only other one: there is
        /// no printer to put in its place, and the picker still opens with both listed.
        /// </summary>
        [Fact]
        public void SelectExisting_InLite_WithOnlyProPrinters_ListsThem()
        {
            using (new ProgramFolder())
            {
                var ctrl = Controlador(9900);
                PrinterList lista = new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName);
                Printer otra = new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName).listPrinters[0];
                otra.ID = 2;
                otra.PRINTER_NAME = "Line 2";
                lista.listPrinters.Add(otra);
                foreach (Printer p in lista.listPrinters) p.PMAQUINA.NAME = "MRX140";
                using (var frm = new frmSelectExistingPrinter(ctrl, lista, null, false))
                    Assert.Equal(2, Campo<ListView>(frm, "lstPrinters").Items.Count);
            }
        }

        /// <summary>
        /// Modular printer layout (frmModularPrinterOrganizacion): a machine on lane 2 listed before
        /// a wide MRX 1435 on lane 1 keeps its slot; the wide one takes the next slot free in both lanes.
        /// </summary>
        [Fact]
        public void ModularLayout_WideMachineAfterALane2Machine_LeavesItInPlace()
        {
            var maquinas = new Dictionary<int, List<string>> { { 1, new List<string> { "MRX72", "[Black]", "1" } }, { 2, new List<string> { "MRX 1435", "[Black]", "0" } } };
            using (var frm = new frmModularPrinterOrganizacion(null, maquinas))
                Assert.Equal("ID: 1", Campo<Label>(frm, "lblMaquina1Canvas2").Text);
        }
    }
}
