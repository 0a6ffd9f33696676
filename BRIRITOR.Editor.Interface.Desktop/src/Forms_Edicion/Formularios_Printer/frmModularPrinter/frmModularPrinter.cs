/*
 * Runs a dialog where up to four print heads are set up side by side, each slot holding a model,
 * an ID from 0 to 3, an ink color and a height level. Slots open in order: accepting a slot's
 * model locks it, tags its panel "on" and prepares the next slot. BICOLOR MRX 735, MRX 1435 and
 * MRX140 (written "MRX 140" in slots 2 and 3) also take over the following slot as a locked
 * follower that copies or offsets the leader's height and ink. The panel Tag strings "on" and
 * "off" are the shared state that the accept, preview and delete handlers read to know which slots
 * count. On load, a given printer is replayed through the same accept handlers. On accept, IDs
 * must be unique and height levels gap-free from 1 before the slots are written into
 * printer.modalsPrinters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using log4net;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmModularPrinter
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
    using ColorComboBox = BRIRITOR.Editor.Control.ColorComboBox;
    public partial class frmModularPrinter : Form
    {
        #region Declarations
        /// <summary>
        /// Logger named "DesignerLog". The accept and preview handlers write the failing method's
        /// full name and the exception text to it before showing a message box.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("DesignerLog");
        /// <summary>
        /// Main controller supplied by the caller. Every caption and message is translated through
        /// its Traductor method, and when saving it adapts the decimal separator of the height text
        /// before parsing.
        /// </summary>
        private ctrlPrincipal ctrl;

        /// <summary>
        /// Machine definitions read once in the constructor, minus the names removed there. Every
        /// model combo is refilled from this list by CargarCombosModelos, so it has to exist before
        /// any slot is opened in Load.
        /// </summary>
        private List<BaseMachine> listaMaquinas;

        /// <summary>
        /// Result flag the caller can read after the dialog closes. It is true when the dialog
        /// closes through a valid accept and false after cancel or when a repeated ID is found.
        /// </summary>
        public bool SalirYGuardar;
        /// <summary>
        /// Rebuilt from scratch on every accept or preview click. Each key is the ID chosen in an
        /// active slot, and each value is [model name or "null", color item text, height index].
        /// Keying by ID is how two slots with the same ID are detected: the second Add finds the
        /// key already present.
        /// </summary>
        private Dictionary<int, List<string>> MaquinasSeleccionadas;

        //variavble que guarda el valor anterior seleccionado del combobox
        int intcmbIDAnterior1 = -1;
        /// <summary>
        /// Each slot has its own stored previous ID. -1 means nothing has been captured yet. Only
        /// the MouseDown handlers update these values, so an ID changed with the keyboard or by
        /// code does not refresh them.
        /// </summary>
        int intcmbIDAnterior2 = -1;
        int intcmbIDAnterior3 = -1;
        int intcmbIDAnterior4 = -1;

        /// <summary>
        /// Highest height level among the slots tagged on, recomputed by the accept handler, or -1
        /// when no slot is on. It keeps the last computed value even when the height check rejects
        /// the layout and the dialog stays open.
        /// </summary>
        public int alturaMAxima = -1;

        /// <summary>
        /// Printer being edited and, after a valid accept, the result. The constructor replaces
        /// this initializer with its own argument, so the field is null when no printer is passed.
        /// guardarEnPropiedades creates one in that case.
        /// </summary>
        public Printer printer = new Printer();
        #endregion
        /// <summary>
        /// Builds the controls, stores the controller and printer, loads and filters the machine
        /// list and hides all four slot panels. Nothing is selected yet: slot contents are set up
        /// in frmModularPrinter_Load, which relies on listaMaquinas already being filled here.
        /// </summary>
        public frmModularPrinter(ctrlPrincipal ctrl, Printer printer = null)
        {
            InitializeComponent();

            this.ctrl = ctrl;
            this.printer = printer;

            //cargas todas las maquinas
            Interface.Desktop.Configuration_Files.clGestionDeficherosDeConfiguracion clGestionDeficherosDeConfiguracion = new Configuration_Files.clGestionDeficherosDeConfiguracion();
            // The configuration helper returns the machine list. The calls that follow drop the
            // listed names from this dialog's copy, so those names are not offered in any model
            // combo unless the list contains them more than once.
            listaMaquinas = clGestionDeficherosDeConfiguracion.getListaMaquinas();
            // Each call removes at most one entry whose NAME equals the given text, ignoring case.
            // A name that is not in the list is simply skipped.
            BorrarMaquinasDeLaColeccion("TJX");
            BorrarMaquinasDeLaColeccion("MR2 735");
            BorrarMaquinasDeLaColeccion("LCX72");
            BorrarMaquinasDeLaColeccion("MRX72");
            BorrarMaquinasDeLaColeccion("MRX140");
            BorrarMaquinasDeLaColeccion("LCX17");
            // All slot panels start hidden. A panel becomes visible when its own model is chosen,
            // when a two-slot leader fills it as a follower, or when llenarPrinter restores it.
            panel4.Visible = false;
            panel3.Visible = false;
            panel2.Visible = false;
            panel1.Visible = false;
        }

        /// <summary>
        /// Searches the whole list for a NAME equal to the argument after upper-casing both sides.
        /// The loop does not stop at the first hit, so posicionMaquina ends at the last match. With
        /// duplicates, only that last entry is removed; with no match, the list is unchanged.
        /// </summary>
        private void BorrarMaquinasDeLaColeccion(string nombreMaquina)
        {
            int posicionMaquina = -1;

            //Buscamos en la colección el objeto a borrar
            for (int i = 0; i < listaMaquinas.Count; i++)
            {
                if (listaMaquinas[i].NAME.ToUpper().Equals(nombreMaquina.ToUpper()))
                {
                    posicionMaquina = i;
                }
            }
            //Si lo encontramos lo borramos de la colección.
            if (posicionMaquina > -1)
            {
                // Removal happens after the search instead of inside the loop. RemoveAt shifts
                // every later entry down by one, which would otherwise move the indexes the loop
                // is still walking.
                listaMaquinas.RemoveAt(posicionMaquina);
            }
        }

        #region Loads

        /// <summary>
        /// Prepares the slots in a fixed order: height defaults first, then enablement and tags,
        /// then either an empty slot 1 or the saved printer, and finally the translated captions.
        /// </summary>
        private void frmModularPrinter_Load(object sender, EventArgs e)
        {

            // Every height combo starts at its first level, "1-(71.8)". For slots 1 to 3 this also
            // runs cmbAltura_SelectedIndexChanged, which changes nothing yet because no model is
            // selected. Slot 1 offers only that level until a two-slot model replaces its items.
            cmbAltura1.SelectedIndex = 0;
            cmbAltura2.SelectedIndex = 0;
            cmbAltura3.SelectedIndex = 0;
            cmbAltura4.SelectedIndex = 0;


            // No printer was passed, so only slot 1 can be edited. Slots 2 to 4 stay disabled
            // until an accepted head to their left enables them.
            if (printer == null)
            {
                panel2.Enabled = false;
                panel3.Enabled = false;
                panel4.Enabled = false;

                // All four tags start as "off". Only the accept handlers switch a tag to "on", and
                // the accept, preview and delete logic decide which slots count by reading these
                // strings alone.
                panel1.Tag = "off";
                panel2.Tag = "off";
                panel3.Tag = "off";
                panel4.Tag = "off";

                // Fills slot 1's model list, resets its ID to 0 and shows its accept panel. The
                // user then picks a model and presses accept.
                CargarCombosModelos(1);
            }
            else
            {
                // Same starting state as for a new printer. llenarPrinter then replays each saved
                // head through the accept handlers, which set the matching tags back to "on".
                panel2.Enabled = false;
                panel3.Enabled = false;
                panel4.Enabled = false;

                panel1.Tag = "off";
                panel2.Tag = "off";
                panel3.Tag = "off";
                panel4.Tag = "off";
                llenarPrinter();
            }

            // Captions are set after the slots are filled. ConfigurarIdiomas only writes label
            // texts, so running it last does not disturb any selection made above.
            ConfigurarIdiomas();
        }
        #endregion
        #region Idioma
        /// <summary>
        /// Sets every caption from ctrl.Traductor. Head, model, ID and height captions pass the
        /// slot number as String.Format argument {0}; a translation without that placeholder simply
        /// ignores the extra argument. Color, delete, apply and preview captions are the same text
        /// for every slot.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            lblPrinter1.Text = String.Format(ctrl.Traductor("frm_Custom_Printer_Head"), "1");
            lblPrinter2.Text = String.Format(ctrl.Traductor("frm_Custom_Printer_Head"), "2");
            lblPrinter3.Text = String.Format(ctrl.Traductor("frm_Custom_Printer_Head"), "3");
            lblPrinter4.Text = String.Format(ctrl.Traductor("frm_Custom_Printer_Head"), "4");

            lblModel1.Text = String.Format(ctrl.Traductor("frm_Custom_Printer_Model"), "1");
            lblModel2.Text = String.Format(ctrl.Traductor("frm_Custom_Printer_Model"), "2");
            lblModel3.Text = String.Format(ctrl.Traductor("frm_Custom_Printer_Model"), "3");
            lblModel4.Text = String.Format(ctrl.Traductor("frm_Custom_Printer_Model"), "4");

            lblID1.Text = String.Format(ctrl.Traductor("frm_Custom_Printer_ID"), "1");
            lblID2.Text = String.Format(ctrl.Traductor("frm_Custom_Printer_ID"), "2");
            lblID3.Text = String.Format(ctrl.Traductor("frm_Custom_Printer_ID"), "3");
            lblID4.Text = String.Format(ctrl.Traductor("frm_Custom_Printer_ID"), "4");

            lblColor1.Text = ctrl.Traductor("frm_Custom_Printer_Color");
            lblColor2.Text = ctrl.Traductor("frm_Custom_Printer_Color");
            lblColor3.Text = ctrl.Traductor("frm_Custom_Printer_Color");
            lblColor4.Text = ctrl.Traductor("frm_Custom_Printer_Color");

            lblAltura1.Text = String.Format(ctrl.Traductor("frm_Custom_Printer_Height"), "1");
            lblAltura2.Text = String.Format(ctrl.Traductor("frm_Custom_Printer_Height"), "2");
            lblAltura3.Text = String.Format(ctrl.Traductor("frm_Custom_Printer_Height"), "3");
            lblAltura4.Text = String.Format(ctrl.Traductor("frm_Custom_Printer_Height"), "4");

            lblDeleteHead1.Text = ctrl.Traductor("frm_Custom_Printer_Delete_Head");
            lblDeleteHead2.Text = ctrl.Traductor("frm_Custom_Printer_Delete_Head");
            lblDeleteHead3.Text = ctrl.Traductor("frm_Custom_Printer_Delete_Head");
            lblDeleteHead4.Text = ctrl.Traductor("frm_Custom_Printer_Delete_Head");

            lblAcceptHead1.Text = ctrl.Traductor("frm_Custom_Printer_Add_Head");
            lblAcceptHead2.Text = ctrl.Traductor("frm_Custom_Printer_Add_Head");
            lblAcceptHead3.Text = ctrl.Traductor("frm_Custom_Printer_Add_Head");
            lblAcceptHead4.Text = ctrl.Traductor("frm_Custom_Printer_Add_Head");

            lblPreview.Text = ctrl.Traductor("frm_Custom_Printer_Preview");
        }
        #endregion
        #region Carga combos y llena pictures
        /// <summary>
        /// Restores a saved printer into the slots. Entries 0 to 3 of printer.modalsPrinters map to
        /// slots 1 to 4, and later entries are ignored because only those four indexes have a
        /// branch. A full slot is loaded and then accepted by calling its accept handler directly,
        /// which prepares the next slot just as a click would.
        /// </summary>
        private void llenarPrinter()
        {
            // printer.modalsPrinters has to be non-null here. An empty list leaves every slot
            // closed and hidden.
            for (int i = 0; i < printer.modalsPrinters.Count; i++)
            {
                if (i == 0)
                {
                    // Models and colors are loaded before the saved values are selected. Otherwise
                    // the selections below would find no matching item.
                    CargarCombosModelos(1);
                    CargarComboColor(1);

                    // "null" is the text saved for a slot without a model of its own, which is
                    // what a follower is written as. Slot 1 keeps no model in that case.
                    if (printer.modalsPrinters[i].modelo != "null")
                    {
                        cmbModel1.SelectedItem = printer.modalsPrinters[i].modelo;
                    }
                    panel1.Visible = true;
                    // The saved id is used directly as the combo index. This works because the ID
                    // items are "0" to "3" in that order, so index 2 is the text "2".
                    cmbID1.SelectedIndex = printer.modalsPrinters[i].id;
                    // SelectedValue is matched against the color combo's Key. That key is the
                    // English name ("Black", "Red", "Green" or "Blue") that guardarEnPropiedades
                    // extracted when saving.
                    cmbColor1.SelectedValue = printer.modalsPrinters[i].color.ToString();
                    cmbColor1.SelectedValue = printer.modalsPrinters[i].color.ToString();
                    // altura is the saved height index, not the level. Index 1 selects "2-(143.6)"
                    // if the combo has that many items.
                    cmbAltura1.SelectedIndex = printer.modalsPrinters[i].altura;

                    llenarPictureDeImagen(1);
                    // Calling the accept handler with null arguments reuses its logic. It locks
                    // the model, tags slot 1 on and prepares slot 2, which for a two-slot model
                    // means filling slot 2 as the follower.
                    picAceptModel1_Click(null, null);
                }

                // Slot 2 is restored as an independent head only when saved head 0 is not one of
                // the two models tested here. Otherwise slot 2 was already set up as the follower
                // by picAceptModel1_Click, and the else branch below only copies its stored
                // values.
                if (i == 1 && printer.modalsPrinters[i - 1].modelo != "MRX 1435" && printer.modalsPrinters[i - 1].modelo != "BICOLOR MRX 735")
                {
                    CargarCombosModelos(2);
                    CargarComboColor(2);

                    if (printer.modalsPrinters[i].modelo != "null")
                    {
                        cmbModel2.SelectedItem = printer.modalsPrinters[i].modelo;
                    }
                    else
                    {
                        // A saved "null" model takes slot 1's model. The picture and accept logic
                        // for slot 2 then have a model name to work with.
                        cmbModel2.SelectedItem = cmbModel1.SelectedItem;
                    }
                    panel2.Visible = true;
                    cmbID2.SelectedIndex = printer.modalsPrinters[i].id;
                    cmbColor2.SelectedValue = printer.modalsPrinters[i].color.ToString();
                    cmbColor2.SelectedValue = printer.modalsPrinters[i].color.ToString();
                    cmbAltura2.SelectedIndex = printer.modalsPrinters[i].altura;

                    llenarPictureDeImagen(2);
                    // Accepting slot 2 prepares slot 3 in the same way slot 1 prepared slot 2.
                    picAceptModel2_Click(null, null);
                }
                else if (i == 1)
                {

                    // Follower case: its model combo was hidden by the leader's accept, so only
                    // visibility, ID, ink and height are restored from the saved entry. The names
                    // are compared in upper case here.
                    if (printer.modalsPrinters[i - 1].modelo.ToUpper().Equals("MRX 1435") || printer.modalsPrinters[i - 1].modelo.ToUpper().Equals("BICOLOR MRX 735"))
                    {
                        panel2.Visible = true;
                        cmbID2.SelectedIndex = printer.modalsPrinters[i].id;
                        cmbColor2.SelectedValue = printer.modalsPrinters[i].color.ToString();
                        cmbAltura2.SelectedIndex = printer.modalsPrinters[i].altura;
                    }
                }
                // Slot 3 follows the same rule, tested against saved head 1: it is fully restored
                // and accepted unless head 1 is a two-slot model.
                if (i == 2 && printer.modalsPrinters[i - 1].modelo != "MRX 1435" && printer.modalsPrinters[i - 1].modelo != "BICOLOR MRX 735")
                {
                    CargarCombosModelos(3);
                    CargarComboColor(3);

                    if (printer.modalsPrinters[i].modelo != "null")
                    {
                        cmbModel3.SelectedItem = printer.modalsPrinters[i].modelo;
                    }
                    else
                    {
                        cmbModel3.SelectedItem = cmbModel2.SelectedItem;
                    }

                    panel3.Visible = true;
                    cmbID3.SelectedIndex = printer.modalsPrinters[i].id;
                    cmbColor3.SelectedValue = printer.modalsPrinters[i].color.ToString();
                    cmbColor3.SelectedValue = printer.modalsPrinters[i].color.ToString();
                    cmbAltura3.SelectedIndex = printer.modalsPrinters[i].altura;

                    llenarPictureDeImagen(3);
                    picAceptModel3_Click(null, null);
                }
                else if (i == 2)
                {
                    // Slot 3 as the follower of a two-slot head in slot 2: only visibility, ID,
                    // ink and height come from the saved entry.
                    if (printer.modalsPrinters[i - 1].modelo.ToUpper().Equals("MRX 1435") || printer.modalsPrinters[i - 1].modelo.ToUpper().Equals("BICOLOR MRX 735"))
                    {
                        panel3.Visible = true;
                        cmbID3.SelectedIndex = printer.modalsPrinters[i].id;
                        cmbColor3.SelectedValue = printer.modalsPrinters[i].color.ToString();
                        cmbAltura3.SelectedIndex = printer.modalsPrinters[i].altura;
                    }
                }
                // Slot 4 follows the same rule, tested against saved head 2.
                if (i == 3 && printer.modalsPrinters[i - 1].modelo != "MRX 1435" && printer.modalsPrinters[i - 1].modelo != "BICOLOR MRX 735")
                {
                    CargarCombosModelos(4);
                    CargarComboColor(4);

                    if (printer.modalsPrinters[i].modelo != "null")
                    {
                        cmbModel4.SelectedItem = printer.modalsPrinters[i].modelo;
                    }
                    else
                    {
                        cmbModel4.SelectedItem = cmbModel3.SelectedItem;
                    }

                    panel4.Visible = true;
                    cmbID4.SelectedIndex = printer.modalsPrinters[i].id;
                    cmbColor4.SelectedValue = printer.modalsPrinters[i].color.ToString();
                    cmbColor4.SelectedValue = printer.modalsPrinters[i].color.ToString();
                    cmbAltura4.SelectedIndex = printer.modalsPrinters[i].altura;

                    llenarPictureDeImagen(4);
                    picAceptModel4_Click(null, null);
                }
                else if (i == 3)
                {
                    // Slot 4 as the follower of a two-slot head in slot 3. No slot comes after it,
                    // so nothing further is prepared.
                    if (printer.modalsPrinters[i - 1].modelo.ToUpper().Equals("MRX 1435") || printer.modalsPrinters[i - 1].modelo.ToUpper().Equals("BICOLOR MRX 735"))
                    {
                        panel4.Visible = true;
                        cmbID4.SelectedIndex = printer.modalsPrinters[i].id;
                        cmbColor4.SelectedValue = printer.modalsPrinters[i].color.ToString();
                        cmbAltura4.SelectedIndex = printer.modalsPrinters[i].altura;
                    }
                }
            }
        }
        /// <summary>
        /// Refills one slot's model list from listaMaquinas, skipping any name that contains "TJX".
        /// The slot's ID is then reset to 0 and its accept/delete panel shown. Ids other than 1 to
        /// 4 do nothing.
        /// </summary>
        private void CargarCombosModelos(int id)
        {
            switch (id)
            {
                case 1:
                    // The list is cleared first, so repeated calls from accept and delete do not
                    // duplicate names.
                    cmbModel1.Items.Clear();
                    for (int i = 0; i < listaMaquinas.Count; i++)
                    {
                        if (!listaMaquinas[i].NAME.Contains("TJX"))
                        {
                            cmbModel1.Items.Add(listaMaquinas[i].NAME);
                        }
                    }
                    // Resetting the ID raises cmbID_SelectedIndexChanged whenever the index
                    // actually changes. modificarComboSiExiste then moves any other slot that
                    // shows 0 to this slot's stored previous ID.
                    cmbID1.SelectedIndex = 0;
                    panelAceptarBorrar1.Visible = true;
                    break;
                case 2:
                    cmbModel2.Items.Clear();
                    for (int i = 0; i < listaMaquinas.Count; i++)
                    {
                        if (!listaMaquinas[i].NAME.Contains("TJX"))
                        {
                            cmbModel2.Items.Add(listaMaquinas[i].NAME);
                        }
                    }
                    cmbID2.SelectedIndex = 0;
                    panelAceptarBorrar2.Visible = true;
                    break;
                case 3:
                    cmbModel3.Items.Clear();
                    for (int i = 0; i < listaMaquinas.Count; i++)
                    {
                        if (!listaMaquinas[i].NAME.Contains("TJX"))
                        {
                            cmbModel3.Items.Add(listaMaquinas[i].NAME);
                        }
                    }
                    cmbID3.SelectedIndex = 0;
                    panelAceptarBorrar3.Visible = true;
                    break;
                case 4:
                    cmbModel4.Items.Clear();
                    for (int i = 0; i < listaMaquinas.Count; i++)
                    {
                        // Slot 4 also leaves out BICOLOR MRX 735 and MRX 1435. Those heads fill
                        // the following slot with their second half, and slot 4 is the last slot.
                        if (!listaMaquinas[i].NAME.Contains("TJX") && !listaMaquinas[i].NAME.Equals("BICOLOR MRX 735") && !listaMaquinas[i].NAME.Equals("MRX 1435"))
                        {
                            cmbModel4.Items.Add(listaMaquinas[i].NAME);
                        }
                    }
                    cmbID4.SelectedIndex = 0;
                    panelAceptarBorrar4.Visible = true;
                    break;
            }
        }
        /// <summary>
        /// Binds one slot's color combo to four inks. Each entry's key is the English name and its
        /// value the translated name. SelectedValue is therefore "Black", "Red", "Green" or "Blue",
        /// while SelectedItem is a KeyValuePair whose text is "[Key, Value]". guardarEnPropiedades
        /// trims that text back to the key.
        /// </summary>
        private void CargarComboColor(int id)
        {
            // Each call uses a new dictionary and BindingSource, so the four combos keep
            // independent selections. Rebinding also throws away the slot's previously chosen ink.
            Dictionary<string, string> dataColor = new Dictionary<string, string>();
            dataColor.Add("Black", ctrl.Traductor("Frm_Tools_Black"));
            dataColor.Add("Red", ctrl.Traductor("Frm_Tools_Red"));
            dataColor.Add("Green", ctrl.Traductor("Frm_Tools_Green"));
            dataColor.Add("Blue", ctrl.Traductor("Frm_Tools_Blue"));
            switch (id)
            {
                case 1:
                    // The translated Value is shown in the list. The English Key is what
                    // SelectedValue returns and what cmbColor_SelectedIndexChanged switches on.
                    cmbColor1.DataSource = new BindingSource(dataColor, null);
                    cmbColor1.DisplayMember = "Value";
                    cmbColor1.ValueMember = "Key";
                    break;
                case 2:
                    cmbColor2.DataSource = new BindingSource(dataColor, null);
                    cmbColor2.DisplayMember = "Value";
                    cmbColor2.ValueMember = "Key";
                    break;
                case 3:
                    cmbColor3.DataSource = new BindingSource(dataColor, null);
                    cmbColor3.DisplayMember = "Value";
                    cmbColor3.ValueMember = "Key";
                    break;
                case 4:
                    cmbColor4.DataSource = new BindingSource(dataColor, null);
                    cmbColor4.DisplayMember = "Value";
                    cmbColor4.ValueMember = "Key";
                    break;
            }
        }
        /// <summary>
        /// Shared handler for the four model combos; the slot is taken from the sender's
        /// lower-cased name. Changes made while the combo is hidden are ignored. For a visible
        /// combo it refreshes the slot picture and rebinds its colors, and once a model is selected
        /// it shows the slot panel.
        /// </summary>
        private void cmbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ColorComboBox.ComboBoxCustomize cbo = (ColorComboBox.ComboBoxCustomize)sender;

            if (cbo.Visible)
            {
                switch (cbo.Name.ToLower())
                {
                    #region Cabezal 1
                    case "cmbmodel1":
                        llenarPictureDeImagen(1);
                        // Rebinding here means every model change resets the slot's ink to the
                        // first entry of the list.
                        CargarComboColor(1);
                        if (cmbModel1.SelectedIndex > -1)
                        {
                            panel1.Visible = true;
                            // MRX 1435 takes two height levels, so the leading slot is given three
                            // levels, leaving room for a follower one level higher. Clearing the
                            // items also drops the current height selection; the accept handler
                            // selects index 0 again if it is negative.
                            if (cmbModel1.SelectedItem.ToString().Equals("MRX 1435"))
                            {
                                cmbAltura1.Items.Clear();
                                cmbAltura1.Items.AddRange(new object[]
                                {
                                "1-(71.8)",
                                "2-(143.6)",
                                "3-(215.4)"
                                });
                            }
                        }
                        break;
                    #endregion
                    #region Cabezal2
                    case "cmbmodel2":
                        llenarPictureDeImagen(2);
                        CargarComboColor(2);
                        if (cmbModel2.SelectedIndex > -1)
                        {
                            panel2.Visible = true;
                            if (cmbModel2.SelectedItem.ToString().Equals("MRX 1435"))
                            {
                                cmbAltura2.Items.Clear();
                                cmbAltura2.Items.AddRange(new object[]
                                {
                                "1-(71.8)",
                                "2-(143.6)",
                                "3-(215.4)"
                                });
                            }
                        }
                        break;
                    #endregion
                    #region Cabezal 3
                    case "cmbmodel3":
                        llenarPictureDeImagen(3);
                        CargarComboColor(3);
                        if (cmbModel3.SelectedIndex > -1)
                        {
                            panel3.Visible = true;
                            if (cmbModel3.SelectedItem.ToString().Equals("MRX 1435"))
                            {
                                cmbAltura3.Items.Clear();
                                cmbAltura3.Items.AddRange(new object[]
                                {
                                "1-(71.8)",
                                "2-(143.6)",
                                "3-(215.4)"
                                });
                            }
                        }
                        break;
                    #endregion
                    #region Cabezal 4
                    case "cmbmodel4":
                        llenarPictureDeImagen(4);
                        CargarComboColor(4);
                        if (cmbModel4.SelectedIndex > -1)
                        {
                            panel4.Visible = true;
                            // Slot 4 is also enabled here. Its buttons are switched to
                            // accept-only, because it has no delete to offer until it is accepted.
                            panel4.Enabled = true;
                            if (cmbModel4.SelectedItem.ToString().Equals("MRX 1435"))
                            {
                                cmbAltura4.Items.Clear();
                                cmbAltura4.Items.AddRange(new object[]
                                {
                                "1-(71.8)",
                                "2-(143.6)",
                                "3-(215.4)"
                                });
                            }
                            picCancelModel4.Visible = false;
                            lblDeleteHead4.Visible = false;
                            picAceptModel4.Visible = true;
                            lblAcceptHead4.Visible = true;
                        }
                        break;
                        #endregion
                }
            }
        }
        //utilizar cuando del cabezal seleccioado me elima la opcion de cabezal bicolor
        private void llenarCabezalConSegundoBicolor(int idCabezal)
        {
            // Reloads the slot's models, leaves none selected and locks the combo, which is the
            // state a follower slot is kept in. Slot 1 and any other id are not handled.
            switch (idCabezal)
            {
                case 2:
                    CargarCombosModelos(2);
                    cmbModel2.SelectedItem = null;
                    cmbModel2.Enabled = false;
                    break;
                case 3:
                    CargarCombosModelos(3);
                    cmbModel3.SelectedItem = null;
                    cmbModel3.Enabled = false;
                    break;
                case 4:
                    CargarCombosModelos(4);
                    cmbModel4.SelectedItem = null;
                    cmbModel4.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// Shows the picture for the model chosen in a slot; a model name without a case leaves the
        /// current picture unchanged. In slots 1 to 3, a missing selection makes ToString throw,
        /// and the catch puts the generic Resources.BRIRITOR picture instead. Slot 4 checks for
        /// null and keeps its picture.
        /// </summary>
        private void llenarPictureDeImagen(int id)
        {
            switch (id)
            {
                case 1:
                    try
                    {
                        switch (cmbModel1.SelectedItem.ToString())
                        {
                            case "BICOLOR MRX 735":
                                pic1.BackgroundImage = Resources.mrxBicolor;
                                break;
                            case "LCX17":
                                pic1.BackgroundImage = Resources.LCX_XAAR;
                                break;
                            case "LCX72":
                                pic1.BackgroundImage = Resources.LCX_SEIKO;
                                break;
                            case "MRX72":
                                pic1.BackgroundImage = Resources.Mrx_V2;
                                break;
                            case "MRX140":
                                pic1.BackgroundImage = Resources.MRX140;
                                break;
                            case "MR2 735":
                                pic1.BackgroundImage = Resources.MR2;
                                break;
                            case "MRX 735":
                                pic1.BackgroundImage = Resources.MRX;
                                break;
                            case "MRX 1435":
                                pic1.BackgroundImage = Resources.MRX_1435;
                                break;
                            case "UVX 735":
                                pic1.BackgroundImage = Resources.UVX;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        pic1.BackgroundImage = Resources.BRIRITOR;
                    }
                    break;
                case 2:
                    try
                    {
                        // A follower slot has no model of its own, so slot 2 shows the picture of
                        // slot 1's model when its own selection is empty. If slot 1 is also empty,
                        // the catch applies the generic picture.
                        string seleccionado = string.Empty;
                        if (cmbModel2.SelectedItem != null)
                        {
                            seleccionado = cmbModel2.SelectedItem.ToString();
                        }
                        else
                        {
                            seleccionado = cmbModel1.SelectedItem.ToString();
                        }
                        switch (seleccionado)
                        {
                            case "BICOLOR MRX 735":
                                pic2.BackgroundImage = Resources.mrxBicolor;
                                break;
                            case "LCX17":
                                pic2.BackgroundImage = Resources.LCX_XAAR;
                                break;
                            case "LCX72":
                                pic2.BackgroundImage = Resources.LCX_SEIKO;
                                break;
                            case "MRX72":
                                pic2.BackgroundImage = Resources.Mrx_V2;
                                break;
                            case "MRX140":
                                pic2.BackgroundImage = Resources.MRX140;
                                break;
                            case "MR2 735":
                                pic2.BackgroundImage = Resources.MR2;
                                break;
                            case "MRX 735":
                                pic2.BackgroundImage = Resources.MRX;
                                break;
                            case "MRX 1435":
                                pic2.BackgroundImage = Resources.MRX_1435;
                                break;
                            case "UVX 735":
                                pic2.BackgroundImage = Resources.UVX;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        pic2.BackgroundImage = Resources.BRIRITOR;
                    }

                    break;
                case 3:
                    try
                    {
                        // Same fallback one slot further: slot 3 without a model shows slot 2's
                        // picture, or the generic one if slot 2 is empty too.
                        string seleccionado = string.Empty;
                        if (cmbModel3.SelectedItem != null)
                        {
                            seleccionado = cmbModel3.SelectedItem.ToString();
                        }
                        else
                        {
                            seleccionado = cmbModel2.SelectedItem.ToString();
                        }
                        switch (seleccionado)
                        {
                            case "BICOLOR MRX 735":
                                pic3.BackgroundImage = Resources.mrxBicolor;
                                break;
                            case "LCX17":
                                pic3.BackgroundImage = Resources.LCX_XAAR;
                                break;
                            case "LCX72":
                                pic3.BackgroundImage = Resources.LCX_SEIKO;
                                break;
                            case "MRX72":
                                pic3.BackgroundImage = Resources.Mrx_V2;
                                break;
                            case "MRX140":
                                pic3.BackgroundImage = Resources.MRX140;
                                break;
                            case "MR2 735":
                                pic3.BackgroundImage = Resources.MR2;
                                break;
                            case "MRX 735":
                                pic3.BackgroundImage = Resources.MRX;
                                break;
                            case "MRX 1435":
                                pic3.BackgroundImage = Resources.MRX_1435;
                                break;
                            case "UVX 735":
                                pic3.BackgroundImage = Resources.UVX;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        pic3.BackgroundImage = Resources.BRIRITOR;
                    }

                    break;
                case 4:
                    try
                    {
                        // Slot 4 has no fallback to slot 3. An empty selection keeps whatever
                        // picture is already shown.
                        if (cmbModel4.SelectedItem != null)
                        {
                            switch (cmbModel4.SelectedItem.ToString())
                            {
                                case "BICOLOR MRX 735":
                                    pic4.BackgroundImage = Resources.mrxBicolor;
                                    break;
                                case "LCX17":
                                    pic4.BackgroundImage = Resources.LCX_XAAR;
                                    break;
                                case "LCX72":
                                    pic4.BackgroundImage = Resources.LCX_SEIKO;
                                    break;
                                case "MRX72":
                                    pic4.BackgroundImage = Resources.LCX_SEIKO;
                                    break;
                                case "MRX140":
                                    pic4.BackgroundImage = Resources.MRX140;
                                    break;
                                case "MR2 735":
                                    pic4.BackgroundImage = Resources.MR2;
                                    break;
                                case "MRX 735":
                                    pic4.BackgroundImage = Resources.MRX;
                                    break;
                                case "MRX 1435":
                                    pic4.BackgroundImage = Resources.MRX_1435;
                                    break;
                                case "UVX 735":
                                    pic4.BackgroundImage = Resources.UVX;
                                    break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        pic4.BackgroundImage = Resources.BRIRITOR;
                    }

                    break;
            }
        }
        #endregion
        #region botones de los picture box
        /// <summary>
        /// Confirms slot 1's model and does nothing while no model is selected. It hides every
        /// accept and delete control, shows delete only on slot 1 and locks the model. Then,
        /// depending on the model, it either opens slot 2 as a new head or fills slot 2 as the
        /// second half of slot 1 and opens slot 3. Accepted slots turn beige.
        /// </summary>
        private void picAceptModel1_Click(object sender, EventArgs e)
        {
            if (cmbModel1.SelectedIndex > -1)
            {
                // Both helpers hide the buttons of all slots, so the lines below can show exactly
                // the ones that now apply.
                esconderCancelarCabezales();
                esconderAceptarCanbiosCabezales();
                picCancelModel1.Visible = true;
                lblDeleteHead1.Visible = true;
                cmbAltura1.Enabled = true;

                cmbModel1.Enabled = false;

                // The height can be unselected after a two-slot model replaced the items. Level 1,
                // index 0, is the default.
                if (cmbAltura1.SelectedIndex < 0)
                {
                    cmbAltura1.SelectedIndex = 0;
                }

                switch (cmbModel1.SelectedItem.ToString())
                {
                    // BICOLOR MRX 735 spans slots 1 and 2. Slot 2 becomes a follower with no model
                    // combo and the bicolor picture. It keeps its own editable ink and is locked
                    // at the same height level as slot 1.
                    case "BICOLOR MRX 735":
                        panel1.Tag = "on";
                        panel2.Tag = "on";
                        panel2.Enabled = true;
                        // The model is cleared while the combo is still visible. A null model in
                        // slot 2 is what later code reads as "follower": accept saves it as
                        // "null", llenarPictureDeImagen falls back to slot 1, and borrarCabezalX
                        // picks slot 1 as the owner of the buttons.
                        cmbModel2.SelectedItem = null;

                        lblModel2.Visible = false;
                        cmbModel2.Visible = false;

                        CargarComboColor(2);
                        pic2.BackgroundImage = Resources.mrxBicolor;
                        cmbColor2.SelectedIndex = 0;
                        cmbColor2.Enabled = true;

                        // Same level for both halves. If slot 1 is at index 0 ("1-(71.8)"), slot 2
                        // is set to index 0 as well.
                        cmbAltura2.SelectedIndex = cmbAltura1.SelectedIndex;
                        cmbAltura2.Enabled = false;

                        cmbID2.SelectedIndex = 0;
                        // The follower gets no accept or delete panel of its own.
                        panelAceptarBorrar2.Visible = false;
                        // Slot 3 is opened with fresh models, colors and ID 0, ready for the next
                        // head. It shows its accept button below.
                        panel3.Enabled = true;
                        panelAceptarBorrar3.Visible = true;
                        CargarComboColor(3);
                        CargarCombosModelos(3);
                        cmbColor3.SelectedIndex = 0;
                        cmbID3.SelectedIndex = 0;
                        cmbModel1.Enabled = false;

                        // Beige marks accepted slots. BorrarHeads restores the panels' original
                        // background when a slot is cleared.
                        panel1.BackColor = Color.Beige;
                        panel2.BackColor = Color.Beige;

                        picAceptModel3.Visible = true;
                        lblAcceptHead3.Visible = true;
                        panel1.Visible = true;
                        panel2.Visible = true;
                        cmbModel3.Focus();
                        break;
                    // Single-slot models only tag slot 1 on. Slot 2 is opened as an independent
                    // head with its model combo visible, fresh lists, ID 0 and an accept button.
                    case "LCX17":
                        panel1.Tag = "on";
                        cmbModel2.Visible = true;
                        panel2.Enabled = true;
                        CargarCombosModelos(2);
                        CargarComboColor(2);
                        cmbColor2.SelectedIndex = 0;
                        cmbID2.SelectedIndex = 0;
                        panelAceptarBorrar2.Visible = true;
                        panel1.BackColor = Color.Beige;
                        picAceptModel2.Visible = true;
                        lblAcceptHead2.Visible = true;
                        panel1.Visible = true;
                        cmbModel2.Focus();
                        break;
                    case "LCX72":
                        panel1.Tag = "on";
                        panel2.Enabled = true;
                        cmbModel2.Visible = true;
                        CargarCombosModelos(2);
                        CargarComboColor(2);
                        cmbColor2.SelectedIndex = 0;
                        cmbID2.SelectedIndex = 0;
                        panelAceptarBorrar2.Visible = true;
                        panel1.BackColor = Color.Beige;
                        picAceptModel2.Visible = true;
                        lblAcceptHead2.Visible = true;
                        panel1.Visible = true;
                        cmbModel2.Focus();
                        break;
                    case "MRX72":
                        panel1.Tag = "on";
                        panel2.Enabled = true;
                        cmbModel2.Visible = true;
                        CargarCombosModelos(2);
                        CargarComboColor(2);
                        cmbColor2.SelectedIndex = 0;
                        cmbID2.SelectedIndex = 0;
                        panelAceptarBorrar2.Visible = true;
                        panel1.BackColor = Color.Beige;
                        picAceptModel2.Visible = true;
                        lblAcceptHead2.Visible = true;
                        panel1.Visible = true;
                        cmbModel2.Focus();
                        break;
                    case "MR2 735":
                        panel1.Tag = "on";
                        panel2.Enabled = true;
                        cmbModel2.Visible = true;
                        CargarCombosModelos(2);
                        CargarComboColor(2);
                        cmbColor2.SelectedIndex = 0;
                        cmbID2.SelectedIndex = 0;
                        panelAceptarBorrar2.Visible = true;
                        panel1.BackColor = Color.Beige;
                        picAceptModel2.Visible = true;
                        lblAcceptHead2.Visible = true;
                        panel1.Visible = true;
                        cmbModel2.Focus();
                        break;
                    case "MRX 735":
                        panel1.Tag = "on";
                        panel2.Enabled = true;
                        cmbModel2.Visible = true;
                        CargarCombosModelos(2);
                        CargarComboColor(2);
                        cmbColor2.SelectedIndex = 0;
                        cmbID2.SelectedIndex = 0;
                        panelAceptarBorrar2.Visible = true;
                        panel1.BackColor = Color.Beige;
                        picAceptModel2.Visible = true;
                        lblAcceptHead2.Visible = true;
                        panel1.Visible = true;
                        cmbModel2.Focus();
                        break;
                    // MRX 1435 spans slots 1 and 2 like the bicolor head. Here the follower sits
                    // one level higher and copies slot 1's ink, and both choices are locked.
                    case "MRX 1435":

                        panel1.Tag = "on";
                        panel2.Tag = "on";
                        panel2.Enabled = true;

                        cmbModel2.SelectedItem = null;
                        cmbModel2.Visible = false;

                        CargarComboColor(2);
                        pic2.BackgroundImage = Resources.MRX_1435;

                        // Example: slot 1 at index 0 ("1-(71.8)") puts slot 2 at index 1
                        // ("2-(143.6)"). The resulting index has to exist among cmbAltura2's
                        // items.
                        cmbAltura2.SelectedIndex = cmbAltura1.SelectedIndex + 1;

                        cmbAltura2.Enabled = false;

                        // The color list is bound by CargarComboColor(2) above before the index is
                        // copied, so there is an item to select.
                        cmbColor2.SelectedIndex = cmbColor1.SelectedIndex;
                        cmbColor2.Enabled = false;


                        cmbID2.SelectedIndex = 0;
                        panelAceptarBorrar2.Visible = false;
                        panel3.Enabled = true;
                        panelAceptarBorrar3.Visible = true;
                        CargarComboColor(3);
                        CargarCombosModelos(3);
                        cmbColor3.SelectedIndex = 0;
                        cmbID3.SelectedIndex = 0;
                        cmbModel1.Enabled = false;
                        panel1.BackColor = Color.Beige;
                        panel2.BackColor = Color.Beige;
                        picAceptModel3.Visible = true;
                        lblAcceptHead3.Visible = true;
                        panel1.Visible = true;
                        panel2.Visible = true;
                        cmbModel3.Focus();
                        break;
                    // MRX140 takes the same two-slot path as MRX 1435, with its own picture for
                    // the follower.
                    case "MRX140":

                        panel1.Tag = "on";
                        panel2.Tag = "on";
                        panel2.Enabled = true;

                        cmbModel2.SelectedItem = null;
                        cmbModel2.Visible = false;


                        CargarComboColor(2);
                        pic2.BackgroundImage = Resources.MRX140;

                        cmbAltura2.SelectedIndex = cmbAltura1.SelectedIndex + 1;

                        cmbAltura2.Enabled = false;

                        cmbColor2.SelectedIndex = cmbColor1.SelectedIndex;
                        cmbColor2.Enabled = false;


                        cmbID2.SelectedIndex = 0;
                        panelAceptarBorrar2.Visible = false;
                        panel3.Enabled = true;
                        panelAceptarBorrar3.Visible = true;
                        CargarComboColor(3);
                        CargarCombosModelos(3);
                        cmbColor3.SelectedIndex = 0;
                        cmbID3.SelectedIndex = 0;
                        cmbModel1.Enabled = false;
                        panel1.BackColor = Color.Beige;
                        panel2.BackColor = Color.Beige;
                        picAceptModel3.Visible = true;
                        lblAcceptHead3.Visible = true;
                        panel1.Visible = true;
                        panel2.Visible = true;
                        cmbModel3.Focus();
                        break;
                    case "UVX 735":
                        panel1.Tag = "on";
                        panel2.Enabled = true;
                        cmbModel2.Visible = true;
                        CargarCombosModelos(2);
                        CargarComboColor(2);
                        cmbColor2.SelectedIndex = 0;
                        cmbID2.SelectedIndex = 0;
                        panelAceptarBorrar2.Visible = true;
                        panel1.BackColor = Color.Beige;
                        picAceptModel2.Visible = true;
                        lblAcceptHead2.Visible = true;
                        panel1.Visible = true;
                        cmbModel2.Focus();
                        break;
                }
            }
        }
        /// <summary>
        /// Confirms slot 2's model with the same scheme one slot to the right. Single-slot models
        /// open slot 3, while two-slot models turn slot 3 into the follower and open slot 4.
        /// </summary>
        private void picAceptModel2_Click(object sender, EventArgs e)
        {
            if (cmbModel2.SelectedIndex > -1)
            {
                esconderCancelarCabezales();
                esconderAceptarCanbiosCabezales();
                picCancelModel2.Visible = true;
                lblDeleteHead2.Visible = true;
                cmbAltura2.Enabled = true;
                cmbModel2.Enabled = false;

                if (cmbAltura2.SelectedIndex < 0) {
                    cmbAltura2.SelectedIndex = 0;
                }
                switch (cmbModel2.SelectedItem.ToString()) {
                    // A bicolor head in slot 2 fills slot 3 at the same level and opens slot 4.
                    // Slot 4's model list leaves out two-slot heads.
                    case "BICOLOR MRX 735":
                        panel2.Tag = "on";
                        panel3.Tag = "on";
                        panel3.Enabled = true;
                        cmbModel3.SelectedItem = null;

                        lblModel3.Visible = false;
                        cmbModel3.Visible = false;

                        // Same level for both halves. If slot 2 is at index 1, slot 3 is set to
                        // index 1.
                        cmbAltura3.SelectedIndex = cmbAltura2.SelectedIndex;
                        cmbAltura3.Enabled = false;

                        CargarComboColor(3);
                        pic3.BackgroundImage = Resources.mrxBicolor;
                        cmbColor3.SelectedIndex = 0;
                        cmbID3.SelectedIndex = 0;
                        panelAceptarBorrar3.Visible = false;
                        panel4.Enabled = true;
                        panelAceptarBorrar4.Visible = true;
                        CargarComboColor(4);
                        CargarCombosModelos(4);
                        cmbColor4.SelectedIndex = 0;
                        cmbID4.SelectedIndex = 0;
                        panel2.BackColor = Color.Beige;
                        panel3.BackColor = Color.Beige;
                        picAceptModel4.Visible = true;
                        lblAcceptHead4.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        cmbModel4.Focus();
                        break;
                    case "LCX17":
                        panel2.Tag = "on";
                        panel3.Enabled = true;
                        cmbModel3.Visible = true;
                        CargarCombosModelos(3);
                        CargarComboColor(3);
                        cmbColor3.SelectedIndex = 0;
                        cmbID3.SelectedIndex = 0;
                        panelAceptarBorrar3.Visible = true;
                        panel2.BackColor = Color.Beige;
                        picAceptModel3.Visible = true;
                        lblAcceptHead3.Visible = true;
                        panel2.Visible = true;
                        cmbModel3.Focus();
                        break;
                    case "LCX72":
                        panel2.Tag = "on";
                        panel3.Enabled = true;
                        cmbModel3.Visible = true;
                        CargarCombosModelos(3);
                        CargarComboColor(3);
                        cmbColor3.SelectedIndex = 0;
                        cmbID3.SelectedIndex = 0;
                        panelAceptarBorrar3.Visible = true;
                        panel2.BackColor = Color.Beige;
                        picAceptModel3.Visible = true;
                        lblAcceptHead3.Visible = true;
                        panel2.Visible = true;
                        cmbModel3.Focus();
                        break;
                    case "MRX72":
                        panel2.Tag = "on";
                        panel3.Enabled = true;
                        cmbModel3.Visible = true;
                        CargarCombosModelos(3);
                        CargarComboColor(3);
                        cmbColor3.SelectedIndex = 0;
                        cmbID3.SelectedIndex = 0;
                        panelAceptarBorrar3.Visible = true;
                        panel2.BackColor = Color.Beige;
                        picAceptModel3.Visible = true;
                        lblAcceptHead3.Visible = true;
                        panel2.Visible = true;
                        cmbModel3.Focus();
                        break;
                    case "MR2 735":
                        panel2.Tag = "on";
                        panel3.Enabled = true;
                        cmbModel3.Visible = true;
                        CargarCombosModelos(3);
                        CargarComboColor(3);
                        cmbColor3.SelectedIndex = 0;
                        cmbID3.SelectedIndex = 0;
                        panelAceptarBorrar3.Visible = true;
                        panel2.BackColor = Color.Beige;
                        picAceptModel3.Visible = true;
                        lblAcceptHead3.Visible = true;
                        panel2.Visible = true;
                        cmbModel3.Focus();
                        break;
                    case "MRX 735":
                        panel2.Tag = "on";
                        panel3.Enabled = true;
                        cmbModel3.Visible = true;
                        CargarCombosModelos(3);
                        CargarComboColor(3);
                        cmbColor3.SelectedIndex = 0;
                        cmbID3.SelectedIndex = 0;
                        panelAceptarBorrar3.Visible = true;
                        panel2.BackColor = Color.Beige;
                        picAceptModel3.Visible = true;
                        lblAcceptHead3.Visible = true;
                        panel2.Visible = true;
                        cmbModel3.Focus();
                        break;
                    // MRX 1435 in slot 2 gives slot 3 the same ink and the next level. Example:
                    // slot 2 at index 1 ("2-(143.6)") puts slot 3 at index 2 ("3-(215.4)").
                    case "MRX 1435":
                        panel2.Tag = "on";
                        panel3.Tag = "on";
                        panel3.Enabled = true;

                        cmbModel3.SelectedItem = null;
                        cmbModel3.Visible = false;

                        CargarComboColor(3);
                        pic3.BackgroundImage = Resources.MRX_1435;

                        cmbColor3.SelectedIndex = cmbColor2.SelectedIndex;
                        cmbColor3.Enabled = false;
                        cmbID3.SelectedIndex = 0;
                        panelAceptarBorrar3.Visible = false;

                        // Slot 4's lists are prepared for the next head, and its accept button is
                        // shown a few lines below.
                        CargarComboColor(4);
                        CargarCombosModelos(4);
                        cmbColor4.SelectedIndex = 0;
                        cmbModel2.Enabled = false;
                        panel2.BackColor = Color.Beige;
                        panel3.BackColor = Color.Beige;
                        picAceptModel4.Visible = true;
                        lblAcceptHead4.Visible = true;
                        // The height is copied after the color. Both copies use slot 2's current
                        // selections.
                        cmbAltura3.SelectedIndex = cmbAltura2.SelectedIndex + 1;

                        cmbAltura3.Enabled = false;


                        panel2.Visible = true;
                        panel3.Visible = true;
                        cmbModel4.Focus();
                        break;
                    // This branch matches only a model named exactly "MRX 140". It mirrors the MRX
                    // 1435 branch with the MRX140 picture.
                    case "MRX 140":
                        panel2.Tag = "on";
                        panel3.Tag = "on";
                        panel3.Enabled = true;

                        cmbModel3.SelectedItem = null;
                        cmbModel3.Visible = false;


                        CargarComboColor(3);
                        pic3.BackgroundImage = Resources.MRX140;

                        cmbColor3.SelectedIndex = cmbColor2.SelectedIndex;
                        cmbColor3.Enabled = false;
                        cmbID3.SelectedIndex = 0;
                        panelAceptarBorrar3.Visible = false;

                        CargarComboColor(4);
                        CargarCombosModelos(4);
                        cmbColor4.SelectedIndex = 0;
                        cmbModel2.Enabled = false;
                        panel2.BackColor = Color.Beige;
                        panel3.BackColor = Color.Beige;
                        picAceptModel4.Visible = true;
                        lblAcceptHead4.Visible = true;
                        cmbAltura3.SelectedIndex = cmbAltura2.SelectedIndex + 1;
                        cmbAltura3.Enabled = false;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        cmbModel4.Focus();
                        break;
                    case "UVX 735":
                        panel2.Tag = "on";
                        panel3.Enabled = true;
                        cmbModel3.Visible = true;
                        CargarCombosModelos(3);
                        CargarComboColor(3);
                        cmbColor3.SelectedIndex = 0;
                        cmbID3.SelectedIndex = 0;
                        panelAceptarBorrar3.Visible = true;
                        panel2.BackColor = Color.Beige;
                        picAceptModel3.Visible = true;
                        lblAcceptHead3.Visible = true;
                        panel2.Visible = true;
                        cmbModel3.Focus();
                        break;
                }
            }
        }
        /// <summary>
        /// Confirms slot 3's model. Single-slot models open slot 4, while two-slot models fill slot
        /// 4 as the follower, which leaves no free slot.
        /// </summary>
        private void picAceptModel3_Click(object sender, EventArgs e)
        {
            if (cmbModel3.SelectedIndex > -1)
            {
                esconderCancelarCabezales();
                esconderAceptarCanbiosCabezales();
                picCancelModel3.Visible = true;
                lblDeleteHead3.Visible = true;
                cmbAltura3.Enabled = true;
                cmbModel3.Enabled = false;

                if (cmbAltura3.SelectedIndex < 0)
                {
                    cmbAltura3.SelectedIndex = 0;
                }

                switch (cmbModel3.SelectedItem.ToString()) {
                    // A bicolor head in slot 3 tags slots 2, 3 and 4 on and fills slot 4 as the
                    // follower. No further slot exists, so no other accept button is shown.
                    case "BICOLOR MRX 735":
                        panel2.Tag = "on";
                        panel3.Tag = "on";
                        panel4.Tag = "on";
                        CargarComboColor(4);
                        CargarCombosModelos(4);
                        panel4.Enabled = true;
                        cmbModel4.SelectedItem = null;

                        lblModel4.Visible = false;
                        cmbModel4.Visible = false;

                        pic4.BackgroundImage = Resources.mrxBicolor;
                        cmbColor4.SelectedIndex = 0;
                        cmbColor4.Enabled = true;
                        cmbID4.SelectedIndex = 0;
                        panelAceptarBorrar4.Visible = false;
                        panel4.Enabled = true;
                        panelAceptarBorrar3.Visible = true;
                        cmbModel3.Enabled = false;
                        panel3.BackColor = Color.Beige;
                        panel4.BackColor = Color.Beige;

                        // Same level for both halves: slot 3 at index 2 ("3-(215.4)") puts slot 4
                        // at index 2 too.
                        cmbAltura4.SelectedIndex = cmbAltura3.SelectedIndex;
                        cmbAltura4.Enabled = false;
                        panel3.Visible = true;
                        panel4.Visible = true;
                        break;
                    case "LCX17":
                        panel3.Tag = "on";
                        panel4.Enabled = true;
                        cmbModel4.Visible = true;
                        CargarCombosModelos(4);
                        CargarComboColor(4);
                        cmbColor4.SelectedIndex = 0;
                        cmbID4.SelectedIndex = 0;
                        panelAceptarBorrar4.Visible = true;
                        panel3.BackColor = Color.Beige;
                        picAceptModel4.Visible = true;
                        lblAcceptHead4.Visible = true;
                        panel3.Visible = true;
                        cmbModel4.Focus();
                        break;
                    case "LCX72":
                        panel3.Tag = "on";
                        panel4.Enabled = true;
                        cmbModel4.Visible = true;
                        CargarCombosModelos(4);
                        CargarComboColor(4);
                        cmbColor4.SelectedIndex = 0;
                        cmbID4.SelectedIndex = 0;
                        panelAceptarBorrar4.Visible = true;
                        panel3.BackColor = Color.Beige;
                        picAceptModel4.Visible = true;
                        lblAcceptHead4.Visible = true;
                        panel3.Visible = true;
                        cmbModel4.Focus();
                        break;
                    case "MRX72":
                        panel3.Tag = "on";
                        panel4.Enabled = true;
                        cmbModel4.Visible = true;
                        CargarCombosModelos(4);
                        CargarComboColor(4);
                        cmbColor4.SelectedIndex = 0;
                        cmbID4.SelectedIndex = 0;
                        panelAceptarBorrar4.Visible = true;
                        panel3.BackColor = Color.Beige;
                        picAceptModel4.Visible = true;
                        lblAcceptHead4.Visible = true;
                        panel3.Visible = true;
                        cmbModel4.Focus();
                        break;
                    case "MR2 735":
                        panel3.Tag = "on";
                        panel4.Enabled = true;
                        CargarCombosModelos(4);
                        cmbModel4.Visible = true;
                        CargarComboColor(4);
                        cmbColor4.SelectedIndex = 0;
                        cmbID4.SelectedIndex = 0;
                        panelAceptarBorrar4.Visible = true;
                        panel3.BackColor = Color.Beige;
                        picAceptModel4.Visible = true;
                        lblAcceptHead4.Visible = true;
                        panel3.Visible = true;
                        cmbModel4.Focus();
                        break;
                    case "MRX 735":
                        panel3.Tag = "on";
                        panel4.Enabled = true;
                        CargarCombosModelos(4);
                        cmbModel4.Visible = true;
                        CargarComboColor(4);
                        cmbColor4.SelectedIndex = 0;
                        cmbID4.SelectedIndex = 0;
                        panelAceptarBorrar4.Visible = true;
                        panel3.BackColor = Color.Beige;
                        picAceptModel4.Visible = true;
                        lblAcceptHead4.Visible = true;
                        panel3.Visible = true;
                        cmbModel4.Focus();
                        break;
                    // MRX 1435 in slot 3 copies its ink into slot 4 and gives it the next level.
                    // Example: slot 3 at index 2 ("3-(215.4)") gives slot 4 index 3 ("4-(287.2)"),
                    // the last of cmbAltura4's four items.
                    case "MRX 1435":
                        panel3.Tag = "on";
                        panel4.Tag = "on";
                        cmbModel4.Visible = true;
                        CargarComboColor(4);
                        CargarCombosModelos(4);
                        panel4.Enabled = true;
                        cmbModel4.SelectedItem = null;

                        cmbModel4.Visible = false;

                        pic4.BackgroundImage = Resources.MRX_1435;
                        cmbColor4.SelectedIndex = cmbColor3.SelectedIndex;
                        cmbColor4.Enabled = false;
                        cmbID4.SelectedIndex = 0;
                        panelAceptarBorrar4.Visible = false;
                        panel4.Enabled = true;
                        cmbModel3.Enabled = false;
                        panel3.BackColor = Color.Beige;
                        panel4.BackColor = Color.Beige;
                        cmbAltura4.SelectedIndex = cmbAltura3.SelectedIndex + 1;
                        cmbAltura4.Enabled = false;
                        panel3.Visible = true;
                        panel4.Visible = true;
                        break;
                    // Two-slot branch for a model named exactly "MRX 140", filling slot 4 with the
                    // MRX140 picture.
                    case "MRX 140":
                        panel3.Tag = "on";
                        panel4.Tag = "on";
                        cmbModel4.Visible = true;
                        CargarComboColor(4);
                        CargarCombosModelos(4);
                        panel4.Enabled = true;
                        cmbModel4.SelectedItem = null;

                        cmbModel4.Visible = false;

                        pic4.BackgroundImage = Resources.MRX140;
                        cmbColor4.SelectedIndex = cmbColor3.SelectedIndex;
                        cmbColor4.Enabled = false;
                        cmbID4.SelectedIndex = 0;
                        panelAceptarBorrar4.Visible = false;
                        panel4.Enabled = true;
                        cmbModel3.Enabled = true;
                        panel3.BackColor = Color.Beige;
                        panel4.BackColor = Color.Beige;
                        cmbAltura4.SelectedIndex = cmbAltura3.SelectedIndex + 1;
                        cmbAltura4.Enabled = false;
                        panel3.Visible = true;
                        panel4.Visible = true;
                        break;
                    case "UVX 735":
                        panel3.Tag = "on";
                        panel4.Enabled = true;
                        cmbModel4.Visible = true;
                        CargarCombosModelos(4);
                        CargarComboColor(4);
                        cmbColor4.SelectedIndex = 0;
                        cmbID4.SelectedIndex = 0;
                        panelAceptarBorrar4.Visible = true;
                        panel3.BackColor = Color.Beige;
                        picAceptModel4.Visible = true;
                        lblAcceptHead4.Visible = true;
                        panel3.Visible = true;
                        cmbModel4.Focus();
                        break;
                }
            }
        }
        /// <summary>
        /// Confirms slot 4. Only single-slot cases exist here, because CargarCombosModelos(4)
        /// leaves the two-slot models out, and no further slot is opened.
        /// </summary>
        private void picAceptModel4_Click(object sender, EventArgs e)
        {
            if (cmbModel4.SelectedIndex > -1)
            {
                esconderCancelarCabezales();
                esconderAceptarCanbiosCabezales();
                picCancelModel4.Visible = true;
                lblDeleteHead4.Visible = true;
                cmbAltura4.Enabled = true;
                cmbModel4.Enabled = false;
                if (cmbAltura4.SelectedIndex < 0) {
                    cmbAltura4.SelectedIndex = 0;
                }
                switch (cmbModel4.SelectedItem.ToString()) {
                    case "LCX17":
                        panel4.Tag = "on";
                        panel4.BackColor = Color.Beige;
                        panel4.Visible = true;
                        break;
                    case "LCX72":
                        panel4.Tag = "on";
                        panel4.BackColor = Color.Beige;
                        panel4.Visible = true;
                        break;
                    case "MRX72":
                        panel4.Tag = "on";
                        panel4.BackColor = Color.Beige;
                        panel4.Visible = true;
                        break;
                    case "MR2 735":
                        panel4.Tag = "on";
                        panel4.BackColor = Color.Beige;
                        panel4.Visible = true;
                        break;
                    case "MRX 735":
                        panel4.Tag = "on";
                        panel4.BackColor = Color.Beige;
                        panel4.Visible = true;
                        break;
                    case "UVX 735":
                        panel4.Tag = "on";
                        panel4.BackColor = Color.Beige;
                        panel4.Visible = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Hides the delete controls of all four slots. Callers then show the one that applies.
        /// </summary>
        private void esconderCancelarCabezales()
        {
            lblDeleteHead1.Visible = false;
            picCancelModel1.Visible = false;
            lblDeleteHead2.Visible = false;
            picCancelModel2.Visible = false;
            lblDeleteHead3.Visible = false;
            picCancelModel3.Visible = false;
            lblDeleteHead4.Visible = false;
            picCancelModel4.Visible = false;
        }
        /// <summary>
        /// Hides the accept controls of all four slots, so at most the slot a caller chooses offers
        /// accept afterwards.
        /// </summary>
        private void esconderAceptarCanbiosCabezales()
        {
            picAceptModel1.Visible = false;
            lblAcceptHead1.Visible = false;
            picAceptModel2.Visible = false;
            lblAcceptHead2.Visible = false;
            picAceptModel3.Visible = false;
            lblAcceptHead3.Visible = false;
            picAceptModel4.Visible = false;
            lblAcceptHead4.Visible = false;
        }
        #endregion
        #region Botones de los combo box color e ID
        /// <summary>
        /// Shared handler for the four ID combos. It parses the newly chosen ID and lets
        /// modificarComboSiExiste swap it away from any other slot that shows the same ID.
        /// </summary>
        private void cmbID_SelectedIndexChanged(object sender, EventArgs e)
        {
            ColorComboBox.ComboBoxCustomize cbo = (ColorComboBox.ComboBoxCustomize)sender;
            switch (cbo.Name.ToLower())
            {
                #region case "cmbID1":
                case "cmbid1":
                    // The item text is numeric ("0" to "3"), so Convert.ToInt32 yields the ID
                    // itself. A selection has to exist when this runs.
                    int idCabezal11 = Convert.ToInt32(cbo.SelectedItem.ToString());

                    modificarComboSiExiste(1, idCabezal11);

                    break;
                #endregion
                #region case "cmbID2":
                case "cmbid2":
                    int idCabezal2 = Convert.ToInt32(cbo.SelectedItem.ToString());

                    modificarComboSiExiste(2, idCabezal2);
                    break;
                #endregion
                #region case "cmbID3":
                case "cmbid3":
                    int idCabezal3 = Convert.ToInt32(cbo.SelectedItem.ToString());

                    modificarComboSiExiste(3, idCabezal3);
                    break;
                #endregion
                #region case "cmbID4":
                case "cmbid4":
                    int idCabezal4 = Convert.ToInt32(cbo.SelectedItem.ToString());
                    modificarComboSiExiste(4, idCabezal4);
                    break;
                    #endregion
            }
        }
        /// <summary>
        /// Runs in two passes. First it shows the drop picture for the slot's chosen ink. Then, if
        /// the slot holds an MRX 1435, it copies the same color index into the follower slot.
        /// </summary>
        private void cmbColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            ColorComboBox.ComboBoxCustomize cbo = (ColorComboBox.ComboBoxCustomize)sender;
            switch (cbo.Name.ToLower())
            {
                case "cmbcolor1":
                    // SelectedValue is null while the combo has no bound selection, and in that
                    // case the drop picture is left as it is.
                    if (cmbColor1.SelectedValue != null) {
                        switch (cmbColor1.SelectedValue.ToString()) {
                            case "Black":
                                picGota1.BackgroundImage = Resources.negro;
                                break;
                            case "Red":
                                picGota1.BackgroundImage = Resources.rojo;
                                break;
                            case "Green":
                                picGota1.BackgroundImage = Resources.verde;
                                break;
                            case "Blue":
                                picGota1.BackgroundImage = Resources.azul;
                                break;
                            // Any key other than the four inks falls back to the black drop.
                            default:
                                picGota1.BackgroundImage = Resources.negro;
                                break;
                        }
                    }                    
                    break;
                case "cmbcolor2":
                    if (cmbColor2.SelectedValue != null) {
                        switch (cmbColor2.SelectedValue.ToString()) {
                            case "Black":
                                picGota2.BackgroundImage = Resources.negro;
                                break;
                            case "Red":
                                picGota2.BackgroundImage = Resources.rojo;
                                break;
                            case "Green":
                                picGota2.BackgroundImage = Resources.verde;
                                break;
                            case "Blue":
                                picGota2.BackgroundImage = Resources.azul;
                                break;
                            default:
                                picGota2.BackgroundImage = Resources.negro;
                                break;
                        }
                    }                    
                    break;
                case "cmbcolor3":
                    if (cmbColor3.SelectedValue != null) {
                        switch (cmbColor3.SelectedValue.ToString()) {
                            case "Black":
                                picGota3.BackgroundImage = Resources.negro;
                                break;
                            case "Red":
                                picGota3.BackgroundImage = Resources.rojo;
                                break;
                            case "Green":
                                picGota3.BackgroundImage = Resources.verde;
                                break;
                            case "Blue":
                                picGota3.BackgroundImage = Resources.azul;
                                break;
                            default:
                                picGota3.BackgroundImage = Resources.negro;
                                break;
                        }
                    }
                    break;
                case "cmbcolor4":
                    if (cmbColor4.SelectedValue != null) {
                        switch (cmbColor4.SelectedValue.ToString()) {
                            case "Black":
                                picGota4.BackgroundImage = Resources.negro;
                                break;
                            case "Red":
                                picGota4.BackgroundImage = Resources.rojo;
                                break;
                            case "Green":
                                picGota4.BackgroundImage = Resources.verde;
                                break;
                            case "Blue":
                                picGota4.BackgroundImage = Resources.azul;
                                break;
                            default:
                                picGota4.BackgroundImage = Resources.negro;
                                break;
                        }
                    }                    
                    break;
            }

            switch (cbo.Name.ToLower())
            {
                #region case "cmbcolor1":
                case "cmbcolor1":
                    // An MRX 1435 follower prints with the leader's ink, so every color change on
                    // the leader is mirrored. The follower's list is bound first if it is still
                    // empty.
                    if ((cmbModel1.SelectedItem != null) && (cmbModel1.SelectedItem.ToString().Equals("MRX 1435")))
                    {
                        if (cmbColor2.Items.Count > 0)
                        {
                            // Copying the index is enough because every color combo is bound to
                            // the same four keys in the same order.
                            cmbColor2.SelectedIndex = cmbColor1.SelectedIndex;
                        }
                        else
                        {
                            CargarComboColor(2);
                            cmbColor2.SelectedIndex = cmbColor1.SelectedIndex;
                        }
                    }
                    break;
                #endregion
                #region case "cmbcolor2":
                case "cmbcolor2":
                    if ((cmbModel2.SelectedItem != null) && (cmbModel2.SelectedItem.ToString().Equals("MRX 1435")))
                    {
                        if (cmbColor3.Items.Count > 0)
                        {
                            cmbColor3.SelectedIndex = cmbColor2.SelectedIndex;
                        }
                        else
                        {
                            CargarComboColor(3);
                            cmbColor3.SelectedIndex = cmbColor2.SelectedIndex;
                        }
                    }
                    break;
                    #endregion
                #region case "cmbcolor3":
                // Slot 3 mirrors into slot 4. Slot 4 has no case in this pass because no slot
                // follows it.
                case "cmbcolor3":
                    if ((cmbModel3.SelectedItem != null) && (cmbModel3.SelectedItem.ToString().Equals("MRX 1435")))
                    {
                        if (cmbColor4.Items.Count > 0)
                        {
                            cmbColor4.SelectedIndex = cmbColor3.SelectedIndex;
                        }
                        else
                        {
                            CargarComboColor(4);
                            cmbColor4.SelectedIndex = cmbColor3.SelectedIndex;
                        }
                    }
                    break;
                    #endregion
            }
        }
        /// <summary>
        /// Keeps IDs distinct by swapping. Any other slot that shows the ID just chosen in slot
        /// idCombo receives that slot's previous ID, captured on mouse down. Example: slot 1 shows
        /// 0 and slot 3 shows 2; the user opens slot 1 (0 is stored) and picks 2, so slot 3 is set
        /// to "0".
        /// </summary>
        private void modificarComboSiExiste(int idCombo, int idCabezal)
        {
            switch (idCombo)
            {
                #region MyRegion
                case 1:

                    if ((cmbID2.SelectedItem != null) && (cmbID2.SelectedItem.ToString().Equals(idCabezal.ToString())))
                    {
                        // Setting another combo's selection raises its own SelectedIndexChanged.
                        // That runs this check again for that slot, using that slot's own stored
                        // previous ID.
                        cmbID2.SelectedItem = intcmbIDAnterior1.ToString();
                    }
                    if ((cmbID3.SelectedItem != null) && (cmbID3.SelectedItem.ToString().Equals(idCabezal.ToString())))
                    {
                        cmbID3.SelectedItem = intcmbIDAnterior1.ToString();
                    }
                    if ((cmbID4.SelectedItem != null) && (cmbID4.SelectedItem.ToString().Equals(idCabezal.ToString())))
                    {
                        cmbID4.SelectedItem = intcmbIDAnterior1.ToString();
                    }
                    break;
                #endregion
                case 2:
                    if ((cmbID1.SelectedItem != null) && (cmbID1.SelectedItem.ToString().Equals(idCabezal.ToString())))
                    {
                        cmbID1.SelectedItem = intcmbIDAnterior2.ToString();
                    }
                    if ((cmbID3.SelectedItem != null) && (cmbID3.SelectedItem.ToString().Equals(idCabezal.ToString())))
                    {
                        cmbID3.SelectedItem = intcmbIDAnterior2.ToString();
                    }
                    if ((cmbID4.SelectedItem != null) && (cmbID4.SelectedItem.ToString().Equals(idCabezal.ToString())))
                    {
                        cmbID4.SelectedItem = intcmbIDAnterior2.ToString();
                    }
                    break;
                case 3:
                    if ((cmbID2.SelectedItem != null) && (cmbID2.SelectedItem.ToString().Equals(idCabezal.ToString())))
                    {
                        cmbID2.SelectedItem = intcmbIDAnterior3.ToString();
                    }
                    if ((cmbID1.SelectedItem != null) && (cmbID1.SelectedItem.ToString().Equals(idCabezal.ToString())))
                    {
                        cmbID1.SelectedItem = intcmbIDAnterior3.ToString();
                    }
                    if ((cmbID4.SelectedItem != null) && (cmbID4.SelectedItem.ToString().Equals(idCabezal.ToString())))
                    {
                        cmbID4.SelectedItem = intcmbIDAnterior3.ToString();
                    }
                    break;
                case 4:
                    if ((cmbID2.SelectedItem != null) && (cmbID2.SelectedItem.ToString().Equals(idCabezal.ToString())))
                    {
                        cmbID2.SelectedItem = intcmbIDAnterior4.ToString();
                    }
                    if ((cmbID3.SelectedItem != null) && (cmbID3.SelectedItem.ToString().Equals(idCabezal.ToString())))
                    {
                        cmbID3.SelectedItem = intcmbIDAnterior4.ToString();
                    }
                    if ((cmbID1.SelectedItem != null) && (cmbID1.SelectedItem.ToString().Equals(idCabezal.ToString())))
                    {
                        cmbID1.SelectedItem = intcmbIDAnterior4.ToString();
                    }
                    break;
            }
        }
        /// <summary>
        /// Stores the ID shown before the user opens the list, so the change handler knows what to
        /// hand back to a clashing slot. Only a mouse press on the combo records it.
        /// </summary>
        private void cmbID1_MouseDown(object sender, MouseEventArgs e)
        {
            if ((cmbID1.SelectedItem != null) && (cmbID1.SelectedItem.ToString() != string.Empty))
            {
                intcmbIDAnterior1 = Convert.ToInt32(cmbID1.SelectedItem.ToString());
            }
        }
        /// <summary>
        /// Same capture for slot 2's ID.
        /// </summary>
        private void cmbID2_MouseDown(object sender, MouseEventArgs e)
        {
            if ((cmbID2.SelectedItem != null) && (cmbID2.SelectedItem.ToString() != string.Empty))
            {
                intcmbIDAnterior2 = Convert.ToInt32(cmbID2.SelectedItem.ToString());
            }
        }
        /// <summary>
        /// Same capture for slot 3's ID.
        /// </summary>
        private void cmbID3_MouseDown(object sender, MouseEventArgs e)
        {
            if ((cmbID3.SelectedItem != null) && (cmbID3.SelectedItem.ToString() != string.Empty))
            {
                intcmbIDAnterior3 = Convert.ToInt32(cmbID3.SelectedItem.ToString());
            }
        }
        /// <summary>
        /// Same capture for slot 4's ID.
        /// </summary>
        private void cmbID4_MouseDown(object sender, MouseEventArgs e)
        {
            if ((cmbID4.SelectedItem != null) && (cmbID4.SelectedItem.ToString() != string.Empty))
            {
                intcmbIDAnterior4 = Convert.ToInt32(cmbID4.SelectedItem.ToString());
            }
        }
        #endregion
        #region Borrar Cabezal
        /// <summary>
        /// Shared delete handler. The slot comes from the last character of the clicked picture's
        /// name: "piccancelmodel3" ends in "3". It reopens that slot's model, clears the slot and
        /// its follower through borrarCabezalX, empties the model lists of every slot to its right,
        /// and then shows delete on the highest slot still on.
        /// </summary>
        private void picCancelModel_Click(object sender, EventArgs e)
        {
            string s = ((PictureBox)sender).Name.ToLower();
            if (s.EndsWith("1"))
            {
                cmbModel1.Enabled = true;
                borrarCabezalX(1);
                cmbModel1.Focus();
                // Slots to the right lose their model lists. They are refilled only when a head to
                // their left is accepted again.
                cmbModel2.Items.Clear();
                cmbModel3.Items.Clear();
                cmbModel4.Items.Clear();
            }
            if (s.EndsWith("2"))
            {
                cmbModel2.Enabled = true;
                borrarCabezalX(2);
                cmbModel2.Focus();
                cmbModel3.Items.Clear();
                cmbModel4.Items.Clear();
            }
            if (s.EndsWith("3"))
            {
                cmbModel3.Enabled = true;
                borrarCabezalX(3);
                cmbModel3.Focus();
                cmbModel4.Items.Clear();
            }
            if (s.EndsWith("4"))
            {
                cmbModel4.Enabled = true;
                borrarCabezalX(4);
                cmbModel4.Focus();
            }

            RefrescarBotonDeBorrar();
        }
        /// <summary>
        /// Clears one slot and gives the buttons back to the slot before it. A slot holding BICOLOR
        /// MRX 735 or MRX 1435 also clears its follower. The slot's model combo has to have a
        /// selection, since its name is read without a null check.
        /// </summary>
        private void borrarCabezalX(int idCabezal)
        {
            esconderCancelarCabezales();
            esconderAceptarCanbiosCabezales();
            switch (idCabezal)
            {
                case 1:
                    #region Cabezal1
                    // The follower is cleared first, so BorrarHeads(1) finds panel2 off and resets
                    // slot 1 to defaults instead of copying slot 2's values.
                    if ((cmbModel1.SelectedItem.ToString().Equals("BICOLOR MRX 735")) || (cmbModel1.SelectedItem.ToString().Equals("MRX 1435")))
                    {
                        BorrarHeads(2);
                        BorrarHeads(1);
                    }
                    else
                    {
                        BorrarHeads(1);
                        lblAcceptHead1.Visible = true;
                        picAceptModel1.Visible = true;
                    }
                    // Removing slot 1 closes the whole row. The pictures of slots 2 to 4 are
                    // blanked and their panels disabled, so slot 1 is the only slot left to edit.
                    cmbModel1.Enabled = true;
                    cmbColor1.Enabled = true;
                    pic2.BackgroundImage = null;
                    pic3.BackgroundImage = null;
                    pic4.BackgroundImage = null;
                    picGota2.BackgroundImage = null;
                    picGota3.BackgroundImage = null;
                    picGota4.BackgroundImage = null;
                    panel2.Enabled = false;
                    panel3.Enabled = false;
                    panel4.Enabled = false;
                    lblAcceptHead1.Visible = true;
                    picAceptModel1.Visible = true;
                    cmbModel1.Visible = true;
                    break;
                #endregion
                case 2:
                    #region Cabezal2
                    // Two-slot head in slot 2: slot 3, its follower, is cleared before slot 2, for
                    // the same reason as for slot 1.
                    if ((cmbModel2.SelectedItem.ToString().Equals("BICOLOR MRX 735")) || (cmbModel2.SelectedItem.ToString().Equals("MRX 1435")))
                    {
                        BorrarHeads(3);
                        BorrarHeads(2);
                        cmbModel2.Visible = true;
                        cmbModel3.Visible = true;
                        //si esta configurado hasta el cabezal 4 y estoy borrando el cabezal 2 no es necesario que borre el 3 ya que el 2 lo muestra el cabezal 1
                        if (panel2.Tag.ToString().Equals("on"))
                        {
                            lblDeleteHead2.Visible = true;
                            picCancelModel2.Visible = true;
                            lblAcceptHead3.Visible = true;
                            picAceptModel3.Visible = true;
                            cmbModel3.Enabled = true;
                            cmbColor3.Enabled = true;
                            pic4.BackgroundImage = null;
                            picGota4.BackgroundImage = null;
                            panel4.Enabled = false;
                        }
                        else
                        {
                            lblAcceptHead2.Visible = true;
                            picAceptModel2.Visible = true;
                            cmbModel2.Enabled = true;
                            cmbColor2.Enabled = true;
                            pic3.BackgroundImage = null;
                            pic4.BackgroundImage = null;
                            picGota3.BackgroundImage = null;
                            picGota4.BackgroundImage = null;
                            panel3.Enabled = false;
                            panel4.Enabled = false;
                        }
                    }
                    else
                    {
                        // Single head in slot 2. Whether slot 1 is still tagged on decides between
                        // editing slot 2 again with delete on slot 1, or sending the row back to
                        // slot 1.
                        BorrarHeads(2);
                        //quiere decir que hubor un doble cabezal antes y por eso no se ve el boton borrar cabezal
                        if (panel1.Tag.ToString().Equals("on"))
                        {
                            lblDeleteHead1.Visible = true;
                            picCancelModel1.Visible = true;
                            lblAcceptHead2.Visible = true;
                            picAceptModel2.Visible = true;
                            cmbModel2.Enabled = true;
                            cmbColor2.Enabled = true;
                            pic3.BackgroundImage = null;
                            pic4.BackgroundImage = null;
                            picGota3.BackgroundImage = null;
                            picGota4.BackgroundImage = null;
                            panel3.Enabled = false;
                            panel4.Enabled = false;
                        }
                        else
                        {
                            lblAcceptHead1.Visible = true;
                            picAceptModel1.Visible = true;
                            cmbModel1.Enabled = true;
                            cmbColor1.Enabled = true;
                            pic2.BackgroundImage = null;
                            pic3.BackgroundImage = null;
                            pic4.BackgroundImage = null;
                            picGota2.BackgroundImage = null;
                            picGota3.BackgroundImage = null;
                            picGota4.BackgroundImage = null;
                            panel2.Enabled = false;
                            panel3.Enabled = false;
                            panel4.Enabled = false;
                        }
                    }

                    break;
                #endregion
                case 3:
                    #region Cabezal 3
                    if ((cmbModel3.SelectedItem.ToString().Equals("BICOLOR MRX 735")) || (cmbModel3.SelectedItem.ToString().Equals("MRX 1435")))
                    {
                        BorrarHeads(4);
                        BorrarHeads(3);
                        cmbModel3.Visible = true;
                        cmbModel4.Visible = true;

                        // A null model in slot 2 means slot 2 is the follower of a two-slot head
                        // in slot 1. In that case slot 1, not slot 2, takes over the buttons after
                        // slot 3 is cleared.
                        if (cmbModel2.SelectedItem == null)
                        {
                            if (panel1.Tag.ToString().Equals("on"))
                            {
                                lblDeleteHead1.Visible = true;
                                picCancelModel1.Visible = true;
                                lblAcceptHead3.Visible = true;
                                picAceptModel3.Visible = true;
                                cmbModel3.Enabled = true;
                                cmbColor3.Enabled = true;
                                pic4.BackgroundImage = null;
                                picGota4.BackgroundImage = null;
                                panel4.Enabled = false;
                            }
                            else
                            {
                                lblAcceptHead1.Visible = true;
                                picAceptModel1.Visible = true;
                                cmbModel1.Enabled = true;
                                cmbColor1.Enabled = true;
                                pic2.BackgroundImage = null;
                                pic3.BackgroundImage = null;
                                pic4.BackgroundImage = null;
                                picGota2.BackgroundImage = null;
                                picGota3.BackgroundImage = null;
                                picGota4.BackgroundImage = null;
                                panel2.Enabled = false;
                                panel3.Enabled = false;
                                panel4.Enabled = false;
                            }
                        }
                        else
                        {
                            if (panel2.Tag.ToString().Equals("on"))
                            {
                                lblDeleteHead2.Visible = true;
                                picCancelModel2.Visible = true;
                                lblAcceptHead3.Visible = true;
                                picAceptModel3.Visible = true;
                                cmbModel3.Enabled = true;
                                cmbColor3.Enabled = true;
                                pic4.BackgroundImage = null;
                                picGota4.BackgroundImage = null;
                                panel4.Enabled = false;
                            }
                            else
                            {
                                lblAcceptHead2.Visible = true;
                                picAceptModel2.Visible = true;
                                cmbModel2.Enabled = true;
                                cmbColor2.Enabled = true;
                                pic3.BackgroundImage = null;
                                pic4.BackgroundImage = null;
                                picGota3.BackgroundImage = null;
                                picGota4.BackgroundImage = null;
                                panel3.Enabled = false;
                                panel4.Enabled = false;
                            }
                        }
                    }
                    else
                    {
                        // Single head in slot 3: it is cleared alone, and the same null-model test
                        // chooses which earlier slot takes over the buttons.
                        BorrarHeads(3);
                        if (cmbModel2.SelectedItem == null)
                        {
                            if (panel1.Tag.ToString().Equals("on"))
                            {
                                lblDeleteHead1.Visible = true;
                                picCancelModel1.Visible = true;
                                lblAcceptHead3.Visible = true;
                                picAceptModel3.Visible = true;
                                cmbModel3.Enabled = true;
                                cmbColor3.Enabled = true;
                                pic4.BackgroundImage = null;
                                picGota4.BackgroundImage = null;
                                panel4.Enabled = false;
                            }
                            else
                            {
                                lblAcceptHead1.Visible = true;
                                picAceptModel1.Visible = true;
                                cmbModel1.Enabled = true;
                                cmbColor1.Enabled = true;
                                pic2.BackgroundImage = null;
                                pic3.BackgroundImage = null;
                                pic4.BackgroundImage = null;
                                picGota2.BackgroundImage = null;
                                picGota3.BackgroundImage = null;
                                picGota4.BackgroundImage = null;
                                panel2.Enabled = false;
                                panel3.Enabled = false;
                                panel4.Enabled = false;
                            }
                        }
                        else
                        {
                            if (panel2.Tag.ToString().Equals("on"))
                            {
                                //quiere decir que hubor un doble cabezal antes y por eso no se ve el boton borrar cabezal
                                lblDeleteHead2.Visible = true;
                                picCancelModel2.Visible = true;
                                lblAcceptHead3.Visible = true;
                                picAceptModel3.Visible = true;
                                cmbModel3.Enabled = true;
                                cmbColor3.Enabled = true;
                                pic4.BackgroundImage = null;
                                picGota4.BackgroundImage = null;
                                panel4.Enabled = false;
                            }
                            else
                            {
                                lblAcceptHead2.Visible = true;
                                picAceptModel2.Visible = true;
                                cmbModel2.Enabled = true;
                                cmbColor2.Enabled = true;
                                pic3.BackgroundImage = null;
                                pic4.BackgroundImage = null;
                                picGota3.BackgroundImage = null;
                                picGota4.BackgroundImage = null;
                                panel3.Enabled = false;
                                panel4.Enabled = false;
                            }
                        }
                    }
                    break;
                #endregion
                case 4:
                    #region Cabezal4
                    // Slot 4 opens nothing further, so BorrarHeads alone handles it. Its model
                    // combo is made visible again in case a bicolor or MRX 1435 leader in slot 3
                    // had hidden it.
                    cmbModel4.Visible = true;
                    BorrarHeads(4);
                    break;
                    #endregion
            }
        }
        /// <summary>
        /// Resets one slot to unconfigured. The tag goes off, the accept panel is shown without
        /// delete, the color and model lists are rebuilt, the background is restored, no model
        /// stays selected and the panel is hidden. If the next slot is on, its model, color and ID
        /// indexes are copied first; otherwise index 0 is used.
        /// </summary>
        private void BorrarHeads(int head)
        {
            if (head == 1)
            {
                panel1.Tag = "off";

                panelAceptarBorrar1.Visible = true;
                picCancelModel1.Visible = false;
                lblDeleteHead1.Visible = false;
                CargarComboColor(1);
                CargarCombosModelos(1);
                // Reads panel2's tag, which is why callers clear the following slot first when
                // slot 1 should fall back to defaults.
                if (panel2.Tag.ToString() == "on")
                {
                    cmbModel1.SelectedIndex = cmbModel2.SelectedIndex;
                    cmbColor1.SelectedIndex = cmbColor2.SelectedIndex;
                    cmbID1.SelectedIndex = cmbID2.SelectedIndex;
                }
                else
                {
                    cmbModel1.SelectedIndex = 0;
                    cmbColor1.SelectedIndex = 0;
                    cmbID1.SelectedIndex = 0;
                }
                panel1.BackColor = Color.FromArgb(249, 249, 249);
                // The model always ends with no selection, whatever was copied above. The copied
                // color and ID choices remain.
                cmbModel1.SelectedIndex = -1;
                panel1.Visible = false;
                // Slot 2's model combo is shown again, since it may have been hidden while slot 2
                // was a follower.
                cmbModel2.Visible = true;
            }
            if (head == 2)
            {
                panel2.Tag = "off";

                panelAceptarBorrar2.Visible = true;
                picCancelModel2.Visible = false;
                lblDeleteHead2.Visible = false;
                CargarComboColor(2);
                CargarCombosModelos(2);
                if (panel3.Tag.ToString() == "on")
                {
                    cmbModel2.SelectedIndex = cmbModel3.SelectedIndex;
                    cmbColor2.SelectedIndex = cmbColor3.SelectedIndex;
                    cmbID2.SelectedIndex = cmbID3.SelectedIndex;
                }
                else
                {
                    cmbModel2.SelectedIndex = 0;
                    cmbColor2.SelectedIndex = 0;
                    cmbID2.SelectedIndex = 0;
                }
                panel2.BackColor = Color.FromArgb(249, 249, 249);
                cmbModel2.SelectedIndex = -1;

                panel2.Visible = false;

                // Once slot 2 is cleared, the delete control moves back to slot 1.
                picCancelModel1.Visible = true;
                lblDeleteHead1.Visible = true;
            }
            if (head == 3)
            {
                panel3.Tag = "off";
                panelAceptarBorrar3.Visible = true;
                picCancelModel3.Visible = false;
                lblDeleteHead3.Visible = false;

                CargarComboColor(3);
                CargarCombosModelos(3);

                if (panel4.Tag.ToString() == "on")
                {
                    cmbModel3.SelectedIndex = cmbModel4.SelectedIndex;
                    cmbColor3.SelectedIndex = cmbColor4.SelectedIndex;
                    cmbID3.SelectedIndex = cmbID4.SelectedIndex;
                }
                else
                {
                    cmbModel3.SelectedIndex = 0;
                    cmbColor3.SelectedIndex = 0;
                    cmbID3.SelectedIndex = 0;
                }

                panel3.BackColor = Color.FromArgb(249, 249, 249);
                // Slot 3's model list is cleared and refilled a second time and its text emptied,
                // so no model name is left showing.
                cmbModel3.Items.Clear();
                CargarCombosModelos(3);
                cmbModel3.Text = "";
                panel3.Visible = false;

                // Slot 2 on with a hidden model combo means it is a follower. Delete then goes to
                // slot 1 when slot 1 holds a two-slot model; otherwise only slot 2's delete
                // picture is shown.
                if (panel2.Tag.Equals("on") && cmbModel2.Visible == false)
                {
                    if (panel1.Tag.Equals("on") && ((cmbModel1.SelectedItem.ToString().ToUpper().Equals("MRX 1435")) || cmbModel1.SelectedItem.ToString().ToUpper().Equals("BICOLOR MRX 735")))
                    {
                        picCancelModel1.Visible = true;
                        lblDeleteHead1.Visible = true;
                    }
                    else
                    {
                        picCancelModel2.Visible = true;
                    }
                }
            }
            if (head == 4)
            {
                panel4.Tag = "off";
                panelAceptarBorrar4.Visible = true;
                picCancelModel4.Visible = false;
                lblDeleteHead4.Visible = false;
                CargarComboColor(4);
                CargarCombosModelos(4);
                cmbModel4.SelectedIndex = 0;
                cmbColor4.SelectedIndex = 0;
                cmbID4.SelectedIndex = 0;
                panel4.BackColor = Color.FromArgb(249, 249, 249);
                cmbModel4.SelectedIndex = -1;

                panel4.Visible = false;

                // Slot 3 on with a hidden model combo means it is a follower. Delete then goes to
                // slot 2 when slot 2 is a two-slot leader, or else to slot 3.
                if (panel3.Tag.Equals("on") && cmbModel3.Visible == false)
                {
                    if (panel2.Tag.Equals("on") && (cmbModel2.SelectedItem.ToString().ToUpper().Equals("MRX 1435") || (cmbModel2.SelectedItem.ToString().ToUpper().Equals("BICOLOR MRX 735"))))
                    {
                        picCancelModel2.Visible = true;
                        lblDeleteHead2.Visible = true;
                    }
                    else
                    {
                        picCancelModel3.Visible = true;
                    }
                }
                else
                {
                    // Otherwise slot 3, the slot before slot 4, gets the delete control and its
                    // caption.
                    picCancelModel3.Visible = true;
                    lblDeleteHead3.Visible = true;
                }
            }
        }
        /// <summary>
        /// Shows delete on the highest-numbered slot tagged on, checking slot 4 down to slot 1. It
        /// hides nothing, and with no slot on it changes nothing.
        /// </summary>
        private void RefrescarBotonDeBorrar()
        {
            if (panel4.Tag.Equals("on"))
            {
                picCancelModel4.Visible = true;
                lblDeleteHead4.Visible = true;
            }
            else if (panel3.Tag.Equals("on"))
            {
                picCancelModel3.Visible = true;
                lblDeleteHead3.Visible = true;
            }
            else if (panel2.Tag.Equals("on"))
            {
                picCancelModel2.Visible = true;
                lblDeleteHead2.Visible = true;
            }
            else if (panel1.Tag.Equals("on"))
            {
                picCancelModel1.Visible = true;
                lblDeleteHead1.Visible = true;
            }
        }
        #endregion
        #region Boton aceptar y Salir
        /// <summary>
        /// Closes without saving; SalirYGuardar false marks the dialog as cancelled and printer is
        /// left untouched.
        /// </summary>
        private void picCancelFormulario_Click(object sender, EventArgs e)
        {
            SalirYGuardar = false;
            Close();
        }
        /// <summary>
        /// Validates and saves the layout. Each slot tagged on adds an entry keyed by its ID; a
        /// second slot with the same ID throws, and the catch logs it and shows the
        /// repeated-identifier message with the form left open. The height levels of the on slots
        /// must then run without gaps from 1 up to the highest. Only a layout passing both checks
        /// is saved and closed.
        /// </summary>
        private void picAcceptFormulario_Click(object sender, EventArgs e)
        {
            try
            {
                SalirYGuardar = true;
                // Started empty on every click, so an earlier failed attempt leaves no entries
                // behind.
                MaquinasSeleccionadas = new Dictionary<int, List<string>>();

                #region  lacera head
                if (panel1.Tag.ToString().ToLower().Equals("on"))
                {
                    // The ID is parsed from the item text. A slot tagged on is expected to have an
                    // ID selected.
                    if (!MaquinasSeleccionadas.ContainsKey(Convert.ToInt32(cmbID1.SelectedItem.ToString())))
                    {
                        List<string> infoHead = new List<string>();
                        if (cmbModel1.SelectedItem != null)
                        {
                            infoHead.Add(cmbModel1.SelectedItem.ToString());
                        }
                        else
                        {
                            // A follower slot has no model selected and is saved as the text
                            // "null", which llenarPrinter recognises when reloading.
                            infoHead.Add("null");
                        }

                        // Color is stored as the bound KeyValuePair's text, "[Key, Value]".
                        // guardarEnPropiedades extracts the key from it.
                        infoHead.Add(cmbColor1.SelectedItem.ToString());
                        // The height index is kept, not its label. The label's number in
                        // parentheses is read separately when saving.
                        infoHead.Add(cmbAltura1.SelectedIndex.ToString());
                        MaquinasSeleccionadas.Add(Convert.ToInt32(cmbID1.SelectedItem.ToString()), infoHead);
                    }
                    else
                    {
                        SalirYGuardar = false;
                        // Throwing jumps straight to the catch below. That catch logs the error
                        // and shows the repeated-identifier message.
                        throw new ArgumentException(ctrl.Traductor("Frm_Custom_Printer_Repeated_Identifiers"), "Customer printer");
                    }

                }
                #endregion
                #region  lacera head
                if (panel2.Tag.ToString().ToLower().Equals("on"))
                {
                    if (!MaquinasSeleccionadas.ContainsKey(Convert.ToInt32(cmbID2.SelectedItem.ToString())))
                    {
                        List<string> infoHead = new List<string>();
                        if (cmbModel2.SelectedItem != null)
                        {
                            infoHead.Add(cmbModel2.SelectedItem.ToString());
                        }
                        else
                        {
                            infoHead.Add("null");
                        }
                        infoHead.Add(cmbColor2.SelectedItem.ToString());
                        infoHead.Add(cmbAltura2.SelectedIndex.ToString());
                        MaquinasSeleccionadas.Add(Convert.ToInt32(cmbID2.SelectedItem.ToString()), infoHead);
                    }
                    else
                    {
                        SalirYGuardar = false;
                        throw new ArgumentException(ctrl.Traductor("Frm_Custom_Printer_Repeated_Identifiers"), "Customer printer");
                    }

                }
                #endregion
                #region  lacera head
                if (panel3.Tag.ToString().ToLower().Equals("on"))
                {

                    if (!MaquinasSeleccionadas.ContainsKey(Convert.ToInt32(cmbID3.SelectedItem.ToString())))
                    {
                        List<string> infoHead = new List<string>();
                        if (cmbModel3.SelectedItem != null)
                        {
                            infoHead.Add(cmbModel3.SelectedItem.ToString());
                        }
                        else
                        {
                            infoHead.Add("null");
                        }
                        infoHead.Add(cmbColor3.SelectedItem.ToString());
                        infoHead.Add(cmbAltura3.SelectedIndex.ToString());
                        MaquinasSeleccionadas.Add(Convert.ToInt32(cmbID3.SelectedItem.ToString()), infoHead);
                    }
                    else
                    {
                        SalirYGuardar = false;
                        throw new ArgumentException(ctrl.Traductor("Frm_Custom_Printer_Repeated_Identifiers"), "Customer printer");
                    }

                }
                #endregion
                #region  lacera head
                if (panel4.Tag.ToString().ToLower().Equals("on"))
                {

                    if (!MaquinasSeleccionadas.ContainsKey(Convert.ToInt32(cmbID4.SelectedItem.ToString())))
                    {
                        List<string> infoHead = new List<string>();
                        if (cmbModel4.SelectedItem != null)
                        {
                            infoHead.Add(cmbModel4.SelectedItem.ToString());
                        }
                        else
                        {
                            infoHead.Add("null");
                        }
                        infoHead.Add(cmbColor4.SelectedItem.ToString());
                        infoHead.Add(cmbAltura4.SelectedIndex.ToString());
                        MaquinasSeleccionadas.Add(Convert.ToInt32(cmbID4.SelectedItem.ToString()), infoHead);
                    }
                    else
                    {
                        SalirYGuardar = false;
                        throw new ArgumentException(ctrl.Traductor("Frm_Custom_Printer_Repeated_Identifiers"), "Customer printer");
                    }

                }

                #endregion

                //validar que las alturas queden correctas

                int valorAltura1 = -1;
                int valorAltura2 = -1;
                int valorAltura3 = -1;
                int valorAltura4 = -1;

                if (panel1.Tag.ToString().Equals("on"))
                {
                    if (cmbAltura1.SelectedItem != null)
                    {
                        // The level is the number before the dash: "3-(215.4)" gives 3. Slots that
                        // are off, or without a height selection, keep -1.
                        valorAltura1 = Convert.ToInt32(cmbAltura1.SelectedItem.ToString().Split('-')[0]);
                    }
                }

                if (panel2.Tag.ToString().Equals("on"))
                {
                    if (cmbAltura2.SelectedItem != null)
                    {
                        valorAltura2 = Convert.ToInt32(cmbAltura2.SelectedItem.ToString().Split('-')[0]);
                    }
                }

                if (panel3.Tag.ToString().Equals("on"))
                {
                    if (cmbAltura3.SelectedItem != null)
                    {
                        valorAltura3 = Convert.ToInt32(cmbAltura3.SelectedItem.ToString().Split('-')[0]);
                    }
                }
                if (panel4.Tag.ToString().Equals("on"))
                {
                    if (cmbAltura4.SelectedItem != null)
                    {
                        valorAltura4 = Convert.ToInt32(cmbAltura4.SelectedItem.ToString().Split('-')[0]);
                    }
                }

                List<int> alturas = new List<int>();
                alturas.Add(valorAltura1);
                alturas.Add(valorAltura2);
                alturas.Add(valorAltura3);
                alturas.Add(valorAltura4);

                //Buacamos en la lista de alturas cual es la mas alta.
                alturaMAxima = -1;
                // Example: levels 1, 2 and 3 from three on slots plus -1 for the off slot give
                // alturaMAxima 3.
                for (int i = 0; i < alturas.Count; i++)
                {
                    if (alturas[i] > alturaMAxima)
                    {
                        alturaMAxima = alturas[i];
                    }
                }

                // Levels must fill every step from 1 to the maximum. With a maximum of 4, levels
                // 1, 2 and 3 must each appear in some slot. Example: {1, 2, 4, -1} lacks 3, so the
                // message is shown and the handler returns without saving.
                if (alturaMAxima == 4)
                {
                    if (!alturas.Contains(1))
                    {
                        frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Custom_Printer_Heights_Not_Correct"), 2);
                        frm.ShowDialog();
                        return;
                    }
                    else if (!alturas.Contains(2))
                    {
                        frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Custom_Printer_Heights_Not_Correct"), 2);
                        frm.ShowDialog();
                        return;
                    }
                    else if (!alturas.Contains(3))
                    {
                        frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Custom_Printer_Heights_Not_Correct"), 2);
                        frm.ShowDialog();
                        return;

                    }

                }
                // A maximum of 3 needs 1 and 2. {1, 3, -1, -1} is rejected because 2 is missing.
                if (alturaMAxima == 3)
                {
                    if (!alturas.Contains(1))
                    {
                        frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Custom_Printer_Heights_Not_Correct"), 2);
                        frm.ShowDialog();
                        return;
                    }
                    else if (!alturas.Contains(2))
                    {
                        frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Custom_Printer_Heights_Not_Correct"), 2);
                        frm.ShowDialog();
                        return;
                    }
                }

                // A maximum of 2 needs 1. A maximum of 1, or -1 when no slot is on, passes without
                // a check.
                if (alturaMAxima == 2)
                {
                    if (!alturas.Contains(1))
                    {
                        frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Custom_Printer_Heights_Not_Correct"), 2);
                        frm.ShowDialog();
                        return;
                    }
                }




                // Saving happens only after both checks pass. The form then closes with
                // SalirYGuardar true.
                guardarEnPropiedades();
                SalirYGuardar = true;
                Close();




            }
            catch (Exception er)
            {
                // Every exception in this handler, not only a repeated ID, is logged and then
                // reported with the repeated-identifier text.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + er.ToString());
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Custom_Printer_Repeated_Identifiers"), 2);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Writes MaquinasSeleccionadas into printer. With at least one entry, it creates the
        /// printer if needed, replaces modalsPrinters with a new list, sets IsModalPrinter and adds
        /// one modalPrinter per entry in the dictionary's enumeration order. With no entries, the
        /// printer is left exactly as it was.
        /// </summary>
        public void guardarEnPropiedades()
        {
            if (MaquinasSeleccionadas.Count > 0)
            {
                if (printer == null)
                {
                    printer = new Printer();
                }
                printer.modalsPrinters = new List<Printer.modalPrinter>();
                printer.IsModalPrinter = true;
                foreach (KeyValuePair<int, List<string>> entry in MaquinasSeleccionadas)
                {
                    var modalPrinter = new Printer.modalPrinter();
                    modalPrinter.id = entry.Key;
                    modalPrinter.modelo = entry.Value[0];
                    // The color text is the bound KeyValuePair, e.g. "[Red, translated name]".
                    // Splitting on ',' gives "[Red", and removing '[' leaves "Red", the key
                    // llenarPrinter selects again.
                    string colorSinCulture = entry.Value[1].ToString().Split(',')[0].Replace("[", "");
                    modalPrinter.color = colorSinCulture;
                    modalPrinter.altura = Convert.ToInt32(entry.Value[2]);
                    // The height label is read from the slot that shows this ID, found by
                    // PosicionDelCabezal, where 0 is slot 1.
                    switch (PosicionDelCabezal(entry.Key))
                    {
                        case 0:
                            // Example: "2-(143.6)" splits on '-' into "2" and "(143.6)"; removing
                            // the parentheses leaves "143.6", which is stored in alturaMM. The
                            // labels follow n × 71.8, so level 4 gives 287.2. Text without a dash
                            // leaves alturaMM at its default.
                            string[] alturaSpliteada = cmbAltura1.Text.Split('-');
                            if (alturaSpliteada.Length > 1)
                            {
                                string alturaConParentesis = alturaSpliteada[1].Replace(")", "");
                                alturaConParentesis = alturaConParentesis.Replace("(", "");
                                // The number passes through
                                // ctrl.CambiarElSeparadorDeDecimalesPorElCulture before
                                // Convert.ToDecimal, which parses using the current culture's
                                // decimal separator.
                                decimal alturaConComa = Convert.ToDecimal(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(alturaConParentesis));
                                modalPrinter.alturaMM = Convert.ToDouble(alturaConComa);
                            }
                            break;
                        case 1:
                            string[] alturaSpliteada2 = cmbAltura2.Text.Split('-');
                            if (alturaSpliteada2.Length > 1)
                            {
                                string alturaConParentesis = alturaSpliteada2[1].Replace(")", "");
                                alturaConParentesis = alturaConParentesis.Replace("(", "");
                                decimal alturaConComa = Convert.ToDecimal(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(alturaConParentesis));
                                modalPrinter.alturaMM = Convert.ToDouble(alturaConComa);
                            }
                            break;
                        case 2:
                            string[] alturaSpliteada3 = cmbAltura3.Text.Split('-');
                            if (alturaSpliteada3.Length > 1)
                            {
                                string alturaConParentesis = alturaSpliteada3[1].Replace(")", "");
                                alturaConParentesis = alturaConParentesis.Replace("(", "");
                                decimal alturaConComa = Convert.ToDecimal(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(alturaConParentesis));
                                modalPrinter.alturaMM = Convert.ToDouble(alturaConComa);
                            }
                            break;
                        case 3:
                            string[] alturaSpliteada4 = cmbAltura4.Text.Split('-');
                            if (alturaSpliteada4.Length > 1)
                            {
                                string alturaConParentesis = alturaSpliteada4[1].Replace(")", "");
                                alturaConParentesis = alturaConParentesis.Replace("(", "");
                                decimal alturaConComa = Convert.ToDecimal(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(alturaConParentesis));
                                modalPrinter.alturaMM = Convert.ToDouble(alturaConComa);
                            }
                            break;
                    }
                    printer.modalsPrinters.Add(modalPrinter);
                }
            }
        }

        /// <summary>
        /// Returns the zero-based slot of the active head showing the given ID, or the ID itself
        /// if no active slot shows it.
        /// </summary>
        private int PosicionDelCabezal(int idCabezal)
        {
            // After the accept handler's duplicate check, IDs are unique among on slots, so at
            // most one slot matches. Because IDs run from 0 to 3, the fallback value still lands
            // on one of guardarEnPropiedades' cases.
            string id = idCabezal.ToString();
            if (panel1.Tag.ToString().ToLower().Equals("on") && cmbID1.SelectedItem != null && cmbID1.SelectedItem.ToString().Equals(id))
            {
                return 0;
            }
            if (panel2.Tag.ToString().ToLower().Equals("on") && cmbID2.SelectedItem != null && cmbID2.SelectedItem.ToString().Equals(id))
            {
                return 1;
            }
            if (panel3.Tag.ToString().ToLower().Equals("on") && cmbID3.SelectedItem != null && cmbID3.SelectedItem.ToString().Equals(id))
            {
                return 2;
            }
            if (panel4.Tag.ToString().ToLower().Equals("on") && cmbID4.SelectedItem != null && cmbID4.SelectedItem.ToString().Equals(id))
            {
                return 3;
            }
            return idCabezal;
        }

        /// <summary>
        /// Builds the same ID-keyed map as the accept handler, with the same duplicate-ID check,
        /// and opens frmModularPrinterOrganizacion modally with it. Heights are not validated and
        /// nothing is written to printer. A repeated ID, or any other failure, is logged and
        /// reported with the error title.
        /// </summary>
        private void picPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // SalirYGuardar is set here as in the accept handler, but this dialog stays open
                // after the preview closes.
                SalirYGuardar = true;
                MaquinasSeleccionadas = new Dictionary<int, List<string>>();

                #region  lacera head
                if (panel1.Tag.ToString().ToLower().Equals("on"))
                {
                    if (!MaquinasSeleccionadas.ContainsKey(Convert.ToInt32(cmbID1.SelectedItem.ToString())))
                    {
                        List<string> infoHead = new List<string>();
                        if (cmbModel1.SelectedItem != null)
                        {
                            infoHead.Add(cmbModel1.SelectedItem.ToString());
                        }
                        else
                        {
                            infoHead.Add("null");
                        }

                        infoHead.Add(cmbColor1.SelectedItem.ToString());
                        infoHead.Add(cmbAltura1.SelectedIndex.ToString());
                        MaquinasSeleccionadas.Add(Convert.ToInt32(cmbID1.SelectedItem.ToString()), infoHead);
                    }
                    else
                    {
                        SalirYGuardar = false;
                        throw new ArgumentException(ctrl.Traductor("Frm_Custom_Printer_Repeated_Identifiers"), "Customer printer");
                    }

                }
                #endregion
                #region  lacera head
                if (panel2.Tag.ToString().ToLower().Equals("on"))
                {
                    if (!MaquinasSeleccionadas.ContainsKey(Convert.ToInt32(cmbID2.SelectedItem.ToString())))
                    {
                        List<string> infoHead = new List<string>();
                        if (cmbModel2.SelectedItem != null)
                        {
                            infoHead.Add(cmbModel2.SelectedItem.ToString());
                        }
                        else
                        {
                            infoHead.Add("null");
                        }
                        infoHead.Add(cmbColor2.SelectedItem.ToString());
                        infoHead.Add(cmbAltura2.SelectedIndex.ToString());
                        MaquinasSeleccionadas.Add(Convert.ToInt32(cmbID2.SelectedItem.ToString()), infoHead);
                    }
                    else
                    {
                        SalirYGuardar = false;
                        throw new ArgumentException(ctrl.Traductor("Frm_Custom_Printer_Repeated_Identifiers"), "Customer printer");
                    }

                }
                #endregion
                #region  lacera head
                if (panel3.Tag.ToString().ToLower().Equals("on"))
                {

                    if (!MaquinasSeleccionadas.ContainsKey(Convert.ToInt32(cmbID3.SelectedItem.ToString())))
                    {
                        List<string> infoHead = new List<string>();
                        if (cmbModel3.SelectedItem != null)
                        {
                            infoHead.Add(cmbModel3.SelectedItem.ToString());
                        }
                        else
                        {
                            infoHead.Add("null");
                        }
                        infoHead.Add(cmbColor3.SelectedItem.ToString());
                        infoHead.Add(cmbAltura3.SelectedIndex.ToString());
                        MaquinasSeleccionadas.Add(Convert.ToInt32(cmbID3.SelectedItem.ToString()), infoHead);
                    }
                    else
                    {
                        SalirYGuardar = false;
                        throw new ArgumentException(ctrl.Traductor("Frm_Custom_Printer_Repeated_Identifiers"), "Customer printer");
                    }

                }
                #endregion
                #region  lacera head
                if (panel4.Tag.ToString().ToLower().Equals("on"))
                {

                    if (!MaquinasSeleccionadas.ContainsKey(Convert.ToInt32(cmbID4.SelectedItem.ToString())))
                    {
                        List<string> infoHead = new List<string>();
                        if (cmbModel4.SelectedItem != null)
                        {
                            infoHead.Add(cmbModel4.SelectedItem.ToString());
                        }
                        else
                        {
                            infoHead.Add("null");
                        }
                        infoHead.Add(cmbColor4.SelectedItem.ToString());
                        infoHead.Add(cmbAltura4.SelectedIndex.ToString());
                        MaquinasSeleccionadas.Add(Convert.ToInt32(cmbID4.SelectedItem.ToString()), infoHead);
                    }
                    else
                    {
                        SalirYGuardar = false;
                        throw new ArgumentException(ctrl.Traductor("Frm_Custom_Printer_Repeated_Identifiers"), "Customer printer");
                    }

                }

                #endregion

                // The preview receives the current unsaved slot values as built above, keyed by
                // head ID.
                frmModularPrinterOrganizacion frm = new frmModularPrinterOrganizacion(ctrl, MaquinasSeleccionadas);
                frm.ShowDialog();

            }
            catch (Exception er)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + er.ToString());
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Custom_Printer_Repeated_Identifiers"), 1);
                frm.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// Keeps a follower's height tied to its leader when the leader's height changes. The
        /// follower goes one level higher after MRX 1435 and stays at the same level after BICOLOR
        /// MRX 735. Slot 4 has no follower, and cmbAltura4 has no handler attached.
        /// </summary>
        private void cmbAltura_SelectedIndexChanged(object sender, EventArgs e)
        {
            ColorComboBox.ComboBoxCustomize cbo = (ColorComboBox.ComboBoxCustomize)sender;
            switch (cbo.Name.ToLower())
            {
                case "cmbaltura1":
                    if ((cmbModel1.SelectedItem != null) && (cmbModel1.SelectedItem.ToString().Equals("MRX 1435")))
                    {
                        // Example: slot 1 moves to index 1 ("2-(143.6)"). Slot 2 goes to index 2
                        // only if cmbAltura2 holds more than two items; otherwise it is left
                        // unchanged.
                        if (cmbAltura2.Items.Count > cmbAltura1.SelectedIndex + 1)
                        {
                            cmbAltura2.SelectedIndex = cmbAltura1.SelectedIndex + 1;
                        }
                    }
                    if ((cmbModel1.SelectedItem != null) && (cmbModel1.SelectedItem.ToString().Equals("BICOLOR MRX 735")))
                    {
                        if (cmbAltura2.Items.Count > 0)
                        {
                            // The bicolor follower takes the very same index as slot 1 whenever
                            // slot 2's list has items.
                            cmbAltura2.SelectedIndex = cmbAltura1.SelectedIndex;
                        }
                    }
                    break;
                case "cmbaltura2":
                    if ((cmbModel2.SelectedItem != null) && (cmbModel2.SelectedItem.ToString().Equals("MRX 1435")))
                    {
                        if (cmbAltura3.Items.Count > 0)
                        {
                            // Example: slot 2 at index 1 moves slot 3 to index 2 ("3-(215.4)").
                            cmbAltura3.SelectedIndex = cmbAltura2.SelectedIndex + 1;
                        }
                    }
                    if ((cmbModel2.SelectedItem != null) && (cmbModel2.SelectedItem.ToString().Equals("BICOLOR MRX 735")))
                    {
                        if (cmbAltura3.Items.Count > 0)
                        {
                            // The bicolor follower in slot 3 takes slot 2's index unchanged.
                            cmbAltura3.SelectedIndex = cmbAltura2.SelectedIndex;
                        }
                    }
                    break;
                case "cmbaltura3":
                    if ((cmbModel3.SelectedItem != null) && (cmbModel3.SelectedItem.ToString().Equals("MRX 1435")))
                    {
                        if (cmbAltura4.Items.Count > 0)
                        {
                            // Example: slot 3 at index 2 moves slot 4 to index 3 ("4-(287.2)"),
                            // the top of its four levels.
                            cmbAltura4.SelectedIndex = cmbAltura3.SelectedIndex + 1;
                        }
                    }
                    if ((cmbModel3.SelectedItem != null) && (cmbModel3.SelectedItem.ToString().Equals("BICOLOR MRX 735")))
                    {
                        if (cmbAltura4.Items.Count > 0)
                        {
                            // The bicolor follower in slot 4 takes slot 3's index unchanged.
                            cmbAltura4.SelectedIndex = cmbAltura3.SelectedIndex;
                        }
                    }
                    break;
            }
        }
    }
}
