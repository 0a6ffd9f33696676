// ReSharper disable StyleCop.SA1515
// ReSharper disable StyleCop.SA1513
// ReSharper disable StyleCop.SA1116
// ReSharper disable StyleCop.SA1512

using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;

using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop
{
    partial class FormMain
    {
        #region Cambios de color de las flechas de la DataBase

        private void CambiarColorLabelCuandoEntraBBDD_MouseEnter(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            if (sender is ToolStripLabel)
            {
                ToolStripLabel l = (ToolStripLabel)sender;
                if (l.Tag == null)
                {
                    l.BackColor = System.Drawing.Color.LightBlue;
                }
                else if (l.Tag.Equals("on"))
                {
                    l.BackColor = System.Drawing.Color.LightBlue;
                }
                else if (l.Tag.Equals("off"))
                {
                    l.BackColor = System.Drawing.Color.DarkGray;
                }
            }

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        private void CambiarColorLabelCuandoSaleBBDD_MouseLeave(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            if (sender is ToolStripLabel)
            {
                ToolStripLabel l = (ToolStripLabel)sender;
                if (l.Tag == null)
                {
                    System.Drawing.Color controlColor = System.Drawing.Color.FromArgb(216, 216, 216);
                    l.BackColor = controlColor;
                }
                else if (l.Tag.Equals("on"))
                {
                    System.Drawing.Color controlColor = System.Drawing.Color.FromArgb(216, 216, 216);
                    l.BackColor = controlColor;
                }
                else if (l.Tag.Equals("off"))
                {
                    l.BackColor = System.Drawing.Color.DarkGray;
                }
            }

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        #endregion

        #region Métodos para la navegación en la vista de DataBase

        private void lblFlechaTodoDerechaConnectionDataBase_Click(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            if (lblFlechaTodoDerechaConnectionDataBase.Tag == null || lblFlechaTodoDerechaConnectionDataBase.Tag == (object)"on")
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                if (dtsExternalVariables.Tables.Count > 0)
                {
                    for (int i = 0; i < dtsExternalVariables.Tables.Count; i++)
                    {
                        if (dtsExternalVariables.Tables[i].TableName.Equals(canvas.dataBaseConnectionHojaSeleccionada))
                        {
                            dt = dtsExternalVariables.Tables[i];
                            break;
                        }
                    }

                    if (dt.Rows.Count > 0)
                    {
                        int maximaFila = (dt.Rows.Count - 1);
                        foreach (var bo in ctrl.getColeccionDeObjetos().getObjectCollection())
                        {
                            if (bo.EsDeExternalDatasource)
                            {
                                if (bo is TextLiteralAplink)
                                {
                                    this.llenarCampo(bo, maximaFila, bo.Name);
                                }

                                if (bo is TextVariableAplink)
                                {
                                    this.llenarCampo(bo, maximaFila, ((TextVariableAplink)bo).NombreVariable);
                                }

                                if (bo is TextCounterAplink)
                                {
                                    this.llenarCampo(bo, maximaFila, ((TextCounterAplink)bo).NombreVariable);
                                }

                                if (bo is TextDateTimeAplink)
                                {
                                    this.llenarCampo(bo, maximaFila, ((TextDateTimeAplink)bo).NombreVariable);
                                }

                                if (bo is BarcodeFormulaAplink)
                                {
                                    this.llenarCampo(bo, maximaFila, ((BarcodeFormulaAplink)bo).Name);
                                }

                                if (bo is BRIRITOR.Editor.Domain.ImageAplink)
                                {
                                    this.llenarCampo(bo, maximaFila, ((BRIRITOR.Editor.Domain.ImageAplink)bo).Name);
                                }
                            }
                        }

                        canvas.dataBaseConnectionFilaSeleccionada = maximaFila;
                        this.lblNumberRegisterConnectionDataBase.Text = (maximaFila + 1).ToString();
                        lblFlechaTodoDerechaConnectionDataBase.Tag = "off";
                        lblFlechaUnoALaDerechaConnectionDataBase.Tag = "off";
                        lblFlechaTodoDerechaConnectionDataBase.BackColor = System.Drawing.Color.DarkGray;
                        lblFlechaUnoALaDerechaConnectionDataBase.BackColor = System.Drawing.Color.DarkGray;
                        System.Drawing.Color controlColor = System.Drawing.Color.FromArgb(216, 216, 216);
                        lblFlechaTodoIzquierdaConnectionDataBase.Tag = "on";
                        lblFlechaUnoALaIzquierdaConnectionDataBase.Tag = "on";
                        lblFlechaTodoIzquierdaConnectionDataBase.BackColor = controlColor;
                        lblFlechaUnoALaIzquierdaConnectionDataBase.BackColor = controlColor;
                    }
                }
            }

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        private void lblFlechaUnoALaDerechaConnectionDataBase_Click(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            if (lblFlechaUnoALaDerechaConnectionDataBase.Tag == null || lblFlechaUnoALaDerechaConnectionDataBase.Tag == (object)"on")
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                if (dtsExternalVariables.Tables.Count > 0)
                {
                    for (int i = 0; i < dtsExternalVariables.Tables.Count; i++)
                    {
                        if (dtsExternalVariables.Tables[i].TableName.Equals(canvas.dataBaseConnectionHojaSeleccionada))
                        {
                            dt = dtsExternalVariables.Tables[i];
                            break;
                        }
                    }

                    if (dt.Rows.Count > 0)
                    {
                        // Aumenta el contador de filas.
                        int maximaFila = (dt.Rows.Count - 1);
                        int filaActual = System.Convert.ToInt32(lblNumberRegisterConnectionDataBase.Text);
                        if ((maximaFila + 1) > filaActual)
                        {
                            int filaNueva = filaActual;

                            foreach (var bo in ctrl.getColeccionDeObjetos().getObjectCollection())
                            {
                                if (bo.EsDeExternalDatasource)
                                {
                                    if (bo is TextLiteralAplink)
                                    {
                                        this.llenarCampo(bo, filaNueva, bo.Name);
                                    }

                                    if (bo is TextVariableAplink)
                                    {
                                        this.llenarCampo(bo, filaNueva, ((TextVariableAplink)bo).NombreVariable);
                                    }

                                    if (bo is TextCounterAplink)
                                    {
                                        this.llenarCampo(bo, filaNueva, ((TextCounterAplink)bo).NombreVariable);
                                    }

                                    if (bo is TextDateTimeAplink)
                                    {
                                        this.llenarCampo(bo, filaNueva, ((TextDateTimeAplink)bo).NombreVariable);
                                    }

                                    if (bo is BarcodeFormulaAplink)
                                    {
                                        this.llenarCampo(bo, filaNueva, ((BarcodeFormulaAplink)bo).Name);
                                    }

                                    if (bo is BRIRITOR.Editor.Domain.ImageAplink)
                                    {
                                        this.llenarCampo(bo, filaNueva, ((BRIRITOR.Editor.Domain.ImageAplink)bo).Name);
                                    }
                                }
                            }

                            this.lblNumberRegisterConnectionDataBase.Text = (filaNueva + 1).ToString();
                            canvas.dataBaseConnectionFilaSeleccionada = filaNueva;

                            if ((maximaFila + 1) == System.Convert.ToInt32(this.lblNumberRegisterConnectionDataBase.Text))
                            {
                                lblFlechaTodoDerechaConnectionDataBase.Tag = "off";
                                lblFlechaUnoALaDerechaConnectionDataBase.Tag = "off";
                                lblFlechaTodoDerechaConnectionDataBase.BackColor = System.Drawing.Color.DarkGray;
                                lblFlechaUnoALaDerechaConnectionDataBase.BackColor = System.Drawing.Color.DarkGray;
                                System.Drawing.Color controlColor = System.Drawing.Color.FromArgb(216, 216, 216);
                                lblFlechaTodoIzquierdaConnectionDataBase.Tag = "on";
                                lblFlechaUnoALaIzquierdaConnectionDataBase.Tag = "on";
                                lblFlechaTodoIzquierdaConnectionDataBase.BackColor = controlColor;
                                lblFlechaUnoALaIzquierdaConnectionDataBase.BackColor = controlColor;
                            }
                            else
                            {
                                System.Drawing.Color controlColor = System.Drawing.Color.FromArgb(216, 216, 216);
                                lblFlechaTodoDerechaConnectionDataBase.Tag = "on";
                                lblFlechaUnoALaDerechaConnectionDataBase.Tag = "on";
                                lblFlechaTodoIzquierdaConnectionDataBase.Tag = "on";
                                lblFlechaUnoALaIzquierdaConnectionDataBase.Tag = "on";
                                lblFlechaTodoIzquierdaConnectionDataBase.BackColor = controlColor;
                                lblFlechaUnoALaIzquierdaConnectionDataBase.BackColor = controlColor;
                                lblFlechaTodoDerechaConnectionDataBase.BackColor = controlColor;
                                lblFlechaUnoALaDerechaConnectionDataBase.BackColor = controlColor;
                            }
                        }
                    }
                }
            }

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        private void lblFlechaUnoALaIzquierdaConnectionDataBase_Click(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            if (lblFlechaUnoALaIzquierdaConnectionDataBase.Tag == null || lblFlechaUnoALaIzquierdaConnectionDataBase.Tag == (object)"on")
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                if (dtsExternalVariables.Tables.Count > 0)
                {
                    for (int i = 0; i < dtsExternalVariables.Tables.Count; i++)
                    {
                        if (dtsExternalVariables.Tables[i].TableName.Equals(canvas.dataBaseConnectionHojaSeleccionada))
                        {
                            dt = dtsExternalVariables.Tables[i];
                            break;
                        }
                    }

                    if (dt.Rows.Count > 0)
                    {
                        int minimaFila = 0;
                        int filaActual = System.Convert.ToInt32(lblNumberRegisterConnectionDataBase.Text);
                        if (minimaFila < (filaActual - 1))
                        {
                            // Disminuir el contador de filas.
                            int filaNueva = (filaActual - 2);
                            foreach (var bo in ctrl.getColeccionDeObjetos().getObjectCollection())
                            {
                                if (bo.EsDeExternalDatasource)
                                {
                                    if (bo is TextLiteralAplink)
                                    {
                                        this.llenarCampo(bo, filaNueva, bo.Name);
                                    }

                                    if (bo is TextVariableAplink)
                                    {
                                        this.llenarCampo(bo, filaNueva, ((TextVariableAplink)bo).NombreVariable);
                                    }

                                    if (bo is TextCounterAplink)
                                    {
                                        this.llenarCampo(bo, filaNueva, ((TextCounterAplink)bo).NombreVariable);
                                    }

                                    if (bo is TextDateTimeAplink)
                                    {
                                        this.llenarCampo(bo, filaNueva, ((TextDateTimeAplink)bo).NombreVariable);
                                    }

                                    if (bo is BarcodeFormulaAplink)
                                    {
                                        this.llenarCampo(bo, filaNueva, ((BarcodeFormulaAplink)bo).Name);
                                    }

                                    if (bo is BRIRITOR.Editor.Domain.ImageAplink)
                                    {
                                        this.llenarCampo(bo, filaNueva, ((BRIRITOR.Editor.Domain.ImageAplink)bo).Name);
                                    }
                                }
                            }

                            this.lblNumberRegisterConnectionDataBase.Text = (filaNueva + 1).ToString();
                            canvas.dataBaseConnectionFilaSeleccionada = filaNueva;
                            if ((filaNueva + 1) == 1)
                            {
                                lblFlechaTodoIzquierdaConnectionDataBase.Tag = "off";
                                lblFlechaUnoALaIzquierdaConnectionDataBase.Tag = "off";
                                lblFlechaTodoIzquierdaConnectionDataBase.BackColor = System.Drawing.Color.DarkGray;
                                lblFlechaUnoALaIzquierdaConnectionDataBase.BackColor = System.Drawing.Color.DarkGray;
                                System.Drawing.Color controlColor = System.Drawing.Color.FromArgb(216, 216, 216);
                                lblFlechaTodoDerechaConnectionDataBase.Tag = "on";
                                lblFlechaUnoALaDerechaConnectionDataBase.Tag = "on";
                                lblFlechaTodoDerechaConnectionDataBase.BackColor = controlColor;
                                lblFlechaUnoALaDerechaConnectionDataBase.BackColor = controlColor;
                            }
                            else
                            {
                                System.Drawing.Color controlColor = System.Drawing.Color.FromArgb(216, 216, 216);
                                lblFlechaTodoDerechaConnectionDataBase.Tag = "on";
                                lblFlechaUnoALaDerechaConnectionDataBase.Tag = "on";
                                lblFlechaTodoIzquierdaConnectionDataBase.Tag = "on";
                                lblFlechaUnoALaIzquierdaConnectionDataBase.Tag = "on";
                                lblFlechaTodoIzquierdaConnectionDataBase.BackColor = controlColor;
                                lblFlechaUnoALaIzquierdaConnectionDataBase.BackColor = controlColor;
                                lblFlechaTodoDerechaConnectionDataBase.BackColor = controlColor;
                                lblFlechaUnoALaDerechaConnectionDataBase.BackColor = controlColor;
                            }
                        }
                    }
                }
            }

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        private void lblFlechaTodoIzquierdaConnectionDataBase_Click(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            if (lblFlechaTodoIzquierdaConnectionDataBase.Tag == null || lblFlechaTodoIzquierdaConnectionDataBase.Tag == (object)"on")
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                if (dtsExternalVariables.Tables.Count > 0)
                {
                    for (int i = 0; i < dtsExternalVariables.Tables.Count; i++)
                    {
                        if (dtsExternalVariables.Tables[i].TableName.Equals(canvas.dataBaseConnectionHojaSeleccionada))
                        {
                            dt = dtsExternalVariables.Tables[i];
                            break;
                        }
                    }

                    if (dt.Rows.Count > 0)
                    {
                        int minimaFila = (0);
                        foreach (var bo in ctrl.getColeccionDeObjetos().getObjectCollection())
                        {
                            if (bo.EsDeExternalDatasource)
                            {
                                if (bo is TextLiteralAplink)
                                {
                                    this.llenarCampo(bo, minimaFila, bo.Name);
                                }

                                if (bo is TextVariableAplink)
                                {
                                    this.llenarCampo(bo, minimaFila, ((TextVariableAplink)bo).NombreVariable);
                                }

                                if (bo is TextCounterAplink)
                                {
                                    this.llenarCampo(bo, minimaFila, ((TextCounterAplink)bo).NombreVariable);
                                }

                                if (bo is TextDateTimeAplink)
                                {
                                    this.llenarCampo(bo, minimaFila, ((TextDateTimeAplink)bo).NombreVariable);
                                }

                                if (bo is BarcodeFormulaAplink)
                                {
                                    this.llenarCampo(bo, minimaFila, ((BarcodeFormulaAplink)bo).Name);
                                }

                                if (bo is BRIRITOR.Editor.Domain.ImageAplink)
                                {
                                    this.llenarCampo(bo, minimaFila, ((BRIRITOR.Editor.Domain.ImageAplink)bo).Name);
                                }
                            }
                        }

                        canvas.dataBaseConnectionFilaSeleccionada = minimaFila;
                        this.lblNumberRegisterConnectionDataBase.Text = (minimaFila + 1).ToString();
                        this.lblFlechaTodoIzquierdaConnectionDataBase.Tag = "off";
                        this.lblFlechaUnoALaIzquierdaConnectionDataBase.Tag = "off";
                        lblFlechaTodoIzquierdaConnectionDataBase.BackColor = System.Drawing.Color.DarkGray;
                        lblFlechaUnoALaIzquierdaConnectionDataBase.BackColor = System.Drawing.Color.DarkGray;
                        System.Drawing.Color controlColor = System.Drawing.Color.FromArgb(216, 216, 216);
                        lblFlechaTodoDerechaConnectionDataBase.Tag = "on";
                        lblFlechaUnoALaDerechaConnectionDataBase.Tag = "on";
                        lblFlechaTodoDerechaConnectionDataBase.BackColor = controlColor;
                        lblFlechaUnoALaDerechaConnectionDataBase.BackColor = controlColor;
                    }
                }
            }

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        #endregion
    }
}
