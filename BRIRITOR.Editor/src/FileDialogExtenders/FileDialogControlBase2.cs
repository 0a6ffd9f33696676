using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace FileDialogExtenders
{
    /// <summary>
    /// Control que acompaña a un diálogo de abrir fichero (MSDialog): le pasa la carpeta inicial,
    /// el filtro, el texto del botón Aceptar y el modo de vista, y avisa del fichero elegido, del
    /// cambio de carpeta y del cierre.
    /// </summary>
    public class FileDialogControlBase2 : UserControl
    {
        public delegate void PathChangedEventHandler(IWin32Window sender, string filePath);

        public event PathChangedEventHandler EventFileNameChanged;
        public event PathChangedEventHandler EventFolderNameChanged;
        public event CancelEventHandler EventClosingDialog;

        private OpenFileDialog msDialog;

        public FileDialogControlBase2()
        {
            FileDlgInitialDirectory = string.Empty;
            FileDlgFilter = "Format (*.ubf)|*.ubf|All files (*.*)|*.*";
            FileDlgFilterIndex = 1;
            FileDlgOkCaption = "&Open";
            FileDlgCaption = string.Empty;
            FileDlgEnableOkBtn = true;
            FileDlgDefaultViewMode = Win32Types.FolderViewMode.Default;
        }

        /// <summary>Diálogo de Windows que acompaña este control.</summary>
        [Browsable(false)]
        public OpenFileDialog MSDialog
        {
            get { return msDialog; }
        }

        [DefaultValue("")]
        public string FileDlgInitialDirectory { get; set; }
        public string FileDlgFilter { get; set; }
        public int FileDlgFilterIndex { get; set; }
        public string FileDlgOkCaption { get; set; }
        public string FileDlgCaption { get; set; }
        public bool FileDlgEnableOkBtn { get; set; }
        public Win32Types.FolderViewMode FileDlgDefaultViewMode { get; set; }
        public string FileDlgFileName { get; set; }

        /// <summary>
        /// Se llama con el diálogo ya creado y antes de mostrarlo; aquí se le pasan los valores del
        /// control.
        /// </summary>
        protected virtual void OnPrepareMSDialog()
        {
            msDialog.InitialDirectory = FileDlgInitialDirectory;
            msDialog.Filter = FileDlgFilter;
            msDialog.FilterIndex = FileDlgFilterIndex;
            if (!string.IsNullOrEmpty(FileDlgCaption)) msDialog.Title = FileDlgCaption;
        }

        /// <summary>Muestra el diálogo. Devuelve OK con el fichero elegido en FileDlgFileName.</summary>
        public DialogResult ShowDialog(IWin32Window owner = null)
        {
            using (msDialog = new OpenFileDialog())
            {
                OnPrepareMSDialog();
                msDialog.FileOk += (s, e) =>
                {
                    EventFolderNameChanged?.Invoke(this, Path.GetDirectoryName(msDialog.FileName));
                    EventFileNameChanged?.Invoke(this, msDialog.FileName);
                    EventClosingDialog?.Invoke(this, e);
                };
                DialogResult resultado = owner == null ? msDialog.ShowDialog() : msDialog.ShowDialog(owner);
                if (resultado == DialogResult.OK)
                {
                    FileDlgFileName = msDialog.FileName;
                    FileDlgFilterIndex = msDialog.FilterIndex;
                }
                else
                {
                    EventClosingDialog?.Invoke(this, new CancelEventArgs());
                }
                msDialog = null;
                return resultado;
            }
        }
    }

    /// <summary>Tipos de las vistas de carpeta del diálogo de ficheros.</summary>
    public static class Win32Types
    {
        public enum FolderViewMode
        {
            Default = 0x7028,
            Icon = Default + 1,
            SmallIcon = Default + 2,
            List = Default + 3,
            Details = Default + 4,
            Thumbnails = Default + 5,
            Title = Default + 6,
            Thumbstrip = Default + 7
        }
    }

    /// <summary>Carpetas especiales que se pueden poner en la barra de sitios.</summary>
    public enum FolderIds
    {
        DESKTOP = 0x0000,
        MYDOCUMENTS = 0x0005,
        DESKTOPDIRECTORY = 0x0010,
        DRIVES = 0x0011
    }

    /// <summary>Barra de sitios del diálogo de ficheros.</summary>
    public static class FileDialogPlaces
    {
        /// <summary>
        /// Pone en la barra de sitios del diálogo las rutas (string) y carpetas especiales
        /// (FolderIds) que recibe.
        /// </summary>
        public static void SetPlaces(FileDialog dialogo, params object[] sitios)
        {
            if (dialogo == null || sitios == null) return;
            foreach (object sitio in sitios)
            {
                string ruta = null;
                if (sitio is string)
                {
                    ruta = (string)sitio;
                }
                else if (sitio is FolderIds)
                {
                    switch ((FolderIds)sitio)
                    {
                        case FolderIds.DESKTOP: ruta = Environment.GetFolderPath(Environment.SpecialFolder.Desktop); break;
                        case FolderIds.MYDOCUMENTS: ruta = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments); break;
                        case FolderIds.DESKTOPDIRECTORY: ruta = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory); break;
                        case FolderIds.DRIVES: ruta = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer); break;
                    }
                }
                if (!string.IsNullOrEmpty(ruta))
                {
                    dialogo.CustomPlaces.Add(ruta);
                }
            }
        }
    }
}
