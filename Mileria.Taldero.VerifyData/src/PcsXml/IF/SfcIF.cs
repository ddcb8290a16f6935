/*
 * Maps an SFC body from XML, extending LdIF with SFC-only element lists: steps, transitions, and
 * selection and simultaneous divergences and convergences. Each of these is a plain auto-property
 * that stays null when its element is absent. For the element kinds it shares with LdIF, the class
 * overrides each accessor and pairs it with an XML-mapped backing list named with a leading
 * underscore. Each of those getters creates an empty list on first read, so the overridden
 * accessors never return null. Action blocks are stored as SfcActionBlockIF, and the accessor
 * converts between that and ActionBlockIF in both directions.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// SFC
	/// </summary>
	public class SfcIF : LdIF
	{
		/// <summary>
		/// ステップ
		/// </summary>
		[XmlElement("step")]
		public List<StepIF> Steps { get; set; }

		/// <summary>
		/// 状態遷移
		/// </summary>
		[XmlElement("transition")]
		public List<TransitionIF> Transitions { get; set; }

		/// <summary>
		/// 選択分岐
		/// </summary>
		[XmlElement("selectionDivergence")]
		public List<SelectionDivergenceIF> SelectionDivergences
		{
			// Unlike the overridden lists below, this getter has no lazy creation, so a body with
			// no selectionDivergence elements leaves it null and callers must check.
			get;
			set;
		}

		/// <summary>
		/// 選択収束
		/// </summary>
		[XmlElement("selectionConvergence")]
		public List<SelectionConvergenceIF> SelectionConvergences
		{
			// This may also be null when the XML has no selectionConvergence elements.
			get;
			set;
		}

		/// <summary>
		/// 同時分岐(SFC)
		/// </summary>
		[XmlElement("simultaneousDivergence")]
		public List<SimultaneousDivergenceIF> SimultaneousDivergences
		{
			// A plain auto-property: null when there are no simultaneousDivergence elements.
			get;
			set;
		}

		/// <summary>
		/// 同時収束(SFC)
		/// </summary>
		[XmlElement("simultaneousConvergence")]
		public List<SimultaneousConvergenceIF> SimultaneousConvergences
		{
			// A plain auto-property: null when there are no simultaneousConvergence elements.
			get;
			set;
		}


        /// <summary>
        /// 入力変数
        /// </summary>
        [XmlElement("inVariable")]
        public List<InVariableIF> _InVariables { get; set; }

        /// <summary>
        /// 入力変数にアクセスするためのプロパティです。
        /// （省略された場合にはnewして返します
        /// </summary>
        public override List<InVariableIF> InVariables
        {
            get
            {
                // On first read with no inVariable elements, an empty list is created and stored,
                // so later reads return the same instance.
                if (_InVariables == null)
                {
                    // Because the new list is stored in the backing property, items a caller adds
                    // to it persist.
                    _InVariables = new List<InVariableIF>();
                }

                return _InVariables;
            }
            set
            {
                // The value is stored as is; null is allowed and is replaced by a new empty list
                // on the next get.
                _InVariables = value;
            }
        }

        /// <summary>
        /// 入出力変数
        /// </summary>
        [XmlElement("inOutVariable")]
        public List<InOutVariableIF> _InOutVariables { get; set; }

        /// <summary>
        /// 入出力変数にアクセスするためのプロパティです。
        /// （省略された場合にはnewして返します
        /// </summary>
        public override List<InOutVariableIF> InOutVariables
        {
            get
            {
                // The same lazy creation applies: a missing inOutVariable element gives an empty
                // list, not null.
                if (_InOutVariables == null)
                {
                    _InOutVariables = new List<InOutVariableIF>();
                }

                return _InOutVariables;
            }
            set
            {
                _InOutVariables = value;
            }
        }

        /// <summary>
        /// 出力変数
        /// </summary>
        [XmlElement("outVariable")]
        public List<OutVariableIF> _OutVariables { get; set; }

        /// <summary>
        /// 出力変数にアクセスするためのプロパティです。
        /// （省略された場合にはnewして返します
        /// </summary>
        public override List<OutVariableIF> OutVariables
        {
            get
            {
                // An empty list is created and kept when there are no outVariable elements.
                if (_OutVariables == null)
                {
                    _OutVariables = new List<OutVariableIF>();
                }

                return _OutVariables;
            }
            set
            {
                _OutVariables = value;
            }
        }

		/// <summary>
		/// ブロック
		/// </summary>
		[XmlElement("block")]
        public List<BlockIF> _Blocks { get; set; }

        /// <summary>
        /// ブロックテクストにアクセスするためのプロパティです。
        /// （省略された場合にはnewして返します
        /// </summary>
        public override List<BlockIF> Blocks
        {
            get
            {
                // An empty list is created and kept when there are no block elements.
                if (_Blocks == null)
                {
                    _Blocks = new List<BlockIF>();
                }

                return _Blocks;
            }
            set
            {
                _Blocks = value;
            }
        }

		/// <summary>
		/// ラベル
		/// </summary>
		[XmlElement("label")]
		public List<LabelIF> _Labels { get; set; }

        /// <summary>
        /// ラベルにアクセスするためのプロパティです。
        /// （省略された場合にはnewして返します
        /// </summary>
        public override List<LabelIF> Labels
        {
            get
            {
                // An empty list is created and kept when there are no label elements.
                if (_Labels == null)
                {
                    _Labels = new List<LabelIF>();
                }

                return _Labels;
            }
            set
            {
                _Labels = value;
            }
        }

		/// <summary>
		/// リターン
		/// </summary>
		[XmlElement("return")]
		public List<ReturnIF> _Returns { get; set; }

        /// <summary>
        /// リターンにアクセスするためのプロパティです。
        /// （省略された場合にはnewして返します
        /// </summary>
        public override List<ReturnIF> Returns
        {
            get
            {
                // An empty list is created and kept when there are no return elements.
                if (_Returns == null)
                {
                    _Returns = new List<ReturnIF>();
                }

                return _Returns;
            }
            set
            {
                _Returns = value;
            }
        }

		/// <summary>
		/// ジャンプ
		/// </summary>
		[XmlElement("jump")]
		public List<JumpIF> _Jumps { get; set; }

        /// <summary>
        /// ジャンプにアクセスするためのプロパティです。
        /// （省略された場合にはnewして返します
        /// </summary>
        public override List<JumpIF> Jumps
        {
            get
            {
                // An empty list is created and kept when there are no jump elements.
                if (_Jumps == null)
                {
                    _Jumps = new List<JumpIF>();
                }

                return _Jumps;
            }
            set
            {
                _Jumps = value;
            }
        }

		/// <summary>
		/// コネクタ
		/// </summary>
		[XmlElement("connector")]
		public List<ConnectorIF> _Connectors { get; set; }

        /// <summary>
        /// コネクタにアクセスするためのプロパティです。
        /// （省略された場合にはnewして返します
        /// </summary>
        public override List<ConnectorIF> Connectors
        {
            get
            {
                // An empty list is created and kept when there are no connector elements.
                if (_Connectors == null)
                {
                    _Connectors = new List<ConnectorIF>();
                }

                return _Connectors;
            }
            set
            {
                _Connectors = value;
            }
        }

		/// <summary>
		/// 左パワーレール
		/// </summary>
		[XmlElement("leftPowerRail")]
		public virtual List<LeftPowerRailIF> _LeftPowerRails { get; set; }

        /// <summary>
        /// 左パワーレールにアクセスするためのプロパティです。
        /// （省略された場合にはnewして返します
        /// </summary>
        public override List<LeftPowerRailIF> LeftPowerRails
        {
            get
            {
                // An empty list is created and kept when there are no leftPowerRail elements.
                if (_LeftPowerRails == null)
                {
                    _LeftPowerRails = new List<LeftPowerRailIF>();
                }

                return _LeftPowerRails;
            }
            set
            {
                _LeftPowerRails = value;
            }
        }

		/// <summary>
		/// コンタクト
		/// </summary>
		[XmlElement("contact")]
		public List<ContactIF> _Contacts { get; set; }

        /// <summary>
        /// コンタクトにアクセスするためのプロパティです。
        /// （省略された場合にはnewして返します
        /// </summary>
        public override List<ContactIF> Contacts
        {
            get
            {
                // An empty list is created and kept when there are no contact elements.
                if (_Contacts == null)
                {
                    _Contacts = new List<ContactIF>();
                }

                return _Contacts;
            }
            set
            {
                _Contacts = value;
            }
        }


		/// <summary>
		/// コイル
		/// </summary>
		[XmlElement("coil")]
		public virtual List<CoilIF> _Coils { get; set; }

        /// <summary>
        /// コイルにアクセスするためのプロパティです。
        /// （省略された場合にはnewして返します
        /// </summary>
        public override List<CoilIF> Coils
        {
            get
            {
                // An empty list is created and kept when there are no coil elements.
                if (_Coils == null)
                {
                    _Coils = new List<CoilIF>();
                }

                return _Coils;
            }
            set
            {
                _Coils = value;
            }
        }

		/// <summary>
		/// コメント
		/// </summary>
		[XmlElement("comment")]
		public List<CommentIF> _Comments { get; set; }

        /// <summary>
        /// コメントにアクセスするためのプロパティです。
        /// （省略された場合にはnewして返します
        /// </summary>
        public override List<CommentIF> Comments
        {
            get
            {
                // An empty list is created and kept when there are no comment elements.
                if (_Comments == null)
                {
                    _Comments = new List<CommentIF>();
                }

                return _Comments;
            }
            set
            {
                _Comments = value;
            }
        }

		/// <summary>
		/// アクションブロック
		/// </summary>
		[XmlElement("actionBlock")]
        public List<SfcActionBlockIF> _ActionBlocks { get; set; }

        /// <summary>
        /// アクションブロックにアクセスするためのプロパティです。
        /// （省略された場合にはnewして返します。
        /// 次に、各要素に入っているのがSfcActionBlockIFなら，変換対象のListに変換してから返します。
		///  違うのならば変換対象のListに違う型を変換しようとしてexceptionで落ちてしまいアプリが落ちるので、やめます）
        /// </summary>
        public override List<ActionBlockIF> ActionBlocks
        {
            get
            {
                // The backing list is created before the conversion, so the getter returns an
                // empty list rather than null.
                if (_ActionBlocks == null)
                {
                    _ActionBlocks = new List<SfcActionBlockIF>();
                }

                                // ConvertAll builds a new list on every read; adding or removing
                                // items in it does not change _ActionBlocks, though the block
                                // objects are shared.
                                return _ActionBlocks.ConvertAll<ActionBlockIF>(delegate(SfcActionBlockIF e)
					{
						// Each element is returned as is, upcast to ActionBlockIF, so the count
						// and order match the backing list.
						return e;
					}
					);
            }
            set
            {
                // ConvertAll is called on the value itself, so the value must not be null.
                _ActionBlocks = value.ConvertAll<SfcActionBlockIF>(delegate(ActionBlockIF e)
					{
						// An element that is not an SfcActionBlockIF becomes a null entry, so the
						// count is kept but that block is lost.
						return e as SfcActionBlockIF;
					}
					);
            }
        }

	} 
}
