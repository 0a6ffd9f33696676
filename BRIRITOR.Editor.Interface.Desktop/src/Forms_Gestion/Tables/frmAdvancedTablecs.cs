/*
 * Lets the user shift the interior row and column lines of a table grid in one-millimetre steps,
 * and previews the grid as a 180 dpi bitmap. Line geometry is kept in millimetres in two
 * dictionaries of LineAplink, keyed "{index}fila" and "{index}columna". repintarTabla builds these
 * evenly on first use and edits them in place afterwards, then copies them into objTable.lstLines
 * and draws them. The combos choose which line is highlighted, and the arrow buttons call
 * repintarTabla with an offset of plus or minus one. Accepting redraws without the highlight,
 * copies the bitmap into imagenEditada and sets salirYGuardar before closing; the caller reads
 * these public fields afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Domain;
using log4net;
using BRIRITOR.Editor.Core.Domain.Formas;
using System.Drawing.Text;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tables
{
    public partial class frmAdvancedTablecs : Form
    {
        #region Variables

        /// <summary>
        /// Source of translated captions through Traductor; it must be non-null before
        /// ConfigurarIdiomas runs at the end of the constructor.
        /// </summary>
        public Control.ctrlPrincipal ctrl;
        public int rows;
        /// <summary>
        /// Number of cells across, giving columns + 1 vertical lines, of which only 1 to columns -
        /// 1 are selectable.
        /// </summary>
        public int columns;
        /// <summary>
        /// Table size in millimetres. The canvas size, the cell pitch and the limits for moving a
        /// line all derive from these two values.
        /// </summary>
        public Double tableWidth;
        public Double tableHeight;
        /// <summary>
        /// Line thickness in millimetres for the geometry; the preview also uses it directly as the
        /// pen width.
        /// </summary>
        public Double lineWidth;
        public bool mouseDown;
        /// <summary>
        /// True only after picAccept_Click and false after picCancel_Click; any other way of
        /// closing leaves it at its default of false.
        /// </summary>
        public bool salirYGuardar;
        /// <summary>
        /// Table whose lstLines is rebuilt on every repaint; btnHome_Click swaps in a new instance.
        /// </summary>
        public TableAplink objTable;
        /// <summary>
        /// Horizontal lines from top to bottom under keys "0fila" to "{rows}fila"; repintarTabla
        /// changes these objects in place.
        /// </summary>
        public Dictionary<string, LineAplink> dicRows = new Dictionary<string, LineAplink>();
        public Dictionary<string, LineAplink> dicColumns = new Dictionary<string, LineAplink>();
        /// <summary>
        /// Copy of the final preview, assigned only by picAccept_Click.
        /// </summary>
        public Bitmap imagenEditada;

        #endregion

        #region Constructores

        /// <summary>
        /// The assignments must come before llenarCombos, because selecting the first combo item
        /// fires SelectedIndexChanged, and that calls repintarTabla, which reads the sizes and
        /// dictionaries during construction. Dictionaries passed in are kept by reference, so
        /// repaints move and recolour the caller's own LineAplink objects and a reset clears the
        /// caller's dictionaries; null gets a fresh empty one.
        /// </summary>
        public frmAdvancedTablecs(Control.ctrlPrincipal ctrl, int rows, int columns,double tablewidth,double tableHeight, double lineWidth, TableAplink objTable
            , Dictionary<string, LineAplink> dicRows = null, Dictionary<string, LineAplink> dicColumns = null)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.rows = rows;
            this.columns = columns;
            this.tableWidth = tablewidth;
            this.tableHeight = tableHeight;
            this.lineWidth = lineWidth;
            this.objTable = objTable;
            this.dicRows = dicRows ?? new Dictionary<string, LineAplink>();
            this.dicColumns = dicColumns ?? new Dictionary<string, LineAplink>();
            llenarCombos();
            // Overwrites the initial label texts with the real sizes, e.g. "71 mm" and "150 mm".
            lblTotalHeight.Text = this.tableHeight + " mm";
            lblTotalWidth.Text = tableWidth + " mm";
            ConfigurarIdiomas();
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Replaces the form's initial Spanish captions with ctrl.Traductor lookups by key; it
        /// changes captions only, not the combo items filled before it.
        /// </summary>
        public void ConfigurarIdiomas()
        {
            this.Text = ctrl.Traductor("GS1_Advanced");
            lblNumeroDeColumna.Text = ctrl.Traductor("Frm_Add_Table_Num,ber_Column");
            lblRestore.Text = ctrl.Traductor("Frm_Add_Table_Restart");
            lblNumeroDeFila.Text = ctrl.Traductor("Frm_Add_Table_Row_Number");
        }

        /// <summary>
        /// Fills each combo with 1 to count - 1, the interior line indices: rows = 4 gives
        /// "1","2","3", while rows = 1 gives none. Setting index 0 on the column combo and then on
        /// the row combo triggers two repaints, so the first row line ends up highlighted. An empty
        /// combo disables its own arrow panel and the reset panel.
        /// </summary>
        public void llenarCombos()
        {
            if (rows > 0)
            {
                cmbNumeroDeFila.Items.Clear();
                for (int i = 1; i < rows; i++)
                {
                    cmbNumeroDeFila.Items.Add(i.ToString());
                }

            }
            if (columns > 0)
            {
                cmbNumeroDeColumna.Items.Clear();
                for (int i = 1; i < columns; i++)
                {
                    cmbNumeroDeColumna.Items.Add(i.ToString());
                }

            }
            if (cmbNumeroDeColumna.Items.Count > 0)
            {
                cmbNumeroDeColumna.SelectedIndex = 0;
            }
            else
            {
                cmbNumeroDeColumna.Enabled = false;
                pnlcolumna.Enabled = false;
                pnlHome.Enabled = false;
            }
            if (cmbNumeroDeFila.Items.Count > 0)
            {
                cmbNumeroDeFila.SelectedIndex = 0;
            }
            else
            {
                cmbNumeroDeFila.Enabled = false;
                pnlFila.Enabled = false;
                pnlHome.Enabled = false;
            }
            // Accept is hidden when either count is zero or negative, so no image is exported from
            // such a grid.
            if (this.rows <= 0 || this.columns <= 0)
            {
                this.picAccept.Visible = false;

            }

        }


        /// <summary>
        /// Recomputes the line geometry in millimetres and redraws the preview. lineaSeleccionada
        /// is the index of the line to highlight and move by sumar millimetres, and fila chooses
        /// rows (true) or columns (false). guardarImagen draws every line black with the export
        /// pen. The default of -1 matches no line.
        /// </summary>
        public void repintarTabla(int lineaSeleccionada = -1, int sumar = 0, bool fila = false, bool guardarImagen = false)
        {
            // Converts millimetres to pixels at 180 dpi: 150 mm gives 150 * 180 / 25.4 ≈ 1062.99,
            // which Convert.ToInt32 rounds to 1063 pixels; 71 mm gives 503.
            double withResolucionCanvas = (this.tableWidth * 180) / 25.4;
            double heitResolucionCanvas = (this.tableHeight * 180) / 25.4;

            Bitmap bitmap = new Bitmap(Convert.ToInt32(withResolucionCanvas), Convert.ToInt32(heitResolucionCanvas));
            bitmap.SetResolution(180, 180);


            Graphics graphics = Graphics.FromImage(bitmap);
            int numRows = this.rows;
            int numColumns = this.columns;

            //Calcula la medida en milimetros de las filas y columnas
            decimal sizeHeight = Convert.ToDecimal((Convert.ToDecimal(this.tableHeight) / Convert.ToDecimal(numRows)));
            // Cell pitch in millimetres, e.g. 71 / 3 ≈ 23.667 for three rows. numRows and
            // numColumns must be non-zero here, because decimal division by zero throws.
            decimal sizeWith = Convert.ToDecimal((Convert.ToDecimal(this.tableWidth) / Convert.ToDecimal(numColumns)));
            // A null table is replaced so that the line list built below has an owner.
            if (this.objTable == null)
            {
                this.objTable = new TableAplink();
            }
            //Se crea una posicion para la coordenada X una para la coordenada y y se crea una posiscion final para X y otra para Y las cuales incrementan de acuerdo las coordenadas X y Y 
            decimal posiY = 0;
            decimal posiX = 0;
            // Horizontal lines span x from 0 to tableWidth - 1 mm.
            decimal posiXFinal = Convert.ToDecimal(this.tableWidth - 1);
            decimal posiYFinal = 0;
            //Se comprueba si la tabla ya tiene lineas de lo contrario la crea y aumenta la coordenada de acuerdo a la medida de la fila o columna
            if (this.objTable.lstLines == null || this.objTable.lstLines.Count == 0)
            {
                // Build branch: taken on first use and after btnHome_Click replaces objTable. Both
                // dictionaries are cleared first, because Add below would throw on a repeated key
                // such as "0fila".
                this.objTable.lstLines = new List<LineAplink>();

                dicRows.Clear();
                dicColumns.Clear();
                // Builds rows + 1 lines from the top border to the bottom border, each placed one
                // sizeHeight below the previous one.
                for (int i = 0; i <= numRows; i++)
                {
                    LineAplink lineHorizontal = new LineAplink();
                    if (lineaSeleccionada == i && fila == true)
                    {
                        // The offset is added to the running position, so every later line in this
                        // loop shifts with the selected one.
                        posiY = posiY + sumar;
                        posiYFinal = posiYFinal + sumar;
                        lineHorizontal.Color = Color.Red;
                    }
                    else
                    {
                        lineHorizontal.Color = Color.Black;
                    }
                    if (i == numRows)
                    {
                        // Pulls the bottom border up by one line width and rounds it to a whole
                        // millimetre. With 71 mm, three rows and 1 mm lines the running value is
                        // 71.000…001, and subtracting 1 and rounding gives 70.
                        posiY = Convert.ToInt32(Convert.ToDecimal(posiY) - Convert.ToDecimal(this.lineWidth));
                        posiYFinal = Convert.ToInt32(posiYFinal - Convert.ToDecimal(this.lineWidth));
                    }
                    lineHorizontal.PositionX = Convert.ToDouble(posiX);
                    lineHorizontal.posicionXFinal = Convert.ToSingle(posiXFinal);
                    lineHorizontal.PositionY = Convert.ToDouble(posiY);
                    lineHorizontal.posicionYFinal = Convert.ToSingle(posiYFinal);
                    lineHorizontal.LineWidth = this.lineWidth;
                    lineHorizontal.LineLength = lineHorizontal.posicionXFinal - lineHorizontal.PositionX;
                    // Each line gets a fresh dictionary, so every ContainsKey check below is false
                    // and each value is added as its decimal millimetre text.
                    lineHorizontal.dicLinePorCanvas = new Dictionary<string, string>();
                    if (!lineHorizontal.dicLinePorCanvas.ContainsKey("posicionFinalX"))
                    {
                        lineHorizontal.dicLinePorCanvas.Add("posicionFinalX", posiXFinal.ToString());
                    }
                    else
                    {
                        lineHorizontal.dicLinePorCanvas["posicionFinalX"] = posiXFinal.ToString();
                    }

                    if (!lineHorizontal.dicLinePorCanvas.ContainsKey("posicionInicialX"))
                    {
                        lineHorizontal.dicLinePorCanvas.Add("posicionInicialX", posiY.ToString());
                    }
                    else
                    {
                        lineHorizontal.dicLinePorCanvas["posicionInicialX"] = posiY.ToString();
                    }
                    if (!lineHorizontal.dicLinePorCanvas.ContainsKey("posicionFinalY"))
                    {
                        lineHorizontal.dicLinePorCanvas.Add("posicionFinalY", posiYFinal.ToString());
                    }
                    else
                    {
                        lineHorizontal.dicLinePorCanvas["posicionFinalY"] = posiYFinal.ToString();
                    }

                    if (!lineHorizontal.dicLinePorCanvas.ContainsKey("posicionInicialY"))
                    {
                        lineHorizontal.dicLinePorCanvas.Add("posicionInicialY", posiY.ToString());
                    }
                    else
                    {
                        lineHorizontal.dicLinePorCanvas["posicionInicialY"] = posiY.ToString();
                    }



                    // Advances to the next row line one pitch further down.
                    posiY = posiY + sizeHeight;
                    posiYFinal = posiYFinal + sizeHeight;
                    this.objTable.lstLines.Add(lineHorizontal);
                    // Keys "0fila" to "{rows}fila" are what the edit branch and the row combo's
                    // numbers index into.
                    dicRows.Add(i + "fila", lineHorizontal);
                }

                posiX = Convert.ToDecimal(0);
                posiY = Convert.ToDecimal(0);
                posiXFinal = Convert.ToDecimal(0);
                // After the row loop posiYFinal sits one pitch past the bottom line; subtracting
                // sizeHeight brings it back to that line, so vertical lines run from the top
                // border to the bottom border.
                posiYFinal = Convert.ToDecimal(posiYFinal - sizeHeight);
                for (int i = 0; i <= numColumns; i++)
                {
                    LineAplink lineVertical = new LineAplink();
                    // As with rows, an offset here carries on to every later column line.
                    if (lineaSeleccionada == i && fila == false)
                    {
                        posiX = posiX + sumar;
                        posiXFinal = posiXFinal + sumar;
                        lineVertical.Color = Color.Red;
                    }
                    else
                    {
                        lineVertical.Color = Color.Black;
                    }
                    if (i == numColumns)
                    {

                        // Snaps the right border to tableWidth - 1, rounded, matching where the
                        // horizontal lines end: 150 mm gives x = 149.
                        posiX = Convert.ToInt32(Convert.ToDecimal(this.tableWidth - 1));
                        posiXFinal = Convert.ToInt32(Convert.ToDecimal(this.tableWidth - 1));
                    }
                    lineVertical.PositionX = Convert.ToDouble(posiX);
                    lineVertical.posicionXFinal = Convert.ToSingle(posiXFinal);
                    lineVertical.PositionY = Convert.ToDouble(posiY);
                    lineVertical.posicionYFinal = Convert.ToSingle(posiYFinal);
                    lineVertical.LineWidth = this.lineWidth;
                    lineVertical.LineLength = lineVertical.posicionYFinal - lineVertical.PositionY;
                    lineVertical.dicLinePorCanvas = new Dictionary<string, string>();
                    if (!lineVertical.dicLinePorCanvas.ContainsKey("posicionFinalX"))
                    {
                        lineVertical.dicLinePorCanvas.Add("posicionFinalX", posiXFinal.ToString());
                    }
                    else
                    {
                        lineVertical.dicLinePorCanvas["posicionFinalX"] = posiXFinal.ToString();
                    }

                    if (!lineVertical.dicLinePorCanvas.ContainsKey("posicionInicialX"))
                    {
                        lineVertical.dicLinePorCanvas.Add("posicionInicialX", posiY.ToString());
                    }
                    else
                    {
                        lineVertical.dicLinePorCanvas["posicionInicialX"] = posiY.ToString();
                    }
                    if (!lineVertical.dicLinePorCanvas.ContainsKey("posicionFinalY"))
                    {
                        lineVertical.dicLinePorCanvas.Add("posicionFinalY", posiYFinal.ToString());
                    }
                    else
                    {
                        lineVertical.dicLinePorCanvas["posicionFinalY"] = posiYFinal.ToString();
                    }

                    if (!lineVertical.dicLinePorCanvas.ContainsKey("posicionInicialY"))
                    {
                        lineVertical.dicLinePorCanvas.Add("posicionInicialY", posiY.ToString());
                    }
                    else
                    {
                        lineVertical.dicLinePorCanvas["posicionInicialY"] = posiY.ToString();
                    }


                    posiX = posiX + sizeWith;
                    posiXFinal = posiXFinal + sizeWith;
                    this.objTable.lstLines.Add(lineVertical);
                    // Keys "0columna" to "{columns}columna", read back by the edit branch.
                    dicColumns.Add(i + "columna", lineVertical);
                }
            }
            else
            {
                // Edit branch: positions are read from the stored lines rather than recomputed
                // from the pitch, so earlier moves are kept and only the selected line changes.
                for (int i = 0; i <= dicRows.Count - 1; i++)
                {
                    LineAplink lineHorizontal = dicRows[i + "fila"];
                    posiY = Convert.ToDecimal(lineHorizontal.PositionY);
                    posiX = Convert.ToDecimal(lineHorizontal.PositionX);
                    posiYFinal = Convert.ToDecimal(lineHorizontal.posicionYFinal);
                    posiXFinal = Convert.ToDecimal(lineHorizontal.posicionXFinal);
                    if (lineaSeleccionada == i && fila == true)
                    {
                        // A move is applied only if the new y stays strictly between 0 and
                        // tableHeight - 1. With 71 mm, a line at 69.5 cannot move down to 70.5; a
                        // rejected move still recolours the line.
                        if (posiY + sumar > 0 && posiY + sumar < Convert.ToDecimal(this.tableHeight - 1))
                        {
                            posiY = posiY + sumar;
                            posiYFinal = posiYFinal + sumar;
                        }
                        // Red marks the selected line while editing; export draws it black so the
                        // saved image carries no highlight.
                        if (guardarImagen == false)
                        {
                            lineHorizontal.Color = Color.Red;
                        }
                        else
                        {
                            lineHorizontal.Color = Color.Black;
                        }
                    }
                    else
                    {
                        lineHorizontal.Color = Color.Black;
                    }
                    lineHorizontal.PositionX = Convert.ToDouble(posiX);
                    lineHorizontal.posicionXFinal = Convert.ToSingle(posiXFinal);
                    lineHorizontal.PositionY = Convert.ToDouble(posiY);
                    lineHorizontal.posicionYFinal = Convert.ToSingle(posiYFinal);
                    lineHorizontal.LineWidth = this.lineWidth;
                    lineHorizontal.LineLength = lineHorizontal.posicionXFinal - lineHorizontal.PositionX;
                    lineHorizontal.dicLinePorCanvas = new Dictionary<string, string>();
                    if (!lineHorizontal.dicLinePorCanvas.ContainsKey("posicionFinalX"))
                    {
                        lineHorizontal.dicLinePorCanvas.Add("posicionFinalX", posiXFinal.ToString());
                    }
                    else
                    {
                        lineHorizontal.dicLinePorCanvas["posicionFinalX"] = posiXFinal.ToString();
                    }

                    if (!lineHorizontal.dicLinePorCanvas.ContainsKey("posicionInicialX"))
                    {
                        lineHorizontal.dicLinePorCanvas.Add("posicionInicialX", posiY.ToString());
                    }
                    else
                    {
                        lineHorizontal.dicLinePorCanvas["posicionInicialX"] = posiY.ToString();
                    }
                    if (!lineHorizontal.dicLinePorCanvas.ContainsKey("posicionFinalY"))
                    {
                        lineHorizontal.dicLinePorCanvas.Add("posicionFinalY", posiYFinal.ToString());
                    }
                    else
                    {
                        lineHorizontal.dicLinePorCanvas["posicionFinalY"] = posiYFinal.ToString();
                    }

                    if (!lineHorizontal.dicLinePorCanvas.ContainsKey("posicionInicialY"))
                    {
                        lineHorizontal.dicLinePorCanvas.Add("posicionInicialY", posiY.ToString());
                    }
                    else
                    {
                        lineHorizontal.dicLinePorCanvas["posicionInicialY"] = posiY.ToString();
                    }

                    posiY = posiY + sizeHeight;
                    posiYFinal = posiYFinal + sizeHeight;

                    dicRows[i + "fila"] = lineHorizontal;

                }

                for (int i = 0; i <= dicColumns.Count - 1; i++)
                {
                    LineAplink lineVertical = dicColumns[i + "columna"];
                    posiY = Convert.ToDecimal(lineVertical.PositionY);
                    posiX = Convert.ToDecimal(lineVertical.PositionX);
                    posiYFinal = Convert.ToDecimal(lineVertical.posicionYFinal);
                    posiXFinal = Convert.ToDecimal(lineVertical.posicionXFinal);
                    if (lineaSeleccionada == i && fila == false)
                    {
                        // Same strict bounds for columns, using tableWidth: with 150 mm, a line at
                        // x = 1 cannot move left to 0.
                        if (posiX + sumar > 0 && posiX + sumar < Convert.ToDecimal(this.tableWidth - 1))
                        {
                            posiX = posiX + sumar;
                            posiXFinal = posiXFinal + sumar;
                        }
                        if (guardarImagen == false)
                        {
                            lineVertical.Color = Color.Red;
                        }
                        else
                        {
                            lineVertical.Color = Color.Black;
                        }
                    }
                    else
                    {
                        lineVertical.Color = Color.Black;
                    }
                    lineVertical.PositionX = Convert.ToDouble(posiX);
                    lineVertical.posicionXFinal = Convert.ToSingle(posiXFinal);
                    lineVertical.PositionY = Convert.ToDouble(posiY);
                    lineVertical.posicionYFinal = Convert.ToSingle(posiYFinal);
                    lineVertical.LineWidth = this.lineWidth;
                    lineVertical.LineLength = lineVertical.posicionYFinal - lineVertical.PositionY;
                    lineVertical.dicLinePorCanvas = new Dictionary<string, string>();
                    if (!lineVertical.dicLinePorCanvas.ContainsKey("posicionFinalX"))
                    {
                        lineVertical.dicLinePorCanvas.Add("posicionFinalX", posiXFinal.ToString());
                    }
                    else
                    {
                        lineVertical.dicLinePorCanvas["posicionFinalX"] = posiXFinal.ToString();
                    }

                    if (!lineVertical.dicLinePorCanvas.ContainsKey("posicionInicialX"))
                    {
                        lineVertical.dicLinePorCanvas.Add("posicionInicialX", posiY.ToString());
                    }
                    else
                    {
                        lineVertical.dicLinePorCanvas["posicionInicialX"] = posiY.ToString();
                    }
                    if (!lineVertical.dicLinePorCanvas.ContainsKey("posicionFinalY"))
                    {
                        lineVertical.dicLinePorCanvas.Add("posicionFinalY", posiYFinal.ToString());
                    }
                    else
                    {
                        lineVertical.dicLinePorCanvas["posicionFinalY"] = posiYFinal.ToString();
                    }

                    if (!lineVertical.dicLinePorCanvas.ContainsKey("posicionInicialY"))
                    {
                        lineVertical.dicLinePorCanvas.Add("posicionInicialY", posiY.ToString());
                    }
                    else
                    {
                        lineVertical.dicLinePorCanvas["posicionInicialY"] = posiY.ToString();
                    }
                    posiX = posiX + sizeWith;
                    posiXFinal = posiXFinal + sizeWith;
                    dicColumns[i + "columna"] = lineVertical;
                }
            }
            // Rebuilds lstLines from the dictionaries, row lines first and then column lines, in
            // each dictionary's enumeration order, so after this point it mirrors them.
            this.objTable.lstLines.Clear();

            foreach (KeyValuePair<string, LineAplink> item in dicRows)
            {
                this.objTable.lstLines.Add(item.Value);
            }

            foreach (KeyValuePair<string, LineAplink> item in dicColumns)
            {
                this.objTable.lstLines.Add(item.Value);
            }

            for (int i = 0; i < this.objTable.lstLines.Count; i++)
            {
                // In the preview the pen width is lineWidth taken as pixels. A highlighted line is
                // drawn four times as wide, and in export mode every line instead uses lineWidth *
                // 102 / 25.4.
                Pen pen = new Pen(this.objTable.lstLines[i].Color, Convert.ToSingle(this.lineWidth)); //Crea un lapiz con la medida de ancho y de color seleccionado
                if (objTable.lstLines[i].Color == Color.Red)
                {
                    pen.Dispose();
                    pen = new Pen(this.objTable.lstLines[i].Color, Convert.ToSingle(this.lineWidth * 4));
                }
                if (guardarImagen == true)
                {
                    pen.Dispose();
                    pen = new Pen(this.objTable.lstLines[i].Color, Convert.ToSingle(this.lineWidth * 102.0 / 25.4));
                }
              
                // Converts millimetre endpoints to pixels with the same 180 / 25.4 factor as the
                // canvas: x = 75 mm maps to 531.496, rounded to 531.
                Point startPoint = new Point(Convert.ToInt32(this.objTable.lstLines[i].PositionX * 180.0 / 25.4), Convert.ToInt32(this.objTable.lstLines[i].PositionY * 180.0 / 25.4));
                Point endPoint = new Point(Convert.ToInt32(this.objTable.lstLines[i].posicionXFinal * 180f / 25.4), Convert.ToInt32(this.objTable.lstLines[i].posicionYFinal * 180f / 25.4));
                graphics.DrawLine(pen, startPoint, endPoint);//Pinta la linea desde el inicio hasta el fin del lapiz.
                pen.Dispose();
            }
            graphics.Dispose();
            // The new bitmap replaces the preview background, and Zoom fits it into the 747 x 337
            // box.
            this.picPreview.BackgroundImage = bitmap;
            this.picPreview.BackgroundImageLayout = ImageLayout.Zoom;
            // Forces a full collection and waits for finalizers after every repaint.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Highlights the chosen interior row line without moving it; the combo text is the line
        /// index, so "2" selects key "2fila".
        /// </summary>
        private void cmbNumeroDeFila_SelectedIndexChanged(object sender, EventArgs e)
        {
            int numeroFila = Convert.ToInt16(cmbNumeroDeFila.Text);
            repintarTabla(numeroFila, 0, true);
        }

        private void cmbNumeroDeColumna_SelectedIndexChanged(object sender, EventArgs e)
        {
            int numeroColumna = Convert.ToInt16(cmbNumeroDeColumna.Text);
            repintarTabla(numeroColumna, 0, false);
        }

        /// <summary>
        /// Down adds 1 mm to y, since y grows downward on the canvas.
        /// </summary>
        private void btnFilaDown_Click(object sender, EventArgs e)
        {
            int numeroFila = Convert.ToInt16(cmbNumeroDeFila.Text);
            repintarTabla(numeroFila, 1, true);
        }


        /// <summary>
        /// Up subtracts 1 mm from the selected row line's y, subject to the strict bounds in
        /// repintarTabla.
        /// </summary>
        private void btnFilaUp_Click(object sender, EventArgs e)
        {
            int numeroFila = Convert.ToInt16(cmbNumeroDeFila.Text);
            repintarTabla(numeroFila, -1, true);
        }

        /// <summary>
        /// Left subtracts 1 mm from x and right adds 1 mm, both limited by the bounds check in
        /// repintarTabla.
        /// </summary>
        private void btnColumnLeft_Click(object sender, EventArgs e)
        {
            int numeroColumn = Convert.ToInt16(cmbNumeroDeColumna.Text);
            repintarTabla(numeroColumn, -1, false);
        }

        private void btnColumnRight_Click(object sender, EventArgs e)
        {
            int numeroColumn = Convert.ToInt16(cmbNumeroDeColumna.Text);
            repintarTabla(numeroColumn, 1, false);
        }

        /// <summary>
        /// Reset: a new TableAplink has no lines, so repintarTabla takes its build branch, clears
        /// both dictionaries and lays the grid out evenly again, highlighting the selected row
        /// line. A caller holding the old table must read objTable afterwards to see the new lines.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            objTable = new TableAplink();
            int numeroFila = Convert.ToInt16(cmbNumeroDeFila.Text);
            repintarTabla(numeroFila, 0, true);

        }

        /// <summary>
        /// Cancel only sets the flag and closes; lines already moved stay moved in the shared
        /// dictionaries and table.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            this.salirYGuardar = false;
            this.Close();
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            this.salirYGuardar = true;
            // Falls back to 1 when the row combo text does not parse, for example when the combo
            // is empty and disabled.
            int numeroFila = 1;
            try
            {
                numeroFila = Convert.ToInt16(cmbNumeroDeFila.Text);
            }
            catch
            {
                
            }
            // fila keeps its default of false, so the index is matched against column lines, but
            // with sumar 0 and guardarImagen true nothing moves and every line is black.
            repintarTabla(numeroFila, 0, guardarImagen: true);
            // A separate copy of the exported preview bitmap, kept in imagenEditada for the caller
            // after the form closes.
            imagenEditada = new Bitmap(picPreview.BackgroundImage);
            this.Close();
        }

        /// <summary>
        /// Hovering tints any RepeatButton cornsilk; btn_MouseLeave puts it back.
        /// </summary>
        private void btn_MouseHover(object sender, EventArgs e)
        {
            if (sender is Core.Control.RepeatButton.RepeatButton)
            {
                Core.Control.RepeatButton.RepeatButton aux = (Core.Control.RepeatButton.RepeatButton)sender;
                aux.BackColor = Color.Cornsilk;
            }
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            if (sender is Core.Control.RepeatButton.RepeatButton)
            {
                Core.Control.RepeatButton.RepeatButton aux = (Core.Control.RepeatButton.RepeatButton)sender;
                // Restores the 249 grey that the buttons and panels are given as their background
                // colour.
                aux.BackColor = Color.FromArgb(249, 249, 249);
            }
        }
        #endregion
    }
}
