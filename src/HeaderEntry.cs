using System;

// A MIME part header: a mandatory name and a value (Transmitter3's NamedValue, Transmitter4's NameValuePair).
internal sealed class HeaderEntry
{
    private readonly string name;
    private readonly string value;

    public HeaderEntry(string name, string value)
    {
        if (name == null)
            throw new ArgumentNullException(nameof(name));
        this.name = name;
        this.value = value;
    }

    public string GetName() => name;

    public string GetValue() => value;
}
