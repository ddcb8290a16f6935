using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// ラダー
	/// </summary>
	public class LdIF : BaseIF
	{
		/// <summary>
		/// ジャンプ先ネットワーク
		/// </summary>
		[XmlIgnore]
		public NetworkIF JumpedNetwork;

		/// <summary>
		/// 入力引数
		/// </summary>
		public virtual List<InVariableIF> InVariables { get; set; }
		/// <summary>
		/// 直付け Input
		/// </summary>
		public virtual List<InOutVariableIF> InOutVariables { get; set; }

		/// <summary>
		/// 出力引数
		/// </summary>
		public virtual List<OutVariableIF> OutVariables { get; set; }
		
		/// <summary>
		/// FB
		/// </summary>
		public virtual List<BlockIF> Blocks { get; set; }
		/// <summary>
		/// ラベル
		/// </summary>
		public virtual List<LabelIF> Labels { get; set; }

		/// <summary>
		/// Return
		/// </summary>
		public virtual List<ReturnIF> Returns { get; set; }

		/// <summary>
		/// ジャンプ
		/// </summary>
		public virtual List<JumpIF> Jumps { get; set; }

		/// <summary>
		/// コネクタ
		/// </summary>
		public virtual List<ConnectorIF> Connectors { get; set; }

		/// <summary>
		/// 左パワーレール
		/// </summary>
		public virtual List<LeftPowerRailIF> LeftPowerRails { get; set; }

		/// <summary>
		/// 接点
		/// </summary>
		public virtual List<ContactIF> Contacts { get; set; }

		/// <summary>
		/// コイル
		/// </summary>
		public virtual List<CoilIF> Coils { get; set; }

		/// <summary>
		/// コメント
		/// </summary>
		public virtual List<CommentIF> Comments { get; set; }

		/// <summary>
		/// アクションブロック
		/// </summary>
		public virtual List<ActionBlockIF> ActionBlocks { get; set; }

		/// <summary>
		/// Filled after deserialization from the element lists above; XmlIgnore keeps it out of the
		/// XML.
		/// </summary>
		[XmlIgnore]
		public List<NetworkIF> Networks { get; set; }

		/// <summary>
		/// parts
		/// </summary>
		[XmlIgnore]
		public List<SizeIF> Parts { get; set; }


		/// <summary>
		/// Networks after layout alignment; a side can hold BlankNetworkIF entries standing in for
		/// networks that exist only on the other side.
		/// </summary>
		[XmlIgnore]
		public List<NetworkIF> AlignedNetworks { get; set; }
		/// <summary>
		/// Counters of diff results for this ladder; they are not serialized.
		/// </summary>
		[XmlIgnore]
		public int ChangedNum { get; set; }
		[XmlIgnore]
		public int AddedNum { get; set; }
		[XmlIgnore]
		public int DeletedNum { get; set; }
		[XmlIgnore]
		public int UnmatchNum { get; set; }
		/// <summary>
		/// Display scale in percent; the constructor starts it at 100.
		/// </summary>
		[XmlIgnore]
		public int Scale { get; set; }

		public LdIF()
		{
			// These lists are XmlIgnore, so the serializer never creates them; they are built here
			// so callers can add without null checks.
			Networks = new List<NetworkIF>();
			Parts = new List<SizeIF>();
			AlignedNetworks = new List<NetworkIF>();
			Scale = 100;
		}
	}
}
