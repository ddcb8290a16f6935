/*
 * Base for the business service of machine-set figures on the system diagram. ChangeColor paints
 * every port outline in the INFO colour. It fills a port with that colour only when the port's
 * first connection belongs to a branch-line connector with both end points set; any other port
 * gets the empty-port colour. GetDeleteNodes adds each connected part shape and its paired node to
 * the nodes the base would delete. SetLabelString places the name label with the stored offset
 * only when the figure was loaded from a file and the offset is valid.
 */
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// <para><c>AbstractFXVPartsMachineSet</c>は、システム設定図形のビジネスサービスの処理を扱う抽象クラスです。</para>
    /// <para><b>説明</b></para>
    /// <para>メカセットの見た目情報を取得するメソッドを追加定義しています。</para>
    /// </summary>
    [System.Serializable()]
    public abstract class AbstractFXVPartsMachineSet : AbstractFXVPartsBizService
    {
        /// <summary>ファイルから読み込んだ場合はtrue</summary>
        protected bool m_bIsReLoad;

        /// <summary>
        /// <para>ファイルから読み込みフラグを設定、取得します。</para>
        /// <para><b>説明</b></para>
        /// <para><c>Get</c>ファイルから読み込んだ場合はtrueを、そうでなければfalseを取得します。</para>
        /// <para><c>Set</c>ファイルから読み出した場合はtrueを、そうでなければfalseを設定します。</para>
        /// </summary>
        /// <value>ファイルから読み込んだ場合はtrue</value>
        protected bool IsReLoad
        {
            // ファイルから読み込んだ場合はtrueを、そうでなければfalseを取得する
            get { return m_bIsReLoad; }

            // ファイルから読み出した場合はtrueを、そうでなければfalseを設定する
            set { m_bIsReLoad = value; }
        }

        #region Constructor ...

        /// <overloader />
        public AbstractFXVPartsMachineSet()
        {
        }

        /// <overloader />
        public AbstractFXVPartsMachineSet(AbstractFXVPartsMachineSet src)
            : base(src)
        {
        }

        #endregion

        #region Method ...

        /// <summary>
        /// <para>色設定を変更します。(IFXVBizService implementation)</para>
        /// <para><b>説明</b></para>
        /// <para>図形の色を設定情報を基に変更します。</para>
        /// </summary>
        public override void ChangeColor()
        {
            // All ports take the INFO colour from the data manager, whatever network they connect
            // to.
            syroBex.Navigator.Config.Data.ColorInfo colorInfo;
            int index = 0;
            // bIsConnect is cleared after each port, so each port is judged only by its own
            // connection.
            bool bIsConnect = false;

            // UnitMenu用
            // 色情報の確定 
            colorInfo = this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.INFO);

            // 線の色変更
            foreach (ConnectionPoint connectionPoint in this.ShapeNode.Ports)
            {
                // 外枠線の色の再設定
                connectionPoint.LineStyle.LineColor = colorInfo.Color;

                // ポートがネットワーク線と繋がっているかチェック
                if (connectionPoint.Connections.Count > 0)
                {
                    // index counts ports; the first connection of this port is read.
                    Node node = connectionPoint.Connections[0].Container;

                    // 空きポートの色を再設定
                    if (node != null &&
                        ((IBaseShapeIF)node).BizService is AbstractFXVPartsBranchLine &&
                        ((ConnectorBase)node).TailEndPoint != null &&
                        ((ConnectorBase)node).HeadEndPoint != null)
                    {
                        // ネットワークに接続している(ポートがネットワークと繋がっている)
                        this.ShapeNode.Ports[index].FillStyle.ForeColor = colorInfo.Color;
                        // The fill is set through Ports[index], and index tracks the port being
                        // visited in the foreach.
                        bIsConnect = true;

                    }
                }

                // ネットワークに未接続の場合の処理
                if (bIsConnect == false)
                {
                    // For example, a port with no connections, or one whose connector is missing
                    // an end point, is filled with BizDefine.COLOR_EMPTY_PORT.
                    this.ShapeNode.Ports[index].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
                }

                // initial value.
                bIsConnect = false;

                // next port.
                index++;
            }
        }

        /// <summary>
        /// <para>Diagram上で削除される範囲のコンポジットノードのコレクションを取得する(IFXVBizService implementation)</para>
        /// <para><b>説明</b></para>
        /// <para>この図形のビジネスサービスオブジェクトが保持しているコネクトルのレイアウトサービスのコレクションを返します。</para>
        /// </summary>
        /// <returns>この図形上で削除すべきコネクタ図形のコレクション</returns>
        public override NodeCollection GetDeleteNodes()
        {
            // 接続先の情報を取得
            NodeCollection nodes = base.GetDeleteNodes();

            // SCObjectで判断する方法をとる
            foreach (Node node in GetConnectionNodes())
            {
                // Only connected nodes that are part shapes are added; other connected nodes are
                // skipped.
                IBasePartsShapeIF partNode = node as IBasePartsShapeIF;
                if (partNode != null)
                {
                    nodes.Add(node);
                }

                // A part's paired node, such as its label text, is removed with it so that no
                // orphan is left on the diagram.
                if (partNode != null && partNode.Pair != null)
                {
                    nodes.Add(partNode.Pair);
                }

            }

            return nodes;
        }

        /// <summary>
        /// 図形の名前のラベルのかんたんラベルの情報を作成
        /// </summary>
        /// <param name="labelString">ラベルの文字列</param>
        protected void SetLabelString(string labelString)
        {
            // A stored offset with an X or Y of negative infinity counts as invalid. For example,
            // (10, -∞) falls through to the default placement.
            SCObject scObject = PartsAttributes.GetObject();

            // ファイルから読み込んだ場合で、文字内容のオフセット値が正しい場合
            // NaNだとXMLによる保存ができない問題がある
            if (IsReLoad && System.Single.IsNegativeInfinity(scObject.LabelOffset.X) != true &&
                System.Single.IsNegativeInfinity(scObject.LabelOffset.Y) != true)
            {
                // The stored label offset becomes the label's displacement; any other case uses
                // SetDisplayName's default placement.
                System.Drawing.SizeF displacementSize =
                    new System.Drawing.SizeF(scObject.LabelOffset);

                // label offset
                (this.ShapeNode as IBasePartsShapeIF).SetDisplayName(
                    labelString, displacementSize, 0);
            }

            // ファイルから読み込んだ場合、文字内容のオフセット値が不正な場合および、新規に作成した場合
            else
            {
                (this.ShapeNode as IBasePartsShapeIF).SetDisplayName(labelString);
            }
        }

        /// <inheritdoc />
        protected override void Recovery(syroBex.Navigator.Config.MSFData.SCObject recoveryObject)
        {
        }

        #endregion
    }
}
