/*
 * Transforms fixed-size blocks with a key imported through the Windows CNG NCrypt API. The
 * constructor derives block, input and output sizes from parameters.bqz().buh(), opens a storage
 * provider and imports the blob built by MarshalBlob. ProcessBlocks left-pads each input into a
 * reused block buffer, calls NCryptEncrypt and keeps the trailing output bytes. Dispose releases
 * both native handles.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
internal sealed partial class CipherBase : BlockTransform, IDisposable
{
	/// <summary>
	/// Shared by all instances: once the platform check or construction fails, every later Create
	/// returns null without trying again.
	/// </summary>
	private static bool isSupported = true;
	protected NCryptNative.ProviderHandle ContextHandle;
	protected NCryptNative.KeyHandle KeyHandle;
	protected int blockBytes;
	private int inputSize;
	private int outputSize;
	private byte[] inputBuffer;
	private byte[] outputBuffer;
	private bool buffersReady;
	protected CipherBase(bool forEncryption, CipherParameters parameters)
	{
		if (parameters == null)
		{
			throw new ArgumentNullException("config");
		}
		int keySizeBits = parameters.bqz().buh();
		// For 1024 bits the block is 128 bytes; encrypting takes 127 bytes and yields 128, and
		// decrypting takes 128 and yields 127.
		this.blockBytes = CipherBase.GetByteLength(keySizeBits);
		this.SetInputSize(CipherBase.GetInputSize(keySizeBits, forEncryption));
		this.SetOutputSize(CipherBase.GetOutputSize(keySizeBits, forEncryption));
		NCryptNative.ThrowIfError(NCryptNative.NCryptOpenStorageProvider(out this.ContextHandle, "RSA", 0u));
		string s;
		byte[] array = this.GetWrapBlob(parameters, out s);
		NCryptNative.ThrowIfError(NCryptNative.NCryptImportKey(this.ContextHandle, IntPtr.Zero, s, IntPtr.Zero, out this.KeyHandle, array, array.Length, 64u));
	}
	public static CipherBase Create(bool forEncryption, CipherParameters parameters)
	{
		if (!CipherBase.isSupported)
		{
			return null;
		}
		if (!Platform.bsy())
		{
			CipherBase.isSupported = false;
			return null;
		}
		CipherBase result = null;
		try
		{
			result = new CipherBase(forEncryption, parameters);
		}
		catch
		{
			if (result != null)
			{
				result.Dispose();
			}
			CipherBase.isSupported = false;
			return null;
		}
		return result;
	}
	public int InputSize()
	{
		return this.inputSize;
	}
	private void SetInputSize(int value)
	{
		this.inputSize = value;
	}
	public int OutputSize()
	{
		return this.outputSize;
	}
	private void SetOutputSize(int value)
	{
		this.outputSize = value;
	}
	private static int GetInputSize(int keySizeBits, bool forEncryption)
	{
		// Encrypting accepts (bits-1)/8 bytes, fewer bits than the key size, and decrypting
		// accepts the rounded-up byte length; GetOutputSize mirrors this.
		if (!forEncryption)
		{
			return (keySizeBits + 7) / 8;
		}
		return (keySizeBits - 1) / 8;
	}
	private static int GetOutputSize(int keySizeBits, bool forEncryption)
	{
		if (!forEncryption)
		{
			return (keySizeBits - 1) / 8;
		}
		return (keySizeBits + 7) / 8;
	}
	private static int GetByteLength(int keySizeBits)
	{
		return (keySizeBits + 7) / 8;
	}
	private void EnsureBuffers()
	{
		// The buffers are allocated on first use and reused by every later call, so concurrent
		// calls on one instance share them.
		if (this.buffersReady)
		{
			return;
		}
		this.inputBuffer = new byte[this.blockBytes];
		this.outputBuffer = new byte[this.blockBytes];
		this.buffersReady = true;
	}
	public int ProcessBlocks(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset, RandomNumberGenerator random)
	{
		this.EnsureBuffers();
		byte[] array = this.inputBuffer;
		// inputCount must not exceed the block length, and shorter input is right-aligned after
		// zero bytes; 100 bytes in a 128-byte block gives 28 zeros, then the data.
		int num = array.Length - inputCount;
		if (num > 0)
		{
			Array.Clear(array, 0, num);
		}
		Buffer.BlockCopy(input, inputOffset, array, num, inputCount);
		int length;
		NCryptNative.ThrowIfError(NCryptNative.NCryptEncrypt(this.KeyHandle, array, array.Length, IntPtr.Zero, this.outputBuffer, this.blockBytes, out length, 1));
		int num2 = this.OutputSize();
		// Only the last OutputSize bytes are copied out; with length 128 and an output size of
		// 127, the first byte is skipped.
		int num3 = length - num2;
		Buffer.BlockCopy(this.outputBuffer, num3, output, outputOffset, num2);
		return num2;
	}
	protected byte[] GetWrapBlob(CipherParameters parameters, out string blobType)
	{
		blobType = "CSP";
		return CipherBase.MarshalBlob(parameters);
	}
	protected static byte[] MarshalBlob(CipherParameters parameters)
	{
		// The blob is the marshalled header, then the bra() bytes, then the bqz() bytes; bvf
		// returns the count it wrote, which advances the position.
		int num = Marshal.SizeOf(typeof(NCryptNative.KeyBlobHeader));
		byte[] array = new byte[num + parameters.bra().bve() + parameters.bqz().bve()];
		NCryptNative.KeyBlobHeader header = default(NCryptNative.KeyBlobHeader);
		header.Magic = 826364754u;
		header.Version = parameters.bqz().buh();
		header.KeyLength = parameters.bra().bve();
		header.Flags = parameters.bqz().bve();
		CipherBase.anu(header, array, 0);
		int position = num;
		position += parameters.bra().bvf(array, position);
		position += parameters.bqz().bvf(array, position);
		return array;
	}
	public void Dispose()
	{
		if (this.ContextHandle != null)
		{
			this.ContextHandle.Dispose();
			this.ContextHandle = null;
		}
		if (this.KeyHandle != null)
		{
			this.KeyHandle.Dispose();
			this.KeyHandle = null;
		}
	}
}
