/*
 * Business service for a linked-file figure: a bitmap shape that shows the shell icon of a linked
 * file and, on double-click, hands back the file path with an open action. GetPropertyLinkFilePath
 * classifies the link as Invalid, Import or an external link and returns its path. SetImage uses
 * that result to fetch the icon through SHGetFileInfo, chooses among that icon, a unit-display
 * bitmap from the data manager and a fallback bitmap, and draws the choice centred on a white
 * canvas. The tooltip and double-click paths use the same classification; Invalid gives an empty
 * tooltip or an exception.
 */
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Text;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// リンク付きファイル図ビジネスクラスです。
    /// </summary>
    /// <remarks>
    /// <para>説明：</para>
    /// <para>1.ダブルクリックされた際にリンクで指定したアプリケーションを起動する。</para>
    /// </remarks>
    [Serializable]
    public class FXVPartsLinkFile : AbstractFXVPartsFigure
    {
        #region メンバ変数
        /// <summary>
        /// アイコン取得フラグ
        /// </summary>
        private const uint SHGFI_ICON = 0x100;

        /// <summary>
        /// リンクオーバーレイ付加フラグ
        /// </summary>
        private const uint SHGFI_LINKOVERLAY = 0x8000;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 既定のインスタンスを生成
        /// </summary>
        public FXVPartsLinkFile() : base() 
        {
        }

        /// <summary>
        /// コピーしてインスタンスを生成
        /// </summary>
        /// <param name="src">コピー元</param>
        public FXVPartsLinkFile(FXVPartsLinkFile src) : base(src) 
        {
        }
        #endregion

        #region 外部インターフェース
        /// <summary>
        /// ビジネスサービスを複写します。
        /// </summary>
        /// <returns>Object</returns>
        public override object Clone()
        {
            return new FXVPartsLinkFile(this);
        }

        /// <summary>
        /// ビジネスインスタンスを初期化する
        /// </summary>
        /// <param name="isReLoad">再ロードフラグ</param>
        public override void InitializeNode(bool isReLoad)
        {
            base.InitializeNode(isReLoad);
            // The frame colour is set before the type check, so it is applied even when the check
            // then throws.
            this.ShapeNode.LineStyle.LineColor = DiagramCommon.BizServices.BizDefine.FRAME_COLOR_BLACK;

            if (!(this.ShapeNode is BaseBitmapImage))
            {
                throw new InvalidOperationException();
            }

            UnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;
            BaseBitmapImage diagramImage = this.ShapeNode as BaseBitmapImage;

            // The label is built before the image is drawn here, while ChangeProperty uses the
            // reverse order.
            this.CreateUnitLabelstring();
            this.SetImage();

            // Padding, font orientation and font colour are applied only when the attributes carry
            // UnitInfo; otherwise the shape keeps its own display settings.
            if (diagramImage != null && unitInfo != null)
            {
                // 表示情報
                diagramImage.SetDisplayInfo(unitInfo.UnitDispPadding, unitInfo.UnitDispFontOrientation, unitInfo.UnitDispFontColor);  ///初期表示設定
            }

            ((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = this.ShapeNode.ZOrder;
        }

        /// <summary>
        /// プロパティを変更します。
        /// </summary>
        public override void ChangeProperty()
        {
            this.SetImage();
            this.CreateUnitLabelstring();
        }
        #region 略図図形情報へ返します。
        /// <summary>
        /// ツールチップで表示する文字列を返します。
        /// </summary>
        /// <returns>文字列</returns>
        public override string GetToolTipHint()
        {
            StringBuilder msg = new StringBuilder();
            //オブジェクト名
            msg.Append(this.GetToolTipHintObjectName());

            //リンクファイル
            string linkFileName = null;
            LinkFilePath linkFileQuoteKind = this.GetPropertyLinkFilePath(out linkFileName);
            if (linkFileQuoteKind == LinkFilePath.Invalid)
            {   //参照切れリンク
                // A broken link empties the whole tooltip, including the object name already
                // appended.
                return String.Empty;
            }
            // An imported file shows only the import line marked true. A linked file shows its
            // file name followed by the import line marked false.
            if (linkFileQuoteKind == LinkFilePath.Import)
            {
                msg.Append(MSGResources.IDS_TOOLTIP_IMPORT);
                msg.Append(MSGResources.IDS_ALL_PARAGRAPH);
                msg.Append(MSGResources.IDS_TOOLTIP_IMPORT_TRUE);
                msg.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }
            else
            {
                msg.Append(MSGResources.IDS_TOOLTIP_LINKFILENAME);
                msg.Append(MSGResources.IDS_ALL_PARAGRAPH);
                msg.Append(linkFileName);
                msg.Append(MSGResources.IDS_ALL_PARAGRAPH);
                msg.Append(MSGResources.IDS_TOOLTIP_IMPORT);
                msg.Append(MSGResources.IDS_ALL_PARAGRAPH);
                msg.Append(MSGResources.IDS_TOOLTIP_IMPORT_FALSE);
                msg.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            //コメント
            string commentString = GetToolTipHintComment();
            msg.Append(commentString);

            string hint = msg.ToString();
            return DeleteEndOfLineParagraph(hint);
        }
        #endregion

        /// <summary>
        /// 当該インスタンスに対する指定したイベント発生時のアクションタイプを返します。
        /// </summary>
        /// <param name="type">InsertType</param>
        /// <returns>ActionType</returns>
        public override ActionType GetInsertAction(InsertType type)
        {
            switch (type)
            {
                // 新規
                case InsertType.NewAdd:
                case InsertType.Paste:
                    return ActionType.PartsLinkFile;

                default:
                    break;
            }
            return ActionType.PartsLinkFile;
        }

        /// <summary>
        /// リンクファイル図をダブルクリックされたときに呼ばれるメソッド
        /// </summary>
        /// <param name="obj">[Out] 返却部品</param>
        /// <param name="uiPackageType">パッケージ種類（SC_PACKAGE_TYPE相当）</param>
        /// <returns>アクション種別</returns>
        public override ActionType GetDoubleClickAction(ref string obj, ref uint uiPackageType)
        {
            string linkFileName = null;

            // uiPackageType is set to 0 before the check, so it is cleared even when the method
            // then throws.
            uiPackageType = 0;
            // An Invalid link throws a NullReferenceException and leaves obj unchanged; otherwise
            // obj receives the path from the property.
            if (this.GetPropertyLinkFilePath(out linkFileName) == LinkFilePath.Invalid)
            {
                throw new NullReferenceException();
            }

            obj = linkFileName;
            return ActionType.PartsLinkFileOpen;
        }

        /// <summary>
        /// 略図部品にイメージをセットします。
        /// </summary>
        public override void SetImage()
        {
            string linkFilePath = null;
            LinkFilePath eLinkFilePath;
            SHFILEINFO shfi = new SHFILEINFO();
            IntPtr result = IntPtr.Zero;

            eLinkFilePath = this.GetPropertyLinkFilePath(out linkFilePath);
            switch (eLinkFilePath)
            {
                // エラー
                case LinkFilePath.Invalid:
                    Size objectSize = this.PartsAttributes.GetObject().ObjectSize.ToSize();
                    // The new bitmap has the object size and nothing drawn on it, so after the
                    // private SetImage clears to white and draws it, the shape shows a plain white
                    // canvas.
                    this.SetImage(new Bitmap(objectSize.Width, objectSize.Height));
                    return;
                //取込んでいるリンクファイル
                case LinkFilePath.Import:
                    // An imported file gets its plain icon and an external link gets the icon with
                    // the overlay arrow. A zero result means the shell call failed and no icon
                    // handle is available.
                    result = NativeMethods.SHGetFileInfo(linkFilePath, 0, ref shfi,
                    (uint)System.Runtime.InteropServices.Marshal.SizeOf(shfi), SHGFI_ICON);
                    break;
                default:
                    result = NativeMethods.SHGetFileInfo(linkFilePath, 0, ref shfi,
                    (uint)System.Runtime.InteropServices.Marshal.SizeOf(shfi), SHGFI_ICON | SHGFI_LINKOVERLAY);
                    break;
            }

            // アイコンに表示を切り替える場合
            UnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;
            AbstractDataManager dataManager = this.PartsAttributes.DataManager;
            if (IntPtr.Zero != result)
            {
                // Icon.FromHandle does not take ownership of the handle, so disposing the icon
                // does not free it; the handle is released with DestroyIcon after the bitmap has
                // been drawn.
                Icon icon = Icon.FromHandle(shfi.hIcon);
                Bitmap iconBitmap = icon.ToBitmap();

                // 単体表示の現在の設定を取得し、独自画像がセットされた場合は、画像モードに切り替える。
                // 下記単体表示の例外条件の場合は、アプリアイコンが表示される。
                if (unitInfo == null || dataManager == null)
                {
                    this.SetImage(iconBitmap);
                }

                // CanUnitDispayは、IOの場合に指定することができないので、ユニット側は初期値:trueが入っている。
                // 該当関数では、初期値:falseが返却されるので、ユニットのプロパティで指定した項目が表示されない。
                // そのため、下記の判定の文字列、固定ビットマップの呼び出しなしの場合に、下記単体表示の設定に関わらず、アプリアイコンが表示される。
                else if (!dataManager.CanUnitDispay)
                {
                    this.SetImage(iconBitmap);
                }
                else
                {
                    // 単体表示
                    this.SetImage(dataManager.GetBitmap(unitInfo.UnitDispBitmapNo));
                }

                // Cleanup runs only after SetImage has already drawn the icon bitmap onto the
                // shape image.
                icon.Dispose();
                if (shfi.hIcon != IntPtr.Zero)
                {
                    NativeMethods.DestroyIcon(shfi.hIcon);
                }
            }
            else
            {
                // 読み込み失敗時、リンクファイル用のビットマップを図に設定 
                Bitmap linkFileIcon = this.PartsAttributes.DataManager.GetBitmap(14872);
                // 単体表示の現在の設定を取得し、独自画像がセットされた場合は、画像モードに切り替える。
                // 下記単体表示の例外条件の場合は、アプリアイコンが表示される。
                if (unitInfo == null || !dataManager.CanUnitDispay)
                {
                    this.SetImage(linkFileIcon);
                }
                else
                {
                    // 単体表示
                    this.SetImage(dataManager.GetBitmap(unitInfo.UnitDispBitmapNo));
                }
            }
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// イメージオブジェクトをリンクファイルビットマップに設定します。
        /// </summary>
        /// <param name="src">ビットマップ</param>
        private void SetImage(Bitmap src)
        {
            // Every caller's bitmap must be non-null, including the one returned by GetBitmap.
            if(src == null) {
                throw new ArgumentNullException();
            }

            BaseBitmapImage diagramImage = this.ShapeNode as BaseBitmapImage;
            SizeF srcBitmapSize = src.Size;     ///中央に描画するビットマップのサイズ

            ///中央にビットマップを描く
            SizeF offsetSize = diagramImage.Image.Size - srcBitmapSize;     ///ビットマップの未描画位置
            RectangleF drawRect = new RectangleF(
                offsetSize.Width / 2f, offsetSize.Height / 2f, srcBitmapSize.Width, srcBitmapSize.Height);
            Graphics imageGraphics = Graphics.FromImage(diagramImage.Image);
            // Clearing to white first removes any earlier picture, so repeated calls do not layer
            // images.
            imageGraphics.Clear(Color.White);
            imageGraphics.DrawImage(src, drawRect);

            AbstractDataManager dataManager = this.PartsAttributes.DataManager;
            if (dataManager == null)
            {
                // The data manager is checked only after drawing, so a missing one throws after
                // the canvas has already been redrawn.
                throw new NullReferenceException();
            }
            diagramImage.FigureModeImage = diagramImage.Image;
            diagramImage.TextModeImage = diagramImage.Image;
            // Both mode images refer to the same drawn image, and the mode flag follows
            // CanUnitDispay.
            diagramImage.IsTextMode = dataManager.CanUnitDispay;
        }
        #endregion
    }
}
