using System;
using System.Text;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.UserControlsConfiguracionesGenerales
{
    /// <summary>
    /// General options panel of frmConfiguracionesGenerales for Aplink, HR and TIJ. Its TabControl
    /// holds tabDisplay on page 0, tabGrid on page 1, tabPrinting on page 2 and tabOthers on page 3;
    /// frmConfiguracionesGenerales reads the values back from the pages in that order.
    /// </summary>
    public partial class pnlConfiguracionGeneralAplink : UserControl
    {
        public ctrlPrincipal ctrl;

        private tabDisplay tabDisplay;
        private tabGrid tabGrid;
        private tabPrinting tabPrinting;
        private tabOthers tabOthers;

        public pnlConfiguracionGeneralAplink(ctrlPrincipal ctrl, bool verGrid, bool cursorGuide, int gridSize, bool seleccionarPrimeroPosicion, string procesadoDeImagenes, bool recolocarObjetos, bool editImageAlImportar, bool parametrosDeImpresora, bool fijosComoImagen, Encoding encoding, bool respectOriginPrinter, bool previewOpeningFormat)
        {
            InitializeComponent();
            this.ctrl = ctrl;

            tabDisplay = new tabDisplay(ctrl, cursorGuide, seleccionarPrimeroPosicion, recolocarObjetos, parametrosDeImpresora, previewOpeningFormat);
            AnadirATab(tabPageDisplay, tabDisplay);

            tabGrid = new tabGrid(ctrl, verGrid, gridSize);
            AnadirATab(tabPageGrid, tabGrid);

            tabPrinting = new tabPrinting(ctrl, fijosComoImagen, respectOriginPrinter);
            AnadirATab(tabPagePrinting, tabPrinting);

            tabOthers = new tabOthers(ctrl, procesadoDeImagenes, editImageAlImportar, encoding);
            AnadirATab(tabPageOthers, tabOthers);
        }

        private void AnadirATab(TabPage pagina, UserControl contenido)
        {
            contenido.Dock = DockStyle.Fill;
            pagina.Controls.Add(contenido);
        }
    }
}
