using System.ComponentModel;
using BrimeTra.Utils.Zip;

namespace BrimeTra.Utils
{
    // A condition that files on disk and zip entries are selected by.
    internal abstract class FileFilter
    {
        internal abstract bool MatchesPath(string fullPath);

        internal abstract bool MatchesEntry(ZipEntry entry);
    }

    internal enum ComparisonOperator
    {
        [Description(">")] GreaterThan,
        [Description(">=")] GreaterThanOrEqualTo,
        [Description("<")] LesserThan,
        [Description("<=")] LesserThanOrEqualTo,
        [Description("=")] EqualTo,
        [Description("!=")] NotEqualTo
    }

    // Which time of a file a condition looks at: last access, last write, creation.
    internal enum WhichTime
    {
        atime,
        mtime,
        ctime
    }
}
