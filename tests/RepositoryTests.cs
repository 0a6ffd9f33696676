using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Repositorio;
using BRIRITOR.Editor.Persistance;
using Xunit;
using static BRIRITOR.Tests.Pantalla;
using Timer = System.Windows.Forms.Timer;

namespace BRIRITOR.Tests
{
    /// <summary>
    /// Part 001, the label repository (Pro only; the menu handlers of FormMain.MenuClicks after the licence
    /// check): a saved label exported through the export screen and brought back through the
    /// import screen (its texts' sizes and the label's width and height kept by the local label and
    /// the imported one), each shown modally and closing by itself when its work is done, against
    /// the repository stand-in named by the REPOSITORY setting. The
    /// stand-in's KEEPALIVE answer picks the variant: with a version the _ConEncriptacion screens,
    /// without one (an older server) the plain ones.
    /// </summary>
    [Collection("Program")]
    public class RepositoryTests
    {
        /// <summary>The repository stand-in on a free port, and the REPOSITORY setting pointing at it.</summary>
        private static StandIn Servidor(ProgramFolder carpeta, string version)
        {
            int puerto = StandIn.FreePort();
            string config = Path.Combine(carpeta.Profile, "Configuration.xml");
            XDocument doc = XDocument.Load(config);
            doc.Root.Element("REPOSITORY").Value = "127.0.0.1;" + puerto + ";Repository";
            doc.Save(config);
            return new StandIn("repository --dir \"" + Path.Combine(carpeta.Root, "repo") + "\" --version \"" + version + "\"", puerto);
        }

        /// <summary>
        /// Shows the screen as FormMain.MenuClicks does (ShowDialog) and, once shown, does there what the
        /// user does; true when the screen then closes by itself (within 30 s; else it is closed
        /// here).
        /// </summary>
        private static bool CierraSola(Form pantalla, Action usuario)
        {
            bool sola = true;
            using (var limite = new Timer { Interval = 30000 })
            {
                limite.Tick += (s, e) => { limite.Stop(); sola = false; pantalla.Enabled = true; pantalla.Close(); };
                pantalla.Shown += (s, e) => { limite.Start(); pantalla.BeginInvoke(usuario); };
                pantalla.ShowInTaskbar = false;
                pantalla.ShowDialog();
            }
            return sola;
        }

        [Theory]
        [InlineData("2.0", true)]
        [InlineData("", false)]
        public void SavedLabel_ExportedToRepository_IsListedAndImportedBack(string version, bool encriptada)
        {
            using (var carpeta = new ProgramFolder())
            using (Servidor(carpeta, version))
            using (var timer = new Timer { Interval = 50 })
            {
                // Closes each message the screens open, as a user would; the screen itself closes by itself.
                var vistos = new List<string>();
                Form pantalla = null;
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != pantalla && f.Modal && f.Visible && !f.InvokeRequired).ToList())
                    {
                        vistos.Add(f.GetType().Name + ":" + f.Text);
                        f.Close();
                    }
                };
                timer.Start();
                FormMain main = null;
                try
                {
                    // The main window as Programini opens it; the menu handlers pass it and its controller.
                    main = new FormMain(new LecturaEscrituraFicheroConfiguacionVersionEscritorio(carpeta.Profile).getIdiomaGuardado(), "");
                    Pantalla.EsperarBienvenida();
                    var ctrl = main.ctrl;
                    var texto = new TextLiteralAplink { text = "LOTE 42", fuente = "DejaVu Sans", tamano = 10, PositionX = 10, PositionY = 5, Printable = "Yes", Color = Color.Black, negrita = "No", cursiva = "No", subrayado = "No", inverso = "No" };
                    var pequeno = new TextLiteralAplink { text = "L1", fuente = "DejaVu Sans", tamano = 6, PositionX = 10, PositionY = 20, Printable = "Yes", Color = Color.Black, negrita = "No", cursiva = "No", subrayado = "No", inverso = "No" };
                    using (var lienzo = new Bitmap(10, 10))
                    using (Graphics g = Graphics.FromImage(lienzo))
                        ctrl.addListObjectLista(new List<BaseObject> { texto, pequeno }, g);
                    Assert.True(ctrl.GuardarUbf("etiqueta.ubf", 100, 71.8, "APLINK", true, ctrl.machine, true, false));

                    // FormMain.MenuClicks: the connection check picks the variant.
                    var repositorio = new Repositorio(ctrl, main);
                    Assert.True(repositorio.ComprobarConexion());
                    Assert.Equal(encriptada, repositorio.versionEncriptada);

                    if (encriptada)
                    {
                        using (var exportar = new frmExportarFormatosARepositorio_ConEncriptacion(ctrl, "etiqueta", true, main, repositorio))
                        {
                            pantalla = exportar;
                            Assert.True(CierraSola(exportar, () => Llamar(exportar, "picPasarFormato_Click", null, EventArgs.Empty)), string.Join(",", vistos));
                            Assert.True(exportar.pexportarCorrecto, string.Join(",", vistos));
                        }
                        // Without a current format it opens on the local labels of the printer's height.
                        string[] locales = null;
                        using (var varios = new frmExportarFormatosARepositorio_ConEncriptacion(ctrl, "", true, main, repositorio))
                        {
                            pantalla = varios;
                            CierraSola(varios, () => { locales = Campo<ListView>(varios, "listViewC").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); varios.Close(); });
                        }
                        Assert.Equal(new[] { "etiqueta.ubf" }, locales);
                    }
                    else
                        using (var exportar = new frmExportarFormatosARepositorio(ctrl, "etiqueta", true, main))
                        {
                            pantalla = exportar;
                            Assert.True(CierraSola(exportar, () => Llamar(exportar, "picPasarFormato_Click", null, EventArgs.Empty)), string.Join(",", vistos));
                            Assert.True(exportar.pexportarCorrecto, string.Join(",", vistos));
                        }

                    // The export rewrites the local label: its texts keep their sizes.
                    Assert.Equal(new[] { 10.0, 6.0 }, ctrl.CargarUbf("C://BRIRITOR/FORMAT/etiqueta.ubf", out double _, out double _).OfType<TextObject>().Select(t => t.tamano));

                    // Another workstation: the label is not on this one.
                    File.Delete(@"C:/BRIRITOR/FORMAT/etiqueta.ubf");
                    File.Delete(@"C:/BRIRITOR/CONFIGURATION/etiqueta.ubc");
                    Form importar = encriptada ? (Form)new frmImportarFormatoDesdeRepositorio_ConEncriptacion(ctrl, main, repositorio) : new frmImportarFormatoDesdeRepositorio(ctrl, main);
                    using (importar)
                    {
                        pantalla = importar;
                        ListView lista = Campo<ListView>(importar, "listViewRepositorio");
                        string[] listados = null;
                        Assert.True(CierraSola(importar, () =>
                        {
                            listados = lista.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                            lista.Items[0].Selected = true;
                            Llamar(importar, "picPasarFormato_Click", null, EventArgs.Empty);
                        }), string.Join(",", vistos));
                        Assert.Equal(new[] { "etiqueta.ubf" }, listados);
                    }
                    List<BaseObject> leidos = ctrl.CargarUbf("C://BRIRITOR/FORMAT/etiqueta.ubf", out double ancho, out double alto);
                    Assert.Equal(new[] { "LOTE 42", "L1" }, leidos.OfType<TextLiteralAplink>().Select(t => t.text));
                    Assert.Equal(new[] { 10.0, 6.0 }, leidos.OfType<TextObject>().Select(t => t.tamano));
                    Assert.Equal(new[] { 100, 71.8 }, new[] { ancho, alto });
                }
                finally
                {
                    main?.Dispose();
                }
            }
        }

        /// <summary>
        /// A saved label with an image, exported to the repository and imported on a workstation
        /// without that image: an image from C:\BRIRITOR\IMAGES is written back there, while one the
        /// user took from a folder outside C:\BRIRITOR (C:\OTRA) is not, and the import reports that
        /// it failed.
        /// </summary>
        [Theory]
        [InlineData("2.0", @"C:\OTRA\logo.bmp", false)]
        [InlineData("2.0", @"C:\BRIRITOR\IMAGES\logo.bmp", true)]
        [InlineData("", @"C:\BRIRITOR\IMAGES\logo.bmp", true)]
        public void LabelWithImage_ImportedFromRepository_WritesTheImageOnlyInsideTheProgramFolder(string version, string logo, bool dentro)
        {
            using (var carpeta = new ProgramFolder())
            using (Servidor(carpeta, version))
            using (var timer = new Timer { Interval = 50 })
            {
                // Closes each message the screens open, keeping its text.
                var mensajes = new List<string>();
                Form pantalla = null;
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != pantalla && f.Modal && f.Visible && !f.InvokeRequired).ToList())
                    {
                        mensajes.Add(f is frmMensajeUnicoOk ? Campo<Label>(f, "lblCuerpo").Text : f.GetType().Name);
                        f.Close();
                    }
                };
                timer.Start();
                FormMain main = null;
                try
                {
                    main = new FormMain(new LecturaEscrituraFicheroConfiguacionVersionEscritorio(carpeta.Profile).getIdiomaGuardado(), "");
                    Pantalla.EsperarBienvenida();
                    var ctrl = main.ctrl;
                    using (var bmp = new Bitmap(40, 20)) bmp.Save(logo, System.Drawing.Imaging.ImageFormat.Bmp);
                    var imagen = (ImageAplink)ctrl.CrearObjetoImagen();
                    imagen.Path = logo; imagen.ImageName = "logo.bmp"; imagen.ImgWidth = 40; imagen.ImgHeight = 20; imagen.PositionX = 10; imagen.PositionY = 5;
                    using (var lienzo = new Bitmap(10, 10))
                    using (Graphics g = Graphics.FromImage(lienzo))
                        ctrl.addListObject(imagen, g, BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Image, true);
                    Assert.True(ctrl.GuardarUbf("etiqueta.ubf", 100, 71.8, "APLINK", true, ctrl.machine, true, false));
                    var repositorio = new Repositorio(ctrl, main);
                    Assert.True(repositorio.ComprobarConexion());
                    bool encriptada = repositorio.versionEncriptada;
                    using (Form exportar = encriptada ? (Form)new frmExportarFormatosARepositorio_ConEncriptacion(ctrl, "etiqueta", true, main, repositorio) : new frmExportarFormatosARepositorio(ctrl, "etiqueta", true, main))
                    {
                        pantalla = exportar;
                        CierraSola(exportar, () => Llamar(exportar, "picPasarFormato_Click", null, EventArgs.Empty));
                    }

                    // Another workstation: neither the label nor its image is there.
                    File.Delete(@"C:/BRIRITOR/FORMAT/etiqueta.ubf");
                    File.Delete(logo);
                    mensajes.Clear();
                    using (Form importar = encriptada ? (Form)new frmImportarFormatoDesdeRepositorio_ConEncriptacion(ctrl, main, repositorio) : new frmImportarFormatoDesdeRepositorio(ctrl, main))
                    {
                        pantalla = importar;
                        CierraSola(importar, () =>
                        {
                            Campo<ListView>(importar, "listViewRepositorio").Items[0].Selected = true;
                            Llamar(importar, "picPasarFormato_Click", null, EventArgs.Empty);
                        });
                    }
                    Assert.Equal(dentro, File.Exists(logo));
                    Assert.Equal(!dentro, mensajes.Contains(ctrl.Traductor("Frm_Import_Error")));
                }
                finally
                {
                    main?.Dispose();
                }
            }
        }

        /// <summary>
        /// A repository holding more formats than one 10 KB read carries: the import screen lists
        /// them all, its list answer read whole.
        /// </summary>
        [Theory]
        [InlineData("2.0")]
        [InlineData("")]
        public void LongRepositoryList_IsListedWhole_OnTheImportScreen(string version)
        {
            using (var carpeta = new ProgramFolder())
            {
                string[] nombres = Enumerable.Range(0, 400).Select(i => "formato_del_repositorio_" + i.ToString("000") + ".ubf").ToArray();
                Directory.CreateDirectory(Path.Combine(carpeta.Root, "repo"));
                new XElement("REPOSITORY", nombres.Select(n => new XElement("FORMAT", new XAttribute("Name", n), new XAttribute("Height", "72"),
                    new XAttribute("Group", "G1"), new XAttribute("Version", 1), "<FORMAT/>"))).Save(Path.Combine(carpeta.Root, "repo", "repository.xml"));
                using (Servidor(carpeta, version))
                {
                    FormMain main = null;
                    try
                    {
                        main = new FormMain(new LecturaEscrituraFicheroConfiguacionVersionEscritorio(carpeta.Profile).getIdiomaGuardado(), "");
                        Pantalla.EsperarBienvenida();
                        var repositorio = new Repositorio(main.ctrl, main);
                        Assert.True(repositorio.ComprobarConexion());
                        Form importar = repositorio.versionEncriptada ? (Form)new frmImportarFormatoDesdeRepositorio_ConEncriptacion(main.ctrl, main, repositorio) : new frmImportarFormatoDesdeRepositorio(main.ctrl, main);
                        string[] listados = null;
                        using (importar)
                            CierraSola(importar, () => { listados = Campo<ListView>(importar, "listViewRepositorio").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); importar.Close(); });
                        Assert.Equal(nombres, listados);
                    }
                    finally
                    {
                        main?.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// The connection check of FormMain.MenuClicks against a host that takes the connection and closes
        /// it without an answer: "not connected", at once, instead of waiting for ever.
        /// </summary>
        [Fact]
        public void ConnectionCheck_HostClosesWithoutAnswer_IsNotConnected()
        {
            var oyente = new TcpListener(IPAddress.Loopback, 0);
            oyente.Start();
            try
            {
                new Thread(() => { while (true) oyente.AcceptTcpClient().Close(); }) { IsBackground = true }.Start();
                var repositorio = new Repositorio(null, null) { ipRepositorio = "127.0.0.1", puertoRepositorio = ((IPEndPoint)oyente.LocalEndpoint).Port };
                var comprobacion = System.Threading.Tasks.Task.Run(() => repositorio.ComprobarConexion());
                Assert.True(comprobacion.Wait(10000), "the check still waits");
                Assert.False(comprobacion.Result);
            }
            finally
            {
                oyente.Stop();
            }
        }
    }
}
