/*
 * Represents an end-cover unit as a diagram part, built by copy or deserialization through its
 * base class. On initialization it requires its attributes to wrap an SCBaselessEndCover and its
 * node to be a BaseBitmap, then sets the images, builds the unit label and sets the node's initial
 * text. SetImage gets a figure bitmap and a text-mode bitmap from GetUnitBitmap, assigns both to
 * the node, picks the display mode from the data manager and draws a black frame of width 1.
 * GetToolTipHint adds current consumption and a power-check comment to the base hint.
 */
using System;
using System.Text;
using System.Drawing;
using System.Runtime.Serialization;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    /// <summary>
    /// エンドユニットクラスです。 
    /// </summary>
    [Serializable]
	public class PartsEndUnit : BasePartsUnit
	{
        /// <summary>
        /// コンストラクタです。
        /// </summary>
		public PartsEndUnit()
		{

        }

        /// <summary>
        /// コピーコンストラクタです。
        /// </summary>
        /// <param name="src">コピー元</param>
		public PartsEndUnit( PartsEndUnit src ) : base( src )
		{
        }

        /// <summary>
		/// 逆シリアル化コンストラクタです。(GetObjectData()に対する要求を実装する)
        /// </summary>
        /// <param name="info">シリアル化したオブジェクト データを格納するために必要な SerializationInfo。</param>
        /// <param name="context">シリアル化されているストリームに関するコンテキスト情報を含んでいる StreamingContext。</param>
        protected PartsEndUnit(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// オブジェクトのコピーを作成します。
        /// </summary>
        public override object Clone()
        {
            // Cloning goes through the copy constructor, so the clone holds whatever base(src)
            // copies.
            return new PartsEndUnit(this);
        }

        /// <summary>
        /// 図形ノードおよびデータを（再）初期化します。
        /// </summary>
        /// <param name="isReLoad">初期化データの保存・再読込を行うにはtrueを指定</param>
        public override void InitializeNode(bool isReLoad)
        {
            // The base class initializes first, and the type checks below then run against the
            // attributes and node it leaves.
            base.InitializeNode(isReLoad);
            
            // Both checks must pass: a wrong attribute object type or a node that is not a
            // BaseBitmap stops initialization before any image or label is set.
            if ((this.PartsAttributes.GetObject() as SCBaselessEndCover) == null || (this.ShapeNode as BaseBitmap) == null)
            {
                throw new InvalidOperationException();
            }
            
            // SetImage casts the node to BaseBitmapImage, which is a separate check from the
            // BaseBitmap one above, so it can still throw NullReferenceException here.
            SetImage();
            CreateUnitLabelstring();

            (this.ShapeNode as BaseBitmap).InitialText = MSGResources.IDS_UNIT_FRAME_END_COVER;
        }

        /// <summary>
        /// ユニットのツールチップヒントを取得する
        /// </summary>
        /// <returns>ツールチップヒント文字列</returns>
        public override string GetToolTipHint()
        {
            StringBuilder sbTemp = new StringBuilder();
            // The tooltip needs the full shared-unit record, because the consumption value is read
            // only from SharedUnitListAllInfo.
            SharedUnitListAllInfo sulaiData = this.PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;
            if (sulaiData == null)
                throw new NullReferenceException();

            string currentConsumption = GetCurrentUintToString(sulaiData.ConsumptionCurrent);

            // The hint is built in this order: base hint, consumption heading, paragraph break,
            // value, power-check heading, paragraph break, comment. The whole string then passes
            // through DeleteEndOfLineParagraph.
            sbTemp.Append(base.GetToolTipHint());
            sbTemp.Append(MSGResources.IDS_TOOLTIP_CURRENT_CONSUMPTION);
            sbTemp.Append(MSGResources.IDS_ALL_PARAGRAPH);
            sbTemp.Append(currentConsumption);

            sbTemp.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);
            sbTemp.Append(MSGResources.IDS_ALL_PARAGRAPH);
            sbTemp.Append(GetToolTipHintComment());

            return DeleteEndOfLineParagraph(sbTemp.ToString());
        }

        /// <summary>
        /// シェイプノード配置後のノードに対して画像を設定します。
        /// </summary>
        public override void SetImage()
        {
            // 表示用画像
            Bitmap orgBitmap = null;
            Bitmap skeltonBitmap = null;

            BaseBitmapImage baseBitmapImg = this.ShapeNode as BaseBitmapImage;
            AbstractDataManager dataManager = this.PartsAttributes.DataManager;

            if (baseBitmapImg == null || dataManager == null)
            {
                throw new NullReferenceException();
            }

            // ベースを取得
            GetUnitBitmap(out orgBitmap, out skeltonBitmap);

            // GetUnitBitmap may leave either output null, and both images are required because the
            // node switches between them.
            if (orgBitmap == null || skeltonBitmap == null)
            {
                throw new NullReferenceException();
            }

            // 図形の画像を設定
            baseBitmapImg.FigureModeImage = orgBitmap;

            // 文章付きの画像を設定
            baseBitmapImg.TextModeImage = skeltonBitmap;

            // 表示モードを設定
            baseBitmapImg.IsTextMode = dataManager.CanUnitDispay;

            // 枠線を黒で設定する
            baseBitmapImg.LineStyle.LineWidth = 1;
            baseBitmapImg.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
        }
	}
}
