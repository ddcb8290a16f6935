/*
 * Derives a time value from four related communication-cycle settings and keeps it as a display
 * string scaled by Unit. InitializeItem reads this node's own value, caches the cycle mode, fixed
 * cycle, free cycle, extension time and the 10~20% portion from the entity, and then subscribes
 * one handler to each of those five nodes. Each handler refreshes its cache and calls
 * Divide_CalcCommuCycleTran, which picks one of two calculations by module kind. Both calculations
 * set ItemError against the minimum, mark the item modified, forward the current string to
 * listeners and request a grid update. RegistValue writes the display string back to the entity,
 * multiplied by Unit.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using System.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// 通信周期設定の過渡通信時間設定を扱うパラメータ項目情報クラスです。
    /// </summary>
    public class ParameterItemInfoCCIETransientCommu : ParameterItemInfo
    {
        #region メンバ変数

        /// <summary>
        /// The derived value is compared against this lower bound in base units, before it is
        /// divided by Unit. A result below it sets ItemError unless the check is skipped.
        /// </summary>
        decimal TRAN_COMMU_MIN = 1400;              // 過渡通信時間・最低値[us]
        /// <summary>
        /// The selected cycle is compared against these two constants as decimals. On an exact
        /// match, CalcCommuCycleTran skips the minimum check for RD78G modules, and
        /// CalcCommuCycleTran_ForHideTran marks the item invalid.
        /// </summary>
        decimal COMMU_CYCLE_SYSTEM_TIME_3125 = 3125;    // 通信周期設定値 3125[us]
        decimal COMMU_CYCLE_SYSTEM_TIME_625 = 6250;     // 通信周期設定値 625[us]

        /// <summary>
        /// Both strings are already divided by Unit and formatted with DecPlace decimals. An empty
        /// edit value shows as empty, clips as empty and registers only through
        /// RegistSetting(false).
        /// </summary>
        string m_szDefaultValue = "";    // 既定値（表示値）
        string m_szEditValue    = "";    // 設定値（表示値）
        /// <summary>
        /// Selects which cycle feeds the calculation: true uses m_dbCommuCycleFree, false uses
        /// m_dbCommuCycleSyatem.
        /// </summary>
        bool m_bCommuCycleMode;          // 通信周期モード
        /// <summary>
        /// These four caches are filled once in InitializeItem and then kept current by the change
        /// handlers. They hold base-unit values, not Unit-scaled display values.
        /// </summary>
        double m_dbCommuCycleSyatem;     // 通信周期[us]
        double m_dbCommuCycleFree;       // 通信周期（自由設定時）[us]
        double m_dbCommuSystemTime;      // システム時間拡大設定値[us]
        double m_dbCommuCycleCCIE;       // 過渡通信時間(10~20%) [us]
        #endregion

        #region コンストラクタ

        // コンストラクタ
        public ParameterItemInfoCCIETransientCommu( EventTransfer EventTransferInstance )
            : base( EventTransferInstance )
        {
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// 項目を初期化します。
        /// </summary>
        /// <returns>成功か失敗か</returns>
        public override bool InitializeItem()
        {
            // 既定値の設定
            if( DefaultValue != null && DefaultValue != "" )
            {
                double value = 0;
                // An unparsable default aborts initialization before any related value is read or
                // any notification is registered.
                if( double.TryParse( DefaultValue, NumberStyles.Float, NumberFormat.DefaultInfo, out value ) == false )
                {
                    return false;
                }
                // Dividing by Unit and formatting with DecPlace decimals gives the display form.
                // For example, "1400" with Unit 1000 and DecPlace 3 becomes "1.400".
                value /= Unit;
                m_szDefaultValue = value.ToString( "F" + DecPlace.ToString(), NumberFormat.DefaultInfo );
            }

            // 過渡通信時間の設定
            if( GetEntitySettingValue() == true )
            {
                double dware = 0;
                // The node's own value is read only when GetEntitySettingValue reports a setting;
                // otherwise m_szEditValue stays empty.
                uint dResult = m_EntityAccessor.GetEditingValue_TimeSpan( NodeID, ref dware );
                if( dResult != EntityLightReturnCode.ELR_NoError )
                {
                    return false;
                }
                dware /= Unit;
                m_szEditValue = dware.ToString( "F" + DecPlace.ToString(), NumberFormat.DefaultInfo );
            }

            // 通信周期モードの取得
            if( m_EntityAccessor.GetEditingValue_Boolean( NID.MNET_CommunicationCycle_CycleMode, ref m_bCommuCycleMode) != EntityLightReturnCode.ELR_NoError )
            {
                // Each of the five related reads must succeed. The first failure returns false, so
                // the later caches stay unread and no handler is registered.
                return false;
            }

            // 通信周期[us]の取得
            UInt32 dwWork = 0;
            if( m_EntityAccessor.GetEditingValue_UInteger( NID.MNET_CommunicationCycle_CycleSystem, ref dwWork ) != EntityLightReturnCode.ELR_NoError )
            {
                return false;
            }
            else
            {
                // The unsigned cycle is widened to double so that both cycle sources can be cast
                // to decimal in the same expression later.
                m_dbCommuCycleSyatem = dwWork;
            }
            // 通信周期（自由設定時）[us]の取得
            if( m_EntityAccessor.GetEditingValue_TimeSpan( NID.MNET_CommunicationCycle_CycleFree, ref m_dbCommuCycleFree) != EntityLightReturnCode.ELR_NoError )
            {
                return false;
            }

            // システム時間拡大設定値[us]の取得
            dwWork = 0;
            if( m_EntityAccessor.GetEditingValue_UInteger( NID.MNET_CommunicationCycle_SystemTime, ref dwWork ) != EntityLightReturnCode.ELR_NoError )
            {
                return false;
            }
            else
            {
                m_dbCommuSystemTime = dwWork;
            }

            // 過渡通信時間(10~20%) [us]の取得
            if( m_EntityAccessor.GetEditingValue_TimeSpan( NID.MNET_CommunicationCycle_CCIE, ref m_dbCommuCycleCCIE) != EntityLightReturnCode.ELR_NoError )
            {
                return false;
            }

            // 通知登録
            m_EventTransferInstance.SetNotify( m_EntityAccessor.ConnectElementID, NID.MNET_CommunicationCycle_CycleMode, new EventFuncParamArgs( this.ChangeCommuCycleMode ) );
            // Handlers are registered only after every cache is filled. Each handler ends in
            // Divide_CalcCommuCycleTran, so a change to any of the five nodes recomputes this
            // item.
            m_EventTransferInstance.SetNotify( m_EntityAccessor.ConnectElementID, NID.MNET_CommunicationCycle_CycleSystem, new EventFuncParamArgs( this.ChangeCommuCycleSyatem ) );
            m_EventTransferInstance.SetNotify( m_EntityAccessor.ConnectElementID, NID.MNET_CommunicationCycle_CycleFree, new EventFuncParamArgs( this.ChangeCommuCycleFree ) );
            m_EventTransferInstance.SetNotify( m_EntityAccessor.ConnectElementID, NID.MNET_CommunicationCycle_SystemTime, new EventFuncParamArgs( this.ChangeCommuSystemTime ) );
            m_EventTransferInstance.SetNotify( m_EntityAccessor.ConnectElementID, NID.MNET_CommunicationCycle_CCIE, new EventFuncParamArgs( this.ChangeCommuCycleCCIE ) );

            return true;
        }
        /// <summary>
        /// 設定値の文字列を取得します。
        /// </summary>
        /// <param name="szString">表示する文字列</param>
        public override void GetValueString( ref string szString )
        {
            // 表示更新
            if( string.IsNullOrEmpty( m_szEditValue ) == true )
            {
                // An empty edit value shows as an empty cell, without the unit suffix.
                szString = "";
                return;
            }

            szString = m_szEditValue;
            if( string.IsNullOrEmpty( UnitStr ) == false )
            {
                // The unit text is appended after a space, so "1.400" with a UnitStr of "X" shows
                // as "1.400 X".
                szString = szString + " " + UnitStr;
            }
        }
        /// <summary>
        /// 編集中の設定値をレジストへ反映します。
        /// </summary>
        /// <returns>成功か失敗か</returns>
        public override bool RegistEditValue()
        {
            // Writes the cached display string, which may have been produced by the calculation
            // rather than typed.
            return RegistValue( m_szEditValue );
        }
        /// <summary>
        /// 指定した文字列の設定値をレジストへ反映します。
        /// </summary>
        /// <param name="szDevString">デバイスを表す文字列</param>
        /// <returns>成功か失敗か</returns>
        public override bool RegistEditValue( string szEditValue )
        {
            // Writes the given string without changing m_szEditValue and without notifying.
            return RegistValue( szEditValue );
        }
        /// <summary>
        /// 既定値と現在値の一致を調べます。
        /// </summary>
        /// <returns>既定値と現在値の一致結果</returns>
        public override bool IsDefaultValue()
        {
            // Returns true whatever the current value is; m_szDefaultValue is not consulted here.
            return true;
        }
        /// <summary>
        /// 項目値をクリップボードに入れる文字列を取得します。
        /// </summary>
        /// <returns>クリップボード文字列</returns>
        public override string GetClipString()
        {
            // 項目が禁止なら禁止文字列（違うかも…）
            if( ItemValid == false && InvalidValue != "" )
            {
                return InvalidValue;
            }
            // The clip text is the bare display value without UnitStr, unlike GetValueString.
            return m_szEditValue;
        }
        #endregion

        /// <summary>
        /// 通信周期モードが変更されたときに呼ばれるメソッドです。
        /// </summary>
        /// <param name="args">パラメータイベントの引数</param>
        private void ChangeCommuCycleMode( ParamEventArgs args )
        {
            // パラメータの変換
            CGCParam_IntermediateParam_Bool ic_data = args.IntParam as CGCParam_IntermediateParam_Bool;
            // A payload of another type leaves the cached mode unchanged, but the recalculation
            // below still runs with the existing caches.
            if( ic_data != null )
            {
                ic_data.GetCondition( ref m_bCommuCycleMode );
            }

            Divide_CalcCommuCycleTran();
        }

        /// <summary>
        /// 通信周期が変更されたときに呼ばれるメソッドです。
        /// </summary>
        /// <param name="args">パラメータイベントの引数</param>
        private void ChangeCommuCycleSyatem( ParamEventArgs args )
        {
            // パラメータの変換
            CGCParam_IntermediateParam_UInteger idata = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if( idata != null )
            {
                uint dw = 0U;
                idata.GetUInteger( ref dw );
                // The handlers for unsigned payloads cache the raw integer, which matches how
                // InitializeItem filled the same field.
                m_dbCommuCycleSyatem = (double)dw;
            }

            Divide_CalcCommuCycleTran();
        }
        /// <summary>
        /// 通信周期（自由設定時）が変更されたときに呼ばれるメソッドです。
        /// </summary>
        /// <param name="args">パラメータイベントの引数</param>
        private void ChangeCommuCycleFree( ParamEventArgs args )
        {
            // パラメータの変換
            CGCParam_IntermediateParam_TimeSpan idata = args.IntParam as CGCParam_IntermediateParam_TimeSpan;
            if( idata != null )
            {
                // The time-span payload is passed through ConvertDouble before it is cached, unlike
                // the unsigned-integer handlers.
                idata.GetTimeSpan( ref m_dbCommuCycleFree );
                m_dbCommuCycleFree = ConvertDouble( m_dbCommuCycleFree, Unit );
            }
            Divide_CalcCommuCycleTran();
        }

        /// <summary>
        /// システム時間拡大設定値[us]が変更されたときに呼ばれるメソッドです。
        /// </summary>
        /// <param name="args">パラメータイベントの引数</param>
        private void ChangeCommuSystemTime( ParamEventArgs args )
        {
            // パラメータの変換
            CGCParam_IntermediateParam_UInteger idata = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if( idata != null )
            {
                uint dw = 0U;
                idata.GetUInteger( ref dw );
                m_dbCommuSystemTime = (double)dw;
            }
            Divide_CalcCommuCycleTran();
        }

        /// <summary>
        /// 過渡通信時間(10~20%) [us]が変更されたときに呼ばれるメソッドです。
        /// </summary>
        /// <param name="args">パラメータイベントの引数</param>
        private void ChangeCommuCycleCCIE( ParamEventArgs args )
        {
            // パラメータの変換
            CGCParam_IntermediateParam_TimeSpan idata = args.IntParam as CGCParam_IntermediateParam_TimeSpan;
            if( idata != null )
            {
                idata.GetTimeSpan( ref m_dbCommuCycleCCIE );
                // Same conversion as the free-cycle handler, so the cached portion stays in base
                // units like the value read in InitializeItem.
                m_dbCommuCycleCCIE = ConvertDouble( m_dbCommuCycleCCIE, Unit );
            }
            Divide_CalcCommuCycleTran();
        }

        /// <summary>
        /// Passes the value through decimal and keeps it in base units, matching the initial read.
        /// </summary>
        private double ConvertDouble( double dbTargetVal, double unit )
        {
            // The explicit cast throws OverflowException for a double outside decimal's range or
            // for NaN.
            decimal dec = (decimal)dbTargetVal;
            return (double)dec;
        }

        /// <summary>
        /// Derives the value as the selected cycle minus the 10~20% portion minus the extension
        /// time, all in base units. For example, mode false, cycle 2000, portion 400 and extension
        /// 300 give 1300, which is below 1400 and sets ItemError. When the module kind starts with
        /// RD78G and the cycle is exactly 3125 or 6250, the check is skipped and ItemError is
        /// cleared.
        /// </summary>
        private void CalcCommuCycleTran()
        {
            // The values are cast to decimal so the subtraction and the comparisons with the
            // decimal constants use decimal arithmetic.
            decimal dbCommuCycle = m_bCommuCycleMode ? (decimal)m_dbCommuCycleFree : (decimal)m_dbCommuCycleSyatem;
            decimal dbValue = dbCommuCycle - (decimal)m_dbCommuCycleCCIE - (decimal)m_dbCommuSystemTime;

            string szModuleKindStr = "";
            string szModelNameStr = "";
            bool notCompare = true;     // 「設定範囲」比較フラグ
            // If the module kind cannot be read, notCompare stays true and the minimum check
            // applies.
            if( EntityAccessor.GetModuleKindStr( m_EntityAccessor.ConnectElementID, ref szModuleKindStr, ref szModelNameStr ) == true )
            {
                // モジュール判定
                if( szModuleKindStr.StartsWith( "RD78G" ) == true )
                {
                    if( COMMU_CYCLE_SYSTEM_TIME_3125 == dbCommuCycle || COMMU_CYCLE_SYSTEM_TIME_625 == dbCommuCycle )
                    {
                        notCompare = false;
                    }
                }
            }

            // 計算によるチェック
            if( true == notCompare )
            {
                ItemError = ( TRAN_COMMU_MIN > dbValue );
            }
            else
            {
                ItemError = false;
            }
            
            // For example, 1300 with Unit 1000 and DecPlace 3 becomes "1.300". A negative
            // difference is stored and shown as negative.
            dbValue /= (decimal)Unit;
            m_szEditValue = dbValue.ToString( "F" + DecPlace.ToString(), NumberFormat.DefaultInfo );
            // Modified is set on every recalculation, even when the new string equals the previous
            // one.
            Modified = true;

            // 通知変化送信
            this.NotifyChange( m_szEditValue );
            // グリッド更新必要通知事象を発行
            m_EventTransferInstance.FireEvent<EventParam>(m_EntityAccessor.ConnectElementID, EventType.UpdateGrid, EventParam.None);
        }

        /// <summary>
        /// 指定した文字列の設定値をレジストへ反映します。
        /// </summary>
        /// <param name="szValue">設定する文字列</param>
        /// <returns>成功か失敗か</returns>
        private bool RegistValue( string szValue )
        {
            // An empty value is not written to the time node; only RegistSetting(false) is called.
            if( string.IsNullOrEmpty( szValue ) == true )
            {
                return RegistSetting( false );
            }

            // 表示値文字列を倍率を加算した値に設定する
            decimal dec = 0.0M;
            // The string is parsed as decimal so that scaling by Unit is exact before the final
            // conversion to double. For example, "1.4" with Unit 1000 becomes 1400.
            if( decimal.TryParse( szValue, NumberStyles.Float, NumberFormat.DefaultInfo, out dec ) == false )
            {
                return false;
            }

            dec *= (decimal)Unit;
            double dWork = (double)dec;

            // レジスト反映
            uint result = m_EntityAccessor.SetEditingValue_TimeSpan( NodeID, ref dWork );
            // A failed write returns false here, so RegistSetting(true) runs only after the value
            // is stored.
            if( result != EntityLightReturnCode.ELR_NoError )
            {
                return false;
            }
            if( RegistSetting( true ) == false )
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// パラメータ値変更通知を送信します。
        /// </summary>
        /// <param name="szValue">設定値</param>
        private void NotifyChange( string szValue )
        {
            // Nothing is sent unless IsRegistNode reports this node. A display string that does
            // not parse also sends nothing.
            if( m_EventTransferInstance.IsRegistNode( m_EntityAccessor.ConnectElementID, NodeID ) == true )
            {
                double value = 0;
                if( double.TryParse( szValue, NumberStyles.Float, NumberFormat.DefaultInfo, out value ) == true )
                {
                    // Scales back to base units, reversing the division done when the string was
                    // formatted.
                    value *= Unit;
                    // 通知送信
                    ParamEventArgs data = m_EntityAccessor.CreateIntParamData_TimeSpan( value );
                    m_EventTransferInstance.FireNotify(m_EntityAccessor.ConnectElementID, NodeID, data);
                }
            }
        }

        #region 通信周期設定の各プロパティを参照して過渡通信時間を計算し設定するメソッド
        /// <summary>
        /// Variant used for RM2CPUNGN modules. When the selected cycle is 3125 or 6250, the item is
        /// marked invalid with no error and the edit string is left as it was. Otherwise it is
        /// marked valid and computed and checked as in CalcCommuCycleTran, with no module-kind
        /// test. For example, cycle 6250 disables the item, while cycle 5000, portion 1000 and
        /// extension 0 give 4000 and no error.
        /// </summary>
        private void CalcCommuCycleTran_ForHideTran()
        {
            decimal dbCommuCycle = m_bCommuCycleMode ? (decimal)m_dbCommuCycleFree : (decimal)m_dbCommuCycleSyatem;
            decimal dbValue = dbCommuCycle - (decimal)m_dbCommuCycleCCIE - (decimal)m_dbCommuSystemTime;

            bool hideTran = true;
            if( COMMU_CYCLE_SYSTEM_TIME_3125 == dbCommuCycle || COMMU_CYCLE_SYSTEM_TIME_625 == dbCommuCycle )
            {
                hideTran = false;
            }

            // 計算によるチェック
            if( hideTran )
            {
                ItemError = ( TRAN_COMMU_MIN > dbValue );
                ItemValid = true;
                dbValue /= (decimal)Unit;
                m_szEditValue = dbValue.ToString( "F" + DecPlace.ToString(), NumberFormat.DefaultInfo );
            }
            else
            {
                ItemError = false;
                ItemValid = false;
            }
            
            // Modified and the notification happen in both branches, so a disabled item still
            // forwards its previous edit string.
            Modified = true;

            // 通知変化送信
            this.NotifyChange( m_szEditValue );
            // グリッド更新必要通知事象を発行
            m_EventTransferInstance.FireEvent<EventParam>(m_EntityAccessor.ConnectElementID, EventType.UpdateGrid, EventParam.None);
            
        }
        #endregion

        #region 通信周期設定の各プロパティを参照して、計算するか計算しないかを判断し、使用する計算メソッドを呼び出すメソッド
        /// <summary>
        /// Chooses the calculation by an exact match on the module kind. GetModuleKindStr's return
        /// value is ignored: if it fails, the kind stays empty and CalcCommuCycleTran is used.
        /// </summary>
        private void Divide_CalcCommuCycleTran()
        {
            string szModuleKindStr = "";
            string szModelNameStr = "";
            EntityAccessor.GetModuleKindStr( m_EntityAccessor.ConnectElementID, ref szModuleKindStr, ref szModelNameStr );
            if( szModuleKindStr != "RM2CPUNGN" )
            {
                CalcCommuCycleTran();
            }
            else
            {
                CalcCommuCycleTran_ForHideTran();
            }
        }
        #endregion
    }
}
