/// <summary>HashingWriter as the target Serializer.WriteWithHash writes to: IWriteTarget's buffer goes to the hash.</summary>
partial class HashingWriter
{
  protected override void WriteBuffer(byte[] buffer, int offset, int count, bool flush)
  {
      WriteEncodedBytes(buffer, offset, count, flush);
  }
}
