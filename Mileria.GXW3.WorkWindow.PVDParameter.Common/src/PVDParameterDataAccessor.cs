/*
 * Wraps an IPVDFramework instance behind methods that a parameter grid window calls to read and
 * edit parameter data. Each method turns its request into a CArguments bag plus a function ID, and
 * turns the framework's Result into a ReturnCode through _convertReturnCode. Initialize must run
 * first: it records the plugin name, calls CreatePVDFramework, checks the file version, registers
 * events and stores the editor DLL details that GetPartsEditorInfo returns later. Read methods
 * copy parallel lists out of the arguments into structures the caller supplies. Edit methods
 * attach, through _appendExternalData, the element IDs that callers placed in InstanceElementIDMap
 * for the columns they touch. Dispose terminates and releases the framework.
 */
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Controller.GridData.Managed.PVD;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Labels.Managed;
using static Mileria.GXW3.Labels.Managed.Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Controller.GridData.Managed.PVD.Framework;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// PVDパラメータのデータアクセスクラス
    /// </summary>
    public partial class PVDParameterDataAccessor : IDisposable
    {
        /// <summary>
        /// 通信パッケージクラス名
        /// </summary>
        protected string ParameterCommonClassName;

        /// <summary>
        /// 通信パッケージパス
        /// </summary>
        protected string ParameterCommonPathName;

        /// <summary>
        /// 通信パッケージDLL名
        /// </summary>
        protected string ParameterCommonDllName;

        /// <summary>
        /// PVDフレームワークインスタンス
        /// </summary>
        protected IPVDFramework m_PVDFramework = null;

        /// <summary>
        /// プラグイン名
        /// </summary>
        protected string m_szPluginName = null;

        /// <summary>
        /// 廃棄フラグ
        /// </summary>
        private bool m_bDisposed = false;
        
        /// <summary>
        /// データインスタンス整合性マップ
        /// Key:列番号
        /// Value:プロジェクト要素ID
        /// </summary>
        private Dictionary<int, ulong> m_InstanceElementIDMap = new Dictionary<int, ulong>();

        /// <summary>
        /// プロパティデータインスタンス整合性マップ接続
        /// </summary> 
        public Dictionary<int, ulong> InstanceElementIDMap
        {
            // Returns the live dictionary, not a copy, so entries a caller adds here are exactly
            // what _appendExternalData reads when it builds ExternalData for an edit.
            get
            {
                return m_InstanceElementIDMap;
            }
        }

        /// <summary>
        /// データインスタンス整合に情報が正常格納されているか問い合わせ
        /// </summary>
        public bool HasDataInstance
        {
            // True once at least one column-to-element entry exists. With an empty map, edit calls
            // send no ExternalData at all.
            get
            {
                return (m_InstanceElementIDMap.Count != 0) ? true : false;
            }
        }

        /// <summary>
        /// タイトル行ラベル名のプレフィックス(ラベル一覧で所属ファイルツリー以下に混入を防ぐ）
        /// </summary>
        public string LabelPrefix { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PVDParameterDataAccessor()
        {
            // m_PVDFramework is null here. Most methods dereference it without a check and so
            // depend on it being set before they run; only CanPaste and CanRestoreEditOperation
            // test it for null.
            m_PVDFramework = null;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~PVDParameterDataAccessor()
        {
            // Passes false, and Dispose(bool) acts only when its argument is true, so a finalizer
            // run neither terminates the framework nor marks the object disposed.
            Dispose(false);
        }

        /// <summary>
        /// 廃棄関数
        /// </summary>
        public virtual void Dispose()
        {
            // Runs the full disposing path, then tells the garbage collector that the finalizer
            // has nothing left to do for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 廃棄関数
        /// </summary>
        /// <param name="bDisposing">ObjectDisposedExceptionの発生要否フラグ</param>
        protected virtual void Dispose(bool bDisposing)
        {
            // m_bDisposed turns later Dispose calls into no-ops. The first call with true
            // terminates the framework and sets the flag, and every later call skips the whole
            // body.
            if (m_bDisposed == false)
            {
                if (bDisposing == true)
                {
                    if (m_PVDFramework != null)
                    {
                        // Terminate with TermClass is sent before the framework's own Dispose, so
                        // the framework gets its shutdown request while it is still alive. The
                        // empty argument bag carries no options.
                        Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments cArgs = new Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments();
                        m_PVDFramework.Terminate(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Terminate.TermClass, cArgs);
                        m_PVDFramework.Dispose();
                    }
                    // Cleared even when it was already null, so after disposal CanPaste and
                    // CanRestoreEditOperation return false instead of touching a released object.
                    m_PVDFramework = null;
                    m_bDisposed = true;
                }
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="llTopElementID">プロジェクト要素のTOPエレメントID</param>
        /// <param name="llSelectedTreeViewID">選択されたツリービュー要素ID</param>
        /// <param name="stSimpleParamData">シンプルパラメータのデータ格納構造体</param>
        /// <param name="ulPVDAutoSave">PVD自動保存設定</param>
        /// <returns>処理結果</returns>
       public virtual ReturnCode Initialize(ulong llTopElementID, ulong llSelectedTreeViewID, ST_SIMPLE_PARAM_DATA stSimpleParamData, ulong ulPVDAutoSave)
        {
            // The steps run in a fixed order, and each must succeed before the next one starts:
            // framework creation, version check, event registration, then validation of the
            // simple-parameter data. Any failure returns at once and leaves whatever already sits
            // in m_PVDFramework for Dispose to release.
            ReturnCode ret = ReturnCode.Succeed;

            using (EntityProvider ep = new EntityProvider())
            {
                // The plugin name is taken from the selected tree view element, found by ID among
                // the project entities. GetPluginName later returns this stored value unchanged.
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem element = ep.FindElement(llSelectedTreeViewID) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewItem;
                this.m_szPluginName = element.GetPluginName();

                // Only a Succeed from CreatePVDFramework enters the block below. Any other code is
                // returned as it is at the end, and the three simple-parameter fields stay unset.
                ret = CreatePVDFramework(llTopElementID, ulPVDAutoSave);

                if (ret == ReturnCode.Succeed)
                {
                    // VersionError is the only non-success result that lets setup go on. ret is
                    // then overwritten by RegisterEvent, so a successful Initialize returns
                    // Succeed even when the version check reported a difference. Per
                    // _convertReturnCode, VersionError covers the three InputErrorDataType
                    // results.
                    ret = CheckFileVersion();
                    if (ret != ReturnCode.Succeed && ret != ReturnCode.VersionError)
                    {
                        return ret;         //致命的な失敗はエラー戻り
                    }
                    // A failed event registration ends initialization with that code, skipping the
                    // simple-parameter checks and assignments below.
                    ret = RegisterEvent();
                    if (ret != ReturnCode.Succeed)
                    {
                        return ret;         //致命的な失敗はエラー戻り
                    }                        

                    //シンプルパラメータインスタンスか判定
                    if (stSimpleParamData.szClassName == string.Empty
                        || stSimpleParamData.szPathName == string.Empty
                        || stSimpleParamData.szDllName == string.Empty)//引数異常
                    {
                        // The class name, path and DLL name must all be non-empty. A single empty
                        // value makes Initialize return Fail after the framework has already been
                        // created and events registered.
                        ret = ReturnCode.Fail;
                        return ret;         //致命的な失敗はエラー戻り
                    }

                    // Stored only after the check above passes. GetPartsEditorInfo builds the
                    // editor DLL path and class name from these three values.
                    ParameterCommonClassName = stSimpleParamData.szClassName;
                    ParameterCommonPathName = stSimpleParamData.szPathName;
                    ParameterCommonDllName = stSimpleParamData.szDllName;
                }
            }
            return ret;
        }

        /// <summary>
        /// バージョンチェック 
        /// </summary>
        /// <returns>０：OK,//1:バージョンが高い（PVDは編集可）//２：バージョンが違う（PVDは編集不可）</returns>
        protected ReturnCode CheckFileVersion()
        {
            // VersionCheck needs no input. The whole outcome is carried in the Result, which
            // _convertReturnCode turns into Succeed, VersionError or another code for Initialize
            // to inspect.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result  Result = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            Result = m_PVDFramework.Check(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Check.VersionCheck, cArgs);

            return _convertReturnCode(Result);
        }

        /// <summary>
        /// PVD Eventパッケージ登録 
        /// </summary>
        /// <returns>処理結果</returns>       
        protected ReturnCode RegisterEvent()
        {
            // Like CheckFileVersion, this sends an empty argument bag. A Warning from the
            // framework maps to Succeed, so Initialize continues.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result Result = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            Result = m_PVDFramework.Register(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Register.RegisterEvent, cArgs);

            return _convertReturnCode(Result);
        }

        /// <summary>
        /// パラメーター情報取得(ROOT)
        /// </summary>
        /// <param name="stGroupList">グループ情報格納構造体</param>
        /// <returns>処理結果</returns>
        public ReturnCode CreateRootInfo(ref List<ST_PARAMETER_GROUP> stGroupList)
        {
            // Makes two framework calls in order: Create Root builds the root data, then Get
            // RootInfo reads it back through the same CArguments after Clear. Results are appended
            // to stGroupList without clearing it first, so entries already there are kept.
            ReturnCode ret = ReturnCode.Succeed;
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result Result = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            // Group IDs start at 1 and rise by one each time the declaration name changes from one
            // row to the next.
            ushort wGroupID = 1;

            try
            {
                CArguments cArgs = new CArguments();

                Result = m_PVDFramework.Create(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Create.Root, cArgs);
                if (Result != Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
                {
                    // A failed Create returns at once, before any row is read, so stGroupList is
                    // left as the caller passed it.
                    ret = _convertReturnCode(Result);
                    return ret;
                }

                // Clear removes the Create call's arguments, so the Get call's outputs are read
                // from a clean bag.
                cArgs.Clear();
                Result = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.RootInfo, cArgs);
                if (Result != Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
                {
                    ret = _convertReturnCode(Result);
                    return ret;
                }

                //行ジャンプ要素インデックス格納用リスト
                List<long> lstJumpRowNo = new List<long>();

                //ツリーインデックスリスト格納用リスト
                List<long> lstTreeIndex = new List<long>();

                //非表示フラグリスト格納用リスト
                List<long> lstHiddenFlag = new List<long>();

                //グループ定義名格納用リスト
                List<string> lstDeclName = new List<string>();

                //グループタイトル格納用リスト
                List<string> lstCategoryLabel = new List<string>();

                //アイコンパスリスト
                List<string> lstIconPath = new List<string>();

                // Six parallel lists are read. Entry i of each list describes the same group row,
                // and the row-number list drives the loop below.
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.RowNo, ref lstJumpRowNo);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.TreeIndex, ref lstTreeIndex);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.HiddenFlag, ref lstHiddenFlag);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.DeclarationName, ref lstDeclName);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.Title, ref lstCategoryLabel);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.IconPath, ref lstIconPath);

                //シンプルパラメータIDの再表示の為の追加処理
                string szLastDeclName = "";

                // iColNo counts rows within one declaration and resets to 0 at each new group. It
                // becomes the low 16 bits of dwCategoryID.
                int iColNo = 0;
                // Icon indexes below 3 are never handed out here. Rows with an icon take 3, 4, 5
                // and so on in row order, and rows without one get 0.
                int iImageIndex = 3;//配線定義の上にイメージを追加する事。
                // If any companion list is shorter than the row list, the loop stops at that row.
                // The rows already read are still returned, together with the framework's result.
                for (int i = 0; i < lstJumpRowNo.Count; ++i)
                {
                    //各リストの要素数が足りなければ無視
                    if (lstTreeIndex.Count <= i || lstHiddenFlag.Count <= i || lstDeclName.Count <= i || lstCategoryLabel.Count <= i || lstIconPath.Count <= i)
                    {
                        break;
                    }

                    //前回表示した定義名と今回処理する定義名が違ったら
                    if (szLastDeclName != lstDeclName[i] && szLastDeclName != "")
                    {
                        // Reached only from the second row on, because szLastDeclName is empty
                        // before the first row. Example: names A, A, B give group IDs 1, 1, 2 and
                        // iColNo 0, 1, 0.
                        iColNo = 0;
                        //定義が違う＝グループが違うので
                        //グループIDを１つ進める
                        ++wGroupID;
                    }

                    //パラメータグループ情報格納用構造体
                    ST_PARAMETER_GROUP stGroupData;

                    stGroupData = new ST_PARAMETER_GROUP();

                    //行ジャンプ要素インデックス格納
                    stGroupData.dwJumpRow = (uint)lstJumpRowNo[i];

                    //ツリーインデックス格納
                    stGroupData.iTreeIndex = (int)lstTreeIndex[i];

                    //非表示フラグ格納
                    stGroupData.iHiddenFlg = (int)lstHiddenFlag[i];

                    //グループIDを格納する            
                    stGroupData.wGroupID = wGroupID;

                    //グループ定義名
                    stGroupData.strDeclName = lstDeclName[i];

                    //グループタイトル
                    stGroupData.strCategoryLabel = lstCategoryLabel[i];

                    // Packs the group ID into the high 16 bits and the position within the group
                    // into the low 16 bits. Example: group 2 with iColNo 2 gives 0x00020002, which
                    // is 131074. CreateTreeInfo builds tree category IDs the same way, using its
                    // own counter.
                    stGroupData.dwCategoryID = ((uint)wGroupID << 16) | (uint)iColNo;

                    //画像ファイルパス
                    stGroupData.szIconPath = lstIconPath[i];

                    //ファイル名にパスがない場合
                    if (stGroupData.szIconPath.Length == 0)
                    {
                        // An empty icon path gets index 0 and does not use up an index from
                        // iImageIndex.
                        stGroupData.iIconImageIndex = 0;
                    }
                    else
                    {
                        // Post-increment: the first row with an icon gets 3, the next one 4,
                        // whatever group each row belongs to.
                        stGroupData.iIconImageIndex = iImageIndex++;
                    }

                    //配列に登録
                    stGroupList.Add(stGroupData);

                    //IDを表示した場合、２番目以降は非表示にするための変数をセットしておく
                    szLastDeclName = stGroupData.strDeclName;
                    ++iColNo;
                }
            }
            catch (System.Exception)
            {
                ret = ReturnCode.InternalError;
            }
            finally
            {
                // The returned code is computed here from Result, so it reflects the last
                // framework call. A loop that stopped early on short lists still reports Succeed.
                ret = _convertReturnCode(Result);
            }

            return ret;
        }

        /// <summary>
        /// パラメーター情報取得(グループ→ツリー)
        /// </summary>
        /// <param name="szDeclName">定義名</param>
        /// <param name="wGroupID">グループID</param>
        /// <param name="stTreeInfoList">ツリー情報格納リスト</param>
        /// <returns>処理結果</returns>
        public ReturnCode CreateTreeInfo(string szDeclName, ushort wGroupID, List<ST_PARAMINFO> stTreeInfoList, string szUserFolderName = "",bool bTranform = false, bool bOrderHistory = false)
        {
            // Sends the request flags, the declaration name and the folder name, calls Create
            // TreeInfo, then clears the bag and reads four parallel lists with Get TreeInfo. Each
            // row becomes an ST_PARAMINFO appended to stTreeInfoList, which is not cleared first.
            // wGroupID comes from the caller and fills the high half of each category ID.
            ReturnCode ret = ReturnCode.Succeed;
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result Result = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;

            try
            {
                CArguments cArgs = new CArguments();

                //変形はフラグを立てて   
                long lTransform = 0;
                if (bTranform)
                {
                    lTransform = 1;
                }
                // A transform request is sent as ClipboardType 1 and a plain request as 0. The
                // history-order flag below uses the same 1/0 encoding.
                cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ClipboardType, lTransform);
                
                long lOrderHistory = bOrderHistory ? 1 : 0;
                cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.HistoryOrderFlag, lOrderHistory);

                //定義名
                cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.DeclarationName, szDeclName);

                //ユーザーフォルダでの使用の時フォルダ名が入る
                cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.ParameterFolderName, szUserFolderName); 
                

                // The folder name is always sent; with the default argument it is an empty string.
                Result = m_PVDFramework.Create(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Create.TreeInfo, cArgs);
                if (Result != Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
                {
                    ret = _convertReturnCode(Result);
                    return ret;
                }

                // The bag is cleared between Create and Get, as in CreateRootInfo.
                cArgs.Clear();
                Result = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.TreeInfo, cArgs);
                if (Result != Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
                {
                    ret = _convertReturnCode(Result);
                    return ret;
                }

                //行番号リスト格納用リスト
                List<long> lstRowNo = new List<long>();

                //ツリーレベルリスト格納用リスト
                List<long> lstTreeLevel = new List<long>();

                //親フラグリスト格納用リスト
                List<long> lstParentFlag = new List<long>();

                //アイテム名格納用リスト
                List<string> lstItemName = new List<string>();


                // Tree level is read from the TreeIndex array and item names from Title, the same
                // argument IDs the root request uses for its tree index and titles.
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.RowNo, ref lstRowNo);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.TreeIndex, ref lstTreeLevel);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.ParentFlag, ref lstParentFlag);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.Title, ref lstItemName);

                //有効な階層ラベルまで＝＞ 名称以外は表示しないので、
                ushort wTreeNo = 0;
                // As in CreateRootInfo, a short companion list ends the loop without an error, and
                // the rows already added stay in the list.
                for (int i = 0; i < lstRowNo.Count; ++i)
                {
                    //各リストの要素数が足りなければ無視
                    if (lstParentFlag.Count <= i || lstTreeLevel.Count <= i || lstItemName.Count <= i)
                    {
                        break;
                    }

                    //パラメータツリー情報格納用構造体
                    ST_PARAMINFO stParamData;

                    stParamData = new ST_PARAMINFO();

                    //行番号格納
                    stParamData.iRowNo = (ushort)lstRowNo[i];

                    //ツリーレベル格納
                    stParamData.TreeLevel = (ushort)lstTreeLevel[i];

                    //アイテム名格納
                    stParamData.ItemName = lstItemName[i];

                    //親かどうか
                    if (lstParentFlag[i] != 0)
                    {
                        // Parent rows get ItemType 1 and bParent true. Other rows get ItemType 2
                        // and keep bParent at its default.
                        stParamData.bParent = true;
                        stParamData.ItemType = 1;
                    }
                    else
                    {
                        stParamData.ItemType = 2;
                    }

                    //カテゴリーIDの登録
                    if (CommonNumberDefine.ParameterTreeValidIndex >= stParamData.TreeLevel)
                    {
                        // wTreeNo advances only for rows whose level is at or below
                        // CommonNumberDefine.ParameterTreeValidIndex. Deeper rows reuse the
                        // current number and share the category ID of the last such row above
                        // them. If ParameterTreeValidIndex were 1, levels 0, 1, 2, 1 would get
                        // numbers 1, 2, 2, 3. Leading rows that are all deeper get 0.
                        ++wTreeNo;
                    }
                    // Group ID in the high 16 bits and tree number in the low 16 bits. Example:
                    // group 1 with wTreeNo 5 gives 0x00010005, which is 65541.
                    stParamData.dwCategoryID = (uint)(wTreeNo | ((uint)(wGroupID) << 16));

                    //配列に登録
                    stTreeInfoList.Add(stParamData);
                }
            }
            catch (System.Exception)
            {
                ret = ReturnCode.InternalError;
            }
            finally
            {
                // As in CreateRootInfo, the returned code follows the last framework Result.
                ret = _convertReturnCode(Result);
            }

            return ret;
        }

        /// <summary>
        /// パラメーター情報取得(表計算列情報)
        /// </summary>
        /// <param name="szColInfoList">列情報格納リスト</param>
        /// <returns>処理結果</returns>
        public ReturnCode GetColInfo(List<string> szColInfoList)
        {
            // Reads the column titles with a single Get ColInfo. The list is filled only when the
            // raw result is exactly Succeed, so a Warning returns Succeed with nothing read.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            ret = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.ColInfo, cArgs);
            if (ret == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
            {
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.ColumnTitle, ref szColInfoList);
            }

            return _convertReturnCode(ret);
        }

        /// <summary>
        /// セルフォーマット情報取得
        /// </summary>
        /// <param name="cCellFormat">セルフォーマット情報（行番号・列番号を指定）</param>
        /// <returns>処理結果</returns>
        public ReturnCode GetCellFormat(CELL_FORMAT cCellFormat)
        {
            // Every output slot is preset before Get CellFormat, integers to 0 and strings to
            // empty, and the same bag is then read back. Row and column select the cell, and the
            // answers are written into the fields of the cCellFormat passed in.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments Arg = new CArguments();

            Arg.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo, cCellFormat.iRowNo);
            Arg.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo, cCellFormat.iColNo);
            Arg.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.InputLength, 0);
            Arg.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.State_ManualFlag, 0);
            Arg.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.IPAddress_Type, 0);
            Arg.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.State_Label, 0);
            Arg.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.EnumValue, "");
            Arg.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.FunctionKey, "");
            Arg.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.Help, "");
            Arg.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.HelpKey, "");
            Arg.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.DetailKey, "");

            ret = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.CellFormat, Arg);

            if (ret == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
            {
                // lWork is reused for three flags. A nonzero value only ever turns a field on, so
                // a zero never clears a flag that cCellFormat already had set.
                long lWork = 0;
                Arg.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.InputLength, ref cCellFormat.lInputLength);
                Arg.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.State_ManualFlag, ref lWork);
                if (lWork != 0)
                {
                    cCellFormat.bStateManualFlag = true;
                }

                Arg.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.IPAddress_Type, ref lWork);
                if (lWork != 0)
                {
                    // Any nonzero IPAddress_Type is reduced to IPAddress.TypeNomal. No other IP
                    // type is chosen here.
                    cCellFormat.IPType = IPAddress.TypeNomal;
                }

                Arg.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.State_Label, ref lWork);
                if (lWork != 0)
                {
                    cCellFormat.bStateLabelFlag = true;
                }

                Arg.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.EnumValue, ref cCellFormat.szListValue);
                Arg.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.FunctionKey, ref cCellFormat.szFunctionKey);
                Arg.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.Help, ref cCellFormat.szHelp);
                Arg.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.HelpKey, ref cCellFormat.szHelpKey);
                Arg.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.DetailKey, ref cCellFormat.szDetailKey);

                // The button shows only when the cell has a function key. GetPluginInfo parses
                // that same key into a display name and a plugin name.
                cCellFormat.bHasButton = !string.IsNullOrEmpty(cCellFormat.szFunctionKey);

                // The first match in this order sets ItemType: list values 3, IP address 5, state
                // label 4, detail key 6. A cell with both list values and a state label therefore
                // gets 3. When nothing matches, ItemType keeps its incoming value.
                if ("" != cCellFormat.szListValue)
                    cCellFormat.ItemType = 3;
                else if (0 != cCellFormat.IPType)
                    cCellFormat.ItemType = 5;
                else if (cCellFormat.bStateLabelFlag)
                    cCellFormat.ItemType = 4;
                else if ("" != cCellFormat.szDetailKey)
                    cCellFormat.ItemType = 6;
            }

            return _convertReturnCode(ret);
        }

        /// <summary>
        /// 表示文字列情報取得
        /// </summary>
        /// <param name="iRowNoStart">範囲指定開始時の行番号</param>
        /// <param name="iColNoStart">範囲指定開始時の列番号</param>
        /// <param name="iRowNoEnd">範囲指定終了時の行番号</param>
        /// <param name="iColNoEnd">範囲指定終了時の列番号</param>
        /// <param name="stCellInfoList">セルインフォ情報</param>
        /// <returns>処理結果</returns>
        public ReturnCode GetCellInfoList(int iRowNoStart, int iColNoStart, int iRowNoEnd, int iColNoEnd, List<ST_CELL_INFO> stCellInfoList)
        {
            // Asks for display data over the rectangle from the start row and column to the end
            // row and column, then reads seven parallel lists indexed by cell. Entries are
            // appended to stCellInfoList, which is not cleared first.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo, iRowNoStart);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo, iColNoStart);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo_End, iRowNoEnd);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo_End, iColNoEnd);

            ret = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.CellInfoList, cArgs);
            if (ret == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
            {
                //行番号
                List<long> lstRowNo = new List<long>();

                //列番号
                List<long> lstColNo = new List<long>();

                //エラー有り無し
                List<long> lstErrflg = new List<long>();

                //編集可能かフラグ
                List<long> lstEditFlag = new List<long>();

                //メーカー初期値が入っているかどうか
                List<long> lstDefultFlag = new List<long>();

                //表示設定されている文字列
                List<string> lstDispValue = new List<string>();

                //ユニット名
                List<string> lstUnitName = new List<string>();

                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.RowNo, ref lstRowNo);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.ColNo, ref lstColNo);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.ErrorFlag, ref lstErrflg);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.EditFlag, ref lstEditFlag);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.DefualtFlag, ref lstDefultFlag);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.DispValue, ref lstDispValue);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.UnitName, ref lstUnitName);

                // Unlike the tree methods, a short companion list is reported here: the loop stops
                // and the call returns InternalError. Cells added before the stop remain in the
                // list.
                for (int i = 0; i < lstRowNo.Count; ++i)
                {
                    //行列もしくは、エラーフラグかエディットフラグかデフォルトフラグかディスプレイバリューか
                    //ユニットがなければ信用しない。
                    if (lstColNo.Count <= i ||
                         lstErrflg.Count <= i ||
                         lstEditFlag.Count <= i ||
                         lstDefultFlag.Count <= i ||
                         lstDispValue.Count <= i ||
                        lstUnitName.Count <= i
                      )
                    {
                        ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Failed_Internal;
                        break;
                    }

                    //パラメータ文字列情報格納用構造体
                    ST_CELL_INFO stInfo;

                    stInfo = new ST_CELL_INFO();

                    //行番号
                    stInfo.iRowNo = (int)lstRowNo[i];

                    //列番号
                    stInfo.iColNo = (int)lstColNo[i];

                    //表示値の設定
                    stInfo.szDispValue = lstDispValue[i];

                    //単位名設定
                    stInfo.szUnitName = lstUnitName[i];


                    //エラーフラグ
                    if (lstErrflg[i] != 0)
                    {
                        stInfo.bErrFlg = true;
                    }
                    else
                    {
                        stInfo.bErrFlg = false;
                    }

                    //入力可能かのフラグ
                    if (lstEditFlag[i] != 0)
                    {
                        stInfo.bEditable = true;
                    }
                    else
                    {
                        stInfo.bEditable = false;
                    }

                    //プロジェクトの値設定されているかどうか
                    if (lstDefultFlag[i] != 0)
                    {
                        stInfo.bDefaultFlg = true;
                    }
                    else
                    {
                        stInfo.bDefaultFlg = false;
                    }

                    // Each of the three flags maps nonzero to true and zero to false, so every
                    // field of the new entry is set explicitly.
                    stCellInfoList.Add(stInfo);
                }

            }

            return _convertReturnCode(ret);
        }


        /// <summary>
        /// セル値リスト取得
        /// </summary>
        /// <param name="iRowNoStart">範囲指定開始時の行番号</param>
        /// <param name="iColNoStart">範囲指定開始時の列番号</param>
        /// <param name="iRowNoEnd">範囲指定終了時の行番号</param>
        /// <param name="iColNoEnd">範囲指定終了時の列番号</param>
        /// <param name="stCellValueList">セル値格納リスト</param>
        /// <param name="iMode">取得モード</param>
        /// <returns>処理結果</returns>
        public ReturnCode GetCellValueList(int iRowNoStart, int iColNoStart, int iRowNoEnd, int iColNoEnd,List<ST_CELL_VALUE> stCellValueList, int iMode = 0)
        {
            // Sends the same rectangle request as GetCellInfoList, plus iMode as ExtMode. Only the
            // row, column and Value string arrays come back.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo, iRowNoStart);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo, iColNoStart);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo_End, iRowNoEnd);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo_End, iColNoEnd);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ExtMode, iMode);



            ret = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.CellValueList, cArgs);
            if (ret == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
            {
                //行番号
                List<long> lstRowNo = new List<long>();

                //列番号
                List<long> lstColNo = new List<long>();

                //表示値
                List<string> lstDispValue = new List<string>();

                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.RowNo, ref lstRowNo);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.ColNo, ref lstColNo);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.Value, ref lstDispValue);

                // A column or value list shorter than the row list ends the loop with
                // InternalError. Entries already added stay in stCellValueList.
                for (int i = 0; i < lstRowNo.Count; ++i)
                {
                    //ｒｃ,DispValue
                    if (lstColNo.Count <= i || lstDispValue.Count <= i)
                    {
                        ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Failed_Internal;
                        break;
                    }

                    //行、列番号、表示値を取得
                    ST_CELL_VALUE stCellValue;

                    stCellValue = new ST_CELL_VALUE();

                    stCellValue.iRowNo = (int)lstRowNo[i];

                    stCellValue.iColNo = (int)lstColNo[i];

                    stCellValue.szValue = lstDispValue[i];

                    stCellValueList.Add(stCellValue);
                }
            }

            return _convertReturnCode(ret);
        }


        /// <summary>
        /// 表示設定取得
        /// </summary>
        /// <param name="iRowNo">行番号</param>
        /// <param name="iColNo">列番号</param>
        /// <param name="stCellDisplay">表示設定格納構造体</param>
        /// <returns>処理結果</returns>
        public ReturnCode GetCellDisplay(int iRowNo, int iColNo, ref ST_CELL_DISPLAY stCellDisplay)
        {
            // The row and column stored in stCellDisplay are the ones the framework returns, not
            // the ones passed in. The combined change-value string becomes szDispValue.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();
            
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo, iRowNo);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo, iColNo);

            ret = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.CellDisplay, cArgs);
            if (ret == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
            {
                long lTmpRowNo = 0;
                long lTmpColNo = 0;
                long lEditFlag = 0;
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo, ref lTmpRowNo);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo, ref lTmpColNo);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.EditFlag, ref lEditFlag);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.ChangeValueCombinedString, ref stCellDisplay.szDispValue);
                stCellDisplay.iRowNo = (int)lTmpRowNo;
                stCellDisplay.iColNo = (int)lTmpColNo;
                // bEditable is only ever set to true. A zero edit flag leaves the incoming value
                // in place, so a reused struct keeps an earlier true.
                if (lEditFlag != 0)
                {
                    stCellDisplay.bEditable = true;
                }
            }

            return _convertReturnCode(ret);
        }



        /// <summary>
        /// プラグイン情報取得
        /// </summary>
        /// <param name="iRowNo">行番号</param>
        /// <param name="iColNo">列番号</param>
        /// <param name="szPluginName">プラグイン名</param>
        /// <param name="szDisPlayName">表示名</param>
        public ReturnCode GetPluginInfo(int iRowNo, int iColNo, ref string szPluginName, ref string szDisPlayName)
        {
            // Reuses the CellFormat request, but sends only row, column and an empty function key,
            // and reads back just the function key.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();
            string szFunctionKey = string.Empty;

            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo, iRowNo);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo, iColNo);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.FunctionKey, szFunctionKey);

            ret = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.CellFormat, cArgs);
            if (ret == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
            {
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.FunctionKey, ref szFunctionKey);

                // A cell with no function key yields InputErrorDataIsNone, which
                // _convertReturnCode sends through its default branch to Fail.
                if (string.IsNullOrEmpty(szFunctionKey))
                {
                    ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.InputErrorDataIsNone;
                }
                else
                {
                    // The key is split at its first slash: the text before it becomes the display
                    // name and the text after it the plugin name. Example: "Setup/PluginA" gives
                    // "Setup" and "PluginA", and "A/B/C" gives "A" and "B/C".
                    int pos = szFunctionKey.IndexOf("/");
                    szDisPlayName = szFunctionKey.Substring(0, pos);
                    szPluginName = szFunctionKey.Substring(pos + 1);
                }
            }

            return _convertReturnCode(ret);
        }

        /// <summary>
        /// ダイアログ情報取得
        /// </summary>
        /// <param name="iRowNo">行番号</param>
        /// <param name="iColNo">列番号</param>
        /// <param name="mapArgInfo">項目IDをキーに引数文字列をバリューにした辞書</param>
        public ReturnCode GetDialogInfo(int iRowNo, int iColNo, IDictionary<long, string> mapArgInfo)
        {
            
            // Reads the dialog's argument IDs and values as two parallel lists and adds them to
            // mapArgInfo, with key 0 reserved for the dialog option string. SetDialogInfo takes a
            // dictionary of the same shape and splits key 0 back out.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            List<long> lstArgID = new List<long>();

            List<string> lstArgValue = new List<string>();

            string szOption = "";

            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo, iRowNo);

            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo, iColNo);

            ret = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.Dialog, cArgs);
            if (ret == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
            {
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.Argument_ID, ref lstArgID);

                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.Value, ref lstArgValue);

                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.DialogOption, ref szOption);
                if (!string.IsNullOrEmpty(szOption))
                {
                    // The option is stored with the indexer, so it replaces any earlier key-0
                    // entry instead of throwing.
                    mapArgInfo[0] = szOption;
                }

                // Empty ID or value lists give InputErrorDataIsNone, which is returned as Fail
                // even when the option string was stored above.
                if (0 >= lstArgID.Count || 0 >= lstArgValue.Count)
                {
                    ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.InputErrorDataIsNone;
                }
                else
                {
                    for (int i = 0; i < lstArgID.Count; ++i)
                    {
                        if (lstArgValue.Count <= i)
                        {
                            break;
                        }

                        // For a Dictionary, Add throws ArgumentException when the key is already
                        // present, for example an ID the caller's map held before the call. IDs
                        // beyond the end of the value list are dropped by the break above.
                        mapArgInfo.Add(lstArgID[i], lstArgValue[i]);
                    }
                }
            }

            return _convertReturnCode(ret);
        }

        /// <summary>
        /// 非表示フラグリスト取得
        /// </summary>
        ///  <param name="lstHiddenFlag">非表示フラグリスト</param>
        public ReturnCode GetTreeHiddenList(List<long> lstHiddenFlag)
        {
            
            // Issues only Get TreeInfo, with no Create TreeInfo before it as in CreateTreeInfo,
            // and keeps only the HiddenFlag array. An empty array is reported as
            // InputErrorDataIsNone, which the caller receives as Fail.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            ret = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.TreeInfo, cArgs);
            
            if (ret == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
            {
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.HiddenFlag, ref lstHiddenFlag);
                if (0 >= lstHiddenFlag.Count)
                {
                    ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.InputErrorDataIsNone;
                }
            }

            return _convertReturnCode(ret);
        }

        /// <summary>
        /// 親フラグリスト取得
        /// </summary>
        ///  <param name="lstParentFlag">親フラグリスト</param>
        public ReturnCode GetTreeParentList(List<long> lstParentFlag)
        {
            
            // Same pattern as GetTreeHiddenList, but returns the ParentFlag array; an empty array
            // is again returned as Fail.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            ret = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.TreeInfo, cArgs);
            
            if (ret == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
            {
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.ParentFlag, ref lstParentFlag);
                if (0 >= lstParentFlag.Count)
                {
                    ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.InputErrorDataIsNone;
                }
            }

            return _convertReturnCode(ret);
        }

        /// <summary>
        /// ツリー無効化リスト取得
        /// </summary>
        ///  <param name="lstInvalidFlag">ツリー無効化フラグリスト</param>
        public ReturnCode GetTreeInvalidityList(List<long> lstInvalidFlag)
        {
            
            // Same pattern again for the InvalityFlag array. All three of these helpers treat an
            // empty array as an error.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            ret = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.TreeInfo, cArgs);
            
            if (ret == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
            {
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.InvalityFlag, ref lstInvalidFlag);
                if (0 >= lstInvalidFlag.Count)
                {
                    ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.InputErrorDataIsNone;
                }
            }

            return _convertReturnCode(ret);
        }

        /// <summary>
        /// 本セルの制御状態選択取得
        /// </summary>
        /// <param name="iRowNo">行番号</param>
        /// <param name="iColNo">列番号</param>
        /// <param name="szOption">制御状態のオプション名称</param>
        /// <param name="bState">制御状態選択(0:未選択 1:選択)</param>
        public ReturnCode GetStateOption(int iRowNo, int iColNo, string szOption, ref bool bState)
        {
            
            // Asks whether the named option is selected for one cell. bState is written only when
            // the raw result is Succeed, so on any failure or warning it keeps its incoming value.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo, iRowNo);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo, iColNo);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.OptionName, szOption);
            
            ret = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.StateOpt, cArgs);

            if (ret == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
            {
                long lTmp = 0;
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.SelectFlag, ref lTmp);

                if (lTmp != 0)
                {
                    bState = true;
                }
                else
                {
                    bState = false;
                }
            }
            
            return _convertReturnCode(ret);
        }

        /// <summary>
        /// 範囲移動時コールバック
        /// </summary>
        /// <param name="iMoveBeforeCol">移動元列</param>
        /// <param name="iMoveAfterCol">移動先列</param>
        /// <returns>処理結果</returns>
        public ReturnCode OrderMoveColData(int iMoveBeforeCol, int iMoveAfterCol)
        {
            
            // The source column is sent as ColNo and the destination as ColNo_End, reusing the
            // range slots. No row is sent.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo, iMoveBeforeCol);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo_End, iMoveAfterCol);
            
            // Sent through the Order function group, as SortColData is, rather than through Edit
            // or Update.
            ret = m_PVDFramework.Order(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Order.Move, cArgs);

            return _convertReturnCode(ret);
        }

        /// <summary>
        /// グリッドセルに任意のセル表示データを貼りつけコールバック
        /// </summary>
        /// <param name="iRowNo">行番号</param>
        /// <param name="iColNo">列番号</param>
        /// <param name="szEnumValue">値</param>
        /// <param name="szTag">プラグインタグ名</param>
        /// <param name="mapDataInfo">取得データ格納辞書</param>
        /// <returns>処理結果</returns>
        public ReturnCode GetCellData(int iRowNo, int iColNo, string szEnumValue, string szTag ,IDictionary<string, string> mapDataInfo)
        {
            
            // Sends the cell, the value and the plugin tag, then reads back CellData lines, each
            // holding a key and a value separated by a tab. The pairs are merged into mapDataInfo,
            // which is not cleared first.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();



            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo, iRowNo);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo, iColNo);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.Value, szEnumValue);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.PluginTagName, szTag);
            
            ret = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.GetCellData, cArgs);
            
            if (ret == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
            {
                List<string> lstCellData = new List<string>();
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.CellData, ref lstCellData);

                //ペースト文字列が来てたら
                if (0 < lstCellData.Count)
                {
                    foreach (var szItem in lstCellData)
                    {
                        // Example: "Name\tPump" stores mapDataInfo["Name"] = "Pump". A line
                        // without a tab is skipped, text after a second tab is ignored, and a
                        // repeated key keeps the last value.
                        string[] aryWork = szItem.Split('\t');

                        if (2 <= aryWork.Length)
                        {
                            mapDataInfo[aryWork[0]] = aryWork[1];
                        }
                    }
                }
            }

            return _convertReturnCode(ret);
        }


        /// <summary>
        /// 再表示クリア
        /// </summary>
        public ReturnCode ClearDisplay()
        {
            
            // A single Clear ClearDisplay call with an empty bag; the framework's result is mapped
            // in the usual way.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            ret = m_PVDFramework.Clear(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Clear.ClearDisplay, cArgs);

            return _convertReturnCode(ret);
        }


        /// <summary>
        /// 編集対象判定
        /// </summary>
        /// <param name="iRowNo">カレントセルの行番号</param>
        /// <param name="iColNo">カレントセルの列番号</param>
        /// <param name="bResult">編集対象判定結果</param>
        /// <returns>結果</returns>
        public ReturnCode GetStateEdit(int iRowNo, int iColNo, ref bool bResult)
        {
            
            // Same request and answer shape as GetStateOption, but without an option name and
            // using StateEdit. The answer is read from SelectFlag, and bResult is left untouched
            // on any result other than Succeed.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo, iRowNo);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo, iColNo);
            
            ret = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.StateEdit, cArgs);

            if (ret == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
            {
                long lTmp = 0;
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.SelectFlag, ref lTmp);

                if (lTmp != 0)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            
            return _convertReturnCode(ret);
        }


        /// <summary>
        /// ラベル情報取得
        /// </summary>
        /// <param name="iStartRowNo">開始行</param>
        /// <param name="iEndRowNo">終了行</param>
        /// <param name="ItemPathMap">行Index,ラベル情報</param>
        /// <param name="bVisibleOnly">表示されているものだけ</param>
        ///  <param name="bConvertPath">ラベル情報のローカル部分をシンプルパラメータの表記にコンバートする。</param>
        /// <param name="bGetDataType">データタイプも取得する</param>
        /// <returns>結果</returns>
        public ReturnCode GetLabelInfoList(int iStartRowNo, int iEndRowNo, ref Dictionary<int, LABEL_INFO> ItemPathMap, bool bVisibleOnly = true, bool bConvertPath = false, bool bGetDataType = false)
        {
   
            // Requests item paths for rows iStartRowNo through iEndRowNo and adds one LABEL_INFO
            // per returned row to ItemPathMap, keyed by row number. Add throws when a key already
            // exists, so the map must not already hold any of the returned rows.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo, iStartRowNo);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo_End, iEndRowNo);



            // ExtMode is a two-bit mask: add 2 when hidden rows are wanted too and 1 when paths
            // are to be converted. The defaults give 0, and bVisibleOnly false with bConvertPath
            // true gives 3.
            int vecoterFlg = 0;
            if (!bVisibleOnly)
            {
                vecoterFlg += 2;
            }

            if (bConvertPath)
            {
                vecoterFlg += 1;
            }

            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ExtMode, vecoterFlg);


            List<long> lstDataType = null;

            List<string> lstDataTypeName = null;

            // The data-type output lists are placed in the arguments only when they are requested,
            // and read back only in that case. Otherwise lstDataType stays null and is never
            // indexed.
            if (bGetDataType)
            {
                lstDataType = new List<long>();
                lstDataTypeName = new List<string>();
                cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.DataType, lstDataType);
                cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.DataTypeName, lstDataTypeName);
            }


            ret = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.ItemInfoList, cArgs);
            if (ret == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
            {
                List<long> llElementID = new List<long>();
                List<string> szPrjLabelPath = new List<string>(); 

                // The keys come from the RowNo array, even though the local is named for element
                // IDs.
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.RowNo, ref llElementID);
                //ラベルパス差取得するためにラベルの取得


                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.ItemPath, ref szPrjLabelPath);
                if (bGetDataType)
                {
                    cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.DataType, ref lstDataType);

                    cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.DataTypeName, ref lstDataTypeName);
                }

                for (int i = 0; i < llElementID.Count; ++i)
                {                    
                    LABEL_INFO label = new LABEL_INFO();

                    // Path i belongs to row i. LABEL_INFO parses the raw PVD string itself through
                    // SetRawStringFromPVD.
                    label.SetRawStringFromPVD(szPrjLabelPath[i]);

                    if (bGetDataType)
                    {
                        label.DataType = lstDataType[i];

                        label.DataTypeName = lstDataTypeName[i];
                    }

                    // The row number is narrowed from long to int to become the map key.
                    ItemPathMap.Add((int)llElementID[i], label);                    
                }
            }
            
            return _convertReturnCode(ret);
        }

        /// <summary>
        /// コメントの文字が正しいか判定
        /// </summary>
        /// <param name="iRowNo">カレントセルの行番号</param>
        /// <param name="iColNo">カレントセルの列番号</param>
        /// <param name="InputStr">入力文字列</param>
        /// <returns>結果</returns>
        public ReturnCode CheckInputStr(int iRowNo, int iColNo, string InputStr)
        {
            
            // Validates the text for one cell with Check String without storing it, and unlike
            // SetEditValue it sends no ExternalData. Range, character and length problems come
            // back as InputRangeError, InputCharError and InputCharLengthError.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo, iRowNo);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo, iColNo);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.InputValue, InputStr);

            ret = m_PVDFramework.Check(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Check.String, cArgs);

            return _convertReturnCode(ret);
        }


        /// <summary>
        /// その他定義（非定型、、）用編集実行関数
        /// </summary>
        /// <param name="iRowNo">カレントセルの行番号</param>
        /// <param name="iColNo">カレントセルの列番号</param>
        /// <param name="InputStr">入力文字列</param>
        /// <returns>結果</returns>
        public ReturnCode SetEditValue(int iRowNo, int iColNo, string InputStr)
        {
            
            // Writes one string to one cell with EditString. The single-column call to
            // _appendExternalData attaches that column's element ID, or nothing when the column
            // has no entry in InstanceElementIDMap.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo, iRowNo);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo, iColNo);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.Value, InputStr);

            
            _appendExternalData(iColNo, iColNo, cArgs);

            ret = m_PVDFramework.Edit(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit.EditString, cArgs);
            
            return _convertReturnCode(ret);
        }

        /// <summary>
        /// リスト情報書き込み
        /// </summary>
        /// <param name="iRowNoList">行番号リスト</param>
        /// <param name="iColNoList">列番号リスト</param>
        /// <param name="szValueList">値リスト</param>
        /// <param name="bRawData">生データとして設定する</param>
        /// <returns>処理結果</returns>
        public ReturnCode SetValueList(List<int> iRowNoList, List<int> iColNoList, List<string> szValueList, bool bRawData)
        {
            // Writes many cells in one SetPluginParameter edit. The three lists are parallel, so
            // iColNoList and szValueList need at least as many entries as iRowNoList. There is no
            // catch: an exception propagates to the caller once finally has run.
            ReturnCode ret = ReturnCode.Succeed;
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result Result = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            try
            {
                CArguments Args = new CArguments();

                List<long> IndexList = new List<long>();
                for (int i = 0; i < iRowNoList.Count; ++i)
                {
                    // Packs each cell into one 64-bit index, with the column in the high 32 bits
                    // and the row in the low 32 bits. Example: column 3, row 5 gives 3 ×
                    // 4294967296 + 5 = 12884901893.
                    long lTmp = ((long)iColNoList[i] << 32) + (long)iRowNoList[i];
                    IndexList.Add(lTmp);
                }

                Args.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.Argument_ID, IndexList);
                Args.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.Value, szValueList);

                // bRawData is sent as SetRawValueFlag 1 or 0.
                int RawDataModeFlag = bRawData ? 1 : 0;
                Args.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.SetRawValueFlag, RawDataModeFlag);

                // The column list has one entry per cell, so a column shared by several cells has
                // its element ID repeated in ExternalData. Any column missing from
                // InstanceElementIDMap drops ExternalData entirely.
                _appendExternalData(iColNoList, Args);

                Result = m_PVDFramework.Edit(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit.SetPluginParameter, Args);
            }
            finally
            {
                ret = _convertReturnCode(Result);
            }
            return ret;
        }

        /// <summary>
        /// Result型をReturnCode型に変換
        /// </summary>
        /// <param name="PVDResult">PVD結果型</param>
        /// <returns>変換結果</returns>
       protected  ReturnCode _convertReturnCode(Mileria.GXW3.Controller.GridData.Managed.PVD.Result PVDResult)
        {
            // Collapses the framework's Result values into the smaller ReturnCode set that callers
            // use. Related input errors share one code, warnings count as success, and every
            // Result not listed, such as InputErrorDataIsNone, becomes Fail.
            ReturnCode ret = ReturnCode.Succeed;

            switch (PVDResult)
            {
                case Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed:
                    ret = ReturnCode.Succeed;
                    break;

                case Mileria.GXW3.Controller.GridData.Managed.PVD.Result.InputErrorDataIsInvalidRange:
                case Mileria.GXW3.Controller.GridData.Managed.PVD.Result.InputErrorDataIsInvalidRange_BITSTRING:
                    ret = ReturnCode.InputRangeError;
                    break;

                case Mileria.GXW3.Controller.GridData.Managed.PVD.Result.InputErrorDataIsInvalidChar:
                case Mileria.GXW3.Controller.GridData.Managed.PVD.Result.InputErrorDataIsInvalidChar_Label:
                case Mileria.GXW3.Controller.GridData.Managed.PVD.Result.InputErrorDataIsInvalidChar_Device:
                    ret = ReturnCode.InputCharError;
                    break;

                case Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Failed_Internal:
                    ret = ReturnCode.InternalError;
                    break;

                case Mileria.GXW3.Controller.GridData.Managed.PVD.Result.InputErrorDataTypeIsDifferet:
                case Mileria.GXW3.Controller.GridData.Managed.PVD.Result.InputErrorDataTypeIsInvalid:
                case Mileria.GXW3.Controller.GridData.Managed.PVD.Result.InputErrorDataTypeIsInvalidVersion:
                    ret = ReturnCode.VersionError;
                    break;

                case Mileria.GXW3.Controller.GridData.Managed.PVD.Result.InputErrorDataIsInvalidLength:
                    ret = ReturnCode.InputCharLengthError;
                    break;

                // Warnings pass as Succeed. The methods that test the raw Result before reading
                // outputs skip reading on a warning, so they return Succeed with nothing filled
                // in.
                case Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Warning:
                case Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Warning_DataIsNone:
                    ret = ReturnCode.Succeed;
                    break;

                default:
                    ret = ReturnCode.Fail;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// ダイアログで予約トリガー追加リクエスト
        /// </summary>
        /// <param name="iRowNo">カレントセルの行番号</param>
        /// <param name="iColNo">カレントセルの列番号</param>
        /// <param name="mapArgInfo">項目IDをキーに引き渡したい文字列をバリューにした辞書</param>
        /// <returns>結果</returns>
        public ReturnCode SetDialogInfo(int iRowNo, int iColNo, IDictionary<long, string> mapArgInfo)
        {
            // Turns the dictionary back into the framework's layout. Key-0 entries go to
            // DialogOption_Value, and all other keys and values go to the parallel Argument_ID and
            // Value lists in the dictionary's enumeration order. The edit uses SetPluginParameter,
            // the same function as SetValueList, but sends no ExternalData.
            ReturnCode ret = ReturnCode.Succeed;
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result Result = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            try
            {
                CArguments Args = new CArguments();

                Args.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo, iRowNo);
                Args.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo, iColNo);

                //退避用リスト
                List<long> lstArgID = new List<long>();

                //退避用リスト
                List<string> lstArgValue = new List<string>();

                List<string> lstOptValue = new List<string>();


                //辞書をリストに割り当てる
                foreach (var arg in mapArgInfo)
                {
                    // Dictionary keys are unique, so DialogOption_Value receives at most one
                    // string.
                    if (0 == arg.Key)
                    {
                        lstOptValue.Add(arg.Value);
                    }
                    else
                    {
                        lstArgID.Add(arg.Key); lstArgValue.Add(arg.Value);
                    }
                }


                Args.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.Argument_ID, lstArgID);
                Args.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.Value, lstArgValue);
                Args.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.DialogOption_Value, lstOptValue);

                Result = m_PVDFramework.Edit(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit.SetPluginParameter, Args);
            }
            finally
            {
                ret = _convertReturnCode(Result);
            }
            return ret;
        }

        /// <summary>
        /// 確定処理
        /// </summary>
        /// <returns>結果</returns>
        public ReturnCode EditSave()
        {
            // Commits pending edits with EditSave and an empty bag. As in SetValueList, there is
            // no catch, so a framework exception propagates once finally has mapped the result.
            ReturnCode ret = ReturnCode.Succeed;
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result Result = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            try
            {
                CArguments Args = new CArguments();

                Result = m_PVDFramework.Edit(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit.EditSave, Args);
            }
            finally
            {
                ret = _convertReturnCode(Result);
            }
            return ret;
        }

        /// <summary>
        /// パラメーター検索文字列判定
        /// </summary>
        /// <param name="SearchText">検索文字列</param>
        /// <param name="stSearchResultList">検索結果格納構造体</param>
        /// <param name="ulMode">検索モード　現在0特殊文字変換なし　1ドット変換</param>
        /// <returns>処理結果</returns>
        public ReturnCode Search(string SearchText, ref List<ST_SEARCH_RESULT> stSearchResultList, ulong ulMode = 0)
        {
            // Sends the search text, with ulMode as ExtMode, then reads four parallel lists: row,
            // column, declaration name and a position string. Results are appended to
            // stSearchResultList, which is not cleared first.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.SearchString, SearchText);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ExtMode, ulMode);
            
            ret = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.SearchString, cArgs);
            if (ret == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
            {
                //行番号
                List<long> lstRowNo = new List<long>();

                //列番号
                List<long> lstColNo = new List<long>();

                //グループ定義名
                List<string> lstDecrName = new List<string>();

                //検索文字列ＩＮＤＥＸ情報（＠１１＠２１）
                List<string> lstSearchResult = new List<string>();

                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.RowNo, ref lstRowNo);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.ColNo, ref lstColNo);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.DeclarationName, ref lstDecrName);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.SearchResult, ref lstSearchResult);

                // Each hit becomes one ST_SEARCH_RESULT, appended in the order the framework
                // returned it.
                for (int i = 0; i < lstRowNo.Count; ++i)
                {
                    //検索文字列ＩＮＤＥＸ情報（＠１１＠２１）格納用構造体
                    ST_SEARCH_RESULT stResultData;

                    stResultData = new ST_SEARCH_RESULT();

                    stResultData.iRowNo = (int)lstRowNo[i];

                    //列番号
                    stResultData.iColNo = (int)lstColNo[i];

                    //グループ定義名
                    stResultData.szDeclName = lstDecrName[i];

                    //列位置情報（＠１１＠２１）
                    stResultData.szSearchResult = lstSearchResult[i];

                    //配列に登録
                    stSearchResultList.Add(stResultData);
                }
            }

            return _convertReturnCode(ret);
        }

       
        /// <summary>
        /// 編集操作リカバリー可能かを問い合わせ
        /// </summary>
        /// <param name="bIsUndo">Undo:true  Redo:false</param>
        /// <returns> true 可能 false 不可能</returns>
        public bool CanRestoreEditOperation(bool bIsUndo)
        {
            // Returns false when there is no framework, so it can be called before Initialize or
            // after Dispose. SelectFlag is preset to 0 and the Get result is not checked, so the
            // answer is true only when the framework wrote a nonzero flag.
            bool hResult = false;
            if (m_PVDFramework != null)
            {
                Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments cArgs = new Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments();

                Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get funcId = default(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get);

                if (bIsUndo)
                {
                    funcId = Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.CanUndoEditOperation;
                }
                else
                {
                    funcId = Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.CanRedoEditOperation;
                }

                cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.SelectFlag, 0);
                m_PVDFramework.Get(funcId, cArgs);

                long lTmp = 0;
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.SelectFlag, ref lTmp);

                if (lTmp != 0)
                {
                    hResult = true;
                }
            }
            return hResult;
        }


        /// <summary>
        /// 編集操作リカバリー実行
        /// </summary>
        /// <param name="bIsUndo">Undo:true  Redo:false</param>
        /// <returns>処理結果</returns>
        public ReturnCode RestoreEditOperation(bool bIsUndo)
        {
            // bIsUndo chooses undo or redo, and the request goes out with an empty bag. Unlike
            // CanRestoreEditOperation, there is no null check, so this needs a live framework.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result result = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments cArgs = new Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments();

            Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit funcId = default(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit);

            if (bIsUndo)
            {
                funcId = Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit.UndoEditOperation;
            }
            else
            {
                funcId = Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit.RedoEditOperation;
            }

            result = m_PVDFramework.Edit(funcId, cArgs);

            return _convertReturnCode(result);

        }

        /// <summary>
        /// 編集操作の記録の切替
        /// </summary>
        /// <param name="bHold">切替フラグ</param>
        /// <returns>処理結果</returns>
        public ReturnCode HoldHistory(bool bHold)
        {
            // bHold is sent as SelectFlag 1 or 0 to the History edit function, switching whether
            // edit operations are recorded.
            CArguments cArgs = new CArguments();
            
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result   Result = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;

            long lHold = (bHold == true) ? 1 : 0;

            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.SelectFlag, lHold);

            Result = m_PVDFramework.Edit(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit.History, cArgs);

            return _convertReturnCode(Result);        
        }

        /// <summary>
        /// 変更連番の取得
        /// </summary>
        /// <param name="lModifyNo">変更連番</param>
        /// <returns>処理結果</returns>
        public ReturnCode GetModifyNo(ref long lModifyNo)
        {
            // lModifyNo is updated only on a raw Succeed. On any other result it keeps the
            // caller's value.
            CArguments cArgs = new CArguments();
            
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result   Result = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;

            Result = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.ModifyNo, cArgs);

            if (Result == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
            {
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ModifyNo, ref lModifyNo);
            }

            return _convertReturnCode(Result);
        }

        /// <summary>
        /// 編集操作リカバリー対象のセル情報取得
        /// </summary>
        /// <param name="bIsUndo">Undo:true  Redo:false</param>
        /// <param name="stRestoreInfo">リカバリー対象セル情報</param>
        /// <returns>処理結果</returns>
        public ReturnCode GetRestoreCellInfo(bool bIsUndo, ref ST_RESTORE_INFO stRestoreInfo)
        {
            // After Get UndoCellInfo or RedoCellInfo, copies the affected rectangle and the
            // declaration name into stRestoreInfo, then collects the data-instance element IDs.
            // ElemIDList must already exist, because IDs are added to it rather than assigned.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result funcResult = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments cArgs = new Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments();

            Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get funcId = default(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get);

            if (bIsUndo)
            {
                funcId = Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.UndoCellInfo;
            }
            else
            {
                funcId = Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.RedoCellInfo;
            }

            funcResult = m_PVDFramework.Get(funcId, cArgs);
            if (funcResult == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
            {
                long lWork1 = 0;
                long lWork2 = 0;
                long lWork3 = 0;
                long lWork4 = 0;

                List<string> stDataIDList = new List<string>();

                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo, ref lWork1);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo, ref lWork2);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo_End, ref lWork3);
                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo_End, ref lWork4);

                // The four range values are narrowed from long to int as they are stored.
                stRestoreInfo.iStartRow = (int)lWork1;
                stRestoreInfo.iStartCol = (int)lWork2;
                stRestoreInfo.iEndRow = (int)lWork3;
                stRestoreInfo.iEndCol = (int)lWork4;

                cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.DeclarationName, ref stRestoreInfo.szDeclName);

                //データインスタンス情報が取得できた場合
                if (cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_StringArray.DataInstanceArray, ref stDataIDList))
                {
                    // Entered only when Get returns true. Each string holds element IDs joined by
                    // CommonStrDefine.SPLIT_CHAR, the same form _appendExternalData builds, and
                    // IDs are merged without duplicates. Example: strings holding 100 and 101,
                    // then 101 and 102, give 100, 101, 102.
                    bool bOK = true;
                    foreach (string szDataIDList in stDataIDList)
                    {
                        string[] szDataArray = szDataIDList.Split(CommonStrDefine.SPLIT_CHAR);

                        foreach (string szElementID in szDataArray)
                        {
                            ulong llWork = 0;
                            if (ulong.TryParse(szElementID, out llWork))
                            {
                                if (!stRestoreInfo.ElemIDList.Contains(llWork))
                                {
                                    stRestoreInfo.ElemIDList.Add(llWork);
                                }
                            }
                            else
                            {
                                // A single piece that is not an unsigned integer, including an
                                // empty piece from two adjacent separators, abandons the whole
                                // list.
                                bOK = false;
                                break;
                            }
                        }

                        if (!bOK)
                        {
                            break;
                        }
                    }

                    if (!bOK)
                    {
                        // Empties ElemIDList completely, including IDs it held before this call,
                        // so the caller receives either every ID or none.
                        stRestoreInfo.ElemIDList.Clear();
                    }
                }
            }

            return _convertReturnCode(funcResult);
        }

        /// <summary>
        /// 編集操作リカバリーの退避履歴クリア
        /// </summary>
        /// <returns>処理結果</returns>
        public ReturnCode ClearHistory()
        {
            // Discards the stored undo and redo history with Clear History and an empty bag.
            CArguments cArgs = new CArguments();

            Mileria.GXW3.Controller.GridData.Managed.PVD.Result   Result = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;

            Result = m_PVDFramework.Clear(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Clear.History, cArgs);

            return _convertReturnCode(Result);
        }

        /// <summary>
        /// 指定データインスタンスELEMENT_IDから、指定列存在整合チェック、及び変数文字格納構造生成
        /// </summary>
        /// <param name="iColNoStart">開始列</param>
        /// <param name="iColNoEnd">終了列</param>
        /// <param name="cArgs">
        /// 精合チェックで、データインスタンスELEMENT_IDがなければ、失敗
        /// あった場合、IDを半角カンマ区切り文字列
        /// </param>
        private void _appendExternalData(int iColNoStart, int iColNoEnd, Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments cArgs)
        {
            // Expands the inclusive column range into a list: 2 to 4 gives 2, 3, 4. A start
            // greater than the end gives an empty list, and then no ExternalData is set.
            List<int> iColNoList = new List<int>();
            for (int i = iColNoStart; i <= iColNoEnd; ++i)
            {
                iColNoList.Add(i);
            }
            _appendExternalData(iColNoList, cArgs);
       }

        /// <summary>
        /// 指定データインスタンスELEMENT_IDから、指定列存在整合チェック、及び変数文字格納構造生成
        /// </summary>
        /// <param name="iColNoList">列リスト</param>
        /// <param name="cArgs">
        /// 精合チェックで、データインスタンスELEMENT_IDがなければ、失敗
        /// あった場合、IDを半角カンマ区切り文字列
        /// </param>
        private void _appendExternalData(List<int> iColNoList, Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments cArgs)
        {
            // Builds the ExternalData string from InstanceElementIDMap: each column's element ID
            // in list order, separated by CommonStrDefine.SPLIT_CHAR. Example: columns 2 and 3
            // mapped to 100 and 101 give 100, the separator, then 101. If any column is missing
            // from the map, the builder is cleared and the loop ends, so a partly mapped range
            // sends nothing instead of a partial list.
            StringBuilder builer = new StringBuilder();

            foreach (var x in iColNoList.Select((Value, Index) => new { Value, Index }))
            {
                ulong ElementID;
                if (m_InstanceElementIDMap.TryGetValue(x.Value, out ElementID))
                {
                    string szEleID = ElementID.ToString();
                    builer.Append(szEleID);
                    // The separator follows every entry except the last, judged by the index from
                    // Select, so the string never ends with a separator.
                    if (x.Index < iColNoList.Count - 1)
                    {
                        builer.Append(CommonStrDefine.SPLIT_CHAR);
                    }
                }
                else
                {
                    builer.Clear();
                    break;
                }
            }

            string szAppendExData = builer.ToString();
            // An empty string, from an empty list or a missing column, leaves ExternalData unset
            // instead of sending an empty value.
            if (!string.IsNullOrEmpty(szAppendExData))
            {
                cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_String.ExternalData, szAppendExData);
            }
        }


        /// <summary>
        /// グループ更新（作成）
        /// </summary>
        /// <param name="llElementIDList">更新対象のプロジェクト要素ID</param>
        /// <returns>処理結果</returns>
        public ReturnCode UpdateCreateColData(List<long> llElementIDList)
        {
            // Sends the project element IDs as ElementItem to Update CreateColData. The following
            // group methods send the same argument to other functions.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;

            CArguments cArgs = new CArguments();

            //引数設定
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.ElementItem, llElementIDList);
            //Updateファンクション実行
            ret = m_PVDFramework.Update(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Update.CreateColData, cArgs);

            return _convertReturnCode(ret);
        }

        /// <summary>
        /// グループ更新（削除）
        /// </summary>
        /// <param name="llElementIDList">更新対象のプロジェクト要素ID</param>
        /// <returns>処理結果</returns>
        public ReturnCode UpdateDeleteColData(List<long> llElementIDList)
        {
            // Same request as UpdateCreateColData, but sent to DeleteColData.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;

            CArguments cArgs = new CArguments();

            //引数設定
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.ElementItem, llElementIDList);
            //Updateファンクション実行
            ret = m_PVDFramework.Update(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Update.DeleteColData, cArgs);

            return _convertReturnCode(ret);
        }
        /// <summary>
        /// グループ更新(並び替え,逆転)
        /// </summary>
        /// <param name="llElementIDList">更新対象のプロジェクト要素ID</param>
        /// <returns>処理結果</returns>
        public ReturnCode SortColData(List<long> llElementIDList)
        {
            // Goes through Order OrderCol instead of Update, with the element list again sent as
            // ElementItem.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;

            CArguments cArgs = new CArguments();

            //引数設定
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.ElementItem, llElementIDList);
            //Orderファンクション実行
            ret = m_PVDFramework.Order(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Order.OrderCol, cArgs);

            return _convertReturnCode(ret);
        }

        /// <summary>
        /// グループ更新(フォルダ変更)
        /// </summary>
        /// <param name="lPrjElementIDList">更新対象のプロジェクト要素ID</param>
        /// <param name="lFolderID">フォルダID</param>
        /// <returns>処理結果</returns>
        public ReturnCode ChangeColFolder(List<long> lPrjElementIDList, long lFolderID)
        {
            // Adds the target folder ID as FolderID next to the element list.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;

            CArguments cArgs = new CArguments();

            //引数設定
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.ElementItem, lPrjElementIDList);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.FolderID, lFolderID);

            //Updateファンクション実行
            ret = m_PVDFramework.Update(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Update.ChangeColFolder, cArgs);

            return _convertReturnCode(ret);
        }
        /// <summary>
        /// グループ情報データ更新(ユーザーフォルダから変更) 
        /// </summary>
        /// <param name="lPrjElementIDList">更新対象のプロジェクト要素ID</param>
        /// <returns>処理結果</returns>
        public ReturnCode ChangeColData(List<long> lPrjElementIDList)
        {
            // Same ElementItem request, sent to Update ChangeColData.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;

            CArguments cArgs = new CArguments();

            //引数設定
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_IntArray.ElementItem, lPrjElementIDList);

            //Updateファンクション実行
            ret = m_PVDFramework.Update(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Update.ChangeColData, cArgs);

            return _convertReturnCode(ret);
        }

        /// <summary>
        /// グループ情報更新(表示フォルダから変更)
        /// </summary>
        /// <param name="lPrjElementID">更新対象のプロジェクト要素ID</param>
        /// <returns>処理結果</returns>
        public ReturnCode UpdateChgViewFolder(long lPrjElementID)
        {
            // Takes a single element ID and sends it as ProjectID, not as the ElementItem list the
            // other group updates use.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result ret = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;

            CArguments cArgs = new CArguments();

            //引数設定
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ProjectID, lPrjElementID);

            //Updateファンクション実行
            ret = m_PVDFramework.Update(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Update.BaseFolder_Change, cArgs);

            return _convertReturnCode(ret);
        }
 

        /// <summary>
        /// 貼り付け可能かの判定
        /// </summary>
        /// <returns>true 貼り付け可能 false 不可能</returns>
        public bool CanPaste()
        {
            // False when there is no framework or the Get fails. Otherwise true only when the
            // returned SelectFlag is nonzero; the flag is preset to 0 before the call.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result result = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            bool bPasteable = false;
            if (m_PVDFramework != null)
            {
                Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments cArgs = new Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments();
                cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.SelectFlag, 0);

                result = m_PVDFramework.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Get.PasteableOrNot, cArgs);

                if (result == Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed)
                {
                    long _lFlg = 0;
                    cArgs.Get(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.SelectFlag, ref _lFlg);

                    if (_lFlg != 0)
                    {
                        bPasteable = true;
                    }
                }
            }

            return bPasteable;
        }

        /// <summary>
        /// 編集系処理
        /// </summary>
        /// <param name="OpeType">操作種別</param>
        /// <param name="iRowNoStart">範囲指定開始時の行番号</param>
        /// <param name="iColNoStart">範囲指定開始時の列番号</param>
        /// <param name="iRowNoEnd">範囲指定終了時の行番号</param>
        /// <param name="iColNoEnd">範囲指定終了時の列番号</param>
        /// <returns>処理結果</returns>
        public ReturnCode ClipBoardOperation(EditOperationType OpeType, int iRowNoStart, int iColNoStart, int iRowNoEnd, int iColNoEnd)
        {
            // Copy, Paste and Cut map to the matching Edit function over the given rectangle. Any
            // other EditOperationType returns InternalError without calling the framework,
            // although the arguments, including ExternalData for non-copy types, are built first.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result funcResult = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;
            CArguments cArgs = new CArguments();

            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo, iRowNoStart);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo, iColNoStart);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo_End, iRowNoEnd);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo_End, iColNoEnd);

            // Copy is sent without element IDs. Paste and Cut carry the IDs of every column from
            // iColNoStart to iColNoEnd, or none if any column in that range is unmapped.
            if(OpeType != EditOperationType.Copy)
            {
                _appendExternalData(iColNoStart,iColNoEnd,cArgs);
            }

            Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit ePVDNo = default(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit);

            if (OpeType == EditOperationType.Copy)
            {
                ePVDNo = Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit.Copy;
            }
            else if (EditOperationType.Paste == OpeType)
            {
                ePVDNo = Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit.Paste;
            }
            else if (EditOperationType.Cut == OpeType)
            {
                ePVDNo = Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit.Cut;
            }
            else
            {
                funcResult = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Failed_Internal;
                return _convertReturnCode(funcResult);
            }

            funcResult = m_PVDFramework.Edit(ePVDNo, cArgs);

            return _convertReturnCode(funcResult);
        }



        /// <summary>
        /// 編集系処理
        /// </summary>
        /// <param name="OpeType">操作種別</param>
        /// <param name="iRowNoStart">範囲指定開始時の行番号</param>
        /// <param name="iColNoStart">範囲指定開始時の列番号</param>
        /// <param name="iRowNoEnd">範囲指定終了時の行番号</param>
        /// <param name="iColNoEnd">範囲指定終了時の列番号</param>
        /// <param name="uiMode">動作モード</param>
        /// <returns>処理結果</returns>
        public ReturnCode DeleteValueOperation(EditOperationType OpeType, int iRowNoStart, int iColNoStart, int iRowNoEnd, int iColNoEnd, uint uiMode = 0)
        {
            // Unlike ClipBoardOperation, the operation type is checked before any argument is
            // built. Delete maps to Delete and SetDefault to InitialValueSet; any other type
            // returns InternalError.
            Mileria.GXW3.Controller.GridData.Managed.PVD.Result funcResult = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Succeed;

            CArguments cArgs = new CArguments();
            Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit ePVDNo = default(Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit);

            if (EditOperationType.Delete == OpeType)
            {
                ePVDNo = Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit.Delete;
            }
            else if (EditOperationType.SetDefault == OpeType)
            {
                ePVDNo = Mileria.GXW3.Controller.GridData.Managed.PVD.FunctionId_Edit.InitialValueSet;
            }
            else
            {
                funcResult = Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Failed_Internal;
                return _convertReturnCode(funcResult);
            }


            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo, iRowNoStart);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo, iColNoStart);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.RowNo_End, iRowNoEnd);
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ColNo_End, iColNoEnd);
            // uiMode is sent as ExtMode, with 0 as the default.
            cArgs.Set(Mileria.GXW3.Controller.GridData.Managed.PVD.CArguments.ArgumentId_Int.ExtMode, uiMode);

            // Both supported operations carry the element IDs of every column in the range.
            _appendExternalData(iColNoStart, iColNoEnd, cArgs);
            
            funcResult = m_PVDFramework.Edit(ePVDNo, cArgs);

            return _convertReturnCode(funcResult);
        }

        /// <summary>
        /// パーツエディタ情報取得処理
        /// </summary>
        /// <param name="stEditorInfo">エディタ情報格納構造体</param>
        /// <returns>処理結果</returns>
        public bool GetPartsEditorInfo(ref ST_PARTSEDITOR_INFO stEditorInfo)
        {
            // Fills the editor info from the values Initialize stored; it calls nothing and always
            // returns true. The DLL name is appended to the path with no separator inserted, so
            // "bin/" and "a.dll" give "bin/a.dll". Before Initialize stores them the fields are
            // null, and string concatenation treats null as empty.
            stEditorInfo.dwEditorType = 1;
            stEditorInfo.szDllName = ParameterCommonPathName + ParameterCommonDllName;
            stEditorInfo.szClassName = ParameterCommonClassName;

            return true;
        }

        /// <summary>
        /// シンプルパラメータのラベルリストを取得する
        /// </summary>
        /// <param name="szLabelList">ラベル名格納リスト</param>
        /// <returns>処理結果</returns>
        public ReturnCode GetLabelListName(ref List<string> szLabelList)
        {
            // Collects the names of project global labels that start with LabelPrefix and appends
            // them to szLabelList. Any exception is caught and returned as Fail, including
            // ArgumentNullException from StartsWith when LabelPrefix is null.
            ReturnCode ret = ReturnCode.Succeed;

            try
            {
                using (EntityProvider ep = new EntityProvider())
                {
                    foreach (IElement label in ep.FindRoot("Project").FindDescendants(Project.Types.GlobalLabel))
                    {
                        if (label.Name.StartsWith(LabelPrefix))
                            szLabelList.Add(label.Name);
                    }

                    //項目定義名も含めてあるとは思う。。が、、何らかの誤りで消失する可能性を考慮
                    if (szLabelList.Count == 0)
                    {
                        // The count includes entries the caller passed in. If the list is still
                        // empty, the prefix itself is added, so the list is never empty on
                        // success.
                        szLabelList.Add(LabelPrefix);
                    }
                }
            }
            catch
            {
                ret = ReturnCode.Fail;
            }

            return ret;
        }

        /// <summary>
        /// プラグイン名返却
        /// </summary>
        /// <returns>プラグイン名称</returns>
        public string GetPluginName()
        {
            // Returns the name Initialize read from the selected tree element, or null before
            // Initialize.
            return m_szPluginName;
        }

        /// <summary>
        /// 構造体定義のメンバのデータタイプを取得
        /// </summary>
        /// <param name="szDataTypeName">構造体定義エレメント名</param>
        /// <param name="szMember">メンバー名称</param>
        /// <param name="lDataType">データタイプ</param>
        /// <returns>処理結果</returns>
        public ReturnCode GetStructMemberDataType(string szDataTypeName, string szMember, ref long lDataType)
        {
            // Finds the structure definition named by the part of szDataTypeName before its first
            // slash, looks up szMember among that structure's local labels through
            // Repository.FindGraphRecord, and returns the record's type ID. Example: "Motor/x"
            // searches for a structure named "Motor".
            ReturnCode ret = ReturnCode.Succeed;
            string[] struct_type = szDataTypeName.Split('/');
            if (0 == struct_type.Length)
            {
                ret = ReturnCode.InternalError;
                return ret;
            }

            //テンプレート定義名称
            string syztArg3 = struct_type[0];
            bool findLabel = false;

            using (EntityProvider ep = new EntityProvider())
            {
                // Only the first structure with a matching name is examined. If its member lookup
                // returns null, the search stops there. That case and the case of no matching name
                // both return InternalError and leave lDataType unchanged.
                foreach (var tem in ep.FindElements(Project.Types.StructureData))
                {
                    //定義名比較
                    if (tem.Name == syztArg3)
                    {
                        IStructureData structureData = tem as IStructureData;
                        LabelTypeEnum LType = Mileria.GXW3.Labels.Managed.LabelTypeEnum.Unknown;
                        GraphRecord gr = Repository.FindGraphRecord(structureData.RootId, structureData.TraceabilityId, Mileria.GXW3.Labels.Managed.ScopeTypeEnum.Local, szMember, out LType);
                        if (null == gr)
                        {
                            break;
                        }

                        // TypeId is cast to int before being widened into the long output.
                        lDataType = (int)gr.TypeId;
                        findLabel = true;
                        break;
                    }
                }

                if (!findLabel)
                {
                    ret = ReturnCode.InternalError;
                }
            }

            return ret;
        }
    }
}
