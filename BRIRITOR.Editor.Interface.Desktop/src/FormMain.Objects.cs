/*
 * Adds new objects to a label layout and edits the properties of existing text objects in the main
 * editor form. Each Handle_Add method takes a canvas point and asks ctrl to create an object of
 * one kind. It then picks a branch from the upper-cased printer type, sets the position and hands
 * the object to a matching EnviarAPropiedades method; a printer type with no branch skips that
 * hand-off. The Propiedades methods receive a type tag, the object and its current canvas id, and
 * open a modal frmPropertiesBase. If the user saves, they replace the old canvas item and list
 * entry with a freshly rendered one, always removing from canvas then ctrl and adding to ctrl then
 * canvas.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain
    {

        #region Objetos

        #region VARIABLES

        /// <summary>
        /// Starts a new variable text field at canvas point (x, y). The printer type is upper-cased
        /// before matching, so "aplink" and "Aplink" both reach the APLINK branch. Only APLINK and
        /// TJX lead to the properties step, and both branches do the same work. On any other type
        /// the method creates the object through ctrl, logs, and returns without opening anything.
        /// </summary>
        private void Handle_AddTextVariable(int x, int y)
        {
            // Entry and exit are logged with the declaring type's full name and the method name,
            // both read through reflection. Nothing wraps the body in try/finally, so an exception
            // thrown in between leaves the FIN line unwritten. The same pattern brackets every
            // method below.
            Log.Debug("INI: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            // CrearObjetoVar supplies the first value of obj. In both listed branches obj is then
            // set to a new TextVariableAplink, so the properties method receives that new
            // instance, whose only values set here are the two positions.
            TextObject obj = ctrl.CrearObjetoVar();
            switch (ctrl.machine.PMAQUINA.TYPE.ToUpper())
            {
                case "APLINK":
                    obj = new TextVariableAplink();
                    obj.PositionX = x;
                    obj.PositionY = y;
                    // The cast cannot fail because obj was constructed as a TextVariableAplink two
                    // lines up.
                    EnviarAPropiedadesVaribaleAplink((TextVariableAplink)obj);
                    break;
                // TJX uses the same TextVariableAplink class and the same properties method as
                // APLINK.
                case "TJX":
                    obj = new TextVariableAplink() ;
                    obj.PositionX = x;
                    obj.PositionY = y;
                    EnviarAPropiedadesVaribaleAplink((TextVariableAplink)obj);
                    break;
            }
            Log.Debug("FIN: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region COUNTER

        /// <summary>
        /// Starts a new counter field at (x, y) and follows the same pattern as the variable field.
        /// APLINK and TJX open the counter properties step; other printer types stop after
        /// CrearObjetoCounter.
        /// </summary>
        private void Handle_AddCounter(int x, int y)
        {
            Log.Debug("INI: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            // In both listed branches obj is set to a new TextCounterAplink. The properties method
            // therefore receives that instance with only its position set here.
            TextObject obj = ctrl.CrearObjetoCounter();
            switch (ctrl.machine.PMAQUINA.TYPE.ToUpper())
            {
                case "APLINK":
                    obj = new TextCounterAplink();
                    obj.PositionX = x;
                    obj.PositionY = y;
                    EnviarAPropiedadesCounterAplink((TextCounterAplink)obj);
                    break;
                // TJX shares the APLINK counter class and properties method.
                case "TJX":
                    obj = new TextCounterAplink();
                    obj.PositionX = x;
                    obj.PositionY = y;
                    EnviarAPropiedadesCounterAplink((TextCounterAplink)obj);
                    break;
            }

            Log.Debug("FIN: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region DATETIME

        /// <summary>
        /// Starts a new date and time field at (x, y). As with variables and counters, only APLINK
        /// and TJX continue to the properties step.
        /// </summary>
        private void Handle_AddDatetime(int x, int y)
        {
            Log.Debug("INI: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Both listed branches set obj to a new TextDateTimeAplink, so the properties call
            // works on that new instance.
            TextObject obj = ctrl.CrearObjetoData();
            switch (ctrl.machine.PMAQUINA.TYPE.ToUpper())
            {
                case "APLINK":
                    obj = new TextDateTimeAplink();
                    obj.PositionX = x;
                    obj.PositionY = y;
                    EnviarAPropiedadesDateTimeAplink((TextDateTimeAplink)obj);
                    break;
                case "TJX":
                    obj = new TextDateTimeAplink();
                    obj.PositionX = x;
                    obj.PositionY = y;
                    EnviarAPropiedadesDateTimeAplink((TextDateTimeAplink)obj);
                    break;
            }

            Log.Debug("FIN: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region REACHTEXTBOX

        /// <summary>
        /// Starts a rich text field at (x, y). Unlike the plain text fields above, the listed
        /// printer types are APLINK and HR, so on TJX nothing follows CrearObjetoTextoEnriquecido.
        /// </summary>
        private void Handle_AddRichTextBox(int x, int y)
        {
            Log.Debug("INI: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            // No cast is needed here because obj is declared as TextRichObject. Both branches set
            // it to a new TextRichObject before positioning.
            TextRichObject obj = ctrl.CrearObjetoTextoEnriquecido();
            switch (ctrl.machine.PMAQUINA.TYPE.ToUpper())
            {
                case "APLINK":
                    obj = new TextRichObject();
                    obj.PositionX = x;
                    obj.PositionY = y;
                    EnviarAPropiedadesTextoEnriquecido(obj);
                    break;
                case "HR":
                    obj = new TextRichObject();
                    obj.PositionX = x;
                    obj.PositionY = y;
                    EnviarAPropiedadesTextoEnriquecido(obj);
                    break;
            }

            Log.Debug("FIN: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region TURN

        /// <summary>
        /// Adds a shift field at (x, y), but only if the object collection does not already hold
        /// one. A second request shows a warning instead, so a layout holds at most one
        /// TextTurnoAplink through this path.
        /// </summary>
        private void Handle_AddTurn(int x, int y)
        {
            Log.Debug("INI: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            bool existe = false;
            // Linear scan by type that stops at the first match. For example, with five objects
            // and a shift field at index 2, the loop checks indexes 0, 1 and 2 and then breaks
            // with existe true. getObjectCollection is called again for the count and for each
            // index.
            for (int i = 0; i < ctrl.ColeccionDeObjetos.getObjectCollection().Count; i++)
            {
                if (ctrl.ColeccionDeObjetos.getObjectCollection()[i] is TextTurnoAplink)
                {
                    existe = true;
                    break;
                }
            }
            // An empty collection leaves existe false, so the first shift field is always
            // accepted.
            if (!existe)
            {
                // CrearObjetoTurno runs for every printer type. Only the APLINK branch below goes
                // on to position the object and open its properties.
                TextTurnoAplink obj = ctrl.CrearObjetoTurno();

                //Si la impresora es diferente de APLINK, se cancela el acceso al objeto;
                string printertype = ctrl.machine.PMAQUINA.TYPE.ToUpper();
                switch (printertype)
                {
                    case "APLINK":
                        // As with the text fields, obj is set to a new TextTurnoAplink before the
                        // position is written.
                        obj = new TextTurnoAplink();
                        obj.PositionX = x;
                        obj.PositionY = y;
                        EnviarAPropiedadesTextTurnoAplink(obj);
                        break;
                }
            }
            else
            {
                // The title and message are looked up through ctrl.Traductor by key. The dialog is
                // modal, and no object is created on this path.
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Turn_Only_Object"), 3, true, false, "", 0, "");
                frm.ShowDialog();
            }
            Log.Debug("FIN: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region FORMULA

        /// <summary>
        /// Adds a formula field at (x, y). Unlike the other Handle_Add methods, the printer type is
        /// read from the PRINTER_TYPE enum rather than from the PMAQUINA.TYPE string.
        /// </summary>
        private void Handle_AddFormula(int x, int y)
        {
            Log.Debug("INI: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            TextObject obj = ctrl.CrearObjetoFormula();
            BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes machineType =
                ctrl.machine.PRINTER_TYPE;
            // The enum member's name is upper-cased and compared with "APLINK" and "TJX". For
            // example, a member named Aplink becomes "APLINK" and matches. Renaming an enum member
            // therefore changes which branch runs.
            switch (machineType.ToString().ToUpper())
            {
                case "APLINK":
                    // Both branches set obj to a new TextFormulaAplink and hand it to the same
                    // properties method.
                    obj = new TextFormulaAplink();
                    obj.PositionX = x;
                    obj.PositionY = y;
                    EnviarAPropiedadesFormulaAplink((TextFormulaAplink)obj);
                    break;

                case "TJX":
                    obj = new TextFormulaAplink();
                    obj.PositionX = x;
                    obj.PositionY = y;
                    EnviarAPropiedadesFormulaAplink((TextFormulaAplink)obj);
                    break;
            }
            Log.Debug("FIN: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region IMAGE

        /// <summary>
        /// Adds an image at (x, y) on HR, APLINK or TJX. Unlike the text fields, it keeps the
        /// object returned by CrearObjetoImagen instead of constructing a new one.
        /// </summary>
        private void Handle_AddImage(int x, int y)
        {
            Log.Debug("INI: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            BRIRITOR.Editor.Domain.BaseObject obj = ctrl.CrearObjetoImagen();
            switch (ctrl.machine.PMAQUINA.TYPE.ToUpper())
            {
                // The empty HR case label falls through to APLINK, so the two share one body.
                case "HR":
                case "APLINK":
                    obj.PositionX = x;
                    obj.PositionY = y;
                    // CrearObjetoImagen must return an ImageAplink, or a type derived from it, on
                    // these printer types, or this cast throws InvalidCastException. The TJX
                    // branch below is identical.
                    EnviarAPropiedadesImageAplink((ImageAplink)obj);
                    break;
                case "TJX":
                    obj.PositionX = x;
                    obj.PositionY = y;
                    EnviarAPropiedadesImageAplink((ImageAplink)obj);
                    break;
            }
            Log.Debug("FIN: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region SHAPE

        /// <summary>
        /// Adds a line shape at (x, y). Like images, it positions and passes on the object that
        /// ctrl created rather than a new instance.
        /// </summary>
        private void Handle_AddShape(int x, int y)
        {
            Log.Debug("INI: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            BRIRITOR.Editor.Domain.BaseObject obj = ctrl.CrearObjetoLinea();
            // CrearObjetoLinea must return a LineAplink on APLINK, HR and TJX, or the cast below
            // throws InvalidCastException.
            switch (ctrl.machine.PMAQUINA.TYPE.ToUpper())
            {
                case "HR":
                case "APLINK":
                                    
                    obj.PositionX = x;
                    obj.PositionY = y;
                    // The second argument is true for APLINK and HR and false for TJX, and that is
                    // the only difference between the two branches.
                    EnviarAPropiedadesLineAplink((LineAplink)obj, true);
                    break;

                case "TJX":
                   
                    obj.PositionX = x;
                    obj.PositionY = y;
                    EnviarAPropiedadesLineAplink((LineAplink)obj,false);
                    break;
            }
            Log.Debug("FIN: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region FRAMES

        /// <summary>
        /// Adds a frame at (x, y) using the object from CrearObjetoRecuadro. HR and APLINK share
        /// one branch through the empty case label, and TJX repeats the same steps.
        /// </summary>
        private void Handle_AddFrame(int x, int y)
        {
            Log.Debug("INI: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            BRIRITOR.Editor.Domain.BaseObject obj = ctrl.CrearObjetoRecuadro();
            // Position is also set before the switch. On a printer type other than APLINK, HR or
            // TJX the frame still gets x and y, but no properties form opens.
            obj.PositionX = x;
            obj.PositionY = y;
            switch (ctrl.machine.PMAQUINA.TYPE.ToUpper())
            {
                case "HR":
                case "APLINK":
                    obj.PositionX = x;
                    obj.PositionY = y;
                    // CrearObjetoRecuadro must return a FrameAplink on these printer types for
                    // this cast to succeed.
                    EnviarAPropiedadesFrameAplink((FrameAplink)obj);
                    break;
                case "TJX":
                    obj.PositionX = x;
                    obj.PositionY = y;
                    EnviarAPropiedadesFrameAplink((FrameAplink)obj);
                    break;
            }
            Log.Debug("FIN: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region CERCLE

        /// <summary>
        /// Adds a circle at (x, y) using the object from CrearObjetoCirculo. The branches match
        /// those of the frame method.
        /// </summary>
        private void Handle_AddCercle(int x, int y)
        {
            Log.Debug("INI: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            BRIRITOR.Editor.Domain.BaseObject obj = ctrl.CrearObjetoCirculo();
            // Same rule as for frames: the position is set on every printer type, but only APLINK,
            // HR and TJX open the properties form.
            obj.PositionX = x;
            obj.PositionY = y;
            switch (ctrl.machine.PMAQUINA.TYPE.ToUpper())
            {
                case "HR":
                case "APLINK":
                    obj.PositionX = x;
                    obj.PositionY = y;
                    // CrearObjetoCirculo must return a CercleAplink on these printer types for
                    // this cast to succeed.
                    EnviarAPropiedadesCercleAplink((CercleAplink)obj);
                    break;
                case "TJX":
                    obj.PositionX = x;
                    obj.PositionY = y;
                    EnviarAPropiedadesCercleAplink((CercleAplink)obj);
                    break;
            } 
            Log.Debug("FIN: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #endregion

        #region Propiedades de Textos

        #region Propiedades Literal

        /// <summary>
        /// Opens the properties form for a literal or shift text object and rebuilds its canvas
        /// item if the user saved. tipo is matched exactly and case-sensitively against three
        /// lower-case tags. An unmatched tag opens no form, still refreshes the object tree, and
        /// returns false. The result is true only when a form closed with its changes saved.
        /// </summary>
        public bool PropiedadesTextoLiteral(String tipo, Object objeto, long objId)
        {
            Log.Debug("INI: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            bool deboRefrescar = false;
            TextLiteralLaser aux;
            TextLiteralAplink auxAplink;
            TextTurnoAplink auxTextTurnoAplink;
            switch (tipo)
            {
                #region textliterallaser

                // The object is cast to match the tag, so a tag that does not fit objeto's real
                // type throws InvalidCastException.
                case "textliterallaser": //Desde Canvas

                    //Cargar el objeto seleccionado
                    aux = (TextLiteralLaser)objeto;

                    //Cargar el formulario de propiedades bas
                    frmPropertiesBase frmTextLiteral = new frmPropertiesBase(aux, ctrl, null, false);

                    // ShowDialog blocks until the form closes. The form edits the same object
                    // reference, and salirSinGuardar tells the code whether to apply the result.
                    frmTextLiteral.ShowDialog();

                    // When the user leaves without saving, neither the canvas nor ctrl's list is
                    // touched and deboRefrescar stays false.
                    if (frmTextLiteral.salirSinGuardar)
                    {
                        // Si se sale del form sin guardar no hago nada
                    }
                    else
                    {

                        // The old item goes first, from the canvas and then from ctrl's list, so
                        // the re-added object never sits in the list twice.
                        canvas.RemoveItem(objId, true);
                        ctrl.deleteObjectToList(objId);
                        System.Drawing.Graphics g = this.CreateGraphics();
                        // addListObject returns the list position that becomes the new canvas id.
                        // The cast from FieldType to ctrlPrincipal.FieldTypes goes by underlying
                        // value, so FieldType, ctrlPrincipal.FieldTypes and
                        // GenericCanvas.CanvasItem.FieldTypes must keep the same numbering.
                        long posicionLista = ctrl.addListObject(aux, g, (ctrlPrincipal.FieldTypes)FieldType.TEXT_LITERAL, true);
                        // The bitmap is rendered for the new list position, and this is the image
                        // the canvas draws.
                        Bitmap myBitmap = ctrl.getListObjectsBitmap(posicionLista, null);
                        g.Dispose();
                        // The item is re-added under posicionLista rather than objId. For example,
                        // if addListObject returns 12 for an object that was 7, the canvas item is
                        // now 12. Positions are cast to float and the rotation is passed as text.
                        canvas.AddItem(posicionLista, myBitmap, (float)(aux.PositionX), (float)(aux.PositionY), aux.Alignment, aux.Rotation.ToString(), (GenericCanvas.CanvasItem.FieldTypes)FieldType.TEXT_LITERAL, false, false, false, 0, 0);
                        deboRefrescar = true;
                    }

                    break;

                #endregion textliterallaser

                #region textliteralaplink

                // Aplink literal path. Besides the replace steps, it fixes some properties, stores
                // origin values, and updates the buttons and formulas.
                case "textliteralaplink":
                    auxAplink = (TextLiteralAplink)objeto;

                    frmPropertiesBase frmTextLiteralAplink = new frmPropertiesBase(auxAplink, ctrl, null, false);
                    frmTextLiteralAplink.ShowDialog();
                    if (frmTextLiteralAplink.salirSinGuardar)
                    {
                        // Si se sale del form sin guardar no hago nada
                    }
                    else
                    {
                        canvas.RemoveItem(objId, true);
                        ctrl.deleteObjectToList(objId);
                        System.Drawing.Graphics g = this.CreateGraphics();
                        // OverSimpling is forced to true and Alignment to "1" after the form
                        // closes and before the object is added. This overwrites whatever the form
                        // left in those two properties, so the list entry and the canvas item are
                        // built with these values.
                        auxAplink.OverSimpling = true;
                        auxAplink.Alignment = "1";
                        long posicionLista;
                        posicionLista = ctrl.addListObject(auxAplink, g, (ctrlPrincipal.FieldTypes)FieldType.TEXT_LITERAL, true);
                        Bitmap myBitmap = ctrl.getListObjectsBitmap(posicionLista, null);
                        g.Dispose();
                        // After the object is re-added, its current text and multiline height and
                        // width are copied into the Origen properties, so these hold the values as
                        // saved.
                        auxAplink.TextOrigen = auxAplink.text;
                        auxAplink.Multilinea_Alto_Origen = auxAplink.Multilinea_Alto;
                        auxAplink.Multilinea_Ancho_Origen = auxAplink.Multilinea_Ancho;
                        // The eighth argument here is a literal true, which equals the
                        // OverSimpling just set. Multilinea is passed, but the multiline size
                        // arguments are 0 and 0, unlike the variable path.
                        canvas.AddItem(posicionLista, myBitmap, (float)(auxAplink.PositionX), (float)(auxAplink.PositionY), auxAplink.Alignment, auxAplink.Rotation.ToString(), (GenericCanvas.CanvasItem.FieldTypes)FieldType.TEXT_LITERAL, true, false, auxAplink.Multilinea, 0, 0);
                        deboRefrescar = true;
                        // The button state is updated for the new id, and formulas are refreshed
                        // after the change.
                        VerBotonesSegunObjeto(new long[] { posicionLista });
                        RefrescarFormulas();
                    }
                    // The form is disposed on both the save and cancel paths.
                    frmTextLiteralAplink.Dispose();
                    break;

                #endregion textliteralaplink

                #region textturnoaplink

                // The shift object is edited through the same form and rebuilt with the
                // TEXT_LITERAL field type, not a type of its own.
                case "textturnoaplink":
                    auxTextTurnoAplink = (TextTurnoAplink)objeto;

                    frmPropertiesBase frmTextTurnoAplink = new frmPropertiesBase(auxTextTurnoAplink, ctrl, null, false);
                    frmTextTurnoAplink.ShowDialog();
                    // Only a save leads to the replace steps; cancelling leaves everything as it
                    // was.
                    if (!frmTextTurnoAplink.salirSinGuardar)
                    {
                        canvas.RemoveItem(objId, true);
                        ctrl.deleteObjectToList(objId);
                        System.Drawing.Graphics g = this.CreateGraphics();
                        long posicionLista;
                        posicionLista = ctrl.addListObject(auxTextTurnoAplink, g, (ctrlPrincipal.FieldTypes)FieldType.TEXT_LITERAL, true);
                        Bitmap myBitmap = ctrl.getListObjectsBitmap(posicionLista, null);
                        g.Dispose();
                        // The canvas item is added with all flags false and no multiline size,
                        // like the laser literal.
                        canvas.AddItem(posicionLista, myBitmap, (float)(auxTextTurnoAplink.PositionX), (float)(auxTextTurnoAplink.PositionY), auxTextTurnoAplink.Alignment, auxTextTurnoAplink.Rotation.ToString(), (GenericCanvas.CanvasItem.FieldTypes)FieldType.TEXT_LITERAL, false, false, false, 0, 0);
                        deboRefrescar = true;
                        VerBotonesSegunObjeto(new long[] { posicionLista });
                        RefrescarFormulas();
                    }
                    break;

                    #endregion textturnoaplink
            }
            // The object tree is refreshed on every path, including cancel and an unmatched tag.
            refrescarArbolObjetos();
            Log.Debug("FIN: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            return deboRefrescar;
        }

        #endregion Propiedades Literal

        #region Propiedades Variables

        /// <summary>
        /// Opens the properties form for a variable text object and rebuilds it on save, following
        /// the same tag, return and refresh rules as PropiedadesTextoLiteral. There are two tags
        /// here, one laser and one Aplink.
        /// </summary>
        public bool PropiedadesTextoVariable(String tipo, Object objeto, long objId)
        {
            Log.Debug("INI: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            bool deboRefrescar = false;
            TextVariableLaser aux;
            TextVariableAplink auxAplink;
            switch (tipo)
            {
                #region textvariablelaser

                // The laser variable path replaces the item with the TEXT_VARIABLE field type and
                // does not touch the buttons or formulas.
                case "textvariablelaser": //desde Canvas

                    //Cargar el objeto seleccionado
                    aux = (TextVariableLaser)objeto;

                    //Cargar el formulario de propiedades base
                    frmPropertiesBase frmTextVariable = new frmPropertiesBase(aux, ctrl, null, false);

                    frmTextVariable.ShowDialog();
                    if (frmTextVariable.salirSinGuardar)
                    {
                        // Si se sale del form sin guardar no hago nada
                    }
                    else
                    {
                        canvas.RemoveItem(objId, true);
                        ctrl.deleteObjectToList(objId);
                        System.Drawing.Graphics g = this.CreateGraphics();
                        // The new list position becomes the canvas id for the rebuilt variable
                        // item.
                        long posicionLista = ctrl.addListObject(aux, g, (ctrlPrincipal.FieldTypes)FieldType.TEXT_VARIABLE, true);
                        Bitmap myBitmap = ctrl.getListObjectsBitmap(posicionLista, null);
                        canvas.AddItem(posicionLista, myBitmap, (float)(aux.PositionX), (float)(aux.PositionY), aux.Alignment, aux.Rotation.ToString(), (GenericCanvas.CanvasItem.FieldTypes)FieldType.TEXT_VARIABLE, false, false, false, 0, 0);
                        deboRefrescar = true;
                    }
                    break;

                #endregion textvariablelaser

                #region textvariableaplink

                // The Aplink variable path forces OverSimpling, rebuilds the item with its
                // multiline settings, then refreshes formulas and buttons.
                case "textvariableaplink":
                    auxAplink = (TextVariableAplink)objeto;

                    frmPropertiesBase frmTextVariableAplink = new frmPropertiesBase(auxAplink, ctrl, null, false);
                    frmTextVariableAplink.ShowDialog();
                    if (!frmTextVariableAplink.salirSinGuardar)
                    {
                        canvas.RemoveItem(objId, true);
                        ctrl.deleteObjectToList(objId);
                        System.Drawing.Graphics g = this.CreateGraphics();
                        // Set before addListObject so that the stored object and the canvas flag
                        // below both carry true.
                        auxAplink.OverSimpling = true;
                        long posicionLista;
                        posicionLista = ctrl.addListObject(auxAplink, g, (ctrlPrincipal.FieldTypes)FieldType.TEXT_VARIABLE, true);
                        Bitmap myBitmap = ctrl.getListObjectsBitmap(posicionLista, null);
                        g.Dispose();
                        // Unlike the literal and counter paths, this call passes Multilinea
                        // together with Multilinea_Ancho and Multilinea_Alto, so the canvas item
                        // keeps the saved multiline size.
                        canvas.AddItem(posicionLista, myBitmap, (float)(auxAplink.PositionX), (float)(auxAplink.PositionY), auxAplink.Alignment,
                                       auxAplink.Rotation.ToString(), (GenericCanvas.CanvasItem.FieldTypes)FieldType.TEXT_VARIABLE, auxAplink.OverSimpling, false, auxAplink.Multilinea, auxAplink.Multilinea_Ancho, auxAplink.Multilinea_Alto);
                        RefrescarFormulas();
                        deboRefrescar = true;
                        VerBotonesSegunObjeto(new long[] { posicionLista });
                    }
                    // The form is disposed whether or not the user saved.
                    frmTextVariableAplink.Dispose();

                    break;

                    #endregion textvariableaplink
            }
            refrescarArbolObjetos();
            Log.Debug("FIN: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            return deboRefrescar;
        }

        #endregion Propiedades Variables

        #region Propiedades Counter

        /// <summary>
        /// Opens the properties form for a counter object and rebuilds it on save. It uses the same
        /// tag matching, replace order and return value as the other Propiedades methods, with the
        /// TEXT_COUNTER field type.
        /// </summary>
        public bool PropiedadesTextoCounter(String tipo, Object objeto, long objId)
        {
            Log.Debug("INI: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            bool deboRefrescar = false;
            TextCounterLaser aux;
            TextCounterAplink auxAplink;
            switch (tipo)
            {
                #region textcounterlaser

                // The laser counter path rebuilds the item with all canvas flags false and leaves
                // the buttons and formulas alone.
                case "textcounterlaser": //Desde Canvas

                    //Cargar el objeto seleccionado
                    aux = (TextCounterLaser)objeto;

                    //Cargar el formulario de propiedades base
                    frmPropertiesBase frmTextCounter = new frmPropertiesBase(aux, ctrl, null, false);

                    frmTextCounter.ShowDialog();
                    if (frmTextCounter.salirSinGuardar)
                    {
                        // Si se sale del form sin guardar no hago nada
                    }
                    else
                    {
                        canvas.RemoveItem(objId, true);
                        ctrl.deleteObjectToList(objId);
                        System.Drawing.Graphics g = this.CreateGraphics();
                        // The new list position replaces objId as the item's id on the canvas.
                        long posicionLista = ctrl.addListObject(aux, g, (ctrlPrincipal.FieldTypes)FieldType.TEXT_COUNTER, true);
                        Bitmap myBitmap = ctrl.getListObjectsBitmap(posicionLista, null);
                        canvas.AddItem(posicionLista, myBitmap, (float)(aux.PositionX), (float)(aux.PositionY), aux.Alignment, aux.Rotation.ToString(), (GenericCanvas.CanvasItem.FieldTypes)FieldType.TEXT_COUNTER, false, false, false, 0, 0);
                        deboRefrescar = true;
                    }
                    break;

                #endregion textcounterlaser

                #region textcounteraplink

                // The Aplink counter path forces OverSimpling to true before the object is
                // re-added.
                case "textcounteraplink":
                    auxAplink = (TextCounterAplink)objeto;

                    frmPropertiesBase frmTextCounterAplink = new frmPropertiesBase(auxAplink, ctrl, null, false);
                    frmTextCounterAplink.ShowDialog();
                    if (!frmTextCounterAplink.salirSinGuardar)
                    {
                        canvas.RemoveItem(objId, true);
                        ctrl.deleteObjectToList(objId);
                        System.Drawing.Graphics g = this.CreateGraphics();
                        auxAplink.OverSimpling = true;
                        long posicionLista;
                        posicionLista = ctrl.addListObject(auxAplink, g, (ctrlPrincipal.FieldTypes)FieldType.TEXT_COUNTER, true);
                        Bitmap myBitmap = ctrl.getListObjectsBitmap(posicionLista, null);
                        g.Dispose();
                        // Only OverSimpling is passed through. Multiline is fixed to false and the
                        // size to 0 and 0, whatever the counter holds.
                        canvas.AddItem(posicionLista, myBitmap, (float)(auxAplink.PositionX), (float)(auxAplink.PositionY), auxAplink.Alignment, auxAplink.Rotation.ToString(), (GenericCanvas.CanvasItem.FieldTypes)FieldType.TEXT_COUNTER, auxAplink.OverSimpling, false, false, 0, 0);
                        deboRefrescar = true;
                        // The buttons are updated for the new id before the formulas are
                        // refreshed.
                        VerBotonesSegunObjeto(new long[] { posicionLista });
                        RefrescarFormulas();
                    }
                    break;

                    #endregion textcounteraplink
            }
            refrescarArbolObjetos();
            Log.Debug("FIN: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            return deboRefrescar;
        }

        #endregion Propiedades Counter

        #region Propiedades DateTime

        /// <summary>
        /// Opens the properties form for a date and time object and rebuilds it on save. The Aplink
        /// path can also refresh the data source tree.
        /// </summary>
        public bool PropiedadesTextoDateTime(String tipo, Object objeto, long objId)
        {
            Log.Debug("INI: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            bool deboRefrescar = false;
            TextDateTimeAplink aux;
            TextDateTimeLaser auxLaser;
            switch (tipo)
            {
                #region textdatetimeaplink

                // The Aplink date and time path forces OverSimpling and re-adds the item with the
                // TEXT_DATETIME field type.
                case "textdatetimeaplink":
                    aux = (TextDateTimeAplink)objeto;

                    frmPropertiesBase frmTextDateTimeAplink = new frmPropertiesBase(aux, ctrl, null, false);
                    frmTextDateTimeAplink.ShowDialog();
                    if (!frmTextDateTimeAplink.salirSinGuardar)
                    {
                        canvas.RemoveItem(objId, true);
                        ctrl.deleteObjectToList(objId);
                        System.Drawing.Graphics g = this.CreateGraphics();
                        aux.OverSimpling = true;
                        long posicionLista;
                        posicionLista = ctrl.addListObject(aux, g, (ctrlPrincipal.FieldTypes)FieldType.TEXT_DATETIME, true);
                        Bitmap myBitmap = ctrl.getListObjectsBitmap(posicionLista, null);
                        g.Dispose();
                        // Multiline is passed as false with a size of 0 and 0, as on the counter
                        // path.
                        canvas.AddItem(posicionLista, myBitmap, (float)(aux.PositionX), (float)(aux.PositionY), aux.Alignment, aux.Rotation.ToString(), (GenericCanvas.CanvasItem.FieldTypes)FieldType.TEXT_DATETIME, aux.OverSimpling, false, false, 0, 0);
                        deboRefrescar = true;
                        VerBotonesSegunObjeto(new long[] { posicionLista });
                        RefrescarFormulas();
                        // When the object draws from an external data source, the data source tree
                        // is refreshed by calling its click handler directly. The handler receives
                        // null for both its sender and its event args, so it must not rely on
                        // either.
                        if (aux.EsDeExternalDatasource)
                            picRefrescarArbolDelDataSources_Click(null, null);
                    }

                    break;

                #endregion textdatetimeaplink

                #region textdatetimelaser

                // The laser date and time path refreshes formulas after the rebuild, which the
                // other laser paths do not do.
                case "textdatetimelaser":

                    auxLaser = (TextDateTimeLaser)objeto;

                    frmPropertiesBase frmTextDateTimeLaser = new frmPropertiesBase(auxLaser, ctrl, null, false);
                    frmTextDateTimeLaser.ShowDialog();
                    if (frmTextDateTimeLaser.salirSinGuardar)
                    {
                        // Si se sale del form sin guardar no hago nada
                    }
                    else
                    {
                        canvas.RemoveItem(objId, true);
                        ctrl.deleteObjectToList(objId);
                        System.Drawing.Graphics g = this.CreateGraphics();
                        // The new list position becomes the canvas id, and the field type cast
                        // follows the same numbering rule as above.
                        long posicionLista = ctrl.addListObject(auxLaser, g, (ctrlPrincipal.FieldTypes)FieldType.TEXT_DATETIME, true);
                        Bitmap myBitmap = ctrl.getListObjectsBitmap(posicionLista, null);
                        canvas.AddItem(posicionLista, myBitmap, (float)(auxLaser.PositionX), (float)(auxLaser.PositionY), auxLaser.Alignment, auxLaser.Rotation.ToString(), (GenericCanvas.CanvasItem.FieldTypes)FieldType.TEXT_DATETIME, false, false, false, 0, 0);
                        RefrescarFormulas();
                        deboRefrescar = true;
                    }
                    break;

                    #endregion textdatetimelaser
            }
            // As in the other Propiedades methods, the object tree is refreshed whether or not
            // anything changed.
            refrescarArbolObjetos();
            Log.Debug("FIN: " +
                      System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                      System.Reflection.MethodBase.GetCurrentMethod().Name);
            // True only when one of the two tags matched and the user saved.
            return deboRefrescar;
        }

        #endregion Propiedades DateTime

        #endregion Propiedades de Textos
    }
}
