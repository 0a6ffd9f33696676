/*
 * Manages the main form's tabbed canvas documents. Each tab page holds one canvas, and its tab
 * text (name plus trailing padding) is the key both in ListaDeCanvas and in
 * ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos. The shared fields canvas,
 * ctrl.ColeccionDeObjetos and strNombreFormato describe whichever document is current. The
 * mouse-down handler routes clicks three ways: a right click opens the save/close menu, a left
 * click on a tab's close square closes that tab, and a click on the blank-text tab creates a new
 * canvas. The menu handlers ask about unsaved changes and point the shared fields at a tab before
 * calling Handle_SaveLabel. They then drop that tab's entries through BorrarUnCanvas and
 * BorrarObjetosDeLaLista, and CrearUnCanvasNuevo registers each new tab with a fresh, empty object
 * collection.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing.Design;
using WMPLib;
using log4net;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region Canvas

        #region mouse_UpClick
        /// <summary>
        /// Collects the mouse locations, to determine which mouse button is pressed on the tooltip control
        /// </summary>
        private void tabsCanvas_MouseDown(object sender, MouseEventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // While DongleNotFound is set, mouse-downs on the tab strip are ignored entirely, so
            // neither the menu nor the close square works.
            if (!DongleNotFound)
            {
                // Only the right button opens the context menu; every other button, left or
                // middle, falls through to the close-square and new-tab logic below.
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // The loop does not break on a hit, but tab rectangles do not overlap, so at
                    // most one page opens a menu per click.
                    for (int i = 0; i < tabsCanvas.TabPages.Count; i++)
                    {
                        // Pages with empty text are skipped, so the blank page never gets a
                        // save/close menu.
                        if (tabsCanvas.TabPages[i].Text != string.Empty)
                        {
                            // Here we now only accomodate for roundabout visible tabstrip.....
                            Rectangle r = tabsCanvas.GetTabRect(i);
                            // If you had a visible close button on your user controls, you might start with adding all it's width (squarewidth * 2), then move the contains inside the if / else statements. 
                            Rectangle filter = new Rectangle(r.Left, r.Top, r.Width, r.Height);
                            // Test to determine selected tab
                            if (filter.Contains(e.Location))
                            {
                                //en lloc de fer clic en la pestanya es fa clic en el boto dret i es canvia per la seleccionada
                                tabsCanvas.SelectedTab = tabsCanvas.TabPages[i];
                                // Selecting the page before the menu is shown makes SelectedTab
                                // the right-clicked page, which mnuItemSave_Click and
                                // mnuItemCloaseAllExceptThis_Click then read.
                                tabsCanvas.Refresh();
                                #region mostrar opciones crear un formato, cambiar un formato de sitio, eliminar un formato, cerrar el tab
                                // A new menu and new items are built on every right click, so
                                // handlers attached here belong to this one menu only.
                                ContextMenu menu = new ContextMenu();
                                MenuItem item = new MenuItem();
                                MenuItem itemSaveAll = new MenuItem();
                                MenuItem itemCloseAll = new MenuItem();
                                MenuItem itemCloseAllExceptThis = new MenuItem();

                                // Captions come from ctrl.Traductor, so they follow the current
                                // language rather than being fixed text.
                                item.Text = ctrl.Traductor("Frm_Main_Tab_Button_Right_Save");
                                itemSaveAll.Text = ctrl.Traductor("Frm_Main_Tab_Button_Right_Save_All");
                                itemCloseAll.Text = ctrl.Traductor("Frm_Main_Tab_Button_Right_Close_All");
                                itemCloseAllExceptThis.Text = ctrl.Traductor("Frm_Main_Tab_Button_Right_Close_All_Except_This");

                                // Each item carries the clicked page's text in Tag; the save-all,
                                // close-all and close-all-except handlers act only when this Tag
                                // is present.
                                item.Tag = tabsCanvas.TabPages[i].Text;
                                itemSaveAll.Tag = tabsCanvas.TabPages[i].Text;
                                itemCloseAll.Tag = tabsCanvas.TabPages[i].Text;
                                itemCloseAllExceptThis.Tag = tabsCanvas.TabPages[i].Text;

                                menu.MenuItems.Add(item);
                                menu.MenuItems.Add(itemSaveAll);
                                menu.MenuItems.Add(itemCloseAll);
                                menu.MenuItems.Add(itemCloseAllExceptThis);
                                // The menu is positioned at the click point in tabsCanvas
                                // coordinates, since e.Location is already relative to that
                                // control.
                                menu.Show(tabsCanvas, e.Location);

                                // The four items map in order to save current, save all, close
                                // all, and close all except this one.
                                item.Click += new EventHandler(mnuItemSave_Click);
                                itemSaveAll.Click += new EventHandler(mnuItemSaveAll_Click);
                                itemCloseAll.Click += new EventHandler(mnuItemCloseAll_Click);
                                itemCloseAllExceptThis.Click += new EventHandler(mnuItemCloaseAllExceptThis_Click);

                                #endregion
                            }
                        }
                    }
                }
                else
                {
                    //si el boto esquerre es clica a la X de tancar un canvas
                    for (int i = 0; i <= tabsCanvas.TabPages.Count - 1; i++)
                    {
                        // Pages with text are checked for a hit on their close square; the first
                        // page with empty text is handled by the else branch, which ends the scan.
                        if (tabsCanvas.TabPages[i].Text != string.Empty)
                        {
                            // Here we now only accomodate for roundabout visible tabstrip.....
                            Rectangle r = tabsCanvas.GetTabRect(i);
                            // If you had a visible close button on your user controls, you might start with adding all it's width (squarewidth * 2), then move the contains inside the if / else statements. 
                            Rectangle filter = new Rectangle(r.Right - 25, r.Top + 2, 20, 20);
                            // Test to determine selected tab
                            if (filter.Contains(e.Location))
                            {
                                //aqui fer la comprovacio dels canvis, si en ahi i no s'ha guardat preguntar si es vol guardar
                                string borrarEsteCanvas;
                                // This branch tests canvas.bolTeCanvis, the change flag of the
                                // current canvas held in the shared field, not a lookup of page i
                                // in ListaDeCanvas.
                                if (canvas.bolTeCanvis == true)
                                {//fa falta guardar, preguntar si guardem i borrar canvas
                                    // The yes/no dialog is modal; RespuestaAfirmativa is read only
                                    // after ShowDialog returns.
                                    BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo frmMensajeSioNO = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Main_Save_Format"), false);
                                    frmMensajeSioNO.ShowDialog();
                                    if (frmMensajeSioNO.RespuestaAfirmativa == true)
                                    {
                                        // An empty object collection is never saved: the user gets
                                        // a warning and the tab stays open.
                                        if (ctrl.ColeccionDeObjetos.getObjectCollection().Count != 0)
                                        {
                                            //si en confirma que si llavors handle = true i es guarda
                                            if (Handle_SaveLabel(false, false) == false)
                                            {
                                                // A failed save returns at once, leaving the tab,
                                                // its canvas and its collection in place so no
                                                // unsaved work is dropped.
                                                return;
                                            }
                                            // The key is read before RemoveAt, because after
                                            // removal index i names a different page.
                                            borrarEsteCanvas = tabsCanvas.TabPages[i].Text;
                                            BorrarUnCanvas(borrarEsteCanvas);
                                            tabsCanvas.TabPages.RemoveAt(i);

                                            // After a close the first page becomes selected; with
                                            // no pages left nothing is selected.
                                            if (tabsCanvas.TabPages.Count > 0)
                                            {
                                                tabsCanvas.SelectedTab = tabsCanvas.TabPages[0];
                                                tabsCanvas.SelectedIndex = 0;
                                            }
                                        }
                                        else
                                        {
                                            // The numeric argument is passed through to the dialog
                                            // as given.
                                            BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk frmMensajePeticioEliminacioIAvisoNoEliminat = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Format_Machine_No_Object_In_format"), 3);
                                            frmMensajePeticioEliminacioIAvisoNoEliminat.ShowDialog();
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Answering no closes without saving, discarding the
                                        // changes.
                                        borrarEsteCanvas = tabsCanvas.TabPages[i].Text;
                                        BorrarUnCanvas(borrarEsteCanvas);
                                        tabsCanvas.TabPages.RemoveAt(i);

                                        if (tabsCanvas.TabPages.Count > 0)
                                        {
                                            // If the page now at index 0 is the blank page, it is
                                            // replaced by a fresh canvas via
                                            // CrearUnCanvasNuevo(0), which removes index 0 before
                                            // adding its own page.
                                            if (tabsCanvas.TabPages[0].Text == string.Empty)
                                            {
                                                tabsCanvas.TabPages.RemoveAt(0);
                                                CrearUnCanvasNuevo(0);
                                            }

                                            tabsCanvas.SelectedTab = tabsCanvas.TabPages[0];
                                            tabsCanvas.SelectedIndex = 0;
                                        }
                                    }
                                }//pinta el canvas i el framelateral igual que estava abans
                                else
                                {
                                    // With no pending changes the tab closes without asking, and
                                    // both its canvas entry and its object collection are removed.
                                    borrarEsteCanvas = tabsCanvas.TabPages[i].Text;
                                    BorrarUnCanvas(borrarEsteCanvas);
                                    BorrarObjetosDeLaLista(borrarEsteCanvas);
                                    tabsCanvas.TabPages.RemoveAt(i);


                                    if (tabsCanvas.TabPages.Count > 0)
                                    {
                                        // A count of one means only a single page is left.
                                        // CrearUnCanvasNuevo(0) removes that page and builds a
                                        // fresh canvas page in its place.
                                        if (tabsCanvas.TabPages.Count == 1) //si te 1 sol crear un de nou en blanc
                                        {
                                            CrearUnCanvasNuevo(0);
                                            tabsCanvas.SelectedTab = tabsCanvas.TabPages[0];
                                            tabsCanvas.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            //si te mes de 1, ja esta todo preparat per si mateix, select tab ultim
                                            tabsCanvas.SelectedTab = tabsCanvas.TabPages[0];
                                            tabsCanvas.SelectedIndex = 0;
                                        }
                                    }
                                }
                                // Any hit on a close square ends the handler, so one click closes
                                // at most one tab.
                                return;
                            }
                        }
                        ///fi si crek borro, pesdtanya en blanc
                        else if (tabsCanvas.TabPages[i].Text == string.Empty)
                        {
                            // The blank page reacts to a click anywhere in its rectangle, not just
                            // a close square.
                            Rectangle r = tabsCanvas.GetTabRect(i);
                            // If you had a visible close button on your user controls, you might start with adding all it's width (squarewidth * 2), then move the contains inside the if / else statements. 
                            Rectangle filter = new Rectangle(r.Left, r.Top, r.Width, r.Height);
                            // Test to determine selected tab  
                            if (filter.Contains(e.Location))
                            {
                                // This flag is cleared before CrearUnCanvasNuevo runs, and the
                                // database connection views are hidden afterwards, so a canvas
                                // made from the blank tab starts without them.
                                CuandoCreaUnCanvasNuevoLEERConexiones = false;
                                // Passing i makes CrearUnCanvasNuevo remove the blank page itself
                                // before appending the new canvas page.
                                CrearUnCanvasNuevo(i);
                                VerDataBaseConnectionNavegador(false);
                                VerDAtaBaseConnectionTree(false);
                            }
                            // The break stops the scan at the first blank-text page whether or not
                            // it was hit, so pages after it are never tested.
                            break;
                        }

                    }
                }
            }
        }

        #region Botones derechos de tabCanvas
        /// <summary>
        /// Fa el guadar del formato
        /// </summary>
        private void CerrarTodo()
        {
            // Closes every tab in two passes. The first pass offers to save each tab whose canvas
            // has pending changes. The second pass drops the dictionary entries of all remaining
            // pages. The strip is then cleared and one new canvas page is created.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            //el primer for fa el guardar del formatos que hi han canvis
            for (int i = 0; i < tabsCanvas.TabPages.Count; i++)
            {
                // The text is tested for both null and empty so that the blank page is never
                // treated as a document.
                if ((tabsCanvas.TabPages[i].Text != null) && (tabsCanvas.TabPages[i].Text != string.Empty))
                {
                    // Removing the padding that CrearUnCanvasNuevo appends gives the bare name
                    // shown in the dialog title; for example, a key of "Label1" plus padding gives
                    // "Label1".
                    strNombreFormato = tabsCanvas.TabPages[i].Text.Replace("        ", "");
                    //si el tab te text i no es en blanc tenim un canvas obert i amb algo
                    if ((tabsCanvas.TabPages[i].Text != null) && (tabsCanvas.TabPages[i].Text != string.Empty)
                        && ListaDeCanvas.ContainsKey(tabsCanvas.TabPages[i].Text) && (ListaDeCanvas[tabsCanvas.TabPages[i].Text].bolTeCanvis == true))
                    {
                        //si s'ha tancat el canvas, en funcio de si te canvis o no cal guardar
                        tabsCanvas.SelectedTab = tabsCanvas.TabPages[i];
                        // The page is selected before the dialog so the user sees which document
                        // the question is about.
                        tabsCanvas.SelectedIndex = i;
                        BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo frmMensajeSioNO = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info") + " [ " + strNombreFormato + " ]", ctrl.Traductor("Frm_Main_Save_Format"), false);
                        frmMensajeSioNO.ShowDialog();
                        if (frmMensajeSioNO.RespuestaAfirmativa == true)
                        {
                            //cal borrar de la llista si la eliminacio es correcte
                            canvas = ListaDeCanvas[tabsCanvas.TabPages[i].Text];

                            // The shared canvas and ctrl.ColeccionDeObjetos are pointed at this
                            // page's entries before Handle_SaveLabel, so the save acts on this tab
                            // and not on whichever tab was current.
                            ctrl.ColeccionDeObjetos = ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos[tabsCanvas.TabPages[i].Text];

                            // An empty collection gets only a warning: it is not saved and its
                            // entries stay for the second pass to remove.
                            if (ctrl.ColeccionDeObjetos.getObjectCollection().Count == 0)
                            {
                                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk frmMensajePeticioEliminacioIAvisoNoEliminat = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Format_Machine_No_Object_In_format"), 3);
                                frmMensajePeticioEliminacioIAvisoNoEliminat.ShowDialog();
                            }
                            else
                            {
                                // The result of the save is not checked here, and the entries are
                                // dropped right after it in either case.
                                Handle_SaveLabel(false, false);
                                string borrarEsteCanvas = tabsCanvas.TabPages[i].Text;
                                BorrarUnCanvas(borrarEsteCanvas);
                                BorrarObjetosDeLaLista(borrarEsteCanvas);
                                if (tabsCanvas.TabPages.Count > 0)
                                {
                                    // The page itself is not removed in this pass, so index i
                                    // still exists when it is reselected.
                                    tabsCanvas.SelectedTab = tabsCanvas.TabPages[i];
                                    tabsCanvas.SelectedIndex = i;
                                }
                            }

                        }
                    }
                }
            }

            // Every page, including the blank one, has its canvas and collection entries removed;
            // both removal helpers do nothing for keys they do not hold.
            for (int i = 0; i < tabsCanvas.TabPages.Count; i++)
            {
                string borrarEsteCanvas = tabsCanvas.TabPages[i].Text;
                BorrarUnCanvas(borrarEsteCanvas);
                BorrarObjetosDeLaLista(borrarEsteCanvas);
            }

            // Clearing after the entries are gone leaves no dictionary entry without a page.
            tabsCanvas.TabPages.Clear();
            tabsCanvas.Update();
            // With zero pages, CrearUnCanvasNuevo(0) has nothing to remove and simply appends one
            // new canvas page.
            CrearUnCanvasNuevo(0);
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Closes every tab except the one the menu was opened on. Unsaved tabs are first offered a
        /// save. Then the other named tabs are removed, while the blank page is kept.
        /// </summary>
        private void mnuItemCloaseAllExceptThis_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            MenuItem mnu = (MenuItem)sender;
            // The kept page is identified by SelectedTab, which the right-click handler set to the
            // clicked page just before showing the menu.
            string nameCanvasNoBorrar = tabsCanvas.SelectedTab.Text;
            if (mnu.Tag != null && mnu.Tag != string.Empty)
            {
                for (int i = 0; i < tabsCanvas.TabPages.Count; i++)
                {
                    // The save prompt is skipped for the page whose text matches the menu's Tag,
                    // which is the page being kept.
                    if (tabsCanvas.TabPages[i].Text.ToString().Equals(mnu.Tag.ToString()) == false)
                    {
                        // The padding is removed only for the dialog title; dictionary lookups
                        // still use the full page text.
                        strNombreFormato = tabsCanvas.TabPages[i].Text.Replace("        ", "");
                        //si el tab te text i no es en blanc tenim un canvas obert i amb algo
                        if ((tabsCanvas.TabPages[i].Text != null) && (tabsCanvas.TabPages[i].Text != string.Empty)
                            && ListaDeCanvas.ContainsKey(tabsCanvas.TabPages[i].Text) && (ListaDeCanvas[tabsCanvas.TabPages[i].Text].bolTeCanvis == true))
                        {
                            //si s'ha tancat el canvas, en funcio de si te canvis o no cal guardar
                            BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo frmMensajeSioNO = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info") + " [ " + strNombreFormato + " ]", ctrl.Traductor("Frm_Main_Save_Format"), false);
                            frmMensajeSioNO.ShowDialog();
                            if (frmMensajeSioNO.RespuestaAfirmativa == true)
                            {
                                //cal borrar de la llista si la eliminacio es correcte
                                canvas = ListaDeCanvas[tabsCanvas.TabPages[i].Text];

                                // The shared canvas and collection are repointed at page i before
                                // Handle_SaveLabel, so it acts on that tab.
                                ctrl.ColeccionDeObjetos = ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos[tabsCanvas.TabPages[i].Text];

                                if (ctrl.ColeccionDeObjetos.getObjectCollection().Count == 0)
                                {
                                    BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk frmMensajePeticioEliminacioIAvisoNoEliminat = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Format_Machine_No_Object_In_format"), 3);
                                    frmMensajePeticioEliminacioIAvisoNoEliminat.ShowDialog();
                                }
                                else
                                {
                                    // Here the entries are removed first and Handle_SaveLabel is
                                    // called afterwards; the save result is not checked.
                                    string borrarEsteCanvas = tabsCanvas.TabPages[i].Text;
                                    BorrarUnCanvas(borrarEsteCanvas);
                                    BorrarObjetosDeLaLista(borrarEsteCanvas);
                                    Handle_SaveLabel(false, false);
                                    if (tabsCanvas.TabPages.Count > 0)
                                    {
                                        tabsCanvas.SelectedTab = tabsCanvas.TabPages[i];
                                        tabsCanvas.SelectedIndex = i;
                                    }

                                }

                            }
                        }
                    }
                }

                // The removal runs in repeated passes because RemoveAt(i) shifts later pages down
                // by one, so a single forward pass skips the page after each removal.
                bool fin = false;
                while (fin == false)
                {
                    for (int i = 0; i < tabsCanvas.TabPages.Count; i++)
                    {
                        // Only pages with text that differs from the kept name are removed; the
                        // kept page and any blank-text page survive every pass.
                        if ((tabsCanvas.TabPages[i].Text.ToString().Equals(nameCanvasNoBorrar) == false) && (tabsCanvas.TabPages[i].Text != null) && (tabsCanvas.TabPages[i].Text != string.Empty))
                        {
                            BorrarUnCanvas(tabsCanvas.TabPages[i].Text);
                            BorrarObjetosDeLaLista(tabsCanvas.TabPages[i].Text);
                            tabsCanvas.TabPages.RemoveAt(i);
                        }
                    }
                    // Passes stop once exactly two pages remain, meaning the kept page plus one
                    // blank page.
                    if (tabsCanvas.TabPages.Count == 2)
                    {
                        fin = true;
                    }
                }
                // Update repaints the strip immediately after the removals.
                tabsCanvas.Update();
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        private void mnuItemCloseAll_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // The handler only checks that the menu item carries a Tag; all the closing work is
            // done by CerrarTodo.
            MenuItem mnu = (MenuItem)sender;
            if (mnu.Tag != null && mnu.Tag != string.Empty)
            {
                CerrarTodo();
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        private void mnuItemSaveAll_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // Saves every tab that has pending changes, asking per tab; no tab is closed.
            MenuItem mnu = (MenuItem)sender;
            if (mnu.Tag != null && mnu.Tag != string.Empty)
            {
                for (int i = 0; i < tabsCanvas.TabPages.Count; i++)
                {
                    // Besides having text, a page must be a key in ListaDeCanvas with bolTeCanvis
                    // set before the user is asked to save it.
                    if ((tabsCanvas.TabPages[i].Text != null) && (tabsCanvas.TabPages[i].Text != string.Empty) && (tabsCanvas.TabPages[i].Text != null) && (tabsCanvas.TabPages[i].Text != string.Empty)
                        && ListaDeCanvas.ContainsKey(tabsCanvas.TabPages[i].Text) && (ListaDeCanvas[tabsCanvas.TabPages[i].Text].bolTeCanvis == true))
                    {
                        //si s'ha tancat el canvas, en funcio de si te canvis o no cal guardar
                        string nombreDelFormatoTab = tabsCanvas.TabPages[i].Text.Replace("        ", "");
                        BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo frmMensajeSioNO = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info") + " [ " + nombreDelFormatoTab + " ]", ctrl.Traductor("Frm_Main_Save_Format"), false);
                        frmMensajeSioNO.ShowDialog();
                        if (frmMensajeSioNO.RespuestaAfirmativa == true)
                        {
                            // Selecting page i, and pointing the shared canvas and collection at
                            // its entries, makes Handle_SaveLabel act on that tab.
                            tabsCanvas.SelectedIndex = i;
                            //cal borrar de la llista si la eliminacio es correcte
                            canvas = ListaDeCanvas[tabsCanvas.TabPages[i].Text];

                            ctrl.ColeccionDeObjetos = ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos[tabsCanvas.TabPages[i].Text];

                            // Tabs with no objects get a warning instead of a save.
                            if (ctrl.ColeccionDeObjetos.getObjectCollection().Count == 0)
                            {
                                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk frmMensajePeticioEliminacioIAvisoNoEliminat = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Format_Machine_No_Object_In_format"), 3);
                                frmMensajePeticioEliminacioIAvisoNoEliminat.ShowDialog();
                            }
                            else
                            {
                                Handle_SaveLabel(false, false);
                            }
                        }
                    }
                }
            }
            // This runs even when Tag is missing, so the first page always ends up selected
            // afterwards.
            if (tabsCanvas.TabPages.Count > 0)
            {
                tabsCanvas.SelectedTab = tabsCanvas.TabPages[0];
                tabsCanvas.SelectedIndex = 0;
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }


        /// <summary>
        /// Saves the current document via Handle_SaveLabel and reports success or failure in a
        /// modal message.
        /// </summary>
        private void mnuItemSave_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            string nombreDelFormato = tabsCanvas.SelectedTab.Text;
            // Handle_SaveLabel's boolean result alone picks between the info message and the error
            // message.
            if (Handle_SaveLabel(false, false) == true)
            {
                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk frmMensajePeticioEliminacioIAvisoNoEliminat = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Main_SAVE_correct"), 2);
                frmMensajePeticioEliminacioIAvisoNoEliminat.ShowDialog();
            }
            else
            {
                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk frmMensajePeticioEliminacioIAvisoNoEliminat = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Main_Save_Incorrect"), 1);
                frmMensajePeticioEliminacioIAvisoNoEliminat.ShowDialog();
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return;
        }
        #endregion

        #region Botones izuierdos de tabcanvas
        /// <summary>
        /// Moves the object collection stored under idAntiguo to the key idNuevo. If idNuevo is
        /// already taken, its canvas entry and its collection are discarded first, so the add
        /// cannot hit a duplicate key. Example: renaming "A" to "B" when "B" exists leaves only A's
        /// former collection, now under "B". If idAntiguo is absent, nothing changes. Only the
        /// collection is moved; the ListaDeCanvas entry for idAntiguo stays as it was.
        /// </summary>
        private void CambiarColeccionDeUnCanvasDeNombre(string idAntiguo, string idNuevo)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            if (ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.ContainsKey(idAntiguo))
            {
                // The collection is read before Remove, because the old key is gone afterwards.
                BRIRITOR.Editor.Control.LabelObjectCollection copiaColeccion = ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos[idAntiguo];
                ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.Remove(idAntiguo);
                if (ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.ContainsKey(idNuevo))
                {
                    BorrarUnCanvas(idNuevo);
                    BorrarObjetosDeLaLista(idNuevo);
                    ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.Remove(idNuevo);
                }
                ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.Add(idNuevo, copiaColeccion);
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Removes the object collection stored under id; an unknown id is ignored.
        /// </summary>
        private void BorrarObjetosDeLaLista(string id)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            if (ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.ContainsKey(id))
            {
                ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.Remove(id);
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Removes the canvas stored under id from ListaDeCanvas; an unknown id is ignored. Before
        /// removing it, if a matching file exists in the format folder, its path is passed to
        /// ctrl.setUltimosFormatos.
        /// </summary>
        private void BorrarUnCanvas(string id)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            if (ListaDeCanvas.ContainsKey(id))
            {
                // All spaces are stripped, both the tab padding and any inside the name, and the
                // extension is added if missing. For example, "My Label" plus padding becomes
                // "MyLabel.ubf".
                string idCopia = id.ToString().Replace(" ", "");
                if (idCopia.EndsWith(".ubf") == false)
                {
                    idCopia = idCopia + ".ubf";
                }
                // The folder is a fixed absolute path, so only files saved there under the
                // stripped name are found.
                string archivoCheck = Path.Combine("C:/BRIRITOR/FORMAT/", idCopia);
                if (File.Exists(archivoCheck) == true)
                {
                    ctrl.setUltimosFormatos(archivoCheck);
                }
                // The canvas entry is removed whether or not the file was found.
                ListaDeCanvas.Remove(id);
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Builds a new canvas, puts it on a new tab page and registers it in both dictionaries
        /// with an empty collection. It then makes that canvas the current one and updates the
        /// window title. borrarPaginaNex is the index of a page to remove first; if it is not below
        /// the page count, nothing is removed. nombreTab supplies the name; when it is empty,
        /// getNuevaPestaña provides one.
        /// </summary>
        private void CrearUnCanvasNuevo(int borrarPaginaNex, string nombreTab="")
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // Any exception from removing the page is swallowed so creation continues.
            if (borrarPaginaNex < tabsCanvas.TabPages.Count)
            {
               try
               {
                tabsCanvas.TabPages.RemoveAt(borrarPaginaNex);
                }
                catch
                {
                }
            }
            string tabname = string.Empty;
            if (nombreTab != string.Empty)
            {
                tabname = nombreTab;
            }
            else
            {
                tabname = getNuevaPestaña();
            }
            
            // Every ".ubf" is removed from the name, and the page text becomes the name followed
            // by a run of spaces. For example, "Label1.ubf" yields the page text "Label1" plus
            // padding, and that padded text is the dictionary key.
            strNombreFormato = tabname.Replace(".ubf", "");
            tabname = tabname.Replace(".ubf", "");
            tabsCanvas.TabPages.Add(strNombreFormato + "        "); //al crearse si el nombre esta en blanco se generara numerico

            GenericCanvas.BriritorCanvas canva = new GenericCanvas.BriritorCanvas(); //inicialitzacio del canvas
            // When noVolverAAbrirPublicidad is set, the new canvas closes its advert panel
            // straight away, and the advert-loading step further down is skipped.
            if (noVolverAAbrirPublicidad == true)
            {
                canva.cerrarPublicidad();
            }
            canva.seLogger(Log);
            // The machine type is upper-cased before the check, so "tjx" in any case turns on
            // EsTJX and a 200 percent zoom.
            if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX") == true)
            {
                canva.EsTJX = true;
                canva.ZoomPct = 200;
                canva.Refresh();
            }
            else
            {
                canva.EsTJX = false;
            }
            canva.CambiarIdioma(ctrl.idioma);
            // The printer type and machine id are copied only when a machine with a non-empty name
            // is present; otherwise the canvas keeps its own defaults.
            if (ctrl != null && ctrl.machine != null && ctrl.machine.PMAQUINA.NAME != null && ctrl.machine.PMAQUINA.NAME != String.Empty)
            {
                canva.formatoDelCanvas = ctrl.machine.PRINTER_TYPE.ToString(); //pongo el tipo de la maquina impresora, por defecto
                canva.idMaquinaParaCanvas = ctrl.machine.ID;
            }
            // When a previous canvas exists, its click mode, grid size and grid visibility carry
            // over, so a new tab looks like the one before it.
            if (canvas != null)
            {
                canva.ClickMode = canvas.ClickMode;
                //Set the grid size:
                canva.GridSize = canvas.GridSize;

                //Toggle grid display:
                canva.ShowGrid = canvas.ShowGrid;
            }

            // From here on the shared canvas field refers to the new canvas, so the helper calls
            // that follow see it as the current one.
            canvas = canva;
            FormatoNuevo = true;
            canvas.FormatoNuevo = true;

            CargarSizeSegunMaquina();

            GenerarFuncionesInicialesCanvas();
            GenerarFuncionesInicialesControl();

            // Pages.Add appends, so the last page is the one created above, and the canvas is
            // placed on it.
            tabsCanvas.TabPages[tabsCanvas.TabPages.Count - 1].Controls.Add(canvas);
            canvas.Dock = DockStyle.Fill;//aqui

            if (noVolverAAbrirPublicidad == false)
            {
                CargarPublicidad();
                // The advert panel is shown only after a successful download, sized to the canvas
                // width and the form height.
                if (publicidadDescargada == true)
                {
                    canvas.PintarPanelPublicidad(canvas.Width, this.Height);
                    canvas.VerPublicidad(true);
                }
            }

            // pruebaEjecutarCambioDeIndex is false only while the new page is being selected, and
            // true again right after.
            pruebaEjecutarCambioDeIndex = false;
            // The page text read back here is the padded name, which is the form of the key used
            // in both dictionaries.
            string nombreUltimoTab = tabsCanvas.TabPages[tabsCanvas.TabPages.Count - 1].Text;
            if (ListaDeCanvas.ContainsKey(nombreUltimoTab) == false)
            {
                ListaDeCanvas.Add(nombreUltimoTab, canvas);
            }
            tabsCanvas.SelectedTab = tabsCanvas.TabPages[tabsCanvas.TabPages.Count - 1];
            pruebaEjecutarCambioDeIndex = true;

            // The key was registered just above, so the first branch normally runs. It stores the
            // canvas and always installs a fresh empty collection, replacing any existing
            // collection under the same key.
            if (ListaDeCanvas.ContainsKey(tabsCanvas.SelectedTab.Text) == true)
            {
                ListaDeCanvas[tabsCanvas.SelectedTab.Text] = canvas;

                BRIRITOR.Editor.Control.LabelObjectCollection coleccionDeObjetos = new BRIRITOR.Editor.Control.LabelObjectCollection();
                ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos[tabsCanvas.SelectedTab.Text] = coleccionDeObjetos;
                ctrl.ColeccionDeObjetos = coleccionDeObjetos;
            }
            else
            {
                ListaDeCanvas.Add(tabsCanvas.SelectedTab.Text, canvas);

                BRIRITOR.Editor.Control.LabelObjectCollection coleccionDeObjetos = new BRIRITOR.Editor.Control.LabelObjectCollection();
                if (ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.ContainsKey(tabsCanvas.SelectedTab.Text))
                {
                    ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.Remove(tabsCanvas.SelectedTab.Text);
                }
                ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.Add(tabsCanvas.SelectedTab.Text, coleccionDeObjetos);
                ctrl.ColeccionDeObjetos = coleccionDeObjetos;
            }

            // When DongleNotFound is clear, tabsCanvas_PonerPestañaDeNuevo runs and the page
            // second from the end is selected. Without the dongle the first page is selected
            // instead.
            if (DongleNotFound == false)
            {
                tabsCanvas_PonerPestañaDeNuevo();

                canvas.Dock = DockStyle.Fill;//aqui

                try
                {
                    // Selecting Count - 2 lands on the new canvas page only if exactly one page
                    // was appended after it; a bad index is caught and logged.
                    tabsCanvas.SelectedTab = tabsCanvas.TabPages[tabsCanvas.TabPages.Count - 2];
                    refrescarArbolObjetos();

                    // The window title shows the bare format name without the ".ubf" extension or
                    // the padding.
                    this.Text = "BRIRITOR Designer [ " + strNombreFormato + " ]";//El titol de la finestra mostrara el titol
                }
                catch (Exception ex)
                {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                }
            }
            else if (DongleNotFound == true)
            {
                try
                {
                    tabsCanvas.SelectedTab = tabsCanvas.TabPages[0];
                    refrescarArbolObjetos();

                    this.Text = "BRIRITOR Designer [ " + strNombreFormato + " ]";//El titol de la finestra mostrara el titol
                }
                catch (Exception ex)
                {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                }
            }

            // noVerParametrosFormato(false) runs on every path, whether or not the dongle was
            // found.
            noVerParametrosFormato(false);
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        #endregion
        #endregion
    }
}
