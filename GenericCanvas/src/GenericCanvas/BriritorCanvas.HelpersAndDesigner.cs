/*
 * Helpers and designer setup for the BriritorCanvas user control, working from its shared state:
 * the Items dictionary, the SelectedObjects array, picCanvas and its Image, and pnlPublicidad.
 * CrearUnLine draws a black line on a caller-supplied Graphics and returns its endpoints as
 * strings, and getPoints spreads evenly spaced points along a segment. Other helpers place and
 * show pnlPublicidad, adapt a decimal separator to the current culture, draw a dashed central
 * axis, and crop, flatten or edge-whiten bitmaps. InitializeComponent builds two context menus and
 * hooks drag, key and picCanvas mouse events to handlers. Dispose releases the designer's
 * component container before the base control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;
using BRIRITOR.Editor.Canvas;

namespace GenericCanvas
{
    /// <summary>
    ///     Canvas
    /// </summary>
    public partial class BriritorCanvas : UserControl
    {
        /// <summary>
        ///     The logger
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager
            .GetLogger("DesignerLog");

        public delegate void CambiarmultilineasEvent(double widht, double height, long id); // Delegado para cambiar el tamaño de una propiedad

        public delegate void DragDropDelegate(string name);

        public delegate void DragEnterDelegate(string name);

        public delegate void DragLeaveDelegate(string name);

        public delegate void DragOverDelegate(string name);

        public delegate void KeyPress(KeyEventArgs keyEvent);

        /// <summary>
        /// Takes the object id as int, while MouseDown and MouseUp take long, so a handler must
        /// match each signature exactly.
        /// </summary>
        public delegate void MouseClick(float X, float Y, int idObject);

        public delegate void MouseDown(float X, float Y, long idObject);

        public delegate void MouseUp(float X, float Y, float width, float height, long idObject);

        public delegate void NoHayNingunoSeleccionadoEnElCanvas();

        /// <summary>
        /// Callers that omit GuardarEnDeshacer pass true.
        /// </summary>
        public delegate void ObjectActionDelegate(long id, bool GuardarEnDeshacer = true);

        public delegate void ObjectChangeTextVariable(long id);

        public delegate void ObjectClickDelegate(long id, bool controlKey);

        /// <summary>
        /// Callers that omit actualizarArbol pass true.
        /// </summary>
        public delegate void ObjectMoveDelegate(long id, float X, float Y, float Xfin, float Yfin,
            bool actualizarArbol = true);

        /// <summary>
        ///     Crea the un line.
        /// </summary>
        /// <param name="posicionDelMouse">The posicion del mouse.</param>
        /// <param name="posicionInicial">The posicion inicial.</param>
        /// <param name="g">The graphics.</param>
        /// <returns></returns>
        private Dictionary<string, string> CrearUnLine(Point posicionDelMouse, Point posicionInicial, Graphics g)
        {
            // Holds the four endpoint coordinates; it stays empty only when the first selected
            // item has an unrecognised rotacion value.
            var infoDBnew = new Dictionary<string, string>();
            // The first selected id decides the path; with nothing selected, control goes to the
            // final else, which draws the same way.
            if (SelectedObjects.Length > 0)
            {
                if (Items.ContainsKey(SelectedObjects[0]))
                {
                    var item = Items[SelectedObjects[0]];
                    // A null rotacion draws the line just like the four named rotations.
                    if (item.rotacion != null)
                    {
                        // All four named cases run identical code; any other string goes to
                        // default, which draws nothing and returns an empty dictionary.
                        switch (item.rotacion)
                        {
                            case "Rotate_0":
                            {
                                var puntoFinal = new Point(posicionDelMouse.X, posicionDelMouse.Y);
                                // The pen is disposed right after DrawLine, so a new one is made
                                // per call.
                                var lapiz = new Pen(Brushes.Black, 2);


                                // Coordinates are stored through int.ToString, which uses the
                                // current culture. Each path adds each key once, so Add never
                                // meets a duplicate.
                                infoDBnew.Add("posicionInicialX", posicionInicial.X.ToString());
                                infoDBnew.Add("posicionInicialY", posicionInicial.Y.ToString());
                                infoDBnew.Add("posicionFinalX", posicionDelMouse.X.ToString());
                                infoDBnew.Add("posicionFinalY", posicionDelMouse.Y.ToString());

                                g.DrawLine(lapiz, posicionInicial, puntoFinal);
                                lapiz.Dispose();
                                break;
                            }

                            case "Rotate_90":
                            {
                                var puntoFinal = new Point(posicionDelMouse.X, posicionDelMouse.Y);
                                var lapiz = new Pen(Brushes.Black, 2);


                                infoDBnew.Add("posicionInicialX", posicionInicial.X.ToString());
                                infoDBnew.Add("posicionInicialY", posicionInicial.Y.ToString());
                                infoDBnew.Add("posicionFinalX", posicionDelMouse.X.ToString());
                                infoDBnew.Add("posicionFinalY", posicionDelMouse.Y.ToString());

                                g.DrawLine(lapiz, posicionInicial, puntoFinal);
                                lapiz.Dispose();
                                break;
                            }

                            case "Rotate_180":
                            {
                                var puntoFinal = new Point(posicionDelMouse.X, posicionDelMouse.Y);
                                var lapiz = new Pen(Brushes.Black, 2);


                                infoDBnew.Add("posicionInicialX", posicionInicial.X.ToString());
                                infoDBnew.Add("posicionInicialY", posicionInicial.Y.ToString());
                                infoDBnew.Add("posicionFinalX", posicionDelMouse.X.ToString());
                                infoDBnew.Add("posicionFinalY", posicionDelMouse.Y.ToString());

                                g.DrawLine(lapiz, posicionInicial, puntoFinal);
                                lapiz.Dispose();
                                break;
                            }

                            case "Rotate_270":
                            {
                                var puntoFinal = new Point(posicionDelMouse.X, posicionDelMouse.Y);
                                var lapiz = new Pen(Brushes.Black, 2);

                                infoDBnew.Add("posicionInicialX", posicionInicial.X.ToString());
                                infoDBnew.Add("posicionInicialY", posicionInicial.Y.ToString());
                                infoDBnew.Add("posicionFinalX", posicionDelMouse.X.ToString());
                                infoDBnew.Add("posicionFinalY", posicionDelMouse.Y.ToString());

                                g.DrawLine(lapiz, posicionInicial, puntoFinal);
                                lapiz.Dispose();
                                break;
                            }

                            default:
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        var puntoFinal = new Point(posicionDelMouse.X, posicionDelMouse.Y);
                        var lapiz = new Pen(Brushes.Black, 2);

                        infoDBnew.Add("posicionInicialX", posicionInicial.X.ToString());
                        infoDBnew.Add("posicionInicialY", posicionInicial.Y.ToString());
                        infoDBnew.Add("posicionFinalX", posicionDelMouse.X.ToString());
                        infoDBnew.Add("posicionFinalY", posicionDelMouse.Y.ToString());

                        g.DrawLine(lapiz, posicionInicial, puntoFinal);
                        lapiz.Dispose();
                    }
                }
                else
                {
                    // Reached when the selected id has no entry in Items.
                    var puntoFinal = new Point(posicionDelMouse.X, posicionDelMouse.Y);
                    var lapiz = new Pen(Brushes.Black, 2);


                    infoDBnew.Add("posicionInicialX", posicionInicial.X.ToString());
                    infoDBnew.Add("posicionInicialY", posicionInicial.Y.ToString());
                    infoDBnew.Add("posicionFinalX", posicionDelMouse.X.ToString());
                    infoDBnew.Add("posicionFinalY", posicionDelMouse.Y.ToString());

                    g.DrawLine(lapiz, posicionInicial, puntoFinal);
                    lapiz.Dispose();
                }
            }
            else
            {
                // Reached when no object is selected.
                var puntoFinal = new Point(posicionDelMouse.X, posicionDelMouse.Y);
                var lapiz = new Pen(Brushes.Black, 2);


                infoDBnew.Add("posicionInicialX", posicionInicial.X.ToString());
                infoDBnew.Add("posicionInicialY", posicionInicial.Y.ToString());
                infoDBnew.Add("posicionFinalX", posicionDelMouse.X.ToString());
                infoDBnew.Add("posicionFinalY", posicionDelMouse.Y.ToString());

                g.DrawLine(lapiz, posicionInicial, puntoFinal);
                lapiz.Dispose();
            }

            return infoDBnew;
        }


        /// <summary>
        /// Only sets the flag; nothing is repainted here.
        /// </summary>
        public void repintarCuadraditos()
        {
            pintarCuadraditosEnLasEsquinas = true;
        }

        public void nopintarCuadraditos()
        {
            pintarCuadraditosEnLasEsquinas = false;
        }

        public void pintarCuadraditosEnLine()
        {
            pintarLineasEnLasEsquinas = true;
        }

        public void nopintarCuadraditosEnLine()
        {
            pintarLineasEnLasEsquinas = false;
        }

        /// <summary>
        /// Returns quantity points from p1 to p2; quantity must be at least 1 because the last slot
        /// is filled with p2 directly.
        /// </summary>
        public Point[] getPoints(Point p1, Point p2, int quantity)
        {
            var cPoints = new Point[quantity];
            double x, y;
            var dY = p2.Y - p1.Y;
            var dX = p2.X - p1.X;
            // Vertical segments give an infinite slope, which makes y / slope zero, so x stays at
            // p1.X while y advances.
            var slope = (p2.Y - p1.Y) / (double) (p2.X - p1.X);
            // After this, quantity is the number of intervals, and the loop fills indices 0 to
            // quantity - 1.
            quantity--;
            for (double step = 0; step < quantity; step++)
            {
                // Horizontal segments (slope 0) keep y at 0 and step x along dX, because y / slope
                // would divide by zero.
                y = slope == 0 ? 0 : dY * (step / quantity);
                // For sloped segments, y / slope equals dX times the same fraction. Example: p1
                // (0,0), p2 (10,5), quantity 3 gives 2 intervals; step 1 has y = 2.5 and x = 5,
                // and Math.Round's default to-even rounding turns this into (5,2).
                x = slope == 0 ? dX * (step / quantity) : y / slope;
                cPoints[(int) step] = new Point((int) Math.Round(x) + p1.X, (int) Math.Round(y) + p1.Y);
            }

            // The endpoint is copied exactly rather than computed, so rounding never moves the
            // last point; in the example it is (10,5).
            cPoints[quantity] = p2;
            return cPoints;
        }

        public void setPublicidad(List<ObjetoPublicidad> lista, bool versionPro)
        {
            pnlPublicidad.setPublicidad(lista);
            pnlPublicidad.verBotonesVersion(versionPro);
        }

        /// <summary>
        /// The panel size is always fixed at 733 by 205, and the placement uses the canvas size.
        /// </summary>
        public void PintarPanelPublicidad(int ancho = 0, int alto = 0)
        {
            var tamanyo = new Size(733, 205);
            pnlPublicidad.Size = tamanyo;
            pnlPublicidad.Update();
            pnlPublicidad.CambiarIConosCerrarYMover();
            Environment.GetEnvironmentVariables();

            // Integer division puts the panel 1.5 panel widths left of the right edge and 230
            // pixels above the bottom (205 + 205 / 8). With Width 1200, X = 1200 - (733 + 366) =
            // 101.
            pnlPublicidad.Location = new Point(Width - (pnlPublicidad.Width + pnlPublicidad.Width / 2),
                Height - (pnlPublicidad.Height + pnlPublicidad.Height / 8));
            // When the canvas is narrower than 1099 pixels, X would be negative, so the panel
            // moves to one twelfth of the width instead.
            if (pnlPublicidad.Location.X < 0)
            {
                pnlPublicidad.Location =
                    new Point(Width / 12, Height - (pnlPublicidad.Height + pnlPublicidad.Height / 8));
            }

            pnlPublicidad.BringToFront();
            pnlPublicidad.BackColor = SystemColors.Info;
        }

        public void VerPublicidad(bool ver)
        {
            // The null check lets this run before pnlPublicidad exists.
            if (pnlPublicidad != null) pnlPublicidad.Visible = ver; //para que salga
        }

        /// <summary>
        ///     Cambiars the el separador de decimales por el culture.
        /// </summary>
        /// <param name="valor">The valor.</param>
        /// <returns></returns>
        public string CambiarElSeparadorDeDecimalesPorElCulture(string valor)
        {
            // Convert.ToChar on this string throws unless the separator is exactly one character.
            var sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            var nuevoValor = valor;
            // Commas win: if any comma is present, only commas are replaced. Example: "12,5"
            // becomes "12.5" under a culture whose separator is ".". Valor must not be null.
            if (nuevoValor.Contains(","))
            {
                nuevoValor = nuevoValor.Replace(',', Convert.ToChar(sep));
            }
            else if (nuevoValor.Contains("."))
            {
                nuevoValor = nuevoValor.Replace('.', Convert.ToChar(sep));
            }

            return nuevoValor;
        }

        public void intercambiarValores(ref float v1, ref float v2)
        {
            // Swaps through a temporary; callers pass both values by ref.
            float aux = v2;
            v2 = v1;
            v1 = aux;
        }

        public void pintarEjeCentral(Graphics g)
        {
            var pintarEjeCentral = Color.Green;

            // Draws nothing unless verticeCentral is set; picCanvas.Image must not be null when it
            // is.
            if (verticeCentral)
            {
                // The division is done in integers before conversion to float. An image 801 by 601
                // gives 400 and 300, putting the axis cross at (420, 316) after the fixed offsets
                // of 20 and 16.
                float altoMitadDeLaImagen = picCanvas.Image.Height / 2;
                float anchoMitadDeLaImagen = picCanvas.Image.Width / 2;

                float movimientoHorizontal = 20;
                float movimientoDevertical = 16;

                var pen = new Pen(pintarEjeCentral, 2);
                pen.DashStyle = DashStyle.Dash;

                var penEjeCentra = new Pen(Color.GreenYellow, 8);
                penEjeCentra.DashStyle = DashStyle.Solid;

                // The 10 by 10 bounding box starts 5 pixels up and left, so the circle is centred
                // on the axis crossing.
                g.DrawEllipse(penEjeCentra, anchoMitadDeLaImagen + movimientoHorizontal - 5, altoMitadDeLaImagen + movimientoDevertical - 5,
                    10, 10);

                //pintamos una línea vertical
                g.DrawLine(pen, anchoMitadDeLaImagen + movimientoHorizontal, heightDeLaReglaHorizontal,
                    anchoMitadDeLaImagen + movimientoHorizontal, picCanvas.Image.Height);
    
                    //pintamos una línea horizontal
                    g.DrawLine(pen, widthDeLaReglaVertical, altoMitadDeLaImagen + movimientoDevertical,
                    picCanvas.Image.Width, altoMitadDeLaImagen + movimientoDevertical);

                // Both pens are disposed once drawing ends.
                pen.Dispose();
                penEjeCentra.Dispose();
            }
        }



        public Bitmap cropAtRect(Bitmap b, Rectangle r)
        {
            // The result has the size of r; the caller owns and must dispose it.
            var nb = new Bitmap(r.Width, r.Height);
            nb.MakeTransparent(Color.White);
            using (Graphics g = Graphics.FromImage(nb))
            {
                // The negative offset shifts the source so that r's top-left corner lands at
                // (0,0); parts of r outside b stay blank.
                g.DrawImage(b, -r.X, -r.Y);
                // Returning inside using disposes only the Graphics; nb survives.
                return nb;
            }
        }

        public Bitmap ReplaceTransparency(Bitmap bitmap, Color background)
        {
            // 24bpp has no alpha channel, so transparency cannot carry over into the result.
            var result = new Bitmap(bitmap.Size.Width, bitmap.Size.Height, PixelFormat.Format24bppRgb);
            var graphics = Graphics.FromImage(result);

            graphics.Clear(background);
            // Drawing over the cleared background blends semi-transparent pixels onto it, and
            // fully transparent ones show the background.
            graphics.CompositingMode = CompositingMode.SourceOver;
            graphics.DrawImage(bitmap, 0, 0);
            graphics.Dispose();

            return result;
        }

        public Bitmap cambiarColorUtimasLineasDeAbajoYDeLaDerecha(Bitmap bmp)
        {
            // Each loop runs exactly once: y starts at Height - 1 and stops above Height - 2, so
            // only the bottom row turns white.
            for (int y = bmp.Height - 1; y > bmp.Height - 2; y--)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color color = bmp.GetPixel(x, y);
                    bmp.SetPixel(x, y, Color.White);
                }
            }

            // Likewise only the rightmost column turns white. The bitmap is changed in place and
            // the same instance is returned.
            for (int x = bmp.Width - 1; x > bmp.Width - 2; x--)
            {
                for (int y = 0; y < bmp.Height; y++)
                {
                    bmp.SetPixel(x, y, Color.White);
                }
            }

            return bmp;
        }

        /// <summary>
        ///     Gets the BMP del canvas.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        public Bitmap getBmpDelCanvas(long id)
        {
            try
            {
                // Flattens the item's image onto white in a format without alpha, at its own size.
                using (var canvas = new Bitmap(
                    Items[id].Image.Width,
                    Items[id].Image.Height,
                    PixelFormat.Format32bppRgb
                ))
                {
                    using (var g2 = Graphics.FromImage(canvas))
                    {
                        g2.Clear(Color.White);
                        g2.DrawImage(Items[id].Image, 0, 0, Items[id].Image.Width, Items[id].Image.Height);
                    }
                    // Copies before the using block ends, because canvas is disposed there and the
                    // copy is what the caller receives.
                    var newbmp = new Bitmap(canvas);
                    canvas.Dispose();
                    return newbmp;
                }
            }
            catch (Exception)
            {
                // Any failure, such as an id missing from Items, yields null, so callers must
                // check the result.
                return null;
            }
        }

        /// <summary>
        ///     Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Component-container cleanup runs only on explicit disposal; base.Dispose always
            // runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            contextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            widthToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            AllowDrop = true;
            BringToBack = new System.Windows.Forms.ToolStripMenuItem();
            BringToFront = new System.Windows.Forms.ToolStripMenuItem();
            cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            alignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            leftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            rightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            topToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            bottomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            propertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            picCanvas = new System.Windows.Forms.PictureBox();
            MenuLabel = new System.Windows.Forms.ContextMenuStrip(components);
            mnuLabel = new System.Windows.Forms.ToolStripMenuItem();
            widthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            heightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pasteToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) picCanvas).BeginInit();
            MenuLabel.SuspendLayout();
            SuspendLayout();
            // 
            // contextMenu
            // 
            contextMenu.Items.AddRange(
                new System.Windows.Forms.ToolStripItem[]
                {
                    widthToolStripMenuItem2,
                    copyToolStripMenuItem,
                    cutToolStripMenuItem,
                    pasteToolStripMenuItem,
                    toolStripMenuItem2,
                    BringToFront,
                    BringToBack,
                    alignToolStripMenuItem,
                    toolStripMenuItem4, deleteMenuItem, toolStripMenuItem1, propertiesMenuItem
                });
            contextMenu.Name = "contextMenu";
            contextMenu.Size = new System.Drawing.Size(145, 170);
            DragDrop += new System.Windows.Forms.DragEventHandler(DragDropBBDD);
            DragOver += new System.Windows.Forms.DragEventHandler(DragDropOver);
            DragEnter += new System.Windows.Forms.DragEventHandler(DragDropEnter);
            DragLeave += new System.EventHandler(DragDropLeave);
            // 
            // BringToBack
            // 
            BringToBack.Name = "BringToBack";
            BringToBack.Size = new System.Drawing.Size(144, 22);
            BringToBack.Text = "Bring to Back";
            BringToBack.Click += new System.EventHandler(BringToBack_Click);
            // 
            // BringToFront
            // 
            BringToFront.Name = "BringToFront";
            BringToFront.Size = new System.Drawing.Size(144, 22);
            BringToFront.Text = "Send to Front";
            BringToFront.Click += new System.EventHandler(BringToFront_Click);
            // 
            // copyToolStripMenuItem
            // 
            copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            copyToolStripMenuItem.ShortcutKeys =
                (System.Windows.Forms.Keys) (System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control);
            copyToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            copyToolStripMenuItem.Text = "Copy";
            copyToolStripMenuItem.Click += new System.EventHandler(copyToolStripMenuItem_Click);
            // 
            // cutToolStripMenuItem
            // 
            cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            cutToolStripMenuItem.ShortcutKeys =
                (System.Windows.Forms.Keys) (System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control);
            cutToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            cutToolStripMenuItem.Text = "Cut";
            cutToolStripMenuItem.Click += new System.EventHandler(cutToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            pasteToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            pasteToolStripMenuItem.Text = "Paste";
            pasteToolStripMenuItem.Click += new System.EventHandler(pasteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(141, 6);
            // 
            // alignToolStripMenuItem
            // 
            alignToolStripMenuItem.DropDownItems.AddRange(
                new System.Windows.Forms.ToolStripItem[] {leftToolStripMenuItem, rightToolStripMenuItem, topToolStripMenuItem, bottomToolStripMenuItem});
            alignToolStripMenuItem.Name = "alignToolStripMenuItem";
            alignToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            alignToolStripMenuItem.Text = "Align";
            // 
            // leftToolStripMenuItem
            // 
            leftToolStripMenuItem.Name = "leftToolStripMenuItem";
            leftToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            leftToolStripMenuItem.Text = "Left";
            leftToolStripMenuItem.Click += new System.EventHandler(leftToolStripMenuItem_Click);
            // 
            // rightToolStripMenuItem
            // 
            rightToolStripMenuItem.Name = "rightToolStripMenuItem";
            rightToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            rightToolStripMenuItem.Text = "Right";
            rightToolStripMenuItem.Click += new System.EventHandler(rightToolStripMenuItem_Click);
            // 
            // topToolStripMenuItem
            // 
            topToolStripMenuItem.Name = "topToolStripMenuItem";
            topToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            topToolStripMenuItem.Text = "Top";
            topToolStripMenuItem.Click += new System.EventHandler(topToolStripMenuItem_Click);
            // 
            // bottomToolStripMenuItem
            // 
            bottomToolStripMenuItem.Name = "bottomToolStripMenuItem";
            bottomToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            bottomToolStripMenuItem.Text = "Bottom";
            bottomToolStripMenuItem.Click += new System.EventHandler(bottomToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(141, 6);
            // 
            // deleteMenuItem
            // 
            deleteMenuItem.Name = "deleteMenuItem";
            deleteMenuItem.Size = new System.Drawing.Size(144, 22);
            deleteMenuItem.Text = "Delete";
            deleteMenuItem.Click += new System.EventHandler(deleteMenuItem_Click);
            KeyDown += new System.Windows.Forms.KeyEventHandler(OnKeyDownCanvas);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(141, 6);
            // 
            // propertiesMenuItem
            // 
            propertiesMenuItem.Name = "propertiesMenuItem";
            propertiesMenuItem.Size = new System.Drawing.Size(144, 22);
            propertiesMenuItem.Text = "Properties";
            propertiesMenuItem.Click += new System.EventHandler(propertiesMenuItem_Click);
            // 
            // picCanvas
            // 
            
            picCanvas.Location = new System.Drawing.Point(0, 0);
            picCanvas.Name = "picCanvas";
            picCanvas.Size = new System.Drawing.Size(580, 321);
            picCanvas.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            picCanvas.TabIndex = 0;
            picCanvas.TabStop = false;
            picCanvas.MouseClick += new System.Windows.Forms.MouseEventHandler(picCanvas_MouseClick);
            picCanvas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(picCanvas_DoubleClick);
            picCanvas.MouseDown += new System.Windows.Forms.MouseEventHandler(picCanvas_MouseDown);
            picCanvas.MouseEnter += new System.EventHandler(picCanvas_MouseEnter);
            picCanvas.MouseLeave += new System.EventHandler(picCanvas_MouseLeave);
            picCanvas.MouseMove += new System.Windows.Forms.MouseEventHandler(picCanvas_MouseMove);
            picCanvas.MouseUp += new System.Windows.Forms.MouseEventHandler(picCanvas_MouseUp);           
            // 
            // MenuLabel
            // 
            MenuLabel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {mnuLabel, pasteToolStripMenu});
            MenuLabel.Name = "contextMenu";
            MenuLabel.Size = new System.Drawing.Size(144, 48);
            // 
            // mnuLabel
            // 
            mnuLabel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {widthToolStripMenuItem, heightToolStripMenuItem});
            mnuLabel.Name = "mnuLabel";
            mnuLabel.Size = new System.Drawing.Size(143, 22);
            mnuLabel.Text = "Label";
            // 
            // widthToolStripMenuItem2
            // 
            widthToolStripMenuItem2.Name = "widthToolStripMenuItem2";
            widthToolStripMenuItem2.Size = new System.Drawing.Size(110, 22);
            widthToolStripMenuItem2.Text = "Width";
            widthToolStripMenuItem2.Click += new System.EventHandler(widthToolStripMenuItem_Click);
            // 
            // widthToolStripMenuItem
            // 
            widthToolStripMenuItem.Name = "widthToolStripMenuItem";
            widthToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            widthToolStripMenuItem.Text = "Width";
            widthToolStripMenuItem.Click += new System.EventHandler(widthToolStripMenuItem_Click);
            // 
            // heightToolStripMenuItem
            // 
            heightToolStripMenuItem.Enabled = false;
            heightToolStripMenuItem.Name = "heightToolStripMenuItem";
            heightToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            heightToolStripMenuItem.Text = "Height";
            heightToolStripMenuItem.Visible = false;
            heightToolStripMenuItem.Click += new System.EventHandler(heightToolStripMenuItem_Click);
            // 
            // pasteToolStripMenu
            // 
            pasteToolStripMenu.Name = "pasteToolStripMenu";
            pasteToolStripMenu.ShortcutKeys = System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control;
            pasteToolStripMenu.Size = new System.Drawing.Size(143, 22);
            pasteToolStripMenu.Text = "Paste";
            pasteToolStripMenu.Visible = false;
            pasteToolStripMenu.Click += new System.EventHandler(pasteToolStripMenuItem_Click);
            // 
            // BriritorCanvas
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.AppWorkspace;
            Controls.Add(picCanvas);
            Name = "BriritorCanvas";
            Size = new System.Drawing.Size(580, 324);
            KeyDown += new System.Windows.Forms.KeyEventHandler(BriritorCanvas_KeyDown);
            KeyUp += new System.Windows.Forms.KeyEventHandler(BriritorCanvas_KeyUp);
            contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) picCanvas).EndInit();
            MenuLabel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }

    /// <summary>
    ///     Anchor points determine where the size and position of an object are calculated from.
    /// </summary>
    public enum AnchorPoint
    {
        /// <summary>
        ///     The top left
        /// </summary>
        TopLeft,
        /// <summary>
        ///     The top center
        /// </summary>
        TopCenter,
        /// <summary>
        ///     The top right
        /// </summary>
        TopRight,
        /// <summary>
        ///     The middle left
        /// </summary>
        MiddleLeft,
        /// <summary>
        ///     The middle center
        /// </summary>
        MiddleCenter,
        /// <summary>
        ///     The middle right
        /// </summary>
        MiddleRight,
        /// <summary>
        ///     The bottom left
        /// </summary>
        BottomLeft,
        /// <summary>
        ///     The bottom center
        /// </summary>
        BottomCenter,
        /// <summary>
        ///     The bottom right
        /// </summary>
        BottomRight,
    }
}
