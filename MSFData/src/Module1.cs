internal partial class Module1
{
	/// <summary>
	/// Cause code handed to AfxThrowArchiveException by the read branch of each SerializeElements
	/// overload when ReadBytes returns fewer bytes than requested, meaning the archive ran out
	/// partway through an array.
	/// </summary>
	private const int ArchiveEndOfFile = 3;

	/// <summary>
	/// Stores or loads the array as an element count followed by the raw element bytes. Bit 0 of
	/// ar-&gt;m_nMode picks the direction: when it is clear the count is written, and when it is
	/// set the count is read back.
	/// </summary>
	internal static unsafe void Serialize(ItemPointerArray* array, CArchive* ar)
	{
		if ((ar->m_nMode & 1) == 0)
		{
			WriteCount(ar, (uint)array->m_nSize);
		}
		else
		{
			// On load the stored count replaces the current size, and the raw uint is cast to int
			// for SetSize.
			uint num = ReadCount(ar);
			// The resize must come before SerializeElements so that m_pData and m_nSize already
			// describe num elements when the bytes are read into them. Swapping these steps would
			// read into the old buffer using the old size.
			SetSize(array, (int)num, -1);
		}
		// Both directions end here and use m_nSize after any resize, so the element count written
		// always matches the count that was just stored.
		SerializeElements(ar, array->m_pData, array->m_nSize);
	}

	/// <summary>
	/// Follows the same count-then-elements layout as the ItemPointerArray overload. The elements
	/// go through the CPNVSharedUnitName overload at 32 bytes each.
	/// </summary>
	internal static unsafe void Serialize(SharedUnitNameArray* array, CArchive* ar)
	{
		if ((ar->m_nMode & 1) == 0)
		{
			WriteCount(ar, (uint)array->m_nSize);
		}
		else
		{
			uint num = ReadCount(ar);
			SetSize(array, (int)num, -1);
		}
		SerializeElements(ar, array->m_pData, array->m_nSize);
	}

	/// <summary>
	/// Adds every element of source to the end of array and returns the index of the first added
	/// element. For example, if array holds 3 elements and source holds 2, the array grows to 5,
	/// slots 3 and 4 receive the copies, and 3 is returned.
	/// </summary>
	internal static unsafe int Append(SharedUnitListAllInfoArray* array, SharedUnitListAllInfoArray* source)
	{
		// Appending an array to itself is refused, because source->m_pData and source->m_nSize
		// would be read from the same array that SetSize is resizing.
		if (array == source)
		{
			AfxThrowInvalidArgException();
		}
		// The old size is captured before SetSize changes m_nSize; it serves both as the copy
		// offset and as the return value.
		int num = array->m_nSize;
		SetSize(array, array->m_nSize + source->m_nSize, -1);
		// m_pData + num is typed pointer arithmetic, so the copy starts num elements (not num
		// bytes) into the grown buffer. Each element is copied through CopyElements rather than by
		// a block copy.
		CopyElements(array->m_pData + num, source->m_pData, source->m_nSize);
		return num;
	}

	/// <summary>
	/// Uses the same count-then-elements layout, with the element bytes handled by the
	/// SerializeElements overload for CPNVSharedUnitListAllInfo.
	/// </summary>
	internal static unsafe void Serialize(SharedUnitListAllInfoArray* array, CArchive* ar)
	{
		if ((ar->m_nMode & 1) == 0)
		{
			WriteCount(ar, (uint)array->m_nSize);
		}
		else
		{
			uint num = ReadCount(ar);
			SetSize(array, (int)num, -1);
		}
		SerializeElements(ar, array->m_pData, array->m_nSize);
	}

	/// <summary>
	/// Releases only the nested Items array of the unit; Value is left as it is.
	/// </summary>
	internal static unsafe void DestroyUnitWrap(_ST_MSF_SERVICEMGR_ECADLABELINFO_UNIT_WRAP* unit)
	{
		DestroyArray(&unit->Items);
	}

	/// <summary>
	/// Assigns nCount object ids from pSrc to pDest one by one through AssignObjectId. The null
	/// check runs only when nCount is non-zero, so a call with null pointers and a count of 0 does
	/// nothing.
	/// </summary>
	internal static unsafe void CopyElements(STOBJECTID* pDest, STOBJECTID* pSrc, int nCount)
	{
		if (nCount != 0)
		{
			if (pDest == null || pSrc == null)
			{
				AfxThrowInvalidArgException();
			}
			// A do-while is used because the enclosing check guarantees at least one element. Each
			// pass advances both pointers by one element before assigning.
			do
			{
				nCount--;
				STOBJECTID* ptr = pSrc;
				pSrc = pSrc + 1;
				STOBJECTID* ptr2 = pDest;
				pDest = pDest + 1;
				// The source element is handed over as stObjID*, while the destination keeps its
				// STOBJECTID type.
				AssignObjectId(ptr2, (stObjID*)ptr);
			}
			while (nCount != 0);
		}
	}

	/// <summary>
	/// Writes or reads the elements as one raw 48-byte block each, with no per-element conversion.
	/// Whatever layout is stored is exactly what a later load puts back in memory.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, STOBJECTID* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			STOBJECTID* ptr = pElements;
			while (remaining > 0u)
			{
				// The chunk limit 44739242 is the largest element count whose byte size fits in a
				// signed 32-bit value: 44739242 × 48 = 2,147,483,616, which is at most
				// 2,147,483,647. For 100 elements, one pass writes 4,800 bytes.
				uint chunk = remaining >= 44739242u ? 44739242u : remaining;
				WriteBytes(ar, ptr, chunk * 48u);
				remaining -= chunk;
				// ptr is a typed pointer, so adding chunk moves it forward chunk × 48 bytes, to
				// the next unwritten element.
				ptr += chunk;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			STOBJECTID* ptr2 = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 44739242u ? 44739242u : remaining;
				uint byteCount = chunk * 48u;
				// A short read raises the end-of-file archive exception instead of leaving the
				// rest of the buffer partly filled. The break ends the loop if that call returns.
				if (ReadBytes(ar, ptr2, byteCount) != byteCount)
				{
					AfxThrowArchiveException(ArchiveEndOfFile, null);
					break;
				}
				remaining -= chunk;
				ptr2 += chunk;
			}
		}
	}

	/// <summary>
	/// Copies nCount plain uint values in order, from the first element to the last. As with the
	/// other copy helpers, null pointers are rejected only when there is something to copy.
	/// </summary>
	internal static unsafe void CopyElements(uint* pDest, uint* pSrc, int nCount)
	{
		if (nCount != 0)
		{
			if (pDest == null || pSrc == null)
			{
				AfxThrowInvalidArgException();
			}
			do
			{
				nCount--;
				uint num = *pSrc;
				pSrc = pSrc + 1;
				*pDest = num;
				pDest = pDest + 1;
			}
			while (nCount != 0);
		}
	}

	/// <summary>
	/// Each uint takes 4 bytes. The chunk cap is 536870911 because 536870911 × 4 = 2,147,483,644,
	/// which keeps each WriteBytes or ReadBytes size within the signed 32-bit range.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, uint* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			uint* ptr = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 536870911u ? 536870911u : remaining;
				WriteBytes(ar, ptr, chunk * 4u);
				remaining -= chunk;
				ptr += chunk;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			uint* ptr2 = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 536870911u ? 536870911u : remaining;
				uint byteCount = chunk * 4u;
				if (ReadBytes(ar, ptr2, byteCount) != byteCount)
				{
					AfxThrowArchiveException(ArchiveEndOfFile, null);
					break;
				}
				remaining -= chunk;
				ptr2 += chunk;
			}
		}
	}

	/// <summary>
	/// The connect-point enum values are moved as 4-byte items, with the same chunk limit as the
	/// uint overload.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, CPNVSCPropertyConnectionPoint.ECONNECTPOINTTYPE* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			CPNVSCPropertyConnectionPoint.ECONNECTPOINTTYPE* ptr = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 536870911u ? 536870911u : remaining;
				WriteBytes(ar, ptr, chunk * 4u);
				remaining -= chunk;
				ptr += chunk;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			CPNVSCPropertyConnectionPoint.ECONNECTPOINTTYPE* ptr2 = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 536870911u ? 536870911u : remaining;
				uint byteCount = chunk * 4u;
				if (ReadBytes(ar, ptr2, byteCount) != byteCount)
				{
					AfxThrowArchiveException(ArchiveEndOfFile, null);
					break;
				}
				remaining -= chunk;
				ptr2 += chunk;
			}
		}
	}

	/// <summary>
	/// Bytes need no size factor, so each chunk is simply the remaining count capped at
	/// 2,147,483,647. Because nCount is an int, any non-negative count fits in a single pass.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, byte* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			byte* ptr = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 2147483647u ? 2147483647u : remaining;
				WriteBytes(ar, ptr, chunk);
				remaining -= chunk;
				ptr += chunk;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			byte* ptr2 = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 2147483647u ? 2147483647u : remaining;
				if (ReadBytes(ar, ptr2, chunk) != chunk)
				{
					AfxThrowArchiveException(ArchiveEndOfFile, null);
					break;
				}
				remaining -= chunk;
				ptr2 += chunk;
			}
		}
	}

	/// <summary>
	/// Each element takes 52 bytes. The cap 41297762 gives 41297762 × 52 = 2,147,483,624 bytes per
	/// pass.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, CPNVSCParameterIF* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			CPNVSCParameterIF* ptr = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 41297762u ? 41297762u : remaining;
				WriteBytes(ar, ptr, chunk * 52u);
				remaining -= chunk;
				ptr += chunk;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			CPNVSCParameterIF* ptr2 = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 41297762u ? 41297762u : remaining;
				uint byteCount = chunk * 52u;
				if (ReadBytes(ar, ptr2, byteCount) != byteCount)
				{
					AfxThrowArchiveException(ArchiveEndOfFile, null);
					break;
				}
				remaining -= chunk;
				ptr2 += chunk;
			}
		}
	}

	/// <summary>
	/// Each element takes 20 bytes. The cap 107374182 gives 107374182 × 20 = 2,147,483,640 bytes
	/// per pass.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, CPNVSCParameterHost* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			CPNVSCParameterHost* ptr = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 107374182u ? 107374182u : remaining;
				WriteBytes(ar, ptr, chunk * 20u);
				remaining -= chunk;
				ptr += chunk;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			CPNVSCParameterHost* ptr2 = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 107374182u ? 107374182u : remaining;
				uint byteCount = chunk * 20u;
				if (ReadBytes(ar, ptr2, byteCount) != byteCount)
				{
					AfxThrowArchiveException(ArchiveEndOfFile, null);
					break;
				}
				remaining -= chunk;
				ptr2 += chunk;
			}
		}
	}

	/// <summary>
	/// Each element takes 80 bytes. The cap 26843545 gives 26843545 × 80 = 2,147,483,600 bytes per
	/// pass.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, CPNVSCParameterCH* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			CPNVSCParameterCH* ptr = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 26843545u ? 26843545u : remaining;
				WriteBytes(ar, ptr, chunk * 80u);
				remaining -= chunk;
				ptr += chunk;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			CPNVSCParameterCH* ptr2 = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 26843545u ? 26843545u : remaining;
				uint byteCount = chunk * 80u;
				if (ReadBytes(ar, ptr2, byteCount) != byteCount)
				{
					AfxThrowArchiveException(ArchiveEndOfFile, null);
					break;
				}
				remaining -= chunk;
				ptr2 += chunk;
			}
		}
	}

	/// <summary>
	/// Each element takes 136 bytes. The cap 15790320 gives 15790320 × 136 = 2,147,483,520 bytes
	/// per pass.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, _ST_IQWC_ND_COLORFONT_ITEM* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			_ST_IQWC_ND_COLORFONT_ITEM* ptr = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 15790320u ? 15790320u : remaining;
				WriteBytes(ar, ptr, chunk * 136u);
				remaining -= chunk;
				ptr += chunk;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			_ST_IQWC_ND_COLORFONT_ITEM* ptr2 = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 15790320u ? 15790320u : remaining;
				uint byteCount = chunk * 136u;
				if (ReadBytes(ar, ptr2, byteCount) != byteCount)
				{
					AfxThrowArchiveException(ArchiveEndOfFile, null);
					break;
				}
				remaining -= chunk;
				ptr2 += chunk;
			}
		}
	}

	/// <summary>
	/// Copies field by field. DevType and MonitorDevice are assigned directly, while aszUnitAddress
	/// goes through its own CopyFrom.
	/// </summary>
	internal static unsafe void CopyElements(CPNVSharedUnitInfo* pDest, CPNVSharedUnitInfo* pSrc, int nCount)
	{
		if (nCount != 0)
		{
			if (pDest == null || pSrc == null)
			{
				AfxThrowInvalidArgException();
			}
			do
			{
				nCount--;
				CPNVSharedUnitInfo* ptr = pDest;
				CPNVSharedUnitInfo* ptr2 = pSrc;
				pSrc = pSrc + 1;
				pDest = pDest + 1;
				ptr->DevType = ptr2->DevType;
				ptr->aszUnitAddress.CopyFrom(&ptr2->aszUnitAddress);
				ptr->MonitorDevice = ptr2->MonitorDevice;
			}
			while (nCount != 0);
		}
	}

	/// <summary>
	/// Each element takes 12 bytes. The cap 178956970 gives 178956970 × 12 = 2,147,483,640 bytes
	/// per pass.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, CPNVSharedUnitInfo* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			CPNVSharedUnitInfo* ptr = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 178956970u ? 178956970u : remaining;
				WriteBytes(ar, ptr, chunk * 12u);
				remaining -= chunk;
				ptr += chunk;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			CPNVSharedUnitInfo* ptr2 = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 178956970u ? 178956970u : remaining;
				uint byteCount = chunk * 12u;
				if (ReadBytes(ar, ptr2, byteCount) != byteCount)
				{
					AfxThrowArchiveException(ArchiveEndOfFile, null);
					break;
				}
				remaining -= chunk;
				ptr2 += chunk;
			}
		}
	}

	/// <summary>
	/// Each tag element is assigned through AssignLabelTag, with the destination passed first and
	/// the source second.
	/// </summary>
	internal static unsafe void CopyElements(_ST_MSF_SERVICEMGR_ECADLABELINFO_TAG_WRAP* pDest, _ST_MSF_SERVICEMGR_ECADLABELINFO_TAG_WRAP* pSrc, int nCount)
	{
		if (nCount != 0)
		{
			if (pDest == null || pSrc == null)
			{
				AfxThrowInvalidArgException();
			}
			do
			{
				nCount--;
				_ST_MSF_SERVICEMGR_ECADLABELINFO_TAG_WRAP* ptr = pSrc;
				pSrc = pSrc + 1;
				_ST_MSF_SERVICEMGR_ECADLABELINFO_TAG_WRAP* ptr2 = pDest;
				pDest = pDest + 1;
				AssignLabelTag(ptr2, ptr);
			}
			while (nCount != 0);
		}
	}

	/// <summary>
	/// Each element takes 40 bytes. The cap 53687091 gives 53687091 × 40 = 2,147,483,640 bytes per
	/// pass.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, _ST_MSF_SERVICEMGR_ECADLABELINFO_TAG_WRAP* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			_ST_MSF_SERVICEMGR_ECADLABELINFO_TAG_WRAP* ptr = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 53687091u ? 53687091u : remaining;
				WriteBytes(ar, ptr, chunk * 40u);
				remaining -= chunk;
				ptr += chunk;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			_ST_MSF_SERVICEMGR_ECADLABELINFO_TAG_WRAP* ptr2 = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 53687091u ? 53687091u : remaining;
				uint byteCount = chunk * 40u;
				if (ReadBytes(ar, ptr2, byteCount) != byteCount)
				{
					AfxThrowArchiveException(ArchiveEndOfFile, null);
					break;
				}
				remaining -= chunk;
				ptr2 += chunk;
			}
		}
	}

	/// <summary>
	/// Each channel element is assigned through AssignLabelChannel, with the destination passed
	/// first.
	/// </summary>
	internal static unsafe void CopyElements(_ST_MSF_SERVICEMGR_ECADLABELINFO_CHANNEL_WRAP* pDest, _ST_MSF_SERVICEMGR_ECADLABELINFO_CHANNEL_WRAP* pSrc, int nCount)
	{
		if (nCount != 0)
		{
			if (pDest == null || pSrc == null)
			{
				AfxThrowInvalidArgException();
			}
			do
			{
				nCount--;
				_ST_MSF_SERVICEMGR_ECADLABELINFO_CHANNEL_WRAP* ptr = pSrc;
				pSrc = pSrc + 1;
				_ST_MSF_SERVICEMGR_ECADLABELINFO_CHANNEL_WRAP* ptr2 = pDest;
				pDest = pDest + 1;
				AssignLabelChannel(ptr2, ptr);
			}
			while (nCount != 0);
		}
	}

	/// <summary>
	/// Each element takes 52 bytes, so it uses the same 41297762 cap as the CPNVSCParameterIF
	/// overload.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, _ST_MSF_SERVICEMGR_ECADLABELINFO_CHANNEL_WRAP* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			_ST_MSF_SERVICEMGR_ECADLABELINFO_CHANNEL_WRAP* ptr = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 41297762u ? 41297762u : remaining;
				WriteBytes(ar, ptr, chunk * 52u);
				remaining -= chunk;
				ptr += chunk;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			_ST_MSF_SERVICEMGR_ECADLABELINFO_CHANNEL_WRAP* ptr2 = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 41297762u ? 41297762u : remaining;
				uint byteCount = chunk * 52u;
				if (ReadBytes(ar, ptr2, byteCount) != byteCount)
				{
					AfxThrowArchiveException(ArchiveEndOfFile, null);
					break;
				}
				remaining -= chunk;
				ptr2 += chunk;
			}
		}
	}

	/// <summary>
	/// Copies each unit's Value and rebuilds its Items array from the source's Items. Unlike the
	/// sibling copy helpers, the loop sits in an else branch, so it runs only when both pointers
	/// are non-null.
	/// </summary>
	internal static unsafe void CopyElements(_ST_MSF_SERVICEMGR_ECADLABELINFO_UNIT_WRAP* pDest, _ST_MSF_SERVICEMGR_ECADLABELINFO_UNIT_WRAP* pSrc, int nCount)
	{
		if (nCount != 0)
		{
			if (pDest == null || pSrc == null)
			{
				AfxThrowInvalidArgException();
			}
			else
			{
				do
				{
					nCount--;
					_ST_MSF_SERVICEMGR_ECADLABELINFO_UNIT_WRAP* ptr = pDest;
					_ST_MSF_SERVICEMGR_ECADLABELINFO_UNIT_WRAP* ptr2 = pSrc;
					pSrc = pSrc + 1;
					pDest = pDest + 1;
					// An element that overlaps itself is skipped. Otherwise Append would receive
					// the same Items array as both target and source and throw its
					// invalid-argument exception.
					if (ptr != ptr2)
					{
						ptr->Value = ptr2->Value;
						// Items is emptied first so that Append places the source items at index
						// 0. Without this step the source items would be added after the
						// destination's old ones.
						SetSize(&ptr->Items, 0, -1);
						Append(&ptr->Items, &ptr2->Items);
					}
				}
				while (nCount != 0);
			}
		}
	}

	/// <summary>
	/// Each unit wrap takes 24 bytes, including its Items field as stored in memory. The cap
	/// 89478485 gives 89478485 × 24 = 2,147,483,640 bytes per pass.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, _ST_MSF_SERVICEMGR_ECADLABELINFO_UNIT_WRAP* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			_ST_MSF_SERVICEMGR_ECADLABELINFO_UNIT_WRAP* ptr = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 89478485u ? 89478485u : remaining;
				WriteBytes(ar, ptr, chunk * 24u);
				remaining -= chunk;
				ptr += chunk;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			_ST_MSF_SERVICEMGR_ECADLABELINFO_UNIT_WRAP* ptr2 = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 89478485u ? 89478485u : remaining;
				uint byteCount = chunk * 24u;
				if (ReadBytes(ar, ptr2, byteCount) != byteCount)
				{
					AfxThrowArchiveException(ArchiveEndOfFile, null);
					break;
				}
				remaining -= chunk;
				ptr2 += chunk;
			}
		}
	}

	/// <summary>
	/// Each parameter value is assigned through AssignParameterValue, with the destination passed
	/// first.
	/// </summary>
	internal static unsafe void CopyElements(_ST_MSF_SERVICEMGR_PARAMETERVALUE_WRAP* pDest, _ST_MSF_SERVICEMGR_PARAMETERVALUE_WRAP* pSrc, int nCount)
	{
		if (nCount != 0)
		{
			if (pDest == null || pSrc == null)
			{
				AfxThrowInvalidArgException();
			}
			do
			{
				nCount--;
				_ST_MSF_SERVICEMGR_PARAMETERVALUE_WRAP* ptr = pSrc;
				pSrc = pSrc + 1;
				_ST_MSF_SERVICEMGR_PARAMETERVALUE_WRAP* ptr2 = pDest;
				pDest = pDest + 1;
				AssignParameterValue(ptr2, ptr);
			}
			while (nCount != 0);
		}
	}

	/// <summary>
	/// Each element takes 16 bytes. The cap 134217727 gives 134217727 × 16 = 2,147,483,632 bytes
	/// per pass.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, _ST_MSF_SERVICEMGR_PARAMETERVALUE_WRAP* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			_ST_MSF_SERVICEMGR_PARAMETERVALUE_WRAP* ptr = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 134217727u ? 134217727u : remaining;
				WriteBytes(ar, ptr, chunk * 16u);
				remaining -= chunk;
				ptr += chunk;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			_ST_MSF_SERVICEMGR_PARAMETERVALUE_WRAP* ptr2 = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 134217727u ? 134217727u : remaining;
				uint byteCount = chunk * 16u;
				if (ReadBytes(ar, ptr2, byteCount) != byteCount)
				{
					AfxThrowArchiveException(ArchiveEndOfFile, null);
					break;
				}
				remaining -= chunk;
				ptr2 += chunk;
			}
		}
	}

	/// <summary>
	/// Stores or loads the pointer values themselves at 4 bytes per entry, not the ItemEntry
	/// records they point to. The cap is the same as in the uint overload.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, ItemEntry** pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			ItemEntry** ptr = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 536870911u ? 536870911u : remaining;
				WriteBytes(ar, ptr, chunk * 4u);
				remaining -= chunk;
				ptr += chunk;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			ItemEntry** ptr2 = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 536870911u ? 536870911u : remaining;
				uint byteCount = chunk * 4u;
				if (ReadBytes(ar, ptr2, byteCount) != byteCount)
				{
					AfxThrowArchiveException(ArchiveEndOfFile, null);
					break;
				}
				remaining -= chunk;
				ptr2 += chunk;
			}
		}
	}

	/// <summary>
	/// Each unit name takes 32 bytes. The cap 67108863 gives 67108863 × 32 = 2,147,483,616 bytes
	/// per pass.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, CPNVSharedUnitName* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			CPNVSharedUnitName* ptr = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 67108863u ? 67108863u : remaining;
				WriteBytes(ar, ptr, chunk * 32u);
				remaining -= chunk;
				ptr += chunk;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			CPNVSharedUnitName* ptr2 = pElements;
			while (remaining > 0u)
			{
				uint chunk = remaining >= 67108863u ? 67108863u : remaining;
				uint byteCount = chunk * 32u;
				if (ReadBytes(ar, ptr2, byteCount) != byteCount)
				{
					AfxThrowArchiveException(ArchiveEndOfFile, null);
					break;
				}
				remaining -= chunk;
				ptr2 += chunk;
			}
		}
	}

	/// <summary>
	/// Assigns each list-all-info element through AssignSharedUnitListAllInfo. The Append overload
	/// above relies on this helper to fill the newly added slots.
	/// </summary>
	internal static unsafe void CopyElements(CPNVSharedUnitListAllInfo* pDest, CPNVSharedUnitListAllInfo* pSrc, int nCount)
	{
		if (nCount != 0)
		{
			if (pDest == null || pSrc == null)
			{
				AfxThrowInvalidArgException();
			}
			do
			{
				nCount--;
				CPNVSharedUnitListAllInfo* ptr = pSrc;
				pSrc = pSrc + 1;
				CPNVSharedUnitListAllInfo* ptr2 = pDest;
				pDest = pDest + 1;
				AssignSharedUnitListAllInfo(ptr2, ptr);
			}
			while (nCount != 0);
		}
	}
}
