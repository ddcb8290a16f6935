/*
 * String-valued argument bag keyed by integer IDs from four nested enums, one per value kind:
 * single integers, integer lists, strings and string lists. Set overloads turn each value into
 * text, integers in decimal and lists joined with a vertical tab (U+000B), and Get overloads
 * reverse that. They return false with a zero or empty result when the key is absent, and integer
 * Gets also return false on an empty stored string. The four enum ranges do not overlap, so all
 * kinds share one dictionary without key collisions. Disposal leaves the stored entries in place.
 */
namespace Mileria.GXW3.Controller.GridData.Managed.IDA
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [DefaultMember("Item")]
    public class CArguments : Dictionary<int, string>, IDisposable
    {
        public CArguments()
        {
        }

        /// <summary>
        /// U1 marshals the bool as a single byte for native callers; the same holds for every bool
        /// return in this class.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Exists(ArgumentId_Int eId)
        {
            // Only presence is checked, so a key holding null or an empty string still counts as
            // existing.
            return this.ContainsKey((int) eId);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Exists(ArgumentId_String eId)
        {
            return this.ContainsKey((int) eId);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Exists(ArgumentId_IntArray eId)
        {
            return this.ContainsKey((int) eId);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Exists(ArgumentId_StringArray eId)
        {
            return this.ContainsKey((int) eId);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Get(ArgumentId_Int eId, ref ulong arg)
        {
            bool flag = true;
            // Exists must run before the indexer, because reading a missing key through the
            // dictionary indexer throws KeyNotFoundException.
            if (!this.Exists(eId))
            {
                arg = 0L;
                return false;
            }
            // flag is always true here, so this branch runs when the stored text is null or empty,
            // and the value is zeroed before returning false.
            if (flag == string.IsNullOrEmpty(this[(int) eId]))
            {
                arg = 0L;
                return false;
            }
            // The text is parsed as signed and then reinterpreted, so values written by Set(ulong)
            // round-trip: 18446744073709551615 is stored as "-1" and comes back as
            // 0xFFFFFFFFFFFFFFFF. Non-numeric text or a value outside the long range makes
            // long.Parse throw instead of returning false.
            arg = (ulong) long.Parse(this[(int) eId]);
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Get(ArgumentId_Int eId, ref long arg)
        {
            bool flag = true;
            if (!this.Exists(eId))
            {
                arg = 0L;
                return false;
            }
            if (flag == string.IsNullOrEmpty(this[(int) eId]))
            {
                arg = 0L;
                return false;
            }
            // Unlike the empty case, text that is not a valid decimal long throws from long.Parse
            // instead of returning false.
            arg = long.Parse(this[(int) eId]);
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Get(ArgumentId_String eId, ref string arg)
        {
            // arg is reset first, so it reads as empty whenever the key is missing. A present key
            // returns its value as stored, which may itself be empty or null, together with true.
            arg = string.Empty;
            if (!this.Exists(eId))
            {
                return false;
            }
            arg = this[(int) eId];
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Get(ArgumentId_IntArray eId, ref List<ulong> args)
        {
            bool flag = true;
            // The caller's list must be non-null and is emptied before any check, so it comes back
            // empty on every false return.
            args.Clear();
            if (!this.Exists(eId))
            {
                return false;
            }
            if (flag == string.IsNullOrEmpty(this[(int) eId]))
            {
                return false;
            }
            string str = this[(int) eId];
            // Example: "3\v10\v42" yields [3, 10, 42]. An empty segment, such as one from a
            // trailing separator, makes long.Parse throw partway and leaves the list holding the
            // items parsed so far.
            string[] strArray = str.Split(new char[] { '\x000b' });
            for (int i = 0; i < strArray.Length; i++)
            {
                string s = strArray[i];
                args.Add((ulong) long.Parse(s));
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Get(ArgumentId_IntArray eId, ref List<long> args)
        {
            bool flag = true;
            args.Clear();
            if (!this.Exists(eId))
            {
                return false;
            }
            if (flag == string.IsNullOrEmpty(this[(int) eId]))
            {
                return false;
            }
            string str = this[(int) eId];
            string[] strArray = str.Split(new char[] { '\x000b' });
            for (int i = 0; i < strArray.Length; i++)
            {
                string s = strArray[i];
                args.Add(long.Parse(s));
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Get(ArgumentId_StringArray eId, ref List<string> args)
        {
            args.Clear();
            if (!this.Exists(eId))
            {
                return false;
            }
            // There is no empty-string check here, so an empty stored value splits into one empty
            // item. Set with an empty list followed by this Get therefore gives [""] and true.
            string str = this[(int) eId];
            string[] strArray = str.Split(new char[] { '\x000b' });
            for (int i = 0; i < strArray.Length; i++)
            {
                string item = strArray[i];
                args.Add(item);
            }
            return true;
        }

        /// <summary>
        /// disposing is true only when called from Dispose(). ReleaseManaged has an empty body, so
        /// the dictionary entries survive disposal.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseManaged();
            }
        }

        private void ReleaseManaged()
        {
        }

        public void Set(ArgumentId_String eId, string arg)
        {
            // Stores the string unchanged, null or empty included, and overwrites any earlier
            // value for the key.
            this[(int) eId] = arg;
        }

        public void Set(ArgumentId_Int eId, long arg)
        {
            long num = arg;
            // "D" writes plain decimal digits with a leading minus sign when negative, so -42
            // becomes "-42", which long.Parse in Get reads back.
            this[(int) eId] = num.ToString("D");
        }

        public void Set(ArgumentId_Int eId, ulong arg)
        {
            // The cast keeps all 64 bits, so ulong values above long.MaxValue are stored as
            // negative decimals, and Get(ulong) casts them back.
            long num = (long) arg;
            this[(int) eId] = num.ToString("D");
        }

        public void Set(ArgumentId_IntArray eId, List<int> args)
        {
            // Joins with the vertical tab that Get splits on; an empty list stores "", and Get for
            // integer lists then returns false.
            string str = string.Join("\x000b", args);
            this[(int) eId] = str;
        }

        public void Set(ArgumentId_IntArray eId, List<long> args)
        {
            string str = string.Join("\x000b", args);
            this[(int) eId] = str;
        }

        public void Set(ArgumentId_StringArray eId, List<string> args)
        {
            // Items must not contain a vertical tab themselves, or Get splits them into extra
            // entries: ["a", "b\vc"] reads back as ["a", "b", "c"].
            string str = string.Join("\x000b", args);
            this[(int) eId] = str;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Each value from 0 through 0x32 belongs to exactly one member, with Arg_Int_Start at the
        /// bottom and Arg_Int_End at the top.
        /// </summary>
        public enum ArgumentId_Int
        {
            Arg_Int_Bit_Collapsed = 14,
            Arg_Int_Bit_Editable = 0x11,
            Arg_Int_Bit_Error = 15,
            Arg_Int_Bit_Format_IP = 30,
            Arg_Int_Bit_Format_Label = 0x1f,
            Arg_Int_Bit_Format_Manual = 0x1d,
            Arg_Int_Bit_HeaderIsCol = 0x12,
            Arg_Int_Bit_Init = 0x10,
            Arg_Int_Bit_Mask = 0x21,
            Arg_Int_Bit_Parent = 13,
            Arg_Int_Bit_State = 12,
            Arg_Int_Bit_Title = 0x20,
            Arg_Int_Bit_Update_Data = 0x2f,
            Arg_Int_Col1 = 6,
            Arg_Int_Col2 = 7,
            Arg_Int_Col3 = 8,
            Arg_Int_Col4 = 9,
            Arg_Int_Col5 = 10,
            Arg_Int_CheckBoxMode = 0x30,
            Arg_Int_ChgIndexNum = 0x2a,
            Arg_Int_DataNo = 0x29,
            Arg_Int_DataNo1 = 0x24,
            Arg_Int_DataNo2 = 0x25,
            Arg_Int_DataNo3 = 0x26,
            Arg_Int_DataNo4 = 0x27,
            Arg_Int_DataNo5 = 40,
            Arg_Int_DefinitionId = 0x18,
            Arg_Int_EditSetMode = 0x2c,
            Arg_Int_ElementId = 0x19,
            Arg_Int_ElementType = 0x1a,
            Arg_Int_End = 0x32,
            Arg_Int_Format_InputLength = 0x1c,
            Arg_Int_Grid_DataNum = 0x23,
            Arg_Int_HasPathDataFlg = 0x2d,
            Arg_Int_ItemType = 0x2e,
            Arg_Int_MergeStatus = 0x22,
            Arg_Int_Nest = 11,
            Arg_Int_PathDataNumMax = 0x2b,
            Arg_Int_Position1 = 0x13,
            Arg_Int_Position2 = 20,
            Arg_Int_Position3 = 0x15,
            Arg_Int_Position4 = 0x16,
            Arg_Int_Position5 = 0x17,
            Arg_Int_Row1 = 1,
            Arg_Int_Row2 = 2,
            Arg_Int_Row3 = 3,
            Arg_Int_Row4 = 4,
            Arg_Int_Row5 = 5,
            Arg_Int_Start = 0,
            Arg_Int_TreeViewId = 0x1b,
            Arg_Int_DefaultViewType = 0x31
        }

        /// <summary>
        /// Values fill 0x1000 through 0x1022 with no gaps or repeats, which keeps integer-list keys
        /// apart from the single-integer range.
        /// </summary>
        public enum ArgumentId_IntArray
        {
            Arg_Int_Array_Position = 0x101a,
            Arg_IntArray_Bit_Collapsed = 0x100e,
            Arg_IntArray_Bit_Editable = 0x1013,
            Arg_IntArray_Bit_Error = 0x100f,
            Arg_IntArray_Bit_Init = 0x1010,
            Arg_IntArray_Bit_Parent = 0x100d,
            Arg_IntArray_Bit_State = 0x100c,
            Arg_IntArray_Bit_Title = 0x1011,
            Arg_IntArray_Col1 = 0x1006,
            Arg_IntArray_Col2 = 0x1007,
            Arg_IntArray_Col3 = 0x1008,
            Arg_IntArray_Col4 = 0x1009,
            Arg_IntArray_Col5 = 0x100a,
            Arg_IntArray_End = 0x1022,
            Arg_IntArray_Nest = 0x100b,
            Arg_IntArray_Position = 0x1014,
            Arg_IntArray_Row1 = 0x1001,
            Arg_IntArray_Row2 = 0x1002,
            Arg_IntArray_Row3 = 0x1003,
            Arg_IntArray_Row4 = 0x1004,
            Arg_IntArray_Row5 = 0x1005,
            Arg_IntArray_Start = 0x1000,
            Arg_IntArray_Bit_Mask = 0x1012,
            Arg_IntArray_DefinitionId = 0x1015,
            Arg_IntArray_ElementId = 0x1016,
            Arg_IntArray_ElementType = 0x1017,
            Arg_IntArray_ShowStatus = 0x1018,
            Arg_IntArray_MergeStatus = 0x1019,
            Arg_Int_Array_ChgIndexNum = 0x101b,
            Arg_Int_Array_DataNo = 0x101c,
            Arg_Int_Array_SubDataNo = 0x101d,
            Arg_Int_Array_ColNo = 0x101e,
            Arg_Int_Array_Format_InputLength = 0x101f,
            Arg_Int_Array_ItemType = 0x1020,
            Arg_Int_Array_ViewType = 0x1021
        }

        /// <summary>
        /// Occupies 0xA000 through 0xA018, one member per value, so string keys cannot collide with
        /// the integer ranges.
        /// </summary>
        public enum ArgumentId_String
        {
            Arg_String_DBName = 0xA00A,
            Arg_String_DeclName = 0xA010,
            Arg_String_Display = 0xA002,
            Arg_String_End = 0xA018,
            Arg_String_FileName = 0xA009,
            Arg_String_FilePath = 0xA005,
            Arg_String_FolderName = 0xA00C,
            Arg_String_FolderPath = 0xA006,
            Arg_String_Format_FunctionKey = 0xA013,
            Arg_String_Format_Help = 0xA014,
            Arg_String_Format_HelpKey = 0xA015,
            Arg_String_Format_ListValue = 0xA012,
            Arg_String_GlobalName = 0xA008,
            Arg_String_InputChar = 0xA004,
            Arg_String_ItemName = 0xA00F,
            Arg_String_ModuleName = 0xA00B,
            Arg_String_Option = 0xA011,
            Arg_String_PluginName = 0xA007,
            Arg_String_RootName1 = 0xA00D,
            Arg_String_RootName2 = 0xA00E,
            Arg_String_Search = 0xA016,
            Arg_String_SearchResult = 0xA017,
            Arg_String_Start = 0xA000,
            Arg_String_Unit = 0xA003,
            Arg_String_Value = 0xA001
        }

        /// <summary>
        /// Occupies 0xB000 through 0xB010, one member per value, separate from every other ID
        /// family stored in the same dictionary.
        /// </summary>
        public enum ArgumentId_StringArray
        {
            Arg_StringArray_DeclName = 0xB00C,
            Arg_StringArray_Display = 0xB002,
            Arg_StringArray_End = 0xB010,
            Arg_StringArray_FileName = 0xB007,
            Arg_StringArray_FolderName = 0xB008,
            Arg_StringArray_Format_ListValue = 0xB00F,
            Arg_StringArray_GlobalName = 0xB006,
            Arg_StringArray_InputChar = 0xB004,
            Arg_StringArray_ItemName = 0xB00B,
            Arg_StringArray_Option = 0xB00D,
            Arg_StringArray_PluginName = 0xB005,
            Arg_StringArray_RootName1 = 0xB009,
            Arg_StringArray_RootName2 = 0xB00A,
            Arg_StringArray_SearchResult = 0xB00E,
            Arg_StringArray_Start = 0xB000,
            Arg_StringArray_Unit = 0xB003,
            Arg_StringArray_Value = 0xB001
        }
    }
}
