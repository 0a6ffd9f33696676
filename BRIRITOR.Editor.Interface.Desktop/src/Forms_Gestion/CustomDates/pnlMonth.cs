using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core.Domain.Other_Classes;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.CustomDates
{
    /// <summary>
    /// Panel de valores personalizados por mes
    /// </summary>
    public partial class pnlMonth : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// ctrlPrincipal
        /// </summary>
        public ctrlPrincipal ctrl;

        /// <summary>
        /// PnlMonth
        /// </summary>
        /// <param name="ctrl"></param>
        public pnlMonth(ctrlPrincipal ctrl)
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
            // Clearing first keeps the grid at exactly 12 rows when this is called again; the
            // designer turns off user-added rows, so nothing else changes the count.
            this.dgMonth.Rows.Clear();
            // A null set, or any count other than 12, falls to the blank branch, so a partial set
            // shows none of its values.
            if ((coleccion != null) && (coleccion.Count == 12))
            {
                for (int i = 0; i < 12; i++)
                {
                    object[] row = new object[2];
                    row[0] = this.nombreDelMes(i);

                    foreach (var item in coleccion)
                    {
                        // The value cell is set only when some item carries id i. Otherwise it
                        // stays null, not the empty string the blank branch uses.
                        if (item.id == i)
                        {
                            row[1] = item.value;
                            break;
                        }
                    }
                    this.dgMonth.Rows.Add(row);
                }
            }
            else
            {
                //Limpiar por completo el grid
                for (int i = 0; i < 12; i++)
                {
                    object[] row = new object[2];
                    row[0] = this.nombreDelMes(i);
                    row[1] = string.Empty;
                    this.dgMonth.Rows.Add(row);
                }
            }

            // poner en readonly la primera columna(nombre del mes)
            this.dgMonth.Columns[0].ReadOnly = true;
        }

        /// <summary>
        /// Devuelve el nombre del mes en funcion de su indice (0 a 11)
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public string nombreDelMes(int i)
        {
            string Resultado = string.Empty;

            // Indices outside 0 to 11 match no case and return the empty string. 0 gives "January"
            // and 11 gives "December".
            switch (i)
            {
                case 0: Resultado = "January"; break;
                case 1: Resultado = "February"; break;
                case 2: Resultado = "March"; break;
                case 3: Resultado = "April"; break;
                case 4: Resultado = "May"; break;
                case 5: Resultado = "June"; break;
                case 6: Resultado = "July"; break;
                case 7: Resultado = "August"; break;
                case 8: Resultado = "September"; break;
                case 9: Resultado = "October"; break;
                case 10: Resultado = "November"; break;
                case 11: Resultado = "December"; break;
            }

            return Resultado;
        }

        #endregion
    }
}
