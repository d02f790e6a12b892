// Stand-in for the Volume library (the Windows volume serial number of a drive): there are no
// drive letters here, so the serial is read from this machine's id, the same for every drive.
namespace Volume
{
	using System;
	using System.IO;

	public class GetVol
	{
		public uint GetVolumeSerial(string drive)
		{
			return Convert.ToUInt32(File.ReadAllText("/etc/machine-id").Substring(0, 8), 16);
		}
	}
}
