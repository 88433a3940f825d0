using System;
using System.IO;
using System.Security.Cryptography;

sealed class BlockTransformWrapper : BlockTransform, IDisposable
{

	private readonly CipherParameters _Symm;
	private readonly Boolean _Encrypt;
	private readonly Boolean _AllowWeak;
	private readonly Int32 _InputBlockSize;
	private readonly Int32 _OutputBlockSize;
	private TransformSlot _InternalInstance;
	private Boolean _Created;
	private readonly Object MyLock = new Object();

	public BlockTransformWrapper(Boolean Encrypt, CipherParameters symm, Boolean allowwweak = false)
	{
		_Encrypt = Encrypt;
		_Symm = symm;
		_AllowWeak = true;
		Int32 KeyBitSize = symm.bqz().buh();
		_InputBlockSize = ComputeInputBlockSize(KeyBitSize, Encrypt);
		_OutputBlockSize = ComputeOutputBlockSize(KeyBitSize, Encrypt);
	}
	public Boolean IsEncrypting() { return this._Encrypt; }
	public Int32 InputBlockSize() { return this._InputBlockSize; }
	public Int32 OutputBlockSize() { return this._OutputBlockSize; }
	private static Int32 ComputeInputBlockSize(Int32 keybits, Boolean encrypt)
	{
		if (encrypt)
		{
			return (keybits - 1) / 8;
		}
		else
		{
			return (keybits + 7) / 8;
		}
	}
	private static Int32 ComputeOutputBlockSize(Int32 keybits, Boolean encrypt)
	{
		if (encrypt)
		{
			return (keybits + 7) / 8;
		}
		else
		{
			return (keybits - 1) / 8;
		}
	}

	public Int32 ProcessBlocks(Byte[] InputBuffer, Int32 InputOffset, Int32 InputCount, Byte[] OutputBuffer, Int32 OutputOffset, RandomNumberGenerator PRNG)
	{
		Int32 Result;
		this.EnsureCreated();
		// acquire the current reference
		TransformSlot CurInternal = this._InternalInstance;
		try
		{
			// transform using the current reference
			Result = CurInternal.Transform.ProcessBlocks(InputBuffer, InputOffset, InputCount, OutputBuffer, OutputOffset, PRNG);
		}
		catch when (CurInternal.UsesFallback)
		{
			// recover
			this.RecoverFromFallback();
			CurInternal = this._InternalInstance;
			// transform using new reference
			Result = CurInternal.Transform.ProcessBlocks(InputBuffer, InputOffset, InputCount, OutputBuffer, OutputOffset, PRNG);
		}
		return Result;
	}

	private void RecoverFromFallback()
	{
		lock (MyLock)
		{
			// get a local reference
			TransformSlot Local = this._InternalInstance;
			if (!Local.UsesFallback)
			{
				return;
			}
			try
			{
				IDisposable DisposableTransform = Local.Transform as IDisposable;
				if (DisposableTransform != null)
				{
					DisposableTransform.Dispose();
				}
			}
			catch
			{
				// don't care
			}
			BlockTransform Str = CreatePrimary(_Encrypt, _Symm);
			if (Str == null)
			{
				throw new InvalidOperationException();
			}

			this._InternalInstance = new TransformSlot()
			{
				UsesFallback = false,
				Transform = Str
			};
		}
	}

	private void EnsureCreated()
	{
		// guard
		if (this._Created)
		{
			return;
		}
		lock (MyLock)
		{
			if (this._Created)
			{
				return;
			}
			BlockTransform LocTransform;
			if (!this._AllowWeak)
			{
				LocTransform = CreateFallback(_Encrypt, _Symm);
				if (LocTransform != null)
				{
					this._InternalInstance = new TransformSlot()
					{
						UsesFallback = true,
						Transform = LocTransform
					};
					this._Created = true;
					return;
				}
			}
			LocTransform = CreatePrimary(_Encrypt, _Symm);
			if (LocTransform == null)
			{
				throw new InvalidOperationException();
			}
			this._InternalInstance = new TransformSlot()
			{
				UsesFallback = false,
				Transform = LocTransform
			};
			this._Created = true;
		}
	}

	protected BlockTransform CreatePrimary(Boolean encrypt, CipherParameters symm)
	{
		return new PrimaryTransform(encrypt, symm);
	}

	protected BlockTransform CreateFallback(Boolean encrypt, CipherParameters symm)
	{
		return CipherBase.Create(encrypt, symm);
	}

	public void Dispose()
	{
		IDisposable Local = this._InternalInstance?.Transform as IDisposable;
		if (Local != null)
		{
			Local.Dispose();
			this._InternalInstance = null;
		}
	}

	private sealed class TransformSlot
	{
		public Boolean UsesFallback;
		public BlockTransform Transform;
	}
}
