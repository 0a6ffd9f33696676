/*
 * Defines name/value code page pairs and two ready-made lists of them. CodePages fills thirteen
 * entries in its constructor, and QRCodePages holds only UTF-8. Each new instance builds its own
 * list, so changes made to one list never reach another.
 */
using System.Collections.Generic;
using System;
using BRIRITOR.Editor.Domain;
using log4net;

namespace BRIRITOR.Editor.Domain
{
    [Serializable]
    public class CodePage
    {
        #region Properties
        public string Name { get; set; }
        public string Value { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Stores both strings as given. There is no parameterless constructor, so instances are
        /// created only through this one.
        /// </summary>
        public CodePage(string name, string value)
        {
            Name = name;
            Value = value;
        }
        #endregion
    }

    public class CodePages : List<CodePage>
    {
        public CodePages()
        {
            // The order is fixed, so list indexes stay stable between instances; "None" is always
            // at index 0.
            Add(new CodePage("None", ""));
            Add(new CodePage("Japanese (Shift-JIS)", "shift_jis"));
            Add(new CodePage("Chinese Simplified (GB2312)", "gb2312"));
            Add(new CodePage("Chinese Traditional (Big5)", "big5"));
            Add(new CodePage("UTF-8", "utf-8"));
            Add(new CodePage("UTF-16", "utf-16"));
            Add(new CodePage("Central European (Windows)", "windows-1250"));
            Add(new CodePage("Greek (Windows)", "windows-1253"));
            Add(new CodePage("Turkish (Windows)", "windows-1254"));
            Add(new CodePage("Hebrew (Windows)", "windows-1255"));
            Add(new CodePage("Arabic (Windows)", "windows-1256"));
            Add(new CodePage("Baltic (Windows)", "windows-1257"));
            Add(new CodePage("Vietnamese (Windows)", "windows-1258"));
        }
    }
    public class QRCodePages : List<CodePage>
    {
        public QRCodePages()
        {
            Add(new CodePage("UTF-8", "utf-8"));
        }
    }
}
