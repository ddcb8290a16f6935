/*
 * Defines a branch-line part for a network cable whose label, tooltip and colour depend on the
 * SCNetworkCable's NetworkType. For EAS_LINK cables, the label is set only when the node is not
 * being reloaded, its paired text is hidden, the tooltip has no base text and the line uses the
 * ASLINK colour. DLINK cables use the DeviceLink colour and all other cables use BusCable.
 * Connection changes, SC object updates and property changes rebuild the label through
 * CreateLabelstring and SetLabelString. Connection events are ignored while IsUpdateNodeBySCObject
 * is set. Deleting the cable also deletes its lazily collected connection nodes.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using System.Text;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    /// <summary>
    /// Class to define a PartsBusCable.
    /// </summary>
    [Serializable]
    public class PartsBusCable:BasePartsBranchLine
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PartsBusCable()
        {
			//特に追加する処理はない。
        }

		/// <summary>
		/// 複製用コンストラクタ
		/// </summary>
		/// <param name="src">PartsBusCable</param>
		public PartsBusCable( PartsBusCable src) : base(src)
		{
			//特に追加する処理はない。
		}

		/// <summary>
		/// Deserialize用コンストラクタ
		/// </summary>
		/// <param name="info">シリアライズ化したデータを保持するオブジェクト</param>
		/// <param name="context">シリアライズ化の際の入出力先などの情報</param>
		protected PartsBusCable( SerializationInfo info, StreamingContext context ) : base(info, context)
		{
			//特に追加する処理はない。
		}

        /// <summary>
        /// オブジェクトを複製する
        /// </summary>
        /// <returns>複製されたPartsBusCable</returns>
        public override object Clone()
        {
            // Delegates to the copy constructor, which adds nothing beyond the base copy.
            return new PartsBusCable(this);
        }

        /// <summary>
        /// ノードの初期化を行う。
        /// </summary>
        public override void InitializeNode( bool isReLoad )
        {
            //ロード処理であるかのフラグ保持(4法対応）
            this.IsReLoad = isReLoad;

			base.InitializeNode(isReLoad);

            // A direct cast, so an object that is not an SCNetworkCable throws
            // InvalidCastException.
            SCNetworkCable networkCable = (SCNetworkCable)(ShapeNode as IBasePartsShapeIF).BizService.PartsAttributes.GetObject();

            if( NetworkType.EAS_LINK == networkCable.NetworkType )
            {
                if ( !isReLoad )
                {
                    //AS-Linkの場合はここで初回表示処理を行うのではなく各デザイナで能動的に行う
                    string labelString = this.CreateLabelstring();
                    // SetLabelStringASLINK sets the label and then hides the paired text.
                    this.SetLabelStringASLINK(labelString);
                }
            }
            else
            {
                // Non-AS-Link cables get their label on every initialization, reload included.
                string labelString = this.CreateLabelstring();
                this.SetLabelString(labelString);
            }

            // The flag is cleared so that later calls are not treated as part of a load.
            this.IsReLoad = false;

        }

        /// <summary>
        /// プロパティの変更された際に行う処理を記述する。
        /// </summary>
        public override void ChangeProperty()
        {
            // The string built here is not passed on. SetLabelString receives the current
            // LabelString property instead.
            CreateLabelstring();
            SetLabelString(this.LabelString);
        }


        /// <summary>
        /// 削除時に削除されるノードのリストインスタンスを取得します。
        /// </summary>
        /// <returns>NodeCollection</returns>
        public override NodeCollection GetDeleteNodes()
        {
            NodeCollection retNodes = base.GetDeleteNodes();
            // Connection nodes are appended only when the cached collection exists and is
            // non-empty.
            if ( ConnectionNodes != null && ConnectionNodes.Count != 0 )
            {
                retNodes.AddRange( ConnectionNodes );
            }
            return retNodes;
        }

        /// <summary>
        /// コネクションノードのリストインスタンスを取得します。
        /// </summary>
        public new NodeCollection ConnectionNodes
        {
            get
            {
                // The collection is built on first access and then cached. Within this class the
                // cache is never reset.
                if ( m_ConnectionNodes == null )
                {
                    m_ConnectionNodes = GetConnectionNodes();
                }
                return m_ConnectionNodes;
            }
        }


		/// <summary>
		/// Backs ConnectionNodes. It stays null until the first access.
		/// </summary>
		private NodeCollection m_ConnectionNodes;		


        /// <summary>
        /// Update connected info.
        /// </summary>
        protected override void UpdateConnectedInfo()
        {

            // The base connection update runs first. Then the label is rebuilt and the colour is
            // reapplied through ChangeColor.
            base.UpdateConnectedInfo();

            string labelString = CreateLabelstring();
            SetLabelString( labelString );

            ChangeColor();
        }

        /// <summary>
        /// SCObjectによりノードを更新する。
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
			base.UpdateNodeBySCObject();

            string labelString = CreateLabelstring();
            SetLabelString( labelString );
        }

        /// <summary>
        /// ShapeNodeのNodeCollectionEventHandlerを処理するためのハンドラー。
        /// </summary>
        public override void EventSink_ConnectionsChanged( CollectionExEventArgs evtArgs )
        {
            if ( evtArgs == null )
            {
                throw new ArgumentNullException();
            }

            if ( this.IsUpdateNodeBySCObject )
            {
                //プロパティから変更された際は、飛ばす。
                return;
            }

            // The label and the colour are refreshed before the base handler runs.
            UpdateConnectedInfo();

            base.EventSink_ConnectionsChanged( evtArgs );
        }

        /// <summary>
        /// ツールチップのヒント文字列を取得する
        /// </summary>
        /// <returns>文字列</returns>
        public override string GetToolTipHint()
        {
            StringBuilder toolTipHint = new StringBuilder();

            SCNetworkCable networkCableObj = (SCNetworkCable)PartsAttributes.SCObject;

            // An AS-Link cable gets no base hint, so its tooltip contains only what
            // DeleteEndOfLineParagraph returns for an empty builder.
            if( ( int )NetworkType.EAS_LINK == ( int )networkCableObj.NetworkType )
            {
                return DeleteEndOfLineParagraph( toolTipHint.ToString() );
            }
            toolTipHint.Append( base.GetToolTipHint() );

            return DeleteEndOfLineParagraph( toolTipHint.ToString() );
        }

        /// <summary>
        /// 線色を取得する
        /// </summary>
        /// <returns>Color</returns>
        protected override ColorInfo GetLineColor()
        {
            // BusCable is the default colour. It is replaced only for DLINK and EAS_LINK cables.
            ColorInfo lineColorInfo = PartsAttributes.DataManager.GetColorInfo( ColorIndex.BusCable );

            // ユニットタイプの確認
            SCNetworkCable netCable = (SCNetworkCable)PartsAttributes.SCObject;
            if ( NetworkType.DLINK == netCable.NetworkType )
            {
                lineColorInfo = PartsAttributes.DataManager.GetColorInfo( ColorIndex.DeviceLink );
            }
            else if ( NetworkType.EAS_LINK == netCable.NetworkType )
            {
                lineColorInfo = PartsAttributes.DataManager.GetColorInfo( ColorIndex.ASLINK );
            }

            return lineColorInfo;
        }

        /// <summary>
        /// Public, so callers outside InitializeNode can apply the AS-Link label themselves.
        /// </summary>
        public void SetLabelStringASLINK( string labelString )
        {
            // The label text is still set before the paired text is hidden.
            SetLabelString( labelString );

            BaseText text = ( ShapeNode as IBasePartsShapeIF )?.Pair as BaseText;

            // AS-Linkケーブルの場合は表示名を非表示にする（ラベル表示設定で表示名は表示するように設定されているが）
            if ( text.Visible )
            {
                text.Visible = false;
            }
        }
    }
}
