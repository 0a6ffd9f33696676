// Stand-in for Rebex.Net.FtpList and FtpItem (Rebex FTP library): the directory listing that
// Ftp.GetList returns. Callers read Count, the indexer and each item's ToString(), which is
// the item's name (they compare it with font file names).
using System.Collections.Generic;

namespace Rebex.Net
{
    public class FtpItem
    {
        public FtpItem(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class FtpList : List<FtpItem>
    {
    }
}
