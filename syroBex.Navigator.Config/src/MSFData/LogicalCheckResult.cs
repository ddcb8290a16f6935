using System;
using System.Collections.Generic;

namespace syroBex.Navigator.Config.MSFData
{
	//※Serialize時に必要
	[Serializable]
	/// <summary>
	/// 論理チェック結果構造体
	/// </summary>
	public class LogicalCheckResult : System.ICloneable
	{
		/// <summary>
		/// オブジェクト識別キー
		/// </summary>
		private UInt32 ulObjectID;
		/// <summary>
		/// 汎用IF種別
		/// </summary>
		private UInt32 dwObjectIFType;
		/// <summary>
		/// 論理チェック結果Message
		/// </summary>
		private UInt32 dwResultCode;
		/// <summary>
		/// 最大値、指定値、設定数等
		/// </summary>
		private Int32 lUpperBoundValue;
		/// <summary>
		/// お客様が設定した状態
		/// </summary>
		private Int32 lCurrentValue;
		/// <summary>
		/// メッセージ引数リスト
		/// </summary>
		private List<string> strMessageElementArray;
		/// <summary>
		/// システムメッセージ
		/// </summary>
		private string strResourceMessage;

		/// <summary>
		/// オブジェクト識別キー
		/// </summary>
		public UInt32 ObjectID
		{
			set
			{
				ulObjectID = value;
			}

			get
			{
				return ulObjectID;
			}
		}
		/// <summary>
		/// 汎用IF種別
		/// </summary>
		public UInt32 ObjectIFType
		{
			set
			{
				dwObjectIFType = value;
			}

			get
			{
				return dwObjectIFType;
			}
		}
		/// <summary>
		/// 論理チェック結果Message
		/// </summary>
		public UInt32 ResultCode
		{
			set
			{
				dwResultCode = value;
			}

			get
			{
				return dwResultCode;
			}
		}
		/// <summary>
		/// 最大値、指定値、設定数等
		/// </summary>
		public Int32 UpperBoundValue
		{
			set
			{
				lUpperBoundValue = value;
			}

			get
			{
				return lUpperBoundValue;
			}
		}
		/// <summary>
		/// お客様が設定した状態
		/// </summary>
		public Int32 CurrentValue
		{
			set
			{
				lCurrentValue = value;
			}

			get
			{
				return lCurrentValue;
			}
		}
		/// <summary>
		/// メッセージ引数リスト
		/// </summary>
		public List<string> MessageElementArray
		{
			get { return strMessageElementArray; }
			set { strMessageElementArray = value; }
		}
		/// <summary>
		/// システムメッセージ
		/// </summary>
		public string ResourceMessage
		{
			get
			{
				return strResourceMessage;
			}
			set
			{
				strResourceMessage = value;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LogicalCheckResult()
		{
			// A new result starts with an empty list and an empty message rather than null. The
			// setters still accept null, so readers of a result cannot rely on this.
			strMessageElementArray = new List<string>();
			strResourceMessage = string.Empty;
		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="src">コピー元</param>
		public LogicalCheckResult(LogicalCheckResult src)
		{
			// The exception is built without a parameter name.
			if (src == null)
			{
				// nullだった場合は設計ミスの可能性があるので例外を上げる
				throw new ArgumentNullException();
			}
			this.ulObjectID = src.ulObjectID;
			this.dwObjectIFType = src.dwObjectIFType;
			this.dwResultCode = src.dwResultCode;
			this.lUpperBoundValue = src.lUpperBoundValue;
			this.lCurrentValue = src.lCurrentValue;
			// リストをコピー
			this.strMessageElementArray = src.strMessageElementArray;
			if (src.MessageElementArray != null)
			{
				// A non-null list is replaced by a new list, so adding to or removing from the
				// copy's list leaves the source unchanged. The strings themselves are immutable,
				// so sharing them is enough.
				this.strMessageElementArray = new List<string>(src.strMessageElementArray);
			}

			// A string needs no copy, because it cannot be changed in place.
			this.strResourceMessage = src.strResourceMessage;
		}

		/// <summary>
		/// 論理チェック結果構造体のクローンオブジェクトを作成する
		/// </summary>
		/// <returns>クローンオブジェクト</returns>
		public virtual object Clone()
		{
			// This always builds a LogicalCheckResult. A derived class has to override Clone, or
			// its clones lose the derived type and its extra fields.
			return new LogicalCheckResult(this);
		}
	}

}
