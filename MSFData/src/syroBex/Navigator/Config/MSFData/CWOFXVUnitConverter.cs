/*
 * Translates between the native editor's unit, network, property, parameter and object-ID
 * structures and the managed MSFData objects, reading and writing each field at a fixed byte
 * offset of a 32-bit layout. Readers run as a chain: a derived type's overload calls its base
 * type's overload first, down to the SCObject level, and then reads its own fields at higher
 * offsets. Most writers first take a target pointer from a Module1 helper, run the base chain, and
 * then write their own fields. List converters pad or extend a managed list and walk the native
 * buffer with a fixed stride per element, and small helpers convert codes, colours, points,
 * booleans and enums.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;


namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
    /// Static converters between the native editor's structures and the managed MSFData objects.
    /// Every native structure is read and written by fixed byte offsets, so each offset here must
    /// match the native layout exactly. The instance holds no state, and Dispose has nothing to
    /// release. Managed-to-native overloads return the native pointer, or null on failure.
    /// Native-to-managed overloads fill the managed object passed in, or a new one when it is null,
    /// and return null when the native pointer is null.
    /// </summary>
    internal partial class CWOFXVUnitConverter : IDisposable
    {
        /// <summary>
        /// Nothing is initialised here, because every conversion method is static and takes all of
        /// its input as arguments. An instance carries no data from one call to the next, so any
        /// number of instances behave the same, and creating one changes nothing for the static
        /// calls.
        /// </summary>
        public CWOFXVUnitConverter()
        {
        }

        /// <summary>
        /// Reached only from Dispose(true). The class has no fields to release, so the body is
        /// empty and Dispose can be called any number of times without effect. Anything added here
        /// later runs only on the disposing path, never from a finalizer.
        /// </summary>
        private void ReleaseManagedResources()
        {
        }

        /// <summary>
        /// Only the managed codes 0 and 65281 have their own native value. Every other input,
        /// negatives included, collapses to 4043440128.
        /// </summary>
        public static uint ConvertManagedToWOCode(int iErrorCode)
        {
            // The default is set first, and at most one branch below overwrites it. Trace: 0 fails
            // the first test, takes the else branch and returns 16908288. 65281 passes the first
            // test, matches the second and returns 4043440143. Inputs such as 7 or -1 pass the
            // first test, fail the second and keep this value.
            uint result = 4043440128u;
            if (iErrorCode != 0)
            {
                if (iErrorCode == 65281)
                {
                    result = 4043440143u;
                }
            }
            else
            {
                // Zero is the only input with its own branch at this level. ConvertWOToManagedCode
                // maps 16908288 back to 0, so this pair is one of the two exact round trips
                // between the tables.
                result = 16908288u;
            }
            return result;
        }

        /// <summary>
        /// Maps a native result code back to a managed error code. Unknown codes become 1,
        /// including 4043440141 and the generic 4043440128 that ConvertManagedToWOCode emits. So
        /// only 0 and 65281 survive a round trip: 0 -&gt; 16908288 -&gt; 0, and 65281 -&gt;
        /// 4043440143 -&gt; 65281. Every other managed code comes back as 1.
        /// </summary>
        public static int ConvertWOToManagedCode(uint dwWOCode)
        {
            // Trace for 4043440140: it is at or below 4043440142 and not equal to it, so the inner
            // test applies. It is above 4043440139, so the else-if is tried, matches, and the
            // result is 13061. The code 4043440141 follows the same path, fails that equality and
            // keeps this default of 1.
            int result = 1;
            // The comparisons split the range at 4043440142. Codes at or below it are matched one
            // by one. Codes above it go through the offset switch below.
            if (dwWOCode <= 4043440142u)
            {
                if (dwWOCode != 4043440142u)
                {
                    if (dwWOCode <= 4043440139u)
                    {
                        if (dwWOCode != 4043440139u)
                        {
                            // Only codes below 4043440139 get here. Of those, just 16908288 and
                            // 16908289 are named: the first returns 0 and the second returns 2,
                            // while any other value, such as 16908290 or 0, keeps 1.
                            // ConvertManagedToWOCode produces 16908288 for a managed 0 but
                            // produces 16908289 for no input.
                            if (dwWOCode != 16908288u)
                            {
                                if (dwWOCode == 16908289u)
                                {
                                    result = 2;
                                }
                            }
                            else
                            {
                                result = 0;
                            }
                        }
                        else
                        {
                            result = 13060;
                        }
                    }
                    else if (dwWOCode == 4043440140u)
                    {
                        result = 13061;
                    }
                }
                else
                {
                    result = 23095;
                }
            }
            else
            {
                // The sum wraps modulo 2^32, so these cases are consecutive native codes. Case 0
                // is 4043440143, because 4043440143 + 251527153 = 2^32. Case 1 is 4043440144, and
                // so on up to case 3 at 4043440146. Any other code above 4043440142 keeps the
                // default 1.
                switch (dwWOCode + 251527153u)
                {
                    // Trace: 4043440145 + 251527153 = 4294967298, which wraps to 2 and selects
                    // 23058. For 4043440147 the sum wraps to 4, which no case lists, so the
                    // default 1 stays. The maximum uint, 4294967295, wraps to 251527152, also
                    // unlisted.
                    case 0u:
                        result = 65281;
                        break;
                    case 1u:
                        result = 23081;
                        break;
                    case 2u:
                        result = 23058;
                        break;
                    case 3u:
                        result = 13065;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// The SCBitmap writer repeats this same null test and GetHbitmap call inline rather than
        /// calling this method. The handle returned is a separate GDI object from the managed
        /// Bitmap, so disposing pCsBitmap afterwards leaves the handle usable. Deleting it is left
        /// to whoever receives it, since nothing in this class keeps or deletes it.
        /// </summary>
        public static unsafe HBITMAP__* ConvertBitmap(Bitmap pCsBitmap)
        {
            HBITMAP__* result;
            // A null Bitmap gives a null handle. Otherwise GetHbitmap creates a new GDI bitmap on
            // each call, and the caller receives it.
            if (null == pCsBitmap)
            {
                result = null;
            }
            else
            {
                IntPtr hbitmap = pCsBitmap.GetHbitmap();
                result = (HBITMAP__*)hbitmap.ToPointer();
            }
            return result;
        }

        /// <summary>
        /// The null test compares the pointer as a 32-bit integer, as every null test in this class
        /// does, in line with the 32-bit layouts the offsets describe. A non-null handle produces a
        /// new Bitmap, which the caller then owns and is responsible for disposing.
        /// </summary>
        public static unsafe Bitmap ConvertBitmap(HBITMAP__* CppBitmap)
        {
            Bitmap result;
            if (0 == (int)((UIntPtr)CppBitmap))
            {
                result = null;
            }
            else
            {
                // Image.FromHbitmap copies the pixels. The handle stays owned by whoever passed it
                // in.
                result = Image.FromHbitmap((IntPtr)(void*)CppBitmap);
            }
            return result;
        }

        /// <summary>
        /// Native coordinates are in hundredths. For example, 1250 becomes 12.5. int.MinValue marks
        /// an unset axis and becomes negative infinity, and each axis is checked on its own. X is
        /// at byte 0 and Y at byte 4.
        /// </summary>
        public static unsafe PointF ConvertPoint(tagPOINT* CppPoint)
        {
            // Trace for native {1250, int.MinValue}: X passes its test and becomes 12.5, Y fails
            // it and keeps negative infinity, so the result is (12.5, -Infinity). With {0, 0} both
            // axes become 0, which is a real position at the origin and not the unset marker.
            PointF result = default(PointF);
            result.X = float.NegativeInfinity;
            result.Y = float.NegativeInfinity;
            int num = *(int*)CppPoint;
            if (int.MinValue != num)
            {
                // num is converted to float before the division, so magnitudes above 16777216
                // already lose their last digit. For example, 16777217 is treated as 16777216 and
                // reads as about 167772.16. Within the usual drawing range, every value keeps two
                // exact decimal places.
                result.X = (float)((float)num / 100.0);
            }
            int num2 = *(int*)((byte*)CppPoint + 4L);
            if (int.MinValue != num2)
            {
                result.Y = (float)((float)num2 / 100.0);
            }
            return result;
        }

        /// <summary>
        /// Also in hundredths, but with no unset marker. For example, int.MinValue would become
        /// -21474836.48.
        /// </summary>
        public static unsafe SizeF ConvertSize(tagSIZE* CppSize)
        {
            // Width comes from byte 0 and Height from byte 4, each divided by 100 with the same
            // float conversion as ConvertPoint. Trace: native {300, 150} gives a size of 3 by 1.5.
            // Negative values pass through as negative sizes, and no argument check is made, so
            // the pointer must not be null.
            return new SizeF
            {
                Width = (float)((float)(*(int*)CppSize) / 100.0),
                Height = (float)((float)(*(int*)((byte*)CppSize + 4L)) / 100.0)
            };
        }

        /// <summary>
        /// Copies a fixed-size TCHAR field into a managed string. pCsTCHARArray is not read, only
        /// overwritten. A null source gives null. A MaxCount of 0 gives an empty string.
        /// </summary>
        public static unsafe string ConvertTCHARArray(char* pCppTCHARArray, uint MaxCount, string pCsTCHARArray)
        {
            // The incoming pCsTCHARArray is only replaced locally and returned, so callers must
            // use the return value. The SCObject reader does this by assigning the result back to
            // ObjectName. On the null and zero-length paths the old managed text is not used at
            // all.
            string result;
            if (0 == (int)((UIntPtr)(void*)pCppTCHARArray))
            {
                result = null;
            }
            else
            {
                // 1u > MaxCount holds only for 0, the one size too small even for a terminator. In
                // that case no buffer is requested and cds is not called, so an empty field costs
                // no native allocation.
                if (1u > MaxCount)
                {
                    result = "";
                }
                else
                {
                    uint num;
                    // The buffer is MaxCount two-byte characters. For example, 33 gives 66 bytes.
                    // Above 2147483647 the doubling would overflow 32 bits, so the size is capped
                    // at uint.MaxValue.
                    if (MaxCount <= 2147483647u)
                    {
                        // Trace: MaxCount 33 gives 66 bytes, and MaxCount 2147483647 gives
                        // 4294967294, the largest doubled value that still fits in 32 bits.
                        num = MaxCount * 2u;
                    }
                    else
                    {
                        // For MaxCount 2147483648 the doubled value would be 2^32, which wraps to
                        // 0 in uint arithmetic. The cap keeps that input from turning into a
                        // zero-byte request.
                        num = uint.MaxValue;
                    }
                    // cds is given a size in bytes, while wcsncpy_s below is given MaxCount in
                    // characters. The two agree because each character here is two bytes wide.
                    char* ptr = (char*)(void*)Module1.cds(num);
                    if (0 == (int)((UIntPtr)(void*)ptr))
                    {
                        // If cds returns no buffer, the result is null rather than an empty
                        // string.
                        result = null;
                    }
                    else
                    {
                        // Passing uint.MaxValue as the count is the CRT's truncate mode. At most
                        // MaxCount - 1 characters are copied and the result is always terminated,
                        // so an unterminated source field cannot overrun the buffer.
                        Module1.wcsncpy_s(ptr, MaxCount, pCppTCHARArray, uint.MaxValue);
                        // new string(char*) reads up to the first NUL, which the truncating copy
                        // has just written. So the length is that of the copied text, not
                        // MaxCount. Trace: a field holding AB followed by a NUL gives AB even with
                        // MaxCount 33.
                        pCsTCHARArray = new string(ptr);
                        // The temporary buffer from cds is handed back to ccl only after the
                        // managed string has copied it.
                        Module1.ccl((void*)ptr);
                        result = pCsTCHARArray;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the two 32-bit halves as one little-endian 64-bit value, low half first. A null
        /// pointer gives 0.
        /// </summary>
        public static unsafe ulong ConvertFileTime(_FILETIME* pCppFileTime)
        {
            // Trace: a low half of 0x00000001 and a high half of 0x00000002 give
            // 0x0000000200000001. The read is signed and then cast to ulong, so a source with its
            // top bit set yields a large unsigned value rather than a negative one.
            ulong result;
            if (0 == (int)((UIntPtr)pCppFileTime))
            {
                result = 0uL;
            }
            else
            {
                result = (ulong)(*(long*)pCppFileTime);
            }
            return result;
        }

        /// <summary>
        /// Returns exactly 1 or 0. Paired with the int overload below, a native 5 reads as true and
        /// is written back as 1, so a nonzero native value other than 1 is not preserved across a
        /// round trip.
        /// </summary>
        public static int ConvertBoolean([MarshalAs(UnmanagedType.U1)] bool CsBoolean)
        {
            int result;
            if (!CsBoolean)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// The return value is marshalled as a one-byte boolean, matching the U1 parameter of the
        /// other overload. Trace: -1, 1 and 7 all return true, and only 0 returns false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ConvertBoolean(int CppBoolean)
        {
            int num;
            // Any nonzero native value is true, not just 1.
            if (0 == CppBoolean)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num != 0;
        }

        /// <summary>
        /// The test is a single equality against Checked, so it does not depend on the numeric
        /// values of the other MenuStatus members. Any value not equal to Checked, named or not,
        /// returns 0.
        /// </summary>
        public static int ConvertMenuStatus(MSFData.MenuStatus CsMenuStatus)
        {
            // Only Checked maps to 1. Every other status maps to 0.
            return (MSFData.MenuStatus.Checked == CsMenuStatus) ? 1 : 0;
        }

        /// <summary>
        /// A null item returns null before the managed object is touched, so a supplied pCsColor
        /// keeps its old values. Both reads go through the uint helpers below. The colour goes
        /// through the 0x00BBGGRR decoder and so always comes back opaque. The pen style goes
        /// through the low-four-bit table of ConvertPenStyle.
        /// </summary>
        public static unsafe Data.ColorInfo ConvertColor(_ST_IQWC_ND_COLORFONT_ITEM* pCppColor, Data.ColorInfo pCsColor)
        {
            if (0 == (int)((UIntPtr)(void*)pCppColor))
            {
                return null;
            }
            Data.ColorInfo colorInfo = pCsColor ?? new Data.ColorInfo();
            // The colour is read from byte 128 and the pen style from byte 100.
            Color color = CWOFXVUnitConverter.ConvertColor((uint)(*(int*)((byte*)pCppColor + 128L)));
            colorInfo.Color = color;
            colorInfo.LineStyle = CWOFXVUnitConverter.ConvertPenStyle((uint)(*(int*)((byte*)pCppColor + 100L)));
            return colorInfo;
        }

        /// <summary>
        /// Packs into the GDI 0x00BBGGRR layout. For example, R=0x12, G=0x34, B=0x56 gives
        /// 0x00563412. Alpha is dropped.
        /// </summary>
        public static uint ConvertColor(Color CsColor)
        {
            int num = (int)CsColor.B << 8;
            // B is shifted first, then G is ORed in and the pair is shifted again. This leaves B
            // in bits 16 to 23 and G in bits 8 to 15, and R is ORed last into bits 0 to 7. Each
            // channel is a single byte, so no bits reach the top byte, and the result never
            // exceeds 0x00FFFFFF.
            int num2 = (CsColor.G | num) << 8;
            return (uint)(CsColor.R | num2);
        }

        /// <summary>
        /// Reads 0x00BBGGRR. The top byte is ignored and the result is always fully opaque. So a
        /// managed colour with alpha below 255 does not survive a round trip.
        /// </summary>
        public static Color ConvertColor(uint CppColor)
        {
            // Trace: 0xFF563412 gives R = 0x12, G = 0x34 and B = 0x56. The 0xFF top byte is masked
            // away, and Color.FromArgb with three arguments fixes alpha at 255.
            return Color.FromArgb((int)((byte)(CppColor & 255u)), (int)((byte)((CppColor >> 8) & 255u)), (int)((byte)((CppColor >> 16) & 255u)));
        }

        /// <summary>
        /// Decodes the pen style stored at byte 100 of a colour item, as read by the item overload
        /// of ConvertColor. Because of the mask, every possible uint lands on one of sixteen
        /// values, so this method cannot throw and always returns a defined DashStyle.
        /// </summary>
        public static DashStyle ConvertPenStyle(uint CppPenStyle)
        {
            DashStyle result = DashStyle.Solid;
            // Only the low four bits select the style, so bits above them are ignored. For
            // example, 0x00010003 masks to 3 and gives DashDot. Values 5 to 15 keep the Solid
            // default.
            switch ((int)(CppPenStyle & 15u))
            {
                case 0:
                    result = DashStyle.Solid;
                    break;
                case 1:
                    result = DashStyle.Dash;
                    break;
                case 2:
                    result = DashStyle.Dot;
                    break;
                case 3:
                    result = DashStyle.DashDot;
                    break;
                case 4:
                    result = DashStyle.DashDotDot;
                    break;
            }
            return result;
        }

        public static int ConvertActiveToolStatus(ActiveToolStatus CsActiveToolStatus)
        {
            // A plain cast in both directions. The managed and native enums must keep identical
            // numeric values, and out-of-range values pass through unchecked.
            return (int)CsActiveToolStatus;
        }

        public static ActiveToolStatus ConvertActiveToolStatus(int CppActiveToolStatus)
        {
            // A plain cast accepts any int, so a native value with no named ActiveToolStatus
            // member still comes back as an unnamed enum value. Nothing in this class checks the
            // range, so callers that switch on the result need their own default case.
            return (ActiveToolStatus)CppActiveToolStatus;
        }

        /// <summary>
        /// The array overloads delegate to Module1 helpers. The ID array uses bsd to write and bsc
        /// to read, while both Int32 directions use bsb overloads.
        /// </summary>
        public static unsafe Int32Array* ConvertInt32Array(List<int> pCsInt32Array, Int32Array* pCppInt32Array)
        {
            // The helper's result is returned unchanged. This overload adds no null test of its
            // own, so whatever bsb returns for a null list or pointer is exactly what the caller
            // sees.
            return Module1.bsb(pCsInt32Array, pCppInt32Array);
        }

        public static unsafe List<int> ConvertInt32Array(Int32Array* pCppInt32Array, List<int> pCsInt32Array)
        {
            // Reading also goes through a bsb overload, chosen by the argument types. The returned
            // list is passed straight back without any check here, so callers should use the
            // return value rather than assume their list was filled.
            return Module1.bsb(pCppInt32Array, pCsInt32Array);
        }

        public static unsafe DWordArray* ConvertPNVObjectIDArray(List<uint> CsPNVObjectIDArray, DWordArray* CppPNVObjectIDArray)
        {
            // Object-ID arrays are written with bsd and read with bsc. The SC object converters
            // below use the same pair for their embedded ID arrays at bytes 284, 238, 282 and 318.
            // Each time, the helper's return value is ignored, so an array step cannot make a unit
            // conversion fail.
            return Module1.bsd(CsPNVObjectIDArray, CppPNVObjectIDArray);
        }

        public static unsafe List<uint> ConvertPNVObjectIDArray(DWordArray* pCppPNVObjectIDArray, List<uint> pCsPNVObjectIDArray)
        {
            return Module1.bsc(pCppPNVObjectIDArray, pCsPNVObjectIDArray);
        }

        /// <summary>
        /// The count at byte 8 and the buffer at byte 4 follow the 20-byte MFC array layout
        /// declared with the native types: vtable, data, size. Trace: a native count of 3 with a
        /// caller list of five strings adds no padding, replaces entries 0 to 2, and leaves entries
        /// 3 and 4 with their old text.
        /// </summary>
        public static unsafe List<string> ConvertStringArray(CStringArray* CppStringArray, List<string> pCsStringArray)
        {
            if (0 == (int)((UIntPtr)CppStringArray))
            {
                return null;
            }
            // A supplied list is filled in place and returned, so on success the caller's list and
            // the result are the same object. A null argument gives a new list that the caller
            // receives only through the return value.
            List<string> list = pCsStringArray ?? new List<string>();
            int num = list.Count;
            // The list is padded with nulls up to the native element count, which is kept at byte
            // 8. Entries beyond that count are left as they were, so a longer list is never
            // trimmed.
            while (num < *(int*)((byte*)CppStringArray + 8L))
            {
                list.Add(null);
                num++;
            }
            // converted counts the elements stored, and it is the only value compared with the
            // native count at the end. index drives the reads and rises together with converted,
            // so the two are equal on every pass, and the final test only fails when the loop
            // stopped early.
            int converted = 0;
            int index = 0;
            int count = *(int*)((byte*)CppStringArray + 8L);
            while (index < count)
            {
                // Same bounds rule as the native array accessor: an out-of-range index raises the
                // MFC invalid-argument exception instead of reading past the buffer.
                if (index < 0 || index >= count)
                {
                    Module1.AfxThrowInvalidArgException();
                    break;
                }
                // Elements are read from the buffer pointer at byte 4, 4 bytes each. For example,
                // index 3 is at buffer + 12.
                string text = new string(Module1.cdq((WideString*)(*(int*)((byte*)CppStringArray + 4L) + index * 4)));
                if (null == text)
                {
                    break;
                }
                list[index] = text;
                converted++;
                index++;
                // The count is re-read on every pass rather than cached from before the loop.
                count = *(int*)((byte*)CppStringArray + 8L);
            }
            // Returns null unless every native element was converted. On that path the caller's
            // list has already been padded and partly overwritten.
            return (*(int*)((byte*)CppStringArray + 8L) > converted) ? null : list;
        }

        /// <summary>
        /// Same body as the CStringArray overload, and only the pointer type differs. This lets
        /// ConvertLogicalCheckResult pass its embedded StringArray at byte 20 without a cast, and
        /// the same padding, in-place replacement and all-or-null result rules apply.
        /// </summary>
        public static unsafe List<string> ConvertStringArray(StringArray* CppStringArray, List<string> pCsStringArray)
        {
            if (0 == (int)((UIntPtr)CppStringArray))
            {
                return null;
            }
            List<string> list = pCsStringArray ?? new List<string>();
            int num = list.Count;
            // Same layout and rules as the CStringArray overload: count at byte 8, buffer pointer
            // at byte 4, 4 bytes per element.
            while (num < *(int*)((byte*)CppStringArray + 8L))
            {
                list.Add(null);
                num++;
            }
            int converted = 0;
            int index = 0;
            int count = *(int*)((byte*)CppStringArray + 8L);
            while (index < count)
            {
                if (index < 0 || index >= count)
                {
                    Module1.AfxThrowInvalidArgException();
                    break;
                }
                string text = new string(Module1.cdq((WideString*)(*(int*)((byte*)CppStringArray + 4L) + index * 4)));
                if (null == text)
                {
                    break;
                }
                list[index] = text;
                converted++;
                index++;
                count = *(int*)((byte*)CppStringArray + 8L);
            }
            // Returns null unless every element was converted. The caller's list may already be
            // partly changed.
            return (*(int*)((byte*)CppStringArray + 8L) > converted) ? null : list;
        }

        /// <summary>
        /// The ASLINK unit has no fields of its own here. It is filled completely by the
        /// SCUnitConfigAbstract level, which reads the object fields and then the ID at byte 230.
        /// On failure null is returned, even though a supplied object may already have been changed
        /// by the base reads.
        /// </summary>
        public static unsafe SCASLINKUnitConfig ConvertSCObject(CPNVSCASLINKUnitConfig* pCppSCASLinkUnitConfig, SCASLINKUnitConfig pCsSCASLinkUnitConfig)
        {
            if (0 == (int)((UIntPtr)pCppSCASLinkUnitConfig))
            {
                return null;
            }
            SCASLINKUnitConfig result = pCsSCASLinkUnitConfig ?? new MSFData.SCASLINKUnitConfig();
            return (null == CWOFXVUnitConverter.ConvertSCObject((CPNVSCUnitConfigAbstract*)pCppSCASLinkUnitConfig, (SCUnitConfigAbstract)result)) ? null : result;
        }

        /// <summary>
        /// Managed-to-native chains run base first, then each derived level's own fields. A null
        /// from any level stops the chain and returns null.
        /// </summary>
        public static unsafe CPNVSCUnitConfigAbstract* ConvertSCObject(SCUnitConfigAbstract pCsSCUnitConfigAbstract, CPNVSCUnitConfigAbstract* pCppSCUnitConfigAbstract)
        {
            // bsy may return a different pointer from the one passed in, and every later write
            // goes to the returned pointer, which is also what the caller receives. A null from
            // bsy stops the conversion before any field is written.
            pCppSCUnitConfigAbstract = Module1.bsy(pCsSCUnitConfigAbstract, pCppSCUnitConfigAbstract);
            if (0 == (int)((UIntPtr)pCppSCUnitConfigAbstract))
            {
                return null;
            }
            // The common object fields are written first. If that step returns null, this level
            // stops and the caller gets null, while whatever the base step already wrote stays in
            // the native object.
            if (0 == (int)((UIntPtr)CWOFXVUnitConverter.ConvertSCObject((SCObject)pCsSCUnitConfigAbstract, (CPNVSCObject*)pCppSCUnitConfigAbstract)))
            {
                return null;
            }
            // This type keeps its UnitConfigID at byte 230, after the common object fields that
            // the base call writes.
            CWOFXVUnitConverter.ConvertObjectID(pCsSCUnitConfigAbstract.UnitConfigID, (STOBJECTID*)((byte*)pCppSCUnitConfigAbstract + 230L));
            // ConvertObjectID's result is not checked. A null UnitConfigID makes it return null
            // without writing, so byte 230 keeps its previous contents and the pointer is still
            // returned as a success.
            return pCppSCUnitConfigAbstract;
        }

        /// <summary>
        /// Reads the object fields first. If that step fails, result is discarded and null is
        /// returned, even when a caller-supplied object was partly filled.
        /// </summary>
        public static unsafe SCUnitConfigAbstract ConvertSCObject(CPNVSCUnitConfigAbstract* pCppSCUnitConfigAbstract, SCUnitConfigAbstract pCsSCUnitConfigAbstract)
        {
            if (0 == (int)((UIntPtr)pCppSCUnitConfigAbstract))
            {
                return null;
            }
            // The object is created as a plain SCUnitConfigAbstract only when none is supplied. A
            // derived caller, such as the ASLINK overload, passes its own object, so its derived
            // type is kept through the whole chain.
            SCUnitConfigAbstract result = pCsSCUnitConfigAbstract ?? new MSFData.SCUnitConfigAbstract();
            if (null == CWOFXVUnitConverter.ConvertSCObject((CPNVSCObject*)pCppSCUnitConfigAbstract, (SCObject)result))
            {
                return null;
            }
            // The base conversion has already set UnitConfigID from the common field at byte 178.
            // This overwrites it with the value at byte 230. The base call must stay first, or the
            // 178 value would win.
            result.UnitConfigID = CWOFXVUnitConverter.ConvertObjectID((STOBJECTID*)((byte*)pCppSCUnitConfigAbstract + 230L), result.UnitConfigID);
            return result;
        }

        /// <summary>
        /// A general unit is read through the bitmap level. So it receives the object fields, the
        /// image built from the handle at byte 230, and the shape pointer at byte 234, and it has
        /// no further fields of its own. Null from the bitmap level becomes null here, after the
        /// old image has already been disposed.
        /// </summary>
        public static unsafe SCGeneralUnit ConvertSCObject(CPNVSCBitmap* pCppSCLinkFile, SCGeneralUnit pCsSCGeneralUnit)
        {
            if (0 == (int)((UIntPtr)pCppSCLinkFile))
            {
                return null;
            }
            SCGeneralUnit result = pCsSCGeneralUnit ?? new MSFData.SCGeneralUnit();
            // The existing image is disposed and cleared first. The SCBitmap conversion below only
            // loads an image when Bitmap is null, so this forces a fresh image from the native
            // handle on every call.
            if (null != result.Bitmap)
            {
                Bitmap bitmap = result.Bitmap;
                if (bitmap != null)
                {
                    bitmap.Dispose();
                }
                result.Bitmap = null;
            }
            return (null == CWOFXVUnitConverter.ConvertSCObject(pCppSCLinkFile, (SCBitmap)result)) ? null : result;
        }

        /// <summary>
        /// Adds nothing beyond the baseless level: the previous and next IDs at 276 and 280, the
        /// accessory ID array at 284 and the external power value at 304, all after the unit
        /// fields. A caller-supplied object keeps its derived type, because it is only viewed as
        /// SCBaseless.
        /// </summary>
        public static unsafe SCBaselessPowerUnit ConvertSCObject(CPNVSCBaselessPowerUnit* pCppSCBaselessPowerUnit, SCBaselessPowerUnit pCsSCBaselessPowerUnit)
        {
            if (0 == (int)((UIntPtr)pCppSCBaselessPowerUnit))
            {
                return null;
            }
            SCBaselessPowerUnit result = pCsSCBaselessPowerUnit ?? new MSFData.SCBaselessPowerUnit();
            return (null == CWOFXVUnitConverter.ConvertSCObject((CPNVSCBaseless*)pCppSCBaselessPowerUnit, (SCBaseless)result)) ? null : result;
        }

        /// <summary>
        /// The base chain is object, then unit, then baseless. The baseless part ends with the
        /// 4-byte external power value at 304, so this type's own fields start at 308, right after
        /// it.
        /// </summary>
        public static unsafe SCBaselessCPUUnit ConvertSCObject(CPNVSCBaselessCPUUnit* pCppSCBaselessCPUUnit, SCBaselessCPUUnit pCsSCBaselessCPUUnit)
        {
            if (0 == (int)((UIntPtr)pCppSCBaselessCPUUnit))
            {
                return null;
            }
            SCBaselessCPUUnit result = pCsSCBaselessCPUUnit ?? new MSFData.SCBaselessCPUUnit();
            if (null == CWOFXVUnitConverter.ConvertSCObject((CPNVSCBaseless*)pCppSCBaselessCPUUnit, (SCBaseless)result))
            {
                return null;
            }
            // ProjectName is at byte 308 and PackageType at byte 312 for this type. SCCPUUnit uses
            // bytes 278 and 276 instead.
            result.ProjectName = new string(Module1.cdq((WideString*)((byte*)pCppSCBaselessCPUUnit + 308L)));
            // PackageType is two bytes wide, so the next field, used by the FX CPU level, starts
            // at byte 314 right after it. A 16-bit value read here is always in the range 0 to
            // 65535.
            result.PackageType = *(ushort*)((byte*)pCppSCBaselessCPUUnit + 312L);
            return result;
        }

        /// <summary>
        /// bss supplies the target. The baseless level writes the object, unit and baseless fields,
        /// and this level adds only the FX unit type at 308. The same offset holds ProjectName in
        /// the baseless CPU layout, so the two native types differ right after their common
        /// baseless part.
        /// </summary>
        public static unsafe CPNVSCBaselessFXUnit* ConvertSCObject(SCBaselessFXUnit pCsSCBaselessFXUnit, CPNVSCBaselessFXUnit* pCppSCBaselessFXUnit)
        {
            pCppSCBaselessFXUnit = Module1.bss(pCsSCBaselessFXUnit, pCppSCBaselessFXUnit);
            if (0 == (int)((UIntPtr)pCppSCBaselessFXUnit))
            {
                return null;
            }
            if (0 == (int)((UIntPtr)CWOFXVUnitConverter.ConvertSCObject((SCBaseless)pCsSCBaselessFXUnit, (CPNVSCBaseless*)pCppSCBaselessFXUnit)))
            {
                return null;
            }
            *(int*)((byte*)pCppSCBaselessFXUnit + 308L) = (int)pCsSCBaselessFXUnit.BaselessUnitType;
            return pCppSCBaselessFXUnit;
        }

        /// <summary>
        /// Reads the same four bytes at 308 that the writer stores and casts them to
        /// BaselessFXUnitType without a range check. So an unknown native value arrives as an
        /// unnamed enum value rather than failing.
        /// </summary>
        public static unsafe SCBaselessFXUnit ConvertSCObject(CPNVSCBaselessFXUnit* pCppSCBaselessFXUnit, SCBaselessFXUnit pCsSCBaselessFXUnit)
        {
            if (0 == (int)((UIntPtr)pCppSCBaselessFXUnit))
            {
                return null;
            }
            SCBaselessFXUnit result = pCsSCBaselessFXUnit ?? new MSFData.SCBaselessFXUnit();
            if (null == CWOFXVUnitConverter.ConvertSCObject((CPNVSCBaseless*)pCppSCBaselessFXUnit, (SCBaseless)result))
            {
                return null;
            }
            result.BaselessUnitType = (BaselessFXUnitType)(*(int*)((byte*)pCppSCBaselessFXUnit + 308L));
            return result;
        }

        /// <summary>
        /// bsr supplies the target. The unit level writes the object and unit fields, ending with
        /// Own at 264. Then this level fills 276 to 307 with two IDs, the accessory array and the
        /// external power value.
        /// </summary>
        public static unsafe CPNVSCBaseless* ConvertSCObject(SCBaseless pCsSCBaseless, CPNVSCBaseless* pCppSCBaseless)
        {
            pCppSCBaseless = Module1.bsr(pCsSCBaseless, pCppSCBaseless);
            if (0 == (int)((UIntPtr)pCppSCBaseless))
            {
                return null;
            }
            if (0 == (int)((UIntPtr)CWOFXVUnitConverter.ConvertSCObject((SCUnit)pCsSCBaseless, (CPNVSCUnit*)pCppSCBaseless)))
            {
                return null;
            }
            *(int*)((byte*)pCppSCBaseless + 276L) = (int)pCsSCBaseless.PrevObjectID;
            *(int*)((byte*)pCppSCBaseless + 280L) = (int)pCsSCBaseless.NextObjectID;
            // bsd's return value is not checked here, so the accessory array step cannot stop the
            // conversion or change the returned pointer.
            Module1.bsd(pCsSCBaseless.AccessoryArray, (DWordArray*)((byte*)pCppSCBaseless + 284L));
            *(int*)((byte*)pCppSCBaseless + 304L) = (int)pCsSCBaseless.ExternalPowerInfo;
            return pCppSCBaseless;
        }

        public static unsafe SCBaseless ConvertSCObject(CPNVSCBaseless* pCppSCBaseless, SCBaseless pCsSCBaseless)
        {
            if (0 == (int)((UIntPtr)pCppSCBaseless))
            {
                return null;
            }
            SCBaseless result = pCsSCBaseless ?? new MSFData.SCBaseless();
            if (null == CWOFXVUnitConverter.ConvertSCObject((CPNVSCUnit*)pCppSCBaseless, (SCUnit)result))
            {
                return null;
            }
            // The IDs are stored as signed ints and reinterpreted as uint, so a native -1 reads
            // back as 4294967295. The writer's (int) casts reverse this exactly, so every 32-bit
            // ID survives a round trip.
            result.PrevObjectID = (uint)(*(int*)((byte*)pCppSCBaseless + 276L));
            result.NextObjectID = (uint)(*(int*)((byte*)pCppSCBaseless + 280L));
            // The accessory IDs at byte 284 are filled into the AccessoryArray the object already
            // holds.
            Module1.bsc((DWordArray*)((byte*)pCppSCBaseless + 284L), result.AccessoryArray);
            result.ExternalPowerInfo = (uint)(*(int*)((byte*)pCppSCBaseless + 304L));
            return result;
        }

        /// <summary>
        /// A link file is read purely at the SCObject level. The overload takes a plain
        /// CPNVSCObject pointer and has no fields of its own, so the result differs from a bare
        /// SCObject only in its managed type.
        /// </summary>
        public static unsafe SCLinkFile ConvertSCObject(CPNVSCObject* pCppSCLinkFile, SCLinkFile pCsSCLinkFile)
        {
            if (0 == (int)((UIntPtr)pCppSCLinkFile))
            {
                return null;
            }
            SCLinkFile result = pCsSCLinkFile ?? new MSFData.SCLinkFile();
            return (null == CWOFXVUnitConverter.ConvertSCObject(pCppSCLinkFile, (SCObject)result)) ? null : result;
        }

        /// <summary>
        /// An ellipse is read entirely through the SCText level. This overload only chooses the
        /// managed object, hands it down, and turns a failed base step into null.
        /// </summary>
        public static unsafe SCEllipse ConvertSCObject(CPNVSCEllipse* pCppSCEllipse, SCEllipse pCsSCEllipse)
        {
            if (0 == (int)((UIntPtr)pCppSCEllipse))
            {
                return null;
            }
            SCEllipse result = pCsSCEllipse ?? new MSFData.SCEllipse();
            return (null == CWOFXVUnitConverter.ConvertSCObject((CPNVSCText*)pCppSCEllipse, (SCText)result)) ? null : result;
        }

        public static unsafe CPNVSCBitmap* ConvertSCObject(SCBitmap pCsSCBitmap, CPNVSCBitmap* pCppSCBitmap)
        {
            // bsn supplies the target, which may already carry a non-zero handle at byte 230. That
            // existing handle is what the test below keeps, so a managed Bitmap changed after the
            // first conversion does not reach a target that already has one.
            pCppSCBitmap = Module1.bsn(pCsSCBitmap, pCppSCBitmap);
            if (0 == (int)((UIntPtr)pCppSCBitmap))
            {
                return null;
            }
            if (0 == (int)((UIntPtr)CWOFXVUnitConverter.ConvertSCObject((SCObject)pCsSCBitmap, (CPNVSCObject*)pCppSCBitmap)))
            {
                return null;
            }
            // A native handle already present at byte 230 is kept. A new one is made from the
            // managed Bitmap only when that field is 0. GetHbitmap creates a new GDI bitmap on
            // each call, and nothing here keeps or releases it.
            if (0 == *(int*)((byte*)pCppSCBitmap + 230L))
            {
                Bitmap bitmap = pCsSCBitmap.Bitmap;
                HBITMAP__* value;
                if (null == bitmap)
                {
                    value = null;
                }
                else
                {
                    IntPtr hbitmap = bitmap.GetHbitmap();
                    value = (HBITMAP__*)hbitmap.ToPointer();
                }
                *(int*)((byte*)pCppSCBitmap + 230L) = (int)value;
            }
            // BitmapShape is passed through as a raw pointer value in both directions, with no
            // conversion or copy.
            IntPtr val = pCsSCBitmap.BitmapShape;
            *(int*)((byte*)pCppSCBitmap + 234L) = (int)val.ToPointer();
            return pCppSCBitmap;
        }

        /// <summary>
        /// Reads through the SCObject level first. When that fails, null is returned before the
        /// image or the shape is touched, so a supplied object keeps its old Bitmap and
        /// BitmapShape.
        /// </summary>
        public static unsafe SCBitmap ConvertSCObject(CPNVSCBitmap* pCppSCBitmap, SCBitmap pCsSCBitmap)
        {
            if (0 == (int)((UIntPtr)pCppSCBitmap))
            {
                return null;
            }
            SCBitmap result = pCsSCBitmap ?? new MSFData.SCBitmap();
            if (null == CWOFXVUnitConverter.ConvertSCObject((CPNVSCObject*)pCppSCBitmap, (SCObject)result))
            {
                return null;
            }
            // An image already held by the managed object is kept. The native handle at byte 230
            // is only turned into a Bitmap when Bitmap is null. Image.FromHbitmap makes its own
            // copy, so the native handle stays with its native owner.
            if (null == result.Bitmap)
            {
                HBITMAP__* ptr = (HBITMAP__*)(*(int*)((byte*)pCppSCBitmap + 230L));
                Bitmap bitmap;
                if (0 == (int)((UIntPtr)ptr))
                {
                    bitmap = null;
                }
                else
                {
                    bitmap = Image.FromHbitmap((IntPtr)(void*)ptr);
                }
                result.Bitmap = bitmap;
            }
            // The shape pointer is read as a 32-bit value and widened to IntPtr. The writer
            // narrows it back with an (int) cast, so the value survives a round trip only while it
            // fits in 32 bits.
            IntPtr intPtr = (IntPtr)(*(int*)((byte*)pCppSCBitmap + 234L));
            result.BitmapShape = intPtr;
            return result;
        }

        /// <summary>
        /// bsm supplies the target. The GOT unit is then written through the CPU level and gets its
        /// channel ID array. bsd's return value is not checked, so that last step cannot make the
        /// conversion fail.
        /// </summary>
        public static unsafe CPNVSCGOTUnit* ConvertSCObject(SCGOTUnit pCsSCGOTUnit, CPNVSCGOTUnit* pCppSCGOTUnit)
        {
            pCppSCGOTUnit = Module1.bsm(pCsSCGOTUnit, pCppSCGOTUnit);
            if (0 == (int)((UIntPtr)pCppSCGOTUnit))
            {
                return null;
            }
            // The GOT unit is converted through the SCCPUUnit level first. Its channel object IDs
            // then go to byte 282.
            if (0 == (int)((UIntPtr)CWOFXVUnitConverter.ConvertSCObject((SCCPUUnit)pCsSCGOTUnit, (CPNVSCCPUUnit*)pCppSCGOTUnit)))
            {
                return null;
            }
            Module1.bsd(pCsSCGOTUnit.ObjectIDArrayOfChannel, (DWordArray*)((byte*)pCppSCGOTUnit + 282L));
            return pCppSCGOTUnit;
        }

        /// <summary>
        /// Read chain: object fields, unit fields, then the CPU fields, with PackageType at 276 and
        /// ProjectName at 278. The CString at 278 takes 4 bytes, so the channel ID array starts at
        /// 282.
        /// </summary>
        public static unsafe SCGOTUnit ConvertSCObject(CPNVSCGOTUnit* pCppSCGOTUnit, SCGOTUnit pCsSCGOTUnit)
        {
            if (0 == (int)((UIntPtr)pCppSCGOTUnit))
            {
                return null;
            }
            SCGOTUnit result = pCsSCGOTUnit ?? new MSFData.SCGOTUnit();
            if (null == CWOFXVUnitConverter.ConvertSCObject((CPNVSCCPUUnit*)pCppSCGOTUnit, (SCCPUUnit)result))
            {
                return null;
            }
            Module1.bsc((DWordArray*)((byte*)pCppSCGOTUnit + 282L), result.ObjectIDArrayOfChannel);
            return result;
        }

        /// <summary>
        /// Unlike the SCNetworkBase reader, a cable reads two single object IDs at 238 and 242
        /// instead of an ID array. It then reads two end points, a pass-point list and its
        /// connection details, all after the common object fields.
        /// </summary>
        public static unsafe SCNetworkCable ConvertSCObject(CPNVSCNetworkCable* pCppSCNetworkCable, SCNetworkCable pCsSCNetworkCable)
        {
            if (0 == (int)((UIntPtr)pCppSCNetworkCable))
            {
                return null;
            }
            SCNetworkCable scnetworkCable = pCsSCNetworkCable ?? new MSFData.SCNetworkCable();
            if (null == CWOFXVUnitConverter.ConvertSCObject((CPNVSCObject*)pCppSCNetworkCable, (SCObject)scnetworkCable))
            {
                return null;
            }
            // Network type values not listed in ConvertNetworkType read as 0.
            scnetworkCable.NetworkType = CWOFXVUnitConverter.ConvertNetworkType((CPNVSCObject.ENETWORKTYPE)(*(int*)((byte*)pCppSCNetworkCable + 230L)));
            scnetworkCable.NetworkNumber = (uint)(*(int*)((byte*)pCppSCNetworkCable + 234L));
            scnetworkCable.ObjectID1 = (uint)(*(int*)((byte*)pCppSCNetworkCable + 238L));
            scnetworkCable.ObjectID2 = (uint)(*(int*)((byte*)pCppSCNetworkCable + 242L));
            // The point indices are 16 bits each and occupy bytes 246 to 249, so Point1 starts
            // right after them at 250. Each point is 8 bytes, so Point2 starts at 258.
            scnetworkCable.PointIndex1 = *(short*)((byte*)pCppSCNetworkCable + 246L);
            scnetworkCable.PointIndex2 = *(short*)((byte*)pCppSCNetworkCable + 248L);
            PointF point = CWOFXVUnitConverter.ConvertPoint((tagPOINT*)((byte*)pCppSCNetworkCable + 250L));
            scnetworkCable.Point1 = point;
            PointF point2 = CWOFXVUnitConverter.ConvertPoint((tagPOINT*)((byte*)pCppSCNetworkCable + 258L));
            scnetworkCable.Point2 = point2;
            // PassPointArray is cleared first, so it always ends with exactly the native pass
            // points.
            scnetworkCable.PassPointArray.Clear();
            int num = 0;
            // The point count is at byte 274. The buffer pointer is at byte 270, with 8 bytes per
            // point. For example, point 2 is at buffer + 16. Each point uses the same hundredths
            // and unset rules as ConvertPoint.
            while (num < *(int*)((byte*)pCppSCNetworkCable + 274L))
            {
                if (num < 0 || num >= *(int*)((byte*)pCppSCNetworkCable + 274L))
                {
                    Module1.AfxThrowInvalidArgException();
                    break;
                }
                PointF item = CWOFXVUnitConverter.ConvertPoint((tagPOINT*)(*(int*)((byte*)pCppSCNetworkCable + 270L) + num * 8));
                scnetworkCable.PassPointArray.Add(item);
                num++;
            }
            // The pass-point array is a 20-byte MFC array starting at 266: vtable, then data at
            // 270 and size at 274. So it ends at 286, where LineMode begins. LineMode is cast
            // without a range check, and the two connect-unit IDs at 292 and 296 are reinterpreted
            // as uint.
            scnetworkCable.LineMode = (LineMode)(*(int*)((byte*)pCppSCNetworkCable + 286L));
            scnetworkCable.BasePointIndex = *(short*)((byte*)pCppSCNetworkCable + 290L);
            scnetworkCable.ConnectUnitObjectID = (uint)(*(int*)((byte*)pCppSCNetworkCable + 292L));
            scnetworkCable.ConnectUnitObjectID2 = (uint)(*(int*)((byte*)pCppSCNetworkCable + 296L));
            return scnetworkCable;
        }

        /// <summary>
        /// bsk supplies the target. Layout after the object fields: type at 230, number at 234, a
        /// 20-byte DWordArray at 238 that ends at 258 where NetworkDirection sits, then two 16-bit
        /// values at 262 and 264. An unlisted managed network type is stored as 0.
        /// </summary>
        public static unsafe CPNVSCNetworkBase* ConvertSCObject(SCNetworkBase pCsSCNetworkBase, CPNVSCNetworkBase* pCppSCNetworkBase)
        {
            pCppSCNetworkBase = Module1.bsk(pCsSCNetworkBase, pCppSCNetworkBase);
            if (0 == (int)((UIntPtr)pCppSCNetworkBase))
            {
                return null;
            }
            // The object fields are written first. A null from that step returns null before any
            // network field is written, though the object fields may already be partly set.
            if (0 == (int)((UIntPtr)CWOFXVUnitConverter.ConvertSCObject((SCObject)pCsSCNetworkBase, (CPNVSCObject*)pCppSCNetworkBase)))
            {
                return null;
            }
            *(int*)((byte*)pCppSCNetworkBase + 230L) = (int)CWOFXVUnitConverter.ConvertNetworkType(pCsSCNetworkBase.NetworkType);
            *(int*)((byte*)pCppSCNetworkBase + 234L) = (int)pCsSCNetworkBase.NetworkNumber;
            // Object IDs go into the native array at byte 238.
            Module1.bsd(pCsSCNetworkBase.ObjectArray, (DWordArray*)((byte*)pCppSCNetworkBase + 238L));
            *(int*)((byte*)pCppSCNetworkBase + 258L) = (int)pCsSCNetworkBase.NetworkDirection;
            *(short*)((byte*)pCppSCNetworkBase + 262L) = pCsSCNetworkBase.StartIndexNo;
            *(short*)((byte*)pCppSCNetworkBase + 264L) = pCsSCNetworkBase.ConnectionPointMargin;
            return pCppSCNetworkBase;
        }

        public static unsafe SCNetworkBase ConvertSCObject(CPNVSCNetworkBase* pCppSCNetworkBase, SCNetworkBase pCsSCNetworkBase)
        {
            if (0 == (int)((UIntPtr)pCppSCNetworkBase))
            {
                return null;
            }
            SCNetworkBase result = pCsSCNetworkBase ?? new MSFData.SCNetworkBase();
            if (null == CWOFXVUnitConverter.ConvertSCObject((CPNVSCObject*)pCppSCNetworkBase, (SCObject)result))
            {
                return null;
            }
            // Unlisted native network types read as 0 through ConvertNetworkType. NetworkDirection
            // is cast without a range check, so its raw value is kept. The ID array is filled into
            // the object's existing ObjectArray, and bsc's result is not stored.
            result.NetworkType = CWOFXVUnitConverter.ConvertNetworkType((CPNVSCObject.ENETWORKTYPE)(*(int*)((byte*)pCppSCNetworkBase + 230L)));
            result.NetworkNumber = (uint)(*(int*)((byte*)pCppSCNetworkBase + 234L));
            Module1.bsc((DWordArray*)((byte*)pCppSCNetworkBase + 238L), result.ObjectArray);
            result.NetworkDirection = (NetworkDirection)(*(int*)((byte*)pCppSCNetworkBase + 258L));
            result.StartIndexNo = *(short*)((byte*)pCppSCNetworkBase + 262L);
            result.ConnectionPointMargin = *(short*)((byte*)pCppSCNetworkBase + 264L);
            return result;
        }

        /// <summary>
        /// bsj supplies the target. The unit level fills everything up to 267. This level then
        /// writes two 4-byte values at 276 and 280 and four 16-bit values from 284 to 291.
        /// </summary>
        public static unsafe CPNVSCNetworkUnit* ConvertSCObject(SCNetworkUnit pCsSCNetworkUnit, CPNVSCNetworkUnit* pCppSCNetworkUnit)
        {
            pCppSCNetworkUnit = Module1.bsj(pCsSCNetworkUnit, pCppSCNetworkUnit);
            if (0 == (int)((UIntPtr)pCppSCNetworkUnit))
            {
                return null;
            }
            if (0 == (int)((UIntPtr)CWOFXVUnitConverter.ConvertSCObject((SCUnit)pCsSCNetworkUnit, (CPNVSCUnit*)pCppSCNetworkUnit)))
            {
                return null;
            }
            *(int*)((byte*)pCppSCNetworkUnit + 276L) = (int)pCsSCNetworkUnit.StationType;
            *(int*)((byte*)pCppSCNetworkUnit + 280L) = (int)pCsSCNetworkUnit.StationNumber;
            *(short*)((byte*)pCppSCNetworkUnit + 284L) = pCsSCNetworkUnit.TotalLinkCount;
            *(short*)((byte*)pCppSCNetworkUnit + 286L) = pCsSCNetworkUnit.GroupNumber;
            *(short*)((byte*)pCppSCNetworkUnit + 288L) = pCsSCNetworkUnit.Mode;
            *(short*)((byte*)pCppSCNetworkUnit + 290L) = pCsSCNetworkUnit.IF;
            return pCppSCNetworkUnit;
        }

        /// <summary>
        /// Mirror of the writer, with the same offsets and widths. The 16-bit fields are read back
        /// as short, so a negative short written from the managed side comes back unchanged.
        /// </summary>
        public static unsafe SCNetworkUnit ConvertSCObject(CPNVSCNetworkUnit* pCppSCNetworkUnit, SCNetworkUnit pCsSCNetworkUnit)
        {
            if (0 == (int)((UIntPtr)pCppSCNetworkUnit))
            {
                return null;
            }
            SCNetworkUnit result = pCsSCNetworkUnit ?? new MSFData.SCNetworkUnit();
            if (null == CWOFXVUnitConverter.ConvertSCObject((CPNVSCUnit*)pCppSCNetworkUnit, (SCUnit)result))
            {
                return null;
            }
            result.StationType = (uint)(*(int*)((byte*)pCppSCNetworkUnit + 276L));
            result.StationNumber = (uint)(*(int*)((byte*)pCppSCNetworkUnit + 280L));
            result.TotalLinkCount = *(short*)((byte*)pCppSCNetworkUnit + 284L);
            result.GroupNumber = *(short*)((byte*)pCppSCNetworkUnit + 286L);
            result.Mode = *(short*)((byte*)pCppSCNetworkUnit + 288L);
            result.IF = *(short*)((byte*)pCppSCNetworkUnit + 290L);
            return result;
        }

        /// <summary>
        /// bsv supplies the target, and the baseless CPU level runs first. If it returns null, this
        /// level returns null before CPUType or the connect array is written.
        /// </summary>
        public static unsafe CPNVSCFXCPUUnit* ConvertSCObject(SCFXCPUUnit pCsSCFXCPUUnit, CPNVSCFXCPUUnit* pCppSCFXCPUUnit)
        {
            pCppSCFXCPUUnit = Module1.bsv(pCsSCFXCPUUnit, pCppSCFXCPUUnit);
            if (0 == (int)((UIntPtr)pCppSCFXCPUUnit))
            {
                return null;
            }
            if (0 == (int)((UIntPtr)CWOFXVUnitConverter.ConvertSCObject((SCBaselessCPUUnit)pCsSCFXCPUUnit, (CPNVSCBaselessCPUUnit*)pCppSCFXCPUUnit)))
            {
                return null;
            }
            // ConnectArray is written before CPUType even though CPUType sits lower, at 314. The
            // order does not matter because the two regions, 314 to 317 and 318 onward, do not
            // overlap. bsd's return value is not checked.
            Module1.bsd(pCsSCFXCPUUnit.ConnectArray, (DWordArray*)((byte*)pCppSCFXCPUUnit + 318L));
            *(int*)((byte*)pCppSCFXCPUUnit + 314L) = (int)pCsSCFXCPUUnit.CPUType;
            return pCppSCFXCPUUnit;
        }

        public static unsafe SCFXCPUUnit ConvertSCObject(CPNVSCFXCPUUnit* pCppSCFXCPUUnit, SCFXCPUUnit pCsSCFXCPUUnit)
        {
            if (0 == (int)((UIntPtr)pCppSCFXCPUUnit))
            {
                return null;
            }
            SCFXCPUUnit result = pCsSCFXCPUUnit ?? new MSFData.SCFXCPUUnit();
            if (null == CWOFXVUnitConverter.ConvertSCObject((CPNVSCBaselessCPUUnit*)pCppSCFXCPUUnit, (SCBaselessCPUUnit)result))
            {
                return null;
            }
            Module1.bsc((DWordArray*)((byte*)pCppSCFXCPUUnit + 318L), result.ConnectArray);
            // CPUType is cast to ParamFXCPUType without a range check, so an unknown native value
            // arrives as an unnamed enum value.
            result.CPUType = (ParamFXCPUType)(*(int*)((byte*)pCppSCFXCPUUnit + 314L));
            return result;
        }

        /// <summary>
        /// Read chain: object fields, unit fields, then PackageType and ProjectName. The same two
        /// fields sit at 312 and 308 in the baseless CPU layout, so the two CPU types cannot share
        /// a reader.
        /// </summary>
        public static unsafe SCCPUUnit ConvertSCObject(CPNVSCCPUUnit* pCppSCCPUUnit, SCCPUUnit pCsSCCPUUnit)
        {
            if (0 == (int)((UIntPtr)pCppSCCPUUnit))
            {
                return null;
            }
            SCCPUUnit result = pCsSCCPUUnit ?? new MSFData.SCCPUUnit();
            if (null == CWOFXVUnitConverter.ConvertSCObject((CPNVSCUnit*)pCppSCCPUUnit, (SCUnit)result))
            {
                return null;
            }
            // PackageType is at byte 276 and ProjectName at byte 278 for this type.
            result.PackageType = *(ushort*)((byte*)pCppSCCPUUnit + 276L);
            result.ProjectName = new string(Module1.cdq((WideString*)((byte*)pCppSCCPUUnit + 278L)));
            return result;
        }

        public static unsafe CPNVSCUnit* ConvertSCObject(SCUnit pCsSCUnit, CPNVSCUnit* pCppSCUnit)
        {
            // bsh supplies the target. After the object fields, the unit fields are written from
            // 230 to 267. Bytes 252 to 255 are not written at this level, so whatever is already
            // there stays.
            pCppSCUnit = Module1.bsh(pCsSCUnit, pCppSCUnit);
            if (0 == (int)((UIntPtr)pCppSCUnit))
            {
                return null;
            }
            if (0 == (int)((UIntPtr)CWOFXVUnitConverter.ConvertSCObject((SCObject)pCsSCUnit, (CPNVSCObject*)pCppSCUnit)))
            {
                return null;
            }
            *(int*)((byte*)pCppSCUnit + 230L) = (int)pCsSCUnit.ObjectIDOfBaseUnit;
            *(ushort*)((byte*)pCppSCUnit + 234L) = pCsSCUnit.SlotNumber;
            *(int*)((byte*)pCppSCUnit + 236L) = (int)pCsSCUnit.CPUNumber;
            *(int*)((byte*)pCppSCUnit + 240L) = (int)pCsSCUnit.IONumber;
            *(int*)((byte*)pCppSCUnit + 244L) = (int)pCsSCUnit.IOOccupation;
            *(int*)((byte*)pCppSCUnit + 248L) = (int)pCsSCUnit.UnitOptionInfo;
            *(int*)((byte*)pCppSCUnit + 256L) = (int)pCsSCUnit.SlotOccupation;
            *(int*)((byte*)pCppSCUnit + 260L) = (int)pCsSCUnit.CpuErrorMode;
            // Own is stored as exactly 0 or 1.
            int num;
            if (!pCsSCUnit.Own)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            int value = num;
            *(int*)((byte*)pCppSCUnit + 264L) = value;
            return pCppSCUnit;
        }

        public static unsafe SCUnit ConvertSCObject(CPNVSCUnit* pCppSCUnit, SCUnit pCsSCUnit)
        {
            if (0 == (int)((UIntPtr)pCppSCUnit))
            {
                return null;
            }
            SCUnit result = pCsSCUnit ?? new MSFData.SCUnit();
            if (null == CWOFXVUnitConverter.ConvertSCObject((CPNVSCObject*)pCppSCUnit, (SCObject)result))
            {
                return null;
            }
            // Mirror of the writer, field by field. SlotNumber is the only 16-bit value. The
            // others are 4-byte values reinterpreted as uint, so a native -1 reads as 4294967295.
            result.ObjectIDOfBaseUnit = (uint)(*(int*)((byte*)pCppSCUnit + 230L));
            result.SlotNumber = *(ushort*)((byte*)pCppSCUnit + 234L);
            result.CPUNumber = (uint)(*(int*)((byte*)pCppSCUnit + 236L));
            result.IONumber = (uint)(*(int*)((byte*)pCppSCUnit + 240L));
            result.IOOccupation = (uint)(*(int*)((byte*)pCppSCUnit + 244L));
            result.UnitOptionInfo = (uint)(*(int*)((byte*)pCppSCUnit + 248L));
            result.SlotOccupation = (uint)(*(int*)((byte*)pCppSCUnit + 256L));
            result.CpuErrorMode = (uint)(*(int*)((byte*)pCppSCUnit + 260L));
            byte own;
            // Any nonzero value reads as true.
            if (0 == *(int*)((byte*)pCppSCUnit + 264L))
            {
                own = 0;
            }
            else
            {
                own = 1;
            }
            result.Own = (own != 0);
            return result;
        }

        public static unsafe SCObject ConvertSCObject(CPNVSCObject* pCppSCObject, SCObject pCsSCObject)
        {
            if (0 == (int)((UIntPtr)pCppSCObject))
            {
                return null;
            }
            // A new object takes the raw type value straight from byte 8. An existing object goes
            // through ConvertObjectType, which turns unlisted types into 0. So the two paths can
            // store different ObjectType values for the same input.
            if (null == pCsSCObject)
            {
                pCsSCObject = new MSFData.SCObject((ObjectType)(*(int*)((byte*)pCppSCObject + 8L)));
                if (null == pCsSCObject)
                {
                    return null;
                }
            }
            else
            {
                pCsSCObject.ObjectType = CWOFXVUnitConverter.ConvertObjectType((CPNVSCObject.EOBJECTTYPE)(*(int*)((byte*)pCppSCObject + 8L)));
            }
            // ObjectID is at byte 4 and ObjectType at byte 8. Bytes 0 to 3 are not read at any
            // level in this class.
            pCsSCObject.ObjectID = (uint)(*(int*)((byte*)pCppSCObject + 4L));
            PointF point = CWOFXVUnitConverter.ConvertPoint((tagPOINT*)((byte*)pCppSCObject + 12L));
            pCsSCObject.ObjectPoint = point;
            // ObjectSize uses ConvertSize, which has no unset marker, unlike ObjectPoint at byte
            // 12. So an int.MinValue size reads as a large negative number instead of infinity.
            SizeF size = CWOFXVUnitConverter.ConvertSize((tagSIZE*)((byte*)pCppSCObject + 20L));
            pCsSCObject.ObjectSize = size;
            pCsSCObject.DrawOrder = *(int*)((byte*)pCppSCObject + 28L);
            // The name field holds 33 TCHARs, so at most 32 characters are copied plus the
            // terminator.
            pCsSCObject.ObjectName = CWOFXVUnitConverter.ConvertTCHARArray((char*)((byte*)pCppSCObject + 32L), 33u, pCsSCObject.ObjectName);
            // The name field spans bytes 32 to 97, 33 two-byte characters. That is why the three
            // comment strings start at 98 and sit 4 bytes apart, one CString pointer each.
            pCsSCObject.Comment1 = new string(Module1.cdq((WideString*)((byte*)pCppSCObject + 98L)));
            pCsSCObject.Comment2 = new string(Module1.cdq((WideString*)((byte*)pCppSCObject + 102L)));
            pCsSCObject.Comment3 = new string(Module1.cdq((WideString*)((byte*)pCppSCObject + 106L)));
            PointF point2 = CWOFXVUnitConverter.ConvertPoint((tagPOINT*)((byte*)pCppSCObject + 110L));
            pCsSCObject.LabelOffset = point2;
            // LabelOffset at 110 is 8 bytes, so the four 16-bit unit codes fill 118 to 125 and are
            // widened to int. The parameter pointer array, which is read last, begins at 126.
            pCsSCObject.UnitSeries = (int)(*(ushort*)((byte*)pCppSCObject + 118L));
            pCsSCObject.UnitClass = (int)(*(ushort*)((byte*)pCppSCObject + 120L));
            pCsSCObject.UnitClassDetail = (int)(*(ushort*)((byte*)pCppSCObject + 122L));
            pCsSCObject.UnitType = (int)(*(ushort*)((byte*)pCppSCObject + 124L));
            // ErrMessage at 166 follows the two 20-byte pointer arrays at 126 and 146. ErrCode at
            // 170 and the reference ID at 174 complete the block before the object ID.
            pCsSCObject.ErrMessage = new string(Module1.cdq((WideString*)((byte*)pCppSCObject + 166L)));
            pCsSCObject.ErrCode = (uint)(*(int*)((byte*)pCppSCObject + 170L));
            // Read as an unsigned 32-bit value and widened, so the upper 32 bits of
            // ObjectReferenceID are always 0 after this.
            pCsSCObject.ObjectReferenceID = (ulong)((uint)(*(int*)((byte*)pCppSCObject + 174L)));
            // The 48-byte object ID at 178 ends at 226, and every derived level in this class
            // starts its own fields at 230 or later. The existing UnitConfigID object is reused
            // when present, and the config-abstract reader later refills that same object from
            // 230.
            pCsSCObject.UnitConfigID = CWOFXVUnitConverter.ConvertObjectID((STOBJECTID*)((byte*)pCppSCObject + 178L), pCsSCObject.UnitConfigID);
            // Parameter and property lists are converted last. The assignments take the returned
            // lists, so a null native list is not possible here, since both fields are inside a
            // non-null object.
            pCsSCObject.ParameterInfoArray = CWOFXVUnitConverter.ConvertSCParameterInfoArray((SCParameterInfoPointerArray*)((byte*)pCppSCObject + 126L), pCsSCObject.ParameterInfoArray);
            pCsSCObject.PropertyInfoArray = CWOFXVUnitConverter.ConvertSCPropertyInfoArray((SCPropertyInfoPointerArray*)((byte*)pCppSCObject + 146L), pCsSCObject.PropertyInfoArray);
            return pCsSCObject;
        }

        /// <summary>
        /// The native pointer is checked before the managed object is. So with a null managed
        /// object, whatever bpm/btm returned has still been produced before null comes back.
        /// </summary>
        public static unsafe CPNVSCPropertyGeneralInfo* ConvertSCPropertyInfo(SCPropertyGeneralInfo pCsSCPropertyGeneralInfo, CPNVSCPropertyGeneralInfo* pCppSCPropertyGeneralInfo)
        {
            // btm supplies the target. PropertyType goes to byte 4 through the SCPropertyInfo
            // view. CurrentConsumption at 8 is narrowed to 32 bits, so a value above uint.MaxValue
            // keeps only its low half, and the reader widens that half back.
            pCppSCPropertyGeneralInfo = Module1.btm(pCsSCPropertyGeneralInfo, pCppSCPropertyGeneralInfo);
            if (0 == (int)((UIntPtr)pCppSCPropertyGeneralInfo))
            {
                return null;
            }
            if (null == pCsSCPropertyGeneralInfo)
            {
                return null;
            }
            *(int*)((byte*)pCppSCPropertyGeneralInfo + 4L) = (int)((SCPropertyInfo)pCsSCPropertyGeneralInfo).PropertyType;
            *(uint*)((byte*)pCppSCPropertyGeneralInfo + 8L) = (uint)pCsSCPropertyGeneralInfo.CurrentConsumption;
            return pCppSCPropertyGeneralInfo;
        }

        /// <summary>
        /// Only byte 8 is read. PropertyType at byte 4 is not read back, so a supplied object keeps
        /// its existing type value.
        /// </summary>
        public static unsafe SCPropertyGeneralInfo ConvertSCPropertyInfo(CPNVSCPropertyGeneralInfo* pCppSCPropertyGeneralInfo, SCPropertyGeneralInfo pCsSCPropertyGeneralInfo)
        {
            if (0 == (int)((UIntPtr)pCppSCPropertyGeneralInfo))
            {
                return null;
            }
            SCPropertyGeneralInfo result = pCsSCPropertyGeneralInfo ?? new MSFData.SCPropertyGeneralInfo();
            // Read as unsigned 32-bit and widened, so values above 32 bits cannot come back.
            result.CurrentConsumption = (ulong)((uint)(*(int*)((byte*)pCppSCPropertyGeneralInfo + 8L)));
            return result;
        }

        /// <summary>
        /// Byte 4, which holds the property type in the other layouts, is skipped, as are bytes 88
        /// to 91 and 96 to 143. Enum fields are cast without range checks. Numeric fields are
        /// reinterpreted as uint, so a native -1 becomes 4294967295.
        /// </summary>
        public static unsafe SCPropertyProfileFXV ConvertSCPropertyInfo(CPNVSCPropertyProfileFXV* pCppSCPropertyProfile, SCPropertyProfileFXV pCsSCPropertyProfile)
        {
            if (0 == (int)((UIntPtr)pCppSCPropertyProfile))
            {
                return null;
            }
            SCPropertyProfileFXV result = pCsSCPropertyProfile ?? new MSFData.SCPropertyProfileFXV();
            result.ProfileCondition = (ProfileCondition)(*(int*)((byte*)pCppSCPropertyProfile + 8L));
            result.FormName = new string(Module1.cdq((WideString*)((byte*)pCppSCPropertyProfile + 12L)));
            result.LanguageInfo = new string(Module1.cdq((WideString*)((byte*)pCppSCPropertyProfile + 16L)));
            result.VendorCodeType = (ulong)((uint)(*(int*)((byte*)pCppSCPropertyProfile + 20L)));
            result.VendorCode = (ulong)((uint)(*(int*)((byte*)pCppSCPropertyProfile + 24L)));
            result.UnitConfigurationID = new string(Module1.cdq((WideString*)((byte*)pCppSCPropertyProfile + 28L)));
            result.UnitConfigurationComment = new string(Module1.cdq((WideString*)((byte*)pCppSCPropertyProfile + 32L)));
            result.UnitVersion = new string(Module1.cdq((WideString*)((byte*)pCppSCPropertyProfile + 36L)));
            result.UnitVersionValue = new string(Module1.cdq((WideString*)((byte*)pCppSCPropertyProfile + 40L)));
            result.UnitVersionPolicyType = (UnitVersionPolicyType)(*(int*)((byte*)pCppSCPropertyProfile + 44L));
            result.UnitVersionDisplayFlag = (UnitVersionDisplayFlag)(*(int*)((byte*)pCppSCPropertyProfile + 48L));
            result.FileVersion = new string(Module1.cdq((WideString*)((byte*)pCppSCPropertyProfile + 52L)));
            result.StationEigenmode = new string(Module1.cdq((WideString*)((byte*)pCppSCPropertyProfile + 56L)));
            result.StationEigenmodeDisp = new string(Module1.cdq((WideString*)((byte*)pCppSCPropertyProfile + 60L)));
            result.CurrentConsumption = (uint)(*(int*)((byte*)pCppSCPropertyProfile + 64L));
            result.NumOfIO = (uint)(*(int*)((byte*)pCppSCPropertyProfile + 68L));
            result.DeviceCategoryID = (uint)(*(int*)((byte*)pCppSCPropertyProfile + 72L));
            result.CategoryName = new string(Module1.cdq((WideString*)((byte*)pCppSCPropertyProfile + 76L)));
            result.CommIFTypeID = new string(Module1.cdq((WideString*)((byte*)pCppSCPropertyProfile + 80L)));
            result.ConnectorType = (uint)(*(int*)((byte*)pCppSCPropertyProfile + 84L));
            result.PropertyProfileType = (PropertyProfileType)(*(int*)((byte*)pCppSCPropertyProfile + 92L));
            // The fields from byte 144 onward are read only when the profile type at byte 92 is 1.
            // For other types, a reused object keeps its previous values for these fields.
            if (1 == *(int*)((byte*)pCppSCPropertyProfile + 92L))
            {
                result.SubSeriesName = new string(Module1.cdq((WideString*)((byte*)pCppSCPropertyProfile + 144L)));
                result.PowerAndInputType = (uint)(*(int*)((byte*)pCppSCPropertyProfile + 148L));
                result.CapacityOfDC5V = (uint)(*(int*)((byte*)pCppSCPropertyProfile + 152L));
                result.CapacityOfDC24V = (uint)(*(int*)((byte*)pCppSCPropertyProfile + 156L));
                result.CapacityOfDC24V2 = (uint)(*(int*)((byte*)pCppSCPropertyProfile + 160L));
                result.ConsumptionCurrentOfDC5V = (uint)(*(int*)((byte*)pCppSCPropertyProfile + 164L));
                result.ConsumptionCurrentOfDC24V = (uint)(*(int*)((byte*)pCppSCPropertyProfile + 168L));
                result.ReceivingTypeOfDC24V = (uint)(*(int*)((byte*)pCppSCPropertyProfile + 172L));
                result.NumOfInput = (uint)(*(int*)((byte*)pCppSCPropertyProfile + 176L));
                result.NumOfOutput = (uint)(*(int*)((byte*)pCppSCPropertyProfile + 180L));
            }
            return result;
        }

        public static unsafe CPNVSCPropertyDisplayUnit* ConvertSCPropertyInfo(SCPropertyDisplayUnit pCsSCPropertyDisplayUnit, CPNVSCPropertyDisplayUnit* pCppSCPropertyDisplayUnit)
        {
            // btj supplies the target. Three 4-byte fields are written: PropertyType at 4, Mount
            // at 8 as exactly 0 or 1, and DisplayUnitType at 12. The reader does not read back
            // byte 4.
            pCppSCPropertyDisplayUnit = Module1.btj(pCsSCPropertyDisplayUnit, pCppSCPropertyDisplayUnit);
            if (0 == (int)((UIntPtr)pCppSCPropertyDisplayUnit))
            {
                return null;
            }
            if (null == pCsSCPropertyDisplayUnit)
            {
                return null;
            }
            *(int*)((byte*)pCppSCPropertyDisplayUnit + 4L) = (int)pCsSCPropertyDisplayUnit.PropertyType;
            // Mount is stored as exactly 0 or 1.
            int num;
            if (!pCsSCPropertyDisplayUnit.Mount)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            int value = num;
            *(int*)((byte*)pCppSCPropertyDisplayUnit + 8L) = value;
            *(int*)((byte*)pCppSCPropertyDisplayUnit + 12L) = (int)pCsSCPropertyDisplayUnit.DisplayUnitType;
            return pCppSCPropertyDisplayUnit;
        }

        /// <summary>
        /// Mount is true for any nonzero value at 8, so a native 2 reads as true and is written
        /// back as 1. DisplayUnitType is cast without a range check.
        /// </summary>
        public static unsafe SCPropertyDisplayUnit ConvertSCPropertyInfo(CPNVSCPropertyDisplayUnit* pCppSCPropertyDisplayUnit, SCPropertyDisplayUnit pCsSCPropertyDisplayUnit)
        {
            if (0 == (int)((UIntPtr)pCppSCPropertyDisplayUnit))
            {
                return null;
            }
            SCPropertyDisplayUnit result = pCsSCPropertyDisplayUnit ?? new MSFData.SCPropertyDisplayUnit();
            byte mount;
            if (0 == *(int*)((byte*)pCppSCPropertyDisplayUnit + 8L))
            {
                mount = 0;
            }
            else
            {
                mount = 1;
            }
            result.Mount = (mount != 0);
            result.DisplayUnitType = (DisplayUnitType)(*(int*)((byte*)pCppSCPropertyDisplayUnit + 12L));
            return result;
        }

        public static unsafe CPNVSCPropertyConnectionPoint* ConvertSCPropertyInfo(SCPropertyConnectionPoint pCsSCPropertyConnectionPoint, CPNVSCPropertyConnectionPoint* pCppSCPropertyConnectionPoint)
        {
            // bth supplies the target. The return values of both array writes are ignored, so a
            // failure in either one still returns the native pointer as a success.
            pCppSCPropertyConnectionPoint = Module1.bth(pCsSCPropertyConnectionPoint, pCppSCPropertyConnectionPoint);
            if (0 == (int)((UIntPtr)pCppSCPropertyConnectionPoint))
            {
                return null;
            }
            if (null == pCsSCPropertyConnectionPoint)
            {
                return null;
            }
            *(int*)((byte*)pCppSCPropertyConnectionPoint + 4L) = (int)pCsSCPropertyConnectionPoint.PropertyType;
            // The strings are written into the native array embedded at byte 8. The connection
            // types go to byte 28.
            CWOFXVUnitConverter.ConvertStringArray(pCsSCPropertyConnectionPoint.ConnectionPointArray, (CStringArray*)((byte*)pCppSCPropertyConnectionPoint + 8L));
            Module1.bti(pCsSCPropertyConnectionPoint.ConnectionTypeArray, (ConnectPointTypeArray*)((byte*)pCppSCPropertyConnectionPoint + 28L));
            return pCppSCPropertyConnectionPoint;
        }

        /// <summary>
        /// The string array at 8 is a 20-byte MFC array, so the connection-type array begins right
        /// after it, at 28.
        /// </summary>
        public static unsafe SCPropertyConnectionPoint ConvertSCPropertyInfo(CPNVSCPropertyConnectionPoint* pCppSCPropertyConnectionPoint, SCPropertyConnectionPoint pCsSCPropertyConnectionPoint)
        {
            if (0 == (int)((UIntPtr)pCppSCPropertyConnectionPoint))
            {
                return null;
            }
            SCPropertyConnectionPoint result = pCsSCPropertyConnectionPoint ?? new MSFData.SCPropertyConnectionPoint();
            // Both lists are filled in place on the object's existing lists. The returned list is
            // not stored, so a null ConnectionPointArray stays null.
            CWOFXVUnitConverter.ConvertStringArray((CStringArray*)((byte*)pCppSCPropertyConnectionPoint + 8L), result.ConnectionPointArray);
            Module1.btg((ConnectPointTypeArray*)((byte*)pCppSCPropertyConnectionPoint + 28L), result.ConnectionTypeArray);
            return result;
        }

        public static unsafe CPNVSCPropertyConnectInfo* ConvertSCPropertyInfo(SCPropertyConnectInfo pCsSCPropertyConnectInfo, CPNVSCPropertyConnectInfo* pCppSCPropertyConnectInfo)
        {
            // btf supplies the target. IFListPoint and CHListPoint are ints copied raw into bytes
            // 8 and 12. The reader reads them back the same way, so every int value survives a
            // round trip.
            pCppSCPropertyConnectInfo = Module1.btf(pCsSCPropertyConnectInfo, pCppSCPropertyConnectInfo);
            if (0 == (int)((UIntPtr)pCppSCPropertyConnectInfo))
            {
                return null;
            }
            if (null == pCsSCPropertyConnectInfo)
            {
                return null;
            }
            *(int*)((byte*)pCppSCPropertyConnectInfo + 4L) = (int)pCsSCPropertyConnectInfo.PropertyType;
            *(int*)((byte*)pCppSCPropertyConnectInfo + 8L) = pCsSCPropertyConnectInfo.IFListPoint;
            *(int*)((byte*)pCppSCPropertyConnectInfo + 12L) = pCsSCPropertyConnectInfo.CHListPoint;
            return pCppSCPropertyConnectInfo;
        }

        public static unsafe SCPropertyConnectInfo ConvertSCPropertyInfo(CPNVSCPropertyConnectInfo* pCppSCPropertyConnectInfo, SCPropertyConnectInfo pCsSCPropertyConnectInfo)
        {
            if (0 == (int)((UIntPtr)pCppSCPropertyConnectInfo))
            {
                return null;
            }
            SCPropertyConnectInfo result = pCsSCPropertyConnectInfo ?? new MSFData.SCPropertyConnectInfo();
            result.IFListPoint = *(int*)((byte*)pCppSCPropertyConnectInfo + 8L);
            result.CHListPoint = *(int*)((byte*)pCppSCPropertyConnectInfo + 12L);
            return result;
        }

        public static unsafe CPNVSCPropertyUseFunction* ConvertSCPropertyInfo(SCPropertyUseFunction pCsSCPropertyUseFunction, CPNVSCPropertyUseFunction* pCppSCPropertyUseFunction)
        {
            // bte supplies the target. UseFunc is written at 8 through an (int) cast and read back
            // as uint, so every 32-bit value survives a round trip.
            pCppSCPropertyUseFunction = Module1.bte(pCsSCPropertyUseFunction, pCppSCPropertyUseFunction);
            if (0 == (int)((UIntPtr)pCppSCPropertyUseFunction))
            {
                return null;
            }
            if (null == pCsSCPropertyUseFunction)
            {
                return null;
            }
            *(int*)((byte*)pCppSCPropertyUseFunction + 4L) = (int)pCsSCPropertyUseFunction.PropertyType;
            *(int*)((byte*)pCppSCPropertyUseFunction + 8L) = (int)pCsSCPropertyUseFunction.UseFunc;
            return pCppSCPropertyUseFunction;
        }

        public static unsafe SCPropertyUseFunction ConvertSCPropertyInfo(CPNVSCPropertyUseFunction* pCppSCPropertyUseFunction, SCPropertyUseFunction pCsSCPropertyUseFunction)
        {
            if (0 == (int)((UIntPtr)pCppSCPropertyUseFunction))
            {
                return null;
            }
            SCPropertyUseFunction result = pCsSCPropertyUseFunction ?? new MSFData.SCPropertyUseFunction();
            result.UseFunc = (uint)(*(int*)((byte*)pCppSCPropertyUseFunction + 8L));
            return result;
        }

        /// <summary>
        /// FontAttribute at 8 is true for any nonzero value. FontTypeName is a CString at 12, and
        /// FontStyle is a 16-bit value at 16, which pushes FontSize to the odd offset 18.
        /// </summary>
        public static unsafe SCPropertyFont ConvertSCPropertyInfo(CPNVSCPropertyFont* pCppSCPropertyFont, SCPropertyFont pCsSCPropertyFont)
        {
            if (0 == (int)((UIntPtr)pCppSCPropertyFont))
            {
                return null;
            }
            SCPropertyFont result = pCsSCPropertyFont ?? new MSFData.SCPropertyFont();
            byte fontAttribute;
            if (0 == *(int*)((byte*)pCppSCPropertyFont + 8L))
            {
                fontAttribute = 0;
            }
            else
            {
                fontAttribute = 1;
            }
            result.FontAttribute = (fontAttribute != 0);
            result.FontTypeName = new string(Module1.cdq((WideString*)((byte*)pCppSCPropertyFont + 12L)));
            result.FontStyle = *(ushort*)((byte*)pCppSCPropertyFont + 16L);
            // FontSize is a float at byte 18 and the colour is at byte 22. These offsets are not
            // 4-byte aligned, so this layout is packed.
            result.FontSize = *(float*)((byte*)pCppSCPropertyFont + 18L);
            // The colour at 22 goes through the 0x00BBGGRR decoder, so it always reads as opaque.
            // Position at 26 is a raw int.
            Color fontColor = CWOFXVUnitConverter.ConvertColor((uint)(*(int*)((byte*)pCppSCPropertyFont + 22L)));
            result.FontColor = fontColor;
            result.Position = *(int*)((byte*)pCppSCPropertyFont + 26L);
            return result;
        }

        public static unsafe CPNVSCPropertyColor* ConvertSCPropertyInfo(SCPropertyColor pCsSCPropertyColor, CPNVSCPropertyColor* pCppSCPropertyColor)
        {
            // btc supplies the target. Trace: a red FillColor, R 255 with G and B at 0, is stored
            // as 0x000000FF, and any alpha is dropped by ConvertColor.
            pCppSCPropertyColor = Module1.btc(pCsSCPropertyColor, pCppSCPropertyColor);
            if (0 == (int)((UIntPtr)pCppSCPropertyColor))
            {
                return null;
            }
            if (null == pCsSCPropertyColor)
            {
                return null;
            }
            *(int*)((byte*)pCppSCPropertyColor + 4L) = (int)pCsSCPropertyColor.PropertyType;
            Color fillColor = pCsSCPropertyColor.FillColor;
            *(int*)((byte*)pCppSCPropertyColor + 8L) = (int)CWOFXVUnitConverter.ConvertColor(fillColor);
            return pCppSCPropertyColor;
        }

        public static unsafe SCPropertyColor ConvertSCPropertyInfo(CPNVSCPropertyColor* pCppSCPropertyColor, SCPropertyColor pCsSCPropertyColor)
        {
            if (0 == (int)((UIntPtr)pCppSCPropertyColor))
            {
                return null;
            }
            SCPropertyColor result = pCsSCPropertyColor ?? new MSFData.SCPropertyColor();
            // Reads 0x00BBGGRR at byte 8, so a colour written with alpha below 255 comes back
            // fully opaque.
            Color fillColor = CWOFXVUnitConverter.ConvertColor((uint)(*(int*)((byte*)pCppSCPropertyColor + 8L)));
            result.FillColor = fillColor;
            return result;
        }

        public static unsafe CPNVSCPropertyLine* ConvertSCPropertyInfo(SCPropertyLine pCsSCPropertyLine, CPNVSCPropertyLine* pCppSCPropertyLine)
        {
            // btb supplies the target. PropertyType goes to byte 4, the colour to 8, the style
            // code to 12 and the width to 16.
            pCppSCPropertyLine = Module1.btb(pCsSCPropertyLine, pCppSCPropertyLine);
            if (0 == (int)((UIntPtr)pCppSCPropertyLine))
            {
                return null;
            }
            if (null == pCsSCPropertyLine)
            {
                return null;
            }
            *(int*)((byte*)pCppSCPropertyLine + 4L) = (int)pCsSCPropertyLine.PropertyType;
            Color lineColor = pCsSCPropertyLine.LineColor;
            *(int*)((byte*)pCppSCPropertyLine + 8L) = (int)CWOFXVUnitConverter.ConvertColor(lineColor);
            // Stores the PNV_PROPERTY_LINESTYLE constants. A style survives a round trip only
            // while those constants carry the codes the reading overload decodes. DashStyle.Custom
            // and any other style are stored as Solid.
            switch (pCsSCPropertyLine.LineStyle)
            {
                case DashStyle.Solid:
                    *(int*)((byte*)pCppSCPropertyLine + 12L) = (int)SCPropertyLine.PNV_PROPERTY_LINESTYLE_SOLID;
                    break;
                case DashStyle.Dash:
                    *(int*)((byte*)pCppSCPropertyLine + 12L) = (int)SCPropertyLine.PNV_PROPERTY_LINESTYLE_DASH;
                    break;
                case DashStyle.Dot:
                    *(int*)((byte*)pCppSCPropertyLine + 12L) = (int)SCPropertyLine.PNV_PROPERTY_LINESTYLE_ROUNDDOT;
                    break;
                case DashStyle.DashDot:
                    *(int*)((byte*)pCppSCPropertyLine + 12L) = (int)SCPropertyLine.PNV_PROPERTY_LINESTYLE_DASHDOT;
                    break;
                case DashStyle.DashDotDot:
                    *(int*)((byte*)pCppSCPropertyLine + 12L) = (int)SCPropertyLine.PNV_PROPERTY_LINESTYLE_DASHDOTDOT;
                    break;
                default:
                    *(int*)((byte*)pCppSCPropertyLine + 12L) = (int)SCPropertyLine.PNV_PROPERTY_LINESTYLE_SOLID;
                    break;
            }
            *(float*)((byte*)pCppSCPropertyLine + 16L) = pCsSCPropertyLine.LineSize;
            return pCppSCPropertyLine;
        }

        public static unsafe SCPropertyLine ConvertSCPropertyInfo(CPNVSCPropertyLine* pCppSCPropertyLine, SCPropertyLine pCsSCPropertyLine)
        {
            if (0 == (int)((UIntPtr)pCppSCPropertyLine))
            {
                return null;
            }
            SCPropertyLine result = pCsSCPropertyLine ?? new MSFData.SCPropertyLine();
            Color lineColor = CWOFXVUnitConverter.ConvertColor((uint)(*(int*)((byte*)pCppSCPropertyLine + 8L)));
            result.LineColor = lineColor;
            // Native line-style codes on this property: 0 Solid, 1 Dot, 2 Dash, 3 DashDot, 4
            // DashDotDot. Anything else reads as Solid. This is not the numbering ConvertPenStyle
            // reads, where 1 is Dash and 2 is Dot. The two tables cannot be shared.
            switch (*(int*)((byte*)pCppSCPropertyLine + 12L))
            {
                case 0:
                    result.LineStyle = DashStyle.Solid;
                    break;
                case 1:
                    result.LineStyle = DashStyle.Dot;
                    break;
                case 2:
                    result.LineStyle = DashStyle.Dash;
                    break;
                case 3:
                    result.LineStyle = DashStyle.DashDot;
                    break;
                case 4:
                    result.LineStyle = DashStyle.DashDotDot;
                    break;
                default:
                    result.LineStyle = DashStyle.Solid;
                    break;
            }
            result.LineSize = *(float*)((byte*)pCppSCPropertyLine + 16L);
            return result;
        }

        /// <summary>
        /// Three fields are read: LinkFilePath at 8, ImportFlg at 12 (true for any nonzero value)
        /// and WsLinkFilePath at 16. Byte 4 is not read.
        /// </summary>
        public static unsafe SCPropertyLinkFileInfo ConvertSCPropertyInfo(CPNVSCPropertyLinkFileInfo* pCppSCPropertyLinkFileInfo, SCPropertyLinkFileInfo pCsSCPropertyLinkFileInfo)
        {
            if (0 == (int)((UIntPtr)pCppSCPropertyLinkFileInfo))
            {
                return null;
            }
            SCPropertyLinkFileInfo result = pCsSCPropertyLinkFileInfo ?? new MSFData.SCPropertyLinkFileInfo();
            result.LinkFilePath = new string(Module1.cdq((WideString*)((byte*)pCppSCPropertyLinkFileInfo + 8L)));
            byte importFlg;
            if (0 == *(int*)((byte*)pCppSCPropertyLinkFileInfo + 12L))
            {
                importFlg = 0;
            }
            else
            {
                importFlg = 1;
            }
            result.ImportFlg = (importFlg != 0);
            result.WsLinkFilePath = new string(Module1.cdq((WideString*)((byte*)pCppSCPropertyLinkFileInfo + 16L)));
            return result;
        }

        /// <summary>
        /// Base level: only the property type at byte 4 is written. A null managed object is
        /// checked before the native pointer.
        /// </summary>
        public static unsafe CPNVSCPropertyInfo* ConvertSCPropertyInfo(SCPropertyInfo pCsSCPropertyInfo, CPNVSCPropertyInfo* pCppSCPropertyInfo)
        {
            if (null == pCsSCPropertyInfo)
            {
                return null;
            }
            if (0 == (int)((UIntPtr)pCppSCPropertyInfo))
            {
                return null;
            }
            *(int*)((byte*)pCppSCPropertyInfo + 4L) = (int)pCsSCPropertyInfo.PropertyType;
            return pCppSCPropertyInfo;
        }

        /// <summary>
        /// Base level: nothing is read. It returns the object passed in, or null when either side
        /// is null, and never creates an object.
        /// </summary>
        public static unsafe SCPropertyInfo ConvertSCPropertyInfo(CPNVSCPropertyInfo* pCppSCPropertyInfo, SCPropertyInfo pCsSCPropertyInfo)
        {
            SCPropertyInfo result;
            if (0 == (int)((UIntPtr)pCppSCPropertyInfo))
            {
                result = null;
            }
            else
            {
                if (null == pCsSCPropertyInfo)
                {
                    result = null;
                }
                else
                {
                    result = pCsSCPropertyInfo;
                }
            }
            return result;
        }

        public static unsafe CPNVSCParameterIF* ConvertSCParameterInfo(SCParameterIF pCsSCParameterIF, CPNVSCParameterIF* pCppSCParameterIF)
        {
            // btx supplies the target. The record runs from the parameter kind at 4 to
            // ConnectPointPos at 48, 52 bytes in all, which matches the stride
            // ConvertSCParameterIFArray uses. The IP helper's return value is not checked.
            pCppSCParameterIF = Module1.btx(pCsSCParameterIF, pCppSCParameterIF);
            if (0 == (int)((UIntPtr)pCppSCParameterIF))
            {
                return null;
            }
            if (null == pCsSCParameterIF)
            {
                return null;
            }
            *(int*)((byte*)pCppSCParameterIF + 4L) = (int)pCsSCParameterIF.Parameter;
            *(int*)((byte*)pCppSCParameterIF + 8L) = pCsSCParameterIF.ParameterNwType;
            *(int*)((byte*)pCppSCParameterIF + 12L) = pCsSCParameterIF.ParameterCableType;
            *(int*)((byte*)pCppSCParameterIF + 16L) = (int)pCsSCParameterIF.GroupNo;
            *(int*)((byte*)pCppSCParameterIF + 20L) = (int)pCsSCParameterIF.StationNo;
            // The IP address goes to the embedded structure at byte 24, which spans 20 bytes up to
            // the next field at 44.
            Module1.btp(pCsSCParameterIF.IPAddress, (ByteArray*)((byte*)pCppSCParameterIF + 24L));
            *(int*)((byte*)pCppSCParameterIF + 44L) = (int)pCsSCParameterIF.ConnectionObjectID;
            *(int*)((byte*)pCppSCParameterIF + 48L) = (int)pCsSCParameterIF.ConnectPointPos;
            return pCppSCParameterIF;
        }

        /// <summary>
        /// The parameter kind at 4 is not read back. The IP address bytes at 24 are filled into the
        /// object's existing IPAddress through btp, and btp's result is not stored.
        /// </summary>
        public static unsafe SCParameterIF ConvertSCParameterInfo(CPNVSCParameterIF* pCppSCParameterIF, SCParameterIF pCsSCParameterIF)
        {
            if (0 == (int)((UIntPtr)pCppSCParameterIF))
            {
                return null;
            }
            SCParameterIF result = pCsSCParameterIF ?? new MSFData.SCParameterIF();
            result.ParameterNwType = *(int*)((byte*)pCppSCParameterIF + 8L);
            result.ParameterCableType = *(int*)((byte*)pCppSCParameterIF + 12L);
            result.GroupNo = (uint)(*(int*)((byte*)pCppSCParameterIF + 16L));
            result.StationNo = (uint)(*(int*)((byte*)pCppSCParameterIF + 20L));
            Module1.btp((ByteArray*)((byte*)pCppSCParameterIF + 24L), result.IPAddress);
            result.ConnectionObjectID = (uint)(*(int*)((byte*)pCppSCParameterIF + 44L));
            result.ConnectPointPos = (uint)(*(int*)((byte*)pCppSCParameterIF + 48L));
            return result;
        }

        public static unsafe CPNVSCParameterPersonalComputer* ConvertSCParameterInfo(SCParameterPersonalComputer pCsSCParameterPersonalComputer, CPNVSCParameterPersonalComputer* pCppSCParameterPersonalComputer)
        {
            // btw supplies the target. ComTransNo is 16 bits at 12, so the interface array starts
            // at the unaligned offset 14. The array writer's return value is not checked.
            pCppSCParameterPersonalComputer = Module1.btw(pCsSCParameterPersonalComputer, pCppSCParameterPersonalComputer);
            if (0 == (int)((UIntPtr)pCppSCParameterPersonalComputer))
            {
                return null;
            }
            if (null == pCsSCParameterPersonalComputer)
            {
                return null;
            }
            *(int*)((byte*)pCppSCParameterPersonalComputer + 4L) = (int)pCsSCParameterPersonalComputer.Parameter;
            *(int*)((byte*)pCppSCParameterPersonalComputer + 8L) = (int)pCsSCParameterPersonalComputer.ComPortNo;
            *(ushort*)((byte*)pCppSCParameterPersonalComputer + 12L) = pCsSCParameterPersonalComputer.ComTransNo;
            // The interface list is written into the array embedded at byte 14.
            CWOFXVUnitConverter.ConvertSCParameterIFArray(pCsSCParameterPersonalComputer.ParameterIFArray, (SCParameterIFArray*)((byte*)pCppSCParameterPersonalComputer + 14L));
            return pCppSCParameterPersonalComputer;
        }

        public static unsafe SCParameterPersonalComputer ConvertSCParameterInfo(CPNVSCParameterPersonalComputer* pCppSCParameterPersonalComputer, SCParameterPersonalComputer pCsSCParameterPersonalComputer)
        {
            if (0 == (int)((UIntPtr)pCppSCParameterPersonalComputer))
            {
                return null;
            }
            SCParameterPersonalComputer result = pCsSCParameterPersonalComputer ?? new MSFData.SCParameterPersonalComputer();
            result.ComPortNo = (uint)(*(int*)((byte*)pCppSCParameterPersonalComputer + 8L));
            result.ComTransNo = *(ushort*)((byte*)pCppSCParameterPersonalComputer + 12L);
            // The interfaces are filled into the object's existing ParameterIFArray. The returned
            // list is not stored, so a null ParameterIFArray stays null.
            CWOFXVUnitConverter.ConvertSCParameterIFArray((SCParameterIFArray*)((byte*)pCppSCParameterPersonalComputer + 14L), result.ParameterIFArray);
            return result;
        }

        public static unsafe CPNVSCParameterRouting* ConvertSCParameterInfo(SCParameterRouting pCsSCParameterRouting, CPNVSCParameterRouting* pCppSCParameterRouting)
        {
            // btu supplies the target. After the parameter kind, four 4-byte values are written at
            // 8 to 20, and the routing type goes through an (int) cast.
            pCppSCParameterRouting = Module1.btu(pCsSCParameterRouting, pCppSCParameterRouting);
            if (0 == (int)((UIntPtr)pCppSCParameterRouting))
            {
                return null;
            }
            if (null == pCsSCParameterRouting)
            {
                return null;
            }
            *(int*)((byte*)pCppSCParameterRouting + 4L) = (int)pCsSCParameterRouting.Parameter;
            *(int*)((byte*)pCppSCParameterRouting + 8L) = (int)pCsSCParameterRouting.TransferNwNo;
            *(int*)((byte*)pCppSCParameterRouting + 12L) = (int)pCsSCParameterRouting.BroadcastNwNo;
            *(int*)((byte*)pCppSCParameterRouting + 16L) = (int)pCsSCParameterRouting.BroadcastStationNo;
            *(int*)((byte*)pCppSCParameterRouting + 20L) = (int)pCsSCParameterRouting.ParameterRoutingType;
            return pCppSCParameterRouting;
        }

        public static unsafe SCParameterRouting ConvertSCParameterInfo(CPNVSCParameterRouting* pCppSCParameterRouting, SCParameterRouting pCsSCParameterRouting)
        {
            if (0 == (int)((UIntPtr)pCppSCParameterRouting))
            {
                return null;
            }
            SCParameterRouting result = pCsSCParameterRouting ?? new MSFData.SCParameterRouting();
            result.TransferNwNo = (uint)(*(int*)((byte*)pCppSCParameterRouting + 8L));
            result.BroadcastNwNo = (uint)(*(int*)((byte*)pCppSCParameterRouting + 12L));
            result.BroadcastStationNo = (uint)(*(int*)((byte*)pCppSCParameterRouting + 16L));
            // ParameterRoutingType is cast without a range check, so an unknown native value
            // arrives as an unnamed enum value.
            result.ParameterRoutingType = (ParameterRoutingType)(*(int*)((byte*)pCppSCParameterRouting + 20L));
            return result;
        }

        public static unsafe CPNVSCParameterUnit* ConvertSCParameterInfo(SCParameterUnit pCsSCParameterUnit, CPNVSCParameterUnit* pCppSCParameterUnit)
        {
            // btt supplies the target. Bytes 34 to 41, 102 to 113 and 174 to 181 are not written
            // here. The IP array at 50 is 20 bytes and ends at 70, where WaitUnitType sits.
            pCppSCParameterUnit = Module1.btt(pCsSCParameterUnit, pCppSCParameterUnit);
            if (0 == (int)((UIntPtr)pCppSCParameterUnit))
            {
                return null;
            }
            if (null == pCsSCParameterUnit)
            {
                return null;
            }
            *(int*)((byte*)pCppSCParameterUnit + 4L) = (int)pCsSCParameterUnit.Parameter;
            *(int*)((byte*)pCppSCParameterUnit + 8L) = (int)pCsSCParameterUnit.UnitType;
            *(ushort*)((byte*)pCppSCParameterUnit + 12L) = pCsSCParameterUnit.StartIO;
            *(int*)((byte*)pCppSCParameterUnit + 14L) = pCsSCParameterUnit.IOPoint;
            *(int*)((byte*)pCppSCParameterUnit + 18L) = pCsSCParameterUnit.IOPointEmptySlotSide;
            *(int*)((byte*)pCppSCParameterUnit + 22L) = (int)pCsSCParameterUnit.ManagementCPUNo;
            *(int*)((byte*)pCppSCParameterUnit + 26L) = pCsSCParameterUnit.EmptySlotIOPoint;
            *(int*)((byte*)pCppSCParameterUnit + 30L) = pCsSCParameterUnit.UnitNWType;
            *(int*)((byte*)pCppSCParameterUnit + 42L) = (int)pCsSCParameterUnit.GroupNo;
            *(int*)((byte*)pCppSCParameterUnit + 46L) = (int)pCsSCParameterUnit.StationNo;
            Module1.btp(pCsSCParameterUnit.IPAddress, (ByteArray*)((byte*)pCppSCParameterUnit + 50L));
            *(int*)((byte*)pCppSCParameterUnit + 70L) = pCsSCParameterUnit.WaitUnitType;
            int num;
            if (!pCsSCParameterUnit.Reserve)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            // Reserve lives at byte 182, far from ReservationSetting at byte 74. Both are stored
            // as exactly 0 or 1.
            int num2 = num;
            *(int*)((byte*)pCppSCParameterUnit + 182L) = num2;
            // ModeSettings, UnitSetStationNumber, OccupiedStation and ExtentCycle are cut to 16
            // bits before being stored in 4-byte slots. Trace: a managed 0x12345 is stored as
            // 0x2345 and reads back as 0x2345.
            int num3;
            if (!pCsSCParameterUnit.ReservationSetting)
            {
                num3 = 0;
            }
            else
            {
                num3 = 1;
            }
            int num4 = num3;
            *(int*)((byte*)pCppSCParameterUnit + 74L) = num4;
            *(int*)((byte*)pCppSCParameterUnit + 82L) = (int)((ushort)pCsSCParameterUnit.ModeSettings);
            *(int*)((byte*)pCppSCParameterUnit + 78L) = (int)((ushort)pCsSCParameterUnit.UnitSetStationNumber);
            *(int*)((byte*)pCppSCParameterUnit + 86L) = (int)((ushort)pCsSCParameterUnit.OccupiedStation);
            *(int*)((byte*)pCppSCParameterUnit + 90L) = (int)((ushort)pCsSCParameterUnit.ExtentCycle);
            *(int*)((byte*)pCppSCParameterUnit + 94L) = (int)pCsSCParameterUnit.CCLinkType;
            *(int*)((byte*)pCppSCParameterUnit + 166L) = (int)pCsSCParameterUnit.InputPoint;
            *(int*)((byte*)pCppSCParameterUnit + 170L) = (int)pCsSCParameterUnit.OutputPoint;
            *(int*)((byte*)pCppSCParameterUnit + 98L) = (int)pCsSCParameterUnit.SelectParameter;
            *(int*)((byte*)pCppSCParameterUnit + 114L) = (int)pCsSCParameterUnit.RelatioinObjectID;
            // The related unit config ID is written in place into the ID structure embedded at
            // byte 118. The second one is at byte 190.
            CPNVSCParameterUnit* pCppParameterUnit = (CPNVSCParameterUnit*)((byte*)pCppSCParameterUnit + 118L);
            // With a non-null managed ID, ConvertObjectID fills the embedded ID and returns that
            // same address, so anv receives the embedded ID as both arguments. With a null managed
            // ID it returns null, and anv receives null as its second argument.
            STOBJECTID* pCppObjectID = CWOFXVUnitConverter.ConvertObjectID(pCsSCParameterUnit.RelationUnitConfigID, (STOBJECTID*)pCppParameterUnit);
            Module1.anv((STOBJECTID*)pCppParameterUnit, (stObjID*)pCppObjectID);
            *(int*)((byte*)pCppSCParameterUnit + 186L) = (int)pCsSCParameterUnit.RelatioinObjectID2;
            CPNVSCParameterUnit* pCppParameterUnit2 = (CPNVSCParameterUnit*)((byte*)pCppSCParameterUnit + 190L);
            STOBJECTID* pCppObjectID2 = CWOFXVUnitConverter.ConvertObjectID(pCsSCParameterUnit.RelationUnitConfigID2, (STOBJECTID*)pCppParameterUnit2);
            Module1.anv((STOBJECTID*)pCppParameterUnit2, (stObjID*)pCppObjectID2);
            // The subnet mask is at byte 238 and the default gateway at byte 258.
            Module1.btp(pCsSCParameterUnit.SubnetMask, (ByteArray*)((byte*)pCppSCParameterUnit + 238L));
            // The subnet mask at 238 and the gateway at 258 are 20-byte arrays, so the record
            // reaches at least byte 278. btp's return values are not checked.
            Module1.btp(pCsSCParameterUnit.DefaultGateway, (ByteArray*)((byte*)pCppSCParameterUnit + 258L));
            return pCppSCParameterUnit;
        }

        /// <summary>
        /// The parameter kind at 4 is not read. The flags at 182 and 74 read as true for any
        /// nonzero value.
        /// </summary>
        public static unsafe SCParameterUnit ConvertSCParameterInfo(CPNVSCParameterUnit* pCppSCParameterUnit, SCParameterUnit pCsSCParameterUnit)
        {
            if (0 == (int)((UIntPtr)pCppSCParameterUnit))
            {
                return null;
            }
            SCParameterUnit result = pCsSCParameterUnit ?? new MSFData.SCParameterUnit();
            result.UnitType = (ParameterUnitType)(*(int*)((byte*)pCppSCParameterUnit + 8L));
            result.StartIO = *(ushort*)((byte*)pCppSCParameterUnit + 12L);
            result.IOPoint = *(int*)((byte*)pCppSCParameterUnit + 14L);
            result.IOPointEmptySlotSide = *(int*)((byte*)pCppSCParameterUnit + 18L);
            result.ManagementCPUNo = (uint)(*(int*)((byte*)pCppSCParameterUnit + 22L));
            result.EmptySlotIOPoint = *(int*)((byte*)pCppSCParameterUnit + 26L);
            result.UnitNWType = *(int*)((byte*)pCppSCParameterUnit + 30L);
            result.GroupNo = (uint)(*(int*)((byte*)pCppSCParameterUnit + 42L));
            result.StationNo = (uint)(*(int*)((byte*)pCppSCParameterUnit + 46L));
            Module1.btp((ByteArray*)((byte*)pCppSCParameterUnit + 50L), result.IPAddress);
            result.WaitUnitType = *(int*)((byte*)pCppSCParameterUnit + 70L);
            byte reserve;
            if (0 == *(int*)((byte*)pCppSCParameterUnit + 182L))
            {
                reserve = 0;
            }
            else
            {
                reserve = 1;
            }
            byte reservationSetting;
            result.Reserve = (reserve != 0);
            if (0 == *(int*)((byte*)pCppSCParameterUnit + 74L))
            {
                reservationSetting = 0;
            }
            else
            {
                reservationSetting = 1;
            }
            result.ReservationSetting = (reservationSetting != 0);
            // Read back without masking, so all 32 bits of the stored value reach the managed
            // object.
            result.ModeSettings = (uint)(*(int*)((byte*)pCppSCParameterUnit + 82L));
            result.UnitSetStationNumber = (uint)(*(int*)((byte*)pCppSCParameterUnit + 78L));
            result.OccupiedStation = (uint)(*(int*)((byte*)pCppSCParameterUnit + 86L));
            result.ExtentCycle = (uint)(*(int*)((byte*)pCppSCParameterUnit + 90L));
            result.CCLinkType = (ECCLinkType)(*(int*)((byte*)pCppSCParameterUnit + 94L));
            result.InputPoint = (uint)(*(int*)((byte*)pCppSCParameterUnit + 166L));
            result.OutputPoint = (uint)(*(int*)((byte*)pCppSCParameterUnit + 170L));
            result.SelectParameter = (ESelectParameter)(*(int*)((byte*)pCppSCParameterUnit + 98L));
            result.RelatioinObjectID = (uint)(*(int*)((byte*)pCppSCParameterUnit + 114L));
            // The embedded IDs are read into the object's existing RelationUnitConfigID objects,
            // or into new ones when those are null.
            result.RelationUnitConfigID = CWOFXVUnitConverter.ConvertObjectID((STOBJECTID*)((byte*)pCppSCParameterUnit + 118L), result.RelationUnitConfigID);
            result.RelatioinObjectID2 = (uint)(*(int*)((byte*)pCppSCParameterUnit + 186L));
            result.RelationUnitConfigID2 = CWOFXVUnitConverter.ConvertObjectID((STOBJECTID*)((byte*)pCppSCParameterUnit + 190L), result.RelationUnitConfigID2);
            Module1.btp((ByteArray*)((byte*)pCppSCParameterUnit + 238L), result.SubnetMask);
            Module1.btp((ByteArray*)((byte*)pCppSCParameterUnit + 258L), result.DefaultGateway);
            return result;
        }

        public static unsafe CPNVSCParameterHost* ConvertSCParameterInfo(SCParameterHost pCsSCParameterHost, CPNVSCParameterHost* pCppSCParameterHost)
        {
            // bts supplies the target. The host record is four 4-byte fields covering bytes 0 to
            // 19, which matches the 20-byte stride of ConvertSCParameterHostArray.
            pCppSCParameterHost = Module1.bts(pCsSCParameterHost, pCppSCParameterHost);
            if (0 == (int)((UIntPtr)pCppSCParameterHost))
            {
                return null;
            }
            if (null == pCsSCParameterHost)
            {
                return null;
            }
            *(int*)((byte*)pCppSCParameterHost + 4L) = (int)pCsSCParameterHost.Parameter;
            *(int*)((byte*)pCppSCParameterHost + 8L) = (int)pCsSCParameterHost.ConnectType;
            *(int*)((byte*)pCppSCParameterHost + 12L) = (int)pCsSCParameterHost.ConnectionObjectID;
            *(int*)((byte*)pCppSCParameterHost + 16L) = (int)pCsSCParameterHost.ConnectPointPos;
            return pCppSCParameterHost;
        }

        public static unsafe SCParameterHost ConvertSCParameterInfo(CPNVSCParameterHost* pCppSCParameterHost, SCParameterHost pCsSCParameterHost)
        {
            if (0 == (int)((UIntPtr)pCppSCParameterHost))
            {
                return null;
            }
            SCParameterHost result = pCsSCParameterHost ?? new MSFData.SCParameterHost();
            // ConnectType is cast without a range check, and the two IDs are reinterpreted as
            // uint.
            result.ConnectType = (ParameterConnecType)(*(int*)((byte*)pCppSCParameterHost + 8L));
            result.ConnectionObjectID = (uint)(*(int*)((byte*)pCppSCParameterHost + 12L));
            result.ConnectPointPos = (uint)(*(int*)((byte*)pCppSCParameterHost + 16L));
            return result;
        }

        public static unsafe CPNVSCParameterCH* ConvertSCParameterInfo(SCParameterCH pCsSCParameterCH, CPNVSCParameterCH* pCppSCParameterCH)
        {
            // btr supplies the target. The four speed and mode values from 64 to 79 are cut to 16
            // bits before storing, while the reader takes back all 32 bits. The record ends at 80,
            // the channel array stride.
            pCppSCParameterCH = Module1.btr(pCsSCParameterCH, pCppSCParameterCH);
            if (0 == (int)((UIntPtr)pCppSCParameterCH))
            {
                return null;
            }
            if (null == pCsSCParameterCH)
            {
                return null;
            }
            *(int*)((byte*)pCppSCParameterCH + 4L) = (int)pCsSCParameterCH.Parameter;
            *(int*)((byte*)pCppSCParameterCH + 8L) = (int)pCsSCParameterCH.IF;
            *(int*)((byte*)pCppSCParameterCH + 12L) = (int)pCsSCParameterCH.Driver;
            *(int*)((byte*)pCppSCParameterCH + 16L) = (int)pCsSCParameterCH.StationNo;
            *(int*)((byte*)pCppSCParameterCH + 20L) = pCsSCParameterCH.GOTNwType;
            *(int*)((byte*)pCppSCParameterCH + 24L) = (int)pCsSCParameterCH.PortNo;
            Module1.btp(pCsSCParameterCH.IPAddress, (ByteArray*)((byte*)pCppSCParameterCH + 28L));
            *(int*)((byte*)pCppSCParameterCH + 48L) = (int)pCsSCParameterCH.ConnectionObjectID;
            *(int*)((byte*)pCppSCParameterCH + 52L) = (int)pCsSCParameterCH.ConnectPointPos;
            *(int*)((byte*)pCppSCParameterCH + 56L) = (int)pCsSCParameterCH.ConnectionObjectID2;
            *(int*)((byte*)pCppSCParameterCH + 60L) = (int)pCsSCParameterCH.ConnectPointPos2;
            *(int*)((byte*)pCppSCParameterCH + 64L) = (int)((ushort)pCsSCParameterCH.TransmitSpeed);
            *(int*)((byte*)pCppSCParameterCH + 68L) = (int)((ushort)pCsSCParameterCH.ModeSettings);
            *(int*)((byte*)pCppSCParameterCH + 72L) = (int)((ushort)pCsSCParameterCH.ExtentCycle);
            *(int*)((byte*)pCppSCParameterCH + 76L) = (int)((ushort)pCsSCParameterCH.OccupiedStation);
            return pCppSCParameterCH;
        }

        public static unsafe SCParameterCH ConvertSCParameterInfo(CPNVSCParameterCH* pCppSCParameterCH, SCParameterCH pCsSCParameterCH)
        {
            if (0 == (int)((UIntPtr)pCppSCParameterCH))
            {
                return null;
            }
            SCParameterCH result = pCsSCParameterCH ?? new MSFData.SCParameterCH();
            result.IF = (uint)(*(int*)((byte*)pCppSCParameterCH + 8L));
            result.Driver = (uint)(*(int*)((byte*)pCppSCParameterCH + 12L));
            result.StationNo = (uint)(*(int*)((byte*)pCppSCParameterCH + 16L));
            result.GOTNwType = *(int*)((byte*)pCppSCParameterCH + 20L);
            result.PortNo = (uint)(*(int*)((byte*)pCppSCParameterCH + 24L));
            Module1.btp((ByteArray*)((byte*)pCppSCParameterCH + 28L), result.IPAddress);
            result.ConnectionObjectID = (uint)(*(int*)((byte*)pCppSCParameterCH + 48L));
            result.ConnectPointPos = (uint)(*(int*)((byte*)pCppSCParameterCH + 52L));
            result.ConnectionObjectID2 = (uint)(*(int*)((byte*)pCppSCParameterCH + 56L));
            result.ConnectPointPos2 = (uint)(*(int*)((byte*)pCppSCParameterCH + 60L));
            // Read back without masking. Because the writer stored 16-bit values, the upper bits
            // are 0 for anything this class wrote.
            result.TransmitSpeed = (uint)(*(int*)((byte*)pCppSCParameterCH + 64L));
            result.ModeSettings = (uint)(*(int*)((byte*)pCppSCParameterCH + 68L));
            result.ExtentCycle = (uint)(*(int*)((byte*)pCppSCParameterCH + 72L));
            result.OccupiedStation = (uint)(*(int*)((byte*)pCppSCParameterCH + 76L));
            return result;
        }

        public static unsafe CPNVSCParameterGOT* ConvertSCParameterInfo(SCParameterGOT pCsSCParameterGOT, CPNVSCParameterGOT* pCppSCParameterGOT)
        {
            // btq supplies the target. The IP array at 8 is 20 bytes, and the host and channel
            // arrays at 28 and 48 are 20 bytes each, so Port2 starts at 68.
            pCppSCParameterGOT = Module1.btq(pCsSCParameterGOT, pCppSCParameterGOT);
            if (0 == (int)((UIntPtr)pCppSCParameterGOT))
            {
                return null;
            }
            if (null == pCsSCParameterGOT)
            {
                return null;
            }
            *(int*)((byte*)pCppSCParameterGOT + 4L) = (int)pCsSCParameterGOT.Parameter;
            Module1.btp(pCsSCParameterGOT.IPAddress, (ByteArray*)((byte*)pCppSCParameterGOT + 8L));
            // The host list is embedded at byte 28 and the channel list at byte 48. Port2 is a
            // whole channel record embedded at byte 68.
            CWOFXVUnitConverter.ConvertSCParameterHostArray(pCsSCParameterGOT.ConnectHostArray, (SCParameterHostArray*)((byte*)pCppSCParameterGOT + 28L));
            CWOFXVUnitConverter.ConvertSCParameterCHArray(pCsSCParameterGOT.CHArray, (SCParameterCHArray*)((byte*)pCppSCParameterGOT + 48L));
            // Port2's result is not checked. With a null Port2, btr is still called on the
            // embedded record, then null comes back and is ignored.
            CWOFXVUnitConverter.ConvertSCParameterInfo(pCsSCParameterGOT.Port2, (CPNVSCParameterCH*)((byte*)pCppSCParameterGOT + 68L));
            return pCppSCParameterGOT;
        }

        public static unsafe SCParameterGOT ConvertSCParameterInfo(CPNVSCParameterGOT* pCppSCParameterGOT, SCParameterGOT pCsSCParameterGOT)
        {
            if (0 == (int)((UIntPtr)pCppSCParameterGOT))
            {
                return null;
            }
            SCParameterGOT result = pCsSCParameterGOT ?? new MSFData.SCParameterGOT();
            // Each part is filled into the object's existing members, and none of the returned
            // values are stored back.
            Module1.btp((ByteArray*)((byte*)pCppSCParameterGOT + 8L), result.IPAddress);
            CWOFXVUnitConverter.ConvertSCParameterHostArray((SCParameterHostArray*)((byte*)pCppSCParameterGOT + 28L), result.ConnectHostArray);
            CWOFXVUnitConverter.ConvertSCParameterCHArray((SCParameterCHArray*)((byte*)pCppSCParameterGOT + 48L), result.CHArray);
            // Port2 is filled into the existing Port2 object. If that is null, a new object is
            // made but not stored.
            CWOFXVUnitConverter.ConvertSCParameterInfo((CPNVSCParameterCH*)((byte*)pCppSCParameterGOT + 68L), result.Port2);
            return result;
        }

        /// <summary>
        /// Base level: only the parameter kind at byte 4 is written.
        /// </summary>
        public static unsafe CPNVSCParameterInfo* ConvertSCParameterInfo(SCParameterInfo pCsSCParameterInfo, CPNVSCParameterInfo* pCppSCParameterInfo)
        {
            if (null == pCsSCParameterInfo)
            {
                return null;
            }
            if (0 == (int)((UIntPtr)pCppSCParameterInfo))
            {
                return null;
            }
            *(int*)((byte*)pCppSCParameterInfo + 4L) = (int)pCsSCParameterInfo.Parameter;
            return pCppSCParameterInfo;
        }

        /// <summary>
        /// Base level: nothing is read. It returns the caller's object, or null, and never creates
        /// one.
        /// </summary>
        public static unsafe SCParameterInfo ConvertSCParameterInfo(CPNVSCParameterInfo* pCppSCParameterInfo, SCParameterInfo pCsSCParameterInfo)
        {
            SCParameterInfo result;
            if (0 == (int)((UIntPtr)pCppSCParameterInfo))
            {
                result = null;
            }
            else
            {
                if (null == pCsSCParameterInfo)
                {
                    result = null;
                }
                else
                {
                    result = pCsSCParameterInfo;
                }
            }
            return result;
        }

        public static unsafe List<SCParameterHost> ConvertSCParameterHostArray(SCParameterHostArray* pCppSCParameterHostArray, List<SCParameterHost> pCsSCParameterHostArray)
        {
            if (0 == (int)((UIntPtr)pCppSCParameterHostArray))
            {
                return null;
            }
            // The list is padded with nulls to the native count. Each existing entry is handed to
            // the element converter so it is reused, and null entries get new objects.
            List<SCParameterHost> list = pCsSCParameterHostArray ?? new List<SCParameterHost>();
            int num = list.Count;
            while (num < *(int*)((byte*)pCppSCParameterHostArray + 8L))
            {
                list.Add(null);
                num++;
            }
            int index = 0;
            int offset = 0;
            // Trace for a native count of 2 and a caller list of one entry: one null is appended,
            // entry 0 is refilled in place from offset 0, and entry 1 gets a new SCParameterHost
            // from offset 20.
            while (index < *(int*)((byte*)pCppSCParameterHostArray + 8L))
            {
                SCParameterHost current = list[index];
                // Same bounds rule as the native accessor: an invalid position raises the MFC
                // invalid-argument exception.
                if (offset < 0 || index >= *(int*)((byte*)pCppSCParameterHostArray + 8L))
                {
                    Module1.AfxThrowInvalidArgException();
                    break;
                }
                SCParameterHost scparameterHost = CWOFXVUnitConverter.ConvertSCParameterInfo((CPNVSCParameterHost*)(*(int*)((byte*)pCppSCParameterHostArray + 4L) + offset), current);
                if (null == scparameterHost)
                {
                    // One failed element makes the whole result null. Elements before it have
                    // already been replaced in the caller's list.
                    return null;
                }
                list[index] = scparameterHost;
                index++;
                // The stride is 20 bytes, matching the host record whose last field is at byte 16.
                offset += 20;
            }
            return list;
        }

        public static unsafe List<SCParameterCH> ConvertSCParameterCHArray(SCParameterCHArray* pCppSCParameterCHArray, List<SCParameterCH> pCsSCParameterCHArray)
        {
            if (0 == (int)((UIntPtr)pCppSCParameterCHArray))
            {
                return null;
            }
            List<SCParameterCH> list = pCsSCParameterCHArray ?? new List<SCParameterCH>();
            int num = list.Count;
            while (num < *(int*)((byte*)pCppSCParameterCHArray + 8L))
            {
                list.Add(null);
                num++;
            }
            int index = 0;
            int offset = 0;
            // Same pad-and-reuse loop as the host array. Trace: a three-element native array reads
            // channel records at offsets 0, 80 and 160.
            while (index < *(int*)((byte*)pCppSCParameterCHArray + 8L))
            {
                SCParameterCH current = list[index];
                if (offset < 0 || index >= *(int*)((byte*)pCppSCParameterCHArray + 8L))
                {
                    Module1.AfxThrowInvalidArgException();
                    break;
                }
                SCParameterCH scparameterCH = CWOFXVUnitConverter.ConvertSCParameterInfo((CPNVSCParameterCH*)(*(int*)((byte*)pCppSCParameterCHArray + 4L) + offset), current);
                if (null == scparameterCH)
                {
                    return null;
                }
                list[index] = scparameterCH;
                index++;
                // The stride is 80 bytes: the channel record's last field is at 76 and is 4 bytes
                // long.
                offset += 80;
            }
            return list;
        }

        public static unsafe List<SCParameterIF> ConvertSCParameterIFArray(SCParameterIFArray* pCppSCParameterIFArray, List<SCParameterIF> pCsSCParameterIFArray)
        {
            if (0 == (int)((UIntPtr)pCppSCParameterIFArray))
            {
                return null;
            }
            List<SCParameterIF> list = pCsSCParameterIFArray ?? new List<SCParameterIF>();
            int num = list.Count;
            while (num < *(int*)((byte*)pCppSCParameterIFArray + 8L))
            {
                list.Add(null);
                num++;
            }
            int index = 0;
            int offset = 0;
            // Same loop again, with a 52-byte stride: a two-element array reads interface records
            // at 0 and 52. A failed element returns null at once.
            while (index < *(int*)((byte*)pCppSCParameterIFArray + 8L))
            {
                SCParameterIF current = list[index];
                if (offset < 0 || index >= *(int*)((byte*)pCppSCParameterIFArray + 8L))
                {
                    Module1.AfxThrowInvalidArgException();
                    break;
                }
                SCParameterIF scparameterIF = CWOFXVUnitConverter.ConvertSCParameterInfo((CPNVSCParameterIF*)(*(int*)((byte*)pCppSCParameterIFArray + 4L) + offset), current);
                if (null == scparameterIF)
                {
                    return null;
                }
                list[index] = scparameterIF;
                index++;
                // The stride is 52 bytes: the interface record's last field is at 48 and is 4
                // bytes long.
                offset += 52;
            }
            return list;
        }

        public static unsafe List<ObjectID> ConvertObjectIDArray(ObjectIDArray* pCppObjectIDArray, List<ObjectID> pCsObjectIDArray)
        {
            if (0 == (int)((UIntPtr)pCppObjectIDArray))
            {
                return null;
            }
            List<ObjectID> list = pCsObjectIDArray ?? new List<ObjectID>();
            int num = list.Count;
            while (num < *(int*)((byte*)pCppObjectIDArray + 8L))
            {
                // Padding uses fresh ObjectID objects, but every converted entry is a new object
                // too, because null is passed below. Existing entries are replaced, not reused.
                list.Add(new MSFData.ObjectID());
                num++;
            }
            int converted = 0;
            int index = 0;
            int offset = 0;
            int count = *(int*)((byte*)pCppObjectIDArray + 8L);
            // Trace: a native count of 2 reads IDs at offsets 0 and 48 and replaces list entries 0
            // and 1 with new objects. A caller list of 4 keeps its entries 2 and 3.
            while (index < count)
            {
                if (offset < 0 || index >= count)
                {
                    Module1.AfxThrowInvalidArgException();
                    break;
                }
                ObjectID objectID = CWOFXVUnitConverter.ConvertObjectID((STOBJECTID*)(*(int*)((byte*)pCppObjectIDArray + 4L) + offset), null);
                if (null == objectID)
                {
                    break;
                }
                list[index] = objectID;
                converted++;
                index++;
                // The stride is 48 bytes, the size of STOBJECTID: a 64-bit main ID plus ten 32-bit
                // sub IDs.
                offset += 48;
                count = *(int*)((byte*)pCppObjectIDArray + 8L);
            }
            // Returns null unless every native entry was converted. The list may already be partly
            // replaced.
            return (*(int*)((byte*)pCppObjectIDArray + 8L) <= converted) ? list : null;
        }

        public static unsafe STOBJECTID* ConvertObjectID(ObjectID pCsObjectID, STOBJECTID* pCppObjectID)
        {
            // A null managed ID returns null before any allocation, even when a target is
            // supplied, so that target is left untouched.
            if (null == pCsObjectID)
            {
                return null;
            }
            STOBJECTID* ptr = pCppObjectID;
            if (0 == (int)((UIntPtr)ptr))
            {
                // With no target supplied, a 48-byte object is allocated and constructed here. The
                // flag is set only after the constructor call returns, so the memory is freed if
                // construction throws. The caller receives the new object, and nothing here keeps
                // it.
                STOBJECTID* memory = (STOBJECTID*)(void*)Module1.@new(48u);
                bool constructed = false;
                try
                {
                    // When @new returns null, anu is not called and ptr stays null, so the method
                    // returns null below without writing anything.
                    ptr = (memory != null) ? Module1.anu(memory) : null;
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete((void*)memory, 48u);
                    }
                }
                if (0 == (int)((UIntPtr)ptr))
                {
                    return null;
                }
            }
            *(long*)ptr = (long)pCsObjectID.MainID;
            *(int*)((byte*)ptr + 8L) = (int)pCsObjectID.SubID0;
            *(int*)((byte*)ptr + 12L) = (int)pCsObjectID.SubID1;
            *(int*)((byte*)ptr + 16L) = (int)pCsObjectID.SubID2;
            *(int*)((byte*)ptr + 20L) = (int)pCsObjectID.SubID3;
            *(int*)((byte*)ptr + 24L) = (int)pCsObjectID.SubID4;
            *(int*)((byte*)ptr + 28L) = (int)pCsObjectID.SubID5;
            *(int*)((byte*)ptr + 32L) = (int)pCsObjectID.SubID6;
            *(int*)((byte*)ptr + 36L) = (int)pCsObjectID.SubID7;
            *(int*)((byte*)ptr + 40L) = (int)pCsObjectID.SubID8;
            *(int*)((byte*)ptr + 44L) = (int)pCsObjectID.SubID9;
            // By this point all 48 bytes have been written: MainID fills bytes 0 to 7 as one
            // 64-bit value, and SubID0 to SubID9 fill 8 to 47 in steps of 4.
            return ptr;
        }

        public static unsafe ObjectID ConvertObjectID(STOBJECTID* pCppObjectID, ObjectID pCsObjectID)
        {
            if (0 == (int)((UIntPtr)pCppObjectID))
            {
                return null;
            }
            ObjectID result = pCsObjectID ?? new MSFData.ObjectID();
            // Uses the same offsets as the writer. MainID is read as a signed 64-bit value, and
            // the ten sub IDs are reinterpreted as uint.
            result.MainID = *(long*)pCppObjectID;
            result.SubID0 = (uint)(*(int*)((byte*)pCppObjectID + 8L));
            result.SubID1 = (uint)(*(int*)((byte*)pCppObjectID + 12L));
            result.SubID2 = (uint)(*(int*)((byte*)pCppObjectID + 16L));
            result.SubID3 = (uint)(*(int*)((byte*)pCppObjectID + 20L));
            result.SubID4 = (uint)(*(int*)((byte*)pCppObjectID + 24L));
            result.SubID5 = (uint)(*(int*)((byte*)pCppObjectID + 28L));
            result.SubID6 = (uint)(*(int*)((byte*)pCppObjectID + 32L));
            result.SubID7 = (uint)(*(int*)((byte*)pCppObjectID + 36L));
            result.SubID8 = (uint)(*(int*)((byte*)pCppObjectID + 40L));
            result.SubID9 = (uint)(*(int*)((byte*)pCppObjectID + 44L));
            return result;
        }

        public static unsafe DataProperty ConvertDataProperty(_ST_MSF_SERVICEMGR_DATAPROPERTY_WRAP* pCppDataProperty, DataProperty pCsDataProperty)
        {
            if (0 == (int)((UIntPtr)pCppDataProperty))
            {
                return null;
            }
            DataProperty result = pCsDataProperty ?? new MSFData.DataProperty();
            // The object ID occupies bytes 0 to 47 of the record. It is read into the existing
            // ObjectID, or into a new one when that is null.
            result.ObjectID = CWOFXVUnitConverter.ConvertObjectID((STOBJECTID*)pCppDataProperty, result.ObjectID);
            // The name fields start right after the 48-byte object ID.
            _ST_MSF_SERVICEMGR_DATAPROPERTY_WRAP* pCppDataProperty2 = (_ST_MSF_SERVICEMGR_DATAPROPERTY_WRAP*)((byte*)pCppDataProperty + 48L);
            result.DataName = new string(Module1.cdq((WideString*)pCppDataProperty2));
            result.Title = new string(Module1.cdq((WideString*)((byte*)pCppDataProperty + 52L)));
            _FILETIME* pCppFileTime = (_FILETIME*)((byte*)pCppDataProperty + 56L);
            ulong fileTime;
            if (0 == (int)((UIntPtr)pCppFileTime))
            {
                fileTime = 0uL;
            }
            else
            {
                // FileTime sits at byte 56 and is read as one 64-bit value, as in ConvertFileTime.
                fileTime = (ulong)(*(long*)pCppFileTime);
            }
            result.FileTime = fileTime;
            result.Comment = new string(Module1.cdq((WideString*)((byte*)pCppDataProperty + 64L)));
            // The existing ProperProperty is cast to SystemConfigProperty through object. That
            // cast throws InvalidCastException if the object held is some other ProperProperty
            // type, while a null passes through.
            SystemConfigProperty systemConfigProperty = (SystemConfigProperty)(object)result.ProperProperty;
            // Byte 68 holds a pointer to the extended property block, not the block itself. When
            // that pointer is null, ConvertProperProperty returns null and ProperProperty becomes
            // null.
            _ST_MSF_SERVICEMGR_SYSTEMCONFIGPROPERTY_EX_WRAP* pCppProperProperty = (_ST_MSF_SERVICEMGR_SYSTEMCONFIGPROPERTY_EX_WRAP*)(*(int*)((byte*)pCppDataProperty + 68L));
            result.ProperProperty = (ProperProperty)CWOFXVUnitConverter.ConvertProperProperty(pCppProperProperty, systemConfigProperty);
            return result;
        }

        public static unsafe SystemConfigProperty ConvertProperProperty(_ST_MSF_SERVICEMGR_SYSTEMCONFIGPROPERTY_EX_WRAP* pCppSystemConvigPropertyEx, SystemConfigProperty pCsSystemConfigProperty)
        {
            if (0 == (int)((UIntPtr)pCppSystemConvigPropertyEx))
            {
                return null;
            }
            SystemConfigProperty result = pCsSystemConfigProperty ?? new MSFData.SystemConfigProperty();
            // Zoom is stored natively as an integer, so the managed value is always a whole
            // number.
            result.Zoom = (float)(*(int*)pCppSystemConvigPropertyEx);
            // CenterPoint follows the hundredths and unset rules of ConvertPoint.
            PointF centerPoint = CWOFXVUnitConverter.ConvertPoint((tagPOINT*)((byte*)pCppSystemConvigPropertyEx + 4L));
            result.CenterPoint = centerPoint;
            // Style and the four edge values at 12 to 28 are copied raw as ints, with no
            // hundredths scaling, unlike CenterPoint.
            result.Style = *(int*)((byte*)pCppSystemConvigPropertyEx + 12L);
            result.Left = *(int*)((byte*)pCppSystemConvigPropertyEx + 16L);
            result.Top = *(int*)((byte*)pCppSystemConvigPropertyEx + 20L);
            result.Right = *(int*)((byte*)pCppSystemConvigPropertyEx + 24L);
            result.Bottom = *(int*)((byte*)pCppSystemConvigPropertyEx + 28L);
            return result;
        }

        public static unsafe OptionInfo ConvertOption(_ST_IQWC_ND_OPTION* pCppOption, OptionInfo pCsOption)
        {
            if (0 == (int)((UIntPtr)pCppOption))
            {
                return null;
            }
            // Bytes 0 to 15 and the gaps between the flag offsets are not read. Only these eight
            // flags reach OptionInfo, and a supplied object's other members are left as they were.
            OptionInfo result = pCsOption ?? new MSFData.OptionInfo();
            // The flags are not in offset order. Each one is true for any nonzero native value.
            result.ShowObjectID = (0 != *(int*)((byte*)pCppOption + 16L));
            result.ShowPageSeparate = (0 != *(int*)((byte*)pCppOption + 24L));
            result.ShowNewGOTMessage = (0 != *(int*)((byte*)pCppOption + 44L));
            result.ShowParameterInfo = (0 != *(int*)((byte*)pCppOption + 28L));
            result.ShowLCPUDBClickMessage = (0 != *(int*)((byte*)pCppOption + 48L));
            result.ShowNewGeneralUnitMessage = (0 != *(int*)((byte*)pCppOption + 60L));
            result.ShowNewRnENCPUMessage = (0 != *(int*)((byte*)pCppOption + 76L));
            result.ShowProjectAssign = (0 != *(int*)((byte*)pCppOption + 80L));
            return result;
        }

        public static unsafe CPNVSharedUnitName* ConvertUnitList(Data.UnitType CsUnitType, CPNVSharedUnitName* pCppSharedUnitName)
        {
            CPNVSharedUnitName* ptr = pCppSharedUnitName;
            if (0 == (int)((UIntPtr)ptr))
            {
                // With no target supplied, a 32-byte object is allocated and constructed. It is
                // freed only if construction throws, and otherwise handed to the caller.
                CPNVSharedUnitName* memory = (CPNVSharedUnitName*)(void*)Module1.@new(32u);
                bool constructed = false;
                try
                {
                    ptr = (memory != null) ? Module1.aoj(memory) : null;
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete((void*)memory, 32u);
                    }
                }
                if (0 == (int)((UIntPtr)ptr))
                {
                    return null;
                }
            }
            *(int*)ptr = (int)CsUnitType.Series;
            *(int*)((byte*)ptr + 4L) = (int)CsUnitType.Class;
            *(int*)((byte*)ptr + 8L) = (int)CsUnitType.ClassDetail;
            *(int*)((byte*)ptr + 12L) = (int)CsUnitType.Type;
            // The four unit codes fill bytes 0 to 15 of the 32-byte object. Bytes 16 to 31 are
            // left as aoj set them, or as the caller's object already had them.
            return ptr;
        }

        public static unsafe List<SharedUnitListAllInfo> ConvertSharedUnitListAllInfoArray(SharedUnitListAllInfoCArray* pCppSharedUnitListAllInfoArray, List<SharedUnitListAllInfo> pCsSharedUnitListAllInfoArray)
        {
            if (0 == (int)((UIntPtr)pCppSharedUnitListAllInfoArray))
            {
                return null;
            }
            List<SharedUnitListAllInfo> list = pCsSharedUnitListAllInfoArray ?? new List<SharedUnitListAllInfo>();
            int num = list.Count;
            while (num < *(int*)((byte*)pCppSharedUnitListAllInfoArray + 8L))
            {
                list.Add(null);
                num++;
            }
            int converted = 0;
            int index = 0;
            int offset = 0;
            // Trace: a native count of 3 reads records at offsets 0, 217 and 434. If the second
            // one fails, converted is 1, the loop stops, and null is returned while list entry 0
            // has already been replaced.
            int count = *(int*)((byte*)pCppSharedUnitListAllInfoArray + 8L);
            while (index < count)
            {
                if (offset < 0 || index >= count)
                {
                    Module1.AfxThrowInvalidArgException();
                    break;
                }
                // Each entry is converted into a new object, so existing list entries are
                // replaced. The first failure stops the loop.
                SharedUnitListAllInfo sharedUnitListAllInfo = CWOFXVUnitConverter.ConvertSharedUnitListAllInfo((CPNVSharedUnitListAllInfo*)(*(int*)((byte*)pCppSharedUnitListAllInfoArray + 4L) + offset), null);
                if (null == sharedUnitListAllInfo)
                {
                    break;
                }
                list[index] = sharedUnitListAllInfo;
                converted++;
                index++;
                // The stride is 217 bytes. The record is byte-packed, which is why many fields
                // below sit at odd offsets such as 41, 45 and 81.
                offset += 217;
                count = *(int*)((byte*)pCppSharedUnitListAllInfoArray + 8L);
            }
            // Returns null unless every record was converted.
            return (*(int*)((byte*)pCppSharedUnitListAllInfoArray + 8L) <= converted) ? list : null;
        }

        public static unsafe SharedUnitListAllInfo ConvertSharedUnitListAllInfo(CPNVSharedUnitListAllInfo* pCppSharedUnitListAllInfo, SharedUnitListAllInfo pCsSharedUnitListAllInfo)
        {
            if (0 == (int)((UIntPtr)pCppSharedUnitListAllInfo))
            {
                return null;
            }
            SharedUnitListAllInfo result = pCsSharedUnitListAllInfo ?? new MSFData.SharedUnitListAllInfo();
            // The record opens with four 4-byte unit codes at 0 to 15, the same four values
            // ConvertUnitList writes at the start of a CPNVSharedUnitName.
            result.Series = *(int*)pCppSharedUnitListAllInfo;
            result.Class = *(int*)((byte*)pCppSharedUnitListAllInfo + 4L);
            result.ClassDetail = *(int*)((byte*)pCppSharedUnitListAllInfo + 8L);
            result.Type = *(int*)((byte*)pCppSharedUnitListAllInfo + 12L);
            result.Text = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 16L)));
            result.ResourceID = (uint)(*(int*)((byte*)pCppSharedUnitListAllInfo + 20L));
            result.UnitFunctionType = *(int*)((byte*)pCppSharedUnitListAllInfo + 24L);
            result.TypeText = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 28L)));
            // One-byte flags. Any nonzero value is true.
            result.HiddenFlag = (*(byte*)((byte*)pCppSharedUnitListAllInfo + 32L) != 0);
            result.ClassKind = *(byte*)((byte*)pCppSharedUnitListAllInfo + 33L);
            result.ClassDetailKind = *(byte*)((byte*)pCppSharedUnitListAllInfo + 34L);
            result.SlotCount = *(byte*)((byte*)pCppSharedUnitListAllInfo + 35L);
            result.EmptyPlace = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 36L)));
            result.NetworkIFCount = *(byte*)((byte*)pCppSharedUnitListAllInfo + 40L);
            // NetworkIFKind at 41 follows the one-byte count at 40, so the CStrings from here on
            // sit at odd offsets 4 bytes apart, up to IoOccupationPoint at 69. Bytes 73 to 76 are
            // not read.
            result.NetworkIFKind = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 41L)));
            result.UrlText = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 45L)));
            result.TypeOutline = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 49L)));
            result.InputPower = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 53L)));
            result.IoPoint = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 57L)));
            result.ChannelPoint = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 61L)));
            result.AxisPoint = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 65L)));
            result.IoOccupationPoint = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 69L)));
            result.Spec = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 77L)));
            result.OutputCurrent = (uint)(*(int*)((byte*)pCppSharedUnitListAllInfo + 81L));
            result.ConsumptionCurrent = (uint)(*(int*)((byte*)pCppSharedUnitListAllInfo + 85L));
            result.IoSlotCount = *(byte*)((byte*)pCppSharedUnitListAllInfo + 89L);
            result.OccupationSlotCount = *(byte*)((byte*)pCppSharedUnitListAllInfo + 90L);
            result.OutlineSpec = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 91L)));
            // NetworkFlag at 95 and UnitFlag at 96 are one-byte flags. Bytes 97 to 100 are skipped
            // before ParameterClass at 101.
            result.NetworkFlag = (*(byte*)((byte*)pCppSharedUnitListAllInfo + 95L) != 0);
            result.UnitFlag = (*(byte*)((byte*)pCppSharedUnitListAllInfo + 96L) != 0);
            result.ParameterClass = *(byte*)((byte*)pCppSharedUnitListAllInfo + 101L);
            result.TopXy = *(byte*)((byte*)pCppSharedUnitListAllInfo + 102L);
            result.LastXy = *(byte*)((byte*)pCppSharedUnitListAllInfo + 103L);
            result.ParameterScore = *(byte*)((byte*)pCppSharedUnitListAllInfo + 104L);
            result.EmptySlotSideScore = *(byte*)((byte*)pCppSharedUnitListAllInfo + 105L);
            result.ControlCPU = *(byte*)((byte*)pCppSharedUnitListAllInfo + 106L);
            result.EmptySlotScore = *(byte*)((byte*)pCppSharedUnitListAllInfo + 107L);
            result.NetworkClass = *(byte*)((byte*)pCppSharedUnitListAllInfo + 108L);
            result.NetworkNo = *(byte*)((byte*)pCppSharedUnitListAllInfo + 109L);
            result.GroupNo = *(byte*)((byte*)pCppSharedUnitListAllInfo + 110L);
            result.StationNum = *(byte*)((byte*)pCppSharedUnitListAllInfo + 111L);
            result.IpAddress = *(byte*)((byte*)pCppSharedUnitListAllInfo + 112L);
            result.StandbyStationUnit = *(byte*)((byte*)pCppSharedUnitListAllInfo + 113L);
            result.ReservedStation = *(byte*)((byte*)pCppSharedUnitListAllInfo + 114L);
            result.BaudRate = *(byte*)((byte*)pCppSharedUnitListAllInfo + 115L);
            result.InstallVersion = (uint)(*(int*)((byte*)pCppSharedUnitListAllInfo + 116L));
            result.FinalVersion = (uint)(*(int*)((byte*)pCppSharedUnitListAllInfo + 120L));
            result.GoodsNameCPU = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 124L)));
            result.CableResistance = (uint)(*(int*)((byte*)pCppSharedUnitListAllInfo + 128L));
            result.CableLength = (uint)(*(int*)((byte*)pCppSharedUnitListAllInfo + 132L));
            result.CableWeight = (uint)(*(int*)((byte*)pCppSharedUnitListAllInfo + 136L));
            result.CableClass = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 140L)));
            result.XMLType = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 144L)));
            result.CPUClass = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 148L)));
            result.NETHCableClass = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 152L)));
            result.UniqueCode = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 156L)));
            result.ExUniqueCode = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 160L)));
            result.HighSpeed = *(byte*)((byte*)pCppSharedUnitListAllInfo + 164L);
            // 32-bit values read from unaligned offsets such as 165 and 169. This relies on the
            // packed layout.
            result.ConvertInfo = (uint)(*(int*)((byte*)pCppSharedUnitListAllInfo + 165L));
            result.ConnectPointMax = (uint)(*(int*)((byte*)pCppSharedUnitListAllInfo + 169L));
            // Bytes 173 to 180 are not read. The reserved strings and numbers run from 181 to 196.
            result.ReservedString1 = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 181L)));
            result.ReservedString2 = new string(Module1.cdq((WideString*)((byte*)pCppSharedUnitListAllInfo + 185L)));
            result.ReservedNumeral1 = (uint)(*(int*)((byte*)pCppSharedUnitListAllInfo + 189L));
            result.ReservedNumeral2 = (uint)(*(int*)((byte*)pCppSharedUnitListAllInfo + 193L));

            // The unit info array at 197 is a 20-byte MFC array, so it ends at 217, which is
            // exactly the stride of ConvertSharedUnitListAllInfoArray.
            result.UnitInfoArray = CWOFXVUnitConverter.ConvertUnitInfoArray((SharedUnitInfoArray*)((byte*)pCppSharedUnitListAllInfo + 197L), result.UnitInfoArray);
            // A record whose unit info array cannot be converted counts as failed. This stops
            // ConvertSharedUnitListAllInfoArray at that record.
            return (null == result.UnitInfoArray) ? null : result;
        }

        /// <summary>
        /// Appends exactly one result to the list on each call. Calling it again grows the list;
        /// nothing is replaced.
        /// </summary>
        public static unsafe List<LogicalCheckResult> ConvertLogicalCheckResultArray(_ST_PNV_LOGICALCHECKRESULT* pCppLogicalCheckResult, List<LogicalCheckResult> pCsLogicalCheckResultArray)
        {
            if (0 == (int)((UIntPtr)pCppLogicalCheckResult))
            {
                return null;
            }
            // Trace: calling this twice with the same list leaves two entries, because each call
            // appends rather than replaces. A failed conversion returns null without adding
            // anything, and a supplied list keeps its existing entries.
            List<LogicalCheckResult> result = pCsLogicalCheckResultArray ?? new List<LogicalCheckResult>();
            LogicalCheckResult logicalCheckResult = CWOFXVUnitConverter.ConvertLogicalCheckResult(pCppLogicalCheckResult, null);
            if (null == logicalCheckResult)
            {
                return null;
            }
            result.Add(logicalCheckResult);
            return result;
        }

        public static unsafe List<LogicalCheckResult> ConvertLogicalCheckResultArray(LogicalCheckResultArray* pCppLogicalCheckResultArray, List<LogicalCheckResult> pCsLogicalCheckResultArray)
        {
            if (0 == (int)((UIntPtr)pCppLogicalCheckResultArray))
            {
                return null;
            }
            List<LogicalCheckResult> result = pCsLogicalCheckResultArray ?? new List<LogicalCheckResult>();
            int num = result.Count;
            // The list is padded with nulls to the native count. Each slot then gets a new object,
            // because null is passed below.
            while (num < *(int*)((byte*)pCppLogicalCheckResultArray + 8L))
            {
                result.Add(null);
                num++;
            }
            int converted = 0;
            int index = 0;
            int offset = 0;
            // Trace: a native count of 2 reads records at offsets 0 and 52. A caller list of 3
            // keeps its entry 2, and entries 0 and 1 are replaced by new objects.
            int count = *(int*)((byte*)pCppLogicalCheckResultArray + 8L);
            while (index < count)
            {
                if (offset < 0 || index >= count)
                {
                    Module1.AfxThrowInvalidArgException();
                    break;
                }
                LogicalCheckResult logicalCheckResult = CWOFXVUnitConverter.ConvertLogicalCheckResult((_ST_PNV_LOGICALCHECKRESULT*)(*(int*)((byte*)pCppLogicalCheckResultArray + 4L) + offset), null);
                if (null == logicalCheckResult)
                {
                    break;
                }
                result[index] = logicalCheckResult;
                converted++;
                index++;
                // The stride is 52 bytes per check-result record.
                offset += 52;
                count = *(int*)((byte*)pCppLogicalCheckResultArray + 8L);
            }
            // Returns null unless every record was converted.
            return (*(int*)((byte*)pCppLogicalCheckResultArray + 8L) <= converted) ? result : null;
        }

        public static unsafe LogicalCheckResult ConvertLogicalCheckResult(_ST_PNV_LOGICALCHECKRESULT* pCppLogicalCheckResult, LogicalCheckResult pCsLogicalCheckResult)
        {
            if (0 == (int)((UIntPtr)pCppLogicalCheckResult))
            {
                return null;
            }
            LogicalCheckResult result = pCsLogicalCheckResult ?? new MSFData.LogicalCheckResult();
            // ObjectID and ObjectIFType sit at bytes 0 and 4. The native check code at 8 is
            // translated by the switch below rather than copied.
            result.ObjectID = (uint)(*(int*)((byte*)pCppLogicalCheckResult + 0L));
            result.ObjectIFType = (uint)(*(int*)((byte*)pCppLogicalCheckResult + 4L));
            uint num = (uint)(*(int*)((byte*)pCppLogicalCheckResult + 8L));
            // Maps the native check code to the managed result code. Two native codes, 33567088
            // and 33567280, both give 12321, so this mapping cannot be reversed uniquely. Unlisted
            // codes give 1.
            switch (num)
            {
                // Trace: 33567280 and 33567088 both give 12321, 42991632 gives 12545, and 5 gives
                // 1. Only 0 maps to itself.
                case 0u:
                    result.ResultCode = 0u;
                    break;
                case 33566848u:
                    result.ResultCode = 12290u;
                    break;
                case 33566865u:
                    result.ResultCode = 12295u;
                    break;
                case 33567072u:
                    result.ResultCode = 13825u;
                    break;
                case 33567088u:
                case 33567280u:
                    result.ResultCode = 12321u;
                    break;
                case 33624098u:
                    result.ResultCode = 13569u;
                    break;
                case 33624129u:
                    result.ResultCode = 12292u;
                    break;
                case 33624162u:
                    result.ResultCode = 13570u;
                    break;
                case 33624193u:
                    result.ResultCode = 12294u;
                    break;
                case 33624320u:
                    result.ResultCode = 13574u;
                    break;
                case 33624336u:
                    result.ResultCode = 13575u;
                    break;
                case 33628224u:
                    result.ResultCode = 13057u;
                    break;
                case 33632400u:
                    result.ResultCode = 13313u;
                    break;
                case 33632512u:
                    result.ResultCode = 13314u;
                    break;
                case 33636368u:
                    result.ResultCode = 12296u;
                    break;
                case 33640464u:
                    result.ResultCode = 12305u;
                    break;
                case 33640480u:
                    result.ResultCode = 12306u;
                    break;
                case 42991632u:
                    result.ResultCode = 12545u;
                    break;
                default:
                    result.ResultCode = 1u;
                    break;
            }
            // UpperBoundValue and CurrentValue are signed ints copied raw. The string array at 20
            // is 20 bytes long, so ResourceMessage sits at 40.
            result.UpperBoundValue = *(int*)((byte*)pCppLogicalCheckResult + 12L);
            result.CurrentValue = *(int*)((byte*)pCppLogicalCheckResult + 16L);
            // The message strings are filled into the existing MessageElementArray. The returned
            // list is not stored, so a null array stays null.
            CWOFXVUnitConverter.ConvertStringArray((StringArray*)((byte*)pCppLogicalCheckResult + 20L), result.MessageElementArray);
            result.ResourceMessage = new string(Module1.cdq((WideString*)((byte*)pCppLogicalCheckResult + 40L)));
            return result;
        }

        public static unsafe List<SharedUnitInfo> ConvertUnitInfoArray(SharedUnitInfoArray* pCppUnitInfoArray, List<SharedUnitInfo> pCsUnitInfoArray)
        {
            if (0 == (int)((UIntPtr)pCppUnitInfoArray))
            {
                return null;
            }
            List<SharedUnitInfo> list = pCsUnitInfoArray ?? new List<SharedUnitInfo>();
            int num = list.Count;
            while (num < *(int*)((byte*)pCppUnitInfoArray + 8L))
            {
                list.Add(null);
                num++;
            }
            int index = 0;
            int offset = 0;
            // Pad-and-reuse loop with a 12-byte stride. Trace: a native count of 3 reads records
            // at 0, 12 and 24, refilling entries that exist and creating the rest. A failed
            // element returns null at once.
            while (index < *(int*)((byte*)pCppUnitInfoArray + 8L))
            {
                SharedUnitInfo current = list[index];
                if (offset < 0 || index >= *(int*)((byte*)pCppUnitInfoArray + 8L))
                {
                    Module1.AfxThrowInvalidArgException();
                    break;
                }
                SharedUnitInfo sharedUnitInfo = CWOFXVUnitConverter.ConvertUnitInfo((CPNVSharedUnitInfo*)(*(int*)((byte*)pCppUnitInfoArray + 4L) + offset), current);
                if (null == sharedUnitInfo)
                {
                    return null;
                }
                list[index] = sharedUnitInfo;
                index++;
                // The stride is 12 bytes: type, string field and numeric value, 4 bytes each.
                offset += 12;
            }
            return list;
        }

        public static unsafe SharedUnitInfo ConvertUnitInfo(CPNVSharedUnitInfo* pCppUnitInfo, SharedUnitInfo pCsUnitInfo)
        {
            if (0 == (int)((UIntPtr)pCppUnitInfo))
            {
                return null;
            }
            SharedUnitInfo result = pCsUnitInfo ?? new MSFData.SharedUnitInfo();
            // SharedInfoType is cast without a range check. The string at 4 and the number at 8
            // complete the 12-byte record.
            result.SharedInfoType = (SharedUnitInfo.SharedUnitInfoType)(*(int*)pCppUnitInfo);
            result.StringValue = new string(Module1.cdq((WideString*)((byte*)pCppUnitInfo + 4L)));
            result.NumericValue = (uint)(*(int*)((byte*)pCppUnitInfo + 8L));
            return result;
        }

        public static unsafe _ST_PNV_UNIT_SPECIFIC_INFO* ConvertUnitSpecificInfo(UnitSpecificInfo pCsUnitSpecificInfo, _ST_PNV_UNIT_SPECIFIC_INFO* pCppUnitSpecificInfo)
        {
            if (null == pCsUnitSpecificInfo)
            {
                return null;
            }
            _ST_PNV_UNIT_SPECIFIC_INFO* ptr = pCppUnitSpecificInfo;
            if (0 == (int)((UIntPtr)ptr))
            {
                // With no target supplied, a 20-byte object is allocated and constructed. It is
                // freed only if construction throws, and otherwise handed to the caller.
                _ST_PNV_UNIT_SPECIFIC_INFO* memory = (_ST_PNV_UNIT_SPECIFIC_INFO*)(void*)Module1.@new(20u);
                bool constructed = false;
                try
                {
                    ptr = (memory != null) ? Module1.bbd(memory) : null;
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete((void*)memory, 20u);
                    }
                }
                if (0 == (int)((UIntPtr)ptr))
                {
                    return null;
                }
            }
            *(ushort*)ptr = pCsUnitSpecificInfo.UnitSeries;
            *(ushort*)((byte*)ptr + 2L) = pCsUnitSpecificInfo.UnitClass;
            *(ushort*)((byte*)ptr + 4L) = pCsUnitSpecificInfo.UnitClassDetail;
            *(ushort*)((byte*)ptr + 6L) = pCsUnitSpecificInfo.UnitType;
            *(int*)((byte*)ptr + 8L) = (int)pCsUnitSpecificInfo.ObjectID;
            *(int*)((byte*)ptr + 12L) = (int)CWOFXVUnitConverter.ConvertObjectType(pCsUnitSpecificInfo.ObjectType);
            *(int*)((byte*)ptr + 16L) = (int)pCsUnitSpecificInfo.ConnectPointType;
            // Four 16-bit codes fill bytes 0 to 7, then ObjectID, the object type and the
            // connect-point type fill 8 to 19, exactly the 20 bytes allocated above. The object
            // type goes through ConvertObjectType, so a managed 5 or 6 is stored as 0.
            return ptr;
        }

        /// <summary>
        /// Only the listed native types are kept. Any other value becomes 0. This table also
        /// accepts 5 and 6, which the managed-to-native table does not list, so those two
        /// come back as 0 when written back.
        /// </summary>
        public static ObjectType ConvertObjectType(CPNVSCObject.EOBJECTTYPE CppObjectType)
        {
            ObjectType result = 0;
            // Trace: native 43 is listed and stays 43, native 2 is not listed and becomes 0, and
            // any negative value also becomes 0.
            switch ((int)CppObjectType)
            {
                case 0:
                case 1:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 11:
                case 13:
                case 14:
                case 16:
                case 17:
                case 20:
                case 21:
                case 25:
                case 26:
                case 33:
                case 34:
                case 35:
                case 38:
                case 43:
                    result = (ObjectType)(int)CppObjectType;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Only the listed managed types are kept. Any other value, including 5 and 6, is
        /// stored as 0.
        /// </summary>
        public static CPNVSCObject.EOBJECTTYPE ConvertObjectType(ObjectType CsObjectType)
        {
            CPNVSCObject.EOBJECTTYPE result = 0;
            // Trace: managed 38 is listed and stays 38, while managed 2 is not and becomes 0.
            switch ((int)CsObjectType)
            {
                case 0:
                case 1:
                case 4:
                case 7:
                case 8:
                case 11:
                case 13:
                case 14:
                case 16:
                case 17:
                case 20:
                case 21:
                case 25:
                case 26:
                case 33:
                case 34:
                case 35:
                case 38:
                case 43:
                    result = (CPNVSCObject.EOBJECTTYPE)(int)CsObjectType;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Only the listed network types are kept. Any other value becomes 0. The two directions
        /// list the same values, so every listed type survives a round trip.
        /// </summary>
        public static NetworkType ConvertNetworkType(CPNVSCObject.ENETWORKTYPE CppNetworkType)
        {
            NetworkType result = 0;
            // Trace: native 97 stays 97, while 98, which falls in a gap between listed values,
            // becomes 0.
            switch ((int)CppNetworkType)
            {
                case 0:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 32:
                case 48:
                case 80:
                case 97:
                case 99:
                case 100:
                case 101:
                case 102:
                    result = (NetworkType)(int)CppNetworkType;
                    break;
            }
            return result;
        }

        public static CPNVSCObject.ENETWORKTYPE ConvertNetworkType(NetworkType CsNetworkType)
        {
            CPNVSCObject.ENETWORKTYPE result = 0;
            // Uses the same list as the reverse table. Trace: managed 48 stays 48, and 49 becomes
            // 0.
            switch ((int)CsNetworkType)
            {
                case 0:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 32:
                case 48:
                case 80:
                case 97:
                case 99:
                case 100:
                case 101:
                case 102:
                    result = (CPNVSCObject.ENETWORKTYPE)(int)CsNetworkType;
                    break;
            }
            return result;
        }

        public static unsafe DWordToIntMap* ConvertZOrderMap(Dictionary<uint, int> pCsZOrderDictionary, DWordToIntMap* pCppZOrderMap)
        {
            // bud supplies the target. bpd is given the map and a key, and the value is written
            // through the int pointer that bpd returns.
            pCppZOrderMap = Module1.bud(pCsZOrderDictionary, pCppZOrderMap);
            if (0 == (int)((UIntPtr)pCppZOrderMap))
            {
                return null;
            }
            // Dictionary keys are unique, so each pass adds or overwrites exactly one map entry.
            foreach (KeyValuePair<uint, int> current in pCsZOrderDictionary)
            {
                *Module1.bpd(pCppZOrderMap, current.Key) = current.Value;
            }
            // The map's entry count is at byte 12. It can differ from the dictionary count when
            // the map already held keys absent from the dictionary. In that case bon is called on
            // the map and null is returned.
            if (*(int*)((byte*)pCppZOrderMap + 12L) != pCsZOrderDictionary.Count)
            {
                // bon is called on the map before null is returned, and the map pointer itself is
                // not handed back in that case.
                Module1.bon(pCppZOrderMap);
                return null;
            }
            return pCppZOrderMap;
        }

        public static unsafe Dictionary<uint, int> ConvertZOrderMap(DWordToIntMap* objCppZOrderMap, Dictionary<uint, int> pCsZOrderDictionary)
        {
            if (0 == (int)((UIntPtr)objCppZOrderMap))
            {
                return null;
            }
            Dictionary<uint, int> result = pCsZOrderDictionary ?? new Dictionary<uint, int>();
            // brx returns the first pair, and bry returns the pair after a given one. The loop
            // ends when a null pair comes back. Each 12-byte pair holds its key at byte 0 and its
            // value at byte 4.
            DWordToIntMap.CPair* ptr = Module1.brx(objCppZOrderMap);
            while (ptr != null)
            {
                // Dictionary.Add throws on a key that is already present. A caller-supplied
                // dictionary must not already contain the map's keys.
                result.Add((uint)(*(int*)ptr), *(int*)((byte*)ptr + 4L));
                ptr = Module1.bry(objCppZOrderMap, ptr);
            }
            // When a non-empty dictionary is passed in, its count exceeds the map's. It is then
            // cleared and null is returned, so callers should pass null or an empty dictionary.
            if (*(int*)((byte*)objCppZOrderMap + 12L) != result.Count)
            {
                // Trace: a map of 3 pairs and a caller dictionary that already holds 1 other key
                // give 4 entries after the loop. 4 differs from 3, so the dictionary is cleared
                // and null is returned.
                result.Clear();
                result = null;
            }
            return result;
        }

        public static unsafe List<ParameterValue> ConvertParameterValue(ParameterValueArray* pCppParaValueArray, List<ParameterValue> pCsParaValueList)
        {
            if (0 == (int)((UIntPtr)pCppParaValueArray))
            {
                return null;
            }
            List<ParameterValue> list = pCsParaValueList ?? new List<ParameterValue>();
            int num = 0;
            int offset = 0;
            // Appends one new ParameterValue per native element. Existing entries are kept, so a
            // reused list grows on each call.
            while (num < *(int*)((byte*)pCppParaValueArray + 8L))
            {
                ParameterValue parameterValue = new MSFData.ParameterValue();
                if (null == parameterValue)
                {
                    return null;
                }
                if (offset < 0 || num >= *(int*)((byte*)pCppParaValueArray + 8L))
                {
                    Module1.AfxThrowInvalidArgException();
                    return null;
                }
                // Each element is four CString pointers at 0, 4, 8 and 12. Trace: a native count
                // of 2 on a list that already holds 3 gives 5 entries, with the new ones at the
                // end read from offsets 0 and 16.
                _ST_MSF_SERVICEMGR_PARAMETERVALUE_WRAP* value = (_ST_MSF_SERVICEMGR_PARAMETERVALUE_WRAP*)(*(int*)((byte*)pCppParaValueArray + 4L) + offset);
                parameterValue.m_strBlockLabel = new string(Module1.cdq((WideString*)value));
                parameterValue.m_strBlockParameterLabel = new string(Module1.cdq((WideString*)((byte*)value + 4L)));
                parameterValue.m_strBlockParameterMemberLabel = new string(Module1.cdq((WideString*)((byte*)value + 8L)));
                parameterValue.m_strValue = new string(Module1.cdq((WideString*)((byte*)value + 12L)));
                list.Add(parameterValue);
                num++;
                // The stride is 16 bytes: four string fields of 4 bytes each.
                offset += 16;
            }
            return list;
        }

        public static unsafe DWordToDWordMap* ConvertCopyPasteIDMap(Dictionary<uint, uint> pCsCopyPasteIDDictionary, DWordToDWordMap* pCppCopyPasteIDMap)
        {
            // buh supplies the target. boq is given the map and a key, and the value is written
            // through the pointer boq returns, cast to int.
            pCppCopyPasteIDMap = Module1.buh(pCsCopyPasteIDDictionary, pCppCopyPasteIDMap);
            if (0 == (int)((UIntPtr)pCppCopyPasteIDMap))
            {
                return null;
            }
            foreach (KeyValuePair<uint, uint> current in pCsCopyPasteIDDictionary)
            {
                *(int*)Module1.boq(pCppCopyPasteIDMap, current.Key) = (int)current.Value;
            }
            // Same count check as the z-order map. A mismatch leads to bor on the map and a null
            // return.
            if (*(int*)((byte*)pCppCopyPasteIDMap + 12L) != pCsCopyPasteIDDictionary.Count)
            {
                // bor is called on the map before null is returned.
                Module1.bor(pCppCopyPasteIDMap);
                return null;
            }
            return pCppCopyPasteIDMap;
        }

        public static unsafe Dictionary<uint, uint> ConvertExternalPowerInfo(DWordToDWordMap* rCppExternalPowerInfoMap, Dictionary<uint, uint> pCsExternalPowerInfoDictionary)
        {
            if (0 == (int)((UIntPtr)rCppExternalPowerInfoMap))
            {
                return null;
            }
            Dictionary<uint, uint> result = pCsExternalPowerInfoDictionary ?? new Dictionary<uint, uint>();
            // brz returns the first pair and bsa the next one. Keys and values are both
            // reinterpreted as uint. Add throws on any key the caller's dictionary already holds,
            // as in the z-order reader.
            DWordToDWordMap.CPair* ptr = Module1.brz(rCppExternalPowerInfoMap);
            while (ptr != null)
            {
                result.Add((uint)(*(int*)ptr), (uint)(*(int*)((byte*)ptr + 4L)));
                ptr = Module1.bsa(rCppExternalPowerInfoMap, ptr);
            }
            // Same rule as the z-order map: a pre-filled dictionary ends cleared and null.
            if (*(int*)((byte*)rCppExternalPowerInfoMap + 12L) != result.Count)
            {
                result.Clear();
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Standard dispose pattern. There are no unmanaged resources, so only the managed branch
        /// does anything, and it is empty.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing runs, because there is no unmanaged state to release.
            if (disposing)
            {
                ReleaseManagedResources();
            }
        }

        public void Dispose()
        {
            // Calls the virtual overload with true, so a derived override runs its own cleanup
            // before SuppressFinalize is called.
            Dispose(true);
            // SuppressFinalize keeps derived types that add a finalizer from running it after an
            // explicit Dispose.
            GC.SuppressFinalize(this);
        }
    }
}
