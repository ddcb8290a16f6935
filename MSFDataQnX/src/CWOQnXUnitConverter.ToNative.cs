/*
 * Turns managed SC objects, text objects, CPU units and their lists into the native blocks the MFC
 * side uses, and reads parameter and property lists back. ConvertSCObject writes each common field
 * at a fixed byte offset, with coordinates and sizes in hundredths. It passes the name, the
 * parameter list and the property list to the helpers below. A list writer either sizes an MFC
 * array and converts each item in place (WriteElements), or converts each item into its own newly
 * allocated object and stores the 4-byte pointers (WritePointers). The readers build a fresh list
 * first and replace the caller's list only at the end, so a failed read leaves that list
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using syroBex.Navigator.Config.MSFData;

/// <summary>
/// The conversions the converter's own overloads call and that stand nowhere else: the common
/// object fields (managed to native), text objects, CPU units, and the native arrays of strings,
/// parameters and properties. Offsets mirror the native-to-managed readers above.
/// </summary>
internal partial class CWOQnXUnitConverter
{
    /// <summary>Writes the common SC object fields; allocates the native object when none is given.</summary>
    public static unsafe CPNVSCObject* ConvertSCObject(SCObject pCsSCObject, CPNVSCObject* pCppSCObject)
    {
        // A null managed object writes nothing and allocates nothing.
        if (null == pCsSCObject)
        {
            return null;
        }
        if (null == pCppSCObject)
        {
            // Memory is taken only here; when the caller passes a block, it is filled in place and
            // the same pointer is returned.
            pCppSCObject = (CPNVSCObject*)Module1.@new((uint)sizeof(CPNVSCObject));
        }
        // Fields are addressed by byte offset from the start of the object; this method never
        // writes bytes 0 to 3.
        byte* p = (byte*)pCppSCObject;
        *(int*)(p + 4) = (int)pCsSCObject.ObjectID;
        *(int*)(p + 8) = (int)CWOQnXUnitConverter.ConvertObjectType(pCsSCObject.ObjectType);
        // The point takes 8 bytes (x and y as ints) from byte 12. For example, X = 0.125 gives
        // Math.Round(12.5) = 12, because Math.Round rounds midpoints to even. The width and height
        // that follow are also in hundredths, so 2.5 becomes 250.
        ConvertPoint(pCsSCObject.ObjectPoint, (tagPOINT*)(p + 12));
        *(int*)(p + 20) = (int)Math.Round(pCsSCObject.ObjectSize.Width * 100.0);
        *(int*)(p + 24) = (int)Math.Round(pCsSCObject.ObjectSize.Height * 100.0);
        *(int*)(p + 28) = pCsSCObject.DrawOrder;
        // 33 characters of 2 bytes fill bytes 32 to 97, so the name ends just where Comment1
        // starts at 98; at most 32 characters are kept.
        ConvertTCHARArray(pCsSCObject.ObjectName, (char*)(p + 32), 33u);
        // Each comment is a 4-byte string field, hence the steps 98, 102 and 106.
        MfcString.Set(p + 98, pCsSCObject.Comment1);
        MfcString.Set(p + 102, pCsSCObject.Comment2);
        MfcString.Set(p + 106, pCsSCObject.Comment3);
        // The label offset uses the same 8-byte point form at bytes 110 to 117, just before the
        // four 2-byte unit codes at 118 to 125.
        ConvertPoint(pCsSCObject.LabelOffset, (tagPOINT*)(p + 110));
        *(ushort*)(p + 118) = (ushort)pCsSCObject.UnitSeries;
        *(ushort*)(p + 120) = (ushort)pCsSCObject.UnitClass;
        *(ushort*)(p + 122) = (ushort)pCsSCObject.UnitClassDetail;
        *(ushort*)(p + 124) = (ushort)pCsSCObject.UnitType;
        // Each list takes 20 bytes (from 126 and from 146). A null managed list makes the helper
        // return at once, and that field is left as it was.
        ConvertSCParameterInfoArray(pCsSCObject.ParameterInfoArray, (SCParameterInfoPointerArray*)(p + 126));
        ConvertSCPropertyInfoArray(pCsSCObject.PropertyInfoArray, (SCPropertyInfoPointerArray*)(p + 146));
        MfcString.Set(p + 166, pCsSCObject.ErrMessage);
        *(int*)(p + 170) = (int)pCsSCObject.ErrCode;
        *(int*)(p + 174) = (int)pCsSCObject.ObjectReferenceID;
        // A null UnitConfigID skips the ID write, and the bytes from 178 are left as they were.
        if (null != pCsSCObject.UnitConfigID)
        {
            ConvertObjectID(pCsSCObject.UnitConfigID, (STOBJECTID*)(p + 178));
        }
        return pCppSCObject;
    }

    /// <summary>Hundredths, with negative infinity written as the unset marker int.MinValue.</summary>
    private static unsafe void ConvertPoint(PointF point, tagPOINT* pCppPoint)
    {
        // X and Y are tested separately, so a point can be unset on one axis only. For example, X
        // = 3.456 becomes Math.Round(345.6) = 346.
        pCppPoint->x = float.IsNegativeInfinity(point.X) ? int.MinValue : (int)Math.Round(point.X * 100.0);
        pCppPoint->y = float.IsNegativeInfinity(point.Y) ? int.MinValue : (int)Math.Round(point.Y * 100.0);
    }

    /// <summary>Copies at most MaxCount - 1 characters and terminates the field.</summary>
    private static unsafe void ConvertTCHARArray(string pCsText, char* pCppTCHARArray, uint MaxCount)
    {
        // A null string is written as an empty field, which is just the terminator at index 0.
        string text = pCsText ?? string.Empty;
        // With MaxCount 33, a 40-character name gives count 32, and the terminator lands at index
        // 32, the last slot.
        int count = (int)Math.Min((uint)text.Length, MaxCount - 1u);
        for (int i = 0; i < count; i++)
        {
            pCppTCHARArray[i] = text[i];
        }
        pCppTCHARArray[count] = '\0';
    }

    /// <summary>
    /// Fills only the common object fields, through the overload that reads a native base object. A
    /// null native pointer gives null, and a null managed argument is replaced by a new SCText. The
    /// result is null if that reader fails, otherwise the filled instance.
    /// </summary>
    public static unsafe SCText ConvertSCObject(CPNVSCText* pCppSCText, SCText pCsSCText)
    {
        if (null == pCppSCText)
        {
            return null;
        }
        SCText result = pCsSCText ?? new SCText();
        return (null == CWOQnXUnitConverter.ConvertSCObject((CPNVSCObject*)pCppSCText, (SCObject)result)) ? null : result;
    }

    /// <summary>The base unit's own fields are not in the native reader; only the unit level is read.</summary>
    public static unsafe SCBaseUnit ConvertSCObject(CPNVSCBaseUnit* pCppSCBaseUnit, SCBaseUnit pCsSCBaseUnit)
    {
        if (null == pCppSCBaseUnit)
        {
            return null;
        }
        // As with text, the given or a new SCBaseUnit is filled by the unit-level reader, and null
        // comes back if that reader fails.
        SCBaseUnit result = pCsSCBaseUnit ?? new SCBaseUnit();
        return (null == CWOQnXUnitConverter.ConvertSCObject((CPNVSCUnit*)pCppSCBaseUnit, (SCUnit)result)) ? null : result;
    }

    /// <summary>PackageType at byte 276 and ProjectName at byte 278, as the reader takes them.</summary>
    public static unsafe CPNVSCCPUUnit* ConvertSCObject(SCCPUUnit pCsSCCPUUnit, CPNVSCCPUUnit* pCppSCCPUUnit)
    {
        // The native block is allocated before the managed unit is looked at.
        if (null == pCppSCCPUUnit)
        {
            pCppSCCPUUnit = (CPNVSCCPUUnit*)Module1.@new((uint)sizeof(CPNVSCCPUUnit));
        }
        // The unit-level writer fills the shared part first. The CPU fields at 276 and 278 lie
        // past it, and they are not written when that writer returns null.
        if (null == CWOQnXUnitConverter.ConvertSCObject((SCUnit)pCsSCCPUUnit, (CPNVSCUnit*)pCppSCCPUUnit))
        {
            return null;
        }
        *(ushort*)((byte*)pCppSCCPUUnit + 276L) = pCsSCCPUUnit.PackageType;
        MfcString.Set((byte*)pCppSCCPUUnit + 278L, pCsSCCPUUnit.ProjectName);
        return pCppSCCPUUnit;
    }

    /// <summary>
    /// Both arguments must be non-null, because this method never allocates the array. SetSize
    /// makes the element count equal to the list's, so an empty list empties the native array. Each
    /// 4-byte element is a string field set through MfcString.
    /// </summary>
    public static unsafe CStringArray* ConvertStringArray(List<string> pCsStringArray, CStringArray* CppStringArray)
    {
        if (null == pCsStringArray || null == CppStringArray)
        {
            return null;
        }
        MfcArray.SetSize(CppStringArray, pCsStringArray.Count, 4);
        for (int i = 0; i < pCsStringArray.Count; i++)
        {
            MfcString.Set(MfcArray.ElementAt(CppStringArray, i, 4), pCsStringArray[i]);
        }
        return CppStringArray;
    }

    /// <summary>
    /// Host parameters are stored inline at 20 bytes per element, not by pointer. A failed item
    /// conversion makes the whole call return null, with the earlier slots already written.
    /// </summary>
    public static unsafe SCParameterHostArray* ConvertSCParameterHostArray(List<SCParameterHost> pCsSCParameterHostArray, SCParameterHostArray* pCppSCParameterHostArray)
    {
        return (SCParameterHostArray*)WriteElements(pCsSCParameterHostArray, pCppSCParameterHostArray, 20, (item, p) => null != ConvertSCParameterInfo(item, (CPNVSCParameterHost*)p));
    }

    /// <summary>
    /// The same inline scheme, with 80-byte elements.
    /// </summary>
    public static unsafe SCParameterCHArray* ConvertSCParameterCHArray(List<SCParameterCH> pCsSCParameterCHArray, SCParameterCHArray* pCppSCParameterCHArray)
    {
        return (SCParameterCHArray*)WriteElements(pCsSCParameterCHArray, pCppSCParameterCHArray, 80, (item, p) => null != ConvertSCParameterInfo(item, (CPNVSCParameterCH*)p));
    }

    /// <summary>
    /// The same inline scheme, with 52-byte elements.
    /// </summary>
    public static unsafe SCParameterIFArray* ConvertSCParameterIFArray(List<SCParameterIF> pCsSCParameterIFArray, SCParameterIFArray* pCppSCParameterIFArray)
    {
        return (SCParameterIFArray*)WriteElements(pCsSCParameterIFArray, pCppSCParameterIFArray, 52, (item, p) => null != ConvertSCParameterInfo(item, (CPNVSCParameterIF*)p));
    }

    /// <summary>The object's parameter list: native objects of each kind, kept by pointer.</summary>
    public static unsafe SCParameterInfoPointerArray* ConvertSCParameterInfoArray(List<SCParameterInfo> pCsArray, SCParameterInfoPointerArray* pCppArray)
    {
        // No native array is allocated here, so the caller must supply one.
        if (null == pCsArray || null == pCppArray)
        {
            return null;
        }
        List<int> pointers = new List<int>();
        // The first type test that matches picks the converter. Each converter gets a null native
        // pointer and so allocates a new object.
        foreach (SCParameterInfo item in pCsArray)
        {
            void* native = null;
            if (item is SCParameterIF) native = ConvertSCParameterInfo((SCParameterIF)item, (CPNVSCParameterIF*)null);
            else if (item is SCParameterPersonalComputer) native = ConvertSCParameterInfo((SCParameterPersonalComputer)item, (CPNVSCParameterPersonalComputer*)null);
            else if (item is SCParameterRouting) native = ConvertSCParameterInfo((SCParameterRouting)item, (CPNVSCParameterRouting*)null);
            else if (item is SCParameterUnit) native = ConvertSCParameterInfo((SCParameterUnit)item, (CPNVSCParameterUnit*)null);
            else if (item is SCParameterHost) native = ConvertSCParameterInfo((SCParameterHost)item, (CPNVSCParameterHost*)null);
            else if (item is SCParameterCH) native = ConvertSCParameterInfo((SCParameterCH)item, (CPNVSCParameterCH*)null);
            else if (item is SCParameterGOT) native = ConvertSCParameterInfo((SCParameterGOT)item, (CPNVSCParameterGOT*)null);
            // An item of none of these types, or one whose conversion fails, ends the call with
            // null before any pointer is stored, so the native array is left unchanged.
            if (null == native)
            {
                return null;
            }
            pointers.Add((int)native);
        }
        // Pointers are written in list order, and only after every item has converted.
        WritePointers(pointers, pCppArray);
        return pCppArray;
    }

    /// <summary>Reads the parameter list; the kind of each native object is at its byte 4.</summary>
    public static unsafe List<SCParameterInfo> ConvertSCParameterInfoArray(SCParameterInfoPointerArray* pCppArray, List<SCParameterInfo> pCsArray)
    {
        if (null == pCppArray)
        {
            return null;
        }
        List<SCParameterInfo> list = new List<SCParameterInfo>();
        for (int i = 0; i < MfcArray.Count(pCppArray); i++)
        {
            // Each 4-byte element is read as a pointer to the native parameter object itself, not
            // as inline data.
            byte* native = (byte*)(*(int*)MfcArray.ElementAt(pCppArray, i, 4));
            SCParameterInfo item = null;
            switch ((ParameterType)(*(int*)(native + 4)))
            {
                case ParameterType.EPARAMETERIF: item = ConvertSCParameterInfo((CPNVSCParameterIF*)native, (SCParameterIF)null); break;
                case ParameterType.EPARAMETERPERSONALCOMPUTER: item = ConvertSCParameterInfo((CPNVSCParameterPersonalComputer*)native, (SCParameterPersonalComputer)null); break;
                case ParameterType.EPARAMETERROUTING: item = ConvertSCParameterInfo((CPNVSCParameterRouting*)native, (SCParameterRouting)null); break;
                case ParameterType.EPARAMETERUNIT: item = ConvertSCParameterInfo((CPNVSCParameterUnit*)native, (SCParameterUnit)null); break;
                case ParameterType.EPARAMETERHOST: item = ConvertSCParameterInfo((CPNVSCParameterHost*)native, (SCParameterHost)null); break;
                case ParameterType.EPARAMETERCH: item = ConvertSCParameterInfo((CPNVSCParameterCH*)native, (SCParameterCH)null); break;
                case ParameterType.EPARAMETERGOT: item = ConvertSCParameterInfo((CPNVSCParameterGOT*)native, (SCParameterGOT)null); break;
            }
            // A kind not listed above leaves item null and aborts the whole read with null.
            if (null == item)
            {
                return null;
            }
            list.Add(item);
        }
        // The caller's list is replaced only after every item has been read, and the same instance
        // is then returned. For example, a list of 5 old items becomes the n items just read.
        if (null != pCsArray)
        {
            pCsArray.Clear();
            pCsArray.AddRange(list);
            return pCsArray;
        }
        return list;
    }

    /// <summary>The object's property list: native blocks of each kind, kept by pointer.</summary>
    public static unsafe SCPropertyInfoPointerArray* ConvertSCPropertyInfoArray(List<SCPropertyInfo> pCsArray, SCPropertyInfoPointerArray* pCppArray)
    {
        if (null == pCsArray || null == pCppArray)
        {
            return null;
        }
        List<int> pointers = new List<int>();
        foreach (SCPropertyInfo item in pCsArray)
        {
            void* native = null;
            // The type tests run in this order and the first match wins; each converter allocates
            // a new native block.
            if (item is SCPropertyGeneralInfo) native = ConvertSCPropertyInfo((SCPropertyGeneralInfo)item, (CPNVSCPropertyGeneralInfo*)null);
            else if (item is SCPropertyDisplayUnit) native = ConvertSCPropertyInfo((SCPropertyDisplayUnit)item, (CPNVSCPropertyDisplayUnit*)null);
            else if (item is SCPropertyConnectionPoint) native = ConvertSCPropertyInfo((SCPropertyConnectionPoint)item, (CPNVSCPropertyConnectionPoint*)null);
            else if (item is SCPropertyConnectInfo) native = ConvertSCPropertyInfo((SCPropertyConnectInfo)item, (CPNVSCPropertyConnectInfo*)null);
            else if (item is SCPropertyUseFunction) native = ConvertSCPropertyInfo((SCPropertyUseFunction)item, (CPNVSCPropertyUseFunction*)null);
            else if (item is SCPropertyColor) native = ConvertSCPropertyInfo((SCPropertyColor)item, (CPNVSCPropertyColor*)null);
            else if (item is SCPropertyLine) native = ConvertSCPropertyInfo((SCPropertyLine)item, (CPNVSCPropertyLine*)null);
            // An item matching none of the seven types, or a failed conversion, returns null
            // before the native array is touched.
            if (null == native)
            {
                return null;
            }
            pointers.Add((int)native);
        }
        WritePointers(pointers, pCppArray);
        return pCppArray;
    }

    /// <summary>Reads the property list; the kind of each native block is at its byte 4.</summary>
    public static unsafe List<SCPropertyInfo> ConvertSCPropertyInfoArray(SCPropertyInfoPointerArray* pCppArray, List<SCPropertyInfo> pCsArray)
    {
        if (null == pCppArray)
        {
            return null;
        }
        List<SCPropertyInfo> list = new List<SCPropertyInfo>();
        for (int i = 0; i < MfcArray.Count(pCppArray); i++)
        {
            // Each element is read as a 4-byte pointer, the same form WritePointers stores.
            byte* native = (byte*)(*(int*)MfcArray.ElementAt(pCppArray, i, 4));
            SCPropertyInfo item = null;
            switch ((PropertyType)(*(int*)(native + 4)))
            {
                case PropertyType.EPROPERTYGENERALINFO: item = ConvertSCPropertyInfo((CPNVSCPropertyGeneralInfo*)native, (SCPropertyGeneralInfo)null); break;
                case PropertyType.EPROPERTYDISPLAYUNIT: item = ConvertSCPropertyInfo((CPNVSCPropertyDisplayUnit*)native, (SCPropertyDisplayUnit)null); break;
                case PropertyType.EPROPERTYCONNECTIONPOINT: item = ConvertSCPropertyInfo((CPNVSCPropertyConnectionPoint*)native, (SCPropertyConnectionPoint)null); break;
                case PropertyType.EPROPERTYCONNECTINFO: item = ConvertSCPropertyInfo((CPNVSCPropertyConnectInfo*)native, (SCPropertyConnectInfo)null); break;
                case PropertyType.EPROPERTYUSEFUNCTION: item = ConvertSCPropertyInfo((CPNVSCPropertyUseFunction*)native, (SCPropertyUseFunction)null); break;
                case PropertyType.EPROPERTYFONT: item = ConvertSCPropertyInfo((CPNVSCPropertyFont*)native, (SCPropertyFont)null); break;
                case PropertyType.EPROPERTYCOLOR: item = ConvertSCPropertyInfo((CPNVSCPropertyColor*)native, (SCPropertyColor)null); break;
                case PropertyType.EPROPERTYLINE: item = ConvertSCPropertyInfo((CPNVSCPropertyLine*)native, (SCPropertyLine)null); break;
                case PropertyType.EPROPERTYLINKFILEINFO: item = ConvertSCPropertyInfo((CPNVSCPropertyLinkFileInfo*)native, (SCPropertyLinkFileInfo)null); break;
            }
            // A kind missing from the switch aborts the whole read with null.
            if (null == item)
            {
                return null;
            }
            list.Add(item);
        }
        // As with parameters, the caller's list is cleared and refilled only on full success.
        if (null != pCsArray)
        {
            pCsArray.Clear();
            pCsArray.AddRange(list);
            return pCsArray;
        }
        return list;
    }

    /// <summary>Sizes the native array to the list and converts each item into its slot; null if one fails.</summary>
    private static unsafe void* WriteElements<T>(List<T> list, void* array, int elementSize, Func<T, IntPtr, bool> convert)
    {
        if (null == list || null == array)
        {
            return null;
        }
        // The same elementSize is used for sizing and for locating slots, so the two agree. For
        // example, 3 CH parameters resize the array to 3 elements of 80 bytes.
        MfcArray.SetSize(array, list.Count, elementSize);
        for (int i = 0; i < list.Count; i++)
        {
            // The slot is passed as IntPtr because a pointer type cannot be a generic type
            // argument of Func. The loop stops at the first failure, and the slots before it keep
            // their converted data.
            if (!convert(list[i], (IntPtr)MfcArray.ElementAt(array, i, elementSize)))
            {
                return null;
            }
        }
        return array;
    }

    /// <summary>Stores the native object pointers (4-byte fields) in the array.</summary>
    private static unsafe void* WritePointers(List<int> pointers, void* array)
    {
        // Each pointer is stored as a 4-byte int. The callers ignore this return value and return
        // their own array argument.
        return MfcArray.FromList(pointers, array, 4, (x, p) => *(int*)p = x);
    }
}
