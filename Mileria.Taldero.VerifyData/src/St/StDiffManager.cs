/*
 * Compares two ST programs stored as PLCopen XML files. DoDiff and DoSimpleDiff both use
 * ReadStProgram, which deserializes a file with the shared project serializer, picks a POU and
 * worksheet, and returns its ST text and modification date. DoDiff passes both texts to
 * CliAdapter.CompareDetail and counts the entries in ComparedList by code; DoSimpleDiff turns the
 * result of CliAdapter.CompareSimple into a bool. Both delete the input files in a finally block,
 * so each file pair is compared once. The zoom methods keep Scale between 10 and 200 in steps of
 * 10.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;

using Mileria.Taldero.Exception;
using Mileria.Taldero.Utility;
using Mileria.Taldero.VerifyData.Base.IF.Xml;
using Mileria.Taldero.VerifyData.St.DiffAlgorithm.IF.Xml;
using System.Text.RegularExpressions;
using System.Reflection;
using Mileria.Taldero.Properties;

namespace Mileria.Taldero.VerifyData.St
{
    /// <summary>
    /// ST更新差分管理
    /// </summary>
    public partial class StDiffManager : DiffManager
    {
        /// <summary> Xmlファイルシリアラザイザー </summary>
        protected static readonly XmlSerializer serializer = new XmlSerializer(typeof(project));
        
        #region プロパティ

        /// <summary> 拡張子 </summary>
        public override string Extension { get { return ".XML"; } }
        /// <summary> ソース比較ファイルのテキスト情報 </summary>
        internal string SrcText { get { return this.SourceText; } set { this.SourceText = value; } }
        /// <summary> 描画エンジンによる描画結果のテキスト情報 </summary>
        internal string DstText { get { return this.DestinationText; } set { this.DestinationText = value; } }
        /// <summary>表示フィルタ種別</summary>
        public DisplayFilterType DispFilterType;
        /// <summary>表示ブロック有無</summary>
        public override bool HasDisplayBlock { get { return (DisplayFilterType.UnMatch != this.DispFilterType) || (!string.IsNullOrEmpty(this.SrcText)) || (!string.IsNullOrEmpty(this.DstText)); } }

        #endregion プロパティ

        #region ユーザ変数
        /// <summary>
        /// ソース比較ファイルのテキスト情報
        /// </summary>
        private string SourceText = string.Empty;
        /// <summary>
        /// 描画エンジンによる描画結果のテキスト情報
        /// </summary>
        private string DestinationText = string.Empty;

        /// <summary>
        /// 描画行情報の一覧 key:DiffType 0:Match 1:UnMatch 2:OnlyDestination 3:OnlySource
        /// </summary>
        public Dictionary<int, List<int>> RowStatusList = new Dictionary<int, List<int>>();
        /// <summary>
        /// 行No.一覧 key:行番号
        /// </summary>
        public Dictionary<int, Tuple<string, string>> RowNoList = new Dictionary<int, Tuple<string, string>>();
        /// <summary>
        /// 差分比較結果一覧
        /// </summary>
        public List<Tuple<string, string, int>> ComparedList = new List<Tuple<string, string, int>>();
        #endregion ユーザ変数
        /// <summary>コンストラクタ</summary>
        public StDiffManager()
            : base()
        {
        }

        #region メソッド implementation of abstract class(抽象クラスの実装)

        /// <summary>
        /// リソース解放
        /// </summary>
        public override void Dispose()
        {
            //reserved
        }

        /// <summary>
        /// 開始処理
        /// </summary>
        /// <returns>true:Success</returns>
        public override bool StartProc()
        {
            // Nothing to prepare, so the start step always succeeds.
            return true;
        }

        /// <summary>
        /// 差分比較表示処理
        /// </summary>
        /// <param name="verifyInfo">検証対象ファイルの情報</param>
        /// <returns>比較結果コード</returns>
        public override ReturnCodes DoDiff(ref VerifyImageViewForm.VerifyInfo verifyInfo)
        {
            // Filled by ReadStProgram; they stay empty only if it throws, in which case the
            // comparison below is never reached.
            string srcTxtSourceString = string.Empty;
            string dstTxtSourceString = string.Empty;

            try
            {
                // With simpleMode false, any read failure throws instead of returning false, so
                // the return value is not checked. The out arguments write the base-class date
                // fields directly.
                this.ReadStProgram(verifyInfo.SrcFilePath, verifyInfo.SrcDataName, verifyInfo.SrcDataNameAddInfo, false, out srcTxtSourceString, out this.SrcModificationDate);
                this.ReadStProgram(verifyInfo.DstFilePath, verifyInfo.DstDataName, verifyInfo.DstDataNameAddInfo, false, out dstTxtSourceString, out this.DstModificationDate);

                // verifyInfo is passed by ref, so these dates reach the caller's variable.
                verifyInfo.SrcModificationDate = this.SrcModificationDate;
                verifyInfo.DstModificationDate = this.DstModificationDate;
            }
            catch (TalderoFileNotFoundException ex)
            {
                // A new exception carrying only the file path is thrown, so the caller sees the
                // same type and path.
                throw new TalderoFileNotFoundException(ex.FilePath);
            }
            catch (TalderoFileExtentionNotSupportedException ex)
            {
                throw new TalderoFileExtentionNotSupportedException(ex.FilePath);
            }

            //----------------------------
            // Compare Xml File
            //----------------------------
            try
            {
                // The return code is ignored; the counts below come only from the entries in
                // ComparedList.
                CliAdapter.CompareDetail(srcTxtSourceString, dstTxtSourceString, ref this.ComparedList);

                // Item3 codes 0, 1 and 2 go to the unmatch, only-destination and only-source
                // counters, and any other code goes to none of them. For example, codes 0, 0, 2
                // and 5 give 2, 0 and 1, for a total of 3.
                this.ResultUnmatchNum           = ComparedList.Count(x => x.Item3 == 0);    //アンマッチ数
                this.ResultOnlyDestinationNum   = ComparedList.Count(x => x.Item3 == 1);    //ソースなし
                this.ResultOnlySourceNum        = ComparedList.Count(x => x.Item3 == 2);    //ファイル①なし
                this.ResultTotalUnmatchNum      = ResultUnmatchNum + ResultOnlyDestinationNum + ResultOnlySourceNum;//合計件数
            }
            catch (System.Exception)
            {
                // Any failure in the comparison or the counting is reported as an internal engine
                // error; the finally block runs before it leaves.
                throw new TalderoVeirfyEngineInternalException();
            }
            finally
            {
                // Runs on success and on failure of the comparison; if a read above threw, this
                // block is never entered, and only ReadStProgram's own catch blocks may have
                // deleted a file.
                this.DeleteInputFile(verifyInfo.SrcFilePath);
                this.DeleteInputFile(verifyInfo.DstFilePath);
            }

            // Success is the only return value; every failure leaves by an exception.
            return ReturnCodes.Success;
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <returns></returns>
        public override bool EndProc()
        {
            return true;
        }

        /// <summary>
        /// 表示位置更新
        /// </summary>
        /// <param name="drawing">ドローイング</param>
        /// <param name="filter">ビューボタンフィルター</param>
        public override void UpdateDisplayList(DrawingBase drawing, DisplayFilterType filter)
        {
        }

        /// <summary>
        /// 表示サイズ：標準
        /// </summary>
        /// <param name="drawing">ドローイング</param>
        /// <returns>ReturnCode.Success</returns>
        public override ReturnCodes ZoomDefault(DrawingBase drawing)
        {
            // Resets Scale to 100, the point from which ZoomIn and ZoomOut step in tens.
            this.Scale = 100;
            return ReturnCodes.Success;
        }

        /// <summary>
        /// 表示サイズ：拡大
        /// </summary>
        /// <param name="drawing">ドローイング</param>
        /// <returns>ReturnCode.Success</returns>
        public override ReturnCodes ZoomIn(DrawingBase drawing)
        {
            // Grows by 10 and is capped at 200: 190 becomes 200, and 200 becomes 210, which is
            // clamped back to 200.
            this.Scale = this.Scale + 10;
            if (this.Scale > 200)
                this.Scale = 200;

            return ReturnCodes.Success;
        }

        /// <summary>
        /// 表示サイズ：縮小
        /// </summary>
        /// <param name="drawing">ドローイング</param>
        /// <returns>ReturnCode.Success</returns>
        public override ReturnCodes ZoomOut(DrawingBase drawing)
        {
            // Shrinks by 10 with a floor of 10: 15 becomes 5, which is clamped to 10.
            this.Scale = this.Scale - 10;
            if (this.Scale < 10)
                this.Scale = 10;

            return ReturnCodes.Success;
        }

        /// <summary>
        /// 差分「次へ」ボタン押下可否判定
        /// </summary>
        /// <param name="selectedObject">選択中の差分</param>
        /// <returns>基本：押下可</returns>
        public override bool HasJumpNext(object selectedObject = null)
        {
            //基本：押下可
            return true;
        }

        /// <summary>
        /// 差分「前へ」ボタン押下可否判定
        /// </summary>
        /// <param name="selectedObject">選択中の差分</param>
        /// <returns>基本：押下可</returns>
        public override bool HasJumpPrevious(object selectedObject = null)
        {
            //基本：押下可
            return true;
        }

        /// <summary>
        /// 「先へ」押下
        /// </summary>
        /// <param name="compSide">比較元ファイル区分</param>
        /// <param name="selectedObject">選択中の差分</param>
        /// <returns>基本：始点</returns>
        public override object JumpNext(int compSide = 0, object selectedObject = null)
        {
            // Returns a boxed true whatever compSide and selectedObject are.
            return true;
        }

        /// <summary>
        /// 「前へ」押下
        /// </summary>
        /// <param name="compSide">比較元ファイル区分</param>
        /// <param name="selectedObject">選択中の差分</param>
        /// <returns>基本：終点</returns>
        public override object JumpPrevious(int compSide = 0, object selectedObject = null)
        {
            // Returns a boxed true whatever compSide and selectedObject are.
            return true;
        }

        /// <summary>
        /// GXWの外部連携出力時 行挿入の有無チェックを行う
        /// </summary>
        /// <param name="verifyInfo">検証対象ファイルの情報</param>
        /// <returns>true ： 行挿入検知あり、false：行挿入検知なし</returns>
        public override bool DoSimpleDiff(VerifyImageViewForm.VerifyInfo verifyInfo)
        {
            // Stays false on every early return, since simple mode makes ReadStProgram return
            // false instead of throwing.
            bool result = false;
            // There is no catch block: an exception from CompareSimple reaches the caller after
            // the finally block has deleted both files.
            try
            {
                string srcTxtSourceString = string.Empty;
                string dstTxtSourceString = string.Empty;
                // With simpleMode true, a missing file, an unsupported extension or unreadable XML
                // returns false here, and both inputs are still deleted.
                if (!this.ReadStProgram(verifyInfo.SrcFilePath, verifyInfo.SrcDataName, verifyInfo.SrcDataNameAddInfo, true, out srcTxtSourceString, out this.SrcModificationDate))
                {
                    return result;
                }
                if (!this.ReadStProgram(verifyInfo.DstFilePath, verifyInfo.DstDataName, verifyInfo.DstDataNameAddInfo, true, out dstTxtSourceString, out this.DstModificationDate))
                {
                    return result;
                }
                // Only code 3 counts as a detected inserted line; every other code, including
                // CliAdapter's fallback of 4, gives false.
                int reCode = CliAdapter.CompareSimple(srcTxtSourceString, dstTxtSourceString);
                result = (3 == reCode) ? true : false;
            }
            finally
            {
                //ConvertGxwFileでDLLディレクトリに一時出力したファイルを削除する
                this.DeleteInputFile(verifyInfo.SrcFilePath);
                // Runs on every path, including the early returns above.
                this.DeleteInputFile(verifyInfo.DstFilePath);
            }

            return result;
        }
        #endregion メソッド


        #region Private method

        /// <summary>
        /// 指定XMLを読みだし、XMLテキストに変換
        /// </summary>
        /// <param name="xmlFilePath">XMLファイルのパス文字列</param>
        /// <param name="programName">POU名</param>
        /// <param name="worksheetName">ワークシート名</param>
        /// <param name="simpleMode">簡易比較モードの場合はtrue</param>
        private bool ReadStProgram(string xmlFilePath, string programName, string worksheetName, bool simpleMode,out string text, out string modifyDate)
        {
            // Set first, so every early return or throw leaves both outs empty rather than
            // unassigned.
            text = string.Empty;
            modifyDate = string.Empty;
            // Declared outside try, so finally can dispose it even if the StreamReader is never
            // created.
            FileStream fs = null;
            // A missing file records and logs the error function and message, and then either
            // returns false in simple mode or throws with the path. Unlike the parse failures
            // below, it does not delete the file.
            if (!this.FileExists(xmlFilePath))
            {
                this.ErrorFunction = MethodBase.GetCurrentMethod().Name;
                this.ErrorMsg = Resources.ErrorMessage_1;
                DebugLog.LogWrite(this.ErrorFunction);
                DebugLog.LogWrite(this.ErrorMsg);
                if (simpleMode) { return false; }
                throw new TalderoFileNotFoundException(xmlFilePath);
            }
            // An unsupported extension sets no error message before it fails.
            if (!this.IsFileExtensionSupported(xmlFilePath))
            {
                if (simpleMode) { return false; }
                throw new TalderoFileExtentionNotSupportedException(xmlFilePath);
            }

            try
            {
                // The file is opened read-only; the StreamReader below disposes it as well, and
                // the extra Dispose in finally has no further effect on a stream that is already
                // closed.
                fs = new System.IO.FileStream(xmlFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // Decoded as UTF-16 (Encoding.Unicode), though StreamReader still follows a
                // byte-order mark if the file starts with one.
                using (StreamReader sr = new StreamReader(fs, Encoding.Unicode))
                {
                    // XmlSerializer throws for malformed XML or a root that is not project in the
                    // PLCopen namespace; the general catch below turns that into
                    // TalderoFileInvalidException.
                    project resultXmlData = serializer.Deserialize(sr) as project;

                    //// 解析情報確認
                    if (resultXmlData.types == null)
                    {
                        // Each structural check throws a plain Exception with its own message,
                        // which the general catch reports as an invalid file.
                        throw new System.Exception(Resources.ErrorMessage_2_1);
                    }
                    if (resultXmlData.types.pous == null)
                    {
                        throw new System.Exception(Resources.ErrorMessage_2_2);
                    }
                    // A pous element with no pou children is rejected as well.
                    if (resultXmlData.types.pous.Count == 0)
                    {
                        throw new System.Exception(Resources.ErrorMessage_2_3);
                    }

                    // シートを選択
                    for (int i = resultXmlData.types.pous.Count - 1; i >= 0; i--)
                    {
                        // An empty programName adopts the name of the last POU: with POUs A and B
                        // and no name given, it becomes B. From then on, earlier POUs match only
                        // if they are also named B.
                        if (string.IsNullOrEmpty(programName)) { programName = resultXmlData.types.pous[i].name; }
                        if (resultXmlData.types.pous[i].name == programName)
                        {
                            // A matching POU without bodies aborts the read; it does not fall back
                            // to an earlier POU of the same name.
                            if (resultXmlData.types.pous[i].body == null || resultXmlData.types.pous[i].body.Count == 0)
                            {
                                throw new System.Exception(Resources.ErrorMessage_2_4);
                            }
                            // Bodies are also searched from the last one backwards.
                            for (int j = resultXmlData.types.pous[i].body.Count - 1; j >= 0; j--)
                            {
                                // An empty worksheetName adopts the last body's worksheet name,
                                // and that name then applies to every POU searched afterwards.
                                if (string.IsNullOrEmpty(worksheetName)) { worksheetName = resultXmlData.types.pous[i].body[j].WorksheetName; }
                                // Bodies of other worksheets are skipped; if none matches, the
                                // outer loop moves on to earlier POUs, and the internal-engine
                                // exception below is thrown if nothing is found.
                                if (resultXmlData.types.pous[i].body[j].WorksheetName != worksheetName)
                                {
                                    continue;
                                }
                                // The selected worksheet must contain ST; there is no fallback to
                                // another body.
                                if (resultXmlData.types.pous[i].body[j].ST == null)
                                {
                                    throw new System.Exception(Resources.ErrorMessage_2_5);
                                }
                                // The xhtml text content is the ST source that is compared.
                                text = resultXmlData.types.pous[i].body[j].ST.html.Value;

                                // 更新日時が存在すれば取得する
                                if (resultXmlData.types.pous[i].body[j].addData != null)
                                {
                                    // Searches in document order and takes the first data entry
                                    // whose name contains XmlBodyPropRoot.
                                    AddDataDataST xmlBodyProp = resultXmlData.types.pous[i].body[j].addData.FirstOrDefault(item => item.name.Contains(DiffManager.XmlBodyPropRoot));

                                    // The matching entry's XML has the PLCopen default-namespace
                                    // declaration removed by text replacement, and is then parsed
                                    // with DiffManager.bodyPropSerializer.
                                    if (xmlBodyProp != null)
                                    {
                                        // xmlns属性を削除
                                        using (StringReader sr2 = new StringReader(Regex.Replace(xmlBodyProp.Any.OuterXml, "xmlns=\"http://www.plcopen.org/xml/tc6_0201\"", "")))
                                        {
                                            Mileria.Taldero.VerifyData.Base.IF.Xml.bodyProperties bodyProp = DiffManager.bodyPropSerializer.Deserialize(sr2) as Mileria.Taldero.VerifyData.Base.IF.Xml.bodyProperties;

                                            // modifyDate is string.Empty here, never null, so the
                                            // date is always formatted with
                                            // DiffManager.XmlModificationDateFormat.
                                            modifyDate = modifyDate != null ? bodyProp.modificationDateTime.ToString(DiffManager.XmlModificationDateFormat) : modifyDate;
                                        }
                                    }
                                }

                                // Stops at the first matching worksheet; later bodies and POUs are
                                // not read.
                                return true;
                            }
                        }
                    }
                }

                //該当ST無しの場合例外
                throw new TalderoVeirfyEngineInternalException();

            }
            catch (TalderoVeirfyEngineInternalException ex)
            {
                // Handles the no-matching-ST case: the input file is deleted and the error details
                // are recorded before reporting.
                this.DeleteInputFile(xmlFilePath);

                this.ErrorFunction = MethodBase.GetCurrentMethod().Name;
                this.ErrorMsg = Resources.ErrorMessage_5;
                this.ErrorMsgDetail = ex.Message;
                // Simple mode returns false after the deletion, and the error fields stay set for
                // the caller.
                if (simpleMode) { return false; }
                throw new TalderoVeirfyEngineInternalException();
            }
            catch (System.Exception ex)
            {
                // Covers failed structural checks, deserialization errors and I/O errors; as
                // above, the file is deleted first.
                this.DeleteInputFile(xmlFilePath);
                this.ErrorFunction = MethodBase.GetCurrentMethod().Name;
                this.ErrorMsg = Resources.ErrorMessage_2;
                this.ErrorMsgDetail = ex.Message;
                if (simpleMode) { return false; }
                // Every such failure is reported under the single VerifyFileInvalid code, while
                // the specific message stays in ErrorMsgDetail.
                throw new TalderoFileInvalidException(Exception.ErrorCodes.VerifyFileInvalid);
            }
            finally
            {
                // fs stays null if opening the file threw.
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }


        #endregion Private method
    }
}
