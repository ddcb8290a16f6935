using Syncfusion.Windows.Forms.Diagram;
using System.Text;
using System.ComponentModel;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    [System.Serializable()]
    public abstract class AbstractFXVPartsNetWork : AbstractFXVPartsBizService
    {
        #region Constructor ...

        /// <overloader />
        public AbstractFXVPartsNetWork()
        {
        }

        /// <overloader />
        public AbstractFXVPartsNetWork(AbstractFXVPartsNetWork src) : base(src)
        {
        }

        #endregion

        #region Method ...

        /// <summary>
        /// 色変更時の図形側の処理
        /// </summary>
        /// <remarks>
        /// データエリアおよびリモートIO通信ネットワ念のIO割付ネットワークにおける色変更時の処理
        /// </remarks>
        protected virtual void SetLineProperties()
        {
            // ビジネスロジックの初期化
            int i = 0;
            // index is never incremented, so Connections[index] below always reads the first
            // connection of each port, and i counts the ports visited.
            int index = 0;
            Config.Data.ColorInfo colorInfo = new syroBex.Navigator.Config.Data.ColorInfo();
            bool bIsConnect = false;

            // 色情報を取得する
            syroBex.Navigator.Config.Data.ColorInfo unitColor = GetColorInfo();

            // 線の形状を変更する
            this.ShapeNode.LineStyle.DashStyle = unitColor.LineStyle;
            // The colour and dash style come from the network's ColorInfo, and the width is always
            // 4 whatever that info holds.
            this.ShapeNode.LineStyle.LineColor = unitColor.Color;
            this.ShapeNode.LineStyle.LineWidth = 4;
            colorInfo = unitColor;

            foreach (ConnectionPoint connectionPoint in this.ShapeNode.Ports)
            {
                // 外枠線の色の再設定
                connectionPoint.LineStyle.LineColor = colorInfo.Color;

                // ポートがネットワーク線と繋がっているかチェック
                if (connectionPoint.Connections.Count > 0)
                {
                    Node node = connectionPoint.Connections[index].Container;

                    if (node != null &&
                        ((IBaseShapeIF)node).BizService is AbstractFXVPartsBranchLine &&
                        ((ConnectorBase)node).TailEndPoint != null &&
                        ((ConnectorBase)node).HeadEndPoint != null)
                    {
                        // A port counts as connected only when its connector is a branch line with
                        // both head and tail end points set.
                        connectionPoint.FillStyle.ForeColor = colorInfo.Color;
                        bIsConnect = true;
                    }
                }

                // ネットワークに未接続の場合の処理
                if (bIsConnect == false)
                {
                    // Any other port, including one with no connections, is filled with the
                    // empty-port colour.
                    connectionPoint.FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
                }

                // The flag is reset so the next port starts as unconnected.
                bIsConnect = false;
                i++;
            }

            // Pairに合わせて色をレコレットする様にする対応
            TextNode textNode = (this.ShapeNode as IBasePartsShapeIF).Pair as TextNode;
            // The paired node is recoloured only when it is a TextNode; any other pair is left
            // unchanged.
            if (textNode != null)
            {
                textNode.FontColorStyle.Color = unitColor.Color;
            }
        }

        /// <summary>
        /// Mode型から色情報を取得する
        /// </summary>
        protected ColorIndex GetColorIndexFromUnitNetworkType(NetworkType mode)
        {
            // ColorIndex.Max is only a placeholder, because every path either assigns a real index
            // or throws.
            ColorIndex colorIndex = ColorIndex.Max;

            // For example, NetworkType.INFO maps to ColorIndex.INFO and CCIE_LOCAL to CCIECtrl;
            // each of the five listed types has its own colour slot.
            switch (mode)
            {
                // FL-netの場合
                case NetworkType.FLNet_Ethernet:
                    colorIndex = ColorIndex.E;
                    break;
                // Info-CS-netの場合
                case NetworkType.INFO:
                    colorIndex = ColorIndex.INFO;
                    break;
                // CCIE Local_M1の場合
                case NetworkType.ECAT:
                    colorIndex = ColorIndex.CCIEField;
                    break;
                // CCIE Local_M2の場合
                case NetworkType.CCIE_LOCAL:
                    colorIndex = ColorIndex.CCIECtrl;
                    break;
                // CCIE Local_M3の場合
                case NetworkType.CCIE_POWER:
                    colorIndex = ColorIndex.CCIESync;
                    break;
                default:
                    // Any network type without a case throws instead of falling back to a default
                    // colour.
                    throw new InvalidEnumArgumentException();
            }

            return colorIndex;
        }

        protected virtual ColorInfo GetColorInfo()
        {
            // The model object is assumed to be an SCNetworkBase, which InitializeNode checks
            // before the base initialization runs.
            SCNetworkBase networkBase = this.PartsAttributes.GetObject() as SCNetworkBase;
            ColorIndex colorIndex = this.GetColorIndexFromUnitNetworkType(networkBase.NetworkType);
            return this.PartsAttributes.DataManager.GetColorInfo(colorIndex);
        }

        /// <summary>
        /// ノードの初期化
        /// </summary>
        public override void InitializeNode(bool isReLoad)
        {
            // 引数チェック
            if (!(this.PartsAttributes.GetObject() is SCNetworkBase))
            {
                // The type check runs before the base initialization, so a wrong model object
                // stops the set-up before any node work.
                throw new System.InvalidOperationException();
            }

            base.InitializeNode(isReLoad);
        }

        public override string GetToolTipHint()
        {
            // The tooltip is built the same way as for other parts: the object name, then the
            // comment, with the trailing line break removed.
            StringBuilder buff = new StringBuilder();

            buff.Append(this.GetToolTipHintObjectName());
            buff.Append(this.GetToolTipHintComment());

            return this.DeleteEndOfLineParagraph(buff.ToString());
        }

        /// <summary>
        /// Undo/Redoメニューが表示されないため、Undo/Redoメニュー[非表示]を指定する
        /// [未削除の図形がデータエリア、リモートIO通信ネットワックの場合]
        /// </summary>
        /// <param name="menuID">ショートカットメニューID</param>
        /// <returns>
        /// 2：グレーアウト
        /// </returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // 引数の正当性チェック
            if (!System.Enum.IsDefined(typeof(MenuKind), menuID))
            {
                throw new System.ArgumentOutOfRangeException();
            }


            // Undefined menu IDs have already thrown, so each path below assigns the final status.
            MenuStatus flag = MenuStatus.Hidden;

            // Undo/Redoメニューとアンドゥ／リドゥ対象のチェックだけ特殊処理し、他は親を呼び出す
            if (menuID == MenuKind.Undo || menuID == MenuKind.Redo)
            {
                // Undo and Redo are always hidden for network lines, whatever the base would
                // return.
                flag = MenuStatus.Hidden;
            }
            else
            {
                flag = base.GetShortCutMenu(menuID);
            }

            return flag;
        }

        /// <inheritdoc/>
        public override void ChangeColor()
        {
            // 色を変更
            SetLineProperties();
        }

        /// <inheritdoc/>
        public override void UpdateNodeBySCObject()
        {
            // Refreshing from the SCObject re-applies the properties through ChangeProperty and
            // does not call ChangeColor.
            ChangeProperty();
        }

        protected override void Recovery(syroBex.Navigator.Config.MSFData.SCObject recoveryObject)
        {
        }

        #endregion
    }
}
