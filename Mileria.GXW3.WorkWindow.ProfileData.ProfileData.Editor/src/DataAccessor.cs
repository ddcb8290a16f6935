/*
 * Wraps a profile-data calculator proxy for one element so an editor window can read and change
 * cam and rotary-cutter profile data through plain .NET types. Initialize looks the element up
 * through a short-lived EntityProvider and records its parent ID and retain scope. It binds a cam
 * or rotary-cutter entity interface depending on the profile type, then creates and initializes
 * the proxy. Nearly every other method forwards to that proxy, packing a unit code and a
 * decimal-digit count into one 16-bit word on the way in and splitting it on the way out.
 * Initialize must succeed before those methods are used, and Dispose releases the proxy and the
 * retain scope.
 */
using System;
using System.Reflection;

using Mileria.GXW3.Controller.Managed.ProfileDataCalculator;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    public class DataAccessor
    {
        #region Member
        /// <summary>
        /// Output buffer passed by ref to the proxy in GetGraphData; Initialize replaces it with a
        /// new instance.
        /// </summary>
        public CamGraphData m_graphData;
        /// <summary>
        /// Output buffer for GetSampleGraphData, refilled for one row per call.
        /// </summary>
        public CamGraphData m_smapleGraphData;

        /// <summary>
        /// Every forwarding method dereferences this without a null check; it is null before
        /// Initialize reaches its creation and after Dispose, so calls in those states throw
        /// NullReferenceException.
        /// </summary>
        protected CProfileDataProxy m_ProfileData;
         
        public stDitigalCamSwitchElement m_GraphData;

        /// <summary>
        /// Set only when Initialize runs with profile type 99; the in/out and curve flag methods
        /// use it directly, so they need that profile type.
        /// </summary>
        private ICamData m_CamDataEntityIF = null;
        /// <summary>
        /// Set only when Initialize runs with profile type 123.
        /// </summary>
        private IRotaryCutter m_RotaryCutterEntityIF = null;

        /// <summary>
        /// Set at the start of Initialize; SetIsChanged and SuspendUnsavedStateFlag look this
        /// element up again on every call.
        /// </summary>
        protected ulong m_ullElementID;

        /// <summary>
        /// Stays 0 unless Initialize finds the element and reads its parent ID; GetParentElementId
        /// returns it and GetParentProjectElement looks it up.
        /// </summary>
        protected ulong m_ullParentElementID;

        /// <summary>
        /// Guards Dispose so the proxy and the retain scope are released once.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Taken from the element in Initialize; a null scope makes Initialize report failure even
        /// if the proxy initialized, and Dispose releases it.
        /// </summary>
        protected IRefCountObjectRetainScope m_refCountObjectRetainScope =null;

        #endregion

        #region IF
        public DataAccessor()
        {

        }

        /// <summary>
        /// Returns true only when the element exists, the proxy's Initialize returns
        /// Result_Error_Success and the element supplies a retain scope. Any exception, including
        /// an InvalidCastException from the interface casts when the element does not implement
        /// them, is swallowed and reported as false.
        /// </summary>
        public bool Initialize(
            ulong ullElementID,
            ulong ullTreeViewID,
            ulong ullSelectedTreeViewID,
            int iProfileType)
        {
            bool bRet = false;

            Result result = Result.Result_Error_Success;

            try
            {
                //==========================
                //変数を初期化
                //==========================
                m_ullElementID = ullElementID;

                // The buffers are replaced before the lookup, so even a failed Initialize discards
                // earlier graph data.
                m_smapleGraphData = new CamGraphData();
                m_graphData = new CamGraphData();

                //==========================
                //グラフデータを初期化
                //==========================
                using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    Mileria.GXW3.Entity.Managed.Framework.IElement ent = provider.FindElement(ullElementID);

                    if (ent == null)
                    {
                        // Returning here leaves m_ProfileData unset, so the forwarding methods
                        // cannot be used after this failure.
                        return bRet;
                    }

                    IOperateProfileData profileData = (IOperateProfileData)ent;

                    if (profileData != null)
                    {
                        m_ullParentElementID =
                            profileData.GetParenttElementID();
                    }

                    // Only 99 and 123 bind an extra interface; any other profile type skips both
                    // and still goes on to create the proxy.
                    if (99 == iProfileType)
                    {
                        m_CamDataEntityIF = (ICamData)ent;
                        if (m_CamDataEntityIF == null)
                        {
                            return bRet;
                        }
                    }
                    else if (123 == iProfileType)
                    {
                        m_RotaryCutterEntityIF = (IRotaryCutter)ent;
                        if (m_RotaryCutterEntityIF == null)
                        {
                            return bRet;
                        }
                    }

                    Mileria.GXW3.Entity.Managed.Framework.IElement entSelectedTree =
                        provider.FindElement(ullSelectedTreeViewID);

                    string szDBPath = "";

                    m_ProfileData = new CProfileDataProxy();
                    // The executing assembly's location is handed to the proxy together with the
                    // element ID and profile type.
                    String strAssemblyPath = Assembly.GetExecutingAssembly().Location;

                    result = m_ProfileData.Initialize(ullElementID, szDBPath, iProfileType, strAssemblyPath);

                    // Read after the proxy call, so a null scope still leaves the proxy created;
                    // Dispose releases it in that case.
                    m_refCountObjectRetainScope = profileData.GetRefCountObjectRetainScope();
                    if (m_refCountObjectRetainScope == null)
                    {
                        bRet = false;
                    }
                    else
                    { 
                        bRet = (result == Result.Result_Error_Success);
                    }
                }

            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        public UInt64 GetParentElementId()
        {
            return m_ullParentElementID;
        }

        /// <summary>
        /// プロジェクトの親オブジェクトを取得
        /// </summary>
        public Mileria.GXW3.Entity.Managed.Framework.IElement GetParentProjectElement()
        {
            // Opens a new provider on each call and returns whatever FindElement gives; if
            // Initialize never recorded a parent, the lookup is done for ID 0.
            Mileria.GXW3.Entity.Managed.Framework.IElement parentEntity = null;

            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                parentEntity = provider.FindElement(m_ullParentElementID);
            }

            return parentEntity;
        }

        /// <summary>
        /// 編集中フラグごHDに書き込む
        /// </summary>
        public void SetIsChanged(bool bIsChanged)
        {
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                // Casting a null lookup result gives null, so a missing element is skipped
                // silently; an element that does not implement IOperateProfileData throws
                // InvalidCastException instead.
                IOperateProfileData opData = (IOperateProfileData)provider.FindElement(m_ullElementID);
                if (opData != null)
                {
                    opData.SetIsChanged(bIsChanged);
                }
            }
        }

        /// <summary>
        /// 未保存フラグを変更する。
        /// </summary>
        /// <param name="bSuspend">
        /// true : 未保存フラグを抑制する
        /// false : 未保存フラグを有効にする
        /// </param>
        public void SuspendUnsavedStateFlag(System.Boolean bSuspend)
        {
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                // Same lookup and null rule as SetIsChanged, repeated on every call rather than
                // cached.
                IOperateProfileData opData = (IOperateProfileData)provider.FindElement(m_ullElementID);
                if (opData != null)
                {
                    opData.SuspendUnsavedStateFlag(bSuspend);
                }
            }
        }

        public void CreateNewCamData(UInt16 wMethod)
        {
           m_ProfileData.CreateNewCamData(wMethod);
        }

        public void InsertPoint(System.Drawing.Rectangle rect, System.Drawing.Point p)
        {
            // The rectangle goes to the proxy before the point, so the proxy has the current graph
            // area when it handles the position; edges are passed as top, left, bottom, right,
            // where Bottom is Y+Height and Right is X+Width.
            m_ProfileData.SetGraphSize(rect.Top, rect.Left, rect.Bottom, rect.Right);
            m_ProfileData.InsertPoint(p);
        }

        public void MovePoint(System.Drawing.Point p, Int32 index)
        {
            //始点グリッドの入力値が計算値（カム＋位置補正）の場合はカム形状エリアは端を移動できない
            short iInputType = m_ProfileData.GetInputType();
            // && binds tighter than ||, so the test is (index 0 and input type 0) or index above
            // 0. Example: index 0 with input type 1 is ignored, index 3 moves whatever the type,
            // and a negative index never moves.
            if (0 == index && 0 == iInputType || 0 < index)
            {
                m_ProfileData.MovePoint(p, index);
            }
        }
        public void DeletePoint(System.Drawing.Point p)
        {
            m_ProfileData.DeletePoint(p);
        }
        #endregion

        #region Dispose
        public virtual void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release and the m_bDisposed flag both happen only when bDisposing is true, so a second
        /// Dispose() does nothing. Both fields are nulled, so later forwarding calls fail with
        /// NullReferenceException rather than reaching a disposed proxy.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    if (m_ProfileData != null)
                    {
                        m_ProfileData.Dispose();
                    }
                    m_ProfileData = null;

                    if (m_refCountObjectRetainScope != null)
                    {
                        m_refCountObjectRetainScope.Dispose();
                    }
                    m_refCountObjectRetainScope = null;

                    m_bDisposed = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// グラフ領域のサイズを設定します。
        /// </summary>
        /// <param name="rect">
        /// 上下左右の値
        /// </param>
        public void SetGraphSize(System.Drawing.Rectangle rect)
        {
            int top = rect.Top;
            int Left = rect.Left;
            int Bottom = rect.Bottom;
            int right = rect.Right;

            // Same edge order as InsertPoint uses.
            m_ProfileData.SetGraphSize(top, Left, Bottom, right);
        }

        public bool GetGraphData(int iFreeSplineMode, bool isOffset = true)
        {
            // The curve lands in m_graphData through ref, so callers read that field after a true
            // return; isOffset defaults to true.
            return m_ProfileData.GetGraphData(ref m_graphData, iFreeSplineMode, isOffset);
        }

        public void GetSampleGraphData(int iRow)
        {
            // Nothing is returned; the row's sample curve replaces m_smapleGraphData.
            m_ProfileData.GetSampleGraphData(iRow, ref m_smapleGraphData);
        }

        public int GetGridData(ref CamStroke[] data)
        {
            // data is passed by ref so the proxy can replace the array; the int comes straight
            // from the proxy.
            return m_ProfileData.GetGridData(ref data);
        }

        public bool SetFuncNo(int iRow, UInt16 wFuncNo)
        {
            return m_ProfileData.SetFuncNo(iRow, wFuncNo);
        }

        /// <summary>
        /// グリッドの行を削除
        /// </summary>
        public int DeleteGridRows(Int32 iStartRow, Int32 iEndRow)
        {
            return m_ProfileData.DeleteGridRows(iStartRow, iEndRow);
        }

        public int AddGridRows(Int32 iStartRow, Int32 iEndRow)
        {
            return m_ProfileData.AddGridRows(iStartRow, iEndRow);
        }

        public int AddGridFinalRows(Int32 iRow)
        {
            return m_ProfileData.AddGridFinalRows(iRow);
        }

        public void GetCurveData(int iRow, ref stCamCurve data)
        {
            m_ProfileData.GetCurveData(iRow, ref data);
        }

        public void SetCurveData(int iRow, ref stCamCurve data, bool isLastRow = true, bool isPaste = false)
        {
            m_ProfileData.SetCurveData(iRow, ref data, isLastRow, isPaste);
        }

        public void GetStrokeData(int iRow, ref stCamStroke data)
        {
            m_ProfileData.GetStrokeData(iRow, ref data);
        }

        public void SetStrokeData(int iRow, ref stCamStroke data, bool isLastRow = true, bool isPaste = false)
        {
            m_ProfileData.SetStrokeData(iRow, ref data, isLastRow, isPaste);
        }        

        public void SetResolution(UInt16 wResolution)
        {
            m_ProfileData.SetResolution(wResolution);
        }

        public UInt16 GetResolution()
        {
            return m_ProfileData.GetResolution();
        }

        public void Set1CycleTime(double value)
        {
            m_ProfileData.Set1CycleTime(value);
        }

        public double Get1CycleTime()
        {
            return m_ProfileData.Get1CycleTime();
        }

        /// <summary>
        /// Validates the text with GetNumberLength, which also reports its decimal-digit count,
        /// then packs the unit into the low byte and that count into the high byte of one word. If
        /// validation fails the proxy is not called and false is returned.
        /// </summary>
        public bool Set1CycleRange(string szRange, UInt16 wUnit, bool bUpdateFlg)
        {
            int iDecLen = 0;
            bool bRet = false;

            if (profileDataMngNumString.GetNumberLength(szRange, ref iDecLen, false) == true)
            {
                UNIONCHAR unitFlg = new UNIONCHAR();
                double value = 0;
                // TryParse's result is ignored: if validated text still does not parse under the
                // current culture, value stays 0 and that 0 is sent.
                double.TryParse(szRange, out value);

                // The byte casts assume small unit codes and digit counts; values above 255 do not
                // fit in a byte.
                unitFlg.low = (Byte)wUnit;
                unitFlg.hight = (Byte)iDecLen;
                wUnit = unitFlg.word;
                bRet = m_ProfileData.Set1CycleValue(value, wUnit, bUpdateFlg);
            }
                   
            return bRet;
        }

        /// <summary>
        /// Reverses the setters' packing: the proxy returns one word, its hight byte becomes
        /// wDecLen and its low byte is returned as the unit code.
        /// </summary>
        public UInt16 Get1CycleValue(ref double dValue, ref UInt16 wDecLen, ref string szUnit)
        {
            // The value travels as a boxed double; the cast back unboxes it, which throws
            // InvalidCastException if the proxy stored a different value type.
            System.ValueType iValue = 0d;
            UNIONCHAR unitFlg = new UNIONCHAR();

            UInt16 wUnit = m_ProfileData.Get1CycleValue(ref iValue, ref szUnit);
            unitFlg.word = wUnit;

            wDecLen = unitFlg.hight;

            wUnit = unitFlg.low;

            dValue = (double)iValue;

            return wUnit;
        }

        public UInt16 GetStrokeValue(ref double dValue, ref UInt16 wDecLen, ref string szUnit , bool isDBValue = false)
        {
            System.ValueType iValue = 0d;
            UNIONCHAR unitFlg = new UNIONCHAR();

            // Same word split and unboxing as Get1CycleValue.
            UInt16 wUnit = m_ProfileData.GetStrokeValue(ref iValue, ref szUnit);
            unitFlg.word = wUnit;

            wDecLen = unitFlg.hight;

            wUnit = unitFlg.low;

            dValue = (double)iValue;

            //スプロケット加速度算出方法が100%で在る場合はウィンドウで算出した値で入力づくを操作する
            if (!isDBValue && 9 == wUnit)
            {
                wDecLen = 7;
                dValue = 100.0;
            }


            return wUnit;
        }

        /// <summary>
        /// Same validation and packing as Set1CycleRange, but it also passes the unit text, calls a
        /// different proxy overload with the value last, and returns nothing, so invalid text is
        /// dropped silently.
        /// </summary>
        public void Set1CycleValue(UInt16 wUnit, string szUnit, string szRange)
        {
            int iDecLen = 0;
            if (profileDataMngNumString.GetNumberLength(szRange, ref iDecLen, false) == false)
            {
                return;
            }

            UNIONCHAR unitFlg = new UNIONCHAR();

            double value = 0;
            double.TryParse(szRange, out value);

            unitFlg.low = (Byte)wUnit;
            unitFlg.hight = (Byte)iDecLen;
            wUnit = unitFlg.word;
            m_ProfileData.Set1CycleValue(wUnit, szUnit, value);
        }

        /// <summary>
        /// Mirrors Set1CycleValue for the stroke value: invalid text returns early, otherwise the
        /// packed word, the unit text and the parsed value go to the proxy.
        /// </summary>
        public void SetStrokeValue(UInt16 wUnit, string szUnit, string szRange)
        {
            //入力文字列チェック
            int iDecLen = 0;
            if (profileDataMngNumString.GetNumberLength(szRange, ref iDecLen, false) == false)
            {
                return;
            }

            UNIONCHAR unitFlg = new UNIONCHAR();

            double value = 0;
            double.TryParse(szRange, out value);

            unitFlg.low = (Byte)wUnit;
            unitFlg.hight = (Byte)iDecLen;
            wUnit = unitFlg.word;
            m_ProfileData.SetStrokeValue(wUnit, szUnit, value);
        }

        public void CalcBoundaryValue()
        {
            m_ProfileData.CalcBoundaryValue();
        }

        /// <summary>
        /// 加速度配分の規定値を取得する
        /// </summary>
        public double GetAccAllocCoeffDefault(UInt16 wFuncNo, int iParamType)
        {
            return m_ProfileData.GetAccAllocCoeffDefault(wFuncNo, iParamType);
        }

        public int UpdateCamAdvTable()
        {
            return m_ProfileData.UpdateCamAdvTable();
        }
        
        /// <summary>
        /// 加減速テーブルのデータを取得する
        /// </summary>
        public CamAdvTableData GetCamAdvTableData(Int32 iRow)
        {
            // A new instance per call, filled by the proxy through ref, so callers never share one
            // result object.
            CamAdvTableData data = new CamAdvTableData();            
            m_ProfileData.GetCamAdvTableData(iRow, ref data);
            return data;
        }

        public Int16 GetInputType()
        {
            return m_ProfileData.GetInputType();
        }

        public int GetStrokeCount()
        {
            return m_ProfileData.GetStrokeCount();
        }

        public void GetPositionData(int iRow, ref stCamStroke data)
        {
            m_ProfileData.GetPositionData(iRow, ref data);
        }

        public void Get1CycleLimitInfo(ref System.ValueType[] iLimit)
        {
            // The array is passed by ref, so the proxy may fill or replace it.
            m_ProfileData.Get1CycleLimitInfo(ref iLimit);
        }

        public void Set1CycleLimitInfo(ref System.ValueType[] iLimit)
        {
            m_ProfileData.Set1CycleLimitInfo(ref iLimit);
        }

        public void Get1CycleLimit(ref double dMax, ref double dMin)
        {
            // Both limits are boxed as doubles and unboxed after the proxy call, with the same
            // cast rule as Get1CycleValue.
            System.ValueType iMax = 0d;
            System.ValueType iMin = 0d;
            m_ProfileData.Get1CycleLimit(ref iMax, ref iMin);

            dMax = (double)iMax;
            dMin = (double)iMin;
        }

        public void Set1CycleLimit(double dMax, double dMin)
        {
            m_ProfileData.Set1CycleLimit(dMax, dMin);
        }

        /// <summary>
        /// ストローク計算値の配列数を取得
        /// </summary>
        public int GetPositionAryCount()
        {
            return m_ProfileData.GetPositionAryCount();
        }

        public void GetStrokeLimitInfo(ref System.ValueType[] dLimit)
        {
            // Passed by ref like Get1CycleLimitInfo, so the proxy may fill or replace the array.
            m_ProfileData.GetStrokeLimitInfo(ref dLimit);
        }

        public void CreateNewRotaryCutterData()
        {
            m_ProfileData.CreateNewRotaryCutterData();
        }

        public bool MakeCamSplineData()
        {
            return m_ProfileData.MakeCamSplineData();
        }

        /// <summary>
        /// 加減速方法を保存
        /// </summary>
        public void SetRotCutterAccDecMethod(UInt16 wValue)
        {
            // This and the rotary-cutter accessors below forward straight to the proxy; no range
            // or unit check is made here.
            m_ProfileData.SetRotCutterAccDecMethod(wValue);
        }

        /// <summary>
        /// 加減速方法を取得
        /// </summary>
        public UInt16 GetRotCutterAccDecMethod()
        {
            return m_ProfileData.GetRotCutterAccDecMethod();
        }

        /// <summary>
        /// 同期軸長オプションを保存
        /// </summary>
        public void SetRotCutterSynAxisLengthOption(UInt16 wValue)
        {
            m_ProfileData.SetRotCutterSynAxisLengthOption(wValue);
        }

        /// <summary>
        /// 同期軸長オプションを取得
        /// </summary>
        public UInt16 GetRotCutterSynAxisLengthOption()
        {
            return m_ProfileData.GetRotCutterSynAxisLengthOption();
        }

        /// <summary>
        /// 同期軸長延長比を設定
        /// </summary>
        public void SetRotCutterSyncAccRatio(double dValue)
        {
            m_ProfileData.SetRotCutterSyncAccRatio(dValue);
        }

        /// <summary>
        /// 同期軸長延長比を取得
        /// </summary>
        public double GetRotCutterSyncAccRatio()
        {
            return m_ProfileData.GetRotCutterSyncAccRatio();
        }

        /// <summary>
        /// 定長方式の出力定長[mm]を設定
        /// </summary>
        public void SetRotCutterSheetLength(double dValue)
        {
            m_ProfileData.SetRotCutterSheetLength(dValue);
        }

        /// <summary>
        /// 定長方式の出力定長[mm]を取得
        /// </summary>
        public double GetRotCutterSheetLength()
        {
            return m_ProfileData.GetRotCutterSheetLength();
        }

        /// <summary>
        /// シート同期幅[mm]を設定
        /// </summary>
        public void SetRotCutterSheetSyncWidth(double dValue)
        {
            m_ProfileData.SetRotCutterSheetSyncWidth(dValue);
        }

        /// <summary>
        /// シート同期幅[mm]を取得
        /// </summary>
        public double GetRotCutterSheetSyncWidth()
        {
            return m_ProfileData.GetRotCutterSheetSyncWidth();
        }

        /// <summary>
        /// 分割同期長[mm]を設定
        /// </summary>
        public void SetRotCutterSyncSheetLength(double dValue)
        {
            m_ProfileData.SetRotCutterSyncSheetLength(dValue);
        }

        /// <summary>
        /// 分割同期長[mm]を取得
        /// </summary>
        public double GetRotCutterSyncSheetLength()
        {
            return m_ProfileData.GetRotCutterSyncSheetLength();
        }

        /// <summary>
        /// 同期位置微調整[mm]を設定
        /// </summary>
        public void SetRotCutterSyncPosAdj(double dValue)
        {
            m_ProfileData.SetRotCutterSyncPosAdj(dValue);
        }

        /// <summary>
        /// 同期位置微調整[mm]を取得
        /// </summary>
        public double GetRotCutterSyncPosAdj()
        {
            return m_ProfileData.GetRotCutterSyncPosAdj();
        }

        /// <summary>
        /// 加減速領域[mm]を設定
        /// </summary>
        public void SetRotCutterAccDecWidth(double dValue)
        {
            m_ProfileData.SetRotCutterAccDecWidth(dValue);
        }

        /// <summary>
        /// 加減速領域[mm]を取得
        /// </summary>
        public double GetRotCutterAccDecWidth()
        {
            return m_ProfileData.GetRotCutterAccDecWidth();
        }

        /// <summary>
        /// 刃数を設定
        /// </summary>
        public void SetRotCutterCutterNum(UInt16 wValue)
        {
            m_ProfileData.SetRotCutterCutterNum(wValue);
        }

        /// <summary>
        /// 刃数を取得
        /// </summary>
        public UInt16 GetRotCutterCutterNum()
        {
            return m_ProfileData.GetRotCutterCutterNum();
        }

        /// <summary>
        /// DBに登録を行う
        /// </summary>
        public void SaveDB()
        {
            m_ProfileData.SaveDB();
        }

        /// <summary>
        /// 出入口設定を保存
        /// </summary>
        public void SetInOutFlag(int iInOutFlag)
        {
            // Goes to the cam entity interface, not the proxy, so it needs m_CamDataEntityIF from
            // a profile-type-99 Initialize; otherwise it throws NullReferenceException.
            m_CamDataEntityIF.SetInOutFlag(iInOutFlag);
        }

        /// <summary>
        /// 出入口設定を取得
        /// </summary>
        public int GetInOutFlag()
        {
            // Same precondition as SetInOutFlag.
            return m_CamDataEntityIF.GetInOutFlag();
        }

        /// <summary>
        /// カーブ商品サンプリング周期取得範囲判定
        /// </summary>
        public void SetCurveFlag(int iCurveFlag)
        {
            // Same precondition as SetInOutFlag.
            m_CamDataEntityIF.SetCurveFlag(iCurveFlag);
        }

        /// <summary>
        /// カーブ商品サンプリング周期取得範囲判定
        /// </summary>
        public int GetCurveFlag()
        {
            // Same precondition as SetInOutFlag.
            return m_CamDataEntityIF.GetCurveFlag();
        }

        /// <summary>
        /// カム貼り付けデータをクリア
        /// </summary>
        public void ClearCamPasteData()
        {
            m_ProfileData.ClearCamPasteData();
        }

        /// <summary>
        /// 0'を除去する為の数値文字列置き換え
        /// </summary>
        public string ConvertDoubleToString(double dValue, int iDigit)
        {
            // Formatting is done by the proxy; iDigit is passed on unchanged.
            return m_ProfileData.ConvertDoubleToString(dValue, iDigit);
        }
    }
}
