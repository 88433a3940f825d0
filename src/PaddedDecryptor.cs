/*
 * Unwraps padded blocks from an inner decrypting transform, and defines value holders for float,
 * bool and method data that convert from other ValueBase kinds by type code. PaddedDecryptor
 * decrypts one block into a reused buffer, checks its leading marker and zero separator, then
 * copies out the bytes after the separator. Each value class keeps one field and exposes it as an
 * object through GetValue and SetValue. Clone copies the field together with its CLR type. Assign
 * picks a conversion by switching on the source's GetTypeCode, and throws
 * ArgumentOutOfRangeException for codes it does not handle.
 */
using System;
using System.Text;
using System.Security.Cryptography;

/// <summary>
/// Holds the inner transform until Dispose clears it, so ProcessBlocks must run before Dispose; the
/// scratch buffer is shared by every call, so one instance cannot serve overlapping calls.
/// </summary>
internal sealed class PaddedDecryptor : BlockTransform, IDisposable
{
    private BlockTransformWrapper transform;
    /// <summary>
    /// Sized to the inner transform's output block and overwritten on each call.
    /// </summary>
    private byte[] buffer;
    private readonly int dataStart;
    private readonly int dataEnd;

    public PaddedDecryptor(BlockTransformWrapper inner)
    {
        if (inner == null)
        {
            throw new ArgumentNullException();
        }

        // Only decrypting transforms are accepted; an encrypting one is rejected before any field
        // is set.
        if (inner.IsEncrypting())
        {
            throw new NotSupportedException();
        }

        this.transform = inner;
        this.buffer = new byte[inner.OutputBlockSize()];
        this.dataStart = this.ComputeDataStart();
        this.dataEnd = this.ComputeDataEnd();
    }

    private int ComputeDataStart()
    {
        return this.transform.InputBlockSize();
    }

    private int ComputeDataEnd()
    {
        // Ten is the smallest prefix DecryptCore accepts: the marker, at least eight nonzero bytes
        // and a zero separator at index 9 or later. So this is the largest payload one block can
        // carry; for example, a 128-byte output block leaves 118.
        return this.transform.OutputBlockSize() - 10;
    }

    public int DataStart()
    {
        return this.dataStart;
    }

    public int DataEnd()
    {
        return this.dataEnd;
    }

    public int ProcessBlocks(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset, RandomNumberGenerator rng)
    {
        return this.DecryptCore(input, inputOffset, inputCount, output, outputOffset, rng);
    }

    private int DecryptCore(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset, RandomNumberGenerator rng)
    {
        int outputSize = this.transform.OutputBlockSize();
        byte[] block = this.buffer;
        // The whole input is decrypted into the shared buffer from index 0, so the checks below
        // read the fresh block.
        this.transform.ProcessBlocks(input, inputOffset, inputCount, block, 0, rng);
        byte marker = block[0];
        bool invalid = marker != 2;
        // The search starts after the marker byte; when no zero exists FindZero returns -1, which
        // the increment turns into 0, and the length check then rejects it.
        int start = PaddedDecryptor.FindZero(marker, block, 0, outputSize);
        start++;
        // Example: with a 128-byte block, marker 2 and the first zero at index 9, start is 10 and
        // 118 bytes are copied; a first zero at index 8 gives start 9 and the block is rejected.
        // Both conditions are evaluated, with a non-short-circuit or, before throwing.
        if (invalid | (start < 10))
        {
            throw new InvalidOperationException(StringDecryptor.GetString(-1958881617));
        }

        // The payload runs from just after the separator to the block's end, so output needs that
        // many bytes free from outputOffset or BlockCopy throws.
        int length = outputSize - start;
        Buffer.BlockCopy(block, start, output, outputOffset, length);
        return length;
    }

    private static int FindZero(byte marker, byte[] data, int offset, int count)
    {
        int index = offset + 1;
        // Scans indices offset+1 through offset+count-1 and returns the absolute index of the
        // first zero.
        while (index != offset + count)
        {
            if (data[index] == 0)
            {
                return index;
            }
            index++;
        }
        return -1;
    }

    public void Dispose()
    {
        // The null check makes repeated Dispose calls harmless.
        if (this.transform != null)
        {
            this.transform.Dispose();
            this.transform = null;
        }
    }
}

/// <summary>
/// Float holder whose Assign accepts twelve type codes, converting each source to float.
/// </summary>
internal sealed class FloatValue : ValueBase
{
    private float value;

    public float GetFloat()
    {
        return this.value;
    }

    public void SetFloat(float a)
    {
        this.value = a;
    }

    public override object GetValue()
    {
        return this.GetFloat();
    }

    public override void SetValue(object a)
    {
        this.SetFloat(Convert.ToSingle(a));
    }

    public override ValueBase Clone()
    {
        FloatValue copy = new FloatValue();
        copy.SetFloat(this.value);
        copy.SetClrType(this.GetClrType());
        return copy;
    }

    public override ValueBase Assign(ValueBase a)
    {
        // The CLR type is taken from a before the switch, so an unsupported code still changes it
        // while leaving the float unchanged.
        this.SetClrType(a.GetClrType());
        int typeCode = a.GetTypeCode();
        switch (typeCode)
        {
            case 12:
                this.SetFloat(((CharValue)a).GetChar());
                break;
            case 1:
                this.SetFloat(((IntValue)a).GetInt());
                break;
            case 13:
                this.SetFloat(((CharCell)a).GetCharValue());
                break;
            case 17:
                this.SetFloat(((SByteBox)a).GetSByte());
                break;
            case 16:
                this.SetFloat(((UInt16Value)a).GetValue3());
                break;
            case 3:
                // Large integers round to the nearest float; for example, uint 16777217 becomes
                // 16777216f, because float holds 24 significant bits.
                this.SetFloat((float)((UIntValue)a).GetValue2());
                break;
            case 14:
                // The explicit decimal to float conversion rounds to the nearest representable
                // float.
                this.SetFloat((float)((DecimalValue)a).GetDecimal());
                break;
            case 8:
                this.SetFloat((float)((DoubleBox)a).GetDouble());
                break;
            case 19:
                // Enum sources go through their underlying value and Convert.ToSingle.
                this.SetFloat(Convert.ToSingle(((EnumValue)a).GetUnderlyingValue()));
                break;
            case 7:
                this.SetFloat((float)((ObjectValue2)a).GetObject());
                break;
            case 22:
                this.SetFloat(((FloatValue)a).GetFloat());
                break;
            case 26:
                this.SetFloat(((Int16Value)a).GetValue4());
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}

/// <summary>
/// Bool holder whose Assign accepts thirteen type codes; float sources (code 22) are not among them
/// and throw.
/// </summary>
internal sealed class BoolValue : ValueBase
{
    private bool value;

    public bool GetBool()
    {
        return this.value;
    }

    public void SetBool(bool a)
    {
        this.value = a;
    }

    public override object GetValue()
    {
        return this.GetBool();
    }

    public override void SetValue(object a)
    {
        this.SetBool(Convert.ToBoolean(a));
    }

    public override ValueBase Assign(ValueBase a)
    {
        // As in FloatValue, the CLR type is set first, so a thrown ArgumentOutOfRangeException
        // leaves the new type alongside the old bool.
        this.SetClrType(a.GetClrType());
        int typeCode = a.GetTypeCode();
        switch (typeCode)
        {
            case 12:
                this.SetBool(Convert.ToBoolean(((CharValue)a).GetChar()));
                break;
            case 15:
                this.SetBool(((BoolValue)a).GetBool());
                break;
            case 17:
                this.SetBool(Convert.ToBoolean(((SByteBox)a).GetSByte()));
                break;
            case 3:
                this.SetBool(Convert.ToBoolean(((UIntValue)a).GetValue2()));
                break;
            case 7:
                this.SetBool(Convert.ToBoolean(((ObjectValue2)a).GetObject()));
                break;
            case 13:
                this.SetBool(Convert.ToBoolean(((CharCell)a).GetCharValue()));
                break;
            case 16:
                this.SetBool(Convert.ToBoolean(((UInt16Value)a).GetValue3()));
                break;
            case 0:
                this.SetBool(Convert.ToBoolean((object)((PointerValue)a).GetPointer()));
                break;
            case 19:
                this.SetBool(Convert.ToBoolean(((EnumValue)a).GetUnderlyingValue()));
                break;
            case 20:
                this.SetBool(Convert.ToBoolean((object)((ComplexValue)a).GetInner()));
                break;
            case 1:
                // Numeric sources follow Convert.ToBoolean: zero gives false and any other value
                // gives true, so int 5 becomes true.
                this.SetBool(Convert.ToBoolean(((IntValue)a).GetInt()));
                break;
            case 14:
                this.SetBool(Convert.ToBoolean(((DecimalValue)a).GetDecimal()));
                break;
            case 26:
                this.SetBool(Convert.ToBoolean(((Int16Value)a).GetValue4()));
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }

    public override ValueBase Clone()
    {
        BoolValue copy = new BoolValue();
        copy.SetBool(this.value);
        copy.SetClrType(this.GetClrType());
        return copy;
    }
}

/// <summary>
/// Wraps a reflection MethodBase; Assign copies only from another method value, type code 21.
/// </summary>
internal sealed class MethodValue : ValueBase
{
    private System.Reflection.MethodBase method;

    public System.Reflection.MethodBase GetMethod()
    {
        return this.method;
    }

    public void SetMethod(System.Reflection.MethodBase a)
    {
        this.method = a;
    }

    public System.IntPtr FunctionPointer()
    {
        // Reads the native entry point through the method's RuntimeMethodHandle, so a method must
        // be set first.
        return this.GetMethod().MethodHandle.GetFunctionPointer();
    }

    public override object GetValue()
    {
        return this.GetMethod();
    }

    public override void SetValue(object a)
    {
        this.SetMethod((System.Reflection.MethodBase)a);
    }

    public override ValueBase Assign(ValueBase a)
    {
        this.SetClrType(a.GetClrType());
        if (a.GetTypeCode() == 21)
        {
            this.SetMethod(((MethodValue)a).GetMethod());
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }
        return this;
    }

    public override ValueBase Clone()
    {
        MethodValue copy = new MethodValue();
        copy.SetMethod(this.method);
        copy.SetClrType(this.GetClrType());
        return copy;
    }
}
