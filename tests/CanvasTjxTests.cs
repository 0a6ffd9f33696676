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
    }
}
