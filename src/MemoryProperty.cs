using System;

namespace ModbusSerial
{
	/// <summary>
	/// One entry of a device's memory list.
	/// </summary>
	public class MemoryProperty
	{
		public string Name;
		public string Description;
	}
}
