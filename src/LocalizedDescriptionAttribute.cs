/*
 * A description attribute whose stored text is used as a key; on first read, that text is replaced
 * by the string LocalizedStrings returns for it.
 */
using System;
using System.Resources;

[AttributeUsage(AttributeTargets.All)]
internal sealed class LocalizedDescriptionAttribute: System.ComponentModel.DescriptionAttribute
{
    private bool localized;

    public override string Description
    {
        get
        {
            if (!localized) 
            {
                localized = true;
                DescriptionValue = LocalizedStrings.GetString(base.Description);
            }

            return base.Description;
        }
    }
}
