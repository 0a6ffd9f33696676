using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.TJX.Control;
using BRIRITOR.TJX.Control.Funciones_Versiones_TJX;
using GenericCanvas;
using Xunit;

namespace BRIRITOR.Tests
{
    public class CanvasTjxTests
    {
        [Fact]
        public void Canvas_DrawsAnAddedItem_AndAClickOnItSelectsIt()
        {
            var canvas = new BriritorCanvas();
            canvas.SetSize(100, 50);
            var bmp = new Bitmap(40, 20);
            using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Black);
            long clicked = -1;
            canvas.CanvasMouseDown += (x, y, id) => clicked = id;

            canvas.AddItem(7, bmp, 10f, 10f, "1", "Rotate_0", CanvasItem.FieldTypes.FixedText);

            // 10 mm at 102.25 dpi is 40 px; the middle of the 40x20 item lies 20/10 px further.
            int cx = canvas.C_RULER_V_WIDTH + 40 + 20, cy = canvas.C_RULER_H_HEIGHT + 40 + 10;
            Assert.Equal(Color.Black.ToArgb(), ((Bitmap)canvas.picCanvas.Image).GetPixel(cx, cy).ToArgb());

            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(canvas.picCanvas, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cx, cy, 0) });
            Assert.Equal(new long[] { 7 }, canvas.SelectedObjects);
            Assert.Equal(7, clicked);
            // A text on a TJX canvas is drawn at its bitmap's size too, as on an Aplink one.
            canvas.EsTJX = true;
            canvas.AddItem(8, bmp, 30f, 10f, "1", "Rotate_0", CanvasItem.FieldTypes.FixedText);
            Assert.Equal(Color.Black.ToArgb(), ((Bitmap)canvas.picCanvas.Image).GetPixel(cx + 80, cy).ToArgb());
        }

        [Fact]
        public void Canvas_HandleClickWhileShapesAreIgnored_DoesNotThrowOnMouseUp()
        {
            foreach (var tipo in new[] { CanvasItem.FieldTypes.Frame, CanvasItem.FieldTypes.BasicText })
            {
                var canvas = new BriritorCanvas();
                canvas.SetSize(100, 50);
                canvas.AddItem(4, new Bitmap(40, 20), 10f, 5f, "1", "Rotate_0", tipo);
                canvas.SelectItem(4);
                long redimensionado = -1;
                canvas.CanvasMouseUp += (x, y, ancho, alto, id) => redimensionado = id;
                canvas.objectDragDrop += ruta => { };
                canvas.ignorarFormas = true;
                canvas.diccuadraditosParaRedimensionar = new System.Collections.Generic.Dictionary<int, Point>
                    { { 1, new Point(76, 47) }, { 2, new Point(76, 67) }, { 3, new Point(116, 47) }, { 4, new Point(116, 67) } };
                canvas.IdencimaDeUnControlParaRedimensionar = 1;

                var e = new MouseEventArgs(MouseButtons.Left, 1, 300, 180, 0);
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(canvas.picCanvas, new object[] { e });
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(canvas.picCanvas, new object[] { e });

                // A shape is left as it is; a text is still resized from its handle.
                Assert.Equal(tipo == CanvasItem.FieldTypes.BasicText ? 4 : -1, redimensionado);
            }
        }

        [Fact]
        public void Canvas_RightAlignWhileZoomed_PutsEachRightEdgeOnTheFirstObjects()
        {
            var canvas = new BriritorCanvas();
            canvas.SetSize(100, 50);
            canvas.ZoomPct = 200;
            canvas.AddItem(1, new Bitmap(40, 20), 10f, 5f, "1", "Rotate_0", CanvasItem.FieldTypes.FixedText);
            canvas.AddItem(2, new Bitmap(20, 20), 5f, 15f, "1", "Rotate_0", CanvasItem.FieldTypes.FixedText);
            canvas.AddItem(3, new Bitmap(20, 20), 5f, 25f, "2", "Rotate_0", CanvasItem.FieldTypes.FixedText);
            canvas.lstSelectedObjects.Clear();
            canvas.lstSelectedObjects.AddRange(new long[] { 1, 2, 3 });

            canvas.rightToolStripMenuItem_Click(null, System.EventArgs.Empty);

            // Same anchor and another anchor (top centre) both end on the first object's right edge.
            float derecha = canvas.getItem(1).BoundaryBox(1, 100).Right;
            Assert.Equal(derecha, canvas.getItem(2).BoundaryBox(1, 100).Right, 0);
            Assert.Equal(derecha, canvas.getItem(3).BoundaryBox(1, 100).Right, 0);
        }

        [Fact]
        public void Canvas_DraggingOneOfSeveralSelected_MovesTheSelectedLinesToo()
        {
            var canvas = new BriritorCanvas();
            canvas.SetSize(100, 50);
            canvas.AddItem(1, new Bitmap(40, 20), 10f, 10f, "1", "Rotate_0", CanvasItem.FieldTypes.FixedText);
            canvas.AddLine(CanvasItem.FieldTypes.Line, 2, new Bitmap(1, 1), 5f, 40f, 25f, 40f, 1, Color.Black, AnchorPoint.TopLeft, "Rotate_0");
            canvas.lstSelectedObjects.AddRange(new long[] { 1, 2 });
            CanvasItem linea = canvas.getItem(2);
            float x = linea.sourceX, xFinal = linea.sourceFinalX, xTexto = canvas.getItem(1).X;

            int cx = canvas.C_RULER_V_WIDTH + 60, cy = canvas.C_RULER_H_HEIGHT + 50;
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(canvas.picCanvas, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cx, cy, 0) });
            foreach (int dx in new[] { 10, 20 })
                typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(canvas.picCanvas, new object[] { new MouseEventArgs(MouseButtons.Left, 0, cx + dx, cy, 0) });

            // The text moves 20 px in two steps, and the line, both its ends, as far as the text.
            float paso = canvas.getItem(1).X - xTexto;
            Assert.Equal(20, paso, 3);
            Assert.Equal(x + paso, linea.sourceX, 3);
            Assert.Equal(xFinal + paso, linea.sourceFinalX, 3);
        }

        [Fact]
        public void Canvas_ThreeHeads_DrawsTheCutLinesTheSameDistanceApart()
        {
            var canvas = new BriritorCanvas();
            canvas.SetSize(100, 50);
            canvas.cabezales = 3;
            canvas.DistanciaEntrecabezales = 10;

            canvas.RedrawCanvas();

            // Heads every 10 mm: a cut every 10 mm, not at 10, 20 and 40 mm.
            var cortes = canvas.puntosDeCorteCabezales;
            Assert.True(cortes.Count >= 3);
            Assert.Equal(cortes[1] - cortes[0], cortes[2] - cortes[1]);
        }

        [Fact]
        public void Canvas_AnErrorWhileDrawing_IsLogged()
        {
            var canvas = new BriritorCanvas();
            canvas.SetSize(100, 50);
            canvas.cabezales = 2;
            canvas.DistanciaEntrecabezales = 10;
            canvas.VerCabezales = true;
            // Head names for the first cut only: the next cut finds no head to name.
            canvas.dicIDCabezales.Add(1, "1");
            canvas.dicColorCabezales.Add(1, "Black");
            var registro = (log4net.Repository.Hierarchy.Logger)log4net.LogManager.GetLogger("DesignerLog").Logger;
            var memoria = new log4net.Appender.MemoryAppender();
            registro.AddAppender(memoria);
            registro.Repository.Configured = true;
            try { canvas.RedrawCanvas(); }
            finally { registro.RemoveAppender(memoria); }

            Assert.Contains(memoria.GetEvents(), ev => ev.RenderedMessage.Contains("KeyNotFoundException"));
        }

        [Fact]
        public void Ads_AfterTheFirstAd_TheTimerShowsTheSecond()
        {
            // FormMain hands the canvas the downloaded ads; the first shows, and when its time is up the next one does.
            var canvas = new BriritorCanvas();
            var anuncios = new System.Collections.Generic.List<ObjetoPublicidad>();
            for (int i = 0; i < 3; i++) anuncios.Add(new ObjetoPublicidad { imagenPublicidad = new Bitmap(10, 10), rutaPublicidad = "http://ad" + i, SegundosDuracion = 15 });
            canvas.setPublicidad(anuncios, true);
            Assert.Same(anuncios[0].imagenPublicidad, canvas.pnlPublicidad.picImagen.Image);

            Pantalla.Llamar(canvas.pnlPublicidad, "timerCambioPublicidad_Tick", null, System.EventArgs.Empty);
            Assert.Same(anuncios[1].imagenPublicidad, canvas.pnlPublicidad.picImagen.Image);
        }

        [Fact]
        public void TJXControl_PicksItsImplementationFromTheVersionThePrinterAnswers()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            string request = null;
            var printer = new Thread(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var buffer = new byte[4096];
                    int n = client.GetStream().Read(buffer, 0, buffer.Length);
                    request = Encoding.UTF8.GetString(buffer, 0, n);
                    byte[] answer = Encoding.UTF8.GetBytes("<PROTOCOL><ANSWER Command=\"VERSION\" Value=\"OK\">" +
                        "<APPLICATION Name=\"Major\" Value=\"2\" /><APPLICATION Name=\"Build\" Value=\"7\" /></ANSWER></PROTOCOL>");
                    client.GetStream().Write(answer, 0, answer.Length);
                    Thread.Sleep(700);
                }
            });
            printer.Start();

            var control = new TJXControl("127.0.0.1", port, "");
            printer.Join();
            listener.Stop();

            Assert.Contains("<VERSION", request);
            Assert.IsType<TJX_2_7>(control.instancia);
        }

        [Fact]
        public void TJXControl_AVersionInThreeParts_GetsTheNewestImplementation()
        {
            // A printer answering "3.0.2" as its version gets the newest control, not an exception.
            Assert.IsType<TJX_UBT20>(Facana.getControl("3.0.2"));
        }
    }
}
