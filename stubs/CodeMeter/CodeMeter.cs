// Stand-in for the CodeMeter licence-dongle .NET API (the dongle runtime cannot be had here).
// Written from its callers in 002 License/ and 006; holds only the members they call.
// It always refuses: the subsystem answers, but there is no box and no licence, so every
// licence access gives no handle, every crypt fails and the last error code and text say why.
using System;

namespace CodeMeter
{
	/// <summary>Handle of an opened access; the stand-in hands one out only for the subsystem.</summary>
	public class HCMSysEntry
	{
	}

	public enum CmAccessOption
	{
		GlobalMaxUnits,
		CmAccessLocal,
		CmAccessNetwork
	}

	public enum cmGeneralErrors
	{
		CMERROR_NO_ERROR = 0,
		CMERROR_BOX_NOT_FOUND = 1,
		CMERROR_ENTRY_NOT_FOUND = 2,
		CMERROR_INVALID_HANDLE = 3
	}

	[Flags]
	public enum CmCheckEventsOption : uint
	{
		CE_BOXREMOVED = 0x0001,
		CE_BOXADDED = 0x0004,
		CE_ENTRYMODIFIED = 0x0020
	}

	public enum CmGetInfoOption
	{
		eBoxTime,
		CM_GINFO_TIME,
		CM_GINFO_ENTRYDATA
	}

	public enum CmGetBoxContentsOption
	{
		CM_BOXCONTENTS_CONTENTS
	}

	[Flags]
	public enum CmCryptOption : uint
	{
		eAutoKey = 0x0001,
		eStreamCipherEncrypt = 0x0002,
		eStreamCipherDecrypt = 0x0004
	}

	public class CmBoxInfo
	{
		public uint SerialNumber;
	}

	public class CmAccess
	{
		[Flags]
		public enum Option : uint
		{
			ePassive = 0x0001,
			CM_ACCESS_CONVENIENT = 0x0002,
			CM_ACCESS_FORCE = 0x0004,
			CM_ACCESS_SUBSYSTEM = 0x0008
		}

		public Option Ctrl;
		public uint FirmCode;
		public uint ProductCode;
		public CmBoxInfo BoxInfo = new CmBoxInfo();
	}

	public class CmTime
	{
		public int Year;
		public int Month;
		public int Day;
		public int Hours;
		public int Minutes;
		public int Seconds;
	}

	public class CmBoxTime
	{
		public CmTime SystemTime = new CmTime();
		public CmTime BoxTime = new CmTime();
		public CmTime CertifiedTime = new CmTime();
	}

	public class CmBoxEntry
	{
		public uint FirmCode;
		public uint ProductCode;
		public CmTime ExpirationTime = new CmTime();
	}

	public class CmEntryData
	{
		public uint Ctrl;
		public uint DataLen;
		public byte[] Data = new byte[0];
	}

	public class CmBaseCrypt
	{
		[Flags]
		public enum Option : uint
		{
			eEncryptBufferWithSC = 0x0001
		}

		public Option Ctrl;
		public uint EncryptionCode;
		public uint EncryptionCodeOptions;
		public uint Crc;
	}

	public class CmCrypt
	{
		public CmBaseCrypt BaseCrypt = new CmBaseCrypt();
	}

	/// <summary>
	/// The API object. Keeps the last error of this instance, as the callers read it after a failed call.
	/// </summary>
	public class Api
	{
		private cmGeneralErrors m_LastError = cmGeneralErrors.CMERROR_NO_ERROR;

		private bool Fail(cmGeneralErrors error)
		{
			m_LastError = error;
			return false;
		}

		/// <summary>
		/// The subsystem can be opened (it has nothing in it); any access to a box or a licence
		/// finds no box and gives null.
		/// </summary>
		public HCMSysEntry CmAccess(CmAccessOption accessOption, CmAccess access)
		{
			if (access != null && (access.Ctrl & CodeMeter.CmAccess.Option.CM_ACCESS_SUBSYSTEM) != 0)
			{
				m_LastError = cmGeneralErrors.CMERROR_NO_ERROR;
				return new HCMSysEntry();
			}
			Fail(cmGeneralErrors.CMERROR_BOX_NOT_FOUND);
			return null;
		}

		public bool CmRelease(HCMSysEntry entry)
		{
			if (entry == null)
			{
				return Fail(cmGeneralErrors.CMERROR_INVALID_HANDLE);
			}
			m_LastError = cmGeneralErrors.CMERROR_NO_ERROR;
			return true;
		}

		/// <summary>No licence to crypt with: 0 means failure.</summary>
		public int CmCrypt(HCMSysEntry entry, CmCryptOption option, ref CmCrypt crypt, byte[] data)
		{
			Fail(entry == null ? cmGeneralErrors.CMERROR_INVALID_HANDLE : cmGeneralErrors.CMERROR_ENTRY_NOT_FOUND);
			return 0;
		}

		/// <summary>Returns an empty array of the asked kind; there is no box to read from.</summary>
		public object[] CmGetInfo(HCMSysEntry entry, CmGetInfoOption option)
		{
			Fail(entry == null ? cmGeneralErrors.CMERROR_INVALID_HANDLE : cmGeneralErrors.CMERROR_BOX_NOT_FOUND);
			if (option == CmGetInfoOption.CM_GINFO_ENTRYDATA)
			{
				return new CmEntryData[0];
			}
			return new CmBoxTime[0];
		}

		public int CmGetVersionNet(HCMSysEntry entry)
		{
			Fail(entry == null ? cmGeneralErrors.CMERROR_INVALID_HANDLE : cmGeneralErrors.CMERROR_BOX_NOT_FOUND);
			return 0;
		}

		/// <summary>No box can be added or removed: returns 0 (error) at once.</summary>
		public int CmCheckEvents(CmCheckEventsOption option)
		{
			Fail(cmGeneralErrors.CMERROR_BOX_NOT_FOUND);
			return 0;
		}

		public CmBoxInfo[] CmGetBoxes(HCMSysEntry entry, uint port)
		{
			Fail(entry == null ? cmGeneralErrors.CMERROR_INVALID_HANDLE : cmGeneralErrors.CMERROR_BOX_NOT_FOUND);
			return new CmBoxInfo[0];
		}

		public CmBoxEntry[] CmGetBoxContents(HCMSysEntry entry, CmGetBoxContentsOption option, uint firmCode, CmBoxInfo boxInfo)
		{
			Fail(entry == null ? cmGeneralErrors.CMERROR_INVALID_HANDLE : cmGeneralErrors.CMERROR_BOX_NOT_FOUND);
			return new CmBoxEntry[0];
		}

		public int CmGetLastErrorCode()
		{
			return (int)m_LastError;
		}

		public string CmGetLastErrorText()
		{
			switch (m_LastError)
			{
				case cmGeneralErrors.CMERROR_NO_ERROR:
					return "No error.";
				case cmGeneralErrors.CMERROR_BOX_NOT_FOUND:
					return "No CmStick found.";
				case cmGeneralErrors.CMERROR_ENTRY_NOT_FOUND:
					return "No licence entry found.";
				default:
					return "Invalid handle.";
			}
		}
	}
}
