/*
 * Lets the user drag a rectangle over a scaled-down image, then crops the matching region out of
 * the full-size bitmap. The constructor shrinks picBitmap to the image's fitted size, so mouse
 * coordinates on it map one-to-one onto a reduced copy of the image. Mouse down, move and up form
 * a drag: down stores the start point and sets ratonPresionado, each move recomputes recorte,
 * outlines it and previews it in pictureBoxDestino, and up clears the flag. Accepting scales
 * recorte to the original's pixels and leaves the outcome in the public fields bmpGuardada and
 * salirYGuardar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using System.Resources;
using System.Reflection;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using log4net;


namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tratamiento_de_imagenes
{
    public partial class frmRecortar : Form
    {
        private static readonly ILog Log = LogManager.GetLogger("DesignerLog");

        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        public Point puntoInicio = new Point(0, 0);
        public bool ratonPresionado;
        /// <summary>
        /// Holds picBitmap display coordinates while dragging; picSend_Click overwrites it with
        /// coordinates in bmpOriginal's pixels.
        /// </summary>
        Rectangle recorte;
        /// <summary>
        /// Independent clone of the incoming image, from which the final crop is read at full
        /// resolution.
        /// </summary>
        public Bitmap bmpOriginal;
        public Bitmap bmpGuardada;
        public bool salirYGuardar = false;
        
        public frmRecortar(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, Bitmap bmp)
        {
            InitializeComponent();
            picBitmap.Image = bmp;
            this.ctrl = ctrl;
            bmpOriginal = (Bitmap)picBitmap.Image.Clone();
            picBitmap.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxDestino.SizeMode = PictureBoxSizeMode.Zoom;
            picBitmap.Size = new Size(Convert.ToInt16(441), Convert.ToInt16(410));
            // Finds the largest whole percentage, at most 100, that fits the image in 441x410; a
            // 1000x500 image gives 44, so the box becomes 440x220. Images that already fit stay at
            // 100 and are never enlarged.
            int porCiento = getPorCientoDeReduccionDeImagen(picBitmap.Image.Width, picBitmap.Image.Height, Convert.ToInt32(picBitmap.Width), Convert.ToInt32(picBitmap.Height));
            // The multiplication and division are done in integers before conversion to double, so
            // the size is truncated.
            double nuevoAncho = picBitmap.Image.Width * porCiento / 100;
            double nuevoAlto = picBitmap.Image.Height * porCiento / 100;
            picBitmap.Size = new Size(Convert.ToInt16(nuevoAncho), Convert.ToInt16(nuevoAlto));
            ConfigurarIdiomas();
        }

        /// <summary>
        /// Texts are looked up through ctrl.Traductor by key, so this must run after ctrl is
        /// assigned.
        /// </summary>
        public void ConfigurarIdiomas()
        {
            lblWidth.Text = ctrl.Traductor("Frm_Picture_Loader_Height");
            lblHeight.Text = ctrl.Traductor("Frm_Picture_Loader_Width");
            this.Text = ctrl.Traductor("frm_Edit_Image_Customize_Image");
        }
        private void picBitmap_MouseDown(object sender, MouseEventArgs e)
        {
            puntoInicio = new Point(e.X, e.Y);
            ratonPresionado = true;
            this.Cursor = Cursors.Cross;
        }

        private void picBitmap_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag that began in picBitmap updates the selection.
            if (ratonPresionado && e.Button == MouseButtons.Left)
            {
                // Repeating the fit and building bmpReducido at the displayed size makes its
                // pixels match mouse coordinates, so recorte can be read directly from it.
                picBitmap.Size = new Size(Convert.ToInt16(441), Convert.ToInt16(410));
                int porCiento = getPorCientoDeReduccionDeImagen(picBitmap.Image.Width, picBitmap.Image.Height, Convert.ToInt32(picBitmap.Width), Convert.ToInt32(picBitmap.Height));
                double nuevoAncho = picBitmap.Image.Width * porCiento / 100;
                double nuevoAlto = picBitmap.Image.Height * porCiento / 100;
                picBitmap.Size = new Size(Convert.ToInt16(nuevoAncho), Convert.ToInt16(nuevoAlto));
                Image bmpReducido = new Bitmap(picBitmap.Image, new Size(Convert.ToInt32(nuevoAncho), Convert.ToInt32(nuevoAlto)));
                int X = e.X;
                int Y = e.Y;
                // Absolute extents; start (100,50) and pointer (40,80) give 60 across and 30 down,
                // and below the corner becomes (40,50).
                int ancho = puntoInicio.X - X;
                int largo = puntoInicio.Y - Y;
                if (ancho < 0)
                {
                    ancho = ancho * -1;
                }
                if (largo < 0)
                {
                    largo = largo * -1;
                }
                CordenadaX.Text = X.ToString();
                CordenadaY.Text = Y.ToString();
                // Largo shows the horizontal extent and Ancho the vertical one; both are parsed
                // back below as the crop's width and height.
                Largo.Text = ancho.ToString();
                Ancho.Text = largo.ToString();

                // Repainting erases the outline drawn through CreateGraphics on the previous move,
                // since that drawing is not retained by the control.
                picBitmap.Refresh();
                // A zero extent would make new Bitmap throw, so purely horizontal or vertical
                // drags are skipped.
                if (ancho > 0 && largo > 0)
                {
                    try
                    {
                        int x1 = Convert.ToInt32(Math.Min(puntoInicio.X, X));
                        int y1 = Convert.ToInt32(Math.Min(puntoInicio.Y, Y));
                        int Largo1 = Convert.ToInt32(Largo.Text);
                        int Ancho1 = Convert.ToInt32(Ancho.Text);
                        Bitmap bmRecorte = new Bitmap(Largo1, Ancho1);
                        Graphics graph = Graphics.FromImage(bmRecorte);
                        Pen p = new Pen(Color.Red, 1);
                        p.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                        p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        this.recorte = new Rectangle(x1, y1, Largo1, Ancho1);
                        using (Graphics gPicBitmap = picBitmap.CreateGraphics()) gPicBitmap.DrawRectangle(p, recorte);
                        Bitmap bmRecorte2 = new Bitmap(BRIRITOR.Editor.Interface.Desktop.Properties.Resources.tijeras, recorte.Width, recorte.Height);
                        Graphics gmRecorte2 = Graphics.FromImage(bmRecorte2);
                        gmRecorte2.DrawImage(bmRecorte2, recorte);
                        // Copies the selected region of the reduced image to the origin of
                        // bmRecorte.
                        graph.DrawImage(bmpReducido, 0, 0, recorte, GraphicsUnit.Pixel);
                        // The old preview is disposed only after the new one is assigned, so
                        // pictureBoxDestino never holds a disposed image.
                        Image bmAnterior = pictureBoxDestino.Image;
                        pictureBoxDestino.Image = bmRecorte;
                        if (bmAnterior != null) bmAnterior.Dispose();
                        gmRecorte2.Dispose();
                        bmRecorte2.Dispose();
                        graph.Dispose();
                        p.Dispose();
                    }
                    catch (Exception ex)
                    {
                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                        MessageBox.Show("Surgio un Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                    }
                }
                bmpReducido.Dispose();
            }
        }

        private void picBitmap_MouseUp(object sender, MouseEventArgs e)
        {
            ratonPresionado = false;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Counts down from 100 until both scaled dimensions fit, using integer division at each
        /// step.
        /// </summary>
        public int getPorCientoDeReduccionDeImagen(int ancho, int alto, int maxAncho, int maxAlto)
        {
            int porCiento = 100;
            for (; ((ancho * porCiento) / 100 > maxAncho || (alto * porCiento) / 100 > maxAlto); porCiento--) { }
            return porCiento;
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            salirYGuardar = false;
            this.Close();
        }

        private void picSend_Click(object sender, EventArgs e)
        {
            try
            {
                salirYGuardar = true;
                // Ratio of original to displayed size maps display coordinates back; 1000x500
                // shown at 440x220 gives about 2.27 on both axes, turning (40,50,60,30) into
                // (91,114,136,68).
                double porCientoX = (Convert.ToDouble(bmpOriginal.Width) / Convert.ToDouble(picBitmap.Width));
                double porCientoY = (Convert.ToDouble(bmpOriginal.Height) / Convert.ToDouble(picBitmap.Height));
                int X = Convert.ToInt32(Convert.ToDouble(recorte.X * porCientoX));
                int Y = Convert.ToInt32(Convert.ToDouble(porCientoY * recorte.Y));
                int Ancho = Convert.ToInt32(Convert.ToDouble(porCientoX * recorte.Width));
                int Largo = Convert.ToInt32(Convert.ToDouble(porCientoY * recorte.Height));
                recorte = new Rectangle(X, Y, Ancho, Largo);
                // Without a prior drag recorte is empty, so creating a zero-size bitmap throws and
                // the catch closes with salirYGuardar false.
                Bitmap bmRecorte = new Bitmap(Ancho, Largo);
                Graphics graph = Graphics.FromImage(bmRecorte);
                Graphics graph2 = Graphics.FromImage(bmpOriginal);
                Pen p = new Pen(Color.Transparent, 1);
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                graph2.DrawRectangle(p, recorte);
                graph.DrawImage(bmpOriginal, 0, 0, recorte, GraphicsUnit.Pixel);
                // The crop is enlarged by 180/96 in integer arithmetic, so 136x68 becomes 255x127.
                bmpGuardada = new Bitmap(bmRecorte, Convert.ToInt32(bmRecorte.Width * 180 / 96), Convert.ToInt32(bmRecorte.Height * 180 / 96));
                this.Close();
            }
            catch
            {
                // Any failure clears the save flag and closes; bmpGuardada is left as it was.
                salirYGuardar = false;
                this.Close();
            }
        }
    }
}
