/*
 * Wraps runtime values of different kinds behind the common ValueBase contract, and decodes
 * length-prefixed frames from a byte source. Each value class keeps one field. Clone copies that
 * field and the CLR type. Assign takes the source's CLR type and converts the source's content,
 * chosen by its type code, into the field. FrameReader gets the payload length from a transformed
 * four-byte header, then reads and transforms the whole padded frame before cutting out the
 * payload.
 */
using System;
using System.Runtime.CompilerServices;

internal sealed class PointerValue : ValueBase
{
  private nint pointer;

  public override ValueBase Clone()
  {
    PointerValue copy = new();
    copy.SetPointer(this.pointer);
    copy.SetClrType(this.GetClrType());
    return (ValueBase) copy;
  }

  [SpecialName]
  public override object GetValue() => (object) this.GetPointer();

  [SpecialName]
  public override void SetValue(object value) => this.SetPointer((nint) value);

  public override ValueBase Assign(ValueBase source)
  {
    // The CLR type is copied before the switch, so it is already overwritten when an unknown type
    // code throws.
    this.SetClrType(source.GetClrType());
    switch (source.GetTypeCode())
    {
      case 0:
        this.SetPointer(((PointerValue) source).GetPointer());
        break;
      case 1:
        this.SetPointer((nint) ((IntValue) source).GetInt());
        break;
      case 3:
        this.SetPointer(new IntPtr((long) ((UIntValue) source).GetValue2()));
        break;
      case 7:
        // Unboxing to nint only works when the stored object is a boxed nint; any other boxed type
        // throws InvalidCastException.
        this.SetPointer((nint) ((ObjectValue2) source).GetObject());
        break;
      case 8:
        // The cast to long truncates toward zero, so 3.9 becomes pointer 3 and -2.7 becomes -2;
        // the decimal and float cases behave the same way.
        this.SetPointer(new IntPtr((long) ((DoubleBox) source).GetDouble()));
        break;
      case 12:
        this.SetPointer(new IntPtr((long) ((CharValue) source).GetChar()));
        break;
      case 13:
        this.SetPointer(((CharCell) source).GetNativeValue());
        break;
      case 14:
        this.SetPointer(new IntPtr((long) ((DecimalValue) source).GetDecimal()));
        break;
      case 16:
        this.SetPointer(new IntPtr((long) ((UInt16Value) source).GetValue3()));
        break;
      case 17:
        this.SetPointer(new IntPtr((long) ((SByteBox) source).GetSByte()));
        break;
      case 19:
        // Convert.ToInt64 reads the enum through its underlying type, so an enum value 5 stored as
        // a byte gives pointer 5.
        this.SetPointer(new IntPtr(Convert.ToInt64(((EnumValue) source).GetEnum())));
        break;
      case 21:
        MethodValue methodValue = (MethodValue) source;
        this.SetPointer(methodValue.FunctionPointer());
        break;
      case 22:
        this.SetPointer(new IntPtr((long) ((FloatValue) source).GetFloat()));
        break;
      case 26:
        this.SetPointer(new IntPtr(((Int16Value) source).GetValue4()));
        break;
      // Any type code not listed, such as the array code 9, is rejected.
      default:
        throw new ArgumentOutOfRangeException();
    }
    return (ValueBase) this;
  }

  public nint GetPointer() => this.pointer;

  public void SetPointer(nint value) => this.pointer = value;
}

internal abstract class TypeDescriptor : ObjectBase
{
  /// <summary>
  /// Kept apart from the abstract data that derived descriptors expose through GetData and SetData.
  /// </summary>
  private Type targetType;

  public abstract object GetData();

  public abstract void SetData(object value);

  public abstract bool IsSameAs(TypeDescriptor value);

  public Type GetTargetType() => this.targetType;

  public void SetTargetType(Type value) => this.targetType = value;
}

internal sealed class FrameReader : FrameCodec
{
  /// <summary>
  /// The header is transformed on its own only to learn the payload length. The padded remainder is
  /// then read, and the whole frame is transformed again so the payload is decoded as one unit.
  /// </summary>
  public byte[] ReadFramed(ByteSource source, ReadContext context)
  {
    byte[] header = new byte[4];
    byte[] payload;
    FrameReader.ReadFully(source, header, 0, new int?(((Array) header).Length));
    int count = FrameCodec.ReadInt32(this.Transform(header, false), 0);
    int num = FrameCodec.GetPaddedLength(count);
    byte[] frame = new byte[num];
    // Reading starts at offset 4, so the buffer ends up laid out exactly as the frame arrived.
    FrameReader.ReadFully(source, frame, 4, new int?(num - 4));
    // The raw header bytes are copied rather than the transformed ones, because Transform runs
    // over the complete frame next.
    Buffer.BlockCopy((Array) header, 0, (Array) frame, 0, 4);
    byte[] decoded = this.Transform(frame, false);
    payload = new byte[count];
    // Bytes past 4 + count are padding and are dropped.
    Buffer.BlockCopy((Array) decoded, 4, (Array) payload, 0, count);
    return payload;
  }

  /// <summary>
  /// Decodes a frame already held in memory, taking the payload length from the first four
  /// transformed bytes.
  /// </summary>
  public byte[] DecodeFrame(byte[] frame)
  {
    byte[] buffer = this.Transform(frame, false);
    int length = FrameCodec.ReadInt32(buffer, 0);
    byte[] payload = new byte[length];
    Buffer.BlockCopy((Array) buffer, 4, (Array) payload, 0, length);
    return payload;
  }

  private static void ReadFully(ByteSource source, byte[] buffer, int offset, int? count)
  {
    int? nullable = count;
    // A null count means up to the end of the buffer: with an 8-byte buffer and offset 4,
    // remaining starts at 4.
    int remaining = !nullable.HasValue ? ((Array) buffer).Length - offset : nullable.GetValueOrDefault();
    int read;
    // The loop stops only when Read2 returns zero or less; each read moves offset forward and
    // reduces remaining by the bytes read.
    for (; (read = source.Read2(buffer, offset, remaining)) > 0; remaining -= read)
      offset += read;
  }
}

internal static class VolatileAccess
{
  private static volatile int source;
  private static volatile int sink;

  /// <summary>
  /// Each Copy method overwrites the argument with the volatile source field, narrowed to the
  /// argument's type, then writes it back to sink as an int.
  /// </summary>
  public static void CopyByte(ref byte value)
  {
    value = (byte) VolatileAccess.source;
    VolatileAccess.sink = (int) value;
  }

  public static void CopyInt(ref int value)
  {
    value = VolatileAccess.source;
    VolatileAccess.sink = value;
  }

  public static void CopyLong(ref long value)
  {
    value = (long) VolatileAccess.source;
    VolatileAccess.sink = (int) value;
  }

  public static void CopyChar(ref char value)
  {
    value = (char) VolatileAccess.source;
    VolatileAccess.sink = (int) value;
  }

  public static void ClearRange(Array array, int index, int length) => Array.Clear(array, index, length);

  /// <summary>
  /// Clears GetLength(0) elements from index 0, which for a one-dimensional array is the whole
  /// array.
  /// </summary>
  public static void ClearAll(Array array) => VolatileAccess.ClearRange(array, 0, array.GetLength(0));
}

internal sealed class ArrayValue : ValueBase
{
  private Array array;

  public override ValueBase Clone()
  {
    ArrayValue copy = new();
    // Only the reference is copied, so the clone and the original share one array.
    copy.SetArray(this.array);
    copy.SetClrType(this.GetClrType());
    return (ValueBase) copy;
  }

  [SpecialName]
  public override object GetValue() => (object) this.GetArray();

  [SpecialName]
  public override void SetValue(object value) => this.SetArray((Array) value);

  public override ValueBase Assign(ValueBase source)
  {
    this.SetClrType(source.GetClrType());
    switch (source.GetTypeCode())
    {
      // Only an object value (code 7) or another array value (code 9) is accepted; a stored object
      // that is not an Array throws InvalidCastException.
      case 7:
        this.SetArray((Array) ((ObjectValue2) source).GetObject());
        break;
      case 9:
        this.SetArray(((ArrayValue) source).GetArray());
        break;
      default:
        throw new ArgumentOutOfRangeException();
    }
    return (ValueBase) this;
  }

  public Array GetArray() => this.array;

  public void SetArray(Array value) => this.array = value;
}

internal sealed class ObjectValue2 : ValueBase
{
  private object value;

  public override ValueBase Clone()
  {
    ObjectValue2 copy = new();
    copy.SetObject(this.value);
    copy.SetClrType(this.GetClrType());
    return (ValueBase) copy;
  }

  [SpecialName]
  public override object GetValue() => this.GetObject();

  [SpecialName]
  public override void SetValue(object value) => this.SetObject(value);

  public override ValueBase Assign(ValueBase source)
  {
    this.SetClrType(source.GetClrType());
    // Every source kind is accepted because it is read through GetValue, which boxes value types
    // such as a pointer.
    this.SetObject(source.GetValue());
    return (ValueBase) this;
  }

  public object GetObject() => this.value;

  public void SetObject(object value) => this.value = value;
}

[Marker]
internal struct Token
{
  public readonly int Value;

  public Token(int value) => this.Value = value;
}
