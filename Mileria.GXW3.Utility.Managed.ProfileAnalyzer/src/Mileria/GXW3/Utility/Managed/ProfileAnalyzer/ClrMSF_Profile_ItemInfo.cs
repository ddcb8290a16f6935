/*
 * Wraps one native profile item and answers navigation queries on it: its parent element, the
 * enum, struct or referenced part, element or item it points to, its value element, data type,
 * item type and index. Each query reads the native pointer in m_Native, which SetNative sets or
 * the item-returning methods assign directly. A non-null native result is wrapped in a new managed
 * wrapper, and null comes back as null. GC.KeepAlive(this) follows the native calls so the wrapper
 * stays reachable until they return. GetTargetRefItem and GetTargetValueInfo allocate a 28-byte
 * native element with the native allocator and construct it before their lookup.
 */
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Utility.Native.ProfileAnalyzer;

namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzer
{
	public partial class ClrMSF_Profile_ItemInfo
	{
		/// <summary>
		/// The native item every member reads. GetParent, Add, GetItemType and GetIndex dereference
		/// it directly, so they need a non-null pointer.
		/// </summary>
		private unsafe CMSF_Profile_ItemInfo* m_Native;


		public unsafe ClrMSF_Profile_ItemInfo()
		{
			m_Native = null;
		}

		public unsafe ClrMSF_Profile_ElemInfo GetParent()
		{
			ClrMSF_Profile_ElemInfo result;
			// The parent element pointer is stored four bytes into the native item.
			CMSF_Profile_ElemInfo* parent = *(CMSF_Profile_ElemInfo**)((byte*)m_Native + 4);
			if (null == parent)
			{
				result = null;
			}
			else
			{
				ClrMSF_Profile_ElemInfo clrMSF_Profile_ElemInfo = new ClrMSF_Profile_ElemInfo();
				clrMSF_Profile_ElemInfo.SetNative(parent);
				result = clrMSF_Profile_ElemInfo;
			}
			GC.KeepAlive(this);
			return result;
		}

		public unsafe uint CheckDataType()
		{
			uint result = Module1.ddr(m_Native);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe ClrMSF_Profile_PartInfo GetEnumData()
		{
			ClrMSF_Profile_PartInfo result;
			CMSF_Profile_PartInfo* enumData = Module1.ddf(m_Native);
			if (null == enumData)
			{
				result = null;
			}
			else
			{
				ClrMSF_Profile_PartInfo clrMSF_Profile_PartInfo = new ClrMSF_Profile_PartInfo();
				clrMSF_Profile_PartInfo.SetNative(enumData);
				result = clrMSF_Profile_PartInfo;
			}
			GC.KeepAlive(this);
			return result;
		}

		public unsafe ClrMSF_Profile_PartInfo GetStructData()
		{
			CMSF_Profile_PartInfo* structData = Module1.dde(m_Native);
			if (null == structData)
			{
				GC.KeepAlive(this);
				return null;
			}
			ClrMSF_Profile_PartInfo clrMSF_Profile_PartInfo = new ClrMSF_Profile_PartInfo();
			clrMSF_Profile_PartInfo.SetNative(structData);
			GC.KeepAlive(this);
			return clrMSF_Profile_PartInfo;
		}

		/// <summary>
		/// Looks up the item this item's references end at, with a freshly constructed element.
		/// When the caller passes a wrapper, that wrapper receives the element, so it holds the
		/// element after the call.
		/// </summary>
		public unsafe ClrMSF_Profile_ItemInfo GetTargetRefItem(ClrMSF_Profile_ElemInfo eleminfo)
		{
			CMSF_Profile_ElemInfo* ptr;
			// 28 bytes is the native element size; the same size is given to delete here and in
			// ElemInfo.Delete.
			CMSF_Profile_ElemInfo* newElem = (CMSF_Profile_ElemInfo*)Module1.@new(28u);
			try
			{
				ptr = (newElem != null) ? Module1.dcd(newElem) : null;
			}
			catch
			{
				// If the constructor throws, the raw block is freed before the exception goes on.
				Module1.delete((void*)newElem, 28u);
				throw;
			}
			// If the allocation returned null, ptr is null and the lookup runs with no element, as
			// GetStringData calls it.
			CMSF_Profile_ItemInfo* pNewLastSelectedItem = Module1.ddo(m_Native, ptr);
			if (false == (null == ptr) && null != eleminfo)
			{
				// The caller's wrapper takes the element allocated above, so it is not released here.
				// A caller may pass null (EventHistoryProfileDataAnalysis does).
				eleminfo.SetNative(ptr);
			}
			ClrMSF_Profile_ItemInfo result;
			if (null == pNewLastSelectedItem)
			{
				result = null;
			}
			else
			{
				ClrMSF_Profile_ItemInfo clrMSF_Profile_ItemInfo = new ClrMSF_Profile_ItemInfo();
				clrMSF_Profile_ItemInfo.m_Native = pNewLastSelectedItem;
				result = clrMSF_Profile_ItemInfo;
			}
			GC.KeepAlive(this);
			return result;
		}

		public unsafe ClrMSF_Profile_ElemInfo GetTargetValueInfo(ClrMSF_Profile_ElemInfo pElemInfo)
		{
			CMSF_Profile_ElemInfo* targetElemInfo = (CMSF_Profile_ElemInfo*)Module1.@new(28u);
			try
			{
				if (targetElemInfo != null)
				{
					Module1.dcd(targetElemInfo);
				}
			}
			catch
			{
				Module1.delete((void*)targetElemInfo, 28u);
				throw;
			}
			// pElemInfo must not be null: its native element is handed to the lookup, and the
			// element found is wrapped, or null is returned.
			CMSF_Profile_ElemInfo* nativeElem = pElemInfo.GetNative();
			CMSF_Profile_ElemInfo* valueElem = Module1.ddp(m_Native, nativeElem);
			ClrMSF_Profile_ElemInfo result;
			if (null == valueElem)
			{
				result = null;
			}
			else
			{
				ClrMSF_Profile_ElemInfo clrMSF_Profile_ElemInfo = new ClrMSF_Profile_ElemInfo();
				clrMSF_Profile_ElemInfo.SetNative(valueElem);
				result = clrMSF_Profile_ElemInfo;
			}
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Appends one data record to the item's native list. Because the stored count is the
		/// index, repeated calls add records in call order.
		/// </summary>
		public unsafe void Add(ProfileInnerConst._ST_MSF_PROFILE_DATAINFO* dataInfo)
		{
			byte* items = (byte*)m_Native + 8;
			// The list at offset 8 gets the data appended at the index stored eight bytes further
			// on, which is its current count.
			Module1.eoi((ExitTableSlot*)items, *(int*)(items + 8), dataInfo);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Wraps the referenced part in place without copying it. GetConditionRefInfo uses the same
		/// lookup, but wraps a copied condition record instead.
		/// </summary>
		public unsafe ClrMSF_Profile_PartInfo GetRefPart()
		{
			ClrMSF_Profile_PartInfo result;
			CMSF_Profile_PartInfo* refPart = Module1.ddj(m_Native);
			if (null == refPart)
			{
				result = null;
			}
			else
			{
				ClrMSF_Profile_PartInfo clrMSF_Profile_PartInfo = new ClrMSF_Profile_PartInfo();
				clrMSF_Profile_PartInfo.SetNative(refPart);
				result = clrMSF_Profile_PartInfo;
			}
			GC.KeepAlive(this);
			return result;
		}

		public unsafe ClrMSF_Profile_ElemInfo GetRefElem()
		{
			CMSF_Profile_ElemInfo* refElem = Module1.ddk(m_Native);
			if (null == refElem)
			{
				GC.KeepAlive(this);
				return null;
			}
			ClrMSF_Profile_ElemInfo clrMSF_Profile_ElemInfo = new ClrMSF_Profile_ElemInfo();
			clrMSF_Profile_ElemInfo.SetNative(refElem);
			GC.KeepAlive(this);
			return clrMSF_Profile_ElemInfo;
		}

		public unsafe ClrMSF_Profile_ItemInfo GetRefItem()
		{
			ClrMSF_Profile_ItemInfo result;
			CMSF_Profile_ItemInfo* refItem = Module1.ddl(m_Native);
			if (null == refItem)
			{
				GC.KeepAlive(this);
				result = null;
			}
			else
			{
				ClrMSF_Profile_ItemInfo clrMSF_Profile_ItemInfo = new ClrMSF_Profile_ItemInfo();
				clrMSF_Profile_ItemInfo.m_Native = refItem;
				GC.KeepAlive(this);
				result = clrMSF_Profile_ItemInfo;
			}
			return result;
		}

		/// <summary>
		/// True before SetNative is called, or after ReleaseItemArray has cleared the pointer.
		/// Check it before GetItemType or GetIndex, which do not test for null.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsNull()
		{
			return null == m_Native;
		}

		public unsafe uint GetItemType()
		{
			// The item type is the first 32-bit field of the native item; a null native pointer
			// faults here.
			return (uint)(*(int*)m_Native);
		}

		/// <summary>
		/// Replaces the pointer without freeing the old one. ReleaseItemArray frees the native item
		/// first and then calls this with null.
		/// </summary>
		public unsafe void SetNative(CMSF_Profile_ItemInfo* pNative)
		{
			m_Native = pNative;
		}

		public unsafe CMSF_Profile_ItemInfo* GetNative()
		{
			return m_Native;
		}

		/// <summary>
		/// Returns the item's value element wrapped, or null when the native lookup finds none.
		/// </summary>
		public unsafe ClrMSF_Profile_ElemInfo GetValueInfo()
		{
			ClrMSF_Profile_ElemInfo result;
			CMSF_Profile_ElemInfo* valueInfo = Module1.ddh(m_Native);
			if (null == valueInfo)
			{
				result = null;
			}
			else
			{
				ClrMSF_Profile_ElemInfo clrMSF_Profile_ElemInfo = new ClrMSF_Profile_ElemInfo();
				clrMSF_Profile_ElemInfo.SetNative(valueInfo);
				result = clrMSF_Profile_ElemInfo;
			}
			GC.KeepAlive(this);
			return result;
		}

		public unsafe uint GetIndex()
		{
			// The index is read from offset 40 of the native item without a null check.
			return (uint)(*(int*)((byte*)m_Native + 40));
		}
	}
}
