/*
 * A file filter that compares a size with a fixed threshold using one of six comparison operators.
 * Disk paths are judged by the file's current length and zip entries by their uncompressed size,
 * and both go through the same private comparison. Operator and Threshold are set by the caller
 * before matching, and an operator outside the handled cases throws ArgumentException.
 */
using System;
using System.IO;
using System.Text;
using BrimeTra.Utils;
using BrimeTra.Utils.Zip;

internal sealed class FileSizeCondition : FileFilter
{
    internal ComparisonOperator Operator;
    internal long Threshold;

    public override string ToString()
    {
        StringBuilder str = new StringBuilder(StringDecoder.GetString(1540000818));
        str.Append(EnumDescriptionHelper.GetDescription(Operator)).Append(' ').Append(Threshold.ToString());

        return str.ToString();
    }

    internal override bool MatchesPath(string fileName)
    {
        // The length is read from disk on every call, so FileInfo.Length throws rather than
        // returning false when the file does not exist.
        FileInfo fInfo = new FileInfo(fileName);
        return this.MatchesSize(fInfo.Length);
    }

    private bool MatchesSize(long fileSize)
    {
        bool matched = false;
        switch (Operator)
        {
            case ComparisonOperator.GreaterThanOrEqualTo:
                matched = (fileSize >= this.Threshold);
                break;
            case ComparisonOperator.GreaterThan:
                matched = (fileSize > this.Threshold);
                break;
            case ComparisonOperator.LesserThanOrEqualTo:
                matched = (fileSize <= this.Threshold);
                break;
            case ComparisonOperator.LesserThan:
                matched = (fileSize < this.Threshold);
                break;
            case ComparisonOperator.EqualTo:
                matched = (fileSize == this.Threshold);
                break;
            case ComparisonOperator.NotEqualTo:
                matched = (fileSize != this.Threshold);
                break;
            default:
                throw new ArgumentException(StringDecoder.GetString(1540000814));
        }

        return matched;
    }

    internal override bool MatchesEntry(ZipEntry zipEntry)
    {
        // An entry of 10000 bytes stored in 2000 compressed bytes is compared as 10000.
        return this.MatchesSize(zipEntry.UncompressedSize);
    }
}
