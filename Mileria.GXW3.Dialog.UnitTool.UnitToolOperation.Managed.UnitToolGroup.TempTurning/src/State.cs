using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// Base for the per-unit grid layouts. Derived states fill the CHList_ arrays and override the
    /// virtual GetDefault and GetRegist methods; the base versions do nothing, so a state that does
    /// not override them leaves defaultDataList unchanged.
    /// </summary>
    abstract class State
    {
        //温調ユニットに応じたどのレベル表示力
        public int m_iCH;
        /// <summary>
        /// 制御方式の制御方式列挙型インスタンスを取得、設定する
        /// </summary>
        public ENUM_CONTROL_MODE_KIND ControlMode { get; private set; }

        /// <summary>
        /// 温度測定値グリッドのチャンネルIndex配列プロパティ
        /// </summary>
        public int[] CHList_TempMeasure { get; protected set; }

        /// <summary>
        /// 目標値(ｾﾝﾊﾞ)とその他グリッドのチャンネルIndex配列プロパティ
        /// </summary>
        public int[] CHList_TargetVal { get; protected set; }

        /// <summary>
        /// ﾓｰﾄﾞ操作ｵｰﾀﾞ(成形ﾓｰﾄﾞへの移行ｵｰﾀﾞ)とその他グリッドのチャンネルIndex配列プロパティ
        /// </summary>
        public int[] CHList_MoveMode { get; protected set; }

        /// <summary>
        /// ﾊﾞｯｸｱｯﾌﾟｵｰﾀﾞ(ﾊﾞｯｸｱｯﾌﾟ要求)とその他グリッドのチャンネルIndex配列プロパティ
        /// </summary>
        public int[] CHList_BackUp { get; protected set; }

        /// <summary>
        /// ﾃﾞﾌｫﾙﾄｵｰﾀﾞ(ﾊﾟﾗﾒｰﾀの初期値への戻し要求)とその他グリッドのチャンネルIndex配列プロパティ
        /// </summary>
        public int[] CHList_Default { get; protected set; }

        /// <summary>
        /// その他グリッドのチャンネルIndex配列
        /// </summary>
        public int[] CHList_Common = new int[] { 0 };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controlMode">制御方式列挙型インスタンス</param>
        protected State(ENUM_CONTROL_MODE_KIND controlMode)
        {
            // ControlMode has a private setter, so the control mode fixed here cannot be changed
            // later, even by derived states; derived classes choose the channel lists through the
            // protected setters instead.
            this.ControlMode = controlMode;
        }

        /// <summary>
        /// グリッドの設定データを定義
        /// </summary>
        /// <param name="defaultDataList">定義したデータ一覧を格納</param>
        public virtual void GetDefaultParamList(ref List<Dictionary<int, Data>> defaultDataList)
        {

        }

        /// <summary>
        /// ComboBox列の設定
        /// </summary>
        /// <param name="defaultDataList">定義したデータ一覧を格納</param>
        public virtual void GetDefaultControlOrderList(ref List<Dictionary<int, Data>> defaultDataList)
        {

        }

        /// <summary>
        /// グリッドデータを作成
        /// </summary>
        /// <param name="defaultDataList">定義したデータ一覧を格納</param>
        /// <param name="TargetCHList">対象チャネル</param>
        /// <param name="TargetData">対象Data</param>
        public void MakeGridData(ref List<Dictionary<int, Data>> defaultDataList, int[] TargetCHList, Data TargetData)
        {
            // One dictionary per call maps every listed channel index to the same Data instance,
            // so all channels in the row share one object; changing a property through one channel
            // changes it for every channel of that row.
            Dictionary<int, Data> tempTudata = new Dictionary<int, Data>();
            // Keys are channel indexes taken from the CHList_ arrays, so a row covers exactly the
            // channels of the grid whose list is passed in; CHList_Common holds only index 0, so
            // rows built from it have a single entry.
            foreach (int i in TargetCHList)
            {
                // Dictionary.Add throws ArgumentException on a duplicate key, so TargetCHList must
                // not repeat a channel index; for example { 0, 1, 1 } fails on the second 1 and
                // nothing is added to defaultDataList for that call.
                tempTudata.Add(i, TargetData);
            }
            // Each call appends exactly one row, so the order of MakeGridData calls is the order
            // of rows in defaultDataList. An empty TargetCHList still appends a row, with no
            // channels in it; a null TargetCHList throws before anything is appended.
            defaultDataList.Add(tempTudata);
        }

        /// <summary>
        /// デフォルトの必要なデータ
        /// </summary>
        /// <param name="defaultDataList">defaultDataList</param>
        public virtual void GetRegistDefaultDataList(ref List<Dictionary<int, Data>> defaultDataList)
        {

        }
        /// <summary>
        /// グリッドの１行ごとのパラメータ属性情報クラス
        /// </summary>
        public class Data
        {
            /// <summary>
            /// パラメータ分類列挙型インスタンスを取得、設定するプロパティ
            /// </summary>
            public ENUM_PARAM_GROUP category { get; set; }

            /// <summary>
            /// 管理者設定のグリッドの場合（UsageMode = Manager）パラメータ名の文字列を取得、設定するプロパティ
            /// ユーザー設定のグリッドの場合（UsageMode = User）管理者がつけたパラメータ名をここに受取る
            /// </summary>
            public string szParamName { get; set; }

            /// <summary>
            /// データ種別の属性列挙型インスタンスを取得、設定するプロパティ
            /// </summary>
            public ENUM_PARAM_DATATYPE data_Type { get; set; }

            /// <summary>
            /// ｸﾞﾗﾌ種別の属性列挙型インスタンスを取得、設定するプロパティ
            /// </summary>
            public ENUM_CHART_TYPE chart_Type { get; set; }

            /// <summary>
            /// 温調ユニットについては数字が大きくなるほど機能が制限され
            /// ていく関係についてを温調ユニット列挙型インスタンスを取得、設定するプロパティ
            /// </summary>
            public TempTurningHandller.TEMPTURNING_DEVICE_TYPE deviceType { get; set; }

            /// <summary>
            /// デバイスのアドレスを取得、設定するプロパティ
            /// </summary>
            public double dAddress { get; set; }

            /// <summary>
            /// 設定単位の属性列挙型インスタンスを取得、設定するプロパティ
            /// </summary>
            public ENUM_ENG_UNIT engUnit { get; set; }

            /// <summary>
            /// 分解能の属性列挙型インスタンスを取得、設定するプロパティ
            /// </summary>
            public ENUM_MIN_INC minInc { get; set; }

            /// <summary>
            /// オペレータが書換え可能かを決定する属性列挙型インスタンスを取得、設定するプロパティ
            /// </summary>
            public ENUM_DATA_ACCESS access { get; set; }

            /// <summary>
            /// 温調設定の場合のパラメータの選択・非選択の表示制御を決定する属性列挙型インスタンスを取得、設定するプロパティ
            /// </summary>
            public ENUM_COMMON_DATA_FLG commflg { get; set; }

            /// <summary>
            /// 通信される方法・しないを決定する属性列挙型インスタンスを取得、設定するプロパティ
            /// </summary>
            public ENUM_PROT_WAY protWay { get; set; }

            /// <summary>
            /// ﾃﾞﾊﾞｲｽ上で用いられるﾕﾆｰｸな名称の文字列で型のついた英字また
            /// は英数字符号の文字列を取得、設定するプロパティ
            /// </summary>
            public string szVariableName { get; set; }

            /// <summary>
            /// グリッドのIndexと名称の文字列の対応辞書リスト
            /// 制御偏差検出時動作切替,定常外乱検出動作設定,制御偏差累積値クリア,目標値操作ID,目標値(ｾﾝﾊﾞ)[0.1℃]
            /// モード操作ID,セット値確定操作ID,リストID,動作モード,PIDバイアス
            /// </summary>
            public Dictionary<int, string> Dictionary_ComboVal = new Dictionary<int, string>();
        }

        /// <summary>
        /// 温度測定値グリッドの属性項目クラス
        /// </summary>
        public class TempMeasure : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TempMeasure()
            {

            }
        }

        /// <summary>
        /// 目標値(ｾﾝﾊﾞ)グリッドの属性項目クラス
        /// </summary>
        public class TargetVal : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TargetVal()
            {

            }
        }

        /// <summary>
        /// 目標値モニタグリッドの属性項目クラス
        /// </summary>
        public class TargetValMonitor : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TargetValMonitor()
            {

            }
        }

        /// <summary>
        /// 積分時間グリッドの属性項目クラス
        /// </summary>
        public class IntegrationTime : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public IntegrationTime()
            {

            }
        }

        /// <summary>
        /// 微分時間グリッドの属性項目クラス
        /// </summary>
        public class DerivativeTime : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public DerivativeTime()
            {

            }
        }

        /// <summary>
        /// 調整感度グリッドの属性項目クラス
        /// </summary>
        public class AdjustSensitivity : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public AdjustSensitivity()
            {

            }
        }

        /// <summary>
        /// 制御偏差累積値グリッドの属性項目クラス
        /// </summary>
        public class ControlledParameter : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ControlledParameter()
            {

            }
        }

        /// <summary>
        /// 温度補償切替グリッドの属性項目クラス
        /// </summary>
        public class TempCompileFlag : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TempCompileFlag()
            {

            }
        }

        /// <summary>
        /// AT状態グリッドの属性項目クラス
        /// </summary>
        public class ATState : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ATState()
            {

            }
        }

        /// <summary>
        /// アラーム出力属性グリッドの属性項目クラス
        /// </summary>
        public class AlarmFlag : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public AlarmFlag()
            {

            }
        }

        /// <summary>
        /// アラーム設定値上限値グリッドの属性項目クラス
        /// </summary>
        public class UpperLimiter : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public UpperLimiter()
            {

            }
        }

        /// <summary>
        /// アラーム設定値下限値グリッドの属性項目クラス
        /// </summary>
        public class LowerLimiter : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public LowerLimiter()
            {

            }
        }

        /// <summary>
        /// 設定値上限値上昇幅グリッドの属性項目クラス
        /// </summary>
        public class SetLimiter_Rise : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public SetLimiter_Rise()
            {

            }
        }

        /// <summary>
        /// 設定値下限値下降幅グリッドの属性項目クラス
        /// </summary>
        public class SetLimiter_Down : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public SetLimiter_Down()
            {

            }
        }

        /// <summary>
        /// アラーム設定値グリッドの属性項目クラス
        /// </summary>
        public class AlarmSetVal1 : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public AlarmSetVal1()
            {

            }
        }

        /// <summary>
        /// アラーム設定値グリッドの属性項目クラス
        /// </summary>
        public class AlarmSetVal2 : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public AlarmSetVal2()
            {

            }
        }

        /// <summary>
        /// アラーム設定値グリッドの属性項目クラス
        /// </summary>
        public class AlarmSetVal3 : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public AlarmSetVal3()
            {

            }
        }

        /// <summary>
        /// アラーム設定値グリッドの属性項目クラス
        /// </summary>
        public class AlarmSetVal4 : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public AlarmSetVal4()
            {

            }
        }

        /// <summary>
        /// アラーム出力ヒステリシスグリッドの属性項目クラス
        /// </summary>
        public class AlarmDeadZone : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public AlarmDeadZone()
            {

            }
        }

        /// <summary>
        /// アラーム出力遅延回数グリッドの属性項目クラス
        /// </summary>
        public class AlarmDelayTimes : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public AlarmDelayTimes()
            {

            }
        }

        /// <summary>
        /// PID定数値上限値グリッドの属性項目クラス
        /// </summary>
        public class TempRiseRange : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TempRiseRange()
            {

            }
        }

        /// <summary>
        /// 定常外乱動作設定グリッドの属性項目クラス
        /// </summary>
        public class TempRiseSoak : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TempRiseSoak()
            {

            }
        }

        /// <summary>
        /// 制御偏差検出時動作切替グリッドの属性項目クラス
        /// </summary>
        public class TempRiseFlag : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TempRiseFlag()
            {

            }
        }

        /// <summary>
        /// PIDﾊﾞｲｱｽ値グリッドの属性項目クラス
        /// </summary>
        public class ATBias : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ATBias()
            {

            }
        }

        /// <summary>
        /// 動作モードグリッドの属性項目クラス
        /// </summary>
        public class ATMode : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ATMode()
            {

            }
        }

        /// <summary>
        /// PID算出完了時間グリッドの属性項目クラス
        /// </summary>
        public class ATErrTime : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ATErrTime()
            {

            }
        }

        /// <summary>
        /// AT時PIDバックアップリストグリッドの属性項目クラス
        /// </summary>
        public class PIDATBackUp : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public PIDATBackUp()
            {
            }
        }

        /// <summary>
        /// AT強度グリッドの属性項目クラス
        /// </summary>
        public class OverShootStrength : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OverShootStrength()
            {
            }
        }

        /// <summary>
        /// 成形モード操作ID属性グリッドの属性項目クラス
        /// </summary>
        public class MoveMode_Order : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public MoveMode_Order()
            {
            }
        }

        /// <summary>
        /// 成形モードID属性グリッドの属性項目クラス
        /// </summary>
        public class MoveMode_Status : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public MoveMode_Status()
            {

            }
        }

        /// <summary>
        /// AT自動実行ID説明グリッドの属性項目クラス
        /// </summary>
        public class AT_Order : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public AT_Order()
            {
            }
        }

        /// <summary>
        /// AT自動実行ID説明グリッドの属性項目クラス
        /// </summary>
        public class AT_Status : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public AT_Status()
            {
            }
        }

        /// <summary>
        /// PID演算停止操作グリッドの属性項目クラス
        /// </summary>
        public class PIDStop_Order : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public PIDStop_Order()
            {

            }
        }

        /// <summary>
        /// バックアップ操作グリッドの属性項目クラス
        /// </summary>
        public class BackUp_Order : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public BackUp_Order()
            {
            }
        }

        /// <summary>
        /// バックアップＩＤ属性グリッドの属性項目クラス
        /// </summary>
        public class BackUp_Status : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public BackUp_Status()
            {
            }
        }

        /// <summary>
        /// デフォルト操作属性グリッドの属性項目クラス
        /// </summary>
        public class Default_Order : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public Default_Order()
            {

            }
        }

        /// <summary>
        /// デフォルトＩＤ属性グリッドの属性項目クラス
        /// </summary>
        public class Default_Status : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public Default_Status()
            {
            }
        }
        /// <summary>
        /// フィードフォワード信号値属性グリッドの属性項目クラス
        /// </summary>
        public class FeedForwardSignal : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public FeedForwardSignal()
            {
            }
        }
        /// <summary>
        /// フィードフォワード状態属性グリッドの属性項目クラス
        /// </summary>
        public class FeedForwardState : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public FeedForwardState()
            {
            }
        }
        /// <summary>
        /// 自動マニュアル制御切替属性グリッドの属性項目クラス
        /// </summary>
        public class AutoManChange : Data
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public AutoManChange()
            {
            }
        }
    }
}
