using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// 収束
	/// </summary>
	public class ConvergenceIF : SizeIF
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
		public List<ConnectionPointInIF> ConnectionPointIns { get; set; }


		/// <summary>
		/// 接続ポイントアウト
		/// </summary>
		[XmlElement("connectionPointOut")]
		public ConnectionPointIF ConnectionPointOut { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ConvergenceIF()
		{

		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="localId"></param>
		public ConvergenceIF(int localId)
		{
			// This constructor does not chain to the parameterless one. The subclasses set
			// PartsCategory themselves.
			LocalId = localId;
		}

		/// <summary>
		/// LocalIdを取得します
		/// </summary>
		/// <returns></returns>
		public override int GetLocalId()
		{
			return LocalId;
		}

		/// <summary>
		/// 参照先のLocalIdを戻り値で取得します
		/// </summary>
		/// <returns></returns>
		public override List<int> GetRefLocalId()
		{
			// Collects references from every input point in list order and skips points that have
			// no connections. Returns an empty list when there are no inputs.
			List<int> refLocalId = new List<int>();
			if (this.ConnectionPointIns != null)
			{
				foreach (var connIn in this.ConnectionPointIns)
				{
					if (connIn.Connections != null)
					{
						foreach (var conn in connIn.Connections)
						{
							refLocalId.Add(conn.RefLocalId);
						}
					}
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
	/// 収束の比較クラスです。
	/// ローカルIDでソートするために使用します。
	/// </summary>
	public class ConvergenceIFCompare : IComparer<ConvergenceIF>
	{
		#region IComparer<ConvergenceIF> メンバー

		/// <summary>
		/// 比較
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(ConvergenceIF x, ConvergenceIF y)
		{
			// Sorts in ascending LocalId order.
			return x.LocalId - y.LocalId;
		}

		#endregion
	}
}
