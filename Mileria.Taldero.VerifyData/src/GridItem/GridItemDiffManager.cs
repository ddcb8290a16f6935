/*
 * Abstract base for comparing two project XML files, a source side and a destination side, and
 * collecting their differences for a grid. DoDiff and DoSimpleDiff both load each side through
 * PrepareToMatch into SrcProjectIf and DstProjectIf. The two sides load in parallel tasks when the
 * INI Synchronized setting is "OFF" and one after the other otherwise. Loading runs the subclass's
 * OverFileSizeCheckXML and LoadXML. The subclass's parameterless DoDiff or DoSimpleDiff then
 * compares the loaded data, and DoDiff can fill DiffResultList with GridDiffResult entries. Full
 * mode reports load failures as exceptions, while simple mode returns false. The ErrorFunction and
 * ErrorMsg fields, written by both sides, hold the last failure, and the zoom methods keep Scale
 * between 10 and 200.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Mileria.Taldero.Entity;
using Mileria.Taldero.Exception;
using Mileria.Taldero.Properties;
using Mileria.Taldero.Utility;
using Mileria.Taldero.VerifyData.GridItem.IF;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.Taldero.VerifyData.GridItem
{
    /// <summary>
    /// GridItem差分管理クラス
    /// </summary>
    public abstract class GridItemDiffManager : DiffManager
    {
        #region Const Member
        /// <summary>
        /// XMLルート指定用文字列
        /// </summary>
        protected const string XmlRoot = "project";
        /// <summary>
        /// ルートXMLネームスペース文字列
        /// </summary>
        protected const string RootNamespace = "http://www.plcopen.org/xml/tc6_0201";
        /// <summary>
        /// ファイルサイズチェック上限値
        /// </summary>
        public const int OverFileSizeMax = 999999;
        /// <summary>
        /// コメント件数
        /// </summary>
        protected const int MaxCommentNum = 16;
        #endregion


        #region Static Member
        /// <summary>
        /// XMLシリアライズクラスを取得します。
        /// </summary>
        protected static readonly XmlSerializer Serializer;

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static GridItemDiffManager()
        {
            // XmlSerializer is created once in the static constructor and shared by every derived
            // manager. The root override makes deserialization expect a root element named
            // "project" in RootNamespace. Building a serializer with a root override on every load
            // would generate a new serializer each time, because such serializers are not cached
            // by the library.
            XmlRootAttribute root = new XmlRootAttribute(GridItemDiffManager.XmlRoot);
            root.Namespace = GridItemDiffManager.RootNamespace;
            Serializer = new XmlSerializer(typeof(ProjectIF), root);
        }
        #endregion

        #region Property
        /// <summary>
        /// GridItem比較元データを取得・設定します。
        /// </summary>
        protected ProjectIF SrcProjectIf;

        /// <summary>
        /// GridItem比較先データを取得・設定します。
        /// </summary>
        protected ProjectIF DstProjectIf;

        /// <summary>
        /// BitPosition差分状態
        /// </summary>
        public int BitDiffSub;

        /// <summary>
        /// ビットコメント件数
        /// </summary>
        public int BitCommentNum;
        #endregion

        #region Abstract Method
        /// <summary>
        /// XMLファイルのサイズチェックを行います。
        /// </summary>
        /// <param name="dataType">データ種別</param>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="dataName">データ名称</param>
        /// <returns>処理結果</returns>
        protected abstract bool OverFileSizeCheckXML(DataType dataType, string filePath, string dataName);

        /// <summary>
        /// XMLファイルを読み込みます。
        /// </summary>
        /// <param name="dataType">データ種別</param>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="dataName">データ名称</param>
        /// <returns>読み込んだデータ</returns>
        protected abstract ProjectIF LoadXML(DataType dataType, string filePath, string dataName);

        /// <summary>
        /// 差分データ作成処理の本体を行います。
        /// </summary>
        protected abstract void DoDiff();

        /// <summary>
        /// 簡易差分処理の本体を行います。
        /// </summary>
        /// <returns>差分有りの場合はTrue、差分無しの場合はFalse</returns>
        protected abstract bool DoSimpleDiff();
        #endregion


        #region Struct
        /// <summary>
        /// グリッド比較結果格納用構造体
        /// </summary>
        public struct GridDiffResult
        {
            // 大項目用
            /// <summary>
            /// 項目名
            /// </summary>
            public string ItemName;

            /// <summary>
            /// コメント数
            /// </summary>
            public int CommentNumber;

            /// <summary>
            /// 項目差分種別
            /// </summary>
            public DiffSubType DiffSub;
            /// <summary>
            /// 照合元項目値
            /// </summary>
            public string SrcValue;
            /// <summary>
            /// 照合先項目値
            /// </summary>
            public string DstValue;
            /// <summary>
            /// 照合結果
            /// </summary>
            public DiffTypeKind ResultType;
            /// <summary>
            /// 照合結果行数
            /// </summary>
            public int RowNumber;
            /// <summary>
            /// 列
            /// </summary>
            public ColumnID ColID;

            /// <summary>
            /// デバイス並び順
            /// </summary>
            public int DevOrder;

            /// <summary>
            /// モジュール番号
            /// </summary>
            public int ModNo;
            /// <summary>
            /// デバイス番号
            /// </summary>
            public int DevNo;
            /// <summary>
            /// BIT位置
            /// </summary>
            public short BitNo;

            /// <summary>
            /// 項目名
            /// </summary>
            public string Elem;

            /// <summary>
            /// 大項目を対象としたコンストラクタです
            /// </summary>
            /// <param name="itemName">表示項目名</param>
            /// <param name="diffSub">項目差分種別</param>
            /// <param name="src">照合元の比較値</param>
            /// <param name="dst">照合先の比較値</param>
            /// <param name="diffType">照合結果</param>
            /// <param name="rowNumber">行数</param>
            /// <param name="colID">列</param>
            /// <param name="cmntNum">コメント数</param>
            public GridDiffResult(string itemName, DiffSubType diffSub, string src, string dst, DiffTypeKind diffType, int rowNumber, ColumnID colID, int cmntNum = 0)
            {
                // 共通項目
                this.ItemName = itemName;
                // The optional parameter makes CommentNumber 0 when the caller omits it.
                this.CommentNumber = cmntNum;

                // 項目固有項目
                this.DiffSub = diffSub;
                this.SrcValue = src;
                this.DstValue = dst;
                this.ResultType = diffType;

                // Gridの置き場所（行数、カラムID）
                this.RowNumber = rowNumber;
                this.ColID = colID;

                // デバイス関連項目（未使用）
                this.DevOrder = 0;
                // These device fields get sentinel values (order 0, numbers -1) that mark the
                // entry as not tied to a device. A struct constructor must assign every field
                // before it returns, so even the unused fields are set here.
                this.ModNo = -1;
                this.DevNo = -1;
                this.BitNo = -1;
                this.Elem = string.Empty;
            }

            /// <summary>
            /// デバイス関連項目を対象としたコンストラクタです
            /// </summary>
            /// <param name="itemName">表示項目名</param>
            /// <param name="cmntNum">コメント数</param>
            /// <param name="src">照合元の比較値</param>
            /// <param name="dst">照合先の比較値</param>
            /// <param name="diffType">照合結果</param>
            /// <param name="devOrder">デバイス並び順</param>
            /// <param name="modNo">モジュール番号</param>
            /// <param name="devNo">デバイス番号</param>
            /// <param name="bitNo">BIT位置</param>
            public GridDiffResult(string itemName, int cmntNum, string src, string dst, DiffTypeKind diffType, int devOrder, int modNo, int devNo, short bitNo)
            {
                // This constructor is for device comment entries: DiffSub is fixed to COMMENT
                // below. The grid position is fixed to row 0 and STARTID, so DevOrder, ModNo,
                // DevNo and BitNo identify the entry instead of a row and column.
                this.ItemName = itemName;
                this.CommentNumber = cmntNum;

                // 項目固有
                this.DiffSub = DiffSubType.COMMENT;
                this.SrcValue = src;
                this.DstValue = dst;
                this.ResultType = diffType;

                // Gridの置き場所（行数、カラムID）
                this.RowNumber = 0;
                this.ColID = ColumnID.STARTID;

                // 表示及び差分比較用
                this.DevOrder = devOrder;
                this.ModNo = modNo;
                this.DevNo = devNo;
                this.BitNo = bitNo;
                // Elem is assigned only to satisfy the struct rule that every field be set.
                this.Elem = string.Empty;        // 未使用
            }
        }
        #endregion

        #region Member
        /// <summary>
        /// GridItem差分結果データを格納するリストです。
        /// </summary>
        public List<GridDiffResult> DiffResultList = new List<GridDiffResult>();
        #endregion


        /// <summary>
        /// コンストラクタです
        /// </summary>
        public GridItemDiffManager()
        {
        }

        /// <summary>
        /// 差分データ作成処理を行います
        /// </summary>
        /// <param name="verifyInfo">照合画面情報</param>
        /// <returns>処理結果</returns>
        public override ReturnCodes DoDiff(ref VerifyImageViewForm.VerifyInfo verifyInfo)
        {
            // Both paths are stored before loading because the log lines below print them.
            SourcePath = verifyInfo.SrcFilePath;
            DestinationPath = verifyInfo.DstFilePath;

            // Error state is reset so that a failure from an earlier run is not reported for this
            // one.
            ErrorCode = (int)ErrorCodes.Success;
            ErrorFunction = string.Empty;
            ErrorMsg = string.Empty;

            DebugLog.LogWrite("GridItem差分処理");
            DebugLog.LogWrite("照合元プロジェクトファイルパス：" + SourcePath);
            DebugLog.LogWrite("照合先プロジェクトファイルパス：" + DestinationPath);

            // The comparison is exact and case-sensitive, so only the string "OFF" selects
            // parallel loading. Any other value, including null or "off", loads the two sides in
            // sequence.
            if (IniFileEntity.Instance.Synchronized == "OFF")
            {
                // A lambda cannot capture a ref parameter, so the struct is copied to a local that
                // the tasks can use.
                var info = verifyInfo;
                try
                {
                    // Each task passes a different field as its out argument, so the source task
                    // writes only SrcProjectIf and the destination task writes only DstProjectIf.
                    // Both tasks can still write the shared Error fields.
                    var tasks = new List<Task<bool>>
                    {
                        Task.Factory.StartNew(() => PrepareToMatch(info, (int)DiffSide.Source, false, out this.SrcProjectIf)),
                        Task.Factory.StartNew(() => PrepareToMatch(info, (int)DiffSide.Destination, false, out this.DstProjectIf)),
                    }.ToArray();

                    // WaitAll rethrows task failures wrapped in an AggregateException, so the
                    // original Taldero exceptions from PrepareToMatch only reach the caller through
                    // the handler below.
                    Task.WaitAll(tasks);
                }
                catch (AggregateException ex)
                {
                    // Handle calls the lambda for the first inner exception, and throwing from the
                    // lambda ends Handle. The caller therefore receives that one exception (for
                    // example TalderoFileNotFoundException) instead of the AggregateException. If
                    // both sides failed, the second exception is dropped.
                    ex.Handle((x) => { throw x; });
                }
            }
            else
            {
                // Sequential loading runs source first. If the source throws, the destination is
                // never loaded.
                this.PrepareToMatch(verifyInfo, (int)DiffSide.Source, false, out this.SrcProjectIf);
                this.PrepareToMatch(verifyInfo, (int)DiffSide.Destination, false, out this.DstProjectIf);
            }

            // Exceptions from loading are outside this try, so they reach the caller with their
            // specific Taldero types. Only failures in CollectBlankLine or the subclass comparison
            // become TalderoVeirfyEngineInternalException.
            try
            {
                // 空白行を有効な行(Valid=1)にする
                this.CollectBlankLine();

                // This call has no arguments, so it resolves to the abstract overload the subclass
                // implements, not back to this method.
                this.DoDiff();

                return ReturnCodes.Success;
            }
            catch (System.Exception ex)
            {
                // GetCurrentMethod gives "DoDiff" here, which is recorded as the failing function.
                ErrorFunction = MethodBase.GetCurrentMethod().Name;
                ErrorMsg = Resources.ErrorMessage_5;
                DebugLog.LogWrite(this.ErrorFunction);
                DebugLog.LogWrite(this.ErrorMsg);

                // NOTE:VerifyEngine内部例外（予期しない内部エラーが発生しました。）
                DebugLog.LogWrite(ex.StackTrace);
                DebugLog.LogWrite(ex.Message);

                // The original exception is not attached; its message and stack trace are kept
                // only in the debug log written above.
                throw new TalderoVeirfyEngineInternalException();
            }
        }

        /// <summary>
        /// 簡易差分処理を行います。
        /// </summary>
        /// <param name="verifyInfo">照合画面情報</param>
        /// <returns>差分有りの場合はTrue、差分無しの場合はFalse</returns>
        public override bool DoSimpleDiff(VerifyImageViewForm.VerifyInfo verifyInfo)
        {
            // エラー情報の初期化
            this.ErrorCode = (int)ErrorCodes.Success;
            this.ErrorFunction = string.Empty;
            this.ErrorMsg = string.Empty;

            this.ErrorCode = (int)ErrorCodes.Success;
            this.ErrorFunction = string.Empty;
            this.ErrorMsg = string.Empty;

            DebugLog.LogWrite("GridItem差分処理");
            DebugLog.LogWrite("照合元プロジェクトファイルパス：" + SourcePath);
            DebugLog.LogWrite("照合先プロジェクトファイルパス：" + DestinationPath);

            // Unlike DoDiff, this method does not take verifyInfo by ref, so the lambdas can
            // capture the parameter directly.
            if (IniFileEntity.Instance.Synchronized == "OFF")
            {
                try
                {
                    // simpleMode is true, so a missing file, an unsupported extension or a load
                    // error makes PrepareToMatch return false instead of throwing.
                    var tasks = new List<Task<bool>>
                    {
                        Task.Factory.StartNew(() => PrepareToMatch(verifyInfo, (int)DiffSide.Source, true, out this.SrcProjectIf)),
                        Task.Factory.StartNew(() => PrepareToMatch(verifyInfo, (int)DiffSide.Destination, true, out this.DstProjectIf)),
                    }.ToArray();

                    // After WaitAll returns, every task has completed, so reading Result below
                    // does not block.
                    Task.WaitAll(tasks);

                    // どちらかが差分処理データ読み込みに失敗していた場合は差分無しとして戻る
                    if (tasks.Count(e => !e.Result) > 0)
                    {
                        // Example: the source loads but the destination file is missing, giving
                        // results {true, false}. The count of failures is 1, so the method reports
                        // no difference.
                        return false;
                    }
                }
                catch
                {
                    // どちらかでエラーが発生していた場合は差分無しとして戻る
                    return false;
                }
            }
            else
            {
                // Both calls run before the check, so the destination is loaded even when the
                // source already failed.
                var isSourcePopulated = this.PrepareToMatch(verifyInfo, (int)DiffSide.Source, true, out this.SrcProjectIf);
                var isDestinationPopulated = this.PrepareToMatch(verifyInfo, (int)DiffSide.Destination, true, out this.DstProjectIf);

                // どちらかの差分処理データ読み込みに失敗していた場合は差分無しとして戻る
                if (!isSourcePopulated || !isDestinationPopulated)
                {
                    return false;
                }
            }

            try
            {
                // Any exception from the subclass comparison is turned into false. Callers can
                // tell an error from a real "no difference" only through ErrorFunction and
                // ErrorMsg.
                return this.DoSimpleDiff();
            }
            catch (System.Exception ex)
            {
                // エラーが発生した場合は差分無しとして終了
                this.ErrorFunction = MethodBase.GetCurrentMethod().Name;
                this.ErrorMsg = Resources.ErrorMessage_5;
                DebugLog.LogWrite(this.ErrorFunction);
                DebugLog.LogWrite(this.ErrorMsg);
                DebugLog.LogWrite(ex.StackTrace);
                DebugLog.LogWrite(ex.Message);

                return false;
            }
        }

        /// <summary>
        /// 対象ファイルの拡張子を取得します。
        /// </summary>
        public override string Extension
        {
            get
            {
                // The extension is returned in upper case with the leading dot.
                return ".XML";
            }
        }

        /// <summary>
        /// マネージ以外のリソースの解放、またはリセットに関連付けられているアプリケーション定義のタスクを実行します。
        /// </summary>
        public override void Dispose()
        {
        }

        /// <summary>
        /// 差分処理の開始処理
        /// </summary>
        /// <returns></returns>
        public override bool StartProc()
        {
            // Nothing needs to start for XML comparison, so this hook only reports success.
            return true;
        }

        /// <summary>
        /// 差分処理の終了処理
        /// </summary>
        /// <returns></returns>
        public override bool EndProc()
        {
            // As with StartProc, there is nothing to finish, so this hook reports success.
            return true;
        }

        /// <summary>
        /// ドローイング領域の表示サイズ定義変更処理(10%刻みで定義)
        /// </summary>
        /// <param name="drawing">ドローイング（照合先、照合元）</param>
        /// <returns>処理結果</returns>
        public override ReturnCodes ZoomIn(DrawingBase drawing)
        {
            // 表示サイズ定義
            this.Scale = this.Scale + 10;

            // 10の桁へ丸める
            this.Scale = (int)Math.Floor(this.Scale / 10.0) * 10;

            // 最大サイズへ丸める
            if (this.Scale > 200)
            {
                // Example: Scale 195 becomes 205, is floored to 200 and stays within the cap.
                // Scale 187 becomes 197 and floors to 190, so a value off the 10 step snaps to the
                // next multiple of ten.
                this.Scale = 200;
            }

            return ReturnCodes.Success;
        }

        /// <summary>
        /// ドローイング領域の表示サイズ定義変更処理(10%刻みで定義)
        /// </summary>
        /// <param name="drawing">ドローイング（照合先、照合元）</param>
        /// <returns>処理結果</returns>
        public override ReturnCodes ZoomOut(DrawingBase drawing)
        {
            // 表示サイズ定義
            this.Scale = this.Scale - 10;

            // 10の桁へ丸める
            this.Scale = (int)Math.Ceiling(this.Scale / 10.0) * 10;

            // 最小サイズへ丸める
            if (this.Scale < 10)
            {
                // Example: Scale 23 becomes 13 and rounds up to 20. Scale 10 becomes 0, stays 0
                // after rounding, and is raised back to the minimum of 10.
                this.Scale = 10;
            }

            return ReturnCodes.Success;
        }

        /// <summary>
        /// ドローイング領域の表示サイズのデフォルト処理
        /// </summary>
        /// <param name="drawing">ドローイング（照合先、照合元）</param>
        /// <returns>処理結果</returns>
        public override ReturnCodes ZoomDefault(DrawingBase drawing)
        {
            // The default zoom leaves Scale unchanged and only reports success.
            return ReturnCodes.Success;
        }

        /// <summary>
        /// 次項目へジャンプ可能かをチェックする処理
        /// </summary>
        /// <param name="selectedObject">選択中オブジェクト</param>
        /// <returns>次項目ジャンプ可否状態 true:可 false:否</returns>
        public override bool HasJumpNext(object selectedObject = null)
        {
            // 未対応
            return true;
        }

        /// <summary>
        /// 前項目へジャンプ可能かをチェックする処理
        /// </summary>
        /// <param name="selectedObject">選択中オブジェクト</param>
        /// <returns>前項目ジャンプ可否状態 true:可 false:否</returns>
        public override bool HasJumpPrevious(object selectedObject = null)
        {
            // 未対応
            return true;
        }

        /// <summary>
        /// 次項目へのジャンプ処理
        /// </summary>
        /// <param name="compSide">照合先・照合元種別</param>
        /// <param name="selectedObject">選択中オブジェクト</param>
        /// <returns>ジャンプ先情報オブジェクト</returns>
        public override object JumpNext(int compSide = 0, object selectedObject = null)
        {
            // 未対応
            return selectedObject;
        }

        /// <summary>
        /// 前項目へのジャンプ処理
        /// </summary>
        /// <param name="compSide">照合先・照合元種別</param>
        /// <param name="selectedObject">選択中オブジェクト</param>
        /// <returns>ジャンプ先情報オブジェクト</returns>
        public override object JumpPrevious(int compSide = 0, object selectedObject = null)
        {
            // 未対応
            return selectedObject;
        }

        /// <summary>
        /// ブロック一覧を設定する
        /// </summary>
        /// <param name="drawing">更新前のdrawing</param>
        /// <param name="filter">フィルタ</param>
        public override void UpdateDisplayList(DrawingBase drawing, DisplayFilterType filter)
        {
            // 未対応
        }

        /// <summary>
        /// ブロック一覧表示可否
        /// </summary>
        public override bool HasDisplayBlock
        {
            get
            {
                // The block list is always reported as available for this manager.
                return true;
            }
        }

        /// <summary>
        /// 表示倍率をセットする
        /// </summary>
        public override void Zoom(DrawingBase drawing, int scale)
        {
            // Zoom clamps to 10..200 but does not round to tens. For example, 155 stays 155, and a
            // later ZoomIn gives 165, which floors to 160.
            if (scale < 10)
                scale = 10;
            if (scale > 200)
                scale = 200;

            this.Scale = scale;
        }

        #region 個別処理(Private/Protected)
        /// <summary>
        /// XMLファイルに対しての比較用データ生成に向けた準備処理を行います。
        /// </summary>
        /// <param name="verifyInfo">照合画面情報</param>
        /// <param name="compSide">照合先・照合元種別</param>
        /// <param name="simpleMode">簡易差分有無</param>
        /// <param name="projectIf">比較対象データを格納した<see cref="ProjectIF"/>のインスタンス</param>
        /// <returns>処理結果</returns>
        protected bool PrepareToMatch(VerifyImageViewForm.VerifyInfo verifyInfo, int compSide, bool simpleMode, out ProjectIF projectIf)
        {
            // An out parameter must be assigned on every path, including the early returns. The
            // caller's field is therefore left null whenever loading fails.
            projectIf = null;
            string filePath = string.Empty;
            string dataName = string.Empty;

            // A compSide that is neither Source nor Destination leaves filePath and dataName
            // empty, and the file check below then runs on an empty path.
            if (compSide == (int)DiffSide.Source)
            {
                filePath = verifyInfo.SrcFilePath;  // 照合元ファイル名
                dataName = verifyInfo.SrcDataName;  // 照合元データ名称
            }
            else if ((int)DiffSide.Destination == compSide)
            {
                filePath = verifyInfo.DstFilePath;  // 照合先ファイル名
                dataName = verifyInfo.DstDataName;  // 照合先データ名称
            }

            // ファイル存在チェック
            if (!FileExists(filePath))
            {
                // The Error fields are shared by both sides. In parallel loading, whichever side
                // writes last determines what is kept.
                ErrorFunction = MethodBase.GetCurrentMethod().Name;
                ErrorMsg = Resources.ErrorMessage_1;
                DebugLog.LogWrite(this.ErrorFunction);
                DebugLog.LogWrite(this.ErrorMsg);

                // NOTE:ファイルが存在しません。（Exception：照合処理エンジンが定義する例外）
                if (!simpleMode)
                {
                    // Full mode stops with an exception that names the path. Simple mode below
                    // only signals failure through the return value.
                    throw new TalderoFileNotFoundException(filePath);
                }
                else
                {
                    return false;
                }
            }

            // 照合対象ファイル拡張子チェック
            if (!this.IsFileExtensionSupported(filePath))
            {
                // An unsupported extension is handled like a missing file: the error is recorded
                // and logged, then full mode throws and simple mode returns false.
                ErrorFunction = MethodBase.GetCurrentMethod().Name;
                ErrorMsg = Resources.ErrorMessage_3;
                DebugLog.LogWrite(this.ErrorFunction);
                DebugLog.LogWrite(this.ErrorMsg);

                // NOTE:ファイルの拡張子が対象外です。（Exception：照合処理エンジンが定義する例外）
                if (!simpleMode)
                {
                    throw new TalderoFileExtentionNotSupportedException(filePath);
                }
                else
                {
                    return false;
                }
            }

            // The size check's return value is not used here. The catch below expects an oversized
            // file to be reported as a TalderoOverFileSizeException.
            try
            {
                // XML読込み処理
                this.OverFileSizeCheckXML(verifyInfo.DataType, filePath, dataName);
                // DeleteInputFile is called after a successful load and again in the catch. The
                // input path is therefore handed to it whether or not loading succeeds.
                projectIf = this.LoadXML(verifyInfo.DataType, filePath, dataName);

                // ファイル読込み後は無条件で削除する
                DeleteInputFile(filePath);
            }
            catch (System.Exception ex)
            {
                // ファイル読込み後は無条件で削除する
                DeleteInputFile(filePath);

                // ErrorMsgDetail keeps the original exception text. In full mode this is the only
                // place that text survives outside the log, because a new exception is thrown
                // below.
                ErrorFunction = MethodBase.GetCurrentMethod().Name;
                ErrorMsg = Resources.ErrorMessage_2;
                ErrorMsgDetail = ex.Message;
                DebugLog.LogWrite(this.ErrorFunction);
                DebugLog.LogWrite(this.ErrorMsg);
                DebugLog.LogWrite(ex.Message);

                if (!simpleMode)
                {
                    // ファイルサイズチェック
                    if (ex is TalderoOverFileSizeException)
                    {
                        // A new exception is built from dataName rather than the path, so the size
                        // error names the data.
                        throw new TalderoOverFileSizeException(dataName);
                    }
                    else
                    {
                        // NOTE:ファイルの有効性が確認できません。（Exception：照合処理エンジンが定義する例外）
                        throw new TalderoFileInvalidException(ErrorCodes.VerifyFileInvalid);
                    }
                }
                else
                {
                    if (ex is TalderoOverFileSizeException)
                    {
                        DebugLog.LogWrite(ex.ToString());

                        // In simple mode an oversized file shows a message box from inside
                        // PrepareToMatch. When loading is parallel, this happens on a task's
                        // thread while the caller waits in WaitAll.
                        Win32Wrapper.ShowMessageBoxForeground(
                            string.Format(
                                Resources.ErrorMessageOverFileSize,
                                ErrorCodes.OverFileSize),
                            Resources.MessageTitleCommon,
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Asterisk,
                            System.Windows.Forms.MessageBoxDefaultButton.Button1,
                            System.Windows.Forms.DialogResult.OK);
                    }

                    // Every other load failure in simple mode is only logged, and the caller sees
                    // false.
                    return false;
                }
            }

            // True means the file passed the checks and LoadXML returned without throwing. The
            // loaded object is in projectIf.
            return true;
        }

        /// <summary>
        /// 参照文字列比較
        /// </summary>
        /// <param name="srcString">比較元参照</param>
        /// <param name="dstString">比較先参照</param>
        /// <param name="diffResult">差分判定結果</param>
        /// <param name="isSimpleDiff">簡易比較指定</param>
        protected bool DoDiffString(string srcString, string dstString, out DiffTypeKind diffResult, bool isSimpleDiff = false)
        {
            // The bool is true only on equality. In simple mode diffResult stays Match even on a
            // mismatch, so simple callers must rely on the return value.
            bool result = true;
            diffResult = DiffTypeKind.Match;

            // The comparison is culture-aware (InvariantCulture) and treats null and empty as
            // different. Example: src null, dst "" gives false with DestinationOnly; src "A", dst
            // "" gives SourceOnly; src "A", dst "B" gives UnMatch; null against null gives true
            // with Match.
            if (!string.Equals(srcString, dstString, StringComparison.InvariantCulture))
            {
                result = false;

                if (!isSimpleDiff)
                {
                    if (string.IsNullOrEmpty(srcString))
                    {
                        diffResult = DiffTypeKind.DestinationOnly;
                    }
                    else if (string.IsNullOrEmpty(dstString))
                    {
                        diffResult = DiffTypeKind.SourceOnly;
                    }
                    else
                    {
                        diffResult = DiffTypeKind.UnMatch;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 参照文字列比較（大文字／小文字を無視）
        /// </summary>
        /// <param name="srcString">比較元参照</param>
        /// <param name="dstString">比較先参照</param>
        /// <param name="diffResult">差分判定結果</param>
        /// <param name="isSimpleDiff">簡易比較指定</param>
        protected bool DoDiffStringIgnoreCase(string srcString, string dstString, out DiffTypeKind diffResult, bool isSimpleDiff = false)
        {
            // This overload behaves like DoDiffString except that both strings are lowered before
            // comparing. Both arguments must be non-null, because ToLower is called on each.
            bool result = true;
            diffResult = DiffTypeKind.Match;

            // Lowering uses the current culture of the GXW3CultureInfo wrapper, so "Abc" against
            // "aBC" matches. Example: "" against "x" gives false with DestinationOnly, and "x"
            // against "" gives SourceOnly.
            if (!srcString.ToLower(GXW3CultureInfo.CurrentCulture).Equals(dstString.ToLower(GXW3CultureInfo.CurrentCulture)))
            {
                result = false;

                if (!isSimpleDiff)
                {
                    if (string.IsNullOrEmpty(srcString))
                    {
                        diffResult = DiffTypeKind.DestinationOnly;
                    }
                    else if (string.IsNullOrEmpty(dstString))
                    {
                        diffResult = DiffTypeKind.SourceOnly;
                    }
                    else
                    {
                        diffResult = DiffTypeKind.UnMatch;
                    }
                }
            }

            // Returns true when the lowered strings are equal; diffResult carries the kind of
            // mismatch only in full mode.
            return result;
        }

        /// <summary>
        /// 拡張属性empty="1"となる空白行を、グリッド作成処理を自走させるための条件に従い
        /// 有効な行(Valid=1)にする。
        /// </summary>
        protected virtual void CollectBlankLine()
        {
        }
        #endregion
    }
}
