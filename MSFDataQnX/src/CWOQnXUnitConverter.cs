/*
 * Converts configuration data in both directions between managed objects and native structures
 * reached through raw pointers, reading and writing each field at a fixed byte offset. Each
 * native-to-managed overload fills the object it is given, or creates one when given null. Each
 * managed-to-native overload first passes both arguments to a Module1 helper and then writes into
 * the pointer that helper returns. Derived types call the overload for their base type first,
 * which copies the shared leading fields, and then copy the fields at higher offsets. Null
 * pointers and failed nested steps come back as null, and the array and map converters also
 * compare element counts. Pointers stored inside native structures are read and written as 32-bit
 * values.
 */
using System.Runtime.InteropServices;
using System.Drawing;
using System;
using IntPtr = System.IntPtr;
using System.Collections.Generic;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using System.Drawing.Drawing2D;
using Data = syroBex.Navigator.Config.Data;
using MSFData = syroBex.Navigator.Config.MSFData;
using Utility = syroBex.Navigator.Config.Utility;

#pragma warning disable CS1591, CS0162, CS0219, CS0429, CS0414, CS8981, CA1416

internal partial class CWOQnXUnitConverter : IDisposable
{

  /// <summary>
  /// The constructor sets nothing; the Convert methods below are static and are called without an
  /// instance.
  /// </summary>
  public CWOQnXUnitConverter()
  {
  }

  /// <summary>
  /// Empty; it runs only when Dispose(bool) is called with true, so any managed cleanup added here
  /// follows that rule.
  /// </summary>
  private void ReleaseManagedResources()
  {
  }

  /// <summary>
  /// Maps a managed result code to a native one: 0 gives 16908288, 65281 gives 4043440143, and
  /// every other value gives 4043440128. ConvertWOToManagedCode does not list 4043440128, so a
  /// round trip of 5 comes back as 1.
  /// </summary>
  public static unsafe uint ConvertManagedToWOCode(int iErrorCode)
  {
    uint wOCode;
    // Default for every nonzero code except 65281; it is replaced only on that one match.
    uint num1 = 4043440128;
    if (iErrorCode == 0)
    {
      wOCode = 16908288U;
    }
    else
    {
      if (iErrorCode == 65281)
        num1 = 4043440143U;
      wOCode = num1;
    }
    return wOCode;
  }

  /// <summary>
  /// The reverse direction lists nine native codes, and any unlisted value returns 1. Only
  /// 16908288→0 and 4043440143→65281 invert the mapping of ConvertManagedToWOCode; the other listed
  /// codes have no counterpart there.
  /// </summary>
  public static int ConvertWOToManagedCode(uint dwWOCode)
  {
    int num1 = 1;
    switch (dwWOCode)
    {
      case 16908288U:
        num1 = 0;
        break;
      case 16908289U:
        num1 = 2;
        break;
      case 4043440139U:
        num1 = 13060;
        break;
      case 4043440140U:
        num1 = 13061;
        break;
      case 4043440142U:
        num1 = 23095;
        break;
      case 4043440143U:
        num1 = 65281;
        break;
      case 4043440144U:
        num1 = 23081;
        break;
      case 4043440145U:
        num1 = 23058;
        break;
      case 4043440146U:
        num1 = 13065;
        break;
    }
    return num1;
  }

  /// <summary>
  /// A null Bitmap yields a null handle. Otherwise Bitmap.GetHbitmap creates a new GDI bitmap
  /// handle on every call, so converting the same Bitmap twice produces two different handles.
  /// </summary>
  public static unsafe HBITMAP__* ConvertBitmap(Bitmap pCsBitmap)
  {
    HBITMAP__* hbitmap__;
    if ((Bitmap) null == pCsBitmap)
    {
      hbitmap__ = (HBITMAP__*) 0;
    }
    else
    {
      IntPtr hbitmap = pCsBitmap.GetHbitmap();
      hbitmap__ = (HBITMAP__*) ((IntPtr) hbitmap).ToPointer();
    }
    return hbitmap__;
  }

  /// <summary>
  /// Inverse of the overload above: a zero handle gives null, and any other handle goes to
  /// Bitmap.FromHbitmap. The handle is not released here.
  /// </summary>
  public static unsafe Bitmap ConvertBitmap(HBITMAP__* CppBitmap)
  {
    Bitmap bitmap;
    if (!(0 != (nint) CppBitmap))
    {
      bitmap = (Bitmap) null;
    }
    else
    {
      IntPtr hbitmap = (IntPtr) (void*) CppBitmap;
      bitmap = Bitmap.FromHbitmap(hbitmap);
    }
    return bitmap;
  }

  /// <summary>
  /// Native coordinates are integers in hundredths, and each axis is divided by 100, so (1250,
  /// -300) becomes (12.5, -3.0). X is the 32-bit int at offset 0 and Y the one at 4. The pointer is
  /// dereferenced directly, so callers must pass a valid address.
  /// </summary>
  public static unsafe PointF ConvertPoint(tagPOINT* CppPoint)
  {
    PointF pointF = new PointF();
    // Negative infinity marks an unset axis and stays whenever that axis holds the int.MinValue
    // sentinel, so (int.MinValue, 500) becomes (-Infinity, 5.0).
    pointF.X = float.NegativeInfinity;
    pointF.Y = float.NegativeInfinity;
    int num1 = *(int*) CppPoint;
    if (int.MinValue != num1)
      pointF.X = (float) ((float) num1 / 100.0);
    int num2 = *(int*) ((nint) CppPoint + 4);
    if (int.MinValue != num2)
      pointF.Y = (float) ((float) num2 / 100.0);
    return pointF;
  }

  /// <summary>
  /// Uses the same hundredths scaling as ConvertPoint but has no sentinel: width is at offset 0 and
  /// height at 4, so (300, 150) becomes (3.0, 1.5), and int.MinValue becomes a large negative float
  /// rather than infinity.
  /// </summary>
  public static unsafe SizeF ConvertSize(tagSIZE* CppSize)
  {
    SizeF sizeF = new SizeF();
    sizeF.Width = (float) ((float) *(int*) CppSize / 100.0);
    sizeF.Height = (float) ((float) *(int*) ((nint) CppSize + 4) / 100.0);
    return sizeF;
  }

  /// <summary>
  /// Turns a fixed wide-character buffer into a new managed string. A null source pointer gives
  /// null, a MaxCount of 0 gives an empty string, and a zero buffer from Module1.chc gives null.
  /// The incoming pCsTCHARArray value is replaced by the new string before being returned.
  /// </summary>
  public static unsafe string ConvertTCHARArray(
    char* pCppTCHARArray,
    uint MaxCount,
    string pCsTCHARArray)
  {
    string str;
    if (!(0 != (nint) pCppTCHARArray))
    {
      str = (string) null;
    }
    else
    {
      if (1U > MaxCount)
        return "";
      uint num;
      // Converts the character count to a byte count at two bytes per character, so 33 characters
      // need 66 bytes. Counts above int.MaxValue would overflow the shift, so they are clamped to
      // uint.MaxValue.
      if (MaxCount <= int.MaxValue)
        num = MaxCount << 1;
      else
        num = uint.MaxValue;
      // Module1.chc supplies the buffer and Module1.cfv receives it back once the string exists.
      // The copy into it must finish before new string reads it.
      char* p = (char*) Module1.chc(num);
      if (!(0 != (nint) p))
      {
        str = (string) null;
      }
      else
      {
        // MaxCount is passed as the destination size and uint.MaxValue as the count; on a 32-bit
        // size_t that is the CRT's truncate value, so at most MaxCount - 1 characters are copied
        // and the result is always terminated, e.g. 32 characters for the 33-character object
        // name.
        Module1.wcsncpy_s(p, MaxCount, pCppTCHARArray, uint.MaxValue);
        // new string(char*) reads up to the terminator placed by the copy, so the buffer can be
        // handed to Module1.cfv right after.
        pCsTCHARArray = new string(p);
        Module1.cfv((void*) p);
        str = pCsTCHARArray;
      }
    }
    return str;
  }

  /// <summary>
  /// A FILETIME holds its low 32 bits and then its high 32 bits. Read as one little-endian 64-bit
  /// value, that is the combined count. A null pointer gives 0 rather than null.
  /// </summary>
  public static unsafe ulong ConvertFileTime(_FILETIME* pCppFileTime)
  {
    ulong num;
    if (!(0 != (nint) pCppFileTime))
      num = 0UL;
    else
      num = (ulong) *(long*) pCppFileTime;
    return num;
  }

  /// <summary>
  /// Maps to the native 1/0 convention; the parameter is marshaled as a single byte.
  /// </summary>
  public static int ConvertBoolean([MarshalAs(UnmanagedType.U1)] bool CsBoolean)
  {
    return !CsBoolean ? 0 : 1;
  }

  /// <summary>
  /// Any nonzero native value counts as true, so 2 or -1 also give true.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool ConvertBoolean(int CppBoolean)
  {
    return 0 != CppBoolean;
  }

  /// <summary>
  /// Only MenuStatus.Unit maps to 1; every other status maps to 0, whatever its numeric value.
  /// </summary>
  public static int ConvertMenuStatus(MSFData.MenuStatus CsMenuStatus)
  {
    return MSFData.MenuStatus.Unit != CsMenuStatus ? 0 : 1;
  }

  /// <summary>
  /// Reads the item's COLORREF from offset 128 and its line style from the low four bits of the int
  /// at offset 100. A null pointer returns null even when pCsColor was supplied; otherwise the
  /// supplied ColorInfo is filled in place, or a new one is made.
  /// </summary>
  public static unsafe ColorInfo ConvertColor(_ST_IQWC_ND_COLORFONT_ITEM* pCppColor, ColorInfo pCsColor)
  {
    if (!(0 != (nint) pCppColor))
      return (ColorInfo) null;
    ColorInfo colorInfo = pCsColor;
    if ((ColorInfo) null == pCsColor)
      colorInfo = new ColorInfo();
    Color color = CWOQnXUnitConverter.ConvertColor(*(uint*) ((nint) pCppColor + 128));
    colorInfo.Color = color;
    DashStyle dashStyle = DashStyle.Solid;
    // Only the low nibble selects the style, so 0x23 picks case 3, DashDot. Values 5 to 15 match
    // no case and keep the Solid default. ConvertPenStyle repeats this table.
    switch (*(int*) ((nint) pCppColor + 100) & 15)
    {
      case 0:
        dashStyle = DashStyle.Solid;
        break;
      case 1:
        dashStyle = DashStyle.Dash;
        break;
      case 2:
        dashStyle = DashStyle.Dot;
        break;
      case 3:
        dashStyle = DashStyle.DashDot;
        break;
      case 4:
        dashStyle = DashStyle.DashDotDot;
        break;
    }
    colorInfo.LineStyle = dashStyle;
    return colorInfo;
  }

  /// <summary>
  /// Packs the color into the Win32 COLORREF layout 0x00BBGGRR and drops alpha. For R=0x12, G=0x34,
  /// B=0x56: B&lt;&lt;8 is 0x5600, OR G gives 0x5634, shifting left 8 gives 0x563400, and OR R
  /// gives 0x563412.
  /// </summary>
  public static uint ConvertColor(Color CsColor)
  {
    uint num1 = (uint) CsColor.B << 8;
    uint num2 = CsColor.G | num1;
    return (uint) ((int) num2 << 8) | (uint) CsColor.R;
  }

  /// <summary>
  /// Unpacks 0x00BBGGRR: the low byte is red, the next is green, and the third is blue, held in
  /// green1. The top byte is ignored and Color.FromArgb(r, g, b) gives an opaque color, so 0x563412
  /// becomes R=0x12, G=0x34, B=0x56.
  /// </summary>
  public static Color ConvertColor(uint CppColor)
  {
    byte red = (byte) CppColor;
    uint num = (uint) ((ulong) CppColor >> 8);
    int green = (int) (byte) num;
    uint blue = CppColor >> 16;
    int green1 = (int) (byte) blue;
    return Color.FromArgb((int) red, green, green1);
  }

  /// <summary>
  /// Uses the same low-nibble table as the ColorInfo overload of ConvertColor: 1 is Dash and 2 is
  /// Dot. This is the reverse of the SCPropertyLine reader, where 1 is Dot and 2 is Dash. Higher
  /// bits are ignored, so 0x102 gives Dot.
  /// </summary>
  public static DashStyle ConvertPenStyle(uint CppPenStyle)
  {
    DashStyle dashStyle = DashStyle.Solid;
    switch (CppPenStyle & 15U)
    {
      case 0:
        dashStyle = DashStyle.Solid;
        break;
      case 1:
        dashStyle = DashStyle.Dash;
        break;
      case 2:
        dashStyle = DashStyle.Dot;
        break;
      case 3:
        dashStyle = DashStyle.DashDot;
        break;
      case 4:
        dashStyle = DashStyle.DashDotDot;
        break;
    }
    return dashStyle;
  }

  /// <summary>
  /// Plain integer casts in both directions with no range check. A native value the enum does not
  /// define comes back as an undeclared enum value.
  /// </summary>
  public static int ConvertActiveToolStatus(
    Utility.ActiveToolStatus CsActiveToolStatus)
  {
    return (int) CsActiveToolStatus;
  }

  public static Utility.ActiveToolStatus ConvertActiveToolStatus(int CppActiveToolStatus)
  {
    return (Utility.ActiveToolStatus) CppActiveToolStatus;
  }

  /// <summary>
  /// The Int32Array and PNVObjectID array overloads pass straight through to Module1 helpers and
  /// return whatever those helpers return.
  /// </summary>
  public static unsafe Int32Array* ConvertInt32Array(List<int> pCsInt32Array, Int32Array* pCppInt32Array)
  {
    return Module1.bvj(pCsInt32Array, pCppInt32Array);
  }

  public static unsafe List<int> ConvertInt32Array(Int32Array* pCppInt32Array, List<int> pCsInt32Array)
  {
    return Module1.bvj(pCppInt32Array, pCsInt32Array);
  }

  public static unsafe DWordArray* ConvertPNVObjectIDArray(List<uint> CsPNVObjectIDArray, DWordArray* CppPNVObjectIDArray)
  {
    return Module1.bvl(CsPNVObjectIDArray, CppPNVObjectIDArray);
  }

  /// <summary>
  /// Reading uses Module1.bvk and writing uses Module1.bvl, whereas the Int32Array pair uses the
  /// single name bvj for both directions.
  /// </summary>
  public static unsafe List<uint> ConvertPNVObjectIDArray(DWordArray* pCppPNVObjectIDArray, List<uint> pCsPNVObjectIDArray)
  {
    return Module1.bvk(pCppPNVObjectIDArray, pCsPNVObjectIDArray);
  }

  /// <summary>
  /// Copies a native string array into the list by position. The list is first padded with nulls up
  /// to the native count, and then entries 0 to count-1 are replaced. Entries beyond the count are
  /// kept, so a 5-entry list and a native count of 3 give 5 entries with the first 3 new. A null
  /// array pointer returns null.
  /// </summary>
  public static unsafe List<string> ConvertStringArray(
    CStringArray* CppStringArray,
    List<string> pCsStringArray)
  {
    if (!(0 != (nint) CppStringArray))
      return (List<string>) null;
    List<string> strList = pCsStringArray;
    if (null == strList)
      strList = new List<string>();
    int count = strList.Count;
    // The count is at offset 8 and the element pointer, stored as a 32-bit value, at offset 4.
    // Each element is 4 bytes and is passed to Module1.cha as an ATL.WideString.
    while (count < *(int*) ((nint) CppStringArray + 8))
    {
      strList.Add((string) null);
      ++count;
    }
    int num1 = 0;
    int num2 = 0;
    int num3 = *(int*) ((nint) CppStringArray + 8);
    while (num2 < num3)
    {
      // Element i is read at the data pointer plus 4*i, so element 3 is 12 bytes past the start.
      string str = new string(Module1.cha((ATL.WideString*) (num2 * 4 + *(int*) ((nint) CppStringArray + 4))));
      strList[num2] = str;
      ++num1;
      ++num2;
      // The loop bound is re-read from offset 8 on every pass rather than fixed before the loop.
      num3 = *(int*) ((nint) CppStringArray + 8);
    }
    // num1 counts the copied elements, so null comes back only when the count now at offset 8
    // exceeds the number of elements copied.
    return *(int*) ((nint) CppStringArray + 8) > num1 ? (List<string>) null : strList;
  }

  /// <summary>
  /// Same layout as the CStringArray overload: count at 8, a 32-bit element pointer at 4, and
  /// 4-byte elements. The same padding, overwrite and final count check apply.
  /// </summary>
  public static unsafe List<string> ConvertStringArray(StringArray* CppStringArray, List<string> pCsStringArray)
  {
    if (!(0 != (nint) CppStringArray))
      return (List<string>) null;
    List<string> strList = pCsStringArray;
    if (null == strList)
      strList = new List<string>();
    int count = strList.Count;
    while (count < *(int*) ((nint) CppStringArray + 8))
    {
      strList.Add((string) null);
      ++count;
    }
    int num1 = 0;
    int num2 = 0;
    int num3 = *(int*) ((nint) CppStringArray + 8);
    while (num2 < num3)
    {
      string str = new string(Module1.cha((ATL.WideString*) (num2 * 4 + *(int*) ((nint) CppStringArray + 4))));
      strList[num2] = str;
      ++num1;
      ++num2;
      num3 = *(int*) ((nint) CppStringArray + 8);
    }
    return *(int*) ((nint) CppStringArray + 8) > num1 ? (List<string>) null : strList;
  }

  /// <summary>
  /// Adds no fields of its own. It converts through the SCUnitConfigAbstract overload and returns
  /// the same object, or null if that step fails. A supplied pCsSCASLinkUnitConfig is filled in
  /// place.
  /// </summary>
  public static unsafe SCASLINKUnitConfig ConvertSCObject(
    CPNVSCASLINKUnitConfig* pCppSCASLinkUnitConfig,
    SCASLINKUnitConfig pCsSCASLinkUnitConfig)
  {
    if (!(0 != (nint) pCppSCASLinkUnitConfig))
      return (SCASLINKUnitConfig) null;
    SCASLINKUnitConfig scaslinkUnitConfig = pCsSCASLinkUnitConfig;
    if ((SCASLINKUnitConfig) null == pCsSCASLinkUnitConfig)
      scaslinkUnitConfig = new SCASLINKUnitConfig();
    return null == (object) CWOQnXUnitConverter.ConvertSCObject((CPNVSCUnitConfigAbstract*) pCppSCASLinkUnitConfig, (SCUnitConfigAbstract) scaslinkUnitConfig) ? (SCASLINKUnitConfig) null : scaslinkUnitConfig;
  }

  /// <summary>
  /// Follows the managed-to-native pattern used throughout. Module1.bwd resolves the native object
  /// from both arguments, the SCObject writer fills the common fields, and then UnitConfigID is
  /// written into the STOBJECTID embedded at offset 230. A zero pointer from either of the first
  /// two steps gives null.
  /// </summary>
  public static unsafe CPNVSCUnitConfigAbstract* ConvertSCObject(
    SCUnitConfigAbstract pCsSCUnitConfigAbstract,
    CPNVSCUnitConfigAbstract* pCppSCUnitConfigAbstract)
  {
    CPNVSCUnitConfigAbstract* unitConfigAbstractPtr = Module1.bwd(pCsSCUnitConfigAbstract, pCppSCUnitConfigAbstract);
    if (!(0 != (nint) unitConfigAbstractPtr))
      return (CPNVSCUnitConfigAbstract*) 0;
    if (null == CWOQnXUnitConverter.ConvertSCObject((SCObject) pCsSCUnitConfigAbstract, (CPNVSCObject*) unitConfigAbstractPtr))
      return (CPNVSCUnitConfigAbstract*) 0;
    // Because the embedded slot is passed as the destination, ConvertObjectID writes in place and
    // allocates nothing. A null UnitConfigID leaves the slot unchanged, since the return value
    // does not affect the result.
    CWOQnXUnitConverter.ConvertObjectID(pCsSCUnitConfigAbstract.UnitConfigID, (STOBJECTID*) ((nint) unitConfigAbstractPtr + 230));
    return unitConfigAbstractPtr;
  }

  /// <summary>
  /// After the SCObject step, UnitConfigID is read again from the STOBJECTID at offset 230. This
  /// replaces the value that step took from offset 178, and the existing UnitConfigID object is
  /// reused as the target.
  /// </summary>
  public static unsafe SCUnitConfigAbstract ConvertSCObject(
    CPNVSCUnitConfigAbstract* pCppSCUnitConfigAbstract,
    SCUnitConfigAbstract pCsSCUnitConfigAbstract)
  {
    if (!(0 != (nint) pCppSCUnitConfigAbstract))
      return (SCUnitConfigAbstract) null;
    SCUnitConfigAbstract unitConfigAbstract = pCsSCUnitConfigAbstract;
    if ((SCUnitConfigAbstract) null == pCsSCUnitConfigAbstract)
      unitConfigAbstract = new SCUnitConfigAbstract();
    if (null == (object) CWOQnXUnitConverter.ConvertSCObject((CPNVSCObject*) pCppSCUnitConfigAbstract, (SCObject) unitConfigAbstract))
      return (SCUnitConfigAbstract) null;
    unitConfigAbstract.UnitConfigID = CWOQnXUnitConverter.ConvertObjectID((STOBJECTID*) ((nint) pCppSCUnitConfigAbstract + 230), unitConfigAbstract.UnitConfigID);
    return unitConfigAbstract;
  }

  /// <summary>
  /// Converts the data as an SCBaseUnit and returns the filled SCExBaseUnit, or null if that fails;
  /// there are no extra fields.
  /// </summary>
  public static unsafe SCExBaseUnit ConvertSCObject(
    CPNVSCExBaseUnit* pCppSCExBaseUnit,
    SCExBaseUnit pCsSCExBaseUnit)
  {
    if (!(0 != (nint) pCppSCExBaseUnit))
      return (SCExBaseUnit) null;
    SCExBaseUnit scExBaseUnit = pCsSCExBaseUnit;
    if ((SCExBaseUnit) null == pCsSCExBaseUnit)
      scExBaseUnit = new SCExBaseUnit();
    return null == (object) CWOQnXUnitConverter.ConvertSCObject((CPNVSCBaseUnit*) pCppSCExBaseUnit, (SCBaseUnit) scExBaseUnit) ? (SCExBaseUnit) null : scExBaseUnit;
  }

  /// <summary>
  /// Converts through the SCBitmap reader, which loads an image from the native handle only while
  /// Bitmap is null.
  /// </summary>
  public static unsafe SCGeneralUnit ConvertSCObject(
    CPNVSCBitmap* pCppSCLinkFile,
    SCGeneralUnit pCsSCGeneralUnit)
  {
    if (!(0 != (nint) pCppSCLinkFile))
      return (SCGeneralUnit) null;
    SCGeneralUnit scGeneralUnit = pCsSCGeneralUnit;
    if ((SCGeneralUnit) null == pCsSCGeneralUnit)
      scGeneralUnit = new SCGeneralUnit();
    // Disposing and clearing any current Bitmap first makes each call take the image from the
    // native handle again instead of keeping a stale one.
    if (null != ((SCBitmap) scGeneralUnit).Bitmap)
    {
      Bitmap bitmap = ((SCBitmap) scGeneralUnit).Bitmap;
      bitmap?.Dispose();
      ((SCBitmap) scGeneralUnit).Bitmap = (Bitmap) null;
    }
    return null == (object) CWOQnXUnitConverter.ConvertSCObject(pCppSCLinkFile, (SCBitmap) scGeneralUnit) ? (SCGeneralUnit) null : scGeneralUnit;
  }

  /// <summary>
  /// Only the common SCObject fields are copied; the result is the filled SCLinkFile, or null.
  /// </summary>
  public static unsafe SCLinkFile ConvertSCObject(
    CPNVSCObject* pCppSCLinkFile,
    SCLinkFile pCsSCLinkFile)
  {
    if (!(0 != (nint) pCppSCLinkFile))
      return (SCLinkFile) null;
    SCLinkFile scLinkFile = pCsSCLinkFile;
    if ((SCLinkFile) null == pCsSCLinkFile)
      scLinkFile = new SCLinkFile();
    return null == (object) CWOQnXUnitConverter.ConvertSCObject(pCppSCLinkFile, (SCObject) scLinkFile) ? (SCLinkFile) null : scLinkFile;
  }

  /// <summary>
  /// Converts the data as SCText; an ellipse has no fields beyond those.
  /// </summary>
  public static unsafe SCEllipse ConvertSCObject(
    CPNVSCEllipse* pCppSCEllipse,
    SCEllipse pCsSCEllipse)
  {
    if (!(0 != (nint) pCppSCEllipse))
      return (SCEllipse) null;
    SCEllipse scEllipse = pCsSCEllipse;
    if ((SCEllipse) null == pCsSCEllipse)
      scEllipse = new SCEllipse();
    return null == (object) CWOQnXUnitConverter.ConvertSCObject((CPNVSCText*) pCppSCEllipse, (SCText) scEllipse) ? (SCEllipse) null : scEllipse;
  }

  /// <summary>
  /// Writes a bitmap handle at offset 230 only while that slot is still zero, so a native object
  /// that already holds a handle keeps it, and repeated calls create no extra GDI handles. The
  /// handle comes from Bitmap.GetHbitmap and is stored as a 32-bit value; a null Bitmap stores
  /// zero.
  /// </summary>
  public static unsafe CPNVSCBitmap* ConvertSCObject(
    SCBitmap pCsSCBitmap,
    CPNVSCBitmap* pCppSCBitmap)
  {
    CPNVSCBitmap* cppSCBitmap = Module1.bvx(pCsSCBitmap, pCppSCBitmap);
    if (!(0 != (nint) cppSCBitmap))
      return (CPNVSCBitmap*) 0;
    if (null == CWOQnXUnitConverter.ConvertSCObject((SCObject) pCsSCBitmap, (CPNVSCObject*) cppSCBitmap))
      return (CPNVSCBitmap*) 0;
    if (0 == *(int*) ((nint) cppSCBitmap + 230))
    {
      Bitmap bitmap = pCsSCBitmap.Bitmap;
      HBITMAP__* hbitmap__;
      if ((Bitmap) null == bitmap)
      {
        hbitmap__ = (HBITMAP__*) 0;
      }
      else
      {
        IntPtr hbitmap = bitmap.GetHbitmap();
        hbitmap__ = (HBITMAP__*) ((IntPtr) hbitmap).ToPointer();
      }
      *(int*) ((nint) cppSCBitmap + 230) = (int) hbitmap__;
    }
    // BitmapShape is written to offset 234 on every call, unlike the handle at 230.
    IntPtr bitmapShape = pCsSCBitmap.BitmapShape;
    *(int*) ((nint) cppSCBitmap + 234) = (int) ((IntPtr) bitmapShape).ToPointer();
    return cppSCBitmap;
  }

  /// <summary>
  /// Mirror of the writer: a managed Bitmap is built from the handle at offset 230 only when the
  /// object has none yet, so a reused SCBitmap keeps its current image. BitmapShape is always
  /// overwritten from offset 234.
  /// </summary>
  public static unsafe SCBitmap ConvertSCObject(
    CPNVSCBitmap* pCppSCBitmap,
    SCBitmap pCsSCBitmap)
  {
    if (!(0 != (nint) pCppSCBitmap))
      return (SCBitmap) null;
    SCBitmap scBitmap = pCsSCBitmap;
    if ((SCBitmap) null == pCsSCBitmap)
      scBitmap = new SCBitmap();
    if (null == (object) CWOQnXUnitConverter.ConvertSCObject((CPNVSCObject*) pCppSCBitmap, (SCObject) scBitmap))
      return (SCBitmap) null;
    if (null == scBitmap.Bitmap)
    {
      HBITMAP__* bitmap__ = (HBITMAP__*) *(int*) ((nint) pCppSCBitmap + 230);
      Bitmap bitmap;
      if (!(0 != (nint) bitmap__))
        bitmap = (Bitmap) null;
      else
        bitmap = Bitmap.FromHbitmap((IntPtr) (void*) bitmap__);
      scBitmap.Bitmap = bitmap;
    }
    IntPtr bitmapShape = (IntPtr) (*(int*) ((nint) pCppSCBitmap + 234));
    scBitmap.BitmapShape = bitmapShape;
    return scBitmap;
  }

  /// <summary>
  /// Goes through the SCCPUUnit writer, whose fields end at 282. It then writes the channel object
  /// IDs into the DWordArray embedded at offset 282; that array step does not affect the returned
  /// pointer.
  /// </summary>
  public static unsafe CPNVSCGOTUnit* ConvertSCObject(
    SCGOTUnit pCsSCGOTUnit,
    CPNVSCGOTUnit* pCppSCGOTUnit)
  {
    CPNVSCGOTUnit* cppSCGotUnit = Module1.bvw(pCsSCGOTUnit, pCppSCGOTUnit);
    if (!(0 != (nint) cppSCGotUnit))
      return (CPNVSCGOTUnit*) 0;
    if (null == CWOQnXUnitConverter.ConvertSCObject((SCCPUUnit) pCsSCGOTUnit, (CPNVSCCPUUnit*) cppSCGotUnit))
      return (CPNVSCGOTUnit*) 0;
    CWOQnXUnitConverter.ConvertPNVObjectIDArray(pCsSCGOTUnit.ObjectIDArrayOfChannel, (DWordArray*) ((nint) cppSCGotUnit + 282));
    return cppSCGotUnit;
  }

  /// <summary>
  /// Reads the CPU unit part first and then fills the existing ObjectIDArrayOfChannel list in place
  /// from the DWordArray at offset 282.
  /// </summary>
  public static unsafe SCGOTUnit ConvertSCObject(
    CPNVSCGOTUnit* pCppSCGOTUnit,
    SCGOTUnit pCsSCGOTUnit)
  {
    if (!(0 != (nint) pCppSCGOTUnit))
      return (SCGOTUnit) null;
    SCGOTUnit scGotUnit = pCsSCGOTUnit;
    if ((SCGOTUnit) null == pCsSCGOTUnit)
      scGotUnit = new SCGOTUnit();
    if (null == (object) CWOQnXUnitConverter.ConvertSCObject((CPNVSCCPUUnit*) pCppSCGOTUnit, (SCCPUUnit) scGotUnit))
      return (SCGOTUnit) null;
    CWOQnXUnitConverter.ConvertPNVObjectIDArray((DWordArray*) ((nint) pCppSCGOTUnit + 282), scGotUnit.ObjectIDArrayOfChannel);
    return scGotUnit;
  }

  /// <summary>
  /// Reads the cable fields after the 230-byte common part. The network type goes through the
  /// ConvertNetworkType whitelist, then come the number and two object IDs, two 16-bit point
  /// indices at 246 and 248, and two endpoints in hundredths at 250 and 258.
  /// </summary>
  public static unsafe SCNetworkCable ConvertSCObject(
    CPNVSCNetworkCable* pCppSCNetworkCable,
    SCNetworkCable pCsSCNetworkCable)
  {
    if (!(0 != (nint) pCppSCNetworkCable))
      return (SCNetworkCable) null;
    SCNetworkCable scNetworkCable = pCsSCNetworkCable;
    if ((SCNetworkCable) null == pCsSCNetworkCable)
      scNetworkCable = new SCNetworkCable();
    if (null == (object) CWOQnXUnitConverter.ConvertSCObject((CPNVSCObject*) pCppSCNetworkCable, (SCObject) scNetworkCable))
      return (SCNetworkCable) null;
    scNetworkCable.NetworkType = CWOQnXUnitConverter.ConvertNetworkType((CPNVSCObject.ENETWORKTYPE) (*(int*) ((nint) pCppSCNetworkCable + 230)));
    scNetworkCable.NetworkNumber = (uint) *(int*) ((nint) pCppSCNetworkCable + 234);
    scNetworkCable.ObjectID1 = (uint) *(int*) ((nint) pCppSCNetworkCable + 238);
    scNetworkCable.ObjectID2 = (uint) *(int*) ((nint) pCppSCNetworkCable + 242);
    scNetworkCable.PointIndex1 = *(short*) ((nint) pCppSCNetworkCable + 246);
    scNetworkCable.PointIndex2 = *(short*) ((nint) pCppSCNetworkCable + 248);
    PointF pointF1 = CWOQnXUnitConverter.ConvertPoint((tagPOINT*) ((nint) pCppSCNetworkCable + 250));
    scNetworkCable.Point1 = pointF1;
    PointF pointF2 = CWOQnXUnitConverter.ConvertPoint((tagPOINT*) ((nint) pCppSCNetworkCable + 258));
    scNetworkCable.Point2 = pointF2;
    // Clearing first makes the list an exact copy of the native pass points; without it, a reused
    // object would gather points from earlier calls.
    scNetworkCable.PassPointArray.Clear();
    // The pass points are an array embedded at offset 266, with its element pointer at 270 and its
    // count at 274. Each element is an 8-byte tagPOINT, so point 2 starts 16 bytes past the data
    // pointer. Axes holding int.MinValue become -Infinity.
    for (int num1 = 0; num1 < *(int*) ((nint) pCppSCNetworkCable + 274); ++num1)
    {
      PointF pointF3 = CWOQnXUnitConverter.ConvertPoint((tagPOINT*) (num1 * 8 + *(int*) ((nint) pCppSCNetworkCable + 266 + 4)));
      scNetworkCable.PassPointArray.Add(pointF3);
    }
    // After the points come LineMode at 286, a 16-bit BasePointIndex at 290, and two
    // connected-unit IDs at 292 and 296. All are plain casts.
    scNetworkCable.LineMode = (MSFData.LineMode) (*(int*) ((nint) pCppSCNetworkCable + 286));
    scNetworkCable.BasePointIndex = *(short*) ((nint) pCppSCNetworkCable + 290);
    scNetworkCable.ConnectUnitObjectID = (uint) *(int*) ((nint) pCppSCNetworkCable + 292);
    scNetworkCable.ConnectUnitObjectID2 = (uint) *(int*) ((nint) pCppSCNetworkCable + 296);
    return scNetworkCable;
  }

  /// <summary>
  /// Writes the network base fields after the common part. NetworkType passes through the
  /// whitelist, so an unlisted type is stored as 0. The object array is embedded at 238, and
  /// StartIndexNo and ConnectionPointMargin are 16-bit values at 262 and 264.
  /// </summary>
  public static unsafe CPNVSCNetworkBase* ConvertSCObject(
    SCNetworkBase pCsSCNetworkBase,
    CPNVSCNetworkBase* pCppSCNetworkBase)
  {
    CPNVSCNetworkBase* cppScNetworkBase = Module1.bvu(pCsSCNetworkBase, pCppSCNetworkBase);
    if (!(0 != (nint) cppScNetworkBase))
      return (CPNVSCNetworkBase*) 0;
    if (null == CWOQnXUnitConverter.ConvertSCObject((SCObject) pCsSCNetworkBase, (CPNVSCObject*) cppScNetworkBase))
      return (CPNVSCNetworkBase*) 0;
    *(int*) ((nint) cppScNetworkBase + 230) = (int) CWOQnXUnitConverter.ConvertNetworkType(pCsSCNetworkBase.NetworkType);
    *(int*) ((nint) cppScNetworkBase + 234) = (int) pCsSCNetworkBase.NetworkNumber;
    CWOQnXUnitConverter.ConvertPNVObjectIDArray(pCsSCNetworkBase.ObjectArray, (DWordArray*) ((nint) cppScNetworkBase + 238));
    *(int*) ((nint) cppScNetworkBase + 258) = (int) pCsSCNetworkBase.NetworkDirection;
    *(short*) ((nint) cppScNetworkBase + 262) = pCsSCNetworkBase.StartIndexNo;
    *(short*) ((nint) cppScNetworkBase + 264) = pCsSCNetworkBase.ConnectionPointMargin;
    return cppScNetworkBase;
  }

  /// <summary>
  /// Reads back the same offsets as the writer above. The object array at 238 is copied into the
  /// existing ObjectArray list in place.
  /// </summary>
  public static unsafe SCNetworkBase ConvertSCObject(
    CPNVSCNetworkBase* pCppSCNetworkBase,
    SCNetworkBase pCsSCNetworkBase)
  {
    if (!(0 != (nint) pCppSCNetworkBase))
      return (SCNetworkBase) null;
    SCNetworkBase scNetworkBase = pCsSCNetworkBase;
    if ((SCNetworkBase) null == pCsSCNetworkBase)
      scNetworkBase = new SCNetworkBase();
    if (null == (object) CWOQnXUnitConverter.ConvertSCObject((CPNVSCObject*) pCppSCNetworkBase, (SCObject) scNetworkBase))
      return (SCNetworkBase) null;
    scNetworkBase.NetworkType = CWOQnXUnitConverter.ConvertNetworkType((CPNVSCObject.ENETWORKTYPE) (*(int*) ((nint) pCppSCNetworkBase + 230)));
    scNetworkBase.NetworkNumber = (uint) *(int*) ((nint) pCppSCNetworkBase + 234);
    CWOQnXUnitConverter.ConvertPNVObjectIDArray((DWordArray*) ((nint) pCppSCNetworkBase + 238), scNetworkBase.ObjectArray);
    scNetworkBase.NetworkDirection = (MSFData.NetworkDirection) (*(int*) ((nint) pCppSCNetworkBase + 258));
    scNetworkBase.StartIndexNo = *(short*) ((nint) pCppSCNetworkBase + 262);
    scNetworkBase.ConnectionPointMargin = *(short*) ((nint) pCppSCNetworkBase + 264);
    return scNetworkBase;
  }

  /// <summary>
  /// Builds on the SCUnit writer, whose fields end before 276. It then stores the station type and
  /// number as 32-bit values and four 16-bit fields from 284 to 290.
  /// </summary>
  public static unsafe CPNVSCNetworkUnit* ConvertSCObject(
    SCNetworkUnit pCsSCNetworkUnit,
    CPNVSCNetworkUnit* pCppSCNetworkUnit)
  {
    CPNVSCNetworkUnit* cppSCNetworkUnit = Module1.bvt(pCsSCNetworkUnit, pCppSCNetworkUnit);
    if (!(0 != (nint) cppSCNetworkUnit))
      return (CPNVSCNetworkUnit*) 0;
    if (null == CWOQnXUnitConverter.ConvertSCObject((SCUnit) pCsSCNetworkUnit, (CPNVSCUnit*) cppSCNetworkUnit))
      return (CPNVSCNetworkUnit*) 0;
    *(int*) ((nint) cppSCNetworkUnit + 276) = (int) pCsSCNetworkUnit.StationType;
    *(int*) ((nint) cppSCNetworkUnit + 280) = (int) pCsSCNetworkUnit.StationNumber;
    *(short*) ((nint) cppSCNetworkUnit + 284) = pCsSCNetworkUnit.TotalLinkCount;
    *(short*) ((nint) cppSCNetworkUnit + 286) = pCsSCNetworkUnit.GroupNumber;
    *(short*) ((nint) cppSCNetworkUnit + 288) = pCsSCNetworkUnit.Mode;
    *(short*) ((nint) cppSCNetworkUnit + 290) = pCsSCNetworkUnit.IF;
    return cppSCNetworkUnit;
  }

  /// <summary>
  /// Inverse of the writer above. It reads the same offsets after the SCUnit step and fails only
  /// when that step or the pointer check does.
  /// </summary>
  public static unsafe SCNetworkUnit ConvertSCObject(
    CPNVSCNetworkUnit* pCppSCNetworkUnit,
    SCNetworkUnit pCsSCNetworkUnit)
  {
    if (!(0 != (nint) pCppSCNetworkUnit))
      return (SCNetworkUnit) null;
    SCNetworkUnit scNetworkUnit = pCsSCNetworkUnit;
    if ((SCNetworkUnit) null == pCsSCNetworkUnit)
      scNetworkUnit = new SCNetworkUnit();
    if (null == (object) CWOQnXUnitConverter.ConvertSCObject((CPNVSCUnit*) pCppSCNetworkUnit, (SCUnit) scNetworkUnit))
      return (SCNetworkUnit) null;
    scNetworkUnit.StationType = (uint) *(int*) ((nint) pCppSCNetworkUnit + 276);
    scNetworkUnit.StationNumber = (uint) *(int*) ((nint) pCppSCNetworkUnit + 280);
    scNetworkUnit.TotalLinkCount = *(short*) ((nint) pCppSCNetworkUnit + 284);
    scNetworkUnit.GroupNumber = *(short*) ((nint) pCppSCNetworkUnit + 286);
    scNetworkUnit.Mode = *(short*) ((nint) pCppSCNetworkUnit + 288);
    scNetworkUnit.IF = *(short*) ((nint) pCppSCNetworkUnit + 290);
    return scNetworkUnit;
  }

  /// <summary>
  /// After the SCUnit step, PackageType is read as a 16-bit value at 276, and ProjectName from the
  /// string handle at 278.
  /// </summary>
  public static unsafe SCCPUUnit ConvertSCObject(
    CPNVSCCPUUnit* pCppSCCPUUnit,
    SCCPUUnit pCsSCCPUUnit)
  {
    if (!(0 != (nint) pCppSCCPUUnit))
      return (SCCPUUnit) null;
    SCCPUUnit scCpuUnit = pCsSCCPUUnit;
    if ((SCCPUUnit) null == pCsSCCPUUnit)
      scCpuUnit = new SCCPUUnit();
    if (null == (object) CWOQnXUnitConverter.ConvertSCObject((CPNVSCUnit*) pCppSCCPUUnit, (SCUnit) scCpuUnit))
      return (SCCPUUnit) null;
    scCpuUnit.PackageType = *(ushort*) ((nint) pCppSCCPUUnit + 276);
    scCpuUnit.ProjectName = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCCPUUnit + 278)));
    return scCpuUnit;
  }

  /// <summary>
  /// Writes the unit fields after the 230-byte common part. Offset 252 is not written.
  /// </summary>
  public static unsafe CPNVSCUnit* ConvertSCObject(
    SCUnit pCsSCUnit,
    CPNVSCUnit* pCppSCUnit)
  {
    CPNVSCUnit* cppScUnit = Module1.bvp(pCsSCUnit, pCppSCUnit);
    if (!(0 != (nint) cppScUnit))
      return (CPNVSCUnit*) 0;
    if (null == CWOQnXUnitConverter.ConvertSCObject((SCObject) pCsSCUnit, (CPNVSCObject*) cppScUnit))
      return (CPNVSCUnit*) 0;
    *(int*) ((nint) cppScUnit + 230) = (int) pCsSCUnit.ObjectIDOfBaseUnit;
    *(ushort*) ((nint) cppScUnit + 234) = pCsSCUnit.SlotNumber;
    *(int*) ((nint) cppScUnit + 236) = (int) pCsSCUnit.CPUNumber;
    *(int*) ((nint) cppScUnit + 240) = (int) pCsSCUnit.IONumber;
    *(int*) ((nint) cppScUnit + 244) = (int) pCsSCUnit.IOOccupation;
    *(int*) ((nint) cppScUnit + 248) = (int) pCsSCUnit.UnitOptionInfo;
    *(int*) ((nint) cppScUnit + 256) = (int) pCsSCUnit.SlotOccupation;
    *(int*) ((nint) cppScUnit + 260) = (int) pCsSCUnit.CpuErrorMode;
    // Booleans become 1 or 0. Own goes to 264, RedundantObjectID to 268 and StandbyUnit to 272, so
    // these writes are not in offset order. RedundantObjectID keeps only its low 32 bits:
    // 0x100000005 is stored as 5 and read back as 5.
    int num1 = !pCsSCUnit.Own ? 0 : 1;
    *(int*) ((nint) cppScUnit + 264) = num1;
    int num2 = !pCsSCUnit.StandbyUnit ? 0 : 1;
    *(int*) ((nint) cppScUnit + 272) = num2;
    *(uint*) ((nint) cppScUnit + 268) = (uint) pCsSCUnit.RedundantObjectID;
    return cppScUnit;
  }

  /// <summary>
  /// Reads the same offsets the writer uses. Own and StandbyUnit are true for any nonzero int, and
  /// RedundantObjectID is widened from 32 bits.
  /// </summary>
  public static unsafe SCUnit ConvertSCObject(
    CPNVSCUnit* pCppSCUnit,
    SCUnit pCsSCUnit)
  {
    if (!(0 != (nint) pCppSCUnit))
      return (SCUnit) null;
    SCUnit scUnit = pCsSCUnit;
    if ((SCUnit) null == pCsSCUnit)
      scUnit = new SCUnit();

    if (null == (object) CWOQnXUnitConverter.ConvertSCObject((CPNVSCObject*) pCppSCUnit, (SCObject) scUnit))
      return (SCUnit) null;

    scUnit.ObjectIDOfBaseUnit = (uint) *(int*) ((nint) pCppSCUnit + 230);
    scUnit.SlotNumber = *(ushort*) ((nint) pCppSCUnit + 234);
    scUnit.CPUNumber = (uint) *(int*) ((nint) pCppSCUnit + 236);
    scUnit.IONumber = (uint) *(int*) ((nint) pCppSCUnit + 240);
    scUnit.IOOccupation = (uint) *(int*) ((nint) pCppSCUnit + 244);
    scUnit.UnitOptionInfo = (uint) *(int*) ((nint) pCppSCUnit + 248);
    scUnit.SlotOccupation = (uint) *(int*) ((nint) pCppSCUnit + 256);
    scUnit.CpuErrorMode = (uint) *(int*) ((nint) pCppSCUnit + 260);
    scUnit.Own = 0 != *(int*) ((nint) pCppSCUnit + 264);
    scUnit.StandbyUnit = 0 != *(int*) ((nint) pCppSCUnit + 272);
    scUnit.RedundantObjectID = (ulong) (uint) *(int*) ((nint) pCppSCUnit + 268);
    return scUnit;
  }

  /// <summary>
  /// This is the base step for every SCObject-derived reader, and all of its fields lie before
  /// offset 230. A new object passes the raw type value from offset 8 straight to its constructor.
  /// A reused object takes that value through ConvertObjectType, which turns unlisted values into
  /// 0. So a native type of 9 gives 9 in the first case and 0 in the second.
  /// </summary>
  public static unsafe SCObject ConvertSCObject(CPNVSCObject* pCppSCObject, SCObject pCsSCObject)
  {
    if (!(0 != (nint) pCppSCObject))
      return (SCObject) null;

    if ((SCObject) null == pCsSCObject)
      pCsSCObject = new SCObject((MSFData.ObjectType) (*(int*) ((nint) pCppSCObject + 8)));
    else
      pCsSCObject.ObjectType = CWOQnXUnitConverter.ConvertObjectType((CPNVSCObject.EOBJECTTYPE) (*(int*) ((nint) pCppSCObject + 8)));
    // ObjectID is at offset 4, and the position and size use the hundredths scaling of
    // ConvertPoint and ConvertSize.
    pCsSCObject.ObjectID = (uint) *(int*) ((nint) pCppSCObject + 4);
    PointF pointF1 = CWOQnXUnitConverter.ConvertPoint((tagPOINT*) ((nint) pCppSCObject + 12));
    pCsSCObject.ObjectPoint = pointF1;
    SizeF sizeF = CWOQnXUnitConverter.ConvertSize((tagSIZE*) ((nint) pCppSCObject + 20));
    pCsSCObject.ObjectSize = sizeF;
    pCsSCObject.DrawOrder = *(int*) ((nint) pCppSCObject + 28);
    // ObjectName is a fixed buffer of 33 two-byte characters running from offset 32 to 98, where
    // Comment1 starts. It is therefore copied with a limit of 33, which yields at most 32
    // characters.
    pCsSCObject.ObjectName = CWOQnXUnitConverter.ConvertTCHARArray((char*) ((nint) pCppSCObject + 32), 33U, pCsSCObject.ObjectName);
    // The three comments and the error message are string handles spaced 4 bytes apart, each read
    // through Module1.cha.
    pCsSCObject.Comment1 = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCObject + 98)));
    pCsSCObject.Comment2 = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCObject + 102)));
    pCsSCObject.Comment3 = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCObject + 106)));
    PointF pointF2 = CWOQnXUnitConverter.ConvertPoint((tagPOINT*) ((nint) pCppSCObject + 110));
    pCsSCObject.LabelOffset = pointF2;
    // The four unit codes are 16-bit values at 118 to 124, widened to int.
    pCsSCObject.UnitSeries = (int) *(ushort*) ((nint) pCppSCObject + 118);
    pCsSCObject.UnitClass = (int) *(ushort*) ((nint) pCppSCObject + 120);
    pCsSCObject.UnitClassDetail = (int) *(ushort*) ((nint) pCppSCObject + 122);
    pCsSCObject.UnitType = (int) *(ushort*) ((nint) pCppSCObject + 124);
    pCsSCObject.ErrMessage = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCObject + 166)));
    pCsSCObject.ErrCode = (uint) *(int*) ((nint) pCppSCObject + 170);
    // The parameter and property arrays embedded at 126 and 146 are converted into the lists the
    // object already holds, and the results are stored back.
    pCsSCObject.ParameterInfoArray = CWOQnXUnitConverter.ConvertSCParameterInfoArray((SCParameterInfoPointerArray*) ((nint) pCppSCObject + 126), pCsSCObject.ParameterInfoArray);
    pCsSCObject.PropertyInfoArray = CWOQnXUnitConverter.ConvertSCPropertyInfoArray((SCPropertyInfoPointerArray*) ((nint) pCppSCObject + 146), pCsSCObject.PropertyInfoArray);
    // ObjectReferenceID is stored in 32 bits on the native side and widened here, so it never
    // exceeds uint.MaxValue.
    pCsSCObject.ObjectReferenceID = (ulong) (uint) *(int*) ((nint) pCppSCObject + 174);
    pCsSCObject.UnitConfigID = CWOQnXUnitConverter.ConvertObjectID((STOBJECTID*) ((nint) pCppSCObject + 178), pCsSCObject.UnitConfigID);
    return pCsSCObject;
  }

  /// <summary>
  /// Shared pattern for the property writers: Module1.bwr resolves the native object from both
  /// arguments. A null managed object then returns null, even though the helper has already run.
  /// Otherwise the property type tag goes to offset 4 before the type's own fields.
  /// CurrentConsumption is cut to 32 bits.
  /// </summary>
  public static unsafe CPNVSCPropertyGeneralInfo* ConvertSCPropertyInfo(
    SCPropertyGeneralInfo pCsSCPropertyGeneralInfo,
    CPNVSCPropertyGeneralInfo* pCppSCPropertyGeneralInfo)
  {
    CPNVSCPropertyGeneralInfo* propertyGeneralInfoPtr = Module1.bwr(pCsSCPropertyGeneralInfo, pCppSCPropertyGeneralInfo);
    if (!(0 != (nint) propertyGeneralInfoPtr))
      return (CPNVSCPropertyGeneralInfo*) 0;
    if ((SCPropertyGeneralInfo) null != pCsSCPropertyGeneralInfo)
      *(int*) ((nint) propertyGeneralInfoPtr + 4) = (int) ((SCPropertyInfo) pCsSCPropertyGeneralInfo).PropertyType;
    else
      return (CPNVSCPropertyGeneralInfo*) 0;
    *(uint*) ((nint) propertyGeneralInfoPtr + 8) = (uint) pCsSCPropertyGeneralInfo.CurrentConsumption;
    return propertyGeneralInfoPtr;
  }

  /// <summary>
  /// Only CurrentConsumption is read. Like every property reader here, it does not read the type
  /// tag at offset 4, so the object keeps its existing PropertyType.
  /// </summary>
  public static unsafe SCPropertyGeneralInfo ConvertSCPropertyInfo(
    CPNVSCPropertyGeneralInfo* pCppSCPropertyGeneralInfo,
    SCPropertyGeneralInfo pCsSCPropertyGeneralInfo)
  {
    if (!(0 != (nint) pCppSCPropertyGeneralInfo))
      return (SCPropertyGeneralInfo) null;
    SCPropertyGeneralInfo propertyGeneralInfo = pCsSCPropertyGeneralInfo;
    if ((SCPropertyGeneralInfo) null == pCsSCPropertyGeneralInfo)
      propertyGeneralInfo = new SCPropertyGeneralInfo();
    propertyGeneralInfo.CurrentConsumption = (ulong) (uint) *(int*) ((nint) pCppSCPropertyGeneralInfo + 8);
    return propertyGeneralInfo;
  }

  /// <summary>
  /// Reads the profile fields at offsets 8 to 104. Strings are 4-byte handles passed to
  /// Module1.cha, and enums are plain casts with no range check. Offsets 84 to 95, between
  /// CommIFTypeID and NumOfIOBuiltinFunction, are not read.
  /// </summary>
  public static unsafe SCPropertyProfile ConvertSCPropertyInfo(
    CPNVSCPropertyProfile* pCppSCPropertyProfile,
    SCPropertyProfile pCsSCPropertyProfile)
  {
    if (!(0 != (nint) pCppSCPropertyProfile))
      return (SCPropertyProfile) null;
    SCPropertyProfile scPropertyProfile = pCsSCPropertyProfile;
    if ((SCPropertyProfile) null == pCsSCPropertyProfile)
      scPropertyProfile = new SCPropertyProfile();
    scPropertyProfile.ProfileCondition = (MSFData.ProfileCondition) (*(int*) ((nint) pCppSCPropertyProfile + 8));
    scPropertyProfile.FormName = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCPropertyProfile + 12)));
    scPropertyProfile.LanguageInfo = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCPropertyProfile + 16)));
    scPropertyProfile.VendorCodeType = (ulong) (uint) *(int*) ((nint) pCppSCPropertyProfile + 20);
    scPropertyProfile.VendorCode = (ulong) (uint) *(int*) ((nint) pCppSCPropertyProfile + 24);
    scPropertyProfile.UnitConfigurationID = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCPropertyProfile + 28)));
    scPropertyProfile.UnitConfigurationComment = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCPropertyProfile + 32)));
    scPropertyProfile.UnitVersion = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCPropertyProfile + 36)));
    scPropertyProfile.UnitVersionValue = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCPropertyProfile + 40)));
    scPropertyProfile.UnitVersionPolicyType = (MSFData.UnitVersionPolicyType) (*(int*) ((nint) pCppSCPropertyProfile + 44));
    scPropertyProfile.UnitVersionDisplayFlag = (MSFData.UnitVersionDisplayFlag) (*(int*) ((nint) pCppSCPropertyProfile + 48));
    scPropertyProfile.FileVersion = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCPropertyProfile + 52)));
    scPropertyProfile.StationEigenmode = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCPropertyProfile + 56)));
    scPropertyProfile.StationEigenmodeDisp = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCPropertyProfile + 60)));
    scPropertyProfile.CurrentConsumption = (uint) *(int*) ((nint) pCppSCPropertyProfile + 64);
    scPropertyProfile.NumOfIO = (uint) *(int*) ((nint) pCppSCPropertyProfile + 68);
    scPropertyProfile.DeviceCategoryID = (uint) *(int*) ((nint) pCppSCPropertyProfile + 72);
    scPropertyProfile.CategoryName = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCPropertyProfile + 76)));
    scPropertyProfile.CommIFTypeID = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCPropertyProfile + 80)));

    scPropertyProfile.NumOfIOBuiltinFunction = (uint) *(int*) ((nint) pCppSCPropertyProfile + 96);
    scPropertyProfile.NumOfIOBuiltinFunctionName = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCPropertyProfile + 100)));
    scPropertyProfile.NumOfMotion = (uint) *(int*) ((nint) pCppSCPropertyProfile + 104);
    return scPropertyProfile;
  }

  /// <summary>
  /// Module1.bwo resolves the native object. Mount is stored as 1 or 0 at offset 8, and
  /// DisplayUnitType as an int at 12.
  /// </summary>
  public static unsafe CPNVSCPropertyDisplayUnit* ConvertSCPropertyInfo(
    SCPropertyDisplayUnit pCsSCPropertyDisplayUnit,
    CPNVSCPropertyDisplayUnit* pCppSCPropertyDisplayUnit)
  {
    CPNVSCPropertyDisplayUnit* propertyDisplayUnitPtr = Module1.bwo(pCsSCPropertyDisplayUnit, pCppSCPropertyDisplayUnit);
    if (!(0 != (nint) propertyDisplayUnitPtr))
      return (CPNVSCPropertyDisplayUnit*) 0;
    if ((SCPropertyDisplayUnit) null != pCsSCPropertyDisplayUnit)
      *(int*) ((nint) propertyDisplayUnitPtr + 4) = (int) ((SCPropertyInfo) pCsSCPropertyDisplayUnit).PropertyType;
    else
      return (CPNVSCPropertyDisplayUnit*) 0;
    int num = !pCsSCPropertyDisplayUnit.Mount ? 0 : 1;
    *(int*) ((nint) propertyDisplayUnitPtr + 8) = num;
    *(int*) ((nint) propertyDisplayUnitPtr + 12) = (int) pCsSCPropertyDisplayUnit.DisplayUnitType;
    return propertyDisplayUnitPtr;
  }

  /// <summary>
  /// Mount is true for any nonzero int at offset 8. DisplayUnitType is cast with no range check.
  /// </summary>
  public static unsafe SCPropertyDisplayUnit ConvertSCPropertyInfo(
    CPNVSCPropertyDisplayUnit* pCppSCPropertyDisplayUnit,
    SCPropertyDisplayUnit pCsSCPropertyDisplayUnit)
  {
    if (!(0 != (nint) pCppSCPropertyDisplayUnit))
      return (SCPropertyDisplayUnit) null;
    SCPropertyDisplayUnit scPropertyDisplayUnit = pCsSCPropertyDisplayUnit;
    if ((SCPropertyDisplayUnit) null == pCsSCPropertyDisplayUnit)
      scPropertyDisplayUnit = new SCPropertyDisplayUnit();
    scPropertyDisplayUnit.Mount = 0 != *(int*) ((nint) pCppSCPropertyDisplayUnit + 8);
    scPropertyDisplayUnit.DisplayUnitType = (MSFData.DisplayUnitType) (*(int*) ((nint) pCppSCPropertyDisplayUnit + 12));
    return scPropertyDisplayUnit;
  }

  /// <summary>
  /// After the type tag, the connection point names go into the CStringArray at offset 8, and the
  /// two connection type lists go to the arrays at 28 and 48 through Module1.bwn. None of those
  /// three results changes the returned pointer.
  /// </summary>
  public static unsafe CPNVSCPropertyConnectionPoint* ConvertSCPropertyInfo(
    SCPropertyConnectionPoint pCsSCPropertyConnectionPoint,
    CPNVSCPropertyConnectionPoint* pCppSCPropertyConnectionPoint)
  {
    CPNVSCPropertyConnectionPoint* connectionPointPtr = Module1.bwm(pCsSCPropertyConnectionPoint, pCppSCPropertyConnectionPoint);
    if (!(0 != (nint) connectionPointPtr))
      return (CPNVSCPropertyConnectionPoint*) 0;
    if ((SCPropertyConnectionPoint) null != pCsSCPropertyConnectionPoint)
      *(int*) ((nint) connectionPointPtr + 4) = (int) ((SCPropertyInfo) pCsSCPropertyConnectionPoint).PropertyType;
    else
      return (CPNVSCPropertyConnectionPoint*) 0;
    CWOQnXUnitConverter.ConvertStringArray(pCsSCPropertyConnectionPoint.ConnectionPointArray, (CStringArray*) ((nint) connectionPointPtr + 8));
    Module1.bwn(pCsSCPropertyConnectionPoint.ConnectionTypeArray, (ConnectPointTypeArray*) ((nint) connectionPointPtr + 28));
    Module1.bwn(pCsSCPropertyConnectionPoint.ConnectionType2ndArray, (ConnectPointTypeArray*) ((nint) connectionPointPtr + 48));
    return connectionPointPtr;
  }

  /// <summary>
  /// Fills the three existing lists in place: the names through the CStringArray reader, and both
  /// type lists through Module1.bwl.
  /// </summary>
  public static unsafe SCPropertyConnectionPoint ConvertSCPropertyInfo(
    CPNVSCPropertyConnectionPoint* pCppSCPropertyConnectionPoint,
    SCPropertyConnectionPoint pCsSCPropertyConnectionPoint)
  {
    if (!(0 != (nint) pCppSCPropertyConnectionPoint))
      return (SCPropertyConnectionPoint) null;
    SCPropertyConnectionPoint connectionPoint = pCsSCPropertyConnectionPoint;
    if ((SCPropertyConnectionPoint) null == pCsSCPropertyConnectionPoint)
      connectionPoint = new SCPropertyConnectionPoint();
    CWOQnXUnitConverter.ConvertStringArray((CStringArray*) ((nint) pCppSCPropertyConnectionPoint + 8), connectionPoint.ConnectionPointArray);
    Module1.bwl((ConnectPointTypeArray*) ((nint) pCppSCPropertyConnectionPoint + 28), connectionPoint.ConnectionTypeArray);
    Module1.bwl((ConnectPointTypeArray*) ((nint) pCppSCPropertyConnectionPoint + 48), connectionPoint.ConnectionType2ndArray);
    return connectionPoint;
  }

  /// <summary>
  /// Besides the type tag, only two ints are written: IFListPoint at 8 and CHListPoint at 12.
  /// </summary>
  public static unsafe CPNVSCPropertyConnectInfo* ConvertSCPropertyInfo(
    SCPropertyConnectInfo pCsSCPropertyConnectInfo,
    CPNVSCPropertyConnectInfo* pCppSCPropertyConnectInfo)
  {
    CPNVSCPropertyConnectInfo* propertyConnectInfoPtr = Module1.bwk(pCsSCPropertyConnectInfo, pCppSCPropertyConnectInfo);
    if (!(0 != (nint) propertyConnectInfoPtr))
      return (CPNVSCPropertyConnectInfo*) 0;
    if ((SCPropertyConnectInfo) null != pCsSCPropertyConnectInfo)
      *(int*) ((nint) propertyConnectInfoPtr + 4) = (int) ((SCPropertyInfo) pCsSCPropertyConnectInfo).PropertyType;
    else
      return (CPNVSCPropertyConnectInfo*) 0;
    *(int*) ((nint) propertyConnectInfoPtr + 8) = pCsSCPropertyConnectInfo.IFListPoint;
    *(int*) ((nint) propertyConnectInfoPtr + 12) = pCsSCPropertyConnectInfo.CHListPoint;
    return propertyConnectInfoPtr;
  }

  public static unsafe SCPropertyConnectInfo ConvertSCPropertyInfo(
    CPNVSCPropertyConnectInfo* pCppSCPropertyConnectInfo,
    SCPropertyConnectInfo pCsSCPropertyConnectInfo)
  {
    if (!(0 != (nint) pCppSCPropertyConnectInfo))
      return (SCPropertyConnectInfo) null;
    SCPropertyConnectInfo scPropertyConnectInfo = pCsSCPropertyConnectInfo;
    if ((SCPropertyConnectInfo) null == pCsSCPropertyConnectInfo)
      scPropertyConnectInfo = new SCPropertyConnectInfo();
    scPropertyConnectInfo.IFListPoint = *(int*) ((nint) pCppSCPropertyConnectInfo + 8);
    scPropertyConnectInfo.CHListPoint = *(int*) ((nint) pCppSCPropertyConnectInfo + 12);
    return scPropertyConnectInfo;
  }

  /// <summary>
  /// UseFunc is the only field, stored as a 32-bit value at offset 8.
  /// </summary>
  public static unsafe CPNVSCPropertyUseFunction* ConvertSCPropertyInfo(
    SCPropertyUseFunction pCsSCPropertyUseFunction,
    CPNVSCPropertyUseFunction* pCppSCPropertyUseFunction)
  {
    CPNVSCPropertyUseFunction* propertyUseFunctionPtr = Module1.bwj(pCsSCPropertyUseFunction, pCppSCPropertyUseFunction);
    if (!(0 != (nint) propertyUseFunctionPtr))
      return (CPNVSCPropertyUseFunction*) 0;
    if ((SCPropertyUseFunction) null != pCsSCPropertyUseFunction)
      *(int*) ((nint) propertyUseFunctionPtr + 4) = (int) ((SCPropertyInfo) pCsSCPropertyUseFunction).PropertyType;
    else
      return (CPNVSCPropertyUseFunction*) 0;
    *(int*) ((nint) propertyUseFunctionPtr + 8) = (int) pCsSCPropertyUseFunction.UseFunc;
    return propertyUseFunctionPtr;
  }

  public static unsafe SCPropertyUseFunction ConvertSCPropertyInfo(
    CPNVSCPropertyUseFunction* pCppSCPropertyUseFunction,
    SCPropertyUseFunction pCsSCPropertyUseFunction)
  {
    if (!(0 != (nint) pCppSCPropertyUseFunction))
      return (SCPropertyUseFunction) null;
    SCPropertyUseFunction propertyUseFunction = pCsSCPropertyUseFunction;
    if ((SCPropertyUseFunction) null == pCsSCPropertyUseFunction)
      propertyUseFunction = new SCPropertyUseFunction();
    propertyUseFunction.UseFunc = (uint) *(int*) ((nint) pCppSCPropertyUseFunction + 8);
    return propertyUseFunction;
  }

  /// <summary>
  /// The offsets show a packed layout: a 16-bit style at 16 is followed directly by a 4-byte float
  /// size at 18 and a COLORREF at 22. FontAttribute is true for any nonzero int at 8.
  /// </summary>
  public static unsafe SCPropertyFont ConvertSCPropertyInfo(
    CPNVSCPropertyFont* pCppSCPropertyFont,
    SCPropertyFont pCsSCPropertyFont)
  {
    if (!(0 != (nint) pCppSCPropertyFont))
      return (SCPropertyFont) null;
    SCPropertyFont scPropertyFont = pCsSCPropertyFont;
    if ((SCPropertyFont) null == pCsSCPropertyFont)
      scPropertyFont = new SCPropertyFont();
    scPropertyFont.FontAttribute = 0 != *(int*) ((nint) pCppSCPropertyFont + 8);
    scPropertyFont.FontTypeName = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCPropertyFont + 12)));
    scPropertyFont.FontStyle = *(ushort*) ((nint) pCppSCPropertyFont + 16);
    scPropertyFont.FontSize = *(float*) ((nint) pCppSCPropertyFont + 18);
    Color color = CWOQnXUnitConverter.ConvertColor(*(uint*) ((nint) pCppSCPropertyFont + 22));
    scPropertyFont.FontColor = color;
    scPropertyFont.Position = *(int*) ((nint) pCppSCPropertyFont + 26);
    return scPropertyFont;
  }

  /// <summary>
  /// FillColor is packed as a COLORREF, which has no alpha, so a semi-transparent color is read
  /// back by the reader below as opaque.
  /// </summary>
  public static unsafe CPNVSCPropertyColor* ConvertSCPropertyInfo(
    SCPropertyColor pCsSCPropertyColor,
    CPNVSCPropertyColor* pCppSCPropertyColor)
  {
    CPNVSCPropertyColor* propertyColorPtr = Module1.bwh(pCsSCPropertyColor, pCppSCPropertyColor);
    if (!(0 != (nint) propertyColorPtr))
      return (CPNVSCPropertyColor*) 0;
    if ((SCPropertyColor) null != pCsSCPropertyColor)
      *(int*) ((nint) propertyColorPtr + 4) = (int) ((SCPropertyInfo) pCsSCPropertyColor).PropertyType;
    else
      return (CPNVSCPropertyColor*) 0;
    Color csPropertyColor = pCsSCPropertyColor.FillColor;
    *(int*) ((nint) propertyColorPtr + 8) = (int) CWOQnXUnitConverter.ConvertColor(csPropertyColor);
    return propertyColorPtr;
  }

  public static unsafe SCPropertyColor ConvertSCPropertyInfo(
    CPNVSCPropertyColor* pCppSCPropertyColor,
    SCPropertyColor pCsSCPropertyColor)
  {
    if (!(0 != (nint) pCppSCPropertyColor))
      return (SCPropertyColor) null;
    SCPropertyColor scPropertyColor = pCsSCPropertyColor;
    if ((SCPropertyColor) null == pCsSCPropertyColor)
      scPropertyColor = new SCPropertyColor();
    Color color = CWOQnXUnitConverter.ConvertColor(*(uint*) ((nint) pCppSCPropertyColor + 8));
    scPropertyColor.FillColor = color;
    return scPropertyColor;
  }

  /// <summary>
  /// Line color is written as a COLORREF at 8, the style constant at 12, and the width as a float
  /// at 16.
  /// </summary>
  public static unsafe CPNVSCPropertyLine* ConvertSCPropertyInfo(
    SCPropertyLine pCsSCPropertyLine,
    CPNVSCPropertyLine* pCppSCPropertyLine)
  {
    CPNVSCPropertyLine* propertyLinePtr = Module1.bwg(pCsSCPropertyLine, pCppSCPropertyLine);
    if (!(0 != (nint) propertyLinePtr))
      return (CPNVSCPropertyLine*) 0;
    if ((SCPropertyLine) null != pCsSCPropertyLine)
      *(int*) ((nint) propertyLinePtr + 4) = (int) ((SCPropertyInfo) pCsSCPropertyLine).PropertyType;
    else
      return (CPNVSCPropertyLine*) 0;
    Color csPropertyColor = pCsSCPropertyLine.LineColor;
    *(int*) ((nint) propertyLinePtr + 8) = (int) CWOQnXUnitConverter.ConvertColor(csPropertyColor);
    // Solid, Dash, Dot, DashDot and DashDotDot map to the matching PNV_PROPERTY_LINESTYLE
    // constants, with Dot mapping to ROUNDDOT. Any other DashStyle, such as Custom, is written as
    // SOLID.
    switch (pCsSCPropertyLine.LineStyle)
    {
      case DashStyle.Solid:
        *(int*) ((nint) propertyLinePtr + 12) = (int) MSFData.SCPropertyLine.PNV_PROPERTY_LINESTYLE_SOLID;
        break;
      case DashStyle.Dash:
        *(int*) ((nint) propertyLinePtr + 12) = (int) MSFData.SCPropertyLine.PNV_PROPERTY_LINESTYLE_DASH;
        break;
      case DashStyle.Dot:
        *(int*) ((nint) propertyLinePtr + 12) = (int) MSFData.SCPropertyLine.PNV_PROPERTY_LINESTYLE_ROUNDDOT;
        break;
      case DashStyle.DashDot:
        *(int*) ((nint) propertyLinePtr + 12) = (int) MSFData.SCPropertyLine.PNV_PROPERTY_LINESTYLE_DASHDOT;
        break;
      case DashStyle.DashDotDot:
        *(int*) ((nint) propertyLinePtr + 12) = (int) MSFData.SCPropertyLine.PNV_PROPERTY_LINESTYLE_DASHDOTDOT;
        break;
      default:
        *(int*) ((nint) propertyLinePtr + 12) = (int) MSFData.SCPropertyLine.PNV_PROPERTY_LINESTYLE_SOLID;
        break;
    }
    *(float*) ((nint) propertyLinePtr + 16) = pCsSCPropertyLine.LineSize;
    return propertyLinePtr;
  }

  public static unsafe SCPropertyLine ConvertSCPropertyInfo(
    CPNVSCPropertyLine* pCppSCPropertyLine,
    SCPropertyLine pCsSCPropertyLine)
  {
    if (!(0 != (nint) pCppSCPropertyLine))
      return (SCPropertyLine) null;
    SCPropertyLine scPropertyLine = pCsSCPropertyLine;
    if ((SCPropertyLine) null == pCsSCPropertyLine)
      scPropertyLine = new SCPropertyLine();
    Color color = CWOQnXUnitConverter.ConvertColor(*(uint*) ((nint) pCppSCPropertyLine + 8));
    scPropertyLine.LineColor = color;
    // Native style 1 is read as Dot and 2 as Dash, which is the reverse of ConvertPenStyle's
    // table. Values outside 0 to 4 read as Solid.
    switch (*(int*) ((nint) pCppSCPropertyLine + 12))
    {
      case 0:
        scPropertyLine.LineStyle = DashStyle.Solid;
        break;
      case 1:
        scPropertyLine.LineStyle = DashStyle.Dot;
        break;
      case 2:
        scPropertyLine.LineStyle = DashStyle.Dash;
        break;
      case 3:
        scPropertyLine.LineStyle = DashStyle.DashDot;
        break;
      case 4:
        scPropertyLine.LineStyle = DashStyle.DashDotDot;
        break;
      default:
        scPropertyLine.LineStyle = DashStyle.Solid;
        break;
    }
    scPropertyLine.LineSize = *(float*) ((nint) pCppSCPropertyLine + 16);
    return scPropertyLine;
  }

  /// <summary>
  /// Reads two path strings at 8 and 16 and an import flag at 12 that is true for any nonzero
  /// value.
  /// </summary>
  public static unsafe SCPropertyLinkFileInfo ConvertSCPropertyInfo(
    CPNVSCPropertyLinkFileInfo* pCppSCPropertyLinkFileInfo,
    SCPropertyLinkFileInfo pCsSCPropertyLinkFileInfo)
  {
    if (!(0 != (nint) pCppSCPropertyLinkFileInfo))
      return (SCPropertyLinkFileInfo) null;
    SCPropertyLinkFileInfo propertyLinkFileInfo = pCsSCPropertyLinkFileInfo;
    if ((SCPropertyLinkFileInfo) null == pCsSCPropertyLinkFileInfo)
      propertyLinkFileInfo = new SCPropertyLinkFileInfo();
    propertyLinkFileInfo.LinkFilePath = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCPropertyLinkFileInfo + 8)));
    propertyLinkFileInfo.ImportFlg = 0 != *(int*) ((nint) pCppSCPropertyLinkFileInfo + 12);
    propertyLinkFileInfo.WsLinkFilePath = new string(Module1.cha((ATL.WideString*) ((nint) pCppSCPropertyLinkFileInfo + 16)));
    return propertyLinkFileInfo;
  }

  /// <summary>
  /// This is the base writer for a plain SCPropertyInfo. It writes only the type tag at offset 4
  /// into the caller's structure and allocates nothing. A null on either side returns null.
  /// </summary>
  public static unsafe CPNVSCPropertyInfo* ConvertSCPropertyInfo(
    SCPropertyInfo pCsSCPropertyInfo,
    CPNVSCPropertyInfo* pCppSCPropertyInfo)
  {
    if ((SCPropertyInfo) null == pCsSCPropertyInfo || !(0 != (nint) pCppSCPropertyInfo))
      return (CPNVSCPropertyInfo*) 0;
    *(int*) ((nint) pCppSCPropertyInfo + 4) = (int) pCsSCPropertyInfo.PropertyType;
    return pCppSCPropertyInfo;
  }

  /// <summary>
  /// Copies nothing. It returns the given object when both arguments are non-null, and null
  /// otherwise.
  /// </summary>
  public static unsafe SCPropertyInfo ConvertSCPropertyInfo(
    CPNVSCPropertyInfo* pCppSCPropertyInfo,
    SCPropertyInfo pCsSCPropertyInfo)
  {
    return !(0 != (nint) pCppSCPropertyInfo) || (SCPropertyInfo) null == pCsSCPropertyInfo ? (SCPropertyInfo) null : pCsSCPropertyInfo;
  }

  /// <summary>
  /// The parameter writers follow the property pattern but put SCParameterInfo.Parameter at offset
  /// 4. The IP address goes into the ByteArray slot at 24 through Module1.bwu; the reader calls the
  /// same name with the arguments swapped.
  /// </summary>
  public static unsafe CPNVSCParameterIF* ConvertSCParameterInfo(
    SCParameterIF pCsSCParameterIF,
    CPNVSCParameterIF* pCppSCParameterIF)
  {
    CPNVSCParameterIF* cppScParameterIf = Module1.bxc(pCsSCParameterIF, pCppSCParameterIF);
    if (!(0 != (nint) cppScParameterIf))
      return (CPNVSCParameterIF*) 0;
    if ((SCParameterIF) null != pCsSCParameterIF)
      *(int*) ((nint) cppScParameterIf + 4) = (int) ((SCParameterInfo) pCsSCParameterIF).Parameter;
    else
      return (CPNVSCParameterIF*) 0;
    *(int*) ((nint) cppScParameterIf + 8) = pCsSCParameterIF.ParameterNwType;
    *(int*) ((nint) cppScParameterIf + 12) = pCsSCParameterIF.ParameterCableType;
    *(int*) ((nint) cppScParameterIf + 16) = (int) pCsSCParameterIF.GroupNo;
    *(int*) ((nint) cppScParameterIf + 20) = (int) pCsSCParameterIF.StationNo;
    Module1.bwu(pCsSCParameterIF.IPAddress, (ByteArray*) ((nint) cppScParameterIf + 24));
    *(int*) ((nint) cppScParameterIf + 44) = (int) pCsSCParameterIF.ConnectionObjectID;
    *(int*) ((nint) cppScParameterIf + 48) = (int) pCsSCParameterIF.ConnectPointPos;
    return cppScParameterIf;
  }

  /// <summary>
  /// Reads offsets 8 to 48 but not the Parameter tag at 4. The record ends at 52, which is the
  /// stride ConvertSCParameterIFArray uses.
  /// </summary>
  public static unsafe SCParameterIF ConvertSCParameterInfo(
    CPNVSCParameterIF* pCppSCParameterIF,
    SCParameterIF pCsSCParameterIF)
  {
    if (!(0 != (nint) pCppSCParameterIF))
      return (SCParameterIF) null;
    SCParameterIF scParameterIf = pCsSCParameterIF;
    if ((SCParameterIF) null == pCsSCParameterIF)
      scParameterIf = new SCParameterIF();
    scParameterIf.ParameterNwType = *(int*) ((nint) pCppSCParameterIF + 8);
    scParameterIf.ParameterCableType = *(int*) ((nint) pCppSCParameterIF + 12);
    scParameterIf.GroupNo = (uint) *(int*) ((nint) pCppSCParameterIF + 16);
    scParameterIf.StationNo = (uint) *(int*) ((nint) pCppSCParameterIF + 20);
    Module1.bwu((ByteArray*) ((nint) pCppSCParameterIF + 24), scParameterIf.IPAddress);
    scParameterIf.ConnectionObjectID = (uint) *(int*) ((nint) pCppSCParameterIF + 44);
    scParameterIf.ConnectPointPos = (uint) *(int*) ((nint) pCppSCParameterIF + 48);
    return scParameterIf;
  }

  /// <summary>
  /// ComPortNo is an int at 8, and ComTransNo is 16 bits at 12. The IF list is embedded directly
  /// after it at 14 and written through ConvertSCParameterIFArray, whose result does not change the
  /// returned pointer.
  /// </summary>
  public static unsafe CPNVSCParameterPersonalComputer* ConvertSCParameterInfo(
    SCParameterPersonalComputer pCsSCParameterPersonalComputer,
    CPNVSCParameterPersonalComputer* pCppSCParameterPersonalComputer)
  {
    CPNVSCParameterPersonalComputer* cppScParameterPersonalComputer = Module1.bxb(pCsSCParameterPersonalComputer, pCppSCParameterPersonalComputer);
    if (!(0 != (nint) cppScParameterPersonalComputer))
      return (CPNVSCParameterPersonalComputer*) 0;
    if ((SCParameterPersonalComputer) null != pCsSCParameterPersonalComputer)
      *(int*) ((nint) cppScParameterPersonalComputer + 4) = (int) ((SCParameterInfo) pCsSCParameterPersonalComputer).Parameter;
    else
      return (CPNVSCParameterPersonalComputer*) 0;
    *(int*) ((nint) cppScParameterPersonalComputer + 8) = (int) pCsSCParameterPersonalComputer.ComPortNo;
    *(ushort*) ((nint) cppScParameterPersonalComputer + 12) = pCsSCParameterPersonalComputer.ComTransNo;
    CWOQnXUnitConverter.ConvertSCParameterIFArray(pCsSCParameterPersonalComputer.ParameterIFArray, (SCParameterIFArray*) ((nint) cppScParameterPersonalComputer + 14));
    return cppScParameterPersonalComputer;
  }

  /// <summary>
  /// Reads the port values and then fills the existing ParameterIFArray list in place from the
  /// array embedded at 14.
  /// </summary>
  public static unsafe SCParameterPersonalComputer ConvertSCParameterInfo(
    CPNVSCParameterPersonalComputer* pCppSCParameterPersonalComputer,
    SCParameterPersonalComputer pCsSCParameterPersonalComputer)
  {
    if (!(0 != (nint) pCppSCParameterPersonalComputer))
      return (SCParameterPersonalComputer) null;
    SCParameterPersonalComputer personalComputer = pCsSCParameterPersonalComputer;
    if ((SCParameterPersonalComputer) null == pCsSCParameterPersonalComputer)
      personalComputer = new SCParameterPersonalComputer();
    personalComputer.ComPortNo = (uint) *(int*) ((nint) pCppSCParameterPersonalComputer + 8);
    personalComputer.ComTransNo = *(ushort*) ((nint) pCppSCParameterPersonalComputer + 12);
    CWOQnXUnitConverter.ConvertSCParameterIFArray((SCParameterIFArray*) ((nint) pCppSCParameterPersonalComputer + 14), personalComputer.ParameterIFArray);
    return personalComputer;
  }

  /// <summary>
  /// Writes four 32-bit fields at 8 to 20 after the tag; ParameterRoutingType is stored as its
  /// integer value.
  /// </summary>
  public static unsafe CPNVSCParameterRouting* ConvertSCParameterInfo(
    SCParameterRouting pCsSCParameterRouting,
    CPNVSCParameterRouting* pCppSCParameterRouting)
  {
    CPNVSCParameterRouting* cppScParameterRouting = Module1.bwz(pCsSCParameterRouting, pCppSCParameterRouting);
    if (!(0 != (nint) cppScParameterRouting))
      return (CPNVSCParameterRouting*) 0;
    if ((SCParameterRouting) null != pCsSCParameterRouting)
      *(int*) ((nint) cppScParameterRouting + 4) = (int) ((SCParameterInfo) pCsSCParameterRouting).Parameter;
    else
      return (CPNVSCParameterRouting*) 0;
    *(int*) ((nint) cppScParameterRouting + 8) = (int) pCsSCParameterRouting.TransferNwNo;
    *(int*) ((nint) cppScParameterRouting + 12) = (int) pCsSCParameterRouting.BroadcastNwNo;
    *(int*) ((nint) cppScParameterRouting + 16) = (int) pCsSCParameterRouting.BroadcastStationNo;
    *(int*) ((nint) cppScParameterRouting + 20) = (int) pCsSCParameterRouting.ParameterRoutingType;
    return cppScParameterRouting;
  }

  /// <summary>
  /// Reads the same four fields. ParameterRoutingType is cast with no range check.
  /// </summary>
  public static unsafe SCParameterRouting ConvertSCParameterInfo(
    CPNVSCParameterRouting* pCppSCParameterRouting,
    SCParameterRouting pCsSCParameterRouting)
  {
    if (!(0 != (nint) pCppSCParameterRouting))
      return (SCParameterRouting) null;
    SCParameterRouting scParameterRouting = pCsSCParameterRouting;
    if ((SCParameterRouting) null == pCsSCParameterRouting)
      scParameterRouting = new SCParameterRouting();
    scParameterRouting.TransferNwNo = (uint) *(int*) ((nint) pCppSCParameterRouting + 8);
    scParameterRouting.BroadcastNwNo = (uint) *(int*) ((nint) pCppSCParameterRouting + 12);
    scParameterRouting.BroadcastStationNo = (uint) *(int*) ((nint) pCppSCParameterRouting + 16);
    scParameterRouting.ParameterRoutingType = (MSFData.ParameterRoutingType) (*(int*) ((nint) pCppSCParameterRouting + 20));
    return scParameterRouting;
  }

  /// <summary>
  /// Writes the unit parameter block. The offsets show a packed layout: a 16-bit StartIO at 12 is
  /// followed directly by a 32-bit IOPoint at 14. The writes are not in offset order (182 before
  /// 74), but every target is a distinct slot.
  /// </summary>
  public static unsafe CPNVSCParameterUnit* ConvertSCParameterInfo(
    SCParameterUnit pCsSCParameterUnit,
    CPNVSCParameterUnit* pCppSCParameterUnit)
  {
    CPNVSCParameterUnit* cppScParameterUnit = Module1.bwy(pCsSCParameterUnit, pCppSCParameterUnit);
    if (!(0 != (nint) cppScParameterUnit))
      return (CPNVSCParameterUnit*) 0;
    if ((SCParameterUnit) null != pCsSCParameterUnit)
      *(int*) ((nint) cppScParameterUnit + 4) = (int) ((SCParameterInfo) pCsSCParameterUnit).Parameter;
    else
      return (CPNVSCParameterUnit*) 0;
    *(int*) ((nint) cppScParameterUnit + 8) = (int) pCsSCParameterUnit.UnitType;
    *(ushort*) ((nint) cppScParameterUnit + 12) = pCsSCParameterUnit.StartIO;
    *(int*) ((nint) cppScParameterUnit + 14) = pCsSCParameterUnit.IOPoint;
    *(int*) ((nint) cppScParameterUnit + 18) = pCsSCParameterUnit.IOPointEmptySlotSide;
    *(int*) ((nint) cppScParameterUnit + 22) = (int) pCsSCParameterUnit.ManagementCPUNo;
    *(int*) ((nint) cppScParameterUnit + 26) = pCsSCParameterUnit.EmptySlotIOPoint;
    *(int*) ((nint) cppScParameterUnit + 30) = pCsSCParameterUnit.UnitNWType;
    *(int*) ((nint) cppScParameterUnit + 42) = (int) pCsSCParameterUnit.GroupNo;
    *(int*) ((nint) cppScParameterUnit + 46) = (int) pCsSCParameterUnit.StationNo;
    Module1.bwu(pCsSCParameterUnit.IPAddress, (ByteArray*) ((nint) cppScParameterUnit + 50));
    *(int*) ((nint) cppScParameterUnit + 70) = pCsSCParameterUnit.WaitUnitType;
    int num1 = !pCsSCParameterUnit.Reserve ? 0 : 1;
    *(int*) ((nint) cppScParameterUnit + 182) = num1;
    // ReservationSetting goes to 74 as 1 or 0. ModeSettings, UnitSetStationNumber, OccupiedStation
    // and ExtentCycle are cut to 16 bits before widening, so 0x12345 is stored as 0x2345, while
    // the reader returns the whole 32-bit slot.
    int num2 = !pCsSCParameterUnit.ReservationSetting ? 0 : 1;
    *(int*) ((nint) cppScParameterUnit + 74) = num2;
    *(int*) ((nint) cppScParameterUnit + 82) = (int) (ushort) pCsSCParameterUnit.ModeSettings;
    *(int*) ((nint) cppScParameterUnit + 78) = (int) (ushort) pCsSCParameterUnit.UnitSetStationNumber;
    *(int*) ((nint) cppScParameterUnit + 86) = (int) (ushort) pCsSCParameterUnit.OccupiedStation;
    *(int*) ((nint) cppScParameterUnit + 90) = (int) (ushort) pCsSCParameterUnit.ExtentCycle;
    *(int*) ((nint) cppScParameterUnit + 94) = (int) pCsSCParameterUnit.CCLinkType;
    *(int*) ((nint) cppScParameterUnit + 98) = (int) pCsSCParameterUnit.SelectParameter;
    *(int*) ((nint) cppScParameterUnit + 114) = (int) pCsSCParameterUnit.RelatioinObjectID;
    // Each relation config ID is written in place into an STOBJECTID embedded at 118, and the
    // second at 190. ConvertObjectID returns that same address, or null when the managed ID is
    // null, and both values are passed to Module1.aow.
    STOBJECTID* cppObjectId1 = (STOBJECTID*) ((nint) cppScParameterUnit + 118);
    STOBJECTID* convertedObjectId1 = CWOQnXUnitConverter.ConvertObjectID(pCsSCParameterUnit.RelationUnitConfigID, cppObjectId1);
    Module1.aow(cppObjectId1, (stObjID*) convertedObjectId1);
    *(int*) ((nint) cppScParameterUnit + 174) = pCsSCParameterUnit.UnitNWTypeRedundant;
    *(int*) ((nint) cppScParameterUnit + 178) = (int) pCsSCParameterUnit.StationNoRedundant;
    *(int*) ((nint) cppScParameterUnit + 186) = (int) pCsSCParameterUnit.RelatioinObjectID2;
    STOBJECTID* cppObjectId2 = (STOBJECTID*) ((nint) cppScParameterUnit + 190);
    STOBJECTID* convertedObjectId2 = CWOQnXUnitConverter.ConvertObjectID(pCsSCParameterUnit.RelationUnitConfigID2, cppObjectId2);
    Module1.aow(cppObjectId2, (stObjID*) convertedObjectId2);
    // The subnet mask and the gateway use 20-byte ByteArray slots at 238 and 258, the same span as
    // the IP address slot from 50 to 70.
    Module1.bwu(pCsSCParameterUnit.SubnetMask, (ByteArray*) ((nint) cppScParameterUnit + 238));
    Module1.bwu(pCsSCParameterUnit.DefaultGateway, (ByteArray*) ((nint) cppScParameterUnit + 258));
    *(int*) ((nint) cppScParameterUnit + 102) = (int) pCsSCParameterUnit.ELinkDirectDevice;
    *(int*) ((nint) cppScParameterUnit + 106) = (int) pCsSCParameterUnit.EDeviceLabelCollection;
    *(int*) ((nint) cppScParameterUnit + 110) = (int) pCsSCParameterUnit.EDeviceLabelOperation;
    *(int*) ((nint) cppScParameterUnit + 34) = pCsSCParameterUnit.UnitNWType2nd;
    *(int*) ((nint) cppScParameterUnit + 278) = (int) pCsSCParameterUnit.NumOfMotion;
    *(int*) ((nint) cppScParameterUnit + 282) = (int) pCsSCParameterUnit.NumOfPort;
    return cppScParameterUnit;
  }

  /// <summary>
  /// Reads back every slot the writer fills. The boolean flags are true for any nonzero value, and
  /// the enums are plain casts.
  /// </summary>
  public static unsafe SCParameterUnit ConvertSCParameterInfo(
    CPNVSCParameterUnit* pCppSCParameterUnit,
    SCParameterUnit pCsSCParameterUnit)
  {
    if (!(0 != (nint) pCppSCParameterUnit))
      return (SCParameterUnit) null;
    SCParameterUnit scParameterUnit = pCsSCParameterUnit;
    if ((SCParameterUnit) null == pCsSCParameterUnit)
      scParameterUnit = new SCParameterUnit();
    scParameterUnit.UnitType = (MSFData.ParameterUnitType) (*(int*) ((nint) pCppSCParameterUnit + 8));
    scParameterUnit.StartIO = *(ushort*) ((nint) pCppSCParameterUnit + 12);
    scParameterUnit.IOPoint = *(int*) ((nint) pCppSCParameterUnit + 14);
    scParameterUnit.IOPointEmptySlotSide = *(int*) ((nint) pCppSCParameterUnit + 18);
    scParameterUnit.ManagementCPUNo = (uint) *(int*) ((nint) pCppSCParameterUnit + 22);
    scParameterUnit.EmptySlotIOPoint = *(int*) ((nint) pCppSCParameterUnit + 26);
    scParameterUnit.UnitNWType = *(int*) ((nint) pCppSCParameterUnit + 30);
    scParameterUnit.GroupNo = (uint) *(int*) ((nint) pCppSCParameterUnit + 42);
    scParameterUnit.StationNo = (uint) *(int*) ((nint) pCppSCParameterUnit + 46);
    Module1.bwu((ByteArray*) ((nint) pCppSCParameterUnit + 50), scParameterUnit.IPAddress);
    scParameterUnit.WaitUnitType = *(int*) ((nint) pCppSCParameterUnit + 70);
    scParameterUnit.Reserve = 0 != *(int*) ((nint) pCppSCParameterUnit + 182);
    scParameterUnit.ReservationSetting = 0 != *(int*) ((nint) pCppSCParameterUnit + 74);
    scParameterUnit.ModeSettings = (uint) *(int*) ((nint) pCppSCParameterUnit + 82);
    scParameterUnit.UnitSetStationNumber = (uint) *(int*) ((nint) pCppSCParameterUnit + 78);
    scParameterUnit.OccupiedStation = (uint) *(int*) ((nint) pCppSCParameterUnit + 86);
    scParameterUnit.ExtentCycle = (uint) *(int*) ((nint) pCppSCParameterUnit + 90);
    scParameterUnit.CCLinkType = (MSFData.ECCLinkType) (*(int*) ((nint) pCppSCParameterUnit + 94));
    scParameterUnit.SelectParameter = (MSFData.ESelectParameter) (*(int*) ((nint) pCppSCParameterUnit + 98));
    scParameterUnit.RelatioinObjectID = (uint) *(int*) ((nint) pCppSCParameterUnit + 114);
    // Relation IDs are read into the object's existing ObjectID instances, or new ones are created
    // when those are null.
    scParameterUnit.RelationUnitConfigID = CWOQnXUnitConverter.ConvertObjectID((STOBJECTID*) ((nint) pCppSCParameterUnit + 118), scParameterUnit.RelationUnitConfigID);
    scParameterUnit.UnitNWTypeRedundant = *(int*) ((nint) pCppSCParameterUnit + 174);
    scParameterUnit.StationNoRedundant = (uint) *(int*) ((nint) pCppSCParameterUnit + 178);
    scParameterUnit.RelatioinObjectID2 = (uint) *(int*) ((nint) pCppSCParameterUnit + 186);
    scParameterUnit.RelationUnitConfigID2 = CWOQnXUnitConverter.ConvertObjectID((STOBJECTID*) ((nint) pCppSCParameterUnit + 190), scParameterUnit.RelationUnitConfigID2);
    Module1.bwu((ByteArray*) ((nint) pCppSCParameterUnit + 238), scParameterUnit.SubnetMask);
    Module1.bwu((ByteArray*) ((nint) pCppSCParameterUnit + 258), scParameterUnit.DefaultGateway);
    scParameterUnit.ELinkDirectDevice = (MSFData.ELinkDirectDevice) (*(int*) ((nint) pCppSCParameterUnit + 102));
    scParameterUnit.EDeviceLabelCollection = (MSFData.EDeviceLabelCollection) (*(int*) ((nint) pCppSCParameterUnit + 106));
    scParameterUnit.EDeviceLabelOperation = (MSFData.EDeviceLabelOperation) (*(int*) ((nint) pCppSCParameterUnit + 110));
    scParameterUnit.UnitNWType2nd = *(int*) ((nint) pCppSCParameterUnit + 34);
    scParameterUnit.NumOfMotion = (uint) *(int*) ((nint) pCppSCParameterUnit + 278);
    scParameterUnit.NumOfPort = (uint) *(int*) ((nint) pCppSCParameterUnit + 282);
    return scParameterUnit;
  }

  /// <summary>
  /// Three 32-bit fields after the tag end the record at 20 bytes, which is the element stride of
  /// ConvertSCParameterHostArray.
  /// </summary>
  public static unsafe CPNVSCParameterHost* ConvertSCParameterInfo(
    SCParameterHost pCsSCParameterHost,
    CPNVSCParameterHost* pCppSCParameterHost)
  {
    CPNVSCParameterHost* cppScParameterHost = Module1.bwx(pCsSCParameterHost, pCppSCParameterHost);
    if (!(0 != (nint) cppScParameterHost))
      return (CPNVSCParameterHost*) 0;
    if ((SCParameterHost) null != pCsSCParameterHost)
      *(int*) ((nint) cppScParameterHost + 4) = (int) ((SCParameterInfo) pCsSCParameterHost).Parameter;
    else
      return (CPNVSCParameterHost*) 0;
    *(int*) ((nint) cppScParameterHost + 8) = (int) pCsSCParameterHost.ConnectType;
    *(int*) ((nint) cppScParameterHost + 12) = (int) pCsSCParameterHost.ConnectionObjectID;
    *(int*) ((nint) cppScParameterHost + 16) = (int) pCsSCParameterHost.ConnectPointPos;
    return cppScParameterHost;
  }

  public static unsafe SCParameterHost ConvertSCParameterInfo(
    CPNVSCParameterHost* pCppSCParameterHost,
    SCParameterHost pCsSCParameterHost)
  {
    if (!(0 != (nint) pCppSCParameterHost))
      return (SCParameterHost) null;
    SCParameterHost scParameterHost = pCsSCParameterHost;
    if ((SCParameterHost) null == pCsSCParameterHost)
      scParameterHost = new SCParameterHost();
    scParameterHost.ConnectType = (MSFData.ParameterConnecType) (*(int*) ((nint) pCppSCParameterHost + 8));
    scParameterHost.ConnectionObjectID = (uint) *(int*) ((nint) pCppSCParameterHost + 12);
    scParameterHost.ConnectPointPos = (uint) *(int*) ((nint) pCppSCParameterHost + 16);
    return scParameterHost;
  }

  /// <summary>
  /// The channel fields run from 8 to 64, with the IP address in a ByteArray at 28.
  /// ConvertSCParameterCHArray steps 80 bytes per element, so the 16 bytes past ConnectPointPos2
  /// are not touched here.
  /// </summary>
  public static unsafe CPNVSCParameterCH* ConvertSCParameterInfo(
    SCParameterCH pCsSCParameterCH,
    CPNVSCParameterCH* pCppSCParameterCH)
  {
    CPNVSCParameterCH* cppScParameterCh = Module1.bww(pCsSCParameterCH, pCppSCParameterCH);
    if (!(0 != (nint) cppScParameterCh))
      return (CPNVSCParameterCH*) 0;
    if ((SCParameterCH) null != pCsSCParameterCH)
      *(int*) ((nint) cppScParameterCh + 4) = (int) ((SCParameterInfo) pCsSCParameterCH).Parameter;
    else
      return (CPNVSCParameterCH*) 0;
    *(int*) ((nint) cppScParameterCh + 8) = (int) pCsSCParameterCH.IF;
    *(int*) ((nint) cppScParameterCh + 12) = (int) pCsSCParameterCH.Driver;
    *(int*) ((nint) cppScParameterCh + 16) = (int) pCsSCParameterCH.StationNo;
    *(int*) ((nint) cppScParameterCh + 20) = pCsSCParameterCH.GOTNwType;
    *(int*) ((nint) cppScParameterCh + 24) = (int) pCsSCParameterCH.PortNo;
    Module1.bwu(pCsSCParameterCH.IPAddress, (ByteArray*) ((nint) cppScParameterCh + 28));
    *(int*) ((nint) cppScParameterCh + 48) = (int) pCsSCParameterCH.ConnectionObjectID;
    *(int*) ((nint) cppScParameterCh + 52) = (int) pCsSCParameterCH.ConnectPointPos;
    *(int*) ((nint) cppScParameterCh + 56) = (int) pCsSCParameterCH.ConnectionObjectID2;
    *(int*) ((nint) cppScParameterCh + 60) = (int) pCsSCParameterCH.ConnectPointPos2;
    return cppScParameterCh;
  }

  public static unsafe SCParameterCH ConvertSCParameterInfo(
    CPNVSCParameterCH* pCppSCParameterCH,
    SCParameterCH pCsSCParameterCH)
  {
    if (!(0 != (nint) pCppSCParameterCH))
      return (SCParameterCH) null;
    SCParameterCH scParameterCh = pCsSCParameterCH;
    if ((SCParameterCH) null == pCsSCParameterCH)
      scParameterCh = new SCParameterCH();
    scParameterCh.IF = (uint) *(int*) ((nint) pCppSCParameterCH + 8);
    scParameterCh.Driver = (uint) *(int*) ((nint) pCppSCParameterCH + 12);
    scParameterCh.StationNo = (uint) *(int*) ((nint) pCppSCParameterCH + 16);
    scParameterCh.GOTNwType = *(int*) ((nint) pCppSCParameterCH + 20);
    scParameterCh.PortNo = (uint) *(int*) ((nint) pCppSCParameterCH + 24);
    Module1.bwu((ByteArray*) ((nint) pCppSCParameterCH + 28), scParameterCh.IPAddress);
    scParameterCh.ConnectionObjectID = (uint) *(int*) ((nint) pCppSCParameterCH + 48);
    scParameterCh.ConnectPointPos = (uint) *(int*) ((nint) pCppSCParameterCH + 52);
    scParameterCh.ConnectionObjectID2 = (uint) *(int*) ((nint) pCppSCParameterCH + 56);
    scParameterCh.ConnectPointPos2 = (uint) *(int*) ((nint) pCppSCParameterCH + 60);
    return scParameterCh;
  }

  /// <summary>
  /// Writes the IP address at 8, the host and channel arrays at 28 and 48, and a second channel
  /// block embedded at 68 through the CH writer above. The nested results do not change the
  /// returned pointer.
  /// </summary>
  public static unsafe CPNVSCParameterGOT* ConvertSCParameterInfo(
    SCParameterGOT pCsSCParameterGOT,
    CPNVSCParameterGOT* pCppSCParameterGOT)
  {
    CPNVSCParameterGOT* cppScParameterGot = Module1.bwv(pCsSCParameterGOT, pCppSCParameterGOT);
    if (!(0 != (nint) cppScParameterGot))
      return (CPNVSCParameterGOT*) 0;
    if ((SCParameterGOT) null != pCsSCParameterGOT)
      *(int*) ((nint) cppScParameterGot + 4) = (int) ((SCParameterInfo) pCsSCParameterGOT).Parameter;
    else
      return (CPNVSCParameterGOT*) 0;
    Module1.bwu(pCsSCParameterGOT.IPAddress, (ByteArray*) ((nint) cppScParameterGot + 8));
    CWOQnXUnitConverter.ConvertSCParameterHostArray(pCsSCParameterGOT.ConnectHostArray, (SCParameterHostArray*) ((nint) cppScParameterGot + 28));
    CWOQnXUnitConverter.ConvertSCParameterCHArray(pCsSCParameterGOT.CHArray, (SCParameterCHArray*) ((nint) cppScParameterGot + 48));
    CWOQnXUnitConverter.ConvertSCParameterInfo(pCsSCParameterGOT.Port2, (CPNVSCParameterCH*) ((nint) cppScParameterGot + 68));
    return cppScParameterGot;
  }

  /// <summary>
  /// Fills the existing IP address, host list, channel list and Port2 object in place from the same
  /// offsets the writer uses.
  /// </summary>
  public static unsafe SCParameterGOT ConvertSCParameterInfo(
    CPNVSCParameterGOT* pCppSCParameterGOT,
    SCParameterGOT pCsSCParameterGOT)
  {
    if (!(0 != (nint) pCppSCParameterGOT))
      return (SCParameterGOT) null;
    SCParameterGOT scParameterGot = pCsSCParameterGOT;
    if ((SCParameterGOT) null == pCsSCParameterGOT)
      scParameterGot = new SCParameterGOT();
    Module1.bwu((ByteArray*) ((nint) pCppSCParameterGOT + 8), scParameterGot.IPAddress);
    CWOQnXUnitConverter.ConvertSCParameterHostArray((SCParameterHostArray*) ((nint) pCppSCParameterGOT + 28), scParameterGot.ConnectHostArray);
    CWOQnXUnitConverter.ConvertSCParameterCHArray((SCParameterCHArray*) ((nint) pCppSCParameterGOT + 48), scParameterGot.CHArray);
    CWOQnXUnitConverter.ConvertSCParameterInfo((CPNVSCParameterCH*) ((nint) pCppSCParameterGOT + 68), scParameterGot.Port2);
    return scParameterGot;
  }

  /// <summary>
  /// Base parameter writer: it writes only the Parameter tag at offset 4, and a null on either side
  /// returns null.
  /// </summary>
  public static unsafe CPNVSCParameterInfo* ConvertSCParameterInfo(
    SCParameterInfo pCsSCParameterInfo,
    CPNVSCParameterInfo* pCppSCParameterInfo)
  {
    if ((SCParameterInfo) null == pCsSCParameterInfo || !(0 != (nint) pCppSCParameterInfo))
      return (CPNVSCParameterInfo*) 0;
    *(int*) ((nint) pCppSCParameterInfo + 4) = (int) pCsSCParameterInfo.Parameter;
    return pCppSCParameterInfo;
  }

  /// <summary>
  /// Copies nothing. It returns the given object only when both arguments are non-null.
  /// </summary>
  public static unsafe SCParameterInfo ConvertSCParameterInfo(
    CPNVSCParameterInfo* pCppSCParameterInfo,
    SCParameterInfo pCsSCParameterInfo)
  {
    return !(0 != (nint) pCppSCParameterInfo) || (SCParameterInfo) null == pCsSCParameterInfo ? (SCParameterInfo) null : pCsSCParameterInfo;
  }

  /// <summary>
  /// Pads the list with nulls up to the native count, then converts each element, passing the
  /// existing entry so that it is updated rather than replaced. A null from any element returns
  /// null at once, leaving the list partly updated. Entries past the native count are kept.
  /// </summary>
  public static unsafe List<MSFData.SCParameterHost> ConvertSCParameterHostArray(SCParameterHostArray* pCppSCParameterHostArray, List<MSFData.SCParameterHost> pCsSCParameterHostArray)
  {
    if (!(0 != (nint) pCppSCParameterHostArray))
      return (List<MSFData.SCParameterHost>) null;
    List<MSFData.SCParameterHost> scParameterHostList = pCsSCParameterHostArray;
    if (null == scParameterHostList)
      scParameterHostList = new List<MSFData.SCParameterHost>();
    int num1 = scParameterHostList.Count;
    while (num1 < *(int*) ((nint) pCppSCParameterHostArray + 8))
    {
      scParameterHostList.Add((MSFData.SCParameterHost) null);
      ++num1;
    }
    int num2 = 0;
    for (int index = 0; index < *(int*) ((nint) pCppSCParameterHostArray + 8); ++index)
    {
      // Element i starts at the 32-bit data pointer at offset 4 plus 20*i; num2 carries that
      // running offset.
      MSFData.SCParameterHost scParameterHost = CWOQnXUnitConverter.ConvertSCParameterInfo((CPNVSCParameterHost*) (*(int*) ((nint) pCppSCParameterHostArray + 4) + num2), scParameterHostList[index]);
      if ((MSFData.SCParameterHost) null == scParameterHost)
        return (List<MSFData.SCParameterHost>) null;
      scParameterHostList[index] = scParameterHost;
      num2 += 20;
    }
    return scParameterHostList;
  }

  /// <summary>
  /// Same flow as the host array, with an 80-byte stride: element 2 starts 160 bytes past the data
  /// pointer.
  /// </summary>
  public static unsafe List<MSFData.SCParameterCH> ConvertSCParameterCHArray(SCParameterCHArray* pCppSCParameterCHArray, List<MSFData.SCParameterCH> pCsSCParameterCHArray)
  {
    if (!(0 != (nint) pCppSCParameterCHArray))
      return (List<MSFData.SCParameterCH>) null;
    List<MSFData.SCParameterCH> scParameterChList = pCsSCParameterCHArray;
    if (null == scParameterChList)
      scParameterChList = new List<MSFData.SCParameterCH>();
    int num1 = scParameterChList.Count;
    while (num1 < *(int*) ((nint) pCppSCParameterCHArray + 8))
    {
      scParameterChList.Add((MSFData.SCParameterCH) null);
      ++num1;
    }
    int num2 = 0;
    for (int index = 0; index < *(int*) ((nint) pCppSCParameterCHArray + 8); ++index)
    {
      MSFData.SCParameterCH scParameterCh = CWOQnXUnitConverter.ConvertSCParameterInfo((CPNVSCParameterCH*) (*(int*) ((nint) pCppSCParameterCHArray + 4) + num2), scParameterChList[index]);
      if ((MSFData.SCParameterCH) null == scParameterCh)
        return (List<MSFData.SCParameterCH>) null;
      scParameterChList[index] = scParameterCh;
      num2 += 80;
    }
    return scParameterChList;
  }

  /// <summary>
  /// Same flow with a 52-byte stride, matching the IF record that ends at offset 52.
  /// </summary>
  public static unsafe List<MSFData.SCParameterIF> ConvertSCParameterIFArray(SCParameterIFArray* pCppSCParameterIFArray, List<MSFData.SCParameterIF> pCsSCParameterIFArray)
  {
    if (!(0 != (nint) pCppSCParameterIFArray))
      return (List<MSFData.SCParameterIF>) null;
    List<MSFData.SCParameterIF> scParameterIfList = pCsSCParameterIFArray;
    if (null == scParameterIfList)
      scParameterIfList = new List<MSFData.SCParameterIF>();
    int num1 = scParameterIfList.Count;
    while (num1 < *(int*) ((nint) pCppSCParameterIFArray + 8))
    {
      scParameterIfList.Add((MSFData.SCParameterIF) null);
      ++num1;
    }
    int num2 = 0;
    for (int index = 0; index < *(int*) ((nint) pCppSCParameterIFArray + 8); ++index)
    {
      MSFData.SCParameterIF scParameterIf = CWOQnXUnitConverter.ConvertSCParameterInfo((CPNVSCParameterIF*) (*(int*) ((nint) pCppSCParameterIFArray + 4) + num2), scParameterIfList[index]);
      if ((MSFData.SCParameterIF) null == scParameterIf)
        return (List<MSFData.SCParameterIF>) null;
      scParameterIfList[index] = scParameterIf;
      num2 += 52;
    }
    return scParameterIfList;
  }

  /// <summary>
  /// Padding uses new ObjectID instances. Each element is converted into a fresh object, since null
  /// is passed as the target, and that object replaces the entry. A failed element stops the loop.
  /// For example, with a count of 3 and a failure at index 1, num2 is 1, so the final check returns
  /// null.
  /// </summary>
  public static unsafe List<MSFData.ObjectID> ConvertObjectIDArray(ObjectIDArray* pCppObjectIDArray, List<MSFData.ObjectID> pCsObjectIDArray)
  {
    if (!(0 != (nint) pCppObjectIDArray))
      return (List<MSFData.ObjectID>) null;
    List<MSFData.ObjectID> objectIdList = pCsObjectIDArray;
    if (null == objectIdList)
      objectIdList = new List<MSFData.ObjectID>();
    int num1 = objectIdList.Count;
    while (num1 < *(int*) ((nint) pCppObjectIDArray + 8))
    {
      objectIdList.Add(new MSFData.ObjectID());
      ++num1;
    }
    int num2 = 0;
    int offset = 0;
    for (int index = 0; index < *(int*) ((nint) pCppObjectIDArray + 8); ++index)
    {
      MSFData.ObjectID csObjectID = CWOQnXUnitConverter.ConvertObjectID((STOBJECTID*) (*(int*) ((nint) pCppObjectIDArray + 4) + offset), (MSFData.ObjectID) null);
      if ((MSFData.ObjectID) null == csObjectID)
        break;
      objectIdList[index] = csObjectID;
      ++num2;
      // Each STOBJECTID is 48 bytes: a 64-bit main ID and ten 32-bit sub IDs.
      offset += 48;
    }
    return *(int*) ((nint) pCppObjectIDArray + 8) > num2 ? (List<MSFData.ObjectID>) null : objectIdList;
  }

  /// <summary>
  /// Writes the 48-byte identifier, with the 64-bit MainID at 0 and SubID0 to SubID9 as 32-bit
  /// values at 8 to 44. A null managed ID returns null and allocates nothing.
  /// </summary>
  public static unsafe STOBJECTID* ConvertObjectID(
    MSFData.ObjectID pCsObjectID,
    STOBJECTID* pCppObjectID)
  {
    if (null == (object) pCsObjectID)
      return (STOBJECTID*) 0;
    STOBJECTID* cppObjectId = pCppObjectID;
    if (!(0 != (nint) pCppObjectID))
    {
      // With no destination, 48 bytes come from Module1.@new and are constructed by Module1.aov.
      // The caller receives that pointer.
      STOBJECTID* allocatedObjectId = (STOBJECTID*) Module1.@new(48U);
      // constructed stays false only if the construction throws. The finally block then passes the
      // 48 bytes to Module1.delete, so the raw block is not lost.
      bool constructed = false;
      try
      {
        cppObjectId = allocatedObjectId != null ? Module1.aov(allocatedObjectId) : (STOBJECTID*) 0;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*) allocatedObjectId, 48U);
      }
      if (!(0 != (nint) cppObjectId))
        return (STOBJECTID*) 0;
    }
    *(long*) cppObjectId = pCsObjectID.MainID;
    *(int*) ((nint) cppObjectId + 8) = (int) pCsObjectID.SubID0;
    *(int*) ((nint) cppObjectId + 12) = (int) pCsObjectID.SubID1;
    *(int*) ((nint) cppObjectId + 16) = (int) pCsObjectID.SubID2;
    *(int*) ((nint) cppObjectId + 20) = (int) pCsObjectID.SubID3;
    *(int*) ((nint) cppObjectId + 24) = (int) pCsObjectID.SubID4;
    *(int*) ((nint) cppObjectId + 28) = (int) pCsObjectID.SubID5;
    *(int*) ((nint) cppObjectId + 32) = (int) pCsObjectID.SubID6;
    *(int*) ((nint) cppObjectId + 36) = (int) pCsObjectID.SubID7;
    *(int*) ((nint) cppObjectId + 40) = (int) pCsObjectID.SubID8;
    *(int*) ((nint) cppObjectId + 44) = (int) pCsObjectID.SubID9;
    return cppObjectId;
  }

  /// <summary>
  /// Inverse of the writer above. It fills the given ObjectID, or a new one, from the same offsets,
  /// widening each sub ID to uint.
  /// </summary>
  public static unsafe MSFData.ObjectID ConvertObjectID(
    STOBJECTID* pCppObjectID,
    MSFData.ObjectID pCsObjectID)
  {
    if (!(0 != (nint) pCppObjectID))
      return (MSFData.ObjectID) null;
    MSFData.ObjectID objectId = pCsObjectID;
    if ((MSFData.ObjectID) null == pCsObjectID)
      objectId = new MSFData.ObjectID();
    objectId.MainID = *(long*) pCppObjectID;
    objectId.SubID0 = (uint) *(int*) ((nint) pCppObjectID + 8);
    objectId.SubID1 = (uint) *(int*) ((nint) pCppObjectID + 12);
    objectId.SubID2 = (uint) *(int*) ((nint) pCppObjectID + 16);
    objectId.SubID3 = (uint) *(int*) ((nint) pCppObjectID + 20);
    objectId.SubID4 = (uint) *(int*) ((nint) pCppObjectID + 24);
    objectId.SubID5 = (uint) *(int*) ((nint) pCppObjectID + 28);
    objectId.SubID6 = (uint) *(int*) ((nint) pCppObjectID + 32);
    objectId.SubID7 = (uint) *(int*) ((nint) pCppObjectID + 36);
    objectId.SubID8 = (uint) *(int*) ((nint) pCppObjectID + 40);
    objectId.SubID9 = (uint) *(int*) ((nint) pCppObjectID + 44);
    return objectId;
  }

  /// <summary>
  /// The native layout is an STOBJECTID at 0 to 48, the DataName and Title handles at 48 and 52, an
  /// 8-byte FILETIME at 56, Comment at 64, and a 32-bit pointer to the system config block at 68.
  /// </summary>
  public static unsafe MSFData.DataProperty ConvertDataProperty(
    _ST_MSF_SERVICEMGR_DATAPROPERTY_WRAP* pCppDataProperty,
    MSFData.DataProperty pCsDataProperty)
  {
    if (!(0 != (nint) pCppDataProperty))
      return (MSFData.DataProperty) null;
    MSFData.DataProperty dataProperty = pCsDataProperty;
    if ((MSFData.DataProperty) null == pCsDataProperty)
      dataProperty = new MSFData.DataProperty();
    dataProperty.ObjectID = CWOQnXUnitConverter.ConvertObjectID((STOBJECTID*) pCppDataProperty, dataProperty.ObjectID);
    ATL.WideString* pCppStr = (ATL.WideString*) ((nint) pCppDataProperty + 48);
    dataProperty.DataName = new string(Module1.cha(pCppStr));
    dataProperty.Title = new string(Module1.cha((ATL.WideString*) ((nint) pCppDataProperty + 52)));
    dataProperty.FileTime = CWOQnXUnitConverter.ConvertFileTime((_FILETIME*) ((nint) pCppDataProperty + 56));
    dataProperty.Comment = new string(Module1.cha((ATL.WideString*) ((nint) pCppDataProperty + 64)));
    // The explicit cast throws InvalidCastException if ProperProperty holds some other non-null
    // type. A null pointer at offset 68 makes ProperProperty null.
    MSFData.SystemConfigProperty systemConfigProperty = (MSFData.SystemConfigProperty) (object) dataProperty.ProperProperty;
    dataProperty.ProperProperty = (MSFData.ProperProperty) CWOQnXUnitConverter.ConvertProperProperty((_ST_MSF_SERVICEMGR_SYSTEMCONFIGPROPERTY_EX_WRAP*) *(int*) ((nint) pCppDataProperty + 68), systemConfigProperty);
    return dataProperty;
  }

  /// <summary>
  /// Zoom is taken as a whole number with no scaling. CenterPoint goes through ConvertPoint and is
  /// divided by 100, and the four edge values are copied unscaled.
  /// </summary>
  public static unsafe MSFData.SystemConfigProperty ConvertProperProperty(
    _ST_MSF_SERVICEMGR_SYSTEMCONFIGPROPERTY_EX_WRAP* pCppSystemConvigPropertyEx,
    MSFData.SystemConfigProperty pCsSystemConfigProperty)
  {
    if (!(0 != (nint) pCppSystemConvigPropertyEx))
      return (MSFData.SystemConfigProperty) null;
    MSFData.SystemConfigProperty systemConfigProperty = pCsSystemConfigProperty;
    if ((MSFData.SystemConfigProperty) null == pCsSystemConfigProperty)
      systemConfigProperty = new MSFData.SystemConfigProperty();
    systemConfigProperty.Zoom = (float) *(int*) pCppSystemConvigPropertyEx;
    PointF pointF = CWOQnXUnitConverter.ConvertPoint((tagPOINT*) ((nint) pCppSystemConvigPropertyEx + 4));
    systemConfigProperty.CenterPoint = pointF;
    systemConfigProperty.Style = *(int*) ((nint) pCppSystemConvigPropertyEx + 12);
    systemConfigProperty.Left = *(int*) ((nint) pCppSystemConvigPropertyEx + 16);
    systemConfigProperty.Top = *(int*) ((nint) pCppSystemConvigPropertyEx + 20);
    systemConfigProperty.Right = *(int*) ((nint) pCppSystemConvigPropertyEx + 24);
    systemConfigProperty.Bottom = *(int*) ((nint) pCppSystemConvigPropertyEx + 28);
    return systemConfigProperty;
  }

  /// <summary>
  /// Reads eight flags from offsets that are not in order (44 before 28); any nonzero int means
  /// true. Other offsets are not read.
  /// </summary>
  public static unsafe MSFData.OptionInfo ConvertOption(
    _ST_IQWC_ND_OPTION* pCppOption,
    MSFData.OptionInfo pCsOption)
  {
    if (!(0 != (nint) pCppOption))
      return (MSFData.OptionInfo) null;
    MSFData.OptionInfo optionInfo = pCsOption;
    if ((MSFData.OptionInfo) null == pCsOption)
      optionInfo = new MSFData.OptionInfo();
    optionInfo.ShowObjectID = 0 != *(int*) ((nint) pCppOption + 16);
    optionInfo.ShowPageSeparate = 0 != *(int*) ((nint) pCppOption + 24);
    optionInfo.ShowNewGOTMessage = 0 != *(int*) ((nint) pCppOption + 44);
    optionInfo.ShowParameterInfo = 0 != *(int*) ((nint) pCppOption + 28);
    optionInfo.ShowLCPUDBClickMessage = 0 != *(int*) ((nint) pCppOption + 48);
    optionInfo.ShowNewGeneralUnitMessage = 0 != *(int*) ((nint) pCppOption + 60);
    optionInfo.ShowNewRnENCPUMessage = 0 != *(int*) ((nint) pCppOption + 76);
    optionInfo.ShowProjectAssign = 0 != *(int*) ((nint) pCppOption + 80);
    return optionInfo;
  }

  /// <summary>
  /// Uses the same allocate-if-null pattern as ConvertObjectID, with a 32-byte block built by
  /// Module1.apk. Only the first 16 bytes are written, as four ints. CsUnitType must be non-null,
  /// because its members are read directly.
  /// </summary>
  public static unsafe CPNVSharedUnitName* ConvertUnitList(
    Data.UnitType CsUnitType,
    CPNVSharedUnitName* pCppSharedUnitName)
  {
    CPNVSharedUnitName* cppSharedUnitName = pCppSharedUnitName;
    if (!(0 != (nint) pCppSharedUnitName))
    {
      CPNVSharedUnitName* allocatedUnitName = (CPNVSharedUnitName*) Module1.@new(32U);
      bool constructed = false;
      try
      {
        cppSharedUnitName = allocatedUnitName != null ? Module1.apk(allocatedUnitName) : (CPNVSharedUnitName*) 0;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*) allocatedUnitName, 32U);
      }
      if (!(0 != (nint) cppSharedUnitName))
        return (CPNVSharedUnitName*) 0;
    }
    *(int*) cppSharedUnitName = CsUnitType.Series;
    *(int*) ((nint) cppSharedUnitName + 4) = CsUnitType.Class;
    *(int*) ((nint) cppSharedUnitName + 8) = CsUnitType.ClassDetail;
    *(int*) ((nint) cppSharedUnitName + 12) = CsUnitType.Type;
    return cppSharedUnitName;
  }

  /// <summary>
  /// Works like the object ID array: padding with nulls, a fresh object per element, a stop on the
  /// first null, and then null when fewer than the native count were converted. Each element is 217
  /// bytes.
  /// </summary>
  public static unsafe List<MSFData.SharedUnitListAllInfo> ConvertSharedUnitListAllInfoArray(SharedUnitListAllInfoCArray* pCppSharedUnitListAllInfoArray, List<MSFData.SharedUnitListAllInfo> pCsSharedUnitListAllInfoArray)
  {
    if (!(0 != (nint) pCppSharedUnitListAllInfoArray))
      return (List<MSFData.SharedUnitListAllInfo>) null;
    List<MSFData.SharedUnitListAllInfo> allInfoList = pCsSharedUnitListAllInfoArray;
    if (null == allInfoList)
      allInfoList = new List<MSFData.SharedUnitListAllInfo>();
    int num1 = allInfoList.Count;
    while (num1 < *(int*) ((nint) pCppSharedUnitListAllInfoArray + 8))
    {
      allInfoList.Add((MSFData.SharedUnitListAllInfo) null);
      ++num1;
    }
    int num2 = 0;
    int offset = 0;
    for (int index = 0; index < *(int*) ((nint) pCppSharedUnitListAllInfoArray + 8); ++index)
    {
      MSFData.SharedUnitListAllInfo allInfo = CWOQnXUnitConverter.ConvertSharedUnitListAllInfo((CPNVSharedUnitListAllInfo*) (*(int*) ((nint) pCppSharedUnitListAllInfoArray + 4) + offset), (MSFData.SharedUnitListAllInfo) null);
      if ((MSFData.SharedUnitListAllInfo) null == allInfo)
        break;
      allInfoList[index] = allInfo;
      ++num2;
      offset += 217;
    }
    return *(int*) ((nint) pCppSharedUnitListAllInfoArray + 8) > num2 ? (List<MSFData.SharedUnitListAllInfo>) null : allInfoList;
  }

  /// <summary>
  /// The record is byte-packed: strings sit at odd offsets such as 41, 45 and 49, and several
  /// fields are single bytes widened on read. The flag bytes are true for any nonzero value.
  /// Offsets 73 to 76, 97 to 100 and 173 to 180 are not read.
  /// </summary>
  public static unsafe MSFData.SharedUnitListAllInfo ConvertSharedUnitListAllInfo(
    CPNVSharedUnitListAllInfo* pCppSharedUnitListAllInfo,
    MSFData.SharedUnitListAllInfo pCsSharedUnitListAllInfo)
  {
    if (!(0 != (nint) pCppSharedUnitListAllInfo))
      return (MSFData.SharedUnitListAllInfo) null;
    MSFData.SharedUnitListAllInfo allInfo = pCsSharedUnitListAllInfo;
    if ((MSFData.SharedUnitListAllInfo) null == pCsSharedUnitListAllInfo)
      allInfo = new MSFData.SharedUnitListAllInfo();
    ((MSFData.SharedUnitName) allInfo).Series = *(int*) pCppSharedUnitListAllInfo;
    ((MSFData.SharedUnitName) allInfo).Class = *(int*) ((nint) pCppSharedUnitListAllInfo + 4);
    ((MSFData.SharedUnitName) allInfo).ClassDetail = *(int*) ((nint) pCppSharedUnitListAllInfo + 8);
    ((MSFData.SharedUnitName) allInfo).Type = *(int*) ((nint) pCppSharedUnitListAllInfo + 12);
    ((MSFData.SharedUnitName) allInfo).Text = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 16)));
    ((MSFData.SharedUnitName) allInfo).ResourceID = (uint) *(int*) ((nint) pCppSharedUnitListAllInfo + 20);
    ((MSFData.SharedUnitName) allInfo).UnitFunctionType = *(int*) ((nint) pCppSharedUnitListAllInfo + 24);
    ((MSFData.SharedUnitName) allInfo).TypeText = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 28)));
    allInfo.HiddenFlag = *(byte*) ((nint) pCppSharedUnitListAllInfo + 32) != 0;
    allInfo.ClassKind = *(byte*) ((nint) pCppSharedUnitListAllInfo + 33);
    allInfo.ClassDetailKind = *(byte*) ((nint) pCppSharedUnitListAllInfo + 34);
    allInfo.SlotCount = *(byte*) ((nint) pCppSharedUnitListAllInfo + 35);
    allInfo.EmptyPlace = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 36)));
    allInfo.NetworkIFCount = *(byte*) ((nint) pCppSharedUnitListAllInfo + 40);
    allInfo.NetworkIFKind = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 41)));
    allInfo.UrlText = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 45)));
    allInfo.TypeOutline = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 49)));
    allInfo.InputPower = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 53)));
    allInfo.IoPoint = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 57)));
    allInfo.ChannelPoint = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 61)));
    allInfo.AxisPoint = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 65)));
    allInfo.IoOccupationPoint = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 69)));
    allInfo.Spec = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 77)));
    allInfo.OutputCurrent = (uint) *(int*) ((nint) pCppSharedUnitListAllInfo + 81);
    allInfo.ConsumptionCurrent = (uint) *(int*) ((nint) pCppSharedUnitListAllInfo + 85);
    allInfo.IoSlotCount = *(byte*) ((nint) pCppSharedUnitListAllInfo + 89);
    allInfo.OccupationSlotCount = *(byte*) ((nint) pCppSharedUnitListAllInfo + 90);
    allInfo.OutlineSpec = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 91)));
    allInfo.NetworkFlag = *(byte*) ((nint) pCppSharedUnitListAllInfo + 95) != 0;
    allInfo.UnitFlag = *(byte*) ((nint) pCppSharedUnitListAllInfo + 96) != 0;
    allInfo.ParameterClass = *(byte*) ((nint) pCppSharedUnitListAllInfo + 101);
    allInfo.TopXy = *(byte*) ((nint) pCppSharedUnitListAllInfo + 102);
    allInfo.LastXy = *(byte*) ((nint) pCppSharedUnitListAllInfo + 103);
    allInfo.ParameterScore = *(byte*) ((nint) pCppSharedUnitListAllInfo + 104);
    allInfo.EmptySlotSideScore = *(byte*) ((nint) pCppSharedUnitListAllInfo + 105);
    allInfo.ControlCPU = *(byte*) ((nint) pCppSharedUnitListAllInfo + 106);
    allInfo.EmptySlotScore = *(byte*) ((nint) pCppSharedUnitListAllInfo + 107);
    allInfo.NetworkClass = *(byte*) ((nint) pCppSharedUnitListAllInfo + 108);
    allInfo.NetworkNo = *(byte*) ((nint) pCppSharedUnitListAllInfo + 109);
    allInfo.GroupNo = *(byte*) ((nint) pCppSharedUnitListAllInfo + 110);
    allInfo.StationNum = *(byte*) ((nint) pCppSharedUnitListAllInfo + 111);
    allInfo.IpAddress = *(byte*) ((nint) pCppSharedUnitListAllInfo + 112);
    allInfo.StandbyStationUnit = *(byte*) ((nint) pCppSharedUnitListAllInfo + 113);
    allInfo.ReservedStation = *(byte*) ((nint) pCppSharedUnitListAllInfo + 114);
    allInfo.BaudRate = *(byte*) ((nint) pCppSharedUnitListAllInfo + 115);
    allInfo.InstallVersion = (uint) *(int*) ((nint) pCppSharedUnitListAllInfo + 116);
    allInfo.FinalVersion = (uint) *(int*) ((nint) pCppSharedUnitListAllInfo + 120);
    allInfo.GoodsNameCPU = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 124)));
    allInfo.CableResistance = (uint) *(int*) ((nint) pCppSharedUnitListAllInfo + 128);
    allInfo.CableLength = (uint) *(int*) ((nint) pCppSharedUnitListAllInfo + 132);
    allInfo.CableWeight = (uint) *(int*) ((nint) pCppSharedUnitListAllInfo + 136);
    allInfo.CableClass = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 140)));
    allInfo.XMLType = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 144)));
    allInfo.CPUClass = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 148)));
    allInfo.NETHCableClass = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 152)));
    allInfo.UniqueCode = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 156)));
    allInfo.ExUniqueCode = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 160)));
    allInfo.HighSpeed = *(byte*) ((nint) pCppSharedUnitListAllInfo + 164);
    allInfo.ConvertInfo = (uint) *(int*) ((nint) pCppSharedUnitListAllInfo + 165);
    allInfo.ConnectPointMax = (uint) *(int*) ((nint) pCppSharedUnitListAllInfo + 169);
    allInfo.ReservedString1 = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 181)));
    allInfo.ReservedString2 = new string(Module1.cha((ATL.WideString*) ((nint) pCppSharedUnitListAllInfo + 185)));
    allInfo.ReservedNumeral1 = (uint) *(int*) ((nint) pCppSharedUnitListAllInfo + 189);
    allInfo.ReservedNumeral2 = (uint) *(int*) ((nint) pCppSharedUnitListAllInfo + 193);
    // The unit info list embedded at 197 is converted into the existing UnitInfoArray.
    allInfo.UnitInfoArray = CWOQnXUnitConverter.ConvertUnitInfoArray((SharedUnitInfoArray*) ((nint) pCppSharedUnitListAllInfo + 197), allInfo.UnitInfoArray);
    // A null UnitInfoArray turns the whole entry into null, which makes the array overload stop
    // and return null.
    return null == allInfo.UnitInfoArray ? (MSFData.SharedUnitListAllInfo) null : allInfo;
  }

  /// <summary>
  /// Appends one converted result to the list. Unlike the array overload, it never replaces
  /// entries, so calling it twice on one list leaves two items.
  /// </summary>
  public static unsafe List<MSFData.LogicalCheckResult> ConvertLogicalCheckResultArray(
    _ST_PNV_LOGICALCHECKRESULT* pCppLogicalCheckResult,
    List<MSFData.LogicalCheckResult> pCsLogicalCheckResultArray)
  {
    if (!(0 != (nint) pCppLogicalCheckResult))
      return (List<MSFData.LogicalCheckResult>) null;
    List<MSFData.LogicalCheckResult> checkResultList = pCsLogicalCheckResultArray;
    if (null == checkResultList)
      checkResultList = new List<MSFData.LogicalCheckResult>();
    MSFData.LogicalCheckResult logicalCheckResult = CWOQnXUnitConverter.ConvertLogicalCheckResult(pCppLogicalCheckResult, (MSFData.LogicalCheckResult) null);
    if ((MSFData.LogicalCheckResult) null == logicalCheckResult)
      return (List<MSFData.LogicalCheckResult>) null;
    checkResultList.Add(logicalCheckResult);
    return checkResultList;
  }

  /// <summary>
  /// Same flow as the shared unit list array, with a 52-byte element stride and a fresh
  /// LogicalCheckResult for each element.
  /// </summary>
  public static unsafe List<MSFData.LogicalCheckResult> ConvertLogicalCheckResultArray(LogicalCheckResultArray* pCppLogicalCheckResultArray, List<MSFData.LogicalCheckResult> pCsLogicalCheckResultArray)
  {
    if (!(0 != (nint) pCppLogicalCheckResultArray))
      return (List<MSFData.LogicalCheckResult>) null;
    List<MSFData.LogicalCheckResult> checkResultList = pCsLogicalCheckResultArray;
    if (null == checkResultList)
      checkResultList = new List<MSFData.LogicalCheckResult>();
    int num1 = checkResultList.Count;
    while (num1 < *(int*) ((nint) pCppLogicalCheckResultArray + 8))
    {
      checkResultList.Add((MSFData.LogicalCheckResult) null);
      ++num1;
    }
    int num2 = 0;
    int offset = 0;
    for (int index = 0; index < *(int*) ((nint) pCppLogicalCheckResultArray + 8); ++index)
    {
      MSFData.LogicalCheckResult logicalCheckResult = CWOQnXUnitConverter.ConvertLogicalCheckResult((_ST_PNV_LOGICALCHECKRESULT*) (*(int*) ((nint) pCppLogicalCheckResultArray + 4) + offset), (MSFData.LogicalCheckResult) null);
      if ((MSFData.LogicalCheckResult) null == logicalCheckResult)
        break;
      checkResultList[index] = logicalCheckResult;
      ++num2;
      offset += 52;
    }
    return *(int*) ((nint) pCppLogicalCheckResultArray + 8) > num2 ? (List<MSFData.LogicalCheckResult>) null : checkResultList;
  }

  /// <summary>
  /// Reads the object ID and IF type at 0 and 4, then maps the native code at 8 through a fixed
  /// table.
  /// </summary>
  public static unsafe MSFData.LogicalCheckResult ConvertLogicalCheckResult(
    _ST_PNV_LOGICALCHECKRESULT* pCppLogicalCheckResult,
    MSFData.LogicalCheckResult pCsLogicalCheckResult)
  {
    if (!(0 != (nint) pCppLogicalCheckResult))
      return (MSFData.LogicalCheckResult) null;
    MSFData.LogicalCheckResult logicalCheckResult = pCsLogicalCheckResult;
    if ((MSFData.LogicalCheckResult) null == pCsLogicalCheckResult)
      logicalCheckResult = new MSFData.LogicalCheckResult();
    logicalCheckResult.ObjectID = (uint) *(int*) pCppLogicalCheckResult;
    logicalCheckResult.ObjectIFType = (uint) *(int*) ((nint) pCppLogicalCheckResult + 4);
    // Value 0 stays 0, and several pairs share one managed code (33566864 and 33566865 both give
    // 12295). Any value not listed gives 1.
    switch ((uint) *(int*) ((nint) pCppLogicalCheckResult + 8))
    {
      case 0:
        logicalCheckResult.ResultCode = 0U;
        break;
      case 33566848:
        logicalCheckResult.ResultCode = 12290U;
        break;
      case 33566864:
      case 33566865:
        logicalCheckResult.ResultCode = 12295U;
        break;
      case 33567072:
        logicalCheckResult.ResultCode = 13825U;
        break;
      case 33567088:
      case 33567280:
        logicalCheckResult.ResultCode = 12321U;
        break;
      case 33567248:
        logicalCheckResult.ResultCode = 12311U;
        break;
      case 33567264:
        logicalCheckResult.ResultCode = 12312U;
        break;
      case 33567312:
        logicalCheckResult.ResultCode = 12322U;
        break;
      case 33567328:
        logicalCheckResult.ResultCode = 13572U;
        break;
      case 33624097:
      case 33624098:
        logicalCheckResult.ResultCode = 13569U;
        break;
      case 33624128:
      case 33624129:
        logicalCheckResult.ResultCode = 12292U;
        break;
      case 33624161:
      case 33624162:
        logicalCheckResult.ResultCode = 13570U;
        break;
      case 33624192:
      case 33624193:
        logicalCheckResult.ResultCode = 12294U;
        break;
      case 33624320:
        logicalCheckResult.ResultCode = 13574U;
        break;
      case 33624336:
        logicalCheckResult.ResultCode = 13575U;
        break;
      case 33628224:
        logicalCheckResult.ResultCode = 13057U;
        break;
      case 33632400:
        logicalCheckResult.ResultCode = 13313U;
        break;
      case 33632512:
        logicalCheckResult.ResultCode = 13314U;
        break;
      case 33632560:
        logicalCheckResult.ResultCode = 13573U;
        break;
      case 33636368:
        logicalCheckResult.ResultCode = 12296U;
        break;
      case 33640464:
        logicalCheckResult.ResultCode = 12305U;
        break;
      case 33640480:
        logicalCheckResult.ResultCode = 12306U;
        break;
      case 42991632:
        logicalCheckResult.ResultCode = 12545U;
        break;
      default:
        logicalCheckResult.ResultCode = 1U;
        break;
    }
    logicalCheckResult.UpperBoundValue = *(int*) ((nint) pCppLogicalCheckResult + 12);
    logicalCheckResult.CurrentValue = *(int*) ((nint) pCppLogicalCheckResult + 16);
    // The message elements fill the existing MessageElementArray in place through the StringArray
    // overload. ResourceMessage is the handle at 40.
    CWOQnXUnitConverter.ConvertStringArray((StringArray*) ((nint) pCppLogicalCheckResult + 20), logicalCheckResult.MessageElementArray);
    logicalCheckResult.ResourceMessage = new string(Module1.cha((ATL.WideString*) ((nint) pCppLogicalCheckResult + 40)));
    return logicalCheckResult;
  }

  /// <summary>
  /// Same flow as the parameter host array, with a 12-byte stride. Existing entries are reused as
  /// targets, and a null element returns null at once.
  /// </summary>
  public static unsafe List<MSFData.SharedUnitInfo> ConvertUnitInfoArray(SharedUnitInfoArray* pCppUnitInfoArray, List<MSFData.SharedUnitInfo> pCsUnitInfoArray)
  {
    if (!(0 != (nint) pCppUnitInfoArray))
      return (List<MSFData.SharedUnitInfo>) null;
    List<MSFData.SharedUnitInfo> sharedUnitInfoList = pCsUnitInfoArray;
    if (null == sharedUnitInfoList)
      sharedUnitInfoList = new List<MSFData.SharedUnitInfo>();
    int num1 = sharedUnitInfoList.Count;
    while (num1 < *(int*) ((nint) pCppUnitInfoArray + 8))
    {
      sharedUnitInfoList.Add((MSFData.SharedUnitInfo) null);
      ++num1;
    }
    int num2 = 0;
    for (int index1 = 0; index1 < *(int*) ((nint) pCppUnitInfoArray + 8); ++index1)
    {
      MSFData.SharedUnitInfo sharedUnitInfo = CWOQnXUnitConverter.ConvertUnitInfo((CPNVSharedUnitInfo*) (*(int*) ((nint) pCppUnitInfoArray + 4) + num2), sharedUnitInfoList[index1]);
      if ((MSFData.SharedUnitInfo) null == sharedUnitInfo)
        return (List<MSFData.SharedUnitInfo>) null;
      sharedUnitInfoList[index1] = sharedUnitInfo;
      num2 += 12;
    }
    return sharedUnitInfoList;
  }

  /// <summary>
  /// Each 12-byte record is a type int at 0, a string handle at 4 and a number at 8. The type is
  /// cast with no range check.
  /// </summary>
  public static unsafe MSFData.SharedUnitInfo ConvertUnitInfo(CPNVSharedUnitInfo* pCppUnitInfo, MSFData.SharedUnitInfo pCsUnitInfo)
  {
    if (!(0 != (nint) pCppUnitInfo))
      return (MSFData.SharedUnitInfo) null;
    MSFData.SharedUnitInfo sharedUnitInfo = pCsUnitInfo;
    if ((MSFData.SharedUnitInfo) null == pCsUnitInfo)
      sharedUnitInfo = new MSFData.SharedUnitInfo();
    sharedUnitInfo.SharedInfoType = (MSFData.SharedUnitInfo.SharedUnitInfoType) (*(int*) pCppUnitInfo);
    sharedUnitInfo.StringValue = new string(Module1.cha((ATL.WideString*) ((nint) pCppUnitInfo + 4)));
    sharedUnitInfo.NumericValue = (uint) *(int*) ((nint) pCppUnitInfo + 8);
    return sharedUnitInfo;
  }

  /// <summary>
  /// Uses the allocate-if-null pattern with 20 bytes built by Module1.bul. Four 16-bit unit codes
  /// are written at 0 to 6, then ObjectID, the whitelisted ObjectType and ConnectPointType as
  /// 32-bit values. A null managed object returns null.
  /// </summary>
  public static unsafe _ST_PNV_UNIT_SPECIFIC_INFO* ConvertUnitSpecificInfo(
    MSFData.UnitSpecificInfo pCsUnitSpecificInfo,
    _ST_PNV_UNIT_SPECIFIC_INFO* pCppUnitSpecificInfo)
  {
    if (null == (object) pCsUnitSpecificInfo)
      return (_ST_PNV_UNIT_SPECIFIC_INFO*) 0;
    _ST_PNV_UNIT_SPECIFIC_INFO* cppUnitSpecificInfo = pCppUnitSpecificInfo;
    if (!(0 != (nint) pCppUnitSpecificInfo))
    {
      _ST_PNV_UNIT_SPECIFIC_INFO* allocatedUnitSpecificInfo = (_ST_PNV_UNIT_SPECIFIC_INFO*) Module1.@new(20U);
      bool constructed = false;
      try
      {
        cppUnitSpecificInfo = allocatedUnitSpecificInfo != null ? Module1.bul(allocatedUnitSpecificInfo) : (_ST_PNV_UNIT_SPECIFIC_INFO*) 0;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*) allocatedUnitSpecificInfo, 20U);
      }
      if (!(0 != (nint) cppUnitSpecificInfo))
        return (_ST_PNV_UNIT_SPECIFIC_INFO*) 0;
    }
    *(ushort*) cppUnitSpecificInfo = pCsUnitSpecificInfo.UnitSeries;
    *(ushort*) ((nint) cppUnitSpecificInfo + 2) = pCsUnitSpecificInfo.UnitClass;
    *(ushort*) ((nint) cppUnitSpecificInfo + 4) = pCsUnitSpecificInfo.UnitClassDetail;
    *(ushort*) ((nint) cppUnitSpecificInfo + 6) = pCsUnitSpecificInfo.UnitType;
    *(int*) ((nint) cppUnitSpecificInfo + 8) = (int) pCsUnitSpecificInfo.ObjectID;
    *(int*) ((nint) cppUnitSpecificInfo + 12) = (int) CWOQnXUnitConverter.ConvertObjectType(pCsUnitSpecificInfo.ObjectType);
    *(int*) ((nint) cppUnitSpecificInfo + 16) = (int) pCsUnitSpecificInfo.ConnectPointType;
    return cppUnitSpecificInfo;
  }

  /// <summary>
  /// Only the listed values pass through unchanged; any other, for example 9, 18 or 44, becomes 0.
  /// The reverse overload uses the same list, so a listed value survives a round trip and an
  /// unlisted one comes back as 0.
  /// </summary>
  public static MSFData.ObjectType ConvertObjectType(CPNVSCObject.EOBJECTTYPE CppObjectType)
  {
    MSFData.ObjectType csObjectType = (MSFData.ObjectType) 0;
    switch ((int) CppObjectType)
    {
      case 0: case 1: case 2: case 3: case 4: case 5: case 6: case 7: case 8:
      case 11: case 12: case 13: case 14: case 15: case 16: case 17:
      case 20: case 21:
      case 35: case 36: case 37: case 38:
      case 43:
        csObjectType = (MSFData.ObjectType) (int) CppObjectType;
        break;
    }
    return csObjectType;
  }

  public static CPNVSCObject.EOBJECTTYPE ConvertObjectType(MSFData.ObjectType CsObjectType)
  {
    CPNVSCObject.EOBJECTTYPE objectType = (CPNVSCObject.EOBJECTTYPE) 0;
    switch ((int) CsObjectType)
    {
      case 0: case 1: case 2: case 3: case 4: case 5: case 6: case 7: case 8:
      case 11: case 12: case 13: case 14: case 15: case 16: case 17:
      case 20: case 21:
      case 35: case 36: case 37: case 38:
      case 43:
        objectType = (CPNVSCObject.EOBJECTTYPE) (int) CsObjectType;
        break;
    }
    return objectType;
  }

  /// <summary>
  /// Listed values pass through unchanged, and anything else, such as 27 or 33, becomes 0. The
  /// overload below uses the same list in the other direction.
  /// </summary>
  public static MSFData.NetworkType ConvertNetworkType(CPNVSCObject.ENETWORKTYPE CppNetworkType)
  {
    MSFData.NetworkType csNetworkType = (MSFData.NetworkType) 0;
    switch ((int) CppNetworkType)
    {
      case 0:
      case 16: case 17: case 18: case 19: case 20: case 21: case 22: case 23: case 24: case 25: case 26:
      case 32:
      case 48: case 49:
      case 64:
      case 80:
      case 96: case 97: case 98: case 99: case 100: case 101: case 102:
        csNetworkType = (MSFData.NetworkType) (int) CppNetworkType;
        break;
    }
    return csNetworkType;
  }

  public static CPNVSCObject.ENETWORKTYPE ConvertNetworkType(MSFData.NetworkType CsNetworkType)
  {
    CPNVSCObject.ENETWORKTYPE networkType = (CPNVSCObject.ENETWORKTYPE) 0;
    switch ((int) CsNetworkType)
    {
      case 0:
      case 16: case 17: case 18: case 19: case 20: case 21: case 22: case 23: case 24: case 25: case 26:
      case 32:
      case 48: case 49:
      case 64:
      case 80:
      case 96: case 97: case 98: case 99: case 100: case 101: case 102:
        networkType = (CPNVSCObject.ENETWORKTYPE) (int) CsNetworkType;
        break;
    }
    return networkType;
  }

  /// <summary>
  /// Module1.bxj resolves the native map from both arguments. Each pair is then written through the
  /// value slot that Module1.bsf returns for its key.
  /// </summary>
  public static unsafe DWordToIntMap* ConvertZOrderMap(Dictionary<uint, int> pCsZOrderDictionary, DWordToIntMap* pCppZOrderMap)
  {
    pCppZOrderMap = Module1.bxj(pCsZOrderDictionary, pCppZOrderMap);
    if (!(0 != (nint) pCppZOrderMap))
      return (DWordToIntMap*) 0;
    foreach (KeyValuePair<uint, int> current in pCsZOrderDictionary)
      *Module1.bsf(pCppZOrderMap, current.Key) = current.Value;
    // The int at offset 12 must equal Dictionary.Count afterwards; a 3-pair dictionary needs it to
    // read 3. On a mismatch, the map goes to Module1.brn and null is returned.
    if (*(int*) ((nint) pCppZOrderMap + 12) != pCsZOrderDictionary.Count)
    {
      Module1.brn(pCppZOrderMap);
      return (DWordToIntMap*) 0;
    }
    return pCppZOrderMap;
  }

  /// <summary>
  /// Walks the native pairs starting from Module1.bvh and advances with Module1.bvi until it
  /// returns null. Each pair holds a 32-bit key followed by a 32-bit value.
  /// </summary>
  public static unsafe Dictionary<uint, int> ConvertZOrderMap(DWordToIntMap* objCppZOrderMap, Dictionary<uint, int> pCsZOrderDictionary)
  {
    if (!(0 != (nint) objCppZOrderMap))
      return (Dictionary<uint, int>) null;
    Dictionary<uint, int> dictionary = pCsZOrderDictionary;
    if (null == dictionary)
      dictionary = new Dictionary<uint, int>();
    DWordToIntMap.CPair* objCppPair = Module1.bvh(objCppZOrderMap);
    while (objCppPair != null)
    {
      // Dictionary.Add throws ArgumentException when the key is already present, so a supplied
      // dictionary must not share keys with the map.
      dictionary.Add(*(uint*) objCppPair, *(int*) ((nint) objCppPair + 4));
      objCppPair = Module1.bvi(objCppZOrderMap, objCppPair);
    }
    // If the count at offset 12 differs from the dictionary's count, the dictionary is cleared and
    // null is returned. For example, a supplied dictionary that already held 2 entries ends with 2
    // more than the map.
    if (*(int*) ((nint) objCppZOrderMap + 12) != dictionary.Count)
    {
      dictionary.Clear();
      return (Dictionary<uint, int>) null;
    }
    return dictionary;
  }

  /// <summary>
  /// Always appends: each 16-byte native entry, made of four string handles, becomes a new
  /// ParameterValue added at the end. Existing items are kept and not matched, and no count
  /// comparison follows, unlike the map converters.
  /// </summary>
  public static unsafe List<MSFData.ParameterValue> ConvertParameterValue(
    ParameterValueArray* pCppParaValueArray,
    List<MSFData.ParameterValue> pCsParaValueList)
  {
    if (!(0 != (nint) pCppParaValueArray))
      return (List<MSFData.ParameterValue>) null;
    List<MSFData.ParameterValue> paraValueList = pCsParaValueList;
    if (null == paraValueList)
      paraValueList = new List<MSFData.ParameterValue>();
    int index = 0;
    for (int num1 = 0; num1 < *(int*) ((nint) pCppParaValueArray + 8); ++num1)
    {
      MSFData.ParameterValue parameterValue = new MSFData.ParameterValue();
      // The entry address is the 32-bit data pointer at offset 4 plus 16*i; the four labels sit at
      // +0, +4, +8 and +12.
      nint valueWrap = (nint) (*(int*) ((nint) pCppParaValueArray + 4) + index);
      parameterValue.m_strBlockLabel = new string(Module1.cha((ATL.WideString*) valueWrap));
      parameterValue.m_strBlockParameterLabel = new string(Module1.cha((ATL.WideString*) (valueWrap + 4)));
      parameterValue.m_strBlockParameterMemberLabel = new string(Module1.cha((ATL.WideString*) (valueWrap + 8)));
      parameterValue.m_strValue = new string(Module1.cha((ATL.WideString*) (valueWrap + 12)));
      paraValueList.Add(parameterValue);
      index += 16;
    }
    return paraValueList;
  }

  /// <summary>
  /// Same flow as the Z-order writer: Module1.bxn resolves the map, Module1.buh gives the slot for
  /// each key, and a count at offset 12 that differs from the dictionary's count sends the map to
  /// Module1.bug and returns null.
  /// </summary>
  public static unsafe DWordToDWordMap* ConvertCopyPasteIDMap(Dictionary<uint, uint> pCsCopyPasteIDDictionary, DWordToDWordMap* pCppCopyPasteIDMap)
  {
    pCppCopyPasteIDMap = Module1.bxn(pCsCopyPasteIDDictionary, pCppCopyPasteIDMap);
    if (!(0 != (nint) pCppCopyPasteIDMap))
      return (DWordToDWordMap*) 0;
    foreach (KeyValuePair<uint, uint> current in pCsCopyPasteIDDictionary)
      *(int*) Module1.buh(pCppCopyPasteIDMap, current.Key) = (int) current.Value;
    if (*(int*) ((nint) pCppCopyPasteIDMap + 12) != pCsCopyPasteIDDictionary.Count)
    {
      Module1.bug(pCppCopyPasteIDMap);
      return (DWordToDWordMap*) 0;
    }
    return pCppCopyPasteIDMap;
  }

  /// <summary>
  /// Standard dispose pattern: managed cleanup happens only when disposing is true.
  /// </summary>
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
      ReleaseManagedResources();
  }

  public void Dispose()
  {
    Dispose(true);
    // Tells the runtime not to run a finalizer for this instance after explicit disposal.
    GC.SuppressFinalize((object) this);
  }
}
