using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// 分岐
	/// </summary>
	public class DivergenceIF : SizeIF
	{
		/// <summary>
		/// 構成する値の一意な識別子
		/// </summary>
		[XmlAttribute("localId")]
		public int LocalId { get; set; }

		/// <summary>
		/// 連番符号
		/// </summary>
		[XmlAttribute("name")]
		public string Name { get; set; }


		/// <summary>
		/// 接続ポイントイン
		/// </summary>
		[XmlElement("connectionPointIn")]
		public ConnectionPointInIF ConnectionPointIn { get; set; }

		/// <summary>
		/// 接続ポイントアウト
		/// </summary>
		[XmlElement("connectionPointOut")]
		public List<ConnectionPointIF> ConnectionPointOuts { get; set; }

		/// <summary>
		/// 附加データ
		/// </summary>
		[XmlElement("addData")]
		public DivergenceAddDataIF AddData { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DivergenceIF()
		{

		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="localId"></param>
		public DivergenceIF(int localId)
		{
			this.LocalId = localId;
		}

		/// <summary>
		/// LocalIdを取得します
		/// </summary>
		/// <returns></returns>
		public override int GetLocalId()
		{
			return this.LocalId;
		}

		/// <summary>
		/// 参照先のLocalIdを戻り値で取得します
		/// </summary>
		/// <returns></returns>
		public override List<int> GetRefLocalId()
		{
			List<int> refLocalId = new List<int>();
			// Only the single input point is followed. The output points are not listed as
			// references.
			if (ConnectionPointIn != null && ConnectionPointIn.Connections != null)
			{
				foreach (var conn in ConnectionPointIn.Connections)
				{
					refLocalId.Add(conn.RefLocalId);
				}
			}
			return refLocalId;
		}

		/// <summary>
		/// パーツの参照情報を戻り値で取得します
		/// </summary>
		/// <returns></returns>
		public override PartsRefInfo GetPartsRefInfo()
		{
			// ExecutionOrderId is not set here, so it keeps its default value.
			PartsRefInfo info = new PartsRefInfo()
			{
				LocalId = this.LocalId,
				RefLocalIds = this.GetRefLocalId(),
				Parts = this
			};

			return info;
		}

		/// <summary>
		/// 厳密等価に用いる文字列を作成します
		/// </summary>
		/// <param name="dic"></param>
		/// <returns></returns>
		public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
		{
			// The base strict text is empty. The selection and simultaneous subclasses override
			// it.
			return "";
		}       
	}

	/// <summary>
	/// 分岐の比較クラスです。
	/// ローカルIDでソートするために使用します。
	/// </summary>
	public class DivergenceIFCompare : IComparer<DivergenceIF>
	{
		#region IComparer<DivergenceIF> メンバー

		/// <summary>
		/// 比較
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(DivergenceIF x, DivergenceIF y)
		{
			// Sorts in ascending LocalId order.
			return x.LocalId - y.LocalId;
		}

		#endregion
	}
}
