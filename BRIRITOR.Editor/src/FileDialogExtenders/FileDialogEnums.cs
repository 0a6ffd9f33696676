/*
 * Defines where an add-on window sits relative to a file dialog, and the numeric IDs of the
 * dialog's standard child controls.
 */
namespace FileDialogExtenders
{
    public enum AddonWindowLocation
    {
        BottomRight = 0,
        Right = 1,
        Bottom = 2
    }

    internal enum ControlsId
    {
        /// <summary>
        /// These values have to equal the dialog's real control IDs and cannot be renumbered; 1 and
        /// 2 are the standard IDOK and IDCANCEL.
        /// </summary>
        ButtonOk = 1,
        ButtonCancel = 2,
        ButtonHelp = 1038,
        GroupFolder = 1088,
        LabelFileType = 1089,
        LabelFileName = 1090,
        LabelLookIn = 1091,
        DefaultView = 1121,
        LeftToolBar = 1184,
        ComboFileName = 1148,
        ComboFileType = 1136,
        ComboFolder = 1137,
        CheckBoxReadOnly = 1040
    }
}
