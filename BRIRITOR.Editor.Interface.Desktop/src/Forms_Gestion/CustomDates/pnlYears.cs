using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core.Domain.Other_Classes;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.CustomDates
{
    /// <summary>
    /// Panel de valores personalizados por año
    /// </summary>
    public partial class pnlYears : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// ctrlPrincipal
        /// </summary>
        public ctrlPrincipal ctrl;

        /// <summary>
        /// PnlYears
        /// </summary>
        /// <param name="ctrl"></param>
        public pnlYears(ctrlPrincipal ctrl)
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
            this.dgYears.Rows.Clear();
            // Exactly 500 items are required, one per index 0 to 499. A null set or any other
            // count gives 500 blank rows.
            if ((coleccion != null) && (coleccion.Count == 500))
            {
                for (int i = 0; i < 500; i++)
                {
                    object[] row = new object[2];
                    row[0] = this.nombreDelAny(i);

                    // The search restarts for every row: 500 rows times up to 500 items is up to
                    // 250,000 id comparisons per call.
                    foreach (var item in coleccion)
                    {
                        if (item.id == i)
                        {
                            row[1] = item.value;
                            break;
                        }
                    }
                    this.dgYears.Rows.Add(row);
                }
            }
            else
            {
                //Limpiar por completo el grid
                for (int i = 0; i < 500; i++)
                {
                    object[] row = new object[2];
                    row[0] = this.nombreDelAny(i);
                    row[1] = string.Empty;
                    this.dgYears.Rows.Add(row);
                }
            }

            // poner en readonly la primera columna(año)
            this.dgYears.Columns[0].ReadOnly = true;
        }

        /// <summary>
        /// Devuelve el año correspondiente al indice, contando desde 2000
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public string nombreDelAny(int i)
        {
            string Resultado = string.Empty;
            // No range check: 0 gives "2000", 499 gives "2499", and -1 would give "1999".
            Resultado = (2000 + i).ToString();

            return Resultado;
        }

        #endregion

    }
}
