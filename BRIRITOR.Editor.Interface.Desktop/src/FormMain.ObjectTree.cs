/*
 * Builds the object tree, a TreeView listing the open format's label objects under one group node
 * per kind of object. refrescarArbolObjetos chooses between the grouped build here and a sorted
 * build by reading the Tag of picOrdenarPorGrupos. The grouped build clears the tree and installs
 * a fresh image list. It then adds a root named after the format and the group nodes, and walks
 * the controller's object collection, colouring each leaf by whether the object is off the canvas
 * or not printable. Barcode objects also get their bitmap regenerated or fetched, and that bitmap
 * is written back into the matching canvas item. At the end it reselects the nodes for the canvas
 * selection, calls MirarVersiondongleYMultihead and redraws the canvas.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {
        #region "Metodo Privado"

        /// <summary>
        /// Entry point for rebuilding the tree. A null Tag counts as "on", so the grouped view is
        /// the default; any other Tag value, including one that is not a string, takes the sorted
        /// path. The grouped builder reads the collection itself. The sorted path fetches the list
        /// from ctrl, passes it through Ordernar and hands the result to the overload that takes a
        /// list.
        /// </summary>
        private void refrescarArbolObjetos()
        {
            // Trace line built by reflection from the declaring type and method name; the matching
            // FIN line at the end brackets the whole call in the debug log.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // The builders suspend the tree's layout again. WinForms counts SuspendLayout calls,
            // so layout only resumes once each call has been paired with a ResumeLayout, the last
            // of them being the one at the end of this method.
            treeObjects.SuspendLayout();

            // Ordenar por Grupos
            if (picOrdenarPorGrupos.Tag == null || picOrdenarPorGrupos.Tag.Equals("on") == true)
            {
                // Log marker 1 identifies the grouped path and marker 2 the sorted path.
                Log.Info("refrescarArbolObjetos 1");

                refrescarArbolObjetosTree();

            }
            else // ordenado
            {
                Log.Info("refrescarArbolObjetos 2");

                List<BaseObject> lstObjetos = ctrl.getColeccionDeObjetos().getObjectCollection();
                // The list returned by Ordernar is the one passed on, so the overload sees the
                // ordered result.
                lstObjetos = Ordernar(lstObjetos);

                refrescarArbolObjetosTree(lstObjetos);

            }

            treeObjects.ResumeLayout();

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }


        /// <summary>
        /// Grouped build. When strNombreFormato is null the nodes are left as they were, and the
        /// tree is only hidden and shown again. With a format name set, the tree is emptied and all
        /// nodes are rebuilt from the controller's collection. The canvas supplies the off-canvas
        /// flag, barcode bitmaps and the current selection.
        /// </summary>
        private void refrescarArbolObjetosTree()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // Form layout is suspended together with the tree's and resumed near the end, after
            // the tree has been rebuilt.
            this.SuspendLayout();

            // Suspende temporalmente cualquier actualizacion para evitar parpadeos
            treeObjects.SuspendLayout();
            treeObjects.Visible = false;

            if (strNombreFormato != null)
            {
                // Limpia la coleccion del arbol
                treeObjects.Nodes.Clear();

                // A new ImageList is built on each rebuild, and the position of each Add is the
                // ImageIndex used below: 0 is the plain icon, 1 the format root, 2 to 12 the group
                // icons, and 13 the image for the selected node. Slot 14 is added but not
                // referenced in this method.
                ImageList imgList = new ImageList();
                imgList.Images.Add(Properties.Resources.none);
                imgList.Images.Add(Properties.Resources.BRIRITOR);
                imgList.Images.Add(Properties.Resources.Sidebar_FixedText);
                imgList.Images.Add(Properties.Resources.Sidebar_VariableText);
                imgList.Images.Add(Properties.Resources.Sidebar_Counter);
                imgList.Images.Add(Properties.Resources.Sidebar_DateTime);
                imgList.Images.Add(Properties.Resources.Sidebar_Formaula);
                imgList.Images.Add(Properties.Resources.Sidebar_Barcode);
                imgList.Images.Add(Properties.Resources.Sidebar_Shape);
                imgList.Images.Add(Properties.Resources.Sidebar_Frame);
                imgList.Images.Add(Properties.Resources.Sidebar_Picture);
                imgList.Images.Add(Properties.Resources.Sidebar_TurnText);
                imgList.Images.Add(Properties.Resources.Sidebar_Cercle);
                imgList.Images.Add(Properties.Resources.baliza_inactiva);
                imgList.Images.Add(Properties.Resources.baliza_verda);
                // The old list is detached from the tree before it is disposed, so the tree never
                // holds a disposed ImageList and repeated refreshes do not keep old lists alive.
                ImageList oldImgList = treeObjects.ImageList;
                treeObjects.ImageList = imgList;
                if (oldImgList != null && oldImgList != imgList)
                {
                    oldImgList.Dispose();
                }

                string nombre = string.Empty;

                // Names longer than 20 characters are cut to their first 20 characters and get "
                // ..." appended. For example, a 26-character name shows as 20 characters plus the
                // suffix, 24 characters in all. Names of 20 characters or fewer are shown whole.
                if (strNombreFormato.Length > 20)
                {
                    nombre = strNombreFormato.Substring(0, 20);
                    nombre += " ...";
                }
                else
                {
                    nombre = strNombreFormato;
                }

                // Root node, parent of every group node; it is the starting node later passed to
                // SeleccionarNodos as treeObjects.Nodes[0].
                TreeNode tnFormato = treeObjects.Nodes.Add(nombre);
                tnFormato.ImageIndex = 1;

                // Group nodes get the string keys "0" to "9" and captions localized through
                // ctrl.Traductor. The order of these Add calls is the order the groups appear in
                // the tree.
                TreeNode tnTexto = tnFormato.Nodes.Add("0", ctrl.Traductor("Frm_Main_Text"));
                tnTexto.ImageIndex = 2;

                TreeNode tnVariable = tnFormato.Nodes.Add("1", ctrl.Traductor("Frm_Main_Variable_Menu"));
                tnVariable.ImageIndex = 3;

                TreeNode tnContador = tnFormato.Nodes.Add("2", ctrl.Traductor("Frm_Main_Counter_Menu"));
                tnContador.ImageIndex = 4;

                TreeNode tnDatetime = tnFormato.Nodes.Add("3", ctrl.Traductor("Frm_Main_Datetime_Menu"));
                tnDatetime.ImageIndex = 5;

                TreeNode tnFormula = tnFormato.Nodes.Add("4", ctrl.Traductor("Frm_Main_Formula_Menu"));
                tnFormula.ImageIndex = 6;

                TreeNode tnBarcode = tnFormato.Nodes.Add("5", ctrl.Traductor("Frm_Main_Barcode_Menu"));
                tnBarcode.ImageIndex = 7;

                TreeNode tnLine = tnFormato.Nodes.Add("6", ctrl.Traductor("Frm_Main_Line_Menu"));
                tnLine.ImageIndex = 8;

                TreeNode tnFrame = tnFormato.Nodes.Add("7", ctrl.Traductor("Frm_Main_Frame_Menu"));
                tnFrame.ImageIndex = 9;

                TreeNode tnPicture = tnFormato.Nodes.Add("8", ctrl.Traductor("Frm_Main_Image"));
                tnPicture.ImageIndex = 10;

                // The circle group uses icon 12 and the turn group icon 11, so the icon numbers do
                // not follow the order in which the groups are added.
                TreeNode tnCircle = tnFormato.Nodes.Add("9", ctrl.Traductor("Frm_Main_Cercle_Toolbar"));
                tnCircle.ImageIndex = 12;

                // On CALRALIO80MM this stays a detached node. No turn-text group is shown, the
                // loop skips turn objects with the same printer check, and setting its icon after
                // the loop has no visible effect.
                TreeNode tnTurnText = new TreeNode();

                // The turn-text group is attached only for printer types other than Externo. It is
                // added with key "9", the same key as the circle group.
                if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.Externo)
                {
                    tnTurnText = tnFormato.Nodes.Add("9", ctrl.Traductor("Frm_Main_Turn"));
                    tnTurnText.ImageIndex = 11;
                }

                // Image 13 is drawn on whichever node is selected; it is set again after the loop.
                treeObjects.SelectedImageIndex = 13;

                // Each object goes through three independent steps. The first is an else-if chain
                // for text, variable, counter and date-time, the second is a turn-text check, and
                // the third is an else-if chain for formula, barcode, line, frame, circle and
                // image. Within a chain the first matching test wins. An object that matches in
                // more than one step gets a node in each matching group, and one that matches
                // nothing gets no node.
                foreach (LabelObject obj in ctrl.getColeccionDeObjetos())
                {

                    // Reset for each object; every branch sets it before using it.
                    string strDisplayText = string.Empty;

                    // Text objects show their Name, or "Text" plus the id when Name is null, so an
                    // unnamed object with id 7 shows as "Text7".
                    if (obj.CanvasObject is iLiteralObject)
                    {
                        if (obj.CanvasObject.Name == null) strDisplayText = "Text" + obj.Id;
                        else strDisplayText = obj.CanvasObject.Name;

                        // Colour rule repeated in every branch. An object flagged by
                        // canvas.getOutOfCanvas is red, and its Printable value is not looked at.
                        // Otherwise the node starts dark blue and turns LightSlateGray when
                        // Printable is set and its upper-cased text is anything but "YES". So
                        // "yes" stays blue, "No" goes gray, and a null Printable stays blue.
                        if (canvas.getOutOfCanvas(obj.Id))
                        {
                            TreeNode node = tnTexto.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.Red;
                            // The node's Tag holds the object id, tying the tree node to its label
                            // object.
                            node.Tag = obj.Id;
                        }
                        else
                        {
                            TreeNode node = tnTexto.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.DarkBlue;
                            node.Tag = obj.Id;

                            if (obj.CanvasObject.Printable != null)
                            {
                                if (obj.CanvasObject.Printable.ToString().ToUpper() != "YES")
                                {
                                    node.ForeColor = Color.LightSlateGray;
                                }
                            }
                        }
                    }
                    else if (obj.CanvasObject is TextVariableAplink)
                    {
                        // Variable objects are read through iVariableObject. A null NombreVariable
                        // becomes an empty caption instead of a generated name.
                        strDisplayText = ((iVariableObject)obj.CanvasObject).NombreVariable;
                        if (strDisplayText == null)
                        {
                            strDisplayText = string.Empty;
                        }
                        if (canvas.getOutOfCanvas(obj.Id))
                        {
                            TreeNode node = tnVariable.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.Red;
                            node.Tag = obj.Id;
                        }
                        else
                        {
                            TreeNode node = tnVariable.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.DarkBlue;
                            node.Tag = obj.Id;

                            if (obj.CanvasObject.Printable != null)
                            {
                                if (obj.CanvasObject.Printable.ToString().ToUpper() != "YES")
                                {
                                    node.ForeColor = Color.LightSlateGray;
                                }
                            }
                        }
                    }
                    else if (obj.CanvasObject is iCounterObject)
                    {
                        // Counter nodes follow the same rule: a null NombreVariable gives an empty
                        // caption.
                        strDisplayText = ((iCounterObject)obj.CanvasObject).NombreVariable;
                        if (strDisplayText == null)
                        {
                            strDisplayText = string.Empty;
                        }
                        if (canvas.getOutOfCanvas(obj.Id))
                        {
                            TreeNode node = tnContador.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.Red;
                            node.Tag = obj.Id;
                        }
                        else
                        {
                            TreeNode node = tnContador.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.DarkBlue;
                            node.Tag = obj.Id;

                            if (obj.CanvasObject.Printable != null)
                            {
                                if (obj.CanvasObject.Printable.ToString().ToUpper() != "YES")
                                {
                                    node.ForeColor = Color.LightSlateGray;
                                }
                            }
                        }
                    }
                    else if (obj.CanvasObject is iDateTimeObject)
                    {
                        // Date-time nodes also turn a null NombreVariable into an empty caption.
                        strDisplayText = ((iDateTimeObject)obj.CanvasObject).NombreVariable;
                        if (strDisplayText == null)
                        {
                            strDisplayText = string.Empty;
                        }
                        if (canvas.getOutOfCanvas(obj.Id))
                        {
                            TreeNode node = tnDatetime.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.Red;
                            node.Tag = obj.Id;
                        }
                        else
                        {
                            TreeNode node = tnDatetime.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.DarkBlue;
                            node.Tag = obj.Id;

                            if (obj.CanvasObject.Printable != null)
                            {
                                if (obj.CanvasObject.Printable.ToString().ToUpper() != "YES")
                                {
                                    node.ForeColor = Color.LightSlateGray;
                                }
                            }
                        }
                    }

                    // Turn objects are listed only under the same printer-type condition that
                    // attached tnTurnText. Unnamed turn objects show "Turn" plus the id.
                    if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.Externo)
                    {
                        if (obj.CanvasObject is TextTurnoAplink)
                        {

                            if (obj.CanvasObject.Name == null)
                            {
                                strDisplayText = "Turn" + obj.Id;
                            }
                            else
                            {
                                strDisplayText = obj.CanvasObject.Name;
                            }

                            if (canvas.getOutOfCanvas(obj.Id))
                            {
                                TreeNode node = tnTurnText.Nodes.Add(strDisplayText.ToString());
                                node.ForeColor = Color.Red;
                                node.Tag = obj.Id;
                            }
                            else
                            {
                                TreeNode node = tnTurnText.Nodes.Add(strDisplayText.ToString());
                                node.ForeColor = Color.DarkBlue;
                                node.Tag = obj.Id;

                                if (obj.CanvasObject.Printable != null)
                                {
                                    if (obj.CanvasObject.Printable.ToString().ToUpper() != "YES")
                                    {
                                        node.ForeColor = Color.LightSlateGray;
                                    }
                                }
                            }
                        }
                    }

                    if (obj.CanvasObject is TextFormulaAplink)
                    {
                        // Formula nodes use FormulaName, and a null name becomes an empty caption.
                        strDisplayText = ((TextFormulaAplink)obj.CanvasObject).FormulaName;
                        if (strDisplayText == null)
                        {
                            strDisplayText = string.Empty;
                        }
                        if (canvas.getOutOfCanvas(obj.Id))
                        {
                            TreeNode node = tnFormula.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.Red;
                            node.Tag = obj.Id;
                        }
                        else
                        {
                            TreeNode node = tnFormula.Nodes.Add(strDisplayText.ToString());
                            node.Tag = obj.Id;
                            node.ForeColor = Color.DarkBlue;

                            if (obj.CanvasObject.Printable != null)
                            {
                                if (obj.CanvasObject.Printable.ToString().ToUpper() != "YES")
                                {
                                    node.ForeColor = Color.LightSlateGray;
                                }
                            }
                        }
                    }
                    else if (obj.CanvasObject is Domain.Barcodes.iBarcodeObject)
                    {

                        // Unnamed barcodes show "Barcode" plus the id.
                        if (obj.CanvasObject.Name == null)
                        {
                            strDisplayText = "Barcode" + obj.Id;
                        }
                        else
                        {
                            strDisplayText = obj.CanvasObject.Name;
                        }

                        // On a machine whose PMAQUINA name upper-cases to "TJX", a barcode with no
                        // bitmap first gets an image from ctrl.getImagenBarcodeTIJ. That image is
                        // stored both on the barcode object and as the object's bitmap.
                        if (ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("TJX") && obj.Bitmap == null)
                        {
                            ((Domain.Barcodes.iBarcodeObject)obj.CanvasObject).imagenBitmapBarcodeTIJ = ctrl.getImagenBarcodeTIJ((BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink)obj.CanvasObject, null);
                            obj.Bitmap = ((Domain.Barcodes.iBarcodeObject)obj.CanvasObject).imagenBitmapBarcodeTIJ;
                        }

                        // Fetches a bitmap from the canvas when none is set, and calls
                        // getBmpDelCanvas a second time if the first call throws.
                        try
                        {
                            try
                            {
                                if (obj.Bitmap == null)
                                {
                                    obj.Bitmap = canvas.getBmpDelCanvas(obj.Id);
                                }

                            }
                            catch
                            {
                                obj.Bitmap = canvas.getBmpDelCanvas(obj.Id);
                            }
                            // Reading Width throws when the bitmap is still null, which sends
                            // control to the fallback in the catch below.
                            int width = obj.Bitmap.Width;

                        }
                        catch (Exception exc)
                        {
                            // Fallback: log the error, then regenerate the image through
                            // ctrl.getImagenBarcodeTIJ.
                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + exc.ToString());

                            // If regeneration or cropping below throws, the catch generates the
                            // image once more without cropping. An exception from that last call
                            // is not caught anywhere in this method.
                            try
                            {
                                ((Domain.Barcodes.iBarcodeObject)obj.CanvasObject).imagenBitmapBarcodeTIJ = ctrl.getImagenBarcodeTIJ((BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink)obj.CanvasObject, null);
                                obj.Bitmap = ((Domain.Barcodes.iBarcodeObject)obj.CanvasObject).imagenBitmapBarcodeTIJ;

                                // Recortar Texto
                                if (obj.Bitmap != null && obj.CanvasObject is BarcodeFormulaAplink)
                                {
                                    // When verTextoBarcodeTIJ is false, the regenerated image goes
                                    // to ctrl.recortarTextoBarcode together with the barcode's
                                    // barWidthTIJ, and the returned bitmap replaces it.
                                    if (((BarcodeFormulaAplink)obj.CanvasObject).verTextoBarcodeTIJ == false)
                                    {
                                        float barWidth = ((BarcodeFormulaAplink)obj.CanvasObject).barWidthTIJ;

                                        obj.Bitmap = ctrl.recortarTextoBarcode((BarcodeFormulaAplink)obj.CanvasObject, obj.Bitmap, true, barWidth);
                                    }
                                }
                            }
                            catch
                            {
                                ((Domain.Barcodes.iBarcodeObject)obj.CanvasObject).imagenBitmapBarcodeTIJ = ctrl.getImagenBarcodeTIJ((BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink)obj.CanvasObject, null);
                                obj.Bitmap = ((Domain.Barcodes.iBarcodeObject)obj.CanvasObject).imagenBitmapBarcodeTIJ;

                            }
                        }

                        // Writes the resulting bitmap into the canvas item keyed by the object's
                        // id, when the canvas holds such an item, so the canvas draws the same
                        // image. Errors here are only logged and the tree build carries on.
                        try
                        {
                            for (int i = 0; i < canvas.Items.Count; i++)
                            {
                                if (canvas.Items != null && canvas.Items.Count > 0)
                                {
                                    if (canvas.Items.ContainsKey(obj.Id))
                                    {
                                        canvas.Items[obj.Id].Image = obj.Bitmap;
                                    }
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + exc.ToString());
                        }


                        // Barcode nodes follow the same colour rule as the other kinds.
                        if (canvas.getOutOfCanvas(obj.Id))
                        {
                            TreeNode node = tnBarcode.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.Red;
                            node.Tag = obj.Id;
                        }
                        else
                        {
                            TreeNode node = tnBarcode.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.DarkBlue;
                            node.Tag = obj.Id;

                            if (obj.CanvasObject.Printable != null)
                            {
                                if (obj.CanvasObject.Printable != null && obj.CanvasObject.Printable.ToString().ToUpper() != "YES")
                                {
                                    node.ForeColor = Color.LightSlateGray;
                                }
                            }
                        }
                    }
                    else if (obj.CanvasObject is LineAplink)
                    {
                        // Unnamed lines show "Line" plus the id.
                        if (obj.CanvasObject.Name == null)
                        {
                            strDisplayText = "Line" + obj.Id;
                        }
                        else
                        {
                            strDisplayText = obj.CanvasObject.Name;
                        }
                        if (canvas.getOutOfCanvas(obj.Id))
                        {
                            TreeNode node = tnLine.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.Red;
                            node.Tag = obj.Id;
                        }
                        else
                        {
                            TreeNode node = tnLine.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.DarkBlue;
                            node.Tag = obj.Id;

                            if (obj.CanvasObject.Printable != null)
                            {
                                if (obj.CanvasObject.Printable.ToString().ToUpper() != "YES")
                                {
                                    node.ForeColor = Color.LightSlateGray;
                                }
                            }
                        }
                    }
                    else if (obj.CanvasObject is FrameAplink)
                    {
                        // Unnamed frames show "Frame" plus the id.
                        if (obj.CanvasObject.Name == null)
                        {
                            strDisplayText = "Frame" + obj.Id;
                        }
                        else
                        {
                            strDisplayText = obj.CanvasObject.Name;
                        }
                        if (canvas.getOutOfCanvas(obj.Id))
                        {
                            TreeNode node = tnFrame.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.Red;
                            node.Tag = obj.Id;
                            // Sets the frame group's icon to 8; the reassignment after the loop
                            // puts it back to 9.
                            tnFrame.ImageIndex = 8;
                        }
                        else
                        {
                            TreeNode node = tnFrame.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.DarkBlue;
                            node.Tag = obj.Id;
                            // Frames inside the canvas get the plain icon at index 0, while the
                            // other leaves set no ImageIndex of their own.
                            node.ImageIndex = 0;

                            if (obj.CanvasObject.Printable != null)
                            {
                                if (obj.CanvasObject.Printable.ToString().ToUpper() != "YES")
                                {
                                    node.ForeColor = Color.LightSlateGray;
                                }
                            }
                        }
                    }
                    else if (obj.CanvasObject is CercleAplink)
                    {
                        // Unnamed circles show "Cercle" plus the id.
                        if (obj.CanvasObject.Name == null)
                        {
                            strDisplayText = "Cercle" + obj.Id;
                        }
                        else
                        {
                            strDisplayText = obj.CanvasObject.Name;
                        }
                        if (canvas.getOutOfCanvas(obj.Id))
                        {
                            TreeNode node = tnCircle.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.Red;
                            node.Tag = obj.Id;
                            // Sets the circle group's icon to the 12 it already has; the
                            // reassignment after the loop does not touch this group.
                            tnCircle.ImageIndex = 12;
                        }
                        else
                        {
                            TreeNode node = tnCircle.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.DarkBlue;
                            node.Tag = obj.Id;

                            if (obj.CanvasObject.Printable != null)
                            {
                                if (obj.CanvasObject.Printable.ToString().ToUpper() != "YES")
                                {
                                    node.ForeColor = Color.LightSlateGray;
                                }
                            }
                        }
                    }
                    else if (obj.CanvasObject is ImageObject)
                    {
                        // Unnamed image objects show "Image" plus the id.
                        if (obj.CanvasObject.Name == null)
                        {
                            strDisplayText = "Image" + obj.Id;
                        }
                        else
                        {
                            strDisplayText = obj.CanvasObject.Name;
                        }
                        if (canvas.getOutOfCanvas(obj.Id))
                        {
                            TreeNode node = tnPicture.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.Red;
                            node.Tag = obj.Id;
                        }
                        else
                        {
                            TreeNode node = tnPicture.Nodes.Add(strDisplayText.ToString());
                            node.ForeColor = Color.DarkBlue;
                            node.Tag = obj.Id;

                            if (obj.CanvasObject.Printable != null)
                            {
                                if (obj.CanvasObject.Printable.ToString().ToUpper() != "YES")
                                {
                                    node.ForeColor = Color.LightSlateGray;
                                }
                            }
                        }
                    }
                }

                // Expands every level so that each leaf is visible after the rebuild.
                treeObjects.ExpandAll();

                // Group icons are assigned again after the loop, which undoes the icon 8 that an
                // off-canvas frame puts on the frame group. The circle group is not in this list
                // and keeps icon 12.
                tnFormato.ImageIndex = 1;
                tnTexto.ImageIndex = 2;
                tnVariable.ImageIndex = 3;
                tnContador.ImageIndex = 4;
                tnDatetime.ImageIndex = 5;
                tnFormula.ImageIndex = 6;
                tnBarcode.ImageIndex = 7;
                tnLine.ImageIndex = 8;
                tnFrame.ImageIndex = 9;
                tnPicture.ImageIndex = 10;
                tnTurnText.ImageIndex = 11;

                treeObjects.SelectedImageIndex = 13;

                // Selecciona los Nodos que son Items del Canvas
                for (int i = 0; i < canvas.SelectedObjects.Length; i++)
                {
                    // Each entry of canvas.SelectedObjects goes to SeleccionarNodos with the root
                    // as the starting node. This runs only after the tree is complete, because the
                    // nodes to select do not exist before then.
                    SeleccionarNodos(canvas.SelectedObjects[i], treeObjects.Nodes[0]);
                }
            }

            // Called whether or not a format name is set.
            MirarVersiondongleYMultihead();

            // Layout resumes in reverse order of suspension: the tree first, then the form.
            treeObjects.ResumeLayout();

            this.ResumeLayout();

            // Redraws the canvas, which now holds any bitmaps assigned to its items during the
            // barcode pass.
            canvas.Refresh();

            // The tree is shown again only after layout has resumed and the canvas has been
            // redrawn, which ends the hidden period begun at the start of the method.
            treeObjects.Visible = true;

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        #endregion
    }

}
