using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core.Domain.Other_Classes;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.CustomDates
{
    /// <summary>
    /// Panel de valores personalizados por segundo
    /// </summary>
    public partial class pnlSeconds : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// ctrlPrincipal
        /// </summary>
        public ctrlPrincipal ctrl;

        /// <summary>
        /// PnlSeconds
        /// </summary>
        /// <param name="ctrl"></param>
        public pnlSeconds(ctrlPrincipal ctrl)
        {
            this.InitializeComponent();
            this.ctrl = ctrl;
        }

        #region public methods

        /// <summary>
        /// Borrar el grid y añadir desde el principio si la coleccion es erronea.
        /// </summary>
        /// <param name="coleccion"></param>
        public void Limpiar_Grid(CustomDate coleccion)
        {
            this.dgSeconds.Rows.Clear();
            // Exactly 60 items are required. A null set or any other count gives 60 blank rows
            // instead.
            if ((coleccion != null) && (coleccion.Count == 60))
            {
                for (int i = 0; i < 60; i++)
                {
                    object[] row = new object[2];
                    // Labels run 0 to 59 with no leading zero, so second five reads "5".
                    row[0] = i.ToString();

                    foreach (var item in coleccion)
                    {
                        // With no item of id i, the value cell stays null, not empty.
                        if (item.id == i)
                        {
                            row[1] = item.value;
                            break;
                        }
                    }
                    this.dgSeconds.Rows.Add(row);
                }
            }
            else
            {
                //Limpiar por completo el grid
                for (int i = 0; i < 60; i++)
                {
                    object[] row = new object[2];
                    row[0] = i.ToString();
                    row[1] = string.Empty;
                    this.dgSeconds.Rows.Add(row);
                }
            }

            // poner en readonly la primera columna(segundo)
            this.dgSeconds.Columns[0].ReadOnly = true;
        }

        #endregion
    }
}
