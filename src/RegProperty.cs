using System;

namespace ModbusSerial
{
	/// <summary>
	/// One row of the "Register Definition List": the register type (DO, DI, AI or AO), its
	/// zero-based start, its length and the text shown for it.
	/// </summary>
	public class RegProperty
	{
		public string RegType;
		public int StartAddress;
		public int Length;
		public string SelectItem;
	}
}
