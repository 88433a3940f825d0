#pragma warning disable
using System;
using System.Text;
using BrimeTra.Utils.Zip;

internal sealed class ConjunctionFilter : NodeFilter
{
    internal BrimeTra.Utils.LogicalConjunction Conjunction;
    internal NodeFilter Left;
    private NodeFilter right;

    internal NodeFilter GetRight()
    {
        return right;
    }

    internal void SetRight(NodeFilter filter)
    {
        right = filter;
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

    internal override bool nq(string value)
    {
        bool result = Left.nq(value);
        switch (Conjunction)
        {
            case BrimeTra.Utils.LogicalConjunction.AND:
                {
                    if (result)
                    {
                        result = GetRight().nq(value);
                    }

                    return result;
                }

            case BrimeTra.Utils.LogicalConjunction.OR:
                {
                    if (!result)
                    {
                        result = GetRight().nq(value);
                    }

                    return result;
                }

            case BrimeTra.Utils.LogicalConjunction.XOR:
                {
                    result ^= GetRight().nq(value);
                    return result;
                }
        }

        throw new System.ArgumentException(StringDecryptor.ResolveString(1891816340));
    }

    public override string ToString()
    {
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        builder.Append('(');
        string leftText = Left != null ? Left.ToString() : StringDecryptor.ResolveString(1891787533);
        builder.Append(leftText).Append(' ');
        builder.Append(Conjunction.ToString()).Append(' ');
        string rightText = GetRight() != null ? GetRight().ToString() : StringDecryptor.ResolveString(1891787533);
        builder.Append(rightText).Append(')');
        return builder.ToString();
    }

    internal override bool nt(ZipEntry entry)
    {
        bool result = Left.nt(entry);
        switch (Conjunction)
        {
            case BrimeTra.Utils.LogicalConjunction.AND:
                {
                    if (result)
                    {
                        result = GetRight().nt(entry);
                    }

                    break;
                }

            case BrimeTra.Utils.LogicalConjunction.OR:
                {
                    if (!result)
                    {
                        result = GetRight().nt(entry);
                    }

                    break;
                }

            case BrimeTra.Utils.LogicalConjunction.XOR:
                {
                    result ^= GetRight().nt(entry);
                    break;
                }
        }

        return result;
    }
}
