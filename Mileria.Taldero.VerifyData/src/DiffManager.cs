using System.Diagnostics.CodeAnalysis;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Reflection;
namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// 図面管理クラス
    /// </summary>
    public abstract class DiffManager
    {
        #region define
        /// <summary>
        /// Range of 1 step zoom's magnification
        /// </summary>
        protected const int ScaleInterval = 10;

        /// <summary>
        /// Default magnification rate
        /// </summary>
        protected const int DefaultScale = 100;

        /// <summary>
        /// Minimum zoom rate
        /// </summary>
        public const int MinScale = 10;

        /// <summary>
        /// Maximum zoom rate
        /// </summary>
        public const int MaxScale = 200;

        /// <summary>
        /// Automatic magnification ratio Minimum magnification ratio when printing
        /// </summary>
        public const int AlignWidthPrintMinScale = 10;

        /// <summary>
        /// Automatic magnification ratio Maximum magnification ratio when printing
        /// </summary>
        public const int AlignWidthPrintMaxScale = 100;

        /// <summary>
        /// xml依存性解消　root名
        /// </summary>
        public const string XmlBodyPropRoot = "bodyProperties";

        /// <summary>
        /// xml依存性解消　Element名
        /// </summary>
        public const string XmlBodyPropName = "http://www.vendor.example/xml/bodyProperties";

        /// <summary>
        /// ModificationDateのフォーマット
        /// </summary>
        public const string XmlModificationDateFormat = @"yyyy-MM-ddTHH:mm:sszzzz";
        #endregion

        #region static class
        /// <summary>
        /// Xmlシリアイザ情報
        /// </summary>
        public static readonly XmlSerializer bodyPropSerializer;

        /// <summary>
        /// DiffManagerクラスを初期化します。
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        static DiffManager()
        {
            // The serializer uses an explicit root name, so documents whose root is
            // "bodyProperties" deserialize into the bodyProperties type. It is built once for the
            // whole type, in the static constructor.
            var rootA = new XmlRootAttribute(XmlBodyPropRoot);
            bodyPropSerializer = new XmlSerializer(typeof(Base.IF.Xml.bodyProperties), rootA);
        }
        #endregion

        #region public property
        /// <summary>
        /// 拡張子取得
        /// </summary>
        public abstract string Extension { get;}

        /// <summary>
        /// 出図日：字ソースフォアドロップ
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        public string SrcModificationDate;

        /// <summary>
        /// 出図日：字バックドロップ
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        public string DstModificationDate;
        #endregion

        #region protected variable
        /// <summary>
        /// ソースファイルパス
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        protected string SourcePath = string.Empty;

        /// <summary>
        /// デスティネーションファイルパス
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        protected string DestinationPath = string.Empty;

        /// <summary>
        /// エラーコード
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
        protected int ErrorCode;

        /// <summary>
        /// エラー発生関数名
        /// </summary>
        [SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        protected string ErrorFunction = string.Empty;

        /// <summary>
        /// 例外のMessage
        /// </summary>
        [SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        protected string ErrorMsg = string.Empty;

        /// <summary>
        /// Detail message
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        protected string ErrorMsgDetail = string.Empty;
        
        #endregion

        #region constructor/finalizer
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiffManager()
        {
            // Result counts start at zero until a diff runs. The scale starts at 100, which lies
            // between MinScale and MaxScale.
            ResultUnmatchNum = 0;
            ResultTotalUnmatchNum = 0;
            ResultOnlySourceNum = 0;
            ResultOnlyDestinationNum = 0;
            // Scale is virtual. Derived classes may override it, and the override runs here from
            // the base constructor, before their own constructors.
            Scale = DefaultScale;
            AutoScalePrintFlag = false;
            PrintHeaderFirstPageFlag = false;
        }
        #endregion

        #region public method
        /// <summary>
        /// Dispose処理。
        /// </summary>
        public abstract void Dispose();

        /// <summary>
        /// 前処理。
        /// </summary>
        /// <returns>true:正常終了,false:異常終了</returns>
        public abstract bool StartProc();

        /// <summary>
        /// 差分処理。
        /// </summary>
        /// <param name="verifyInfo">予兆、AI検測情報</param>
        /// <returns>処理結果</returns>
        public abstract ReturnCodes DoDiff(ref VerifyImageViewForm.VerifyInfo verifyInfo);

        /// <summary>
        /// 終了処理。
        /// </summary>
        /// <returns>true:正常終了,false:異常終了</returns>
        public abstract bool EndProc();

        /// <summary>
        /// シンプル差分比較
        /// </summary>
        /// <param name="verifyInfo">予兆、AI検測情報</param>
        /// <returns>差異有無</returns>
        public abstract bool DoSimpleDiff(VerifyImageViewForm.VerifyInfo verifyInfo);

        /// <summary>
        /// デフォルト表示倍率表示処理
        /// </summary>
        /// <param name="drawing">描画オブジェクト(無しの場合null)</param>
        /// <returns>処理結果</returns>
        public abstract ReturnCodes ZoomDefault(DrawingBase drawing);

        /// <summary>
        /// 拡大表示処理
        /// </summary>
        /// <param name="drawing">描画オブジェクト(無しの場合null)</param>
        /// <returns>処理結果</returns>
        public abstract ReturnCodes ZoomIn(DrawingBase drawing);

        /// <summary>
        /// 縮小表示処理
        /// </summary>
        /// <param name="drawing">描画オブジェクト(無しの場合null)</param>
        /// <returns>処理結果</returns>
        public abstract ReturnCodes ZoomOut(DrawingBase drawing);

        /// <summary>
        /// 倍率指定の表示処理
        /// </summary>
        /// <param name="drawing">描画オブジェクト(無しの場合null)</param>
        /// <param name="scale">倍率</param>
        public abstract void Zoom(DrawingBase drawing, int scale);

        /// <summary>
        /// 次ジャンプへ
        /// </summary>
        /// <param name="selectedObject">[既定値 = null]選択オブジェクトの指定有り。</param>
        /// <returns>差分情報有</returns>
        public abstract bool HasJumpNext(Object selectedObject = null);

        /// <summary>
        /// 前ジャンプへ
        /// </summary>
        /// <param name="selectedObject">[既定値 = null]選択オブジェクトの指定有り。</param>
        /// <returns>差分情報有</returns>
        public abstract bool HasJumpPrevious(Object selectedObject = null);

        /// <summary>
        /// 次ジャンプ。
        /// </summary>
        /// <param name="compSide">比較結果ID</param>
        /// <param name="selectedObject">[既定値 = null]選択オブジェクトの指定有り。</param>
        /// <returns>デフォルトは対象が存在しないために null</returns>
        public abstract Object JumpNext(int compSide = 0, Object selectedObject = null);

        /// <summary>
        /// 前ジャンプ。
        /// </summary>
        /// <param name="compSide">比較結果ID</param>
        /// <param name="selectedObject">[既定値 = null]選択オブジェクトの指定有り。</param>
        /// <returns>デフォルトは対象が存在しないために null</returns>
        public abstract Object JumpPrevious(int compSide = 0, Object selectedObject = null);

        /// <summary>
        /// 表示フィルタ。
        /// </summary>
        /// <param name="drawing">DrawingBase</param>
        /// <param name="filter">DisplayFilterType</param>
        public abstract void UpdateDisplayList(DrawingBase drawing, DisplayFilterType filter);

        /// <summary>
        /// 表示ブロックの有無取得
        /// </summary>
        public abstract bool HasDisplayBlock { get; }

        /// <summary>
        /// 総不整合数一覧を取得・設定
        /// </summary>
        public virtual int ResultTotalUnmatchNum { get; set; }

        /// <summary>
        /// 不整合合数を取得・設定
        /// </summary>
        public virtual int ResultUnmatchNum { get; set; }

        /// <summary>
        /// Souce のみ存在数を取得・設定
        /// </summary>
        public virtual int ResultOnlySourceNum { get; set; }

        /// <summary>
        /// Destination のみ存在数を取得・設定
        /// </summary>
        public virtual int ResultOnlyDestinationNum { get; set; }

        /// <summary>
        /// 倍率
        /// </summary>
        public virtual int Scale { get; set; }

        /// <summary>
        /// 印刷の表示座標合わせ設定
        /// </summary>
        public virtual bool AutoScalePrintFlag { get; set; }

        /// <summary>
        /// 左端ヘッダを先頭ページに印刷する
        /// </summary>
        public virtual bool PrintHeaderFirstPageFlag { get; set; }

        /// <summary>
        /// 拡大可否
        /// </summary>
        public virtual bool EnableZoomIn
        {
            // Zoom-in is allowed only strictly below 200. Reaching exactly MaxScale disables it.
            get { return Scale < MaxScale; }
        }

        /// <summary>
        /// 縮小可否
        /// </summary>
        public virtual bool EnableZoomOut
        {
            // Zoom-out is allowed only strictly above 10. From 100 in steps of ScaleInterval, this
            // allows 9 zoom-out steps.
            get { return Scale > MinScale; }
        }

        /// <summary>
        /// 編集モードの可否
        /// </summary>
        public virtual MergeEditMode EditMode { get; set; }
        #endregion


        #region protected method
        /// <summary>
        /// ファイルが存在するかチェックする
        /// </summary>
        /// <param name="filePath">対象パス</param>
        /// <returns>true:ファイル存在有り,false:ファイル存在無し</returns>
        protected bool FileExists(string filePath)
        {
            // ファイルが存在する？
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                // A null or empty path is reported as missing rather than passed to File.Exists.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 拡張子チェック
        /// </summary>
        /// <param name="filePath">対象パス</param>
        /// <returns>true:拡張子が一致、false:拡張子が不正</returns>
        protected bool IsFileExtensionSupported(string filePath)
        {
            // 拡張子は対象の拡張子か？
            string extension = Path.GetExtension(filePath);
            // The extension includes its leading dot. It is upper-cased with the configured
            // culture before being compared with Extension, so derived classes must return
            // Extension upper-cased and dotted, for example ".XML".
            if (string.IsNullOrEmpty(extension) ||
                extension.ToUpper(GXW3CultureInfo.CurrentCulture) != Extension)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 一次ファイル削除処理
        /// </summary>
        /// <param name="path">一次ファイルパス</param>
        protected void DeleteInputFile(string path)
        {
            // Deletion happens only when the setting is exactly "ON", compared case-sensitively.
            // Any other value keeps the input file.
            if (Entity.IniFileEntity.Instance.DeleteXml == "ON")
            {
                try
                {
                    // When Synchronized is "OFF", the delete runs on a background task and the
                    // method returns at once. Exceptions thrown inside that task are not caught by
                    // this handler.
                    if (Entity.IniFileEntity.Instance.Synchronized == "OFF")
                    {
                        System.Threading.Tasks.Task.Factory.StartNew(() =>
                        {
                            File.Delete(path);
                        });
                    }
                    else
                    {
                        // In synchronous mode, only UnauthorizedAccessException is caught. Other
                        // IO errors, such as a locked file, propagate to the caller.
                        File.Delete(path);
                    }
                }
                catch (UnauthorizedAccessException ex)
                {
                    // Only ErrorFunction and ErrorMsg are set here. ErrorCode is left unchanged,
                    // and the failure is logged and swallowed.
                    this.ErrorFunction = MethodBase.GetCurrentMethod().Name;
                    this.ErrorMsg = ex.Message;
                    Utility.DebugLog.LogWrite(this.ErrorFunction);
                    Utility.DebugLog.LogWrite(this.ErrorMsg);
                    Utility.DebugLog.LogWrite(ex.StackTrace);
                    Utility.DebugLog.LogWrite(ex.Message);
                    return;
                }
            }
        }
        #endregion
    }
}
