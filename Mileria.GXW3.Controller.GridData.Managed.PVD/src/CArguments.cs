/*
 * CArguments stores typed arguments as strings in a dictionary keyed by int. Each kind of argument
 * has its own enum, and the enums start at different values (0, 0x1000, 0xA000, 0xB000), so keys
 * of different kinds stay in separate numeric ranges. The Set overloads turn values into text:
 * lists are joined with a vertical tab '\v', and integers are written in decimal. The Get
 * overloads split and parse that text again, and they return false when the key is absent.
 * Disposing the object only empties the dictionary.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.GridData.Managed.PVD
{
	public class CArguments : Dictionary<int, string>, IDisposable
	{
		#region "’è”"
		/// <summary>
		/// Each constant is a single distinct bit, so Arg_ModeN equals 1 &lt;&lt; N, and the
		/// constants can be OR-combined into a mask. Arg_Mode31 is 2^31, which does not fit in an
		/// int, so the constants are uint.
		/// </summary>
		public const uint Arg_Mode0 = 1;
		public const uint Arg_Mode1 = 2;
		public const uint Arg_Mode2 = 4;
		public const uint Arg_Mode3 = 8;
		public const uint Arg_Mode4 = 16;
		public const uint Arg_Mode5 = 32;
		public const uint Arg_Mode6 = 64;
		public const uint Arg_Mode7 = 128;
		public const uint Arg_Mode8 = 256;
		public const uint Arg_Mode9 = 512;
		public const uint Arg_Mode10 = 1024;
		public const uint Arg_Mode11 = 2048;
		public const uint Arg_Mode12 = 4096;
		public const uint Arg_Mode13 = 8192;
		public const uint Arg_Mode14 = 16384;
		public const uint Arg_Mode15 = 32768;
		public const uint Arg_Mode16 = 65536;
		public const uint Arg_Mode17 = 131072;
		public const uint Arg_Mode18 = 262144;
		public const uint Arg_Mode19 = 524288;
		public const uint Arg_Mode20 = 1048576;
		public const uint Arg_Mode21 = 2097152;
		public const uint Arg_Mode22 = 4194304;
		public const uint Arg_Mode23 = 8388608;
		public const uint Arg_Mode24 = 16777216;
		public const uint Arg_Mode25 = 33554432;
		public const uint Arg_Mode26 = 67108864;
		public const uint Arg_Mode27 = 134217728;
		public const uint Arg_Mode28 = 268435456;
		public const uint Arg_Mode29 = 536870912;
		public const uint Arg_Mode30 = 1073741824;
		public const uint Arg_Mode31 = 2147483648;
		#endregion

		#region "ˆø”IDt—ñ"
		/// <summary>
		/// Row1 is 4097, and each later member adds one. The ids after End keep counting from End +
		/// 1, so they stay in this range and do not collide with ArgumentId_Int keys.
		/// </summary>
		public enum ArgumentId_IntArray
		{
			Arg_IntArray_Start = 4096,//ƒtƒ‰ƒO 0x00001000

			Arg_IntArray_Row1,

			Arg_IntArray_Row2,

			Arg_IntArray_Row3,

			Arg_IntArray_Row4,

			Arg_IntArray_Row5,

			Arg_IntArray_Col1,

			Arg_IntArray_Col2,

			Arg_IntArray_Col3,

			Arg_IntArray_Col4,

			Arg_IntArray_Col5,

			Arg_IntArray_Nest,

			Arg_IntArray_Bit_State,

			Arg_IntArray_Bit_Parent,

			Arg_IntArray_Bit_Collapsed,

			Arg_IntArray_Bit_Detail,

			Arg_IntArray_Bit_Hidden,

			Arg_IntArray_Bit_Invalid,

			Arg_IntArray_Bit_Error,

			Arg_IntArray_Bit_Init,

			Arg_IntArray_Bit_Editable,

			Arg_IntArray_Position,

			Arg_IntArray_DefinitionId,

			Arg_IntArray_ElementId1,

			Arg_IntArray_ElementId2,

			Arg_IntArray_ElementId3,

			Arg_IntArray_ElementId4,

			Arg_IntArray_ElementId5,

			Arg_IntArray_ElementType1,

			Arg_IntArray_ElementType2,

			Arg_IntArray_ElementType3,

			Arg_IntArray_ElementType4,

			Arg_IntArray_ElementType5,

			Arg_IntArray_Value,

			Arg_IntArray_DataType,

			Arg_IntArray_End,
			// The ids the PVD work windows pass (added after End).
			Argument_ID, ColNo, DataType, DefualtFlag, EditFlag, ElementItem, ErrorFlag, HiddenFlag, InvalityFlag, ParentFlag, RowNo, TreeIndex,
		}
		#endregion

		#region "ˆø”ID®”"
		/// <summary>
		/// This enum starts at 0, so Arg_Int_Row1 is key 1. Its ids after End also continue from
		/// End + 1, which keeps them far below 4096.
		/// </summary>
		public enum ArgumentId_Int
		{
			Arg_Int_Start = 0,//ƒtƒ‰ƒO 0x00000000

			Arg_Int_Row1,

			Arg_Int_Row2,

			Arg_Int_Row3,

			Arg_Int_Row4,

			Arg_Int_Row5,

			Arg_Int_Col1,

			Arg_Int_Col2,

			Arg_Int_Col3,

			Arg_Int_Col4,

			Arg_Int_Col5,

			Arg_Int_Nest,

			Arg_Int_Bit_State,

			Arg_Int_Bit_Parent,

			Arg_Int_Bit_Collapsed,

			Arg_Int_Bit_Detail,

			Arg_Int_Bit_Hidden,

			Arg_Int_Bit_Invalid,

			Arg_Int_Bit_Error,

			Arg_Int_Bit_Init,

			Arg_Int_Bit_Editable,

			Arg_Int_Bit_AutoSave,

			Arg_Int_Bit_Transform,

			Arg_Int_Position,

			Arg_Int_DefinitionId,

			Arg_Int_ElementId1,

			Arg_Int_ElementId2,

			Arg_Int_ElementId3,

			Arg_Int_ElementId4,

			Arg_Int_ElementId5,

			Arg_Int_ElementType1,

			Arg_Int_ElementType2,

			Arg_Int_ElementType3,

			Arg_Int_ElementType4,

			Arg_Int_ElementType5,

			Arg_Int_Format_InputLength,

			Arg_Int_Bit_Format_Manual,

			Arg_Int_Bit_Format_IP,

			Arg_Int_Bit_Format_Label,

			Arg_Int_Bit_Raw,

			Arg_Int_Bit_OrderHistory,

			Arg_Int_Value,

			Arg_Int_Mode,

			Arg_Int_End,
			// The ids the PVD work windows pass (added after End).
			ClipboardType, ColNo, ColNo_End, EditFlag, ExtMode, FolderID, HistoryOrderFlag, IPAddress_Type, InputLength, ModifyNo, ProjectID, RowNo, RowNo_End, SelectFlag, SetRawValueFlag, State_Label, State_ManualFlag,
		}
		#endregion

		#region "ˆø”ID•¶Žš—ñ"
		/// <summary>
		/// This enum starts at 0xA000 (40960), so Arg_String_Value is key 40961.
		/// </summary>
		public enum ArgumentId_String
		{
			Arg_String_Start = 40960,//0xA000

			Arg_String_Value,

			Arg_String_Display,

			Arg_String_Unit,

			Arg_String_InputChar,

			Arg_String_FilePath,

			Arg_String_FolderPath,

			Arg_String_IconPath,

			Arg_String_PluginName,

			Arg_String_FileName,

			Arg_String_FolderName,

			Arg_String_RootName1,

			Arg_String_RootName2,

			Arg_String_ItemName,

			Arg_String_DeclName,

			Arg_String_Option,

			Arg_String_Format_ListValue,

			Arg_String_Format_FunctionKey,

			Arg_String_Format_DetailKey,

			Arg_String_Format_Help,

			Arg_String_Format_HelpKey,

			Arg_String_Search,

			Arg_String_SearchResult,

			Arg_String_LabelPath, // »•iƒ‰ƒxƒ‹@

			Arg_String_ExternalData,

			Arg_String_Tag,

			Arg_String_Data,

			Arg_String_FunctionValue,

			Arg_String_End,
			// The ids the PVD work windows pass (added after End).
			ChangeValueCombinedString, DeclarationName, DetailKey, DialogOption, EnumValue, ExternalData, FunctionKey, Help, HelpKey, InputValue, OptionName, ParameterFolderName, PluginTagName, SearchString, Value,
		}
		#endregion

		#region "ˆø”ID•¶Žš—ñ”z—ñ"
		/// <summary>
		/// This enum starts at 0xB000 (45056), so Arg_StringArray_Value is key 45057.
		/// </summary>
		public enum ArgumentId_StringArray
		{
			Arg_StringArray_Start = 45056,//0xB000

			Arg_StringArray_Value,

			Arg_StringArray_Display,

			Arg_StringArray_Unit,

			Arg_StringArray_InputChar,

			Arg_StringArray_IconPath,

			Arg_StringArray_PluginName,

			Arg_StringArray_FileName,

			Arg_StringArray_FolderName,

			Arg_StringArray_RootName1,

			Arg_StringArray_RootName2,

			Arg_StringArray_ItemName,

			Arg_StringArray_DeclName,

			Arg_StringArray_Option,

			Arg_StringArray_SearchResult,

			Arg_StringArray_LabelPath, // »•iƒ‰ƒxƒ‹@

			Arg_StringArray_ExternalData,

			Arg_StringArray_Tag,

			Arg_StringArray_Data,

			Arg_StringArray_DataType,

			Arg_StringArray_FunctionValue,

			Arg_StringArray_End,
			// The ids the PVD work windows pass (added after End).
			CellData, ColumnTitle, DataInstanceArray, DataTypeName, DeclarationName, DialogOption_Value, DispValue, IconPath, ItemPath, SearchResult, Title, UnitName, Value,
		}
		#endregion

		public CArguments() {
		}

		/// <summary>
		/// Each Exists overload casts its enum to int and tests that key. Because the enum ranges
		/// are separate, each overload finds only entries stored under its own kind of id.
		/// </summary>
		public bool Exists(ArgumentId_StringArray eId) {
			return ContainsKey((int)eId);
		}

		public bool Exists(ArgumentId_String eId) {
			return ContainsKey((int)eId);
		}

		public bool Exists(ArgumentId_IntArray eId) {
			return ContainsKey((int)eId);
		}

		public bool Exists(ArgumentId_Int eId) {
			return ContainsKey((int)eId);
		}

		public void Set(ArgumentId_StringArray eId, List<string> args) {
			// The list is joined with '\v', so ["a", "b"] is stored as "a\vb". An element that
			// itself contains '\v' comes back as two elements from Get. An empty list is stored as
			// "", and Get then returns one empty string.
			string buffer = string.Join("\v", args.ToArray());
			this[(int)eId] = buffer;
		}

		public void Set(ArgumentId_String eId, string arg) {
			// The string is stored exactly as given and replaces any earlier value under the same
			// id.
			this[(int)eId] = arg;
		}

		public void Set(ArgumentId_IntArray eId, List<long> args) {
			// Each long is written with ToString() and the results are joined, so [3, -1] becomes
			// "3\v-1". An empty list stores "", and both IntArray Get overloads treat that as
			// absent.
			string buffer = string.Join("\v", args.ConvertAll<string>(delegate(long i) { return i.ToString(); }).ToArray());
			this[(int)eId] = buffer;
		}

		public void Set(ArgumentId_Int eId, ulong arg) {
			// The cast reinterprets the bits in an unchecked context, so ulong.MaxValue is stored
			// as "-1". Get(ref ulong) casts the value back, which restores the original number.
			long i = (long)arg;
			this[(int)eId] = i.ToString("D");
		}

		public void Set(ArgumentId_Int eId, long arg) {
			long i = arg;
			// The "D" format writes plain decimal digits, with a leading minus sign for negative
			// values.
			this[(int)eId] = i.ToString("D");
		}

		public bool Get(ArgumentId_StringArray eId, ref List<string> args) {
			// The caller's list is cleared and then filled in place. On false it is left empty,
			// and a null list throws here.
			args.Clear();
			if (!Exists(eId)) {
				return false;
			}
			args.AddRange(this[(int)eId].Split('\v'));
			return true;
		}

		public bool Get(ArgumentId_String eId, ref string arg) {
			// arg is reset to string.Empty first, so a missing id never leaves an old value
			// behind.
			arg = string.Empty;
			if (!Exists(eId)) {
				return false;
			}
			arg = this[(int)eId];
			return true;
		}

		public bool Get(ArgumentId_IntArray eId, ref List<ulong> args) {
			args.Clear();
			// An empty stored string counts as missing, which matches what Set writes for an empty
			// list.
			if (!Exists(eId) || string.IsNullOrEmpty(this[(int)eId])) {
				return false;
			}
			string[] buffers = this[(int)eId].Split('\v');
			for (int i = 0; buffers.Length > i; ++i) {
				// Each piece is parsed as a long and then cast, so "-1" becomes ulong.MaxValue. A
				// piece that is not a number makes long.Parse throw.
				args.Add((ulong)long.Parse(buffers[i]));
			}
			return true;
		}

		public bool Get(ArgumentId_IntArray eId, ref List<long> args) {
			args.Clear();
			// This check matches the ulong overload. It differs only in keeping the parsed values
			// signed.
			if (!Exists(eId) || string.IsNullOrEmpty(this[(int)eId])) {
				return false;
			}
			string[] buffers = this[(int)eId].Split('\v');
			for (int i = 0; buffers.Length > i; ++i) {
				args.Add(long.Parse(buffers[i]));
			}
			return true;
		}

		public bool Get(ArgumentId_Int eId, ref ulong arg) {
			// arg is set to 0 when the entry is missing or empty, so a false result never leaves
			// stale data in arg.
			if (!Exists(eId) || string.IsNullOrEmpty(this[(int)eId])) {
				arg = 0;
				return false;
			}
			// The text is parsed as a long because Set(ulong) writes signed text. A stored number
			// above long.MaxValue would make long.Parse throw.
			arg = (ulong)long.Parse(this[(int)eId]);
			return true;
		}

		public bool Get(ArgumentId_Int eId, ref long arg) {
			if (!Exists(eId) || string.IsNullOrEmpty(this[(int)eId])) {
				arg = 0;
				return false;
			}
			// Parsing throws on text that is not decimal, for example a value stored through the
			// string overload under an int id.
			arg = long.Parse(this[(int)eId]);
			return true;
		}

		/// <summary>
		/// Only the disposing path does any work, and it only clears the entries. The instance
		/// stays usable and can accept new entries afterwards.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (disposing) {
				// Free other state (managed objects).
				base.Clear();
			}
		}

		public void Dispose() {
			// The method calls Dispose(true) and then suppresses finalization, following the
			// standard dispose pattern for any subclass that adds a finalizer.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
