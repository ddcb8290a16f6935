/*
 * Base for profile-unit parts drawn as bitmaps on the FXV diagram. SetImage fetches a figure
 * bitmap and a text bitmap through GetUnitBitmap and hands both to the BaseBitmapImage node. It
 * picks text mode from the data manager's unit-display setting and fixes a 1-wide black frame.
 * Recovery copies the previous, next and base-unit object IDs from a saved SCBaseless into the
 * current one. GetDeleteNodes adds each connected part shape and its pair to the base deletion
 * set, and the other IFXVBizService members are left empty here.
 */
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    [System.Serializable()]
    public abstract class AbstractFXVProfilePartsUnit : AbstractFXVPartsBizService
    {
        #region Constructor ...

        /// <overloader />
        protected AbstractFXVProfilePartsUnit()
        {

        }

        /// <overloader />
        protected AbstractFXVProfilePartsUnit(AbstractFXVProfilePartsUnit src)
            : base(src)
        {
        }

        #endregion


        #region IFXVBizService メンバー
        /// <inheritdoc/>
        public override object Clone()
        {
            return null;
        }

        /// <inheritdoc/>
        public override void InitializeNode(bool isReLoad)
        {
            // Initialization is entirely the base's; this type adds no node set-up of its own.
            base.InitializeNode(isReLoad);
        }

        /// <inheritdoc/>
        public override void UpdateNodeBySCObject()
        {
        }

        /// <inheritdoc/>
        public override void ChangeProperty()
        {
        }

        /// <inheritdoc/>
        public override void ChangeColor()
        {
        }

        /// <inheritdoc/>
        public override string GetToolTipHint()
        {
            // Profile units show an empty tooltip.
            return "";
        }

        /// <inheritdoc />
        protected override void Recovery(syroBex.Navigator.Config.MSFData.SCObject scRecoveryObject)
        {
            // Both the saved object and the current model object must be SCBaseless, or the casts
            // throw.
            SCBaseless scBaseless = (SCBaseless)scRecoveryObject;
            SCBaseless baseless = (SCBaseless)this.PartsAttributes.SCObject;
            // Only the chain links and the base-unit ID are restored; other fields of the current
            // object are left as they are.
            baseless.PrevObjectID = scBaseless.PrevObjectID;
            baseless.NextObjectID = scBaseless.NextObjectID;
            baseless.ObjectIDOfBaseUnit = scBaseless.ObjectIDOfBaseUnit;
        }

        /// <summary>
        /// コネクトポイントレイアウトの生成
        /// </summary>
        protected virtual void CreateConnectionPointLayout()
        {

        }

        /// <summary>
        /// 図形に画像を設定
        /// </summary>
        public override void SetImage()
        {
            System.Drawing.Bitmap figureBmp = null;
            System.Drawing.Bitmap textBmp = null;

            BaseBitmapImage image = this.ShapeNode as BaseBitmapImage;
            AbstractDataManager dataManager = this.PartsAttributes.DataManager;

            // The shape must be a BaseBitmapImage and a data manager must exist before the bitmaps
            // are fetched.
            if (image == null || dataManager == null)
            {
                throw new System.NullReferenceException();
            }

            // GetUnitBitmap must supply both images; if either is null the method throws before
            // anything on the node changes.
            GetUnitBitmap(out figureBmp, out textBmp);

            if (figureBmp == null || textBmp == null)
            {
                throw new System.NullReferenceException();
            }

            // 画像の設定
            // 外部に公開されているプロパティに画像をセットし、ディフォルトの実装の内部で見て使ってもらう
            image.FigureModeImage = figureBmp;
            // Both images are stored, and IsTextMode chooses which one the node draws.
            image.TextModeImage = textBmp;

            // 図形の形状情報表示モードは単位系の情報を考慮しなければならない
            image.IsTextMode = dataManager.CanUnitDispay;
            image.LineStyle.LineWidth = 1; // 細さを指定しないとプリンタ出力でレイアウトが崩れる
            image.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK; //境界線の色が透明の場合プリンタ出力でレイアウトが崩れる

        }

        /// <inheritdoc/>
        public override NodeCollection GetDeleteNodes()
        {
            // 接続先の情報を取得
            NodeCollection nodes = base.GetDeleteNodes();

            // SCObjectで判断する方法をとる
            foreach (Node node in GetConnectionNodes())
            {
                // Each connected part shape and its paired node join the base deletion set, so
                // they are deleted together with this unit.
                IBasePartsShapeIF partNode = node as IBasePartsShapeIF;
                if (partNode != null)
                {
                    nodes.Add(node);
                }

                if (partNode != null && partNode.Pair != null)
                {
                    nodes.Add(partNode.Pair);
                }

            }

            return nodes;
        }

        /// <inheritdoc/>
        public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
        {
            // Double-clicking a profile unit triggers no action, and the ref arguments are left
            // unchanged.
            return ActionType.None;
        }

        #endregion

    }

}
