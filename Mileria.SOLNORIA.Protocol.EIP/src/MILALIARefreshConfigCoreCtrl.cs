/*
 * A core controller that only collects I/O connection data for automatic refresh configuration and
 * writes it out as XML. Initialization builds the Gxw3 configuration from the temporary directory
 * given on the command line and deserializes the extended parameter data found there. It then
 * keeps the cO2TList and cT2OList connection lists, together with that directory, in two fields.
 * ExecuteNoneFormProcess later serializes those fields into that directory, so it depends on
 * initialization having succeeded first. The remaining overrides satisfy the base class and return
 * empty values, zero or NOT_IMPLEMENTED.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Mileria.SOLNORIA.Common;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// ・MILALIACoreCtrlの機能追加クラス
    /// ・自動リフレッシュ設定変更がサポートされている版数での処理
    /// </summary>
    public class MILALIARefreshConfigCoreCtrl : MILALIACoreCtrl
    {
        #region ===定数定義===
        /// <summary>
        /// ミューテックス名
        /// </summary>
        private static readonly String MUTEXNAME = "SOLNORIAForEIP_REFRESHCONFIG_OPERATION_MUTEX";
        /// <summary>
        /// MNCEIFが対応するコアリフレの版数
        /// </summary>
        private static readonly String SUPPORTED_GXW3_VERSION = "1.100E";
        /// <summary>
        /// 自動リフレッシュ設定変更機能用のXMLファイル名
        /// </summary>
        private static String AUTO_REFRESH_CONNECTION_DATA_FILENAME = "AutoRefreshConnectionData.xml";

        #endregion

        #region ===メンバー変数===
        /// <summary>
        /// ファイル出力用のデータクラス
        /// </summary>
        private MILALIAAutoRefreshConnectionDataList m_cAutoRefreshConnectionDataList;
        /// <summary>
        /// かんたんコンフ一時展開先
        /// </summary>
        private String m_strTemporaryDirectoryPath = String.Empty;
        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="cCommandLine">コマンドラインパラメータ</param>
        public MILALIARefreshConfigCoreCtrl(SOLNORIACommandLine cCommandLine)
            : base(cCommandLine)
        {
        }

        /// <summary>
        /// プロトコルコアコントローラが使用する資源を初期化します。 継承先のプロトコルコアコントローラで実装してください。
        /// </summary>
        /// <param name="cDialogOwner">ダイアログの親ウィンドウの管理クラス</param>
        /// <returns>SOLNORIAReturnCode</returns>
        protected override uint InitializeForProtocol(IWin32Window cDialogOwner)
        {
            // The dialog owner is not used; initialization consists only of reading the model from
            // the temporary directory.
            return InitializeModel();
        }

        /// <summary>
        /// モデル初期化
        /// </summary>
        /// <returns>成功：SOLNORIAReturnCode.SUCCESS, 失敗：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint InitializeModel()
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            // Any exception while reading the Gxw3 configuration or the extended parameter data is
            // caught below and reported only as SYSTEM_ERROR. The progress callback handed to the
            // configuration does nothing.
            try
            {
                // コンフィグ・プロファイル情報を読み出す
                // 進捗状況管理クラス
                SetProgressType ProgressBar = delegate(int iNumerator, int iDenominator) { };

                // GX-Works3側のコンフィグ情報を取得する
                MILALIAGxw3Configuration cGxw3Conf = new MILALIAGxw3Configuration(base.cCommandLine.strTemporaryDirectoryPath, ProgressBar);

                uiResult = this.Deserialize(base.cCommandLine.strTemporaryDirectoryPath, cGxw3Conf);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    // Deserialize turns every failure it detects into SYSTEM_ERROR, so that is the
                    // code passed on here.
                    return uiResult;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// プロトコルコアコントローラが使用した資源を解放します。 継承先のプロトコルコアコントローラで実装してください。
        /// </summary>
        protected override void TerminateForProtocol()
        {
            // TerminateModel does nothing, so termination leaves the collected connection lists
            // and the directory path in place.
            TerminateModel();
        }

        /// <summary>
        /// モデル終了
        /// </summary>
        private void TerminateModel()
        {
            // 処理なし
        }

        //以降、リフレッシュ設定変更機能では不要な処理だが、
        //TerminateForProtocol()前で処理が走るため純粋仮想を実装した
        #region EIP基本設定画面向けの処理
        /// <summary>
        /// 基本設定に現在使用しているアプリケーションの名前をファイル保持用として取得
        /// </summary>
        /// <returns>現在使用しているアプリケーション名</returns>
        public override string GetApplicationName()
        {
            // These overrides give callers an empty application name, an empty language and an
            // output limit of zero.
            return string.Empty;
        }

        /// <summary>
        /// 基本設定に現在設定しているGX Works3の言語を取得
        /// </summary>
        /// <returns>現在設定しているGX Works3の言語</returns>
        public override string GetLanguage()
        {
            return string.Empty;
        }

        /// <summary>
        /// 出力ウィンドウに表示できる結果の件数
        /// </summary>
        /// <returns>出力ウィンドウに表示できる結果の件数</returns>
        public override Int32 OutputShowLimitCount()
        {
            return 0;
        }
        #endregion

        #region かんたんコンフのチェック
        /// <summary>
        /// かんたんコンフィグレーションにより生成された各種情報をチェックする
        /// </summary>
        /// <param name="outputWindowDataList">出力ウィンドウの出力結果</param>
        /// <param name="cAdditionalInfo">EIPでの追加情報</param>
        /// <param name="iErrorCount">エラー件数</param>
        /// <param name="iWarningCount">警告件数</param>
        /// <param name="iInformationCount">情報件数</param>
        /// <returns>SOLNORIAReturnCode（成功：SUCCESS）</returns>
        public override uint CheckSystemConfigAdditionalInfo(ref List<SOLNORIAOutputWindowData> outputWindowDataList, out IMNCCheckSystemConfigAddtionalInfo cAdditionalInfo, out int iErrorCount, out int iWarningCount, out int iInformationCount)
        {
            // Out parameters must be assigned before any return, so they are cleared even though
            // the method only reports NOT_IMPLEMENTED.
            cAdditionalInfo = null;
            iErrorCount = 0;
            iWarningCount = 0;
            iInformationCount = 0;

            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }

        /// <summary>
        /// システム変更対応をした場合のチェック
        /// </summary>
        /// <param name="outputWindowDataList">出力ウィンドウの出力結果</param>
        /// <param name="iWarningCount">警告件数</param>
        /// <param name="iInformationCount">情報件数</param>
        /// <returns>SOLNORIAReturnCode（成功：SUCCESS）</returns>
        public override uint UnChangedCheckSystemConfig(ref List<SOLNORIAOutputWindowData> outputWindowDataList, out int iWarningCount, out int iInformationCount)
        {
            // As above, both counts are zeroed only so that the out parameters are assigned before
            // the NOT_IMPLEMENTED return.
            iWarningCount = 0;
            iInformationCount = 0;
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }
        #endregion

        #region 編集した情報を保存
        /// <summary>
        /// 編集した情報を保存
        /// </summary>
        /// <returns>SOLNORIAReturnCode（成功：SUCCESS）</returns>
        public override uint Save()
        {
            // Nothing is saved here. The output of this controller is the XML file that
            // ExecuteNoneFormProcess writes.
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }
        #endregion

        #region コアコントローラ情報取得
        /// <summary>
        /// MNCEIPコアコントローラがサポートするGXW3の版数を返す
        /// </summary>
        /// <returns>サポートGXW3版数</returns>
        public override String GetGXW3SupportVersion()
        {
            // The constant SUPPORTED_GXW3_VERSION is returned as it stands.
            return SUPPORTED_GXW3_VERSION;
        }
        #endregion

        #region 予約設定に設定した情報をファイルに保存
        /// <summary>
        /// 予約設定に設定した情報をファイルに保存
        /// </summary>
        /// <param name="cAdditionalInfo">EIPでの追加情報</param>
        /// <returns>SOLNORIAReturnCode（成功：SUCCESS）</returns>
        public override uint ExportNotifyFile(IMNCCheckSystemConfigAddtionalInfo cAdditionalInfo)
        {
            // No notify file is written here, and DeleteNotifyFile below likewise deletes nothing;
            // both report NOT_IMPLEMENTED.
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }
        #endregion

        #region プロファイル・ネットワークコンフィグ削除
        /// <summary>
        /// プロファイル・ネットワークコンフィグ削除
        /// </summary>
        /// <returns>SOLNORIAReturnCode（成功：SUCCESS）</returns>
        public override uint DeleteNotifyFile()
        {
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }
        #endregion

        #region 独自処理実行
        /// <summary>
        /// 独自処理の実行
        /// </summary>
        /// <returns>SOLNORIAReturnCode（成功：SUCCESS）</returns>
        public override uint ExecuteNoneFormProcess()
        {
            // Both fields used below are set only by a Deserialize call that succeeds during
            // initialization. Before that, the path is empty and the list is null.
            try
            {
                // 自動リフレッシュ設定変更機能用XML作成
                XmlSerializer cSerializer = new XmlSerializer(typeof(MILALIAAutoRefreshConnectionDataList));
                // Because append is false, an existing file of that name in the temporary
                // directory is overwritten rather than extended. The using block closes the stream
                // even if serialization throws.
                using (StreamWriter cSw = new StreamWriter(System.IO.Path.Combine(this.m_strTemporaryDirectoryPath, MILALIARefreshConfigCoreCtrl.AUTO_REFRESH_CONNECTION_DATA_FILENAME), false))
                {
                    cSerializer.Serialize(cSw, this.m_cAutoRefreshConnectionDataList);
                }
                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                // Any failure while creating the serializer, opening the file or writing it
                // becomes SYSTEM_ERROR, with no further detail.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }
        #endregion

        #region プロファイル管理で必要な処理
        /// <summary>
        /// ミューテックス名の取得
        /// </summary>
        /// <returns>ミューテックス名</returns>
        protected override String GetProfileOperationMutexName()
        {
            // The fixed MUTEXNAME constant is the name this controller supplies when the base
            // class asks for the profile operation mutex name.
            return MILALIARefreshConfigCoreCtrl.MUTEXNAME;
        }

        /// <summary>
        /// プロファイLの削除
        /// </summary>
        /// <param name="cSOLNORIAUnitCatalogData">EtherNet/IPユニットカタログデータ</param>
        /// <param name="cMessageResult">メッセージビューワー インタフェースクラス</param>
        /// <returns>実行結果</returns>
        protected override uint DeleteProfileForProtocol(SOLNORIAUnitCatalogData cSOLNORIAUnitCatalogData, IMNCMessageViewer cMessageResult)
        {
            // This controller neither deletes nor registers profiles; both operations report
            // NOT_IMPLEMENTED.
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }

        /// <summary>
        /// プロファイルの登録
        /// </summary>
        /// <param name="strSelectedFilePathList">登録対象ファイル一覧</param>
        /// <param name="cMessageResult">メッセージビューワー インタフェースクラス</param>
        /// <param name="cOutWndResultList">出力ウィンドウの出力結果</param>
        /// <param name="bUpdateUnitCatalog">ユニットカタログの更新があるかどうか</param>
        /// <returns>実行結果</returns>
        protected override uint RegisterProfileForProtocol(List<String> strSelectedFilePathList, IMNCMessageViewer cMessageResult, out List<SOLNORIAOutputWindowData> cOutWndResultList, out Boolean bUpdateUnitCatalog)
        {
            // 出力ウィンドウ表示（実機構成の情報）出力結果
            cOutWndResultList = null;
            // The out parameters are assigned only because C# requires it before returning
            // NOT_IMPLEMENTED.
            bUpdateUnitCatalog = false;
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }
        #endregion

        #region 入力ファイルをデシリアライズするメソッド
        /// <summary>
        /// 入力ファイルをデシリアライズする
        /// </summary>
        /// <param name="szDirectory">一時展開ディレクトリ</param>
        /// <param name="cGXW3Config">GX Works3側のコンフィグ情報</param>
        /// <returns>成功：SOLNORIAReturnCode.SUCCESS, 失敗：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint Deserialize(string szDirectory, MILALIAGxw3Configuration cGXW3Config)
        {
            uint uiReturnCode = SOLNORIAReturnCode.SUCCESS;

            try
            {
                //かんたんコンフExパラメータ情報ファイルの読み込み
                MILALIAUnitExParamData cEIPUnitExPamaData = new MILALIAUnitExParamData(this);
                // The directory, TopIO and IPAddr are set on the data object before Do is called.
                // Do receives the object by ref, so it may also replace it with another instance.
                MILALIAUnitExParamDeserializer cEIPUnitExParamDeserializer = new MILALIAUnitExParamDeserializer();
                cEIPUnitExPamaData.Directory = szDirectory;
                cEIPUnitExPamaData.TopIO = cGXW3Config.TopIO;
                cEIPUnitExPamaData.IPAddr = cGXW3Config.IPAddr;
                uiReturnCode = cEIPUnitExParamDeserializer.Do(ref cEIPUnitExPamaData);
                if (SOLNORIAReturnCode.SUCCESS != uiReturnCode)
                {
                    // The specific code returned by Do is discarded and replaced with
                    // SYSTEM_ERROR.
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // ExParamDataからI/Oコネクションの情報（T2O/O2T）を取得
                List<MILALIAAutoRefreshConnectionData> cO2TList = null;
                List<MILALIAAutoRefreshConnectionData> cT2OList = null;
                // Both lists are taken from the same deserialized data. They start as null and end
                // up as whatever GetRefreshConfigData hands back.
                uiReturnCode = cEIPUnitExParamDeserializer.GetRefreshConfigData(cEIPUnitExPamaData, out cO2TList, out cT2OList);
                if (SOLNORIAReturnCode.SUCCESS != uiReturnCode)
                {
                    // As with Do, any code other than SUCCESS is reported only as SYSTEM_ERROR.
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 自動リフレッシュ設定変更機能用XML作成
                this.m_cAutoRefreshConnectionDataList = new MILALIAAutoRefreshConnectionDataList();
                // The lists are stored exactly as returned. The directory is kept alongside them,
                // so ExecuteNoneFormProcess writes the XML into the same folder the input was read
                // from.
                m_cAutoRefreshConnectionDataList.cO2TList = cO2TList;
                m_cAutoRefreshConnectionDataList.cT2OList = cT2OList;
                this.m_strTemporaryDirectoryPath = szDirectory;
                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                // Exceptions from either deserializer step end here as SYSTEM_ERROR.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }
        #endregion
    }
}
