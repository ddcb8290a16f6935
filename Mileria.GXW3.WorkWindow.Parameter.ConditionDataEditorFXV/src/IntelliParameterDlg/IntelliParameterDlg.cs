/*
 * Holds plain data for the parameter dialog. A Range is a long Min/Max pair, and an ItemInfomation
 * carries one item's labels, four ranges, axis, target index, operation number and guidance texts.
 * OpeComboItem groups ItemInfomation entries under one combo label, and MoniCtrlComboItem pairs a
 * display string with a signal ID and a list of show/hide flags. None of these types check their
 * values; callers fill and read the properties directly.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
	/// <summary>
	/// パラメータの取り得る範囲
	/// </summary>
	public class Range
	{
		/// <summary>最小値</summary>
		public long Min { get; set; }
		/// <summary>最大値</summary>
		public long Max { get; set; }
	}

	/// <summary>
	/// バックアップファイルからのアイテム情報
	/// </summary>
	public class ItemInfomation
	{
		/// <summary>バック漏れタイプ</summary>
		public string Operater { get; set; }
		/// <summary>識別子</summary>
		public string Identifier { get; set; }
		/// <summary>情報名称1</summary>
		public string Label1 { get; set; }
		/// <summary>情報名称2</summary>
		public string Label2 { get; set; }
		/// <summary>情報名称3</summary>
		public string Label3 { get; set; }
		/// <summary>情報名称4</summary>
		public string Label4 { get; set; }
		/// <summary>操作対象の表示文字列</summary>
		public string OpeLabel1 { get; set; }
		/// <summary>操作対象の表示文字列</summary>
		public string OpeLabel2 { get; set; }
		/// <summary>補正前表示データ</summary>
		public string OpeLabel3 { get; set; }
		/// <summary>入力形態</summary>
		public int InputType { get; set; }
		/// <summary>情報1の取り得る範囲</summary>
		public Range Range1 { get; set; }
		/// <summary>情報2の取り得る範囲</summary>
		public Range Range2 { get; set; }
		/// <summary>情報3の取り得る範囲</summary>
		public Range Range3 { get; set; }
		/// <summary>情報4の取り得る範囲</summary>
		public Range Range4 { get; set; }
		/// <summary>params_.cfgのAXIS</summary>
		public int Axis { get; set; }
		/// <summary>params_.cfgのINDEX </summary>
		public ushort Target { get; set; }
		/// <summary>操作対象番号(情報1～4を受信したコマンドの中で何番目かを示す)</summary>
		public ushort OpeId { get; set; }
		/// <summary>表示文字列に含まれる文字</summary>
		public string Content { get; set; }
		/// <summary>ガイダンスメッセージ1</summary>
		public string Guidance1 { get; set; }
		/// <summary>ガイダンスメッセージ2</summary>
		public string Guidance2 { get; set; }
		/// <summary>ガイダンスメッセージ3</summary>
		public string Guidance3 { get; set; }

		/// <summary>
		/// InputType is stored as an int rather than as this enum, so the class itself does not tie
		/// the two together.
		/// </summary>
		public enum Type
		{
			NUMERIC,
			HEX
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ItemInfomation(string operater, 
							  string identifier,
							  string label1,
							  string label2,
							  string label3,
							  string label4,
							  string opeLabel1,
							  string opeLabel2,
							  string opeLabel3,
							  int inputType,
							  Range range1,
							  Range range2,
							  Range range3,
							  Range range4,
							  int axis,
							  ushort target,
							  ushort opeId,
							  string content,
							  string guidance1,
							  string guidance2,
							  string guidance3)
		{
			// Every argument is copied into its property unchanged, with no range or null checks.
			// Range arguments are kept as references, so a Range object passed to several items is
			// shared by all of them.
			this.Operater = operater;
			this.Identifier = identifier;
			this.Label1 = label1;
			this.Label2 = label2;
			this.Label3 = label3;
			this.Label4 = label4;
			this.OpeLabel1 = opeLabel1;
			this.OpeLabel2 = opeLabel2;
			this.OpeLabel3 = opeLabel3;
			this.InputType = inputType;
			this.Range1 = range1;
			this.Range2 = range2;
			this.Range3 = range3;
			this.Range4 = range4;
			this.Axis = axis;
			// Target and OpeId are ushort, so they hold 0 to 65535, while Axis is a plain int.
			this.Target = target;
			this.OpeId = opeId;
			this.Content = content;
			this.Guidance1 = guidance1;
			this.Guidance2 = guidance2;
			this.Guidance3 = guidance3;
		}
	}

	/// <summary>
	/// 表示コンボボックスのアイテム情報
	/// </summary>
	class OpeComboItem
	{
		/// <summary>表示文字列</summary>
		public string Label { get; set; }
		/// <summary>操作に割り当てられているアイテム</summary>
		public List<ItemInfomation> Items { get; set; }

		/// <summary>
		/// アイテムの追加
		/// </summary>
		/// <param name="item"></param>
		public void AddItem(ItemInfomation item)
		{
			// This class never creates Items, so a list must be assigned before the first AddItem.
			// Nothing filters duplicates, so the same item can be added twice.
			this.Items.Add(item);
		}
	}

	/// <summary>
	/// モニタ／制御変更ダイアログ用コンボボックス アイテム情報
	/// </summary>
	public class MoniCtrlComboItem
	{
		/// <summary>表示文字列</summary>
		public string DispItem { get; set; }
		/// <summary>表示データに割り当てられているシグナルID番号</summary>
		public ushort SigId { get; set; }
		/// <summary>操作形態の表示／非表示設定情報</summary>
		public List<bool> DispSetting { get; set; }
	}
}
