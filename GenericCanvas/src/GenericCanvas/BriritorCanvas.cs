/*
 * Hosts a WinForms design canvas that positions bitmap items and lines given in millimetres over a
 * picture box bordered by rulers, and keeps the selection, zoom and multi-select rectangle state.
 * Callers size the canvas with SetSize, add content with AddItem or AddLine, and pick items with
 * the selection methods. Every change ends in RedrawCanvas, which paints from the shared Items
 * dictionary and lstSelectedObjects list. Zoom goes through the ZoomPct setter, which first
 * rebuilds the bitmap in ResizeCanvas and then redraws, so the image is always sized for the
 * current factor before it is painted.
 */
using System;
using System.Collections.Generic;
using BRIRITOR.Editor.Canvas;
using log4net;

namespace GenericCanvas
{
    #region "Designer Code"

    public partial class BriritorCanvas : System.Windows.Forms.UserControl
    {
        #region "Propiedades para el LOG"
        /// <summary>
        /// Stores the log4net logger used by this canvas; until it is called the logger field stays
        /// null.
        /// </summary>
        public void seLogger(log4net.ILog log)
        {
            logger = log;
        }
        #endregion

        /// <summary>
        /// Ruler label size in points, switched between 6 and 10 by the ZoomPct setter whenever the
        /// zoom is changed.
        /// </summary>
        private float C_RULER_FONT_SIZE = 10f;
        /// <summary>
        /// Rotation of the most recently added line; AddLine overwrites it on every call instead of
        /// storing it on the line item.
        /// </summary>
        public string lineRotation = string.Empty;

        public BRIRITOR.Editor.Canvas.pnlPublicidad pnlPublicidad = new BRIRITOR.Editor.Canvas.pnlPublicidad();
        private int intZoomPct = 100;
        /// <summary>
        /// Multiplier applied to the drawing area, kept equal to ZoomPct / 100 by the ZoomPct
        /// setter; writing it directly leaves it out of step with intZoomPct and the bitmap size.
        /// </summary>
        public float sngZoomFactor = 1f;
        /// <summary>
        /// Canvas size in pixels including the fixed ruler strip, as computed by SetSize;
        /// ResizeCanvas subtracts the ruler again before applying the zoom.
        /// </summary>
        public int intCanvasWidth = 180;
        public int intCanvasHeight = 70;
        private long lngContextObject = -1L;
        public long dragObject = -1L;
        public List<long> ignorarIds = new List<long>();
        public System.Drawing.Point puntoInicialCuadrado = new System.Drawing.Point(0, 0);
        public System.Drawing.Point puntoInicialCirculo = new System.Drawing.Point(0, 0);
        public Dictionary<string, string> dicCuadrado = new Dictionary<string, string>();
        public Dictionary<string, string> dicCirculo = new Dictionary<string, string>();
        public Dictionary<int, System.Drawing.Point> diccuadraditosParaRedimensionar = new Dictionary<int, System.Drawing.Point>();
        public long idFrameSeleccionado = -1;
        public int heightDeLaReglaHorizontal = 32;
        public int widthDeLaReglaVertical = 41;
        public System.Drawing.Point puntoInicialLinea = new System.Drawing.Point(0, 0);
        public Dictionary<string, string> dicLinea = new Dictionary<string, string>();
        public Dictionary<int, System.Drawing.Point> diclineasParaRedimensionar = new Dictionary<int, System.Drawing.Point>();
        public long idLineaSeleccionado = -1;
        public List<int> puntosDeCorteCabezales = new List<int>();
        public Dictionary<int, string> dicIDCabezales = new Dictionary<int, string>();
        public Dictionary<int, string> dicColorCabezales = new Dictionary<int, string>();
        public Dictionary<int, System.Drawing.Bitmap> dicImagenImpresoraModal = new Dictionary<int, System.Drawing.Bitmap>();
        public string dataBaseConnection = string.Empty;
        public string versionDesignerEnFormato = string.Empty;
        public string dataBaseConnectionHojaSeleccionada = string.Empty;

        /// <summary>
        /// Pixel width of the vertical ruler, added unscaled to the canvas width so the ruler keeps
        /// its size at every zoom.
        /// </summary>
        public readonly int C_RULER_V_WIDTH = 41;

        /// <summary>
        /// Pixel height of the horizontal ruler, treated like C_RULER_V_WIDTH on the vertical axis.
        /// </summary>
        public readonly int C_RULER_H_HEIGHT = 32;

        private const float C_SCREEN_DPI = 102.25f;
        private const float C_MM_PER_INCH = 25.4f;

        public int contadorColor;
        public bool guardarConfiguraciondelFormato;
        public bool verPanelParametrosImpresora;
        public int versionDeLaMaquina;

        public bool bolTeCanvis;
        public bool FormatoNuevo;

        public System.Drawing.Size frmMainSize;

        /// <summary>
        /// Last translation table passed to CambiarIdioma, kept so other parts of the control can
        /// look up texts later.
        /// </summary>
        private Dictionary<string, string> diccionario;

        #region Properties

        public bool copy { get; set; }

        public bool cut { get; set; }

        public int ZoomPct
        {
            get
            {
                return this.intZoomPct;
            }
            set
            {
                this.intZoomPct = value;
                // Float division keeps fractional factors, so 150 gives 1.5 and 75 gives 0.75;
                // integer division would floor 75 to 0.
                this.sngZoomFactor = (this.intZoomPct / 100f);
                // Below 100 % the rulers shrink, so their labels drop to 6 points to fit; at 100 %
                // and above they use 10.
                if (this.intZoomPct < 100)
                {
                    this.C_RULER_FONT_SIZE = 6;
                }
                else
                {
                    this.C_RULER_FONT_SIZE = 10;
                }

                // The bitmap must be rebuilt at the new factor before redrawing, otherwise
                // painting would use the image sized for the previous zoom.
                ResizeCanvas();
                RedrawCanvas();
            }
        }

        public long[] SelectedObjects
        {
            // Returns a new array on each read, so callers can loop over it while the selection
            // list itself changes.
            get { return this.lstSelectedObjects.ToArray(); }
        }

        public bool ShowMouseTrack
        {
            set
            {
                // Both flags take the same value; the Temp copy lets the track display be switched
                // off for a while and then restored from bShowMouseTrack.
                this.bShowMouseTrack = value;
                this.bShowMouseTrackTemp = value;
            }
            get
            {
                return this.bShowMouseTrack;
            }
        }

        public bool ShowGrid { get; set; }

        public int GridSize { get; set; }

        public bool SnapToGrid { get; set; }

        public bool ClickMode { get; set; }

        public bool MovimientoConTeclas { get; set; }

        public System.Drawing.Point puntoDeClick { get; set; }

        /// <summary>
        /// All canvas items keyed by id; AddItem and AddLine ignore an id that is already present,
        /// so each id maps to exactly one item.
        /// </summary>
        public Dictionary<long, CanvasItem> Items;

        /// <summary>
        /// Requested canvas size in millimetres, stored by SetSize before the 2 mm width padding is
        /// added.
        /// </summary>
        public double intCanvasWidthMilimeters;
        public double intCanvasHeightMilimeters;

        /// <summary>
        /// Propiedad que devuelve y establece el numero de cabezales de la impresora aplicada en el formato.
        /// </summary>
        public int cabezales { get; set; }

        /// <summary>
        /// Propiedad que devuelve y establecea true o false, si el formato, aplicado a una impresora a cabezales
        /// debe mostrar los cabezales que soporta el canvas.
        /// </summary>
        public bool VerCabezales { get; set; }

        /// <summary>
        /// Propiedad que almacena la distancia milimetros existente entre cabezal y cabezal.
        /// </summary>
        public double DistanciaEntrecabezales { get; set; }

        /// <summary>
        /// Propiedad que devuelve y establece la lista de longitudes de anchos de impresión de los respectivos
        /// cabezales que soporta la impresora aplicada al formato
        /// </summary>
        public List<double> lstDistancia { get; set; }

        /// <summary>
        /// Ids of selected items in the order they were selected; SelectItem and SelectAllItems
        /// also record each item's current X and Y in sourceX and sourceY.
        /// </summary>
        public List<long> lstSelectedObjects;
        public RectanguloMultiseleccion rectangulo { get; set; }
        public CirculoMultiseleccion circulo { get; set; }

        /// <summary>
        /// Propiedad que devuelve y establece el layout que esta cargado en el canvas.
        /// </summary>
        public string formatoDelCanvas { get; set; }

        /// <summary>
        /// Propiedad que devuelve y establece el id de la máquina que se ha aplicado en el formato.
        /// </summary>
        public int idMaquinaParaCanvas { get; set; }



        #endregion

        private bool bDragObjectMoved;
        private int dragX;
        private int dragY;
        private int origX;
        private int origFinalX;
        private int puntoclickLineaX;
        private int origY;
        private int origFinalY;
        private int puntoclickLineaY;
        private int curX;
        private int curY;

        private bool bShowMouseTrack;
        private bool bShowMouseTrackTemp;
        private bool bControlKey;
        private bool pantallaTactil;

        public bool ignorarFormas;
        public bool ignorarTextos;
        public bool ignorarImagenes;
        public bool ignorarBarcodes;
        public bool cuadradoMultipleSeleccion;
        public bool OrdenDedibujarUnCuadradoDadoPorElMain;
        public bool OrdenDedibujarUnCirculoDadoPorElMain;
        public bool dibujarElCuadrado;
        public bool dibujarElCirculo;
        public bool pintarCuadraditosEnLasEsquinas;
        public bool clicEnUnCuadradito;
        public byte IdencimaDeUnControlParaRedimensionar;
        public byte idEnUnCuadradito;
        public bool EsTJX;
        public bool OrdenDedibujarUnLineaDadoPorElMain;
        public bool dibujarLaLinea;
        public bool pintarLineasEnLasEsquinas;
        public bool clicEnUnCuadraditoLinea;
        public byte IdencimaDeUnControlParaRedimensionarLinea;
        public byte idEnUnLinea;
        public bool fueraDelCanvas;
        public bool verticeCentral;
        public bool verticeCordenada;

        public bool controlApretado;
        public System.Drawing.Point puntoInicialSeleccion;
        public System.Drawing.Point puntoFinalSeleccion;

        public bool maquinaModularV2;
        public bool isModalPrinter;
        public int dataBaseConnectionFilaSeleccionada;
        public bool dataBaseConnectionEstaArrastrando;

        private log4net.ILog logger;
        public bool bControlPressed;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.PictureBox picCanvas;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem propertiesMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem alignToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem topToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bottomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem BringToBack;
        private System.Windows.Forms.ToolStripMenuItem BringToFront;
        private System.Windows.Forms.ContextMenuStrip MenuLabel;
        private System.Windows.Forms.ToolStripMenuItem mnuLabel;
        private System.Windows.Forms.ToolStripMenuItem widthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem widthToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem heightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenu;

        #region Events

        public event CambiarmultilineasEvent canviomultilineas;

        public event ObjectClickDelegate ObjectClick;

        public event ObjectClickDelegate ObjectBringToBack;

        public event ObjectClickDelegate ObjectBringToFront;

        public event DragDropDelegate objectDragDrop;

        public event DragOverDelegate objectDragOver;

        public event DragLeaveDelegate objectDragLeave;

        public event DragEnterDelegate objectDragEnter;

        public event ObjectActionDelegate ObjectDelete;

        public event ObjectActionDelegate ComprobarBarraDeObjetos;

        public event ObjectActionDelegate ObjectProperties;

        public event ObjectMoveDelegate ObjectMove;

        public event MouseClick CanvasMouseClick;

        public event MouseDown CanvasMouseDown;

        public event MouseUp CanvasMouseUp;

        public event ObjectActionDelegate ObjectCopy;

        public event ObjectActionDelegate ObjectCut;

        public event ObjectActionDelegate ObjectPaste;

        public event KeyPress TecladoPress;

        public event ObjectActionDelegate ChangeWidth;

        public event ObjectActionDelegate ChangeHeigth;

        public event NoHayNingunoSeleccionadoEnElCanvas NoHayNingunoSeleccionado;

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first so picCanvas exists before SetSize replaces its
        /// image.
        /// </summary>
        public BriritorCanvas()
        {
            this.InitializeComponent();
            // The advertising panel is added and shown at start; cerrarPublicidad is the call that
            // hides it.
            this.Controls.Add(pnlPublicidad);
            pnlPublicidad.Visible = true; 
            // The item and selection collections are created before SetSize, because SetSize ends
            // in ResizeCanvas and RedrawCanvas.
            this.Items = new Dictionary<long, CanvasItem>();
            this.lstSelectedObjects = new List<long>();
            this.lstDistancia = new List<double>();

            // A 300 × 70 mm start size; 300 is above 150, so SetSize pads the width to 302 mm
            // before converting it to pixels.
            this.SetSize(300, 70);            
        }


        #endregion

        #region Class Methods

        #region Used in Designer Settings
        public void cerrarPublicidad()
        {
            this.pnlPublicidad.Visible = false;
        }

        public void SetPantallaTactil(bool pantallaT)
        {
            this.pantallaTactil = pantallaT;
        }

        #endregion


        #region Multilangual Code

        /// <summary>
        /// Sets the context menu labels from the given dictionary, and both width entries share the
        /// cvas_Width text. A missing key raises KeyNotFoundException, which the empty catch
        /// swallows: labels set before that key keep their new text, and the rest keep their old
        /// text.
        /// </summary>
        public void CambiarIdioma(Dictionary<string, string> diccionario)
        {
            try
            {
                // Kept before any lookup, so the dictionary is stored even when a later key is
                // missing.
                this.diccionario = diccionario;
                this.copyToolStripMenuItem.Text = diccionario["cvas_Copy"];
                this.cutToolStripMenuItem.Text = diccionario["cvas_Cut"];
                this.pasteToolStripMenuItem.Text = diccionario["cvas_Paste"];
                this.alignToolStripMenuItem.Text = diccionario["cvas_Align"];
                this.leftToolStripMenuItem.Text = diccionario["cvas_Left"];
                this.rightToolStripMenuItem.Text = diccionario["cvas_Right"];
                this.topToolStripMenuItem.Text = diccionario["cvas_Top"];
                this.bottomToolStripMenuItem.Text = diccionario["cvas_Bottom"];
                this.BringToBack.Text = diccionario["Frm_cvas_Send_To_Back"];
                this.BringToFront.Text = diccionario["Frm_cvas_Send_To_Front"];
                this.deleteMenuItem.Text = diccionario["cvas_Delete"];
                this.propertiesMenuItem.Text = diccionario["cvas_Properties"];
                this.mnuLabel.Text = diccionario["cvas_Label"];
                this.widthToolStripMenuItem.Text = diccionario["cvas_Width"];
                this.widthToolStripMenuItem2.Text = diccionario["cvas_Width"];

            }
            catch { }
        }

        #endregion

        #region Canvas

        /// <summary>
        /// Works in millimetres: 0 for either side falls back to 200 wide or 72 high, and the
        /// requested size is saved before padding. Any width above 150 mm gets 2 mm added by
        /// whichever branch matches, so 300 becomes 302. Both sides are then converted to pixels
        /// and the ruler strips are added. Finally the old bitmap is released and zoom is reset to
        /// 100 %.
        /// </summary>
        public void SetSize(double width, double height)
        {
            if (width == 0)
            {
                width = 200;
            }
            if (height == 0)
            {
                height = 72;
            }

            // These keep the unpadded request, so a caller asking for 300 mm reads back 300, not
            // 302.
            this.intCanvasHeightMilimeters = height;
            this.intCanvasWidthMilimeters = width;

            if (width > 1050)
            {
                width += 2;
            }
            else if (width > 900)
            {
                width += 2;
            }
            else if (width > 750)
            {
                width += 2;
            }
            else if (width > 600)
            {
                width += 2;
            }
            else if (width > 450)
            {
                width += 2;
            }
            else if (width > 300)
            {
                width += 2;
            }
            else if (width > 150)
            {
                width += 2;
            }
            // Rulers are added after conversion because they are fixed pixel strips, not a
            // millimetre length.
            this.intCanvasWidth = System.Convert.ToInt32(MilimeterToPixel(width) + C_RULER_V_WIDTH);
            this.intCanvasHeight = System.Convert.ToInt32(MilimeterToPixel(height) + C_RULER_H_HEIGHT);

            // The picture box lets go of the old image before it is disposed, so it never paints a
            // disposed bitmap.
            System.Drawing.Image imagenAnterior = this.picCanvas.Image;
            this.picCanvas.Image = null;
            if (imagenAnterior != null)
                imagenAnterior.Dispose();
            
            this.intZoomPct = 1;
            // Going through the setter sets sngZoomFactor to 1 and rebuilds the bitmap at the new
            // pixel size.
            this.ZoomPct = 100;

            this.RedrawCanvas();
        }

        #endregion

        #region Manejo de imagenes
        /// <summary>
        /// Scales only the drawing area and adds the rulers back unscaled. With intCanvasWidth 300
        /// at zoom 1.5: (300 − 41) × 1.5 + 41 = 429.5, which the int cast truncates to 429 pixels.
        /// The new 32-bit ARGB bitmap is assigned before the old one is disposed.
        /// </summary>
        public void ResizeCanvas()
        {
            System.Drawing.Image imagenAnterior = this.picCanvas.Image;
            this.picCanvas.Image = new System.Drawing.Bitmap(
                    (int)(((this.intCanvasWidth - C_RULER_V_WIDTH) * this.sngZoomFactor) + C_RULER_V_WIDTH),
                    (int)(((this.intCanvasHeight - C_RULER_H_HEIGHT) * this.sngZoomFactor) + C_RULER_H_HEIGHT),
                    System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            if (imagenAnterior != null)
                imagenAnterior.Dispose();

        }

        /// <summary>
        /// Returns null for an id that is not in Items; the catch turns the dictionary's
        /// missing-key exception into that null.
        /// </summary>
        public CanvasItem getItem(long id)
        {
            try
            {
                return this.Items[id];
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Negative ids are ignored with no redraw. An unknown id is not added but still triggers a
        /// redraw. An id already selected is not added twice, so its stored sourceX and sourceY are
        /// not overwritten.
        /// </summary>
        public void SelectItem(long id)
        {
            if (id >= 0)
            {
                try
                {
                    if (this.Items.ContainsKey(id))
                    {
                        if (!this.lstSelectedObjects.Contains(id))
                        {
                            this.lstSelectedObjects.Add(id);
                            // The position at the moment of selection is kept in sourceX and
                            // sourceY as the starting point for later moves.
                            this.Items[id].sourceX = this.Items[id].X;
                            this.Items[id].sourceY = this.Items[id].Y;
                        }

                    }

                    this.RedrawCanvas();
                }
                catch { }

            }

        }

        public void UnselectItem(long id)
        {
            // Redraws only when the id was actually selected, so unselecting an unknown id costs
            // nothing.
            if (this.lstSelectedObjects.Contains(id))
            {
                this.lstSelectedObjects.Remove(id);
                this.RedrawCanvas();
            }
        }

        public void UnselectAllItems()
        {
            this.lstSelectedObjects.Clear();
            this.RedrawCanvas();
        }

        /// <summary>
        /// Clearing first keeps every id in the list exactly once, and each item's current position
        /// becomes its source position. UnselectAllItems already redraws, so the canvas is painted
        /// twice.
        /// </summary>
        public void SelectAllItems()
        {
            this.UnselectAllItems();

            foreach (long id in this.Items.Keys)
            {
                this.lstSelectedObjects.Add(id);
                this.Items[id].sourceX = this.Items[id].X;
                this.Items[id].sourceY = this.Items[id].Y;
            }
            this.RedrawCanvas();

        }

        ///<summary>
        /// multilinea van parametros para milimetros
        /// </summary>
        public void AddItem(long id, System.Drawing.Bitmap image, float x,
            float y, string anchor, string rotacion, CanvasItem.FieldTypes tipo, bool ampliado = false, bool bloquear = false, bool multilinea = false, double variableMultilineaAncho = 0, double variableMultilineaAlto = 0)
        {
            // The ampliado argument is replaced by the canvas-wide EsTJX flag, so what a caller
            // passes has no effect.
            ampliado = EsTJX;
            // A null anchor is treated like an unknown code and anchors the item at its top-left
            // corner.
            if (anchor == null)
            {
                AddItem(tipo, id, image, x, y, AnchorPoint.TopLeft, rotacion, ampliado, bloquear, true, false, false);
            }
            else
            {
                // Codes 1 to 9 read the anchor grid row by row from the top left: 1 is TopLeft, 5
                // is MiddleCenter, 9 is BottomRight. Any other string falls to TopLeft.
                switch (anchor.ToUpper())
                {
                    case "1":
                        // Each call passes refrescar true and multilinea false, so the inner
                        // overload redraws and the multiline flag is set afterwards in this
                        // method.
                        AddItem(tipo, id, image, x, y, AnchorPoint.TopLeft, rotacion, ampliado, bloquear, true, false, false);
                        break;
                    case "2":
                        AddItem(tipo, id, image, x, y, AnchorPoint.TopCenter, rotacion, ampliado, bloquear, true, false, false);
                        break;
                    case "3":
                        AddItem(tipo, id, image, x, y, AnchorPoint.TopRight, rotacion, ampliado, bloquear, true, false, false);
                        break;
                    case "4":
                        AddItem(tipo, id, image, x, y, AnchorPoint.MiddleLeft, rotacion, ampliado, bloquear, true, false, false);
                        break;
                    case "5":
                        AddItem(tipo, id, image, x, y, AnchorPoint.MiddleCenter, rotacion, ampliado, bloquear, true, false, false);
                        break;
                    case "6":
                        AddItem(tipo, id, image, x, y, AnchorPoint.MiddleRight, rotacion, ampliado, bloquear, true, false, false);
                        break;
                    case "7":
                        AddItem(tipo, id, image, x, y, AnchorPoint.BottomLeft, rotacion, ampliado, bloquear, true, false, false);
                        break;
                    case "8":
                        AddItem(tipo, id, image, x, y, AnchorPoint.BottomCenter, rotacion, ampliado, bloquear, true, false, false);
                        break;
                    case "9":
                        AddItem(tipo, id, image, x, y, AnchorPoint.BottomRight, rotacion, ampliado, bloquear, true, false, false);
                        break;
                    default:
                        AddItem(tipo, id, image, x, y, AnchorPoint.TopLeft, rotacion, ampliado, bloquear, true, false, false);
                        break;
                }
            }
            // Multiline data is applied after the item exists. Only VariableText items on a canvas
            // without EsTJX keep the given millimetre width and height; every other multiline item
            // has both set to 0.
            if (multilinea)
            {
                if (Items.ContainsKey(id))
                    Items[id].textoMultilinea = true;

                if (tipo == CanvasItem.FieldTypes.VariableText && !EsTJX)
                {
                    Items[id].multilineaAlto = variableMultilineaAlto;
                    Items[id].multilineaAncho = variableMultilineaAncho;
                }
                else
                {
                    Items[id].multilineaAlto = 0;
                    Items[id].multilineaAncho = 0;
                }
            }
            // This redraw follows the inner overload's own redraw so the multiline changes appear
            // on screen.
            this.RedrawCanvas();
        }

        /// <summary>
        /// Adds one bitmap item at a millimetre position converted to pixels. ampliado is taken
        /// from EsTJX, then forced false for barcodes or when EsTJXyNoDebeAmpliarse is set. An id
        /// already in Items is ignored, with no update and no redraw. Passing refrescar false lets
        /// callers add several items and draw once at the end.
        /// </summary>
        public void AddItem(CanvasItem.FieldTypes tipo, long id, System.Drawing.Bitmap image, float x, float y,
            AnchorPoint anchor, string rotation, bool ampliado = false, bool bloquear = false, bool refrescar = true, bool EsTJXyNoDebeAmpliarse = false, bool multilinea = false)
        {
            ampliado = EsTJX;
            // Barcodes are never shown enlarged, whatever EsTJX says.
            if (tipo == CanvasItem.FieldTypes.Barcode)
                EsTJXyNoDebeAmpliarse = true;

            if (EsTJXyNoDebeAmpliarse)
                ampliado = false;

            if (!this.Items.ContainsKey(id))
            {
                System.Drawing.PointF p = new System.Drawing.PointF(MilimeterToPixel(x), MilimeterToPixel(y));
                p = new System.Drawing.PointF((float)(p.X), (float)(p.Y));
                CanvasItem c = new CanvasItem();
                c.bloquearXY = bloquear;
                c.Id = id;
                c.Image = image;
                c.Anchor = anchor;
                c.Location = p;
                // sourceX and sourceY start equal to the location, so a new item counts as not
                // moved.
                c.sourceX = p.X;
                c.sourceY = p.Y;
                c.imagenAmpliada = ampliado;
                c.tipoDeObjeto = tipo;
                c.rotacion = rotation;
                c.textoMultilinea = multilinea;
                Items.Add(id, c);
                if (refrescar)
                    this.RedrawCanvas();
            }

        }

        /// <summary>
        /// Builds a line item from start and end points given in millimetres, both converted to
        /// pixels. The end point is stored only in sourceFinalX and sourceFinalY. The rotation is
        /// not stored on the item, only in the shared lineRotation field, so that field holds the
        /// rotation of the last line added. Duplicate ids are ignored as in AddItem.
        /// </summary>
        public void AddLine(CanvasItem.FieldTypes tipo, long id, System.Drawing.Bitmap image, float x, float y, float xfinal, float yfinal, double width, System.Drawing.Color color,
            AnchorPoint anchor, string rotacion, bool ampliado = false, bool bloquear = false, bool refrescar = true, bool EsTJXyNoDebeAmpliarse = false)
        {
            ampliado = EsTJX;
            // Written before the duplicate check, so even a call with an existing id changes
            // lineRotation.
            lineRotation = rotacion;
            if (EsTJXyNoDebeAmpliarse)
                ampliado = false;

            if (!this.Items.ContainsKey(id))
            {
                System.Drawing.PointF p = new System.Drawing.PointF(MilimeterToPixel(x), MilimeterToPixel(y));
                System.Drawing.PointF pfinales = new System.Drawing.PointF(MilimeterToPixel(xfinal), MilimeterToPixel(yfinal));
                p = new System.Drawing.PointF((float)(p.X), (float)(p.Y));
                CanvasItem c = new CanvasItem();
                c.bloquearXY = bloquear;
                c.Id = id;
                c.Image = image;
                c.Anchor = anchor;
                c.Location = p;
                c.sourceX = p.X;
                c.sourceY = p.Y;
                c.sourceFinalX = pfinales.X;
                c.sourceFinalY = pfinales.Y;
                c.imagenAmpliada = ampliado;
                c.color = color;
                c.esLinea = true;
                c.tipoDeObjeto = tipo;
                // Width is rounded to two decimals before the float conversion, so 0.456 becomes
                // 0.46.
                c.lineWidth = Convert.ToSingle(Math.Round(width, 2));
                Items.Add(id, c);
                if (refrescar)
                {
                    this.RedrawCanvas();
                }
            }
        }

        /// <summary>
        /// Dictionary.Remove does nothing for an unknown id, so removing a missing item only costs
        /// the optional redraw.
        /// </summary>
        public void RemoveItem(long id, bool refrescar = true)
        {
            this.Items.Remove(id);
            if (refrescar)
            {
                this.RedrawCanvas();
            }
        }

        /// <summary>
        /// Empties Items and always redraws; the selection list is left unchanged.
        /// </summary>
        public void RemoveAll()
        {
            this.Items.Clear();
            this.RedrawCanvas();
        }
        #endregion

        #region Cabezales
        /// <summary>
        /// Sets whether head numbers are shown, then redraws at once so the change is visible.
        /// </summary>
        public void pintarElNumeroDeCabezal(bool verNumerosDeCabezales)
        {
            this.VerCabezales = verNumerosDeCabezales;
            this.RedrawCanvas();
        }
        #endregion

        #region Multiple seleccion
        /// <summary>
        /// Turns the drag start point and the current mouse point into a top-left corner plus a
        /// positive width and height, whichever way the mouse moved. It draws that box with a
        /// 2-pixel red pen and stores it in rectangulo. For example, start (50,40) and mouse
        /// (20,10) take the up-left branch: width 30, height 30, corner (20,10).
        /// </summary>
        public void DibujarRectanguloMultipleSeleccion(System.Drawing.Point posicionDelMouse, System.Drawing.Point posicionInicial, System.Drawing.Graphics g)
        {
            int ancho = 0;
            int alto = 0;
            // PUNTO INICIAL
            int X = posicionInicial.X;
            int Y = posicionInicial.Y;
            //PUNTO FINAL
            int XX = posicionDelMouse.X;
            int YY = posicionDelMouse.Y;
            System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Brushes.Red, 2);

            // Each branch handles one drag direction; if the mouse shares the start's X or Y, no
            // branch matches, nothing is drawn and rectangulo keeps its previous value.
            if (X < XX && Y < YY)
            {
                ancho = XX - X;
                alto = YY - Y;
                // Moving down and right: YY − alto equals Y, so the start point is the top-left
                // corner.
                g.DrawRectangle(p, X, YY - alto, ancho, alto);
                this.rectangulo = new RectanguloMultiseleccion(X, YY - alto, ancho, alto);
            }
            else if (X < XX && Y > YY)
            {
                ancho = XX - X;
                alto = Y - YY;
                g.DrawRectangle(p, XX - ancho, YY, ancho, alto);
                // Moving up and right: XX − ancho equals X, so the corner is the start X with the
                // mouse Y.
                this.rectangulo = new RectanguloMultiseleccion(XX - ancho, YY, ancho, alto);
            }
            else if (X > XX && Y > YY)
            {
                ancho = X - XX;
                alto = Y - YY;
                g.DrawRectangle(p, XX, Y - alto, ancho, alto);
                // Moving up and left: Y − alto equals YY, so the mouse point is the top-left
                // corner.
                this.rectangulo = new RectanguloMultiseleccion(XX, Y - alto, ancho, alto);
            }
            else if (X > XX && Y < YY)
            {
                ancho = X - XX;
                alto = YY - Y;
                g.DrawRectangle(p, XX, YY - alto, ancho, alto);
                // Moving down and left: YY − alto equals Y, so the corner is the mouse X with the
                // start Y.
                this.rectangulo = new RectanguloMultiseleccion(XX, YY - alto, ancho, alto);
            }
            // The pen is created on every call, so it is disposed here to free its GDI handle.
            p.Dispose();

        }
        #endregion


        /// <summary>
        /// Parameterless form used by every method above; it passes null to the RedrawCanvas
        /// overload, which does the painting.
        /// </summary>
        public void RedrawCanvas()
        {
            this.RedrawCanvas(null);
        }
        #endregion

    }

    #endregion
}
