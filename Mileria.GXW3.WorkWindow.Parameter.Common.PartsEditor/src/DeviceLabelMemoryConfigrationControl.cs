/*
 * Gathers memory capacity figures for a graph dialog and judges whether the areas in use fit the
 * memory available. InitializeControl first reads the fixed speed-area and safety sizes through
 * the parameter accessor. ReadEntity then loads the editable area sizes from the entity, and
 * InitializeControl registers change notifications whose handlers overwrite those same fields
 * through GetUInteger. GetData recomputes total, used and the used-value colour from the current
 * fields on every call, so it reflects the latest notification received. Until InitializeControl
 * succeeds, every capacity field keeps its default of 0.
 */
using System;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// MemoryConfigrationControlクラス
    /// </summary>
    public class DeviceLabelMemoryConfigrationControl : PartsEditorModalDialogControl, IAvailabilityConfirmation
    {
        #region フィールド

        /// <summary>
        /// Only InitializeControl sets the speed-area and safety fields; the SRAM, device, label,
        /// latch and file-storage fields are loaded by ReadEntity and later overwritten by the
        /// Update handlers.
        /// </summary>
        protected UInt64    m_ullHiSpeedCapa;                       //内部変数：高速エリア
        protected UInt64    m_ullLoSpeedCapa;                       //内部変数：低速エリア
        protected UInt64    m_ullCapSRAM;                           //内部変数：SRAM容量
        protected UInt64    m_ullSafetySMSDCapa;                    //内部変数：安全開始ステップ容量
        protected UInt64    m_ullCapDevice;                         //内部変数：デバイスメモリ容量
        protected UInt64    m_ullCapLabel;                          //内部変数：ラベルエリア容量
        protected UInt64    m_ullCapLatch;                          //内部変数：ラッチラベルエリア容量
        protected UInt64    m_ullCapFileStore;                      //内部変数：ファイルストレージエリア容量

        /// <summary>
        /// GetMemoryCapacity fills this in; NID.NoAssign means there is no SRAM area, so ReadEntity
        /// skips the SRAM read and the dialog loses its SRAM control.
        /// </summary>
        protected UInt32 m_dwSRAMCapaNodeID;                       // 内部変数 SRAM容量NID

        #endregion

        #region プロパティ

        //---------------------------------------------------------------------
        /// <summary magic="MemoryConfigrationControl.CapSRAM">
        /// SRAM容量値を単位変換して返す
        /// </summary>
        /// <value></value>
        //---------------------------------------------------------------------
        protected UInt64 CapSRAM
        {
            get
            {
                // The stored SRAM value is multiplied by UNIT_MEGA (1048576) and divided by
                // UNIT_WORD (2), so a stored 4 gives 4 * 1048576 / 2 = 2097152.
                return (m_ullCapSRAM * DeviceLabelMemoryConfigrationCommon.UNIT_MEGA / DeviceLabelMemoryConfigrationCommon.UNIT_WORD);  // WD -> Byte 変換
            }
        }

        //---------------------------------------------------------------------
        /// <summary magic="MemoryConfigrationControl.MemoryTotal">
        /// 内部状態を使用して、使用可能バイト数を計算し返す。
        /// </summary>
        /// <value></value>
        //---------------------------------------------------------------------
        protected virtual UInt64 MemoryTotal
        {
            get
            {
                // The safety size is subtracted from the sum of both speed areas and the converted
                // SRAM size; all operands are UInt64.
                return m_ullHiSpeedCapa + m_ullLoSpeedCapa + CapSRAM - m_ullSafetySMSDCapa;
            }
        }

        //---------------------------------------------------------------------
        /// <summary magic="MemoryConfigrationControl.CapTotal">
        /// 内部状態を使用して、使用容量バイト数を計算し返す。
        /// </summary>
        /// <value></value>
        //---------------------------------------------------------------------
        protected virtual UInt64 CapTotal
        {
            get
            {
                UInt64 ullCapWork = 0;
                // Each area is converted to UNIT_KILO units and passed through Ceiling on its own,
                // so rounding is applied per area before summing. With rounding up, 1500 bytes of
                // device memory and 100 bytes of label count as 2 + 1 = 3 units, returned as 3072
                // rather than 1600.
                ullCapWork  =  (ulong)CommonFunction.Ceiling((double)m_ullCapDevice / (double)DeviceLabelMemoryConfigrationCommon.UNIT_KILO, 0);
                ullCapWork +=  (ulong)CommonFunction.Ceiling((double)m_ullCapLabel / (double)DeviceLabelMemoryConfigrationCommon.UNIT_KILO, 0);
                ullCapWork +=  (ulong)CommonFunction.Ceiling((double)m_ullCapLatch / (double)DeviceLabelMemoryConfigrationCommon.UNIT_KILO, 0);
                ullCapWork +=  (ulong)CommonFunction.Ceiling((double)m_ullCapFileStore / (double)DeviceLabelMemoryConfigrationCommon.UNIT_KILO, 0);
                return ullCapWork * DeviceLabelMemoryConfigrationCommon.UNIT_KILO;
            }
        }

        #endregion

        #region コンストラクタ

        //=================================================================
        /// <summary>
        /// MemoryConfigrationControlクラスのコンストラクタです。
        /// </summary>
        //=================================================================
        public DeviceLabelMemoryConfigrationControl(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
            // InitializeControl casts m_Dialog to this type to remove the SRAM control, so the
            // dialog must be of this type for that step to happen.
            m_Dialog = new DeviceLabelMemoryConfigrationGraphDialog();
        }
        #endregion
        

        #region コントロールの初期化

        //=================================================================
        /// <summary>
        /// このコントロールを初期化する
        /// </summary>
        /// <returns>True：成功/False：失敗</returns>
        //=================================================================
        override protected Boolean InitializeControl()
        {
            UInt32 dwCapDevice = 0;
            UInt32 dwCapLabel = 0;
            UInt32 dwCapLatch = 0;
            UInt32 dwCapFStore = 0;
            
            UInt32 dwCapHiSpeedArea = 0;
            UInt32 dwCapLoSpeedArea = 0;
            UInt32 dwCapSafetySMSD = 0;

            String strUnit = string.Empty;


            //エリア容量（高速、低速共通 高機能品と同様）
            if (!m_ParameterDataAccessor.GetMemoryCapacity(ref dwCapHiSpeedArea,
                                                           ref dwCapLoSpeedArea,
                                                           ref m_dwSRAMCapaNodeID,
                                                           ref dwCapDevice,
                                                           ref dwCapLabel,
                                                           ref dwCapLatch,
                                                           ref dwCapFStore,
                                                           ref strUnit,
                                                           ref dwCapSafetySMSD))
            {
                // Returns before any field is assigned, so a failed read leaves every capacity at
                // its earlier value.
                return false;
            }

            // SRAM容量NID未割当て時
            if ((NID.NoAssign == m_dwSRAMCapaNodeID) && (m_Dialog as DeviceLabelMemoryConfigrationGraphDialog) != null)
			{
                (m_Dialog as DeviceLabelMemoryConfigrationGraphDialog).RemoveSRAMControl();	// SRAMエリアコントロールを削除
			}

            // The device, label, latch and file-storage sizes returned by GetMemoryCapacity are
            // not stored here; ReadEntity reads those areas from the entity being edited instead.
            m_ullHiSpeedCapa           = dwCapHiSpeedArea;
            m_ullLoSpeedCapa           = dwCapLoSpeedArea;
            m_ullSafetySMSDCapa        = dwCapSafetySMSD;

            // Must follow GetMemoryCapacity, because ReadEntity tests m_dwSRAMCapaNodeID to decide
            // whether to read SRAM.
            ReadEntity();

            // 容量変更通知の登録
            m_EventTransferInstance.SetNotify(m_llElementID, m_dwSRAMCapaNodeID, new EventFuncParamArgs(UpdateCapSRAM));
            // Each notification is keyed by element ID and node ID. The handlers only overwrite
            // fields, so the next GetData call picks up the change.
            m_EventTransferInstance.SetNotify(m_llElementID, NID.PCDev_Device_Capa, new EventFuncParamArgs(UpdateCapDevice));
            m_EventTransferInstance.SetNotify(m_llElementID, NID.PCDev_Label_Capa, new EventFuncParamArgs(UpdateCapLabel));
            m_EventTransferInstance.SetNotify(m_llElementID, NID.PCDev_LatchLabel_Capa, new EventFuncParamArgs(UpdateCapLatch));
            m_EventTransferInstance.SetNotify(m_llElementID, NID.PCDev_FileStore_Capa, new EventFuncParamArgs(UpdateCapFileStore));

            return true;
        }
        #endregion

        #region エンティティのデータを読む

        //=================================================================
        /// <summary>
        /// エンティティのデータを読む
        /// </summary>
        //=================================================================
        private void ReadEntity()
        {
            // data32 is reset to 0 before each read, so an area whose read leaves it untouched
            // gets 0 rather than the previous area's value.
            UInt32 data32                   = 0;
            
            //-------------
            // ここからは編集中のパラへアクセス
            //-------------

            //SRAM
            //SRAM容量NID未割当て時は0を設定
            if(NID.NoAssign != m_dwSRAMCapaNodeID)
            {
                m_EntityAccessor.GetEditingValue_UInteger(m_dwSRAMCapaNodeID, ref data32);
            }
            // Stays 0 when no SRAM node is assigned, which removes SRAM from MemoryTotal and from
            // the SRAM entry in GetData.
            m_ullCapSRAM = data32;

            //デバイスメモリ
            data32 = 0;
            m_EntityAccessor.GetEditingValue_UInteger(NID.PCDev_Device_Capa, ref data32);
            m_ullCapDevice = data32;
            
            //ラベルエリア
            data32 = 0;
            m_EntityAccessor.GetEditingValue_UInteger(NID.PCDev_Label_Capa, ref data32);
            m_ullCapLabel = data32;
            
            //ラッチ
            data32 = 0;
            m_EntityAccessor.GetEditingValue_UInteger(NID.PCDev_LatchLabel_Capa, ref data32);
            m_ullCapLatch = data32;

            //ファイルストレージ
            data32 = 0;
            m_EntityAccessor.GetEditingValue_UInteger(NID.PCDev_FileStore_Capa, ref data32);
            m_ullCapFileStore = data32;            
        }
        #endregion
        
        #region データをダイアログへ受渡す

        //=================================================================
        /// <summary>
        /// 内部状態をまとめる。
        /// </summary>
        /// <returns>ハッシュテーブル</returns>
        //=================================================================
        override protected GraphDTO GetData()
        {
            // Keys are DataID values cast to UInt32. Total, used and SRAM entries are derived
            // values, while the remaining areas are passed as stored.
            GraphDTO hash = new GraphDTO();
                        
            hash.Add((UInt32)DeviceLabelMemoryConfigrationCommon.DataID.TotalCapacity,                   MemoryTotal);

            //使用容量値
            hash.Add((UInt32)DeviceLabelMemoryConfigrationCommon.DataID.UsedCapacity, CapTotal);

            //SRAMエリア
            hash.Add((UInt32)DeviceLabelMemoryConfigrationCommon.DataID.SRAMCapacity, CapSRAM);

            //デバイスメモリエリア
            hash.Add((UInt32)DeviceLabelMemoryConfigrationCommon.DataID.DeviceCapacity, m_ullCapDevice);

            //ラベルエリア(装置ラベルエリア 兼 デバイスラベルエリア)
            hash.Add((UInt32)DeviceLabelMemoryConfigrationCommon.DataID.LabelCapacity, m_ullCapLabel);
        
            //ラッチ/ラベルエリア
            hash.Add((UInt32)DeviceLabelMemoryConfigrationCommon.DataID.LatchLabelCapacity, m_ullCapLatch);

            //ファイルストレージエリア
            hash.Add((UInt32)DeviceLabelMemoryConfigrationCommon.DataID.FileStoreCapacity, m_ullCapFileStore);
          
            // Equal totals count as Normal; only usage strictly above the total turns the value to
            // Error. For example, a total of 4096 with usage of 5120 gives Error.
            hash.Add((UInt32)DeviceLabelMemoryConfigrationCommon.DataID.Color_UsedCapacity,
                     MemoryTotal < CapTotal ? DeviceLabelMemoryConfigrationCommon.ColorType.Error : DeviceLabelMemoryConfigrationCommon.ColorType.Normal);
            return hash;
        }
        #endregion

        #region イベント登録

        //=================================================================
        /// <summary>
        /// SRAM容量変更通知を受信
        /// </summary>
        /// <param name="args">受信したイベント</param>
        //=================================================================
        public void UpdateCapSRAM(ParamEventArgs args)
        {
            // The SRAM value is stored unconverted; CapSRAM applies the unit conversion whenever
            // it is read.
            m_ullCapSRAM = GetUInteger(args);
        }

        //=================================================================
        /// <summary>
        /// デバイスメモリ容量変更通知を受信
        /// </summary>
        /// <param name="args">受信したイベント</param>
        //=================================================================
        public void UpdateCapDevice(ParamEventArgs args)
        {
            // Replaces the device size that ReadEntity loaded.
            m_ullCapDevice = GetUInteger(args);
        }

        //=================================================================
        /// <summary>
        /// ラベル容量変更通知を受信
        /// </summary>
        /// <param name="args">受信したイベント</param>
        //=================================================================
        public void UpdateCapLabel(ParamEventArgs args)
        {
            // Replaces the label size that ReadEntity loaded.
            m_ullCapLabel = GetUInteger(args);
        }

        //=================================================================
        /// <summary>
        /// ラッチ/ラベルエリア容量変更通知を受信
        /// </summary>
        /// <param name="args">受信したイベント</param>
        //=================================================================
        public void UpdateCapLatch(ParamEventArgs args)
        {
            // Replaces the latch/label size that ReadEntity loaded.
            m_ullCapLatch = GetUInteger(args);
        }

        //=================================================================
        /// <summary>
        /// ファイルストレージ容量変更通知を受信
        /// </summary>
        /// <param name="args">受信したイベント</param>
        //=================================================================
        public void UpdateCapFileStore(ParamEventArgs args)
        {
            // Replaces the file-storage size that ReadEntity loaded.
            m_ullCapFileStore = GetUInteger(args);
        }
        #endregion

        #region 操作メソッド

        //=================================================================
        /// <summary>
        /// 外部モードからの操作可否制限を実施する。
        /// true：有効
        /// false：無効
        /// </summary>
        /// <returns>操作設定値</returns>
        //=================================================================
        public bool IsAvailable()
        {
            //常に有効
            return true;
        }

        //=================================================================
        /// <summary>
        /// パラメータ通知から容量を抽出する
        /// </summary>
        /// <param name="args">容量通知用イベント</param>
        /// <returns>容量</returns>
        //=================================================================
        protected UInt64 GetUInteger(ParamEventArgs args)
        {
            // Returned unchanged whenever neither branch yields a value.
            UInt64 ret = 0;
            // bParam1 selects the payload: false carries the value in IntParam, and true carries
            // it as text in String.
            if (args.bParam1 == false)
            {
                //コントロール情報へのイベント
                CGCParam_IntermediateParam_UInteger dev = args.IntParam as CGCParam_IntermediateParam_UInteger;
                // An IntParam of any other type yields 0.
                if (dev != null)
                {
                    UInt32 dat = 0;
                    // The intermediate value is 32-bit, so this path never exceeds
                    // UInt32.MaxValue, while the text path can carry a full UInt64.
                    dev.GetUInteger(ref dat);                   
                    ret = dat;
                }
            }
            else
            {
                //FM→表示器へのイベント
                UInt64.TryParse((String)args.String, out ret);
            }

            return ret;
        }
        #endregion
    }
}
