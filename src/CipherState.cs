#nullable enable
using System;

sealed class CipherState
{
	private Int32 _BlockSize;
	public Int32 GetBlockSize() { return this._BlockSize; }
	public void SetBlockSize(Int32 value) { this._BlockSize = value; }
	private Int32 _Rounds;
	public Int32 GetRounds() { return this._Rounds; }
	public void SetRounds(Int32 value) { this._Rounds = value; }
	private UInt32 _Word0;
	public UInt32 GetWord0() { return this._Word0; }
	public void SetWord0(UInt32 value) { this._Word0 = value; }
	private UInt32 _Word1;
	public UInt32 GetWord1() { return this._Word1; }
	public void SetWord1(UInt32 value) { this._Word1 = value; }
	private UInt32 _Word2;
	public UInt32 GetWord2() { return this._Word2; }
	public void SetWord2(UInt32 value) { this._Word2 = value; }
	private UInt32 _Word3;
	public UInt32 GetWord3() { return this._Word3; }
	public void SetWord3(UInt32 value) { this._Word3 = value; }
}
