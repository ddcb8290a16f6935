/*
 * Wraps three native socket objects behind managed adapters and supplies unmanaged memory for
 * them. Each adapter creates its native object lazily in Initialize, forwards every call through
 * that pointer, and hands it back in Unsafe, which also nulls the field. The forwarding methods do
 * no null check, so Initialize must have returned true before any of them runs. The special-unit
 * adapter reaches the communication object only through the other adapter's Native pointer. The
 * status-table call turns native int rows into CMNCESSim3StartInfo objects.
 */
using System;
using System.Runtime.InteropServices;

// The native half of this mixed assembly: what the decompiler left out of the adapters (creating,
// calling and releasing the native socket objects) and the C++ operator new/delete.
internal static partial class Module1
{
	internal static unsafe void* New(uint size)
	{
		// Memory comes from the process heap through AllocHGlobal, which throws
		// OutOfMemoryException instead of returning null; every block from here must be given back
		// through Delete.
		return (void*)Marshal.AllocHGlobal((int)size);
	}

	internal static unsafe void Delete(void* p)
	{
		Marshal.FreeHGlobal((IntPtr)p);
	}
}

namespace Mileria.SOLNORIA.Communication.Easysocket
{
	public partial class CMNCESCommunicationWAdapter
	{
		/// <summary>
		/// A second call keeps the existing object; false means only that Create returned null.
		/// </summary>
		public unsafe bool Initialize()
		{
			if (m_lpESCommunicationW == null)
			{
				m_lpESCommunicationW = ESCommunicationW.Create();
			}
			return m_lpESCommunicationW != null;
		}

		/// <summary>
		/// Nulling the field after Release makes a repeated call do nothing.
		/// </summary>
		private unsafe void Unsafe()
		{
			if (m_lpESCommunicationW != null)
			{
				ESCommunicationW.Release(m_lpESCommunicationW);
				m_lpESCommunicationW = null;
			}
		}

		internal unsafe ESCommunicationW* Native
		{
			get { return m_lpESCommunicationW; }
		}

		public unsafe int Open(CMNCESOpenData cOpenData)
		{
			return m_lpESCommunicationW->Open(cOpenData.strHostAddress);
		}

		public unsafe int Close()
		{
			return m_lpESCommunicationW->Close();
		}

		public unsafe int SetUserAuthenticationForceFlag(bool bForceFlag)
		{
			return m_lpESCommunicationW->SetUserAuthenticationForceFlag(bForceFlag);
		}

		public unsafe int SetSessionID(CMNCESSessionInfo cSessionInfo)
		{
			return m_lpESCommunicationW->SetSessionID(cSessionInfo.wSessionNo, cSessionInfo.lpucSessionID);
		}
	}

	public partial class CMNCESSpecialUnitWAdapter
	{
		public unsafe bool Initialize()
		{
			if (m_lpESSpecialUnitW == null)
			{
				m_lpESSpecialUnitW = ESSpecialUnitW.Create();
			}
			return m_lpESSpecialUnitW != null;
		}

		private unsafe void Unsafe()
		{
			if (m_lpESSpecialUnitW != null)
			{
				ESSpecialUnitW.Release(m_lpESSpecialUnitW);
				m_lpESSpecialUnitW = null;
			}
		}

		public unsafe int Attach(CMNCESCommunicationWAdapter cCommunication)
		{
			// The communication adapter's pointer is passed as it is, so unless that adapter was
			// initialized, null is handed to the native Attach.
			return m_lpESSpecialUnitW->Attach(cCommunication.Native);
		}

		public unsafe int Detach()
		{
			return m_lpESSpecialUnitW->Detach();
		}

		public unsafe int Read(int lStartIO, int lAddress, int lSize)
		{
			return m_lpESSpecialUnitW->Read(lStartIO, lAddress, lSize);
		}

		public unsafe int SetData(byte[] byteValue, int lSize)
		{
			return m_lpESSpecialUnitW->SetData(byteValue, lSize);
		}

		public unsafe int Write(int lStartIO, int lAddress)
		{
			return m_lpESSpecialUnitW->Write(lStartIO, lAddress);
		}

		public unsafe int IsAccess()
		{
			return m_lpESSpecialUnitW->IsAccess();
		}

		public unsafe int GetLastError()
		{
			return m_lpESSpecialUnitW->GetLastError();
		}

		public unsafe int GetData(ref byte[] byteValue, ref int lSize)
		{
			return m_lpESSpecialUnitW->GetData(ref byteValue, ref lSize);
		}
	}

	public partial class CMNCESSystemWAdapter
	{
		public unsafe bool Initialize()
		{
			if (m_lpESSystemW == null)
			{
				m_lpESSystemW = ESSystemW.Create();
			}
			return m_lpESSystemW != null;
		}

		private unsafe void Unsafe()
		{
			if (m_lpESSystemW != null)
			{
				ESSystemW.Release(m_lpESSystemW);
				m_lpESSystemW = null;
			}
		}

		/// <summary>
		/// Fills cStartInfo with the running simulators; a null or short array gives
		/// SIM3_NUM_NOT_MATCH with lNum set to the count needed.
		/// </summary>
		public unsafe int EVNORIX3_GetStatusTable(ref int lNum, CMNCESSim3StartInfo[] cStartInfo)
		{
			int[][] table = cStartInfo == null ? null : new int[cStartInfo.Length][];
			// The native call fills the rows and sets lNum; only a return of 0 copies any data
			// back.
			int iRet = m_lpESSystemW->GetStatusTable(ref lNum, table);
			if (table != null && iRet == 0)
			{
				// Only the first lNum slots are written: with four slots and lNum 2, slots 2 and 3
				// keep their previous contents. Each row is read as system number, CPU number, CPU
				// type and status, in that order.
				for (int i = 0; i < lNum; i++)
				{
					cStartInfo[i] = new CMNCESSim3StartInfo { lSystemNo = table[i][0], lCpuNo = table[i][1], lCpuType = table[i][2], lStatus = table[i][3] };
				}
			}
			return iRet;
		}
	}
}
