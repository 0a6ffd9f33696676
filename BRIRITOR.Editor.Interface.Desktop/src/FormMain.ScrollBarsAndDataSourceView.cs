/*
 * Handles several main-form duties for the label designer: cloning a variable-barcode object field
 * by field for copy and paste, sizing the canvas scroll bars and passing their positions to the
 * canvas, and keeping canvas objects bound to an external data source in step with the data-source
 * tree. The refresh routine takes each canvas object whose name matches a tree node off ctrl and
 * the canvas, then adds it back so it gets a new id and is flagged as external. It then finds
 * external objects that match no node, warns the user, flags them as disconnected, and re-adds and
 * selects them. The two VerDataBase methods show or hide the record navigator and the data-source
 * panel. The navigator one reloads the dataset and sets the arrow states, or asks whether to close
 * the current canvas tab when no configuration is found. ctrl, canvas, treeDataSources,
 * dtsExternalVariables and dataBaseConfiguration are form state that these methods all read and
 * change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using BRIRITOR.Printer;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using GenericCanvas;
using log4net;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

using System.Security.Cryptography.X509Certificates;
using BrivoVo;
using System.Security;
using DraggableTabControl;
using BRIRITOR.HR.Control;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources;
using BRIRITOR.Editor.Domain.Barcodes;

namespace BRIRITOR.Editor.Interface.Desktop
{
    /// <summary>
    /// This is the application's main form.  It presents the user with interface and handles user events.
    /// </summary>
    public partial class FormMain : Form
    {
        #region EVENTOS_KEY_DOWN
        /// <summary>
        /// Genera un objeto copia de el objeto que recibe por parametro
        /// USO: Llamado desde copy paste
        /// </summary>
        /// <param name="objetoACopiar">El objeto que se desea realizar la copia</param>
        /// <returns>Un objeto copia de el objeto que recibe por parametro</returns>
        private BarcodeFormulaAplink clonarObjetosBarcode(BarcodeFormulaAplink objetoACopiar)
        {
            // Builds the copy by creating a fresh BarcodeFormulaAplink and assigning every listed
            // property from the source in three groups: base object, text object and barcode. A
            // property added to any of these classes is not copied unless a matching assignment is
            // added here.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                // The copy starts from the parameterless constructor's defaults, so any property
                // not assigned below keeps that default rather than the source's value.
                BarcodeFormulaAplink objetoTemp = new BarcodeFormulaAplink();
                //------------------------------------------- Setting BaseObject properties ------------------------------------------- 

                objetoTemp.intIdOrden = objetoACopiar.intIdOrden;
                // intIdOrden is copied as well, so the clone carries the same id as the source
                // until the caller assigns a new one.
                objetoTemp.Name = objetoACopiar.Name;
                objetoTemp.PositionX = objetoACopiar.PositionX;
                objetoTemp.PositionY = objetoACopiar.PositionY;
                objetoTemp.HorizontalSize = objetoACopiar.HorizontalSize;
                objetoTemp.VerticalSize = objetoACopiar.VerticalSize;
                objetoTemp.Alignment = objetoACopiar.Alignment;
                objetoTemp.Rotation = objetoACopiar.Rotation;
                objetoTemp.AreaHorizontalSize = objetoACopiar.AreaHorizontalSize;
                objetoTemp.AreaVerticalSize = objetoACopiar.AreaVerticalSize;
                objetoTemp.TypeMachine = objetoACopiar.TypeMachine;
                objetoTemp.DataSource = objetoACopiar.DataSource;

                //------------------------------------------- Setting TextObject properties ------------------------------------------- 
                objetoTemp.fuente = objetoACopiar.fuente;
                objetoTemp.tamano = objetoACopiar.tamano;
                objetoTemp.tamanoAltura = objetoACopiar.tamanoAltura;
                objetoTemp.tamanoAnchura = objetoACopiar.tamanoAnchura;
                objetoTemp.negrita = objetoACopiar.negrita;
                objetoTemp.cursiva = objetoACopiar.cursiva;
                objetoTemp.subrayado = objetoACopiar.subrayado;
                objetoTemp.numerico = objetoACopiar.numerico;
                objetoTemp.inverso = objetoACopiar.inverso;
                objetoTemp.text = objetoACopiar.text;
                objetoTemp.separacion = objetoACopiar.separacion;

                //------------------------------------------- Setting BarcodeFormulaAplink properties ------------------------------------------- 
                objetoTemp.listaDeFormula = objetoACopiar.listaDeFormula;
                // The formula, object lists and GS1 dictionaries are assigned directly, so the
                // clone refers to whatever instances the source property getters return.
                objetoTemp.FormulaValue = objetoACopiar.FormulaValue;
                objetoTemp.FormulaName = objetoACopiar.FormulaName; 
                objetoTemp.listaDeObjetos = objetoACopiar.listaDeObjetos;
                objetoTemp.code = objetoACopiar.code;
                objetoTemp.tipoDeCodigoVariableOFijo = objetoACopiar.tipoDeCodigoVariableOFijo;
                objetoTemp.posicionDelCodigo = objetoACopiar.posicionDelCodigo;
                objetoTemp.codigosMaximosEnCodigoDeBarras = objetoACopiar.codigosMaximosEnCodigoDeBarras;
                objetoTemp.digitoDeControlAutomatico = objetoACopiar.digitoDeControlAutomatico;
                objetoTemp.BarHeight = objetoACopiar.BarHeight;
                objetoTemp.BarWidth = objetoACopiar.BarWidth;
                objetoTemp.QuietZone = objetoACopiar.QuietZone;
                objetoTemp.Ratio = objetoACopiar.Ratio;
                objetoTemp.AddCheckDigit = objetoACopiar.AddCheckDigit;
                objetoTemp.BearerBarStyle = objetoACopiar.BearerBarStyle;
                objetoTemp.BearerBarHeight = objetoACopiar.BearerBarHeight;
                objetoTemp.BearerBarWidth = objetoACopiar.BearerBarWidth;
                objetoTemp.BarWidthAdjust = objetoACopiar.BarWidthAdjust;
                objetoTemp.Symbology = objetoACopiar.Symbology;
                objetoTemp.eanSupplyType = objetoACopiar.eanSupplyType;
                objetoTemp.eanSupplyCode = objetoACopiar.eanSupplyCode;
                objetoTemp.DataMatrixEncoding = objetoACopiar.DataMatrixEncoding;
                objetoTemp.DataMatrixFormat = objetoACopiar.DataMatrixFormat;
                objetoTemp.DataMatrixModuleSize = objetoACopiar.DataMatrixModuleSize;
                objetoTemp.QRErrorLevel = objetoACopiar.QRErrorLevel;
                objetoTemp.QREncoding = objetoACopiar.QREncoding;
                objetoTemp.QRVersion = objetoACopiar.QRVersion;
                objetoTemp.QRModuleSize = objetoACopiar.QRModuleSize;
                objetoTemp.AztecCodeModuleSize = objetoACopiar.AztecCodeModuleSize;
                objetoTemp.UPCESystem = objetoACopiar.UPCESystem;
                objetoTemp.Code2DRows = objetoACopiar.Code2DRows;
                objetoTemp.Code2DColumns = objetoACopiar.Code2DColumns;
                objetoTemp.CodePage = objetoACopiar.CodePage;
                objetoTemp.Characterstart = objetoACopiar.Characterstart;
                objetoTemp.Characterfinish = objetoACopiar.Characterfinish;
                objetoTemp.diccodigoMasterGS1 = objetoACopiar.diccodigoMasterGS1;
                objetoTemp.diccodigoObjetosGS1 = objetoACopiar.diccodigoObjetosGS1;
                objetoTemp.dicformulaCreadaGS1 = objetoACopiar.dicformulaCreadaGS1;
                objetoTemp.diclongitudDeLasVariables = objetoACopiar.diclongitudDeLasVariables;

                // On success the new object is returned; the source is left unchanged.
                return objetoTemp;
            }
            catch (Exception err)
            {
                // Any exception during copying is logged with the full exception text and is not
                // rethrown.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + err.ToString());
                // On failure the caller gets the original instance back instead of a copy, so
                // pasting would then place the same object twice.
                return objetoACopiar;
            }
        }

        #endregion EVENTOS_KEY_DOWN
        public void IniciarScrollBars()
        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // The horizontal maximum is the picture width minus half the visible canvas width
            // scaled by zoom. For example, with picCanvas width 2000, canvas width 800 and ZoomPct
            // 100, the subtracted part is 800 * 100 / 200 = 400 and the maximum is 1600.
            hScrollBar.Maximum = canvas.picCanvas.Width - (canvas.Width * canvas.ZoomPct / 200);
            // The vertical maximum uses the same formula on heights, plus 40 extra units so the
            // bottom of the picture can be scrolled further into view.
            vScrollBar.Maximum = canvas.picCanvas.Height - (canvas.Height * canvas.ZoomPct / 200) + 40;

            // Update only repaints the scroll bars with the new maxima; it does not move the
            // canvas, which follows only through the Scroll handlers.
            hScrollBar.Update();
            vScrollBar.Update();

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // Layout is suspended while the canvas moves so the form does not re-lay out its
            // children part-way through; ResumeLayout must always follow.
            this.SuspendLayout();
            ScrollVertical(vScrollBar.Value);
            this.ResumeLayout();

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // Same suspend and resume pattern as the vertical handler, passing the horizontal
            // bar's current value to the canvas.
            this.SuspendLayout();
            ScrollHorizontal(hScrollBar.Value);
            this.ResumeLayout();

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        public void ScrollHorizontal(int amount)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // The horizontal amount is passed through unchanged, with no clamping, unlike the
            // vertical path.
            canvas.hScrollBarMove(amount);
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

        }

        public void ScrollVertical(int amount)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // A negative vertical amount is clamped to 0, so the canvas is never asked to scroll
            // above its top; zero and positive values pass through unchanged.
            if (amount < 0)
            {
                canvas.vScrollBarMove(0);
            }
            else
            {
                canvas.vScrollBarMove(amount);
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Refresca los objetos del canvas actualizando los nombres y cargandolos en el canvas
        /// USO:
        /// 1) Eliminar de la coleccion de objetos los que sean de external datasources
        /// 2) BBDD desconectada
        /// </summary>
        private void refrescarObjetosDelCanvasColorExternalDataSources()
        {
            // The whole routine runs only when ctrl is set; otherwise it only logs entry and exit.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // Cuando el external datasource no es correcto, aparece recuadros en rojo
            if (ctrl != null)
            {
                // The object collection is copied into an array first, so the matches found below
                // come from a fixed snapshot while objects are later removed from and re-added to
                // ctrl.
                LabelObjectCollection listaObjetos = ctrl.getColeccionDeObjetos();
                BaseObject[] ArrayListObjetos = new BaseObject[listaObjetos.getObjectCollection().Count];
                listaObjetos.getObjectCollection().CopyTo(ArrayListObjetos);

                #region Repintar objetos external datasources

                // Collects every canvas object whose Name equals a tree node's text, either as
                // written or with spaces turned into underscores. For example, a node "Lot Number"
                // matches an object named "Lot Number" or "Lot_Number". Objects with a null Name
                // are skipped.
                List<BaseObject> listaObjetosRemover = new List<BaseObject>();
                for (int i = 0; i < ArrayListObjetos.Length; i++)
                {
                    for (int j = 0; j < this.treeDataSources.Nodes.Count; j++)
                    {
                        // The underscored form of the node text is built once per node and reused
                        // in the comparison below; the comparison is case-sensitive here, unlike
                        // the lowercase checks further down.
                        string arbolNombrefiltrado = this.treeDataSources.Nodes[j].Text.Replace(" ", "_");

                        if (ArrayListObjetos[i].Name != null)
                        {
                            if (ArrayListObjetos[i].Name.Equals(this.treeDataSources.Nodes[j].Text) || ArrayListObjetos[i].Name.Equals(arbolNombrefiltrado))
                            {
                                listaObjetosRemover.Add(ArrayListObjetos[i]);
                            }
                        }
                    }
                }

                // Se remueven los objetos externaldatasource encontrados
                for (int i = 0; i < listaObjetosRemover.Count; i++)
                {
                    // The object's current id is read before removal because both the canvas and
                    // ctrl are keyed by it.
                    BaseObject objeto = listaObjetosRemover[i];
                    long id = objeto.intIdOrden;
                    // Each matched object is first taken off the canvas and out of ctrl's list,
                    // and only then re-added below with a fresh id.
                    canvas.RemoveItem(id, true);
                    ctrl.deleteObjectToList(id);

                    // Repintamos los objetos equivalentes en rojo
                    for (int j = 0; j < this.treeDataSources.Nodes.Count; j++)
                    {
                        // Buscamos el objeto que haremos rojo
                        if (this.treeDataSources.Nodes[j].Text.Equals(objeto.Name) || this.treeDataSources.Nodes[j].Text.Replace(" ", "_").Equals(objeto.Name))
                        {
                            // The case is chosen by the object's full runtime type name in
                            // lowercase. Renaming a class or moving it to another namespace makes
                            // its case fall through to default, and the object is then removed but
                            // not re-added.
                            string tipoDelObjeto = objeto.GetType().ToString().ToLower();
                            switch (tipoDelObjeto)
                            {
                                // Texto variable
                                case "briritor.editor.domain.textliteralaplink":
                                    // Each case marks the object as coming from the external data
                                    // source before adding it, so the lost-connection check below
                                    // will inspect it.
                                    objeto.EsDeExternalDatasource = true;
                                    // ctrl assigns a new id and keeps the object; the bitmap
                                    // rendered for that id is then placed on the canvas at the
                                    // object's own position, alignment and rotation.
                                    long id2 = ctrl.addListObject(objeto, this.CreateGraphics(), ctrlPrincipal.FieldTypes.FixedText, true);
                                    Bitmap bImage2 = ctrl.getListObjectsBitmap(id2, null);
                                    // After this call the code stores the new id back on the
                                    // object, so later removals and selections use the id that
                                    // ctrl and the canvas now hold.
                                    canvas.AddItem(id2, bImage2,
                                        Convert.ToSingle(objeto.PositionX),
                                        Convert.ToSingle(objeto.PositionY),
                                        objeto.Alignment,
                                        objeto.Rotation.ToString(),
                                        CanvasItem.FieldTypes.FixedText,
                                        true);

                                    // Cambio el id por los nuevos que ha creado, pq sinó se cambia el id en la matriz
                                    objeto.intIdOrden = id2;

                                    // Hago displayed false el objeto anterior, asi hago que el ultimo sea visible
                                    canvas.UnselectAllItems();
                                    break;

                                // Contador
                                case "briritor.editor.domain.textcounteraplink":
                                    objeto.EsDeExternalDatasource = true;
                                    // Counters follow the same remove, re-add and re-id sequence,
                                    // with the Counter field type on both the ctrl and the canvas
                                    // side.
                                    long id6 = ctrl.addListObject(objeto, this.CreateGraphics(), ctrlPrincipal.FieldTypes.Counter, true);
                                    Bitmap bImage6 = ctrl.getListObjectsBitmap(id6, null);
                                    canvas.AddItem(id6, bImage6,
                                        Convert.ToSingle(objeto.PositionX),
                                        Convert.ToSingle(objeto.PositionY),
                                        objeto.Alignment,
                                        objeto.Rotation.ToString(),
                                        CanvasItem.FieldTypes.Counter,
                                        true);

                                    // Cambio el id por los nuevos que ha creado, pq sinó se cambia el id en la matriz
                                    objeto.intIdOrden = id6;

                                    // Hago displayed false el objeto anterior, asi hago que el ultimo sea visible
                                    canvas.UnselectAllItems();
                                    break;
                                // DateTime
                                case "briritor.editor.domain.textdatetimeaplink":
                                    objeto.EsDeExternalDatasource = true;
                                    // Date-time objects use the Datetime field type on both the
                                    // ctrl and canvas sides.
                                    long id3 = ctrl.addListObject(objeto, this.CreateGraphics(), ctrlPrincipal.FieldTypes.Datetime, true);
                                    Bitmap bImage3 = ctrl.getListObjectsBitmap(id3, null);
                                    canvas.AddItem(id3, bImage3,
                                        Convert.ToSingle(objeto.PositionX),
                                        Convert.ToSingle(objeto.PositionY),
                                        objeto.Alignment,
                                        objeto.Rotation.ToString(),
                                        CanvasItem.FieldTypes.Datetime,
                                        true);

                                    // Cambio el id por los nuevos que ha creado, pq sinó se cambia el id en la matriz
                                    objeto.intIdOrden = id3;

                                    // Hago displayed false el objeto anterior, asi hago que el ultimo sea visible
                                    canvas.UnselectAllItems();
                                    break;

                                // Variable
                                case "briritor.editor.domain.textvariableaplink":
                                    objeto.EsDeExternalDatasource = true;
                                    // Variable text uses VariableText for both ctrl and canvas,
                                    // and is added to the canvas with the final flag set to true
                                    // like the other text kinds.
                                    long id4 = ctrl.addListObject(objeto, this.CreateGraphics(), ctrlPrincipal.FieldTypes.VariableText, true);
                                    Bitmap bImage4 = ctrl.getListObjectsBitmap(id4, null);
                                    canvas.AddItem(id4, bImage4,
                                        Convert.ToSingle(objeto.PositionX),
                                        Convert.ToSingle(objeto.PositionY),
                                        objeto.Alignment,
                                        objeto.Rotation.ToString(),
                                        CanvasItem.FieldTypes.VariableText,
                                        true);

                                    // Cambio el id por los nuevos que ha creado, pq sinó se cambia el id en la matriz
                                    objeto.intIdOrden = id4;

                                    // Hago displayed false el objeto anterior, asi hago que el ultimo sea visible
                                    canvas.UnselectAllItems();
                                    break;
                                // Barcode variable
                                case "briritor.editor.domain.barcodes.barcodeformulaaplink":
                                    objeto.EsDeExternalDatasource = true;
                                    // Barcodes and images (next case) are added to the canvas with
                                    // the final flag false, while the four text kinds above pass
                                    // true.
                                    long id5 = ctrl.addListObject(objeto, this.CreateGraphics(), ctrlPrincipal.FieldTypes.Barcode, true);
                                    Bitmap bImage5 = ctrl.getListObjectsBitmap(id5, null);
                                    canvas.AddItem(id5, bImage5,
                                        Convert.ToSingle(objeto.PositionX),
                                        Convert.ToSingle(objeto.PositionY),
                                        objeto.Alignment,
                                        objeto.Rotation.ToString(),
                                        CanvasItem.FieldTypes.Barcode,
                                        false);

                                    // Cambio el id por los nuevos que ha creado, pq sinó se cambia el id en la matriz
                                    objeto.intIdOrden = id5;

                                    // Hago displayed false el objeto anterior, asi hago que el ultimo sea visible
                                    canvas.UnselectAllItems();
                                    break;
                                // Imagen
                                case "briritor.editor.domain.imageaplink":
                                    objeto.EsDeExternalDatasource = true;
                                    // Images are re-added with the Image field type; like
                                    // barcodes, the final canvas argument is false.
                                    long id8 = ctrl.addListObject(objeto, this.CreateGraphics(), ctrlPrincipal.FieldTypes.Image, true);
                                    Bitmap bImage8 = ctrl.getListObjectsBitmap(id8, null);
                                    canvas.AddItem(id8, bImage8,
                                        Convert.ToSingle(objeto.PositionX),
                                        Convert.ToSingle(objeto.PositionY),
                                        objeto.Alignment,
                                        objeto.Rotation.ToString(),
                                        CanvasItem.FieldTypes.Image,
                                        false);

                                    // Cambio el id por los nuevos que ha creado, pq sinó se cambia el id en la matriz
                                    objeto.intIdOrden = id8;

                                    // Hago displayed false el objeto anterior, asi hago que el ultimo sea visible
                                    canvas.UnselectAllItems();
                                    break;
                                // Any other type is left removed from both ctrl and the canvas.
                                default:
                                    break;
                            }
                        }
                    }
                }
                // One canvas refresh after all re-adds, rather than one per object.
                canvas.Refresh();

                #endregion
                // Una vez pintados los ExternalDatasource los recolocamos como estavan (los que no matchaban les deja en blanco)
                // Para eso cogemos la coleccion de objetos, y comprobamos qu estan los objetos que tienen la etiqueta EsDeExternalDatasource = true
                // no estan en el array. Los que no esten, especificamos que son los que perdieron la conexion
                List<string> nombreDeLosComponentesExternalDatasources = new List<string>();
                // Collects external objects whose source field no longer appears in the tree.
                // nombreComponentesNoEncontrados builds a comma-led list of their names, for
                // example ",Price,Lot".
                List<BaseObject> listaObjetosRestantes = new List<BaseObject>();
                string nombreComponentesNoEncontrados = string.Empty;

                // Me guardo todos los nombres de los objetos del arbol en una lista
                for (int i = 0; i < this.treeDataSources.Nodes.Count; i++)
                {
                    // Each node adds two lowercase entries, as written and with spaces replaced by
                    // underscores, so the check below is case-insensitive and treats spaces and
                    // underscores alike.
                    nombreDeLosComponentesExternalDatasources.Add(this.treeDataSources.Nodes[i].Text.ToString().ToLower());
                    nombreDeLosComponentesExternalDatasources.Add(this.treeDataSources.Nodes[i].Text.ToString().Replace(" ", "_").ToLower());
                }

                // Me guardo en array en la lista listaObjetosRestantes los objetos que son de el external datasources que no se encuentran
                // en la lista que contiene todos los nombres de los external datasource de la nueva conexion. Ademas una vez añadido los guardo su nombre para mostrarse por alerta visual
                for (int i = 0; i < ctrl.ColeccionDeObjetos.getObjectCollection().Count; i++)
                {
                    // Only objects flagged as external are checked. This includes those re-added
                    // just above, because their flag was set before they were added back.
                    if (ctrl.ColeccionDeObjetos.getObjectCollection()[i].EsDeExternalDatasource)
                    {
                        if (ctrl.ColeccionDeObjetos.getObjectCollection()[i].Name != null)
                        {
                            string nombreComprobar = string.Empty;
                            string nombreComprobarConUnderscore = string.Empty;
                            BaseObject objetoComprobarSiEstaPerdido = ctrl.ColeccionDeObjetos.getObjectCollection()[i];
                            // Most objects are checked by their own Name. Date-time and counter
                            // objects are instead checked by the external field name they take
                            // their expiry offset or start value from.
                            if (!(objetoComprobarSiEstaPerdido is TextCounterAplink) && !(objetoComprobarSiEstaPerdido is TextDateTimeAplink))
                            {
                                nombreComprobar = ctrl.ColeccionDeObjetos.getObjectCollection()[i].Name.ToString().ToLower();
                                nombreComprobarConUnderscore = ctrl.ColeccionDeObjetos.getObjectCollection()[i].Name.ToString().Replace(" ", "_").ToLower();
                            }
                            else if (objetoComprobarSiEstaPerdido is TextDateTimeAplink)
                            {
                                // For date-time objects the name being checked is the external
                                // field that supplies the expiry offset, not the object's Name.
                                nombreComprobar = ((TextDateTimeAplink)ctrl.ColeccionDeObjetos.getObjectCollection()[i]).NombreDelCampooffsetCaducidadExternalDatasoruce.ToString().ToLower();
                                nombreComprobarConUnderscore = ((TextDateTimeAplink)ctrl.ColeccionDeObjetos.getObjectCollection()[i]).NombreDelCampooffsetCaducidadExternalDatasoruce.ToString().Replace(" ", "_").ToLower();
                            }
                            else if (objetoComprobarSiEstaPerdido is TextCounterAplink)
                            {
                                // For counters the name being checked is the external field that
                                // supplies the counter's start value.
                                nombreComprobar = ((TextCounterAplink)ctrl.ColeccionDeObjetos.getObjectCollection()[i]).NombreDelCampoInicioContadorExternalDatasoruce.ToString().ToLower();
                                nombreComprobarConUnderscore = ((TextCounterAplink)ctrl.ColeccionDeObjetos.getObjectCollection()[i]).NombreDelCampoInicioContadorExternalDatasoruce.ToString().Replace(" ", "_").ToLower();
                            }

                            // An object counts as lost only if neither its plain nor its
                            // underscored lowercase name is among the tree names.
                            if (!nombreDeLosComponentesExternalDatasources.Contains(nombreComprobar.ToLower())
                                && !nombreDeLosComponentesExternalDatasources.Contains(nombreComprobarConUnderscore.ToLower()))
                            {
                                listaObjetosRestantes.Add(objetoComprobarSiEstaPerdido);
                                // The message shows the object's Name even for counters and
                                // date-times whose check used a different field name.
                                nombreComponentesNoEncontrados += "," + objetoComprobarSiEstaPerdido.Name;
                            }
                        }
                    }
                }

                // The warning dialog, the flagging and the removal happen only when at least one
                // lost object was found. The dialog is modal, so removal waits until the user
                // closes it.
                if (listaObjetosRestantes.Count > 0)
                {
                    // Cuando la conexion se ha caido el usuario decidio continuar o salir sin conexión, por eso mostramos el cartel informativo
                    frmMensajeUnicoOk msgform = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"),
                        string.Format(ctrl.Traductor("Frm_BBDD_Fields_Dont_Exist"), nombreComponentesNoEncontrados),
                        3, true);

                    msgform.StartPosition = FormStartPosition.CenterScreen;
                    msgform.ShowDialog();

                    for (int i = 0; i < listaObjetosRestantes.Count; i++)
                    {
                        // The flag is set on the object before it is removed, so when it is
                        // re-added below it carries the lost-connection state.
                        listaObjetosRestantes[i].EsDeExternalDatasourcePerdidaLAConexion = true;
                        ctrl.deleteObjectToList(listaObjetosRestantes[i].intIdOrden);
                        canvas.RemoveItem(listaObjetosRestantes[i].intIdOrden, true);
                    }
                }

                // Volvemos a crear los objetos que no borramos arriba
                List<long> listaId = new List<long>();
                // This flag is declared outside the loop and is never reset. Once a text object
                // sets it to true, any later image or barcode in the list is also added to the
                // canvas with true.
                bool esDesdeExternalDatasource = false;
                for (int k = 0; k < listaObjetosRestantes.Count; k++)
                {
                    ctrlPrincipal.FieldTypes exTypeField = ctrlPrincipal.FieldTypes.None;
                    // The field type is picked with separate is-checks, so if more than one
                    // matched, the last matching check would win; None remains for any type not
                    // listed.
                    if (listaObjetosRestantes[k] is TextLiteralAplink)
                    {
                        exTypeField = ctrlPrincipal.FieldTypes.FixedText;
                        esDesdeExternalDatasource = true;
                    }
                    if (listaObjetosRestantes[k] is TextVariableAplink)
                    {
                        exTypeField = ctrlPrincipal.FieldTypes.VariableText;
                        esDesdeExternalDatasource = true;
                    }
                    if (listaObjetosRestantes[k] is TextCounterAplink)
                    {
                        exTypeField = ctrlPrincipal.FieldTypes.Counter;
                        esDesdeExternalDatasource = true;
                    }
                    if (listaObjetosRestantes[k] is TextDateTimeAplink)
                    {
                        exTypeField = ctrlPrincipal.FieldTypes.Datetime;
                        esDesdeExternalDatasource = true;
                    }
                    if (listaObjetosRestantes[k] is ImageAplink)
                    {
                        exTypeField = ctrlPrincipal.FieldTypes.Image;
                    }
                    if (listaObjetosRestantes[k] is BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink)
                    {
                        exTypeField = ctrlPrincipal.FieldTypes.Barcode;
                    }

                    // The canvas item type comes from a separate helper, while the ctrl field type
                    // comes from the checks above; the two are passed to different calls.
                    CanvasItem.FieldTypes tipoObjeto = getTipoSegunObjeto(listaObjetosRestantes[k]);

                    // Each lost object gets a new id from ctrl, but its intIdOrden is not updated
                    // here, unlike the re-adds in the first pass.
                    long id = ctrl.addListObject(listaObjetosRestantes[k], this.CreateGraphics(), exTypeField, true);
                    Bitmap bImage = ctrl.getListObjectsBitmap(id, null);
                    canvas.AddItem(id, bImage,
                        Convert.ToSingle(listaObjetosRestantes[k].PositionX),
                        Convert.ToSingle(listaObjetosRestantes[k].PositionY),
                        listaObjetosRestantes[k].Alignment,
                        listaObjetosRestantes[k].Rotation.ToString(),
                        tipoObjeto,
                        esDesdeExternalDatasource);

                    //Refrescamos el CanvasItem hacemos el displayed en false del objeto, y mostramos el objeto
                    canvas.UnselectAllItems();
                    // UnselectAllItems runs before each id is recorded, and selection is deferred
                    // until all lost objects are back on the canvas.
                    listaId.Add(id);
                }

                // Seleccionamos todos los Item creados
                for (int i = 0; i < listaId.Count; i++)
                {
                    // All re-created lost objects end up selected together so the user can see
                    // which ones lost their source field.
                    canvas.SelectItem(listaId[i]);
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        private void VerDAtaBaseConnectionTree(bool ver)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // The tree is reloaded only when a dataset with at least one table exists and contains
            // the sheet the canvas has selected.
            if (dtsExternalVariables != null)
            {
                if (dtsExternalVariables.Tables != null && dtsExternalVariables.Tables.Count > 0)
                {
                    // This selected row is read but not used further in this method.
                    int registroSeleccionado = canvas.dataBaseConnectionFilaSeleccionada;
                    string hojaSeleccionada = canvas.dataBaseConnectionHojaSeleccionada;
                    if (dtsExternalVariables.Tables.Contains(hojaSeleccionada))
                    {
                        // The tree is rebuilt from the canvas's connection path and the selected
                        // sheet name.
                        cargarArbolDeDataSources(canvas.dataBaseConnection, hojaSeleccionada);
                        // The refresh-button handler is called directly with null sender and args,
                        // so it must not depend on either.
                        picRefrescarArbolDelDataSources_Click(null, null); // Con esto conseguimos que se pinten las conexiones y works
                    }
                }
            }

            // The panel's visibility follows the argument whether or not the tree was reloaded.
            pnlDatasource.Visible = ver;

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        private bool VerDataBaseConnectionNavegador(bool ver)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // The result stays false when ver is false, and becomes true only when ver is true and
            // a configuration was found.
            bool bbddOk = false;
            // The image label is hidden in every case; the five navigation labels follow ver.
            lblImagenConnectionDataBase.Visible = false;
            lblFlechaTodoIzquierdaConnectionDataBase.Visible = ver;
            lblFlechaUnoALaIzquierdaConnectionDataBase.Visible = ver;
            lblNumberRegisterConnectionDataBase.Visible = ver;
            lblFlechaUnoALaDerechaConnectionDataBase.Visible = ver;
            lblFlechaTodoDerechaConnectionDataBase.Visible = ver;

            //Verdadero Falso de VerDataBaseConnectionNavegador
            if (ver)
            {
                // The result is set to true before loading, and is set back to false in the else
                // branch if no configuration turns up.
                bbddOk = true;
                //Lector de external variables 
                leerConexionExternalVariables(canvas.dataBaseConnection);

                if (dataBaseConfiguration != null)
                {
                    // The configuration takes the canvas's selected row and sheet, so the canvas
                    // stays the source of those values.
                    dataBaseConfiguration.pfilaSeleccionada = canvas.dataBaseConnectionFilaSeleccionada;
                    dataBaseConfiguration.pHoja = canvas.dataBaseConnectionHojaSeleccionada;
                    // The row index is shown one-based: row 0 displays as "1".
                    lblNumberRegisterConnectionDataBase.Text = (canvas.dataBaseConnectionFilaSeleccionada + 1).ToString();

                    if (dataBaseConfiguration.pRutaBBDD != null && dataBaseConfiguration.pRutaBBDD != string.Empty)
                    {

                        // The dataset is reloaded only when a path is set; with an empty path the
                        // previous dtsExternalVariables is kept.
                        dtsExternalVariables = dataBaseConfiguration.getBBDDAll(dataBaseConfiguration.pRutaBBDD, dataBaseConfiguration.pTipoConexion, dataBaseConfiguration);
                        // Clearing this flag stops the tab-change handler from reconfiguring the
                        // connections again.
                        CuandoCreaUnCanvasNuevoLEERConexiones = false; // Con esto hacemos que no se pueda volver a reconfigurar las conexiones en el evento Enjama_SelectedTabChanged
                    }

                    // Arrow state depends on the selected row. At the last row the right arrows
                    // are disabled and the left enabled. This check comes first, so a sheet with
                    // one row (row 0 is also the last) gets right off and left on.
                    if (dtsExternalVariables != null && dtsExternalVariables.Tables != null &&
                        canvas.dataBaseConnectionFilaSeleccionada ==
                        dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Rows.Count - 1)
                    {
                        //Hacemos que el boton derecho sea gris
                        lblFlechaTodoDerechaConnectionDataBase.Tag = "off";
                        // Tag "on" or "off" records each arrow's enabled state, while BackColor
                        // shows it: DarkGray for off, RGB 216,216,216 for on.
                        lblFlechaUnoALaDerechaConnectionDataBase.Tag = "off";
                        lblFlechaTodoDerechaConnectionDataBase.BackColor = Color.DarkGray;
                        lblFlechaUnoALaDerechaConnectionDataBase.BackColor = Color.DarkGray;
                        // Hacemos que el boton izquierdo sea azul
                        Color dbcColorAzul = Color.FromArgb(216, 216, 216);
                        lblFlechaTodoIzquierdaConnectionDataBase.Tag = "on";
                        lblFlechaUnoALaIzquierdaConnectionDataBase.Tag = "on";
                        lblFlechaTodoIzquierdaConnectionDataBase.BackColor = dbcColorAzul;
                        lblFlechaUnoALaIzquierdaConnectionDataBase.BackColor = dbcColorAzul;
                    }
                    else
                    {
                        // Row 0 that is not also the last row disables the left arrows and enables
                        // the right ones.
                        if (canvas.dataBaseConnectionFilaSeleccionada == 0)
                        {
                            // Hacemos que el boton derecho sea azul
                            Color dbcColorAzul = Color.FromArgb(216, 216, 216);
                            lblFlechaTodoDerechaConnectionDataBase.Tag = "on";
                            lblFlechaUnoALaDerechaConnectionDataBase.Tag = "on";
                            lblFlechaTodoDerechaConnectionDataBase.BackColor = dbcColorAzul;
                            lblFlechaUnoALaDerechaConnectionDataBase.BackColor = dbcColorAzul;
                            //Hacemos que el boton izquierdo sea gris
                            lblFlechaTodoIzquierdaConnectionDataBase.Tag = "off";
                            lblFlechaUnoALaIzquierdaConnectionDataBase.Tag = "off";
                            lblFlechaTodoIzquierdaConnectionDataBase.BackColor = Color.DarkGray;
                            lblFlechaUnoALaIzquierdaConnectionDataBase.BackColor = Color.DarkGray;
                        }
                        else
                        {
                            // Hacemos que el boton derecho sea azul
                            Color dbcColorAzul = Color.FromArgb(216, 216, 216);
                            // Any middle row enables both directions.
                            lblFlechaTodoDerechaConnectionDataBase.Tag = "on";
                            lblFlechaUnoALaDerechaConnectionDataBase.Tag = "on";
                            lblFlechaTodoDerechaConnectionDataBase.BackColor = dbcColorAzul;
                            lblFlechaUnoALaDerechaConnectionDataBase.BackColor = dbcColorAzul;
                            // Hacemos que el boton izquierdo sea azul
                            lblFlechaTodoIzquierdaConnectionDataBase.Tag = "on";
                            lblFlechaUnoALaIzquierdaConnectionDataBase.Tag = "on";
                            lblFlechaTodoIzquierdaConnectionDataBase.BackColor = dbcColorAzul;
                            lblFlechaUnoALaIzquierdaConnectionDataBase.BackColor = dbcColorAzul;
                        }
                    }
                }
                else
                {
                    // No configuration means the connection is treated as lost; the user is told
                    // the connection file's name without its extension.
                    bbddOk = false;
                    // La BBDD se ha desconectado, alertamos al usuario
                    string msg = string.Format(ctrl.Traductor("Frm_BBDD_Connection_Lost"),
                        Path.GetFileNameWithoutExtension(canvas.dataBaseConnection).ToString());
                    // The yes/no dialog is modal, so the code below runs only after the user
                    // answers.
                    frmMensajePreguntaSioNo msgform = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Warning"),
                        msg, false);
                    msgform.ShowDialog();

                    // Yes closes the current canvas: its stored canvas and object list are deleted
                    // by tab title, then its tab is removed.
                    if (msgform.RespuestaAfirmativa)
                    {
                        // Si dice que si, entonces cerramos el form de encima
                        string nombreCanvasABorrar = this.tabsCanvas.SelectedTab.Text;
                        // The tab text is read before the tab is removed, because both deletions
                        // look the canvas up by that text.
                        this.BorrarUnCanvas(nombreCanvasABorrar);
                        this.BorrarObjetosDeLaLista(nombreCanvasABorrar);

                        // Borramos la pesatña del canvas
                        this.tabsCanvas.TabPages.RemoveAt(this.tabsCanvas.SelectedIndex);

                        // Nos posicionamos en la pestaña 0
                        if (this.tabsCanvas.TabPages.Count > 0)
                        {
                            // When exactly one tab remains, a new single canvas is created at
                            // index 0 before tab 0 is selected. This ordering keeps the cursor
                            // placement from running before that canvas exists.
                            if (this.tabsCanvas.TabPages.Count == 1)
                            {

                                // Este es el caso en el que el segundo canvas esta vacio, y se borra, el anterior comentario
                                // tenia la parte que coloca el cursor. El problema estaba en que el codigo que colocaba el cursor
                                // se ejecutaba antes que el que creaba un canvas unico. Ahora primero se crea el canvas. Asi
                                // tanto si es el caso que se ha indicado que el 2o canvas esta vacio y se borra, o tambien si se
                                // borra el unico canvas que queda de pantalla, se crea un canvas unico.

                                CrearUnCanvasNuevo(0, "");
                                // Nos posicionamos en la pestaña
                                this.tabsCanvas.SelectedTab = this.tabsCanvas.TabPages[0];
                                this.tabsCanvas.SelectedIndex = 0;
                            }
                            else
                            {
                                // Nos posicionamos en la pestaña
                                this.tabsCanvas.SelectedTab = this.tabsCanvas.TabPages[0];
                                this.tabsCanvas.SelectedIndex = 0;
                            }
                        }

                        // Cerramos la conexion actual
                        if (this.tabsCanvas.TabPages[this.tabsCanvas.SelectedIndex].Text == string.Empty)
                        {
                            // The tab's rectangle is computed here but not used by the following
                            // steps.
                            Rectangle r = this.tabsCanvas.GetTabRect(this.tabsCanvas.SelectedIndex);
                            Rectangle closeButton =
                                new Rectangle(r.Left, r.Top, r.Width, r.Height);

                            // A tab with empty text is replaced by a fresh canvas at the same
                            // index.
                            CrearUnCanvasNuevo(this.tabsCanvas.SelectedIndex, "");

                            // The recursive call passes false, which only hides the navigator
                            // labels and returns false, so it cannot trigger this dialog again.
                            VerDataBaseConnectionNavegador(false);
                            VerDAtaBaseConnectionTree(false);
                        }
                    }
                    else
                    {
                        // No cerramos la conexion
                        canvas.dataBaseConnection = string.Empty;
                        // No keeps the canvas but clears its connection: empty path and sheet,
                        // dragging off, and row -1 to mean no row is selected.
                        canvas.dataBaseConnectionEstaArrastrando = false;
                        canvas.dataBaseConnectionFilaSeleccionada = -1;
                        canvas.dataBaseConnectionHojaSeleccionada = string.Empty;
                    }

                    // Ponemos todos los botones del carrousel visible como false
                    lblImagenConnectionDataBase.Visible = false;
                    // On either answer all navigator controls are hidden, overriding the
                    // visibility set from ver at the top.
                    lblFlechaTodoIzquierdaConnectionDataBase.Visible = false;
                    lblFlechaUnoALaIzquierdaConnectionDataBase.Visible = false;
                    lblNumberRegisterConnectionDataBase.Visible = false;
                    lblFlechaUnoALaDerechaConnectionDataBase.Visible = false;
                    lblFlechaTodoDerechaConnectionDataBase.Visible = false;
                }
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // Returns whether the navigator was shown with a configuration found; callers get
            // false both for ver false and for a lost connection.
            return bbddOk;
        }
    }
}
