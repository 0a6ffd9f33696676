/*
 * Places new Aplink text fields of three kinds (a named variable, a counter and a date/time) on
 * the main form's canvas. Each method picks a start point, converts it by the canvas zoom and
 * gives the object a unique name. It may then ask for more input in dialogs and fills the object's
 * properties either through the properties form or from the saved configuration. It then registers
 * the object with ctrl, draws its bitmap on the canvas, selects it and flags the canvas as
 * changed. Every path shares the form fields configuracion, canvas, ctrl, verPropiedadesAlCrear
 * and bolTeCanvis, and the id returned by ctrl.addListObject is needed before the bitmap can be
 * fetched or the canvas item added.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsObjects;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties;
using BRIRITOR.Editor.Interface.Desktop.Keyboards;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {

        /// <summary>
        /// Gestiona la variable aplink
        /// </summary>
        /// <param name="objeto">objeto abstracto</param>
        private void EnviarAPropiedadesVaribaleAplink(TextVariableAplink objeto)
        {
            // Builds a variable field in this order: position, name, a keyboard prompt for the
            // name, a keyboard prompt for the value, then either the properties form or the saved
            // defaults, and finally placement on the canvas. Cancelling either keyboard or the
            // properties form leaves the object off the canvas, but the font combo and the object
            // tree are still refreshed at the end.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // Fallback point used when relocation is off and the object carries no usable position
            // of its own.
            Single fPosX = 5;
            Single fPosY = 5;
            // When object relocation is enabled, the canvas supplies a free point so the new field
            // does not land on an existing one.
            if (configuracion.getRecolocacionObjetos(""))
            {
                Point p = canvas.puntoLibreEnCanvas();
                fPosX = p.X;
                fPosY = p.Y;
            }

            // A stored position is used only when both coordinates are strictly positive, so an
            // object at X=0 or Y=0 falls back to the free point or to 5,5.
            if (objeto.PositionX > 0 && objeto.PositionY > 0)
            {
                fPosX = Convert.ToSingle(objeto.PositionX);
                fPosY = Convert.ToSingle(objeto.PositionY);
            }

            // ZoomPct is a percentage, so the factor is a ratio: for example, 200 gives 2.0 and 50
            // gives 0.5.
            double zoom = Convert.ToDouble(canvas.ZoomPct) / Convert.ToDouble(100);

            // Dividing by the zoom factor turns screen coordinates into unzoomed canvas
            // coordinates, rounded to whole units: at 200 %, a point of 101 becomes 50.5, which
            // rounds to 50. A ZoomPct of 0 would make the division infinite, and Convert.ToInt32
            // would throw an OverflowException.
            fPosX = Convert.ToInt32((float)fPosX / zoom);
            fPosY = Convert.ToInt32((float)fPosY / zoom);

            // These converted values are stored on the object and are also the ones passed to
            // canvas.AddItem further down.
            objeto.PositionX = fPosX;
            objeto.PositionY = fPosY;
            // Default anchor. In the saved-defaults branch, a non-empty saved anchorage replaces
            // it.
            objeto.Alignment = "1";

            //El número de count será en orden global de todos los elementos, no el tipo individual
            if (objeto.Name == null || objeto.Name == string.Empty)
            {
                // The default name is the prefix plus the number of existing objects of this exact
                // runtime type: with three such objects, the name becomes "Var3".
                int total = ctrl.contarPorTiposDeObjetos(objeto.GetType());
                objeto.Name = "Var" + total;
                // If that name is already taken, the search restarts from "Var0" and takes the
                // first free number. With Var0 and Var3 in use, for example, the result is "Var1".
                if (ctrl.ExisteNombreDeObjeto(objeto.Name))
                {
                    int iDefVar = 0;
                    for (; ctrl.ExisteNombreDeObjeto("Var" + iDefVar); iDefVar++) ;
                    objeto.Name = "Var" + iDefVar;
                }
                // NombreVariable is kept equal to Name, both here and after the keyboard prompt.
                objeto.NombreVariable = objeto.Name;
            }
            //Pedimos el nombre de la variable Aplink
            char[] delimiterCharsEspacio = { ' ', '\0' };
            // The keyboard opens with the current name as its initial text. The delimiter array is
            // handed to the keyboard unchanged.
            frmKeyboard frmNombreAplink = new frmKeyboard(ctrl, ctrl.Traductor("Frm_Main_Name_variable"), objeto.Name, true, delimiterCharsEspacio, 0);
            frmNombreAplink.ShowInTaskbar = false;
            // When a name is already present, the keyboard is not shown. It is marked as accepted
            // and its valor is set to that name, so the branch below runs as if the user had
            // confirmed it.
            if (objeto.Name == null || objeto.Name == string.Empty)
            {
                frmNombreAplink.ShowDialog();
            }
            else
            {
                frmNombreAplink.SalirYGuardar = true;
                frmNombreAplink.valor = objeto.Name;
            }

            // If the name keyboard was not accepted, no value prompt or canvas item follows.
            if (frmNombreAplink.SalirYGuardar)
            {
                // Name and NombreVariable both take the keyboard's result, so any edit made in the
                // prompt replaces the generated default.
                objeto.NombreVariable = frmNombreAplink.getValue(); 
                objeto.Name = frmNombreAplink.getValue();

                char[] delimiterCharsComillas = { '"', '\0' };
                // The value keyboard starts with an empty string and gets its own delimiter array.
                frmKeyboard frmAplinkValue = new frmKeyboard(ctrl, ctrl.Traductor("Frm_Main_value"), string.Empty, true, delimiterCharsComillas, 0);
                frmAplinkValue.ShowInTaskbar = false;
                // The value prompt is shown only when the object has no text yet. Otherwise the
                // existing text is preset as an accepted value.
                if (objeto.text == null || objeto.text == string.Empty)
                {
                    frmAplinkValue.ShowDialog();
                }
                else
                {
                    frmAplinkValue.SalirYGuardar = true;
                    frmAplinkValue.valor = objeto.text;
                }

                if (frmAplinkValue.SalirYGuardar)
                {
                    objeto.text = frmAplinkValue.getValue();
                    // The multiline flag comes from the keyboard and is later passed to
                    // canvas.AddItem together with the object's multiline width and height.
                    objeto.Multilinea = frmAplinkValue.getMultilinea();
                    // With verPropiedadesAlCrear set, the user edits the object in the properties
                    // form. Otherwise, the saved configuration supplies its properties.
                    if (verPropiedadesAlCrear)
                    {
                        // This is the only call in this file that passes strIdioma to the
                        // properties form. The counter and date paths pass null.
                        frmPropertiesBase frmProperties = new frmPropertiesBase(objeto, ctrl, strIdioma, false);
                        frmProperties.ShowDialog();
                        // The object is added only if the properties form was not closed without
                        // saving.
                        if (frmProperties.salirSinGuardar == false)
                        {
                            Graphics e = CreateGraphics();

                            objeto.OverSimpling = true;
                            // addListObject returns the id that getListObjectsBitmap and the
                            // canvas both key on, so it must run first.
                            long iItemId = ctrl.addListObject(objeto, e, ctrlPrincipal.FieldTypes.VariableText, objeto.OverSimpling);
                            Bitmap bmObjeto = ctrl.getListObjectsBitmap(iItemId);

                            // The canvas item is placed at the unzoomed position computed above,
                            // with the object's anchor and its rotation as text.
                            canvas.AddItem(iItemId, bmObjeto, fPosX, fPosY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.VariableText, objeto.OverSimpling, false, objeto.Multilinea, objeto.Multilinea_Ancho, objeto.Multilinea_Alto);
                            // Clearing the selection before selecting the new id leaves the new
                            // field as the only selected item, and the button bar is then updated
                            // for that selection.
                            canvas.UnselectAllItems();

                            //Seleccionamos el objeto
                            canvas.SelectItem(iItemId);
                            VerBotonesSegunObjeto(canvas.SelectedObjects);
                            // The form flag and the canvas flag are both set to mark that the
                            // canvas has changed.
                            bolTeCanvis = true;
                            canvas.bolTeCanvis = true;
                        }
                    }
                    else
                    {
                        // Saved-defaults branch: height factor 1 and width 100, then size, font
                        // and style taken from the configuration.
                        objeto.tamanoAltura = 1;
                        objeto.tamanoAnchura = 100;
                        objeto.tamano = Convert.ToInt32(configuracion.getSizeFuenteGuardada());
                        objeto.inverso = "No";

                        objeto.tamano = Convert.ToInt32(configuracion.getSizeFuenteGuardada());
                        objeto.fuente = configuracion.getFuenteGuardada();

                        // The machine is identified here by comparing its name text with "TJX".
                        if (ctrl.machine.PMAQUINA.NAME.ToString().Equals("TJX"))
                        {
                            //Forzamos a que no pueda poner negrita ni subrayado
                            objeto.negrita = "No";
                            objeto.subrayado = "No";
                            objeto.cursiva = "No";

                            // If the saved font is not accepted for this machine, it is replaced
                            // with Consolas.
                            if (ctrl.FuenteAceptadaParaElTij(objeto.fuente, objeto, false) == false)
                            {
                                objeto.fuente = "Consolas";
                            }
                        }
                        else
                        {
                            // On other machines, bold, underline and italic follow the saved
                            // settings.
                            objeto.negrita = configuracion.getNegritaGuardada();
                            objeto.subrayado = configuracion.getSubrrallatGuardada();
                            objeto.cursiva = configuracion.getCursivaGuardada();
                        }

                        // An empty saved printable value means "Yes".
                        if (configuracion.getPrintableGuardada() != string.Empty)
                        {
                            objeto.Printable = configuracion.getPrintableGuardada();
                        }
                        else
                        {
                            objeto.Printable = "Yes";
                        }

                        // Only the names Black, Red, Green and Blue map to colors. Any other text,
                        // or an empty value, gives black.
                        if (configuracion.getColorGuardada() != string.Empty)
                        {
                            switch (configuracion.getColorGuardada())
                            {
                                case "Black":
                                    objeto.Color = System.Drawing.Color.Black;
                                    break;
                                case "Red":
                                    objeto.Color = System.Drawing.Color.Red;
                                    break;
                                case "Green":
                                    objeto.Color = System.Drawing.Color.Green;
                                    break;
                                case "Blue":
                                    objeto.Color = System.Drawing.Color.Blue;
                                    break;
                                default:
                                    objeto.Color = System.Drawing.Color.Black;
                                    break;
                            }
                        }
                        else
                        {
                            objeto.Color = System.Drawing.Color.Black;
                        }

                        // Only "0", "90", "180" and "270" are recognised. Any other saved value
                        // leaves Rotation as it was.
                        if (configuracion.getRotacionGuardada() != string.Empty)
                        {
                            switch (configuracion.getRotacionGuardada())
                            {
                                case "0":
                                    objeto.Rotation = RotationAngle.Rotate_0;
                                    break;
                                case "90":
                                    objeto.Rotation = RotationAngle.Rotate_90;
                                    break;
                                case "180":
                                    objeto.Rotation = RotationAngle.Rotate_180;
                                    break;
                                case "270":
                                    objeto.Rotation = RotationAngle.Rotate_270;
                                    break;
                            }
                        }

                        // A non-empty saved anchorage replaces the "1" set earlier, and this value
                        // is the one passed to the canvas.
                        if (configuracion.getAnchorageGuardada() != String.Empty)
                        {
                            objeto.Alignment = configuracion.getAnchorageGuardada();
                        }

                        // The object's color is set by head afterwards, so any color that call
                        // assigns replaces the saved one chosen above.
                        Graphics e = CreateGraphics();
                        //Vamos a poner el objeto de color según su cabezal
                        setColorObjetoSegunCabezal(objeto);

                        objeto.OverSimpling = true;
                        // OverSimpling was just set to true, so passing the literal true here
                        // matches the property.
                        long iItemId = ctrl.addListObject(objeto, e, ctrlPrincipal.FieldTypes.VariableText, true);
                        Bitmap bmObjeto = ctrl.getListObjectsBitmap(iItemId);
                        canvas.AddItem(iItemId, bmObjeto, fPosX, fPosY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.VariableText, objeto.OverSimpling, false, objeto.Multilinea, objeto.Multilinea_Ancho, objeto.Multilinea_Alto);
                        canvas.UnselectAllItems();

                        //Seleccionamos el objeto
                        canvas.SelectItem(iItemId);
                        VerBotonesSegunObjeto(canvas.SelectedObjects);
                        bolTeCanvis = true;
                        canvas.bolTeCanvis = true;
                    }
                }
            }
            // This runs on every path, including cancelled prompts, so the font combo reflects the
            // object's font and size even when nothing was added.
            seleccionarFuenteDelCombo(objeto.fuente, objeto.tamano);
            refrescarArbolObjetos();

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Gestiona el contador del aplink
        /// </summary>
        /// <param name="objeto">objeto abstracto</param>
        private void EnviarAPropiedadesCounterAplink(TextCounterAplink objeto)
        {
            // Builds a counter field. Unlike the variable path, it asks for no name or value: it
            // goes straight to the properties form, or to the saved defaults with fixed counting
            // rules.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Single fPosX = 5;
            Single fPosY = 5;
            if (configuracion.getRecolocacionObjetos(""))
            {
                Point p = canvas.puntoLibreEnCanvas();
                fPosX = p.X;
                fPosY = p.Y;
            }

            // The same rule applies as for variables: a stored position counts only when both
            // coordinates are above zero.
            if (objeto.PositionX > 0 && objeto.PositionY > 0)
            {
                fPosX = Convert.ToSingle(objeto.PositionX);
                fPosY = Convert.ToSingle(objeto.PositionY);
            }
            
            // The type count is taken on every call but is used only when the name is empty: with
            // two counters, the name becomes "Count2".
            int total = ctrl.contarPorTiposDeObjetos(objeto.GetType());
            if (objeto.Name == null || objeto.Name == string.Empty)
            {
                objeto.Name = "Count" + total;
            }
 

            // Same zoom conversion as the variable path: at a ZoomPct of 50, a point of 40 becomes
            // 80.
            double zoom = Convert.ToDouble(canvas.ZoomPct) / Convert.ToDouble(100);

            fPosX = Convert.ToInt32((float)fPosX / zoom);
            fPosY = Convert.ToInt32((float)fPosY / zoom);

            objeto.PositionX = fPosX;
            objeto.PositionY = fPosY;
            objeto.Alignment = "1";

            // Here the uniqueness check also covers a name the caller supplied. A taken name is
            // replaced by the first free "CountN", counting from 0.
            if (ctrl.ExisteNombreDeObjeto(objeto.Name))
            {
                int iDefCount = 0;
                for (; ctrl.ExisteNombreDeObjeto("Count" + iDefCount); iDefCount++) ;
                objeto.Name = "Count" + iDefCount;
            }
            objeto.NombreVariable = objeto.Name;

            // When the properties form is used, none of the saved defaults or forced counter
            // settings below are applied.
            if (verPropiedadesAlCrear)
            {
                // Passes null as the language argument, unlike the variable path.
                frmPropertiesBase frmProperties = new frmPropertiesBase(objeto, ctrl, null, false);
                frmProperties.ShowDialog();
                if (frmProperties.salirSinGuardar == false)
                {
                    Graphics e = CreateGraphics();

                    objeto.OverSimpling = true;
                    // Registered as a Counter field type in ctrl, and as the matching canvas type
                    // below.
                    long iItemId = ctrl.addListObject(objeto, e, ctrlPrincipal.FieldTypes.Counter, true);
                    Bitmap bmObjeto = ctrl.getListObjectsBitmap(iItemId);

                    // Counters are added without multiline, with zero width and height.
                    canvas.AddItem(iItemId, bmObjeto, fPosX, fPosY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Counter, objeto.OverSimpling, false, false, 0, 0);
                    canvas.UnselectAllItems();

                    //Seleccionamos el objeto
                    canvas.SelectItem(iItemId);
                    VerBotonesSegunObjeto(canvas.SelectedObjects);
                    bolTeCanvis = true;
                    canvas.bolTeCanvis = true;
                }
            }
            else
            {
                // Saved-defaults branch for counters: fixed height and width factors, then size
                // from the configuration.
                objeto.tamanoAltura = 1;
                objeto.tamanoAnchura = 100;
                objeto.tamano = Convert.ToInt32(configuracion.getSizeFuenteGuardada());
                objeto.inverso = "No";

                objeto.tamano = Convert.ToInt32(configuracion.getSizeFuenteGuardada());

                // Here the machine is tested through PRINTER_TYPE rather than through its name
                // text. On TJX, the object's current font is checked and kept if accepted,
                // otherwise it becomes Consolas; the saved font is not applied.
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                {
                    if (ctrl.FuenteAceptadaParaElTij(objeto.fuente, objeto, false) == false)
                    {
                        objeto.fuente = "Consolas";
                    }
                }
                else
                {
                    // On other machines, the saved font is always applied.
                    objeto.fuente = configuracion.getFuenteGuardada();
                }

                // Unlike the variable and date paths, bold, underline and italic come from the
                // saved settings on every machine type.
                objeto.negrita = configuracion.getNegritaGuardada();
                objeto.subrayado = configuracion.getSubrrallatGuardada();
                objeto.cursiva = configuracion.getCursivaGuardada();

                // An empty saved printable value means "Yes".
                if (configuracion.getPrintableGuardada() != string.Empty)
                {
                    objeto.Printable = configuracion.getPrintableGuardada();
                }
                else
                {
                    objeto.Printable = "Yes";
                }

                // Black, Red, Green and Blue are mapped, and anything else gives black.
                if (configuracion.getColorGuardada() != string.Empty)
                {
                    switch (configuracion.getColorGuardada())
                    {
                        case "Black":
                            objeto.Color = System.Drawing.Color.Black;
                            break;
                        case "Red":
                            objeto.Color = System.Drawing.Color.Red;
                            break;
                        case "Green":
                            objeto.Color = System.Drawing.Color.Green;
                            break;
                        case "Blue":
                            objeto.Color = System.Drawing.Color.Blue;
                            break;
                        default:
                            objeto.Color = System.Drawing.Color.Black;
                            break;
                    }
                }
                else
                {
                    if (treeDatasourcesDragDrop == false)//Si el objeto viene del treeDatasources no se le pone el color, lo coge de las propiedades por defecto en este caso el verde
                    {
                        objeto.Color = System.Drawing.Color.Black;
                    }
                }

                // Unrecognised rotation text leaves the current rotation unchanged.
                if (configuracion.getRotacionGuardada() != string.Empty)
                {
                    switch (configuracion.getRotacionGuardada())
                    {
                        case "0":
                            objeto.Rotation = RotationAngle.Rotate_0;
                            break;
                        case "90":
                            objeto.Rotation = RotationAngle.Rotate_90;
                            break;
                        case "180":
                            objeto.Rotation = RotationAngle.Rotate_180;
                            break;
                        case "270":
                            objeto.Rotation = RotationAngle.Rotate_270;
                            break;
                    }
                }

                // A non-empty saved anchorage replaces the default "1".
                if (configuracion.getAnchorageGuardada() != String.Empty)
                {
                    objeto.Alignment = configuracion.getAnchorageGuardada();
                }

                //Forzamos que sea un contador creciente desde 1 a 9999 siempre avanzando de uno en uno
                objeto.CounterEndValue = 9999;
                objeto.CounterJump = 1;
                objeto.CounterStartValue = 1;
                // The current value is raised to at least the start value: 0 or -5 becomes 1,
                // while 37 stays 37.
                if (objeto.CounterValue < 1)
                {
                    objeto.CounterValue = 1;
                }

                // The displayed text is the counter value as a plain number, matching the minimum
                // of one digit set just below.
                objeto.text = objeto.CounterValue.ToString();
                objeto.CounterDirection = 1;
                objeto.CounterMinimumDigits = 1;


                // As in the other paths, the color set by head is applied after the saved color.
                Graphics e = CreateGraphics();
                //Colocamos el objeto del color del cabezal que corresponda
                setColorObjetoSegunCabezal(objeto);

                objeto.OverSimpling = true;
                // Like the first branch, this registers the object before fetching its bitmap,
                // because the bitmap is looked up by the returned id.
                long iItemId = ctrl.addListObject(objeto, e, ctrlPrincipal.FieldTypes.Counter, true);
                Bitmap bmObjeto = ctrl.getListObjectsBitmap(iItemId);
                canvas.AddItem(iItemId, bmObjeto, fPosX, fPosY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Counter, objeto.OverSimpling, false, false, 0, 0);
                canvas.UnselectAllItems();

                //Seleccionamos el objeto
                canvas.SelectItem(iItemId);
                VerBotonesSegunObjeto(canvas.SelectedObjects);
                bolTeCanvis = true;
                canvas.bolTeCanvis = true;
            }
            // Runs whether or not the counter was added, as in the variable path.
            seleccionarFuenteDelCombo(objeto.fuente, objeto.tamano);
            refrescarArbolObjetos();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Gestiona el data time del aplink
        /// </summary>
        /// <param name="objeto">objeto abstracto</param>
        private void EnviarAPropiedadesDateTimeAplink(TextDateTimeAplink objeto)
        {
            // Builds a date/time field: position, unique name, a date format dialog, then the
            // properties form or the saved defaults. Cancelling the format dialog skips both and
            // leaves only the object tree refreshed.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Single fPosX = 5;
            Single fPosY = 5;
            if (configuracion.getRecolocacionObjetos(""))
            {
                Point p = canvas.puntoLibreEnCanvas();
                fPosX = p.X;
                fPosY = p.Y;
            }

            // A stored position is used only when both coordinates are above zero.
            if (objeto.PositionX > 0 && objeto.PositionY > 0)
            {
                fPosX = Convert.ToSingle(objeto.PositionX);
                fPosY = Convert.ToSingle(objeto.PositionY);
            }

            // The default name is "Date" plus the count of objects of this type, for example
            // "Date0" when there are none.
            if (objeto.Name == null || objeto.Name == string.Empty)
            {
                int total = ctrl.contarPorTiposDeObjetos(objeto.GetType());
                objeto.Name = "Date" + total;
            }

            // Same zoom conversion as the other two methods: at a ZoomPct of 100, positions are
            // unchanged apart from rounding.
            double zoom = Convert.ToDouble(canvas.ZoomPct) / Convert.ToDouble(100);

            fPosX = Convert.ToInt32((float)fPosX / zoom);
            fPosY = Convert.ToInt32((float)fPosY / zoom);

            objeto.PositionX = fPosX;
            objeto.PositionY = fPosY;
            objeto.Alignment = "1";

            // Applies to caller-supplied names too: a taken name becomes the first free "DateN",
            // counting from 0.
            if (ctrl.ExisteNombreDeObjeto(objeto.Name))
            {
                int iDefDate = 0;
                for (; ctrl.ExisteNombreDeObjeto("Date" + iDefDate); iDefDate++) ;
                objeto.Name = "Date" + iDefDate;
            }
            objeto.NombreVariable = objeto.Name;

            //boolean que nos dice si hemos apretado el boton de cancel
            frmSeleccionFormatoFecha frmFormatoFecha = new frmSeleccionFormatoFecha(objeto, ctrl);
            // The format dialog opens only when no format is set yet. An existing format is
            // accepted without showing it.
            if (objeto.FormatoFecha == null)
            {
                frmFormatoFecha.ShowDialog();
            }
            else
            {
                frmFormatoFecha.SalirYGuardar = true;
            }

            // If the format dialog was not accepted, neither the properties form nor the defaults
            // run, and the font combo is not refreshed.
            if (frmFormatoFecha.SalirYGuardar)
            {
                if (verPropiedadesAlCrear)
                {
                    // Passes null as the language argument, as in the counter path.
                    frmPropertiesBase frmProperties = new frmPropertiesBase(objeto, ctrl, null, false);
                    frmProperties.ShowDialog();
                    if (frmProperties.salirSinGuardar == false)
                    {
                        Graphics e = CreateGraphics();

                        objeto.OverSimpling = true;
                        // Registered as a Datetime field type, both here and on the canvas.
                        long iItemId = ctrl.addListObject(objeto, e, ctrlPrincipal.FieldTypes.Datetime, true);
                        Bitmap bmObjeto = ctrl.getListObjectsBitmap(iItemId);

                        canvas.AddItem(iItemId, bmObjeto, fPosX, fPosY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Datetime, objeto.OverSimpling, false, false, 0, 0);
                        canvas.UnselectAllItems();

                        //Seleccionamos el objeto
                        canvas.SelectItem(iItemId);
                        VerBotonesSegunObjeto(canvas.SelectedObjects);
                        bolTeCanvis = true;
                        canvas.bolTeCanvis = true;
                    }
                }
                else
                {
                    // Saved-defaults branch for dates: fixed factors, then size and font from the
                    // configuration.
                    objeto.tamanoAltura = 1;
                    objeto.tamanoAnchura = 100;
                    objeto.tamano = Convert.ToInt32(configuracion.getSizeFuenteGuardada());
                    objeto.inverso = "No";

                    objeto.tamano = Convert.ToInt32(configuracion.getSizeFuenteGuardada());
                    objeto.fuente = configuracion.getFuenteGuardada();

                    // Both tests must pass before the font fallback applies: the machine name must
                    // equal "TJX" and PRINTER_TYPE must be TJX. The style flags are forced to "No"
                    // when the name test alone matches.
                    if (ctrl.machine.PMAQUINA.NAME.ToString().Equals("TJX"))
                    {
                        //Forzamos a que no pueda poner negrita ni subrayado
                        objeto.negrita = "No";
                        objeto.subrayado = "No";
                        objeto.cursiva = "No";

                        if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                        {
                            if (ctrl.FuenteAceptadaParaElTij(objeto.fuente, objeto, false) == false)
                            {
                                objeto.fuente = "Consolas";
                            }
                        }
                    }
                    else
                    {
                        // When the name test does not match, bold, underline and italic follow the
                        // saved settings.
                        objeto.negrita = configuracion.getNegritaGuardada();
                        objeto.subrayado = configuracion.getSubrrallatGuardada();
                        objeto.cursiva = configuracion.getCursivaGuardada();
                    }

                    // An empty saved printable value means "Yes".
                    if (configuracion.getPrintableGuardada() != string.Empty)
                    {
                        objeto.Printable = configuracion.getPrintableGuardada();
                    }
                    else
                    {
                        objeto.Printable = "Yes";
                    }

                    // Black, Red, Green and Blue are mapped, and anything else gives black.
                    if (configuracion.getColorGuardada() != string.Empty)
                    {
                        switch (configuracion.getColorGuardada())
                        {
                            case "Black":
                                objeto.Color = System.Drawing.Color.Black;
                                break;
                            case "Red":
                                objeto.Color = System.Drawing.Color.Red;
                                break;
                            case "Green":
                                objeto.Color = System.Drawing.Color.Green;
                                break;
                            case "Blue":
                                objeto.Color = System.Drawing.Color.Blue;
                                break;
                            default:
                                objeto.Color = System.Drawing.Color.Black;
                                break;
                        }
                    }
                    else
                    {
                        objeto.Color = System.Drawing.Color.Black;
                    }

                    // Unrecognised rotation text leaves Rotation unchanged.
                    if (configuracion.getRotacionGuardada() != string.Empty)
                    {
                        switch (configuracion.getRotacionGuardada())
                        {
                            case "0":
                                objeto.Rotation = RotationAngle.Rotate_0;
                                break;
                            case "90":
                                objeto.Rotation = RotationAngle.Rotate_90;
                                break;
                            case "180":
                                objeto.Rotation = RotationAngle.Rotate_180;
                                break;
                            case "270":
                                objeto.Rotation = RotationAngle.Rotate_270;
                                break;
                        }
                    }

                    // A non-empty saved anchorage replaces the default "1".
                    if (configuracion.getAnchorageGuardada() != String.Empty)
                    {
                        objeto.Alignment = configuracion.getAnchorageGuardada();
                    }

                    //Si es la opcion personalizada abrimos la ventana de (nuevo) objeto de formato fecha y hora personalizado
                    if (objeto.FormatoFecha.Equals(ctrl.Traductor("Frm_Prop_Bcode_Custom_Formula")))
                    {
                        // The format is compared with the translated text for the custom option,
                        // so the match depends on the current language. The object is added
                        // afterwards whatever the outcome of this form.
                        frmPropertiesBase frmProperties = new frmPropertiesBase(objeto, ctrl, null, false);
                        frmProperties.ShowDialog();
                    }

                    // Every field in this branch is set before the object is colored by head and
                    // registered.
                    Graphics e = CreateGraphics();
                    objeto.OverSimpling = true;

                    //Vamos a poner el objeto de color según su cabezal
                    setColorObjetoSegunCabezal(objeto);

                    // The returned id must exist before getListObjectsBitmap and canvas.AddItem
                    // can use it.
                    long iItemId = ctrl.addListObject(objeto, e, ctrlPrincipal.FieldTypes.Datetime, true);
                    Bitmap bmObjeto = ctrl.getListObjectsBitmap(iItemId);
                    canvas.AddItem(iItemId, bmObjeto, fPosX, fPosY, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Datetime, objeto.OverSimpling, false, false, 0, 0);
                    canvas.UnselectAllItems();

                    //Seleccionamos el objeto
                    canvas.SelectItem(iItemId);
                    VerBotonesSegunObjeto(canvas.SelectedObjects);
                    bolTeCanvis = true;
                    canvas.bolTeCanvis = true;
                }
                // Unlike the other two methods, the font combo is refreshed only when the format
                // was accepted.
                seleccionarFuenteDelCombo(objeto.fuente, objeto.tamano);
            }
            // The object tree is refreshed on every path, including a cancelled format dialog.
            refrescarArbolObjetos();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
    }
}
