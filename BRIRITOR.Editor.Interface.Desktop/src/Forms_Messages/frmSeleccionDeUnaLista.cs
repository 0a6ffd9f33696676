/*
 * Shows a list of strings or text objects in a dialog, lets the user reorder or remove them, and
 * records which one was chosen and whether to keep the changes. The constructor stores the
 * caller's list by reference, so moves and deletes change that same list. CopiaElementos keeps the
 * order as it was when the form opened. The list box and elementos are kept aligned by index:
 * every move or delete edits both at the same position. The caller reads valor, idSeleccionado and
 * SalirYGuardar after the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    public partial class frmSeleccionDeUnaLista : Form
    {
        /// <summary>
        /// Supplies the translated label texts used by ConfigurarIdiomas.
        /// </summary>
        private ctrlPrincipal ctrl;
        private string titulo { get; set; }
        public List<Object> elementos { get; set; }
        /// <summary>
        /// A new list holding the same element references in their original order; later moves and
        /// deletes on elementos do not touch it.
        /// </summary>
        public List<Object> CopiaElementos { get; set; }
        public string valor { get; set; }
        public int idSeleccionado { get; set; }
        /// <summary>
        /// True when the dialog was closed through accept and false through cancel, so the caller
        /// can tell whether to keep the edits made to elementos.
        /// </summary>
        public bool SalirYGuardar { get; set; }
        /// <summary>
        /// When true, an entry whose text starts with "Modulo10(" cannot be selected, and nothing
        /// may be moved down into the last position.
        /// </summary>
        private bool applyModul10;

        public frmSeleccionDeUnaLista(string titulo, List<Object> elementos, ctrlPrincipal ctrl, bool pApplyModul10 = false)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.Text = titulo.ToString();
            this.titulo = titulo;
            this.elementos = elementos;
            this.applyModul10 = pApplyModul10;
            // The copy must be taken before any edit, so it comes right after elementos is
            // assigned.
            this.ClonarLaListaDeElementos();
            this.inicializarPantalla();
            this.ConfigurarIdiomas();
        }

        private void ConfigurarIdiomas()
        {
            lblMoverObjetos.Text = ctrl.Traductor("Frm_Select_List_Move_Objects");
            lblBorrar.Text = ctrl.Traductor("Frm_Select_List_Delete");
        }

        private void ClonarLaListaDeElementos()
        {
            this.CopiaElementos = new List<Object>();

            for (int i = 0; i < this.elementos.Count; i++)
            {
                var elemento = this.elementos[i];
                this.CopiaElementos.Add(elemento);
            }
        }

        /// <summary>
        /// Fills the list box in the same order as elementos, which keeps index i in the list
        /// matched to elementos[i].
        /// </summary>
        private void inicializarPantalla()
        {
            lblPregunta.Text = titulo;

            lstSeleccion.Items.Clear();
            if (this.elementos.Count > 0)
            {
                for (int i = 0; i < this.elementos.Count; i++)
                {
                    // Strings are shown as they are. Every other element is cast to TextObject, so
                    // it must be one, or the cast throws.
                    if (this.elementos[i].GetType().Name.Equals("String"))
                    {
                        lstSeleccion.Items.Add(this.elementos[i].ToString());
                    }
                    else if (((TextObject)this.elementos[i]).Name != null && ((TextObject)this.elementos[i]).Name != string.Empty)
                    {
                        lstSeleccion.Items.Add(((TextObject)this.elementos[i]).Name);
                    }
                    else if ((this.elementos[i] is TextVariableAplink) && (((TextVariableAplink)this.elementos[i]).NombreVariable != string.Empty))
                    {
                        lstSeleccion.Items.Add(((TextVariableAplink)this.elementos[i]).NombreVariable);
                    }
                    else if ((this.elementos[i]) is TextCounterAplink && ((TextCounterAplink)this.elementos[i]).NombreVariable != string.Empty)
                    {
                        lstSeleccion.Items.Add(((TextCounterAplink)this.elementos[i]).NombreVariable);
                    }
                    else if ((this.elementos[i]) is TextDateTimeAplink && ((TextDateTimeAplink)this.elementos[i]).NombreVariable != string.Empty)
                    {
                        lstSeleccion.Items.Add(((TextDateTimeAplink)this.elementos[i]).NombreVariable);                        
                    }
                    else
                    {
                        lstSeleccion.Items.Add(((TextObject)this.elementos[i]).text);                     
                    }
                }
            }
        }

        /// <summary>
        /// With the edit panel hidden, this picks the selected entry. For example, with [A, B, C]
        /// and B selected, valor becomes "B" and idSeleccionado becomes 1. The code after Close
        /// still runs, so both fields and SalirYGuardar are still set.
        /// </summary>
        private void picAccept_MouseDown(object sender, MouseEventArgs e)
        {
            if (!pnlBarcodes.Visible)
            {
                if (lstSeleccion.SelectedIndex >= 0)
                {
                    this.valor = lstSeleccion.SelectedItem.ToString();
                    this.Close();
                }
                if (lstSeleccion.SelectedIndex > -1)
                {
                    this.idSeleccionado = lstSeleccion.SelectedIndex;
                }
                // An empty list has nothing to pick, so the form closes without setting valor.
                if(lstSeleccion.Items.Count == 0){
                    this.Close();
                }
                
                this.SalirYGuardar = true;
            }
            else
            {
                this.SalirYGuardar = true;
                this.Close();
            }
        }

        /// <summary>
        /// Accepts the edits and closes no matter what is selected.
        /// </summary>
        private void picAccept_Click(object sender, EventArgs e)
        {
            this.SalirYGuardar = true;
            this.Close();
        }       

        private void picMoveUp_Click(object sender, EventArgs e)
        {
            if (lstSeleccion.SelectedIndex >= 0)
            {
                // Index 0 is already at the top, so it cannot move up.
                if (lstSeleccion.SelectedIndex >= 1)
                {
                    int indexAMover = lstSeleccion.SelectedIndex;
                    int indexDestino = indexAMover - 1;
                    // The element is read from elementos at the list box's index, which depends on
                    // the two staying aligned.
                    Object a_mover = elementos[indexAMover];

                    // The list entry is removed and rebuilt at the new index. For example, moving
                    // index 2 in [A, B, C] gives [A, C, B]. elementos is then changed the same
                    // way.
                    lstSeleccion.Items.RemoveAt(indexAMover);
                    if (a_mover.GetType() == typeof(string))
                    {
                        lstSeleccion.Items.Insert(indexDestino, a_mover.ToString());
                    }
                    else if (((TextObject)a_mover).Name != null && ((TextObject)a_mover).Name != string.Empty)
                    {
                        lstSeleccion.Items.Insert(indexDestino, ((TextObject)a_mover).Name);
                    }
                    else if ((a_mover is TextVariableAplink) && ((TextVariableAplink)a_mover).NombreVariable != string.Empty)
                    {
                        lstSeleccion.Items.Insert(indexDestino, ((TextVariableAplink)a_mover).NombreVariable);
                    }
                    else if ((a_mover) is TextCounterAplink && ((TextCounterAplink)a_mover).NombreVariable != string.Empty)
                    {
                        lstSeleccion.Items.Insert(indexDestino, ((TextCounterAplink)a_mover).NombreVariable);
                    }
                    else if ((a_mover) is TextDateTimeAplink && ((TextDateTimeAplink)a_mover).NombreVariable != string.Empty)
                    {
                        lstSeleccion.Items.Insert(indexDestino, ((TextDateTimeAplink)a_mover).NombreVariable);
                    }
                    else
                    {
                        lstSeleccion.Items.Insert(indexDestino, ((TextObject)a_mover).text);
                    }

                    elementos.RemoveAt(indexAMover);
                    elementos.Insert(indexDestino, a_mover);
                }
            }
        }

        private void picMoveDown_Click(object sender, EventArgs e)
        {
            if (lstSeleccion.SelectedIndex >= 0)
            {
                if (lstSeleccion.SelectedIndex < (lstSeleccion.Items.Count - 1))
                {
                    // With applyModul10, moving into the last slot is refused. For example, with 4
                    // elements, selecting index 2 gives 2 + 1 == 3 == Count - 1, so nothing moves.
                    if (!(this.applyModul10 && (lstSeleccion.SelectedIndex + 1) == (this.elementos.Count - 1)))
                    {
                        int indexAMover = lstSeleccion.SelectedIndex;
                        int indexDestino = indexAMover + 1;
                        Object a_mover = elementos[indexAMover];

                        lstSeleccion.Items.RemoveAt(indexAMover);
                        if (a_mover.GetType() == typeof(string))
                        {
                            lstSeleccion.Items.Insert(indexDestino, a_mover.ToString());
                        }
                        else if (((TextObject)a_mover).Name != null && ((TextObject)a_mover).Name != string.Empty)
                        {
                            lstSeleccion.Items.Insert(indexDestino, ((TextObject)a_mover).Name);
                        }
                        else if ((a_mover is TextVariableAplink) && ((TextVariableAplink)a_mover).NombreVariable != string.Empty)
                        {
                            lstSeleccion.Items.Insert(indexDestino, ((TextVariableAplink)a_mover).NombreVariable);
                        }
                        else if ((a_mover) is TextCounterAplink && ((TextCounterAplink)a_mover).NombreVariable != string.Empty)
                        {
                            lstSeleccion.Items.Insert(indexDestino, ((TextCounterAplink)a_mover).NombreVariable);
                        }
                        else if ((a_mover) is TextDateTimeAplink && ((TextDateTimeAplink)a_mover).NombreVariable != string.Empty)
                        {
                            lstSeleccion.Items.Insert(indexDestino, ((TextDateTimeAplink)a_mover).NombreVariable);
                        }
                        else
                        {
                            lstSeleccion.Items.Insert(indexDestino, ((TextObject)a_mover).text);
                        }

                        elementos.RemoveAt(indexAMover);
                        elementos.Insert(indexDestino, a_mover);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the entry at the same index from both the list box and elementos, so they stay
        /// aligned.
        /// </summary>
        private void picDeleteObject_Click(object sender, EventArgs e)
        {
            if (lstSeleccion.SelectedIndex >= 0)
            {
                int indexAMover = lstSeleccion.SelectedIndex;
                lstSeleccion.Items.RemoveAt(indexAMover);
                elementos.RemoveAt(indexAMover);
            }
        }

        /// <summary>
        /// Closes with SalirYGuardar false. Any moves or deletes are already in elementos, while
        /// CopiaElementos still holds the order from when the form opened.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            this.SalirYGuardar = false;
            this.Close();
        }

        /// <summary>
        /// Showing or hiding the edit panel also changes what the accept button's MouseDown does.
        /// </summary>
        public void setVerPanelBarcode(bool ver)
        {
            pnlBarcodes.Visible = ver;
        }

        private void lstSeleccion_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Para complentar Modulo10
            if (lstSeleccion.SelectedIndex >= 0)
            {
                if (this.applyModul10)
                {
                    // Picking an entry that starts with "Modulo10(" moves the selection to index
                    // 0. For example, in [A, B, Modulo10(x)], clicking the third entry selects A,
                    // so move, delete and accept then act on A.
                    if (lstSeleccion.SelectedItem.ToString().StartsWith("Modulo10("))
                    {
                        lstSeleccion.SelectedIndex = 0;
                    }
                }
            }
        }
    }
}
