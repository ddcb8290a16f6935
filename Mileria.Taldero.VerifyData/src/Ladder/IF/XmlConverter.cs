/*
 * Turns a ladder body, held as an LdBody whose addData entries carry embedded XML, into a tree of
 * ladder elements shaped as html, body and a table, with one tr per ladder row and one td per
 * cell. ConvertToHtml stores the body in XmlRootInstance, reads an optional modification time,
 * deserializes the embedded ladder XML and walks its blocks in document order, turning each block
 * kind into rows. Each cell is dispatched by its runtime type through CellConverters to a
 * type-specific overload that fills class, line flags, labels and spans, resolving referenced ids
 * against XmlRootInstance. That property is needed for the whole walk and is cleared when the walk
 * ends, while the column count is read once and cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Mileria.Taldero.VerifyData.Base.IF.Xml;
using Mileria.Taldero.VerifyData.Ladder.IF.Xml;

namespace Mileria.Taldero.VerifyData.Ladder.IF
{
	/// <summary>
	/// ラダーのXMLフォーマットからHTML形式に変換する機能を実現するクラスを定義する。
	/// </summary>
	public class XmlConverter
	{
		/// <summary>
		/// Implementation of XmlConvert
		/// </summary>
		/// <param name="obj">object of ladder data</param>
		/// <param name="he">he of ladder data</param>
		public delegate void ConvertCell(object obj, LadderElement he);

		/// <summary>
		/// Root element name handed to the serializer below; it replaces whatever root the BodyMld2
		/// type declares.
		/// </summary>
		protected const string XmlRoot = "bodyMLD2";
		/// <summary>
		/// Matched by substring against addData entry names to find the entry holding the ladder
		/// grid. Both Cols and ConvertXmlToHtmlElement need such an entry to be present.
		/// </summary>
		protected const string XmlRootName = "http://www.gallerex.com/xml/bodyMLD2";
		protected const string RootNamespace = "";
		protected static readonly XmlSerializer addDataSerializer;

		/// <summary>
		/// Builds the shared serializer once for all instances. A serializer created with a root
		/// override is not cached by the framework, so creating one per conversion would regenerate
		/// it every time.
		/// </summary>
		static XmlConverter()
		{
			var root = new XmlRootAttribute(XmlRoot);
			addDataSerializer = new XmlSerializer(typeof(BodyMld2), root);
		}

		/// <summary>
		/// XmlRootを取得/設定する。
		/// </summary>
		public LdBody XmlRootInstance
		{
			get;
			set;
		}

		/// <summary>
		/// HTML 要素を取得/設定する。
		/// </summary>
		public IHtmlElement HtmlRootInstance
		{
			get;
			set;
		}

		/// <summary>
		/// Backing cache for Cols, null until the first read. It is not reset when XmlRootInstance
		/// changes, so one converter instance keeps the column count of the first body it measured.
		/// </summary>
		int? cols;
		/// <summary>
		/// Cols を取得する。
		/// </summary>
		private int Cols
		{
			get
			{
				// Parsed from the cols attribute of the ladder addData entry. XmlRootInstance must
				// be set at that moment, so the first read has to happen during a conversion. A
				// missing entry or a non-numeric attribute throws here.
				if (!cols.HasValue)
				{
					// cols属性
					cols = int.Parse(XmlRootInstance.addData.FirstOrDefault(item => item.name.Contains(XmlRootName)).Any.GetAttribute("cols"));
				}
				return cols.Value;
			}
		}

		/// <summary>
		/// Xml 要素を HTML 要素へ変換する。
		/// </summary>
		/// <param name="body">body</param>
		/// <param name="modifyDate">modifyDate</param>
		/// <returns>HTML 要素</returns>
		public IHtmlElement ConvertToHtml(LdBody body, out string modifyDate)
		{
			// modifyDate stays empty when body is null or has no bodyProperties entry.
			modifyDate = string.Empty;
			if(body == null)
			{
				return null;
			}
			// Must be assigned before the walk, because Cols and every cell converter read it.
			XmlRootInstance = body;
			return ConvertXmlToHtmlElement(out modifyDate);
		}

		/// <summary>
		/// Lazily built map from a cell's exact runtime type to its converter. Lookups use GetType,
		/// so a subclass of a listed type finds no entry.
		/// </summary>
		private Dictionary<Type, ConvertCell> _cellConverters;

		public Dictionary<Type,ConvertCell> CellConverters
		{
			get
			{
				if(_cellConverters == null)
				{
					// Each lambda casts back to the concrete type, so overload resolution picks
					// the matching ConvertCellToHtmlElement overload at compile time. A type with
					// no entry still gets a td, but only its jump position is set.
					_cellConverters = new Dictionary<Type, ConvertCell>()
					{
						{typeof(BodyMld2CbArgumentCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbArgumentCell,  he); } },
						{typeof(BodyMld2CbInArgumentCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbInArgumentCell,  he); } },
						{typeof(BodyMld2CbOutArgumentCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbOutArgumentCell,  he); } },
						{typeof(BodyMld2CbBlankCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbBlankCell,  he); } },
						{typeof(BodyMld2CbCoilCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbCoilCell,  he); } },
						{typeof(BodyMld2CbCommandCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbCommandCell,  he); } },
						{typeof(BodyMld2CbContactCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbContactCell,  he); } },
						{typeof(BodyMld2CbDisableEditCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbDisableEditCell,  he); } },
						{typeof(BodyMld2CbDstCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbDstCell,  he); } },
						{typeof(BodyMld2CbEndCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbEndCell,  he); } },
						{typeof(BodyMld2CbFunctionBlockCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbFunctionBlockCell,  he); } },
						{typeof(BodyMld2CbFunctionCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbFunctionCell,  he); } },
						{typeof(BodyMld2CbHLineCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbHLineCell,  he); } },
						{typeof(BodyMld2CbInVariableCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbInVariableCell,  he); } },
						{typeof(BodyMld2CbIstCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbIstCell,  he); } },
						{typeof(BodyMld2CbIstTitleCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbIstTitleCell,  he); } },
						{typeof(BodyMld2CbMcNameCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbMcNameCell,  he); } },
						{typeof(BodyMld2CbMcNestNoCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbMcNestNoCell,  he); } },
						{typeof(BodyMld2CbNoArgumentCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbNoArgumentCell,  he); } },
						{typeof(BodyMld2CbNoteCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbNoteCell,  he); } },
						{typeof(BodyMld2CbOutVariableCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbOutVariableCell,  he); } },
						{typeof(BodyMld2CbPiStatementCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbPiStatementCell,  he); } },
						{typeof(BodyMld2CbPointerCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbPointerCell,  he); } },
						{typeof(BodyMld2CbSrcCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbSrcCell,  he); } },
						{typeof(BodyMld2CbStatementCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbStatementCell,  he); } },
						{typeof(BodyMld2CbStepNoCell),  (obj, he) => { ConvertCellToHtmlElement(obj as BodyMld2CbStepNoCell,  he); } },
					};
				}
				return _cellConverters;
			}
		}
		
		/// <summary>
		/// Implementation of ConvertXmlToHtmlElement
		/// </summary>
		/// <param name="modifyDate">modifyDate</param>
		/// <returns>HTML 要素</returns>
		private IHtmlElement ConvertXmlToHtmlElement(out string modifyDate)
		{
			// Rows are appended to this table in block order.
			var xmlRoot = ElementCreator.CreateLadderElement(null, "html");
			var bodyElement = ElementCreator.CreateLadderElement(xmlRoot, "body");
			var tableElement = ElementCreator.CreateLadderElement(bodyElement, "table");

			modifyDate = string.Empty;
			//modifyDate
			var addDataBodyProp = XmlRootInstance.addData.FirstOrDefault(item => item.name.Contains("bodyProperties"));
			if (addDataBodyProp != null)
			{
				using (var sr = new System.IO.StringReader(addDataBodyProp.Any.OuterXml))
				{
					var obj = DiffManager.bodyPropSerializer.Deserialize(sr) as bodyProperties;
					modifyDate = modifyDate != null ? obj.modificationDateTime.ToString("yyyy-MM-ddTHH:mm:sszzzz") : modifyDate;
				}
			}

			// Required entry: its single XML element is written back to text and deserialized as
			// BodyMld2 below.
			var addDataLadder = XmlRootInstance.addData.FirstOrDefault(item => item.name.Contains(XmlRootName)).Any;

			// Leading row, flagged TrInitial, with Cols - 1 empty cells. For example, Cols 12
			// gives 11 td. Statement cells span this same count further down.
			var firstTrElement = ElementCreator.CreateLadderElement(tableElement, "tr") as LadderElement;
			firstTrElement.ClassType |= ClassType.TrInitial;

			for (int i = 0; i < Cols - 1; i++)
			{
				ElementCreator.CreateLadderElement(firstTrElement, "td");
			}
			using (var sr = new System.IO.StringReader(addDataLadder.OuterXml))
			{
				var obj = addDataSerializer.Deserialize(sr) as BodyMld2;
				if (obj != null && obj.ladderBlocks != null)
				{
					// Blocks are dispatched by runtime type in document order, so rows keep that
					// order in the table. A block of any other type adds no row.
					foreach (var item in obj.ladderBlocks)
					{
						var cb = item as BodyMld2Cb;
						if (cb != null)
						{
							ConvertCbTagToHtmlElement(tableElement, cb);
							continue;
						}

						var st = item as BodyMld2St;
						if (st != null)
						{
							ConvertStTagToHtmlElement(tableElement, st);
							continue;
						}

						var fbcs = item as BodyMld2Fbcs;
						if (fbcs != null)
						{
							ConvertFbcsTagToHtmlElement(tableElement, fbcs);
							continue;
						}

						var funcs = item as BodyMld2Funcs;
						if (funcs != null)
						{
							ConvertFuncsTagToHtmlElement(tableElement, funcs);
							continue;
						}

						var end = item as BodyMld2End;
						if (end != null)
						{
							ConvertEndTagToHtmlElement(tableElement, end);
							continue;
						}
					}
				}
			}

			// After this the converter holds no reference to the body. The cell converters
			// dereference XmlRootInstance, so they can only run inside a conversion.
			XmlRootInstance = null;

			return xmlRoot;
		}

		/// <summary>
		/// A statement block becomes a single TrNote row built from its first item only. Any
		/// further items are not rendered.
		/// </summary>
		private void ConvertStTagToHtmlElement(IHtmlElement parent, BodyMld2St st)
		{
			var xmlCt = ElementCreator.CreateLadderElement(parent, "tr") as LadderElement;
			xmlCt.ClassType = ClassType.TrNote;

			if (st != null && st.Items != null && st.Items.FirstOrDefault() != null)
			{
				var statement = st.Items.FirstOrDefault();
				ConvertCellToHtmlElement(st.pos, xmlCt, statement as ILadderCell);
				xmlCt.CbPosition = st.pos;	// ラダー上の下端線を取得用に上端線saveCbTopNo情報を格納しておく
			}
		}

		/// <summary>
		/// A circuit block becomes one row per fg group, and each row takes the block's pos as its
		/// top row number.
		/// </summary>
		private void ConvertCbTagToHtmlElement(IHtmlElement parent, BodyMld2Cb cb)
		{
			if (cb != null && cb.Items != null)
			{
				foreach (var item in cb.Items)
				{
					ConvertFgTagToHtmlElement(cb.pos, parent, item);
				}
			}
		}

		/// <summary>
		/// End blocks use the same one-row-per-group layout as circuit blocks.
		/// </summary>
		private void ConvertEndTagToHtmlElement(IHtmlElement parent, BodyMld2End end)
		{
			if (end != null && end.Items != null)
			{
				foreach (var item in end.Items)
				{
					ConvertFgTagToHtmlElement(end.pos, parent, item);
				}
			}
		}

		/// <summary>
		/// Builds the argument rows of function and FB blocks. Unlike fg rows, a note rowType
		/// assigns TrNote instead of OR-ing it in, which replaces any flags the new tr had.
		/// </summary>
		private void ConvertAgTagToHtmlElement(ulong top, IHtmlElement parent, BodyMld2Ag ag)
		{
			if (ag != null)
			{
				var xmlCt = ElementCreator.CreateLadderElement(parent, "tr") as LadderElement;
				xmlCt.CbPosition = top;	// ラダー上の下端線を取得用に上端線saveCbTopNo情報を格納しておく

				if (ag.rowType == rowType.note)
				{
					xmlCt.ClassType = ClassType.TrNote;
				}

				if (ag.ag != null)
				{
					foreach (var cell in ag.ag)
					{
						ConvertCellToHtmlElement(top, xmlCt, cell as ILadderCell);
					}
				}
			}
		}

		/// <summary>
		/// Adds one tr for the group. trType and TrNote are OR-ed onto the row's flags, so a title
		/// group that is also a note carries both flags.
		/// </summary>
		private void ConvertFgTagToHtmlElement(ulong top, IHtmlElement parent, BodyMld2Fg fg, ClassType trType = ClassType.Unknown)
		{
			if (fg != null)
			{
				var xmlCt = ElementCreator.CreateLadderElement(parent, "tr") as LadderElement;
				xmlCt.CbPosition = top;	// ラダー上の下端線を取得用に上端線saveCbTopNo情報を格納しておく

				xmlCt.ClassType |= trType;

				if (fg.rowType == rowType.note)
				{
					xmlCt.ClassType |= ClassType.TrNote;
				}

				if (fg.fg != null)
				{
					foreach (var cell in fg.fg)
					{
						ConvertCellToHtmlElement(top, xmlCt, cell as ILadderCell);
					}
				}
			}
		}

		/// <summary>
		/// Emits FB block rows in a fixed order: the pig group, then the title group flagged
		/// TrFbFunTitle, then one row per argument group. All of these rows share the block's pos.
		/// </summary>
		private void ConvertFbcsTagToHtmlElement(IHtmlElement parent, BodyMld2Fbcs fbcs)
		{

			if (fbcs != null)
			{
				if (fbcs.pig != null)
				{
					ConvertFgTagToHtmlElement(fbcs.pos, parent, fbcs.pig);
				}
				if (fbcs.fbg != null)
				{
					ConvertFgTagToHtmlElement(fbcs.pos, parent, fbcs.fbg, ClassType.TrFbFunTitle);
				}
				if (fbcs.ag != null)
				{
					foreach (var fg in fbcs.ag)
					{
						ConvertAgTagToHtmlElement(fbcs.pos, parent, fg);
					}
				}
			}
		}

		/// <summary>
		/// Function blocks use the same layout as FB blocks, with fung as the title group.
		/// </summary>
		private void ConvertFuncsTagToHtmlElement(IHtmlElement parent, BodyMld2Funcs funcs)
		{
			if (funcs != null)
			{
				if (funcs.pig != null)
				{
					ConvertFgTagToHtmlElement(funcs.pos, parent, funcs.pig);
				}
				if (funcs.fung != null)
				{
					ConvertFgTagToHtmlElement(funcs.pos, parent, funcs.fung, ClassType.TrFbFunTitle);
				}
				if (funcs.ag != null)
				{
					foreach (var fg in funcs.ag)
					{
						ConvertAgTagToHtmlElement(funcs.pos, parent, fg);
					}
				}
			}
		}

		/// <summary>
		/// A td is created even for a null or unmapped cell, so each cell slot yields one td. Jump
		/// coordinates are absolute: top plus the cell's row. For example, top 100 and row 2 give
		/// row 102. The sum is narrowed to int.
		/// </summary>
		private void ConvertCellToHtmlElement(ulong top, IHtmlElement parent, ILadderCell cell)
		{
			var tdElement = ElementCreator.CreateLadderElement(parent, "td") as LadderElement;

			if (cell != null)
			{
				tdElement.SetJumpRowCol((int)(top + cell.row), (int)cell.col);

				ConvertCell con;
				CellConverters.TryGetValue(cell.GetType(), out con);

				if (con != null)
					con.Invoke(cell, tdElement);

			}
		}
		
		/// <summary>
		/// Argument cells take their device name from the referenced in/out variable's expression.
		/// PartName and ImgSource just repeat the class.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbArgumentCell cell, LadderElement he)
		{
			he.ClassType = ClassType.Arg;

			IIdElement p;
			if (cell != null && XmlRootInstance.LookupById(cell.refLocalId, out p))
			{
				var arg = p as bodyFBDInOutVariable;
				he.DeviceName = arg.expression;
			}

			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType;
		}

		/// <summary>
		/// Resolved in the same way as the plain argument cell.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbInArgumentCell cell, LadderElement he)
		{
			he.ClassType = ClassType.Arg;

			IIdElement p;
			if (cell != null && XmlRootInstance.LookupById(cell.refLocalId, out p))
			{
				var inArg = p as bodyFBDInOutVariable;
				he.DeviceName = inArg.expression;
			}

			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType;
		}

		/// <summary>
		/// Resolved in the same way as the plain argument cell.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbOutArgumentCell cell, LadderElement he)
		{
			he.ClassType = ClassType.Arg;

			IIdElement p;
			if (cell != null && XmlRootInstance.LookupById(cell.refLocalId, out p))
			{
				var outArg = p as bodyFBDInOutVariable;
				he.DeviceName = outArg.expression;
			}

			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType;
		}

		/// <summary>
		/// Line flags come from the cell's vline and are OR-ed into ImgSource, so the image key
		/// depends on both the part and its vertical lines. PartName keeps only the class.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbBlankCell cell, LadderElement he)
		{
			he.ClassType = ClassType.Blank;

			if (cell != null)
			{
				he.Line = cell.vline.ConvertVLineTypeToClassType();
			}
			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType | he.Line;
		}

		/// <summary>
		/// The coil name comes from the referenced coil's variable. If the id does not resolve,
		/// DeviceName is left unset but the coil is still rendered.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbCoilCell cell, LadderElement he)
		{
			he.ClassType = ClassType.Coil;

			if (cell != null)
			{
				he.Line = cell.vline.ConvertVLineTypeToClassType();

				IIdElement p;
				if (XmlRootInstance.LookupById(cell.refLocalId, out p))
				{
					var coil = p as bodyLDCoil;

					he.DeviceName = coil.variable;
				}
			}

			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType | he.Line;
		}

		/// <summary>
		/// Command cells show the referenced block's type name as the command.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbCommandCell cell, LadderElement he)
		{
			he.ClassType = ClassType.Command;

			if (cell != null)
			{
				he.Line = cell.vline.ConvertVLineTypeToClassType();
				IIdElement p;
				if (XmlRootInstance.LookupById(cell.refLocalId, out p))
				{
					var cmd = p as bodyFBDBlock;
					he.Command = cmd.typeName;
				}
			}

			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType | he.Line;
		}

		/// <summary>
		/// The contact kind is chosen from negated and edge and OR-ed onto the td's flags. Without
		/// negation, none, rising and falling give Ld, Ldp and Ldf; with negation they give Ldi,
		/// Ldpi and Ldfi. If the id does not resolve, or edge has another value, no kind flag is
		/// added, yet PartName and ImgSource are still set.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbContactCell cell, LadderElement he)
		{
			if (cell != null)
			{
				he.Line = cell.vline.ConvertVLineTypeToClassType();

				IIdElement p;
				if (XmlRootInstance.LookupById(cell.refLocalId, out p))
				{
					var contact = p as bodyLDContact;
					he.DeviceName = contact.variable;

					if (contact.negated == false)
					{
						if (contact.edge == edgeModifierType.none)
						{
							he.ClassType |= ClassType.Ld;
						}
						else if (contact.edge == edgeModifierType.rising)
						{
							he.ClassType |= ClassType.Ldp;
						}
						else if (contact.edge == edgeModifierType.falling)
						{
							he.ClassType |= ClassType.Ldf;
						}
					}
					else
					{
						if (contact.edge == edgeModifierType.none)
						{
							he.ClassType |= ClassType.Ldi;
						}
						else if (contact.edge == edgeModifierType.rising)
						{
							he.ClassType |= ClassType.Ldpi;
						}
						else if (contact.edge == edgeModifierType.falling)
						{
							he.ClassType |= ClassType.Ldfi;
						}
					}
				}
			}
			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType | he.Line;
		}

		/// <summary>
		/// Disable cells carry only their class and line flags.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbDisableEditCell cell, LadderElement he)
		{
			he.ClassType = ClassType.Disable;

			if (cell != null)
			{
				he.Line = cell.vline.ConvertVLineTypeToClassType();
			}

			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType | he.Line;
		}

		/// <summary>
		/// Dst cells carry the cell's name as the Operator text.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbDstCell cell, LadderElement he)
		{
			he.ClassType = ClassType.Dst;

			if (cell != null)
			{
				he.Line = cell.vline.ConvertVLineTypeToClassType();
				he.Operator = cell.name;
			}
			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType | he.Line;
		}

		/// <summary>
		/// End cells read nothing from the cell.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbEndCell cell, LadderElement he)
		{
			he.ClassType = ClassType.End;
			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType;
		}

		/// <summary>
		/// Renders a function block two columns wide.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbFunctionBlockCell cell, LadderElement he)
		{
			he.ClassType = ClassType.FunctionBlock;
			he.ColSpan = 2; //bodyMLD2CbFunctionBlockCell決め打ち
			if (cell != null)
			{
				if (cell.Items != null)
				{
					// Spans one row per parameter group plus one for the title. For example, 3
					// groups give RowSpan 4.
					he.RowSpan = cell.Items.Length + 1;
				}

				IIdElement p;
				if (XmlRootInstance.LookupById(cell.refLocalId, out p))
				{
					var fb = p as bodyFBDBlock;

					he.FbTitleLabel = fb.instanceName;
					he.FbTitleType = fb.typeName;

					// Group kinds are handled as follows. A public group adds one input/output div
					// pair per entry. A note group adds nothing. Any other group adds one pair
					// whose labels come from its entries classed input or output.
					if (cell.Items != null)
					{
						/****FBパラメータ挿入****/
						foreach (var item in cell.Items)
						{
							//FB,FUNライブラリ向け
							if (item.prop == "public")/// FBのみ?
							{
								if (item.Items != null)
								{
									foreach (var fbarg in item.Items)
									{
										// In public groups the input label is the referenced
										// formal parameter and the output label is the entry's
										// initial value. Both divs go to the public lists
										// together, so index i of each list describes the same
										// variable.
										var pargin = ElementCreator.CreateLadderElement(he, "div") as LadderElement;
										pargin.ClassType |= ClassType.FbFunInput;

										var pargout = ElementCreator.CreateLadderElement(he, "div") as LadderElement;
										pargout.ClassType |= ClassType.FbFunOutput;

										IIdElement paramter;
										if (XmlRootInstance.LookupById(fbarg.refLocalId, out paramter))
										{
											var paramterInformation = paramter as parameterInformation;

											pargin.Label = paramterInformation.formalParameter;

										}

										pargout.Label = fbarg.initialValue;


										he.FbFunArguments.AddPublicInputs(pargin);
										he.FbFunArguments.AddPublicOutputs(pargout);
									}
								}
							}
							else if (item.prop != "note") //"input", "output"
							{
								// One pair is added per group even when no entry resolves. A later
								// entry of the same class overwrites the earlier label.
								var argin = ElementCreator.CreateLadderElement(he, "div") as LadderElement;
								argin.ClassType |= ClassType.FbFunInput;

								var argout = ElementCreator.CreateLadderElement(he, "div") as LadderElement;
								argout.ClassType |= ClassType.FbFunOutput;

								if (item.Items != null)
								{
									foreach (var fbarg in item.Items)
									{
										IIdElement paramter;
										if (XmlRootInstance.LookupById(fbarg.refLocalId, out paramter))
										{
											var paramterInformation = paramter as parameterInformation;

											if (fbarg.className == "input")
											{
												argin.Label = paramterInformation.formalParameter;
											}
											else if (fbarg.className == "output")
											{
												argout.Label = paramterInformation.formalParameter;
											}
										}
									}
								}

								he.FbFunArguments.AddInputOutput(argin, argout);
							}
						}
					}

					/****FBパブリック変数挿入****/
					var sb = new StringBuilder();
					// Builds a summary of public variables as label:value pairs, each followed by
					// a space. For example, A/1 and B/2 give "A:1 B:2 ". It is built only when
					// both lists have equal counts; otherwise FbVarPublic stays unset.
					var publicInputs = he.FbFunArguments.GetPublicInputs();
					var publicOutputs = he.FbFunArguments.GetPublicOutputs();

					if (publicInputs != null &&
						publicOutputs != null &&
						publicInputs.Count == publicOutputs.Count)
					{
						for (int i = 0; i < publicInputs.Count; i++)
						{
							sb.Append(publicInputs[i].Label);
							sb.Append(":");
							sb.Append(publicOutputs[i].Label);
							sb.Append(" ");
						}
						he.FbVarPublic = sb.ToString();
					}
				}
			}
			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType;
		}

		/// <summary>
		/// Function cells share the FB handling for non-public groups. There is no public case,
		/// note groups are skipped, no instance name is read, and the class is OR-ed in rather than
		/// assigned.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbFunctionCell cell, LadderElement he)
		{
			he.ClassType |= ClassType.Function;
			he.ColSpan = 2; //bodyMLD2CbFunctionCell決め打ち

			if (cell != null)
			{
				if (cell.Items != null)
				{
					he.RowSpan = cell.Items.Length + 1;
				}

				IIdElement p;
				if (XmlRootInstance.LookupById(cell.refLocalId, out p))
				{
					var fun = p as bodyFBDBlock;

					he.FunTitleType = fun.typeName;

					if (cell.Items != null)
					{
						/****FUN-LIB引数挿入****/
						foreach (var item in cell.Items)
						{
							//FB,FUNライブラリ向け
							//FUN-LIBにnoteが混じる!?
							if (item.prop == "note")
							{
								continue;
							}

							//"input", "output"
							var argin = ElementCreator.CreateLadderElement(he, "div") as LadderElement;
							argin.ClassType |= ClassType.FbFunInput;

							var argout = ElementCreator.CreateLadderElement(he, "div") as LadderElement;
							argout.ClassType |= ClassType.FbFunOutput;

							if (item.Items != null)
							{
								foreach (var fbarg in item.Items)
								{
									IIdElement paramter;
									if (XmlRootInstance.LookupById(fbarg.refLocalId, out paramter))
									{
										var paramterInformation = paramter as parameterInformation;

										if (fbarg.className == "input")
										{
											argin.Label = paramterInformation.formalParameter;
										}
										else if (fbarg.className == "output")
										{
											argout.Label = paramterInformation.formalParameter;
										}
									}
								}
							}

							he.FbFunArguments.AddInputOutput(argin, argout);
						}
					}
				}
			}

			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType;
		}

		/// <summary>
		/// Horizontal line cells may also carry vline flags, which are combined into ImgSource.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbHLineCell cell, LadderElement he)
		{
			he.ClassType = ClassType.Hline;
			if (cell != null)
			{
				he.Line = cell.vline.ConvertVLineTypeToClassType();
			}
			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType | he.Line;

		}

		/// <summary>
		/// In-variable cells show the referenced variable's expression.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbInVariableCell cell, LadderElement he)
		{
			he.ClassType = ClassType.Variable;

			IIdElement p;
			if (cell != null && XmlRootInstance.LookupById(cell.refLocalId, out p))
			{
				var invariable = p as bodyFBDInVariable;
				he.DeviceName = invariable.expression;
			}

			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType;
		}

		/// <summary>
		/// Shows the inline source text of the referenced action, and flags the enclosing row as
		/// TrIstSource. The width is (Cols + 1) / 2 in integer division. For example, Cols 12 gives
		/// 6.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbIstCell cell, LadderElement he)
		{
			he.ClassType = ClassType.Ist;

			he.ColSpan = (Cols + 1) / 2;	// Ladder幅の半分程度をセルの幅にする。

			IIdElement p;
			if (cell != null && XmlRootInstance.LookupById(cell.refLocalId, out p))
			{
				var action = p as bodyFBDActionBlockAction;
				he.IstSource = (action.inline.Item as System.Xml.XmlElement).InnerText;
			}
			(he.Parent as LadderElement).ClassType |= ClassType.TrIstSource;

			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType;
		}

		/// <summary>
		/// Title cells are classed and rendered as notes. LF line breaks become CRLF, and the width
		/// is computed as for Ist cells.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbIstTitleCell cell, LadderElement he)
		{
			he.ClassType = ClassType.Note;

			he.ColSpan = (Cols + 1) / 2;    // Ladder幅の半分程度をセルの幅にする。

			IIdElement p;
			if (cell != null && XmlRootInstance.LookupById(cell.refLocalId, out p))
			{
				var comment = p as bodyFBDComment;
				he.Note = comment.content.InnerText.Replace("\n", "\r\n");
			}

			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType;
		}

		private void ConvertCellToHtmlElement(BodyMld2CbMcNameCell cell, LadderElement he)
		{
			// The line is fixed to UpDown instead of being read from the cell.
			he.Line = ClassType.UpDown;
			he.ClassType = ClassType.McName;
			if (cell != null)
			{
				he.DeviceName = cell.name;
			}

			// For example, Cols 12 gives a span of 9.
			he.ColSpan = Cols - 3; // line/mcname/mcny/mcnyの4列からline除く3列分
			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType | he.Line;
		}

		/// <summary>
		/// The nest number text is taken directly from the cell name, with no id lookup.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbMcNestNoCell cell, LadderElement he)
		{
			he.ClassType = ClassType.McNestNo;
			if (cell != null)
			{
				he.DeviceName = cell.name;
			}
			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType;
		}

		/// <summary>
		/// The class comes only from the referenced block's type name: MEP, MEF, INV, EGF or EGP.
		/// Any other name, or an id that does not resolve, leaves the td's default class. EGF and
		/// EGP also resolve refVariableId to get the device name.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbNoArgumentCell cell, LadderElement he)
		{
			if (cell != null)
			{
				he.Line = cell.vline.ConvertVLineTypeToClassType();

				///引数ラダーなのでXML構造解析をやりなおす必要がある
				IIdElement p;
				if (XmlRootInstance.LookupById(cell.refLocalId, out p))
				{
					var typeName = (p as bodyFBDBlock).typeName;

					switch (typeName)
					{
						case "MEP":
							he.ClassType = ClassType.Mep;
							break;
						case "MEF":
							he.ClassType = ClassType.Mef;
							break;
						case "INV":
							he.ClassType = ClassType.Inv;
							break;
						case "EGF":
							he.ClassType = ClassType.Egf;
							IIdElement varId;
							if (XmlRootInstance.LookupById(cell.refVariableId, out varId))
							{
								var variable = varId as bodyFBDInOutVariable;
								he.DeviceName = variable.expression;
							}
							break;
						case "EGP":
							he.ClassType = ClassType.Egp;
							IIdElement varId2;
							if (XmlRootInstance.LookupById(cell.refVariableId, out varId2))
							{
								var variable = varId2 as bodyFBDInOutVariable;
								he.DeviceName = variable.expression;
							}
							break;
						default:
							break;
					}
				}
			}
			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType | he.Line;
		}

		/// <summary>
		/// The width comes from the cell's own colspan, not from Cols. A null cell keeps the
		/// default span.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbNoteCell cell, LadderElement he)
		{
			he.ClassType = ClassType.Note;

			if (cell != null)
			{
				IIdElement p;
				if (XmlRootInstance.LookupById(cell.refLocalId, out p))
				{
					var comment = p as bodyFBDComment;
					he.Note = comment.content.InnerText.Replace("\n", "\r\n");
				}

				he.ColSpan = (int)cell.colspan;
			}

			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType;
		}

		/// <summary>
		/// Out-variable cells show the referenced variable's expression, as in-variable cells do.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbOutVariableCell cell, LadderElement he)
		{
			he.ClassType = ClassType.Variable;

			IIdElement p;
			if (cell != null && XmlRootInstance.LookupById(cell.refLocalId, out p))
			{
				var outvariable = p as bodyFBDOutVariable;
				he.DeviceName = outvariable.expression;
			}

			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType;
		}

		/// <summary>
		/// Spans Cols - 3 columns, as McName does. For example, 9 of 12.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbPiStatementCell cell, LadderElement he)
		{
			he.ClassType = ClassType.PiStatement;

			he.ColSpan = Cols - 3;

			IIdElement p;
			if (cell != null && XmlRootInstance.LookupById(cell.refLocalId, out p))
			{
				var comment = p as bodyFBDComment;
				he.Note = comment.content.InnerText.Replace("\n", "\r\n");
			}

			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType;
		}

		/// <summary>
		/// An id of 0 is treated as no label, and no lookup is made.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbPointerCell cell, LadderElement he)
		{
			he.ClassType = ClassType.Pointer;

			IIdElement p;
			if (cell != null && cell.refLocalId != 0 && XmlRootInstance.LookupById(cell.refLocalId, out p))
			{
				var label = p as bodyFBDLabel;
				he.DeviceName = label.label;
			}

			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType;
		}

		/// <summary>
		/// Src cells are classed as Ret and carry the cell's name as the Operator text.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbSrcCell cell, LadderElement he)
		{
			he.ClassType = ClassType.Ret;

			if (cell != null)
			{
				he.Line = cell.vline.ConvertVLineTypeToClassType();
				he.Operator = cell.name;
			}

			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType | he.Line;
		}

		/// <summary>
		/// Spans Cols - 1 columns, the same count as the leading row's cells. For example, 11 for
		/// Cols 12. LF line breaks become CRLF.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbStatementCell cell, LadderElement he)
		{
			he.ClassType = ClassType.Statement;

			he.ColSpan = Cols - 1;

			IIdElement p;
			if (cell != null && XmlRootInstance.LookupById(cell.refLocalId, out p))
			{
				var comment = p as bodyFBDComment;
				he.Statement = comment.content.InnerText.Replace("\n", "\r\n");
			}
			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType;
		}

		/// <summary>
		/// Step number cells read nothing from the cell.
		/// </summary>
		private void ConvertCellToHtmlElement(BodyMld2CbStepNoCell cell, LadderElement he)
		{
			he.ClassType = ClassType.StepNo;
			he.PartName = he.ClassType;
			he.ImgSource = he.ClassType;
		}
	}
}
