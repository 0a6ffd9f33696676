/*
 * Modal dialog for picking one row of a chosen table in an external DataSet, previewing the label
 * filled with that row's values, and handing the row back. The constructor rewrites spaces in
 * column names as underscores, binds the grid and lists the columns as search fields. Typing in
 * the search box rebinds the grid to a filtered copy of the table. On show, and then on each
 * row-header click, the row's cells are written into the matching label objects from ctrl and
 * rendered into a preview bitmap, which the eye icon opens sized to the canvas. Accept stores the
 * row as a column-to-text dictionary plus its 1-based position and sets SalirYGuardar; Cancel or
 * Escape closes with SalirYGuardar false, leaving the public fields for a caller to read.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;

#endregion

#region Namespaces
#endregion

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources {
    public partial class frmSeleccionarFilaAImprimirEImprimir : Form {
        #region Variables Globales
        /// <summary>
        /// Supplies the translated captions, the label's object collection and the rendering of
        /// preview bitmaps; it has to be set before ConfigurarIdiomas runs in the constructor.
        /// </summary>
        public ctrlPrincipal ctrl;
        /// <summary>
        /// Holds the caller's DataSet object itself, so the underscore renaming done in the
        /// constructor also shows in the caller's tables.
        /// </summary>
        public DataSet dts;
        /// <summary>
        /// Row number passed in by the caller, stored as given.
        /// </summary>
        public int filaSeleccionada;
        /// <summary>
        /// False by default and after Cancel or Escape; only picAccept_Click sets it to true, and
        /// only when a row is selected.
        /// </summary>
        public bool SalirYGuardar;
        #endregion

        #region Constructor
        /// <summary>
        /// Statement order matters: ctrl must be set before ConfigurarIdiomas, and hojaSeleccionada
        /// before CargarDts, which looks up dts.Tables by that name.
        /// </summary>
        public frmSeleccionarFilaAImprimirEImprimir(ctrlPrincipal ctrl,DataSet dataset, string hojaSeleccionada,int filaSeleccionada,double widthCanvasMM,double heightCanvasMM) {
            InitializeComponent();

            this.ctrl = ctrl;

            this.dts = dataset;

            // Every column of every table has its spaces turned into underscores, e.g. Unit Price
            // becomes Unit_Price; column names in a DataTable must be unique, so a table holding
            // both A B and A_B throws here.
            for (int i = 0; i < dts.Tables.Count; i++) {
                for (int j = 0; j < dts.Tables[i].Columns.Count; j++) {
                    dts.Tables[i].Columns[j].ColumnName = dts.Tables[i].Columns[j].ColumnName.Replace(" ", "_");
                }
            }

            this.widthCanvasMM = widthCanvasMM;
            this.heightCanvasMM = heightCanvasMM;

            ConfigurarIdiomas();

            this.filaSeleccionada = filaSeleccionada;
            this.hojaSeleccionada = hojaSeleccionada;
            // With no tables nothing is bound and the search list stays empty; hojaSeleccionada
            // must name an existing table, or CargarDts fails on the null table the lookup
            // returns.
            if (dts != null && dts.Tables.Count > 0) {
                CargarDts();
            }
            
        }

        /// <summary>
        /// Builds the first preview only once the form is visible, from row 0 of the bound grid; an
        /// empty table leaves bmpVistaPrevia null, so the eye icon then does nothing.
        /// </summary>
        private void frmSeleccionarFilaAImprimirEImprimir_Shown(object sender, EventArgs e) {

            if (dgRegistros != null && dgRegistros.Rows.Count > 0) {
                dgRegistros.Rows[0].Selected = true;
                dgRegistros.Refresh();
                crearBitmapDelPreview(0);
            }


            // Full-row selection makes a click on any cell select its whole row, which is what
            // picAccept_Click reads through SelectedRows.
            dgRegistros.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

        }


        #endregion

        #region Funciones

        //carga los textos en el idioma seleccionado
        private void ConfigurarIdiomas() {
            // Replaces the designer's English captions with texts looked up by key through
            // ctrl.Traductor.
            this.Text = this.Text = ctrl.Traductor("Frm_Main_Load_BBDD");
            this.lblSelectRowTitle.Text = ctrl.Traductor("Frm_Load_BBDD_Edit_Database");
            this.lblCampoABuscar.Text = ctrl.Traductor("Frm_Load_BBDD_Search_Field");
            this.lblTextoABuscar.Text = ctrl.Traductor("Frm_Load_BBDD_Text_to_Search");
        }

        /// <summary>
        /// Escapes user text for a LIKE literal in a DataColumn expression: the wildcards * and %
        /// and both brackets are each wrapped in brackets, and a single quote is doubled so it
        /// cannot end the quoted literal. For example 50% becomes 50[%] and O'Neil becomes O''Neil.
        /// </summary>
        private static string EscaparValorLike(string valor) {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in valor) {
                if (c == '*' || c == '%' || c == '[' || c == ']') {
                    sb.Append('[').Append(c).Append(']');
                } else if (c == '\'') {
                    sb.Append("''");
                } else {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        #endregion

        #region Eventos

        #region DataGrid Datasource
        /// <summary>
        /// Preview produced by crearBitmapDelPreview and held by this form; each new render
        /// disposes the bitmap it replaces, and picLupa_Click only displays it.
        /// </summary>
        private System.Drawing.Bitmap bmpVistaPrevia;

        
        
        /// <summary>
        /// Lists the selected table's column names, already underscored, as search fields and binds
        /// the grid to that table; setting SelectedIndex to 0 requires at least one column.
        /// </summary>
        private void CargarDts() {
            for (int i = 0; i < dts.Tables[hojaSeleccionada].Columns.Count; i++) {
                cmbCampoDeBusqueda.Items.Add(dts.Tables[hojaSeleccionada].Columns[i].ColumnName);
            }
            cmbCampoDeBusqueda.SelectedIndex = 0;

            this.dgRegistros.DataSource = dts;
            this.dgRegistros.DataMember = hojaSeleccionada;
            this.dgRegistros.BackgroundColor = Color.White;
            // Shading alternates from the first row: index 0 WhiteSmoke, 1 LightSteelBlue, 2
            // WhiteSmoke; it is applied only here and not by the handlers that rebind the grid.
            for (int i = 0; i < dgRegistros.Rows.Count; i++) {
                if (i % 2 == 0) {
                    dgRegistros.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
                } else {

                    dgRegistros.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightSteelBlue;
                }

            }
        }

        /// <summary>
        /// Empty text restores the full table; any other text rebinds the grid to a copy holding
        /// only the rows whose chosen field contains the text.
        /// </summary>
        private void txtCadenaDeBusqueda_TextChanged(object sender, EventArgs e) {

            if (txtCadenaDeBusqueda.Text == string.Empty) {

                this.dgRegistros.DataSource = dts;
                this.dgRegistros.DataMember = hojaSeleccionada;
                this.dgRegistros.BackgroundColor = Color.White;
                return;
            }

            // The entry is a column name that already has no spaces after the constructor; it is
            // set because CargarDts selected index 0.
            string campoABuscar = cmbCampoDeBusqueda.SelectedItem.ToString().Replace(" ", "_");

            // The value goes through EscaparValorLike so typed wildcards match literally; in the
            // filter built next, a backslash or ] in the column name gets a backslash in front so
            // the bracketed name stays intact, and Convert to System.String lets numeric or date
            // columns be compared as text.
            string cadenaABuscar = EscaparValorLike(txtCadenaDeBusqueda.Text.ToString());

            // For field Nombre and text ab this gives Convert([Nombre], 'System.String') LIKE '%ab%', a contains-match.
            string filtro = "Convert([" + campoABuscar.Replace("\\", "\\\\").Replace("]", "\\]") + "], 'System.String') LIKE '%" + cadenaABuscar + "%'";

            // Makes the match ignore case, so ab also finds AB; the flag remains set on the table
            // in dts after this handler returns.
            dts.Tables[hojaSeleccionada].CaseSensitive = false;
            DataRow[] filtrado = dts.Tables[hojaSeleccionada].Select(filtro);

            // Matching rows are copied by value through ItemArray into a new DataSet, so the grid
            // no longer shows dts itself; grid row indexes then count within the filtered result,
            // and that is what crearBitmapDelPreview and pfilaDelaSeleccion see.
            if (filtrado.Length != 0) {
                DataTable dtTemp = new DataTable();
                dtTemp.TableName = hojaSeleccionada;
                // Clone copies the schema and TableName and replaces the table made two lines
                // above, so DataMember hojaSeleccionada still resolves in the new DataSet; the
                // clone belongs to no DataSet yet, so it can be added.
                dtTemp = dts.Tables[hojaSeleccionada].Clone();
                for (int index = 0; index < filtrado.Length; index++) {

                    dtTemp.Rows.Add(filtrado[index].ItemArray);
                }

                DataSet dtsTemp = new DataSet();
                dtsTemp.Tables.Add(dtTemp);

                this.dgRegistros.DataSource = dtsTemp;
                this.dgRegistros.DataMember = hojaSeleccionada;
                return;
            } else if (filtrado.Length == 0) {
                DataSet dtsTemp = new DataSet();
                DataTable dtTemp = new DataTable();
                dtTemp.TableName = hojaSeleccionada;
                dtTemp = dts.Tables[hojaSeleccionada].Clone();
                dtsTemp.Tables.Add(dtTemp);

                this.dgRegistros.DataSource = dtsTemp;
                this.dgRegistros.DataMember = hojaSeleccionada;
            }
        }

        /// <summary>
        /// Hidden box: a 1-based row number shows only that row of the full table, e.g. 3 shows
        /// Rows[2]; a number below 1 or above the row count changes nothing, and a conversion error
        /// such as a value too large for Int32 is swallowed.
        /// </summary>
        private void txtFilaSeleccionada_TextChanged(object sender, EventArgs e) {

            if (!string.IsNullOrEmpty(txtFilaSeleccionada.Text)) {
                try {
                    int filaAImprimir = Convert.ToInt32(txtFilaSeleccionada.Text);
                    if (dts.Tables[hojaSeleccionada].Rows.Count >= filaAImprimir && filaAImprimir >= 1) {
                        DataRow dtrF = dts.Tables[hojaSeleccionada].Rows[filaAImprimir - 1];
                        DataTable dtTemp = new DataTable();
                        dtTemp.TableName = hojaSeleccionada;
                        dtTemp = dts.Tables[hojaSeleccionada].Clone();
                        dtTemp.Rows.Add(dtrF.ItemArray);
                        DataSet dtsTemp = new DataSet();
                        dtsTemp.Tables.Add(dtTemp);
                        dgRegistros.DataSource = dtsTemp;
                        dgRegistros.DataMember = hojaSeleccionada;
                        dgRegistros.Refresh();
                    }
                } catch { }
            } else {
                dgRegistros.DataSource = dts;
                dgRegistros.DataMember = hojaSeleccionada;
                dgRegistros.BackgroundColor = Color.White;
            }

        }

        /// <summary>
        /// Lets digits and control keys such as Backspace through and drops any other key; pasted
        /// text does not pass through KeyPress, and non-numeric text that reaches TextChanged ends
        /// in its empty catch.
        /// </summary>
        private void txtFilaSeleccionada_KeyPress(object sender, KeyPressEventArgs e) {
            if (char.IsDigit(e.KeyChar)) {
                e.Handled = false;
            } else if (char.IsControl(e.KeyChar)) {
                e.Handled = false;
            } else {
                e.Handled = true;
            }
        }

        #endregion

        #region Botones
        /// <summary>
        /// Closes without a result: SalirYGuardar is false and dicFilaSeleccionada is left as it
        /// was.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e) {
            this.SalirYGuardar = false;
            this.Close();
        }

        /// <summary>
        /// Name of the table in dts being browsed; used both as the key into dts.Tables and as the
        /// grid's DataMember, including for the temporary DataSets.
        /// </summary>
        public string hojaSeleccionada = string.Empty;
        /// <summary>
        /// Replaced by picAccept_Click with one entry per grid column; empty until a row is
        /// accepted.
        /// </summary>
        public Dictionary<string, string> dicFilaSeleccionada = new Dictionary<string, string>();
        /// <summary>
        /// 1-based position of the accepted row among the rows bound at that moment, or -1 while
        /// nothing has been accepted.
        /// </summary>
        public int pfilaDelaSeleccion = -1;

        private void picAccept_Click(object sender, EventArgs e) {

            // Without a selected row nothing happens and the form stays open.
            if (dgRegistros.SelectedRows.Count > 0) {
                Dictionary<string, string> dic = new Dictionary<string, string>();

                for (int i = 0; i < dgRegistros.SelectedRows[0].Cells.Count; i++) {
                    // Underscores turn back into spaces, so Unit_Price gives the key Unit Price,
                    // and a column whose own name had an underscore also comes back with a space;
                    // values are stored through ToString, which gives an empty string for DBNull.
                    string fieldName = dgRegistros.Columns[i].Name.Replace("_", " ");
                    dic.Add(fieldName, dgRegistros.SelectedRows[0].Cells[i].Value.ToString());
                }

                pfilaDelaSeleccion = (dgRegistros.SelectedRows[0]).Index + 1;
                this.dicFilaSeleccionada = dic;
                this.SalirYGuardar = true;
                this.Close();
            }
        }


        /// <summary>
        /// Writes the cells of grid row indexFila into the label objects whose names match a
        /// column, then renders the whole collection into a new preview. Each column is tried
        /// against every object, so an object matched by several columns keeps the value of the
        /// last one.
        /// </summary>
        private void crearBitmapDelPreview(int indexFila) {
            LabelObjectCollection loc = ctrl.getColeccionDeObjetos();


            for (int columnaSeleccionada = 0; columnaSeleccionada < dgRegistros.Columns.Count; columnaSeleccionada++) {


                // Grid column names match the bound DataColumn names, so this also serves as the
                // key for Cells below.
                string campoSeleccionado = dgRegistros.Columns[columnaSeleccionada].Name;




                for (int i = 0; i < loc.getObjectCollection().Count; i++) {

                    Domain.BaseObject LO = loc.getObjectCollection()[i];

                    if (LO is TextLiteralAplink) {
                        // A literal text matches when its Name equals the column either as is or
                        // with spaces turned into underscores.
                        if (((TextLiteralAplink)LO).Name != null && (((TextLiteralAplink)LO).Name.Equals(campoSeleccionado) || ((TextLiteralAplink)LO).Name.Replace(" ","_").Equals(campoSeleccionado))) {
                            string nuevoTexto = dgRegistros.Rows[indexFila].Cells[campoSeleccionado].Value.ToString();
                            // Looks for the two-character sequences backslash-n and backslash-r
                            // typed in the cell, not real line breaks; finding one marks the
                            // object multiline, and only the pairs \n\r and \r\n are then swapped
                            // for Environment.NewLine, so A\r\nB becomes two lines while a lone \n
                            // stays as typed.
                            if (nuevoTexto.Contains("\\n") || nuevoTexto.Contains("\\r")) {
                                ((TextLiteralAplink)LO).Multilinea = true;
                                if (nuevoTexto.Contains("\\n\\r")) {
                                    nuevoTexto = nuevoTexto.Replace("\\n\\r", Environment.NewLine);
                                    ((TextLiteralAplink)LO).text = nuevoTexto;
                                } else if (nuevoTexto.Contains("\\r\\n")) {
                                    nuevoTexto = nuevoTexto.Replace("\\r\\n", Environment.NewLine);
                                    ((TextLiteralAplink)LO).text = nuevoTexto;
                                }
                            }
                            ((TextLiteralAplink)LO).text = nuevoTexto.ToString();
                        }
                    } else if (LO is TextVariableAplink) {

                        if (((TextVariableAplink)LO).Name != null) {
                            string nombreVariable = ((TextVariableAplink)LO).Name.Replace(" ", "_");
                            string nombreVariableSinPrefijoDataSource = ((TextVariableAplink)LO).NombreVariable.Replace(" ", "_");
                            string columnaActual = campoSeleccionado.Replace(" ", "_");

                            // Matches on Name or NombreVariable, both with spaces as underscores;
                            // the cell text goes into both ValueVariable and the displayed text.
                            if (nombreVariable.Equals(columnaActual) || nombreVariableSinPrefijoDataSource.Equals(columnaActual)) {
                                ((TextVariableAplink)LO).ValueVariable = dgRegistros.Rows[indexFila].Cells[campoSeleccionado].Value.ToString();
                                ((TextVariableAplink)LO).text = dgRegistros.Rows[indexFila].Cells[campoSeleccionado].Value.ToString();
                            }
                        }
                    } else if (LO is TextCounterAplink) {
                        if (((TextCounterAplink)LO).Name != null) {
                            // Counters are linked only when EsDeExternalDatasource is set, and by
                            // the name of their start-value field rather than by Name.
                            if (LO.EsDeExternalDatasource) {
                                string campoInicioContadorFileImportada = ((TextCounterAplink)LO).NombreDelCampoInicioContadorExternalDatasoruce.Replace(" ", "_");
                                string campoInicioContadorFileImportadaSinPrefijo = ((TextCounterAplink)LO).NombreDelCampoInicioContadorExternalDatasoruce.Replace(" ", "_");
                                string columnaActual = campoSeleccionado.Replace(" ", "_");

                                if (campoInicioContadorFileImportada.Equals(columnaActual) || campoInicioContadorFileImportadaSinPrefijo.Equals(columnaActual)) {


                                    // A cell that does not parse as Int64 leaves CounterValue
                                    // unchanged, yet the raw cell text is still shown.
                                    try {
                                        ((TextCounterAplink)LO).CounterValue = Convert.ToInt64(dgRegistros.Rows[indexFila].Cells[campoSeleccionado].Value.ToString());
                                    } catch {
                                    }
                                    ((TextCounterAplink)LO).text = dgRegistros.Rows[indexFila].Cells[campoSeleccionado].Value.ToString();
                                }
                            }
                        }
                    } else if (LO is TextDateTimeAplink) {
                        if (((TextDateTimeAplink)LO).Name != null) {
                            // The catch around this block means a non-numeric offset or a format
                            // string that ToString rejects leaves the object's text as it was.
                            try {
                                // Expiry dates link through their offset field: the whole number
                                // in the cell is added to the current time in the unit chosen by
                                // UnidadCaducidad (1 minutes, 2 hours, 3 days, 4 months, 5 years),
                                // and any other code keeps the current time. For example a cell of
                                // 30 with unit 3 shows now plus 30 days in FormatoFecha.
                                if (LO.EsDeExternalDatasource) {
                                    string campoOffsetCaducidadFileImportada = ((TextDateTimeAplink)LO).NombreDelCampooffsetCaducidadExternalDatasoruce.Replace(" ", "_");
                                    string campoOffsetCaducidadFileImportadaSinPrefijo = ((TextDateTimeAplink)LO).NombreDelCampooffsetCaducidadExternalDatasoruce.Replace(" ", "_");
                                    string columnaActual = campoSeleccionado.Replace(" ", "_");

                                    if (campoOffsetCaducidadFileImportada.Equals(columnaActual) || campoOffsetCaducidadFileImportadaSinPrefijo.Equals(columnaActual)) {

                                        ((TextDateTimeAplink)LO).offsetCaducidad = Convert.ToInt32(dgRegistros.Rows[indexFila].Cells[campoSeleccionado].Value.ToString());


                                        DateTime fechaCaducidad = DateTime.Now;
                                        switch (((TextDateTimeAplink)LO).UnidadCaducidad) {
                                            case "1":
                                                fechaCaducidad = fechaCaducidad.AddMinutes(((TextDateTimeAplink)LO).offsetCaducidad);
                                                break;
                                            case "2":
                                                fechaCaducidad = fechaCaducidad.AddHours(((TextDateTimeAplink)LO).offsetCaducidad);
                                                break;
                                            case "3":
                                                fechaCaducidad = fechaCaducidad.AddDays(((TextDateTimeAplink)LO).offsetCaducidad);
                                                break;
                                            case "4":
                                                fechaCaducidad = fechaCaducidad.AddMonths(((TextDateTimeAplink)LO).offsetCaducidad);
                                                break;
                                            case "5":
                                                fechaCaducidad = fechaCaducidad.AddYears(((TextDateTimeAplink)LO).offsetCaducidad);
                                                break;
                                            default:


                                                break;
                                        }

                                        string nuevaFecha = fechaCaducidad.ToString(((TextDateTimeAplink)LO).FormatoFecha);


                                        ((TextDateTimeAplink)LO).text = nuevaFecha;
                                    }
                                }

                            } catch {
                            }
                        }
                    } else if (LO is BarcodeFormulaAplink) {
                        // Barcodes match on Name or FormulaName, with Name used when FormulaName
                        // is null; the cell text becomes both the displayed text and the encoded
                        // code.
                        if (((BarcodeFormulaAplink)LO).Name != null) {
                            string nombreVariable = ((BarcodeFormulaAplink)LO).Name.Replace(" ", "_");
                            string nombreVariableSinPrefijoDataSource = String.Empty;
                            if (((BarcodeFormulaAplink)LO).FormulaName != null) {
                                nombreVariableSinPrefijoDataSource = ((BarcodeFormulaAplink)LO).FormulaName.Replace(" ", "_");
                            } else {
                                nombreVariableSinPrefijoDataSource = nombreVariable;
                            }
                            string columnaActual = campoSeleccionado.Replace(" ", "_");

                            if (nombreVariable.Equals(columnaActual) || nombreVariableSinPrefijoDataSource.Equals(columnaActual)) {
                                ((TextObject)LO).text = dgRegistros.Rows[indexFila].Cells[campoSeleccionado].Value.ToString();
                                ((BarcodeFormulaAplink)LO).code = dgRegistros.Rows[indexFila].Cells[campoSeleccionado].Value.ToString();
                            }
                        }

                    } else if (LO is ImageAplink) {
                        if (((ImageAplink)LO).Name != null) {
                            string nombreVariable = ((ImageAplink)LO).Name.Replace(" ", "_");
                            string nombreVariableSinPrefijoDataSource = String.Empty;
                            if (((ImageAplink)LO).Name != null) {
                                nombreVariableSinPrefijoDataSource = ((ImageAplink)LO).Name.Replace(" ", "_");
                            } else {
                                nombreVariableSinPrefijoDataSource = nombreVariable;
                            }
                            string columnaActual = campoSeleccionado.Replace(" ", "_");

                            if (nombreVariable.Equals(columnaActual) || nombreVariableSinPrefijoDataSource.Equals(columnaActual)) {
                                
                                // DBNull is not null, so an empty cell passes this check and gives
                                // an empty string.
                                if(dgRegistros.Rows[indexFila].Cells[campoSeleccionado].Value != null) {
                                    // A value naming a file in the fixed images folder is resolved
                                    // into that folder; otherwise the cell text itself becomes the
                                    // path, so logo.png gets the folder prefix only if that file
                                    // exists there.
                                    string resultado = dgRegistros.Rows[indexFila].Cells[campoSeleccionado].Value.ToString();
                                    //comprueba si la imagen existe en el directorio de imagenes
                                    if (System.IO.File.Exists("C:/BRIRITOR/IMAGES/"+ resultado.ToString())) {
                                        ((ImageObject)LO).Path = "C:/BRIRITOR/IMAGES/"+ resultado.ToString();
                                    } else {
                                        ((ImageObject)LO).Path = dgRegistros.Rows[indexFila].Cells[campoSeleccionado].Value.ToString();
                                    }
                                }
                            }
                        }

                    }
                }
            }


            // The old bitmap is released only after the new one exists and only if a different
            // object came back, so bmpVistaPrevia never refers to a disposed bitmap.
            System.Drawing.Bitmap bmpAnterior = bmpVistaPrevia;
            bmpVistaPrevia = ctrl.getBitmapEvnoriaDeLaListaX(loc.getObjectCollection(), widthCanvasMM, heightCanvasMM,false);
            if (bmpAnterior != null && !ReferenceEquals(bmpAnterior, bmpVistaPrevia)) {
                bmpAnterior.Dispose();
            }
        }

        /// <summary>
        /// Only a click on a row header re-renders the preview; selecting a row by clicking one of
        /// its cells does not.
        /// </summary>
        private void dgRegistros_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            crearBitmapDelPreview(e.RowIndex);
        }

        private void dgRegistros_MouseMove(object sender, MouseEventArgs e) {
            if (pantallaImagen != null) {
                pantallaImagen.Close();
            }
        }
        #endregion

        #region Funciones de Ventana
        /// <summary>
        /// Shows the current preview in a modal window sized from the canvas: millimetres divided
        /// by 25.4 give inches, times 102.25 give pixels, so a 100 mm width gives 3.937 × 102.25 ≈
        /// 402.6, rounded to 403. ShowDialog blocks until that window closes, then it is disposed;
        /// before any preview exists nothing happens.
        /// </summary>
        private void picLupa_Click(object sender, EventArgs e) {

            if (bmpVistaPrevia != null) {
                pantallaImagen = new Forms_Messages.frmPantallaBitmap(bmpVistaPrevia);
                pantallaImagen.Width = Convert.ToInt32(((this.widthCanvasMM / 25.4)) * 102.25);
                pantallaImagen.Height = Convert.ToInt32(((this.heightCanvasMM / 25.4)) * 102.25);
                pantallaImagen.ShowDialog();
                pantallaImagen.BringToFront(); 
                pantallaImagen.Dispose();
            }
            
        }
        
        /// <summary>
        /// Label canvas size in millimetres, passed to the renderer and used to size the preview
        /// window.
        /// </summary>
        public double widthCanvasMM = 0.0;
        public double heightCanvasMM = 0.0;
        private Forms_Messages.frmPantallaBitmap pantallaImagen;

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form even while a child control has focus, and
        /// acts exactly like Cancel.
        /// </summary>
        private void frmSeleccionarFilaAImprimirEImprimir_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                this.picCancel_Click(null, null);
            }
        }

      
        #endregion

        #endregion
    }
}
