using System.Security.Cryptography;

//-----------------------------------------------------------------------
sealed partial class HashingWriter : IWriteTarget
//-----------------------------------------------------------------------
{
  private HashAlgorithm hashAlgorithm = null;
  private readonly bool doFinalBlock;
  private bool hasData = false;

  //---------------------------------------------------------------------
  public HashingWriter(HashAlgorithm hash_, bool do_finalblock)
  //---------------------------------------------------------------------
  {
      this.hashAlgorithm = hash_;
      this.doFinalBlock = do_finalblock;
  }

  //-------------------------------------------------------------------
  public HashAlgorithm GetHashAlgorithm()
  //-------------------------------------------------------------------
  {
      return hashAlgorithm;
  }

  //-------------------------------------------------------------------
  public void SetHashAlgorithm(HashAlgorithm value)
  //-------------------------------------------------------------------
  {
      hashAlgorithm = value;
  }

  //-------------------------------------------------------------------
  protected override void OnFinished()
  //-------------------------------------------------------------------
  {
      if (hashAlgorithm != null && hasData) {
          hashAlgorithm.Initialize();
          hasData = false;
      }
  }

  //-------------------------------------------------------------------
  protected override void WriteEncodedBytes(byte[] buffer, int offset, int count, bool someflag)
  //-------------------------------------------------------------------
  {
      hasData = true;
      hashAlgorithm.TransformBlock(buffer, offset, count, buffer, offset);

      if(someflag) {
          if (doFinalBlock) {
              hashAlgorithm.TransformFinalBlock(buffer, 0, 0);
          }
      }
  }
}
