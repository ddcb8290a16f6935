// Stand-in for the PVD grid-data engine (the maker's engine behind IPVDFramework, which reads the
// PVD parameter definitions of a plug-in and keeps their cell data). The definitions, read by the
// engine from files not in the first commit, are kept in process memory per plug-in name (Define,
// which the host fills): one root group a declaration, its items as one level of rows and its
// instances as columns; a plug-in with none defined has no groups and no columns. The cells hold
// what the work window writes (EditString, SetPluginParameter, Paste), which it reads back, with
// undo/redo of those edits.
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.GridData.Managed.PVD.Framework
{
	public class PVDFramework : IPVDFramework
	{
		private readonly Dictionary<long, string> m_cells = new Dictionary<long, string>();
		private readonly Stack<Dictionary<long, string>> m_undo = new Stack<Dictionary<long, string>>();
		private readonly Stack<Dictionary<long, string>> m_redo = new Stack<Dictionary<long, string>>();
		private List<string> m_clipboard = new List<string>();
		private long m_modifyNo;
		private Declaration m_tree;

		private class Declaration
		{
			public string Name, Title;
			public List<string> Columns, Items;
		}

		private static readonly Dictionary<string, List<Declaration>> s_definitions = new Dictionary<string, List<Declaration>>();

		/// <summary>Defines a declaration of the plug-in's parameters: its title, its instances (the
		/// columns) and its items (the rows); a declaration defined again is replaced.</summary>
		public static void Define(string pluginName, string declName, string title, IList<string> columns, params string[] items)
		{
			lock (s_definitions)
			{
				List<Declaration> decls;
				if (!s_definitions.TryGetValue(pluginName, out decls)) s_definitions[pluginName] = decls = new List<Declaration>();
				decls.RemoveAll(d => d.Name == declName);
				decls.Add(new Declaration { Name = declName, Title = title, Columns = new List<string>(columns), Items = new List<string>(items) });
			}
		}

		private List<Declaration> Declarations()
		{
			lock (s_definitions)
			{
				List<Declaration> decls;
				return s_definitions.TryGetValue(PluginName ?? "", out decls) ? new List<Declaration>(decls) : new List<Declaration>();
			}
		}

		public PVDFramework(string pluginName, ulong topElementId, bool autoSave)
		{
			PluginName = pluginName;
			TopElementId = topElementId;
			AutoSave = autoSave;
		}

		public string PluginName { get; }
		public ulong TopElementId { get; }
		public bool AutoSave { get; }
		public bool Terminated { get; private set; }

		private static long Key(long row, long col) { return (col << 32) + row; }

		private static long Int(CArguments args, CArguments.ArgumentId_Int id)
		{
			long value = 0;
			args.Get(id, ref value);
			return value;
		}

		private IEnumerable<long> Range(CArguments args)
		{
			long row = Int(args, CArguments.ArgumentId_Int.RowNo), col = Int(args, CArguments.ArgumentId_Int.ColNo);
			long rowEnd = args.Exists(CArguments.ArgumentId_Int.RowNo_End) ? Int(args, CArguments.ArgumentId_Int.RowNo_End) : row;
			long colEnd = args.Exists(CArguments.ArgumentId_Int.ColNo_End) ? Int(args, CArguments.ArgumentId_Int.ColNo_End) : col;
			for (long r = row; r <= rowEnd; ++r)
				for (long c = col; c <= colEnd; ++c)
					yield return Key(r, c);
		}

		private void Write(IDictionary<long, string> values)
		{
			m_undo.Push(new Dictionary<long, string>(m_cells));
			m_redo.Clear();
			foreach (KeyValuePair<long, string> v in values)
			{
				if (v.Value == null) m_cells.Remove(v.Key); else m_cells[v.Key] = v.Value;
			}
			++m_modifyNo;
		}

		public Result Check(FunctionId_Check id, CArguments args) { return Result.Succeed; }

		public Result Clear(FunctionId_Clear id, CArguments args)
		{
			if (id == FunctionId_Clear.History) { m_undo.Clear(); m_redo.Clear(); }
			return Result.Succeed;
		}

		public Result Create(FunctionId_Create id, CArguments args)
		{
			if (id == FunctionId_Create.TreeInfo)
			{
				string declName = string.Empty;
				args.Get(CArguments.ArgumentId_String.DeclarationName, ref declName);
				m_tree = Declarations().Find(d => d.Name == declName);
			}
			return Result.Succeed;
		}

		public Result Edit(FunctionId_Edit id, CArguments args)
		{
			Dictionary<long, string> values = new Dictionary<long, string>();
			switch (id)
			{
				case FunctionId_Edit.EditString:
					string text = string.Empty;
					args.Get(CArguments.ArgumentId_String.Value, ref text);
					values[Key(Int(args, CArguments.ArgumentId_Int.RowNo), Int(args, CArguments.ArgumentId_Int.ColNo))] = text;
					break;
				case FunctionId_Edit.SetPluginParameter:
					List<long> keys = new List<long>();
					List<string> texts = new List<string>();
					args.Get(CArguments.ArgumentId_IntArray.Argument_ID, ref keys);
					args.Get(CArguments.ArgumentId_StringArray.Value, ref texts);
					if (keys.Count > texts.Count) return Result.Failed_Internal;
					for (int i = 0; i < keys.Count; ++i) values[keys[i]] = texts[i];
					break;
				case FunctionId_Edit.Copy:
				case FunctionId_Edit.Cut:
					m_clipboard = new List<string>();
					foreach (long key in Range(args))
					{
						string v;
						m_clipboard.Add(m_cells.TryGetValue(key, out v) ? v : string.Empty);
						if (id == FunctionId_Edit.Cut) values[key] = null;
					}
					if (id == FunctionId_Edit.Copy) return Result.Succeed;
					break;
				case FunctionId_Edit.Paste:
					int n = 0;
					foreach (long key in Range(args))
					{
						if (m_clipboard.Count == 0) break;
						values[key] = m_clipboard[n++ % m_clipboard.Count];
					}
					break;
				case FunctionId_Edit.Delete:
				case FunctionId_Edit.InitialValueSet:
					foreach (long key in Range(args)) values[key] = null;
					break;
				case FunctionId_Edit.UndoEditOperation:
				case FunctionId_Edit.RedoEditOperation:
					Stack<Dictionary<long, string>> from = id == FunctionId_Edit.UndoEditOperation ? m_undo : m_redo;
					Stack<Dictionary<long, string>> to = id == FunctionId_Edit.UndoEditOperation ? m_redo : m_undo;
					if (from.Count == 0) return Result.Warning_DataIsNone;
					to.Push(new Dictionary<long, string>(m_cells));
					m_cells.Clear();
					foreach (KeyValuePair<long, string> v in from.Pop()) m_cells[v.Key] = v.Value;
					++m_modifyNo;
					return Result.Succeed;
				default:
					return Result.Succeed;
			}
			Write(values);
			return Result.Succeed;
		}

		public Result Get(FunctionId_Get id, CArguments args)
		{
			switch (id)
			{
				case FunctionId_Get.CellValueList:
				case FunctionId_Get.CellDisplay:
					List<long> rows = new List<long>(), cols = new List<long>();
					List<string> texts = new List<string>();
					foreach (long key in Range(args))
					{
						string v;
						if (!m_cells.TryGetValue(key, out v)) continue;
						rows.Add(key & 0xFFFFFFFFL);
						cols.Add(key >> 32);
						texts.Add(v);
					}
					args.Set(CArguments.ArgumentId_IntArray.RowNo, rows);
					args.Set(CArguments.ArgumentId_IntArray.ColNo, cols);
					args.Set(id == FunctionId_Get.CellValueList ? CArguments.ArgumentId_StringArray.Value : CArguments.ArgumentId_StringArray.DispValue, texts);
					break;
				case FunctionId_Get.RootInfo:
					List<Declaration> decls = Declarations();
					args.Set(CArguments.ArgumentId_IntArray.RowNo, decls.ConvertAll(d => 1L));
					args.Set(CArguments.ArgumentId_IntArray.TreeIndex, decls.ConvertAll(d => 1L));
					args.Set(CArguments.ArgumentId_IntArray.HiddenFlag, decls.ConvertAll(d => 0L));
					args.Set(CArguments.ArgumentId_StringArray.DeclarationName, decls.ConvertAll(d => d.Name));
					args.Set(CArguments.ArgumentId_StringArray.Title, decls.ConvertAll(d => d.Title));
					args.Set(CArguments.ArgumentId_StringArray.IconPath, decls.ConvertAll(d => string.Empty));
					break;
				case FunctionId_Get.TreeInfo:
					List<string> items = m_tree == null ? new List<string>() : m_tree.Items;
					List<long> rowNos = new List<long>();
					for (int i = 0; i < items.Count; ++i) rowNos.Add(i + 1);
					args.Set(CArguments.ArgumentId_IntArray.RowNo, rowNos);
					args.Set(CArguments.ArgumentId_IntArray.TreeIndex, items.ConvertAll(t => 1L));
					args.Set(CArguments.ArgumentId_IntArray.ParentFlag, items.ConvertAll(t => 0L));
					args.Set(CArguments.ArgumentId_StringArray.Title, new List<string>(items));
					break;
				case FunctionId_Get.ColInfo:
					args.Set(CArguments.ArgumentId_StringArray.ColumnTitle, m_tree == null ? new List<string>() : new List<string>(m_tree.Columns));
					break;
				case FunctionId_Get.ModifyNo:
					args.Set(CArguments.ArgumentId_Int.ModifyNo, m_modifyNo);
					break;
				case FunctionId_Get.CanUndoEditOperation:
					args.Set(CArguments.ArgumentId_Int.SelectFlag, m_undo.Count > 0 ? 1L : 0L);
					break;
				case FunctionId_Get.CanRedoEditOperation:
					args.Set(CArguments.ArgumentId_Int.SelectFlag, m_redo.Count > 0 ? 1L : 0L);
					break;
				case FunctionId_Get.PasteableOrNot:
					args.Set(CArguments.ArgumentId_Int.SelectFlag, m_clipboard.Count > 0 ? 1L : 0L);
					break;
			}
			return Result.Succeed;
		}

		public Result Order(FunctionId_Order id, CArguments args) { return Result.Succeed; }

		public Result Register(FunctionId_Register id, CArguments args) { return Result.Succeed; }

		public Result Terminate(FunctionId_Terminate id, CArguments args)
		{
			Terminated = true;
			return Result.Succeed;
		}

		public Result Update(FunctionId_Update id, CArguments args) { return Result.Succeed; }

		public void Dispose()
		{
			m_cells.Clear();
			m_undo.Clear();
			m_redo.Clear();
		}
	}
}
