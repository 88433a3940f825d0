/*
 * Combines two file filters with AND, OR or XOR, so path and zip entry checks can be nested into a
 * tree. SetRight keeps Conjunction in step with the right operand: clearing it sets NONE, and
 * setting one while NONE is in force defaults to AND. MatchesPath and MatchesEntry both evaluate
 * Left first and consult the right filter only when the conjunction needs it.
 */
#pragma warning disable
using System;
using System.Text;
using BrimeTra.Utils.Zip;

internal sealed class ConjunctionFilter : BrimeTra.Utils.FileFilter
{
    internal BrimeTra.Utils.LogicalConjunction Conjunction;
    internal BrimeTra.Utils.FileFilter Left;
    private BrimeTra.Utils.FileFilter right;

    internal BrimeTra.Utils.FileFilter GetRight()
    {
        return right;
    }

    internal void SetRight(BrimeTra.Utils.FileFilter filter)
    {
        right = filter;
        // A null right operand leaves nothing to combine, so the conjunction is reset; an OR or
        // XOR already chosen is kept when a non-null filter replaces another.
        if (filter == null)
        {
            Conjunction = BrimeTra.Utils.LogicalConjunction.NONE;
            return;
        }

        if (Conjunction == BrimeTra.Utils.LogicalConjunction.NONE)
        {
            Conjunction = BrimeTra.Utils.LogicalConjunction.AND;
        }
    }

    internal override bool MatchesPath(string value)
    {
        bool result = Left.MatchesPath(value);
        // With NONE, or any value not listed, path matching throws rather than returning Left's
        // result alone.
        switch (Conjunction)
        {
            case BrimeTra.Utils.LogicalConjunction.AND:
                {
                    // AND short-circuits: a false left result is returned without evaluating the
                    // right filter.
                    if (result)
                    {
                        result = GetRight().MatchesPath(value);
                    }

                    return result;
                }

            case BrimeTra.Utils.LogicalConjunction.OR:
                {
                    if (!result)
                    {
                        result = GetRight().MatchesPath(value);
                    }

                    return result;
                }

            case BrimeTra.Utils.LogicalConjunction.XOR:
                {
                    // XOR always evaluates both sides: true with false gives true, and true with
                    // true gives false.
                    result ^= GetRight().MatchesPath(value);
                    return result;
                }
        }

        throw new System.ArgumentException(StringDecryptor.ResolveString(1891816340));
    }

    public override string ToString()
    {
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        builder.Append('(');
        // Missing operands print as a placeholder string, so ToString also works on half-built
        // filters and yields text shaped like (left AND right).
        string leftText = Left != null ? Left.ToString() : StringDecryptor.ResolveString(1891787533);
        builder.Append(leftText).Append(' ');
        builder.Append(Conjunction.ToString()).Append(' ');
        string rightText = GetRight() != null ? GetRight().ToString() : StringDecryptor.ResolveString(1891787533);
        builder.Append(rightText).Append(')');
        return builder.ToString();
    }

    internal override bool MatchesEntry(ZipEntry entry)
    {
        bool result = Left.MatchesEntry(entry);
        // Unlike MatchesPath, a conjunction not listed here returns Left's result instead of
        // throwing.
        switch (Conjunction)
        {
            case BrimeTra.Utils.LogicalConjunction.AND:
                {
                    if (result)
                    {
                        result = GetRight().MatchesEntry(entry);
                    }

                    break;
                }

            case BrimeTra.Utils.LogicalConjunction.OR:
                {
                    if (!result)
                    {
                        result = GetRight().MatchesEntry(entry);
                    }

                    break;
                }

            case BrimeTra.Utils.LogicalConjunction.XOR:
                {
                    result ^= GetRight().MatchesEntry(entry);
                    break;
                }
        }

        return result;
    }
}
