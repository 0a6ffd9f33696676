using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core.Domain.Other_Classes;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.CustomDates
{
    /// <summary>
    /// Panel de valores personalizados por hora
    /// </summary>
    public partial class pnlHour : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// ctrlPrincipal
        /// </summary>
        public ctrlPrincipal ctrl;

        /// <summary>
        /// PnlHour
        /// </summary>
        /// <param name="ctrl"></param>
        public pnlHour(ctrlPrincipal ctrl)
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
            this.dgHour.Rows.Clear();
            // Exactly 24 items are required. A null set or any other count gives 24 blank rows
            // instead.
            if ((coleccion != null) && (coleccion.Count == 24))
            {
                for (int i = 0; i < 24; i++)
                {
                    object[] row = new object[2];
                    // Labels have no leading zero: 0 to 23, so hour seven reads "7", not "07".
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
                    this.dgHour.Rows.Add(row);
                }
            }
            else
            {
                //Limpiar por completo el grid
                for (int i = 0; i < 24; i++)
                {
                    object[] row = new object[2];
                    row[0] = i.ToString();
                    row[1] = string.Empty;
                    this.dgHour.Rows.Add(row);
                }
            }

            // poner en readonly la primera columna(hora)
            this.dgHour.Columns[0].ReadOnly = true;
        }
        #endregion
    }
}
