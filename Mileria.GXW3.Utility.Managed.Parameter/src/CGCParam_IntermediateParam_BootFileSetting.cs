#region using
using System;
using System.Collections.Generic;
using System.Linq;
#endregion using

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <see cref="ST_PARAM_BOOTFILE_SETTING" />
    public class ST_PARAM_BOOTFILE_SETTING
    {
        /// <summary>
        /// データ種別(システムパラメータ)
        /// </summary>
        public const UInt32 DataTypeSystemParameter = 0;
        /// <summary>
        /// データ種別(CPUパラメータ)
        /// </summary>
        public const UInt32 DataTypeCpuParameter = 1;
        /// <summary>
        /// データ種別(ユニットパラメータ)
        /// </summary>
        public const UInt32 DataTypeUnitParameter = 2;
        /// <summary>
        /// データ種別(拡張ユニットパラメータ)
        /// </summary>
        public const UInt32 DataTypeExUnitParameter = 3;
        /// <summary>
        /// データ種別(リモートパスワード)
        /// </summary>
        public const UInt32 DataTypeRemotePassword = 4;
        /// <summary>
        /// データ種別(グローバルラベル)
        /// </summary>
        public const UInt32 DataTypeGlobalLabel = 5;
        /// <summary>
        /// データ種別(プログラムファイル)
        /// </summary>
        public const UInt32 DataTypeProgramFile = 6;
        /// <summary>
        /// データ種別(FBファイル)
        /// </summary>
        public const UInt32 DataTypeFBFile = 7;
        /// <summary>
        /// データ種別(デバイスコメント)
        /// </summary>
        public const UInt32 DataTypeDeviceComment = 8;
        /// <summary>
        /// データ種別(デバイスイニシャル値)
        /// </summary>
        public const UInt32 DataTypeDeviceInitialVal = 9;
        /// <summary>
        /// データ種別(プロトコルパラメータ)
        /// </summary>
        public const UInt32 DataTypeProtocolParameter = 10;
        /// <summary>
        /// データ種別(グローバルラベルイニシャル値)
        /// </summary>
        public const UInt32 DataTypeGlobalLabelInitValue = 11;
        /// <summary>
        /// データ種別(プログラムファイルイニシャル値)
        /// </summary>
        public const UInt32 DataTypeProgramFileInitValue = 12;
        /// <summary>
        /// データ種別(Reconstruction知識情報リソース)
        /// </summary>
        public const UInt32 DataTypeReconstructionInfo = 13;
        /// <summary>
        /// データ種別(コンピュータユニットデプロイメント(手動配置))
        /// </summary>
        public const UInt32 DataTypeCompuProfManualDeploy = 15;
        /// <summary>
        /// データ種別(コンピュータユニットデプロイメント(自動配置))
        /// </summary>
        public const UInt32 DataTypeCompuProfAutoDeploy = 14;
        /// <summary>
        /// データ種別(なし)
        /// </summary>
        public const UInt32 DataTypeNone = 255;
        /// <summary>
        /// データ種別
        /// </summary>
        public UInt32 dwDataType;
        /// <summary>
        /// ファイル名
        /// </summary>
        public string szFileName;
        /// <summary>
        /// 拡張子
        /// </summary>
        public string szExtName;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ST_PARAM_BOOTFILE_SETTING()
        {
            // 0 equals DataTypeSystemParameter, so a new entry reads as that type rather than
            // DataTypeNone.
            dwDataType = (uint)0;
            szFileName = "";
            szExtName = "";
        }
    };

    /// <see cref="CGCParam_IntermediateParam_BootFileSetting" />
    public class CGCParam_IntermediateParam_BootFileSetting : CGCParam_IntermediateParam, IGCParam_IntermediateParam_BootFileSetting
    {
        /// <summary>
        ///  起動ファイル設定
        /// </summary>
        private List<ST_PARAM_BOOTFILE_SETTING> m_stBootFileSettingList;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CGCParam_IntermediateParam_BootFileSetting()
        {
            // The type code identifies the boot file holder to the base class.
            SetIntermediateType((uint)34);
            this.m_stBootFileSettingList = new List<ST_PARAM_BOOTFILE_SETTING>();
        }

        /// <see cref="ST_PARAM_BOOTFILE_SETTING" />
        public virtual uint AddData(ST_PARAM_BOOTFILE_SETTING stBootFileSetting)
        {
            // Stored by reference in call order; the index order is the order of addition.
            this.m_stBootFileSettingList.Add(stBootFileSetting);
            return (uint)0;
        }

        /// <summary>
        /// List 個数を取得する。
        /// </summary>
        /// <param name="lpdwListSize"></param>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            lpdwListSize = ((uint)(this.m_stBootFileSettingList.Count));
            return (uint)0;
        }

        /// <see cref="ST_PARAM_BOOTFILE_SETTING" />
        public virtual uint GetAtData(uint dwIndex, ref ST_PARAM_BOOTFILE_SETTING lpstBootFileSetting)
        {
            // The index is cast to int; out-of-range values throw ArgumentOutOfRangeException.
            List<ST_PARAM_BOOTFILE_SETTING> list = this.m_stBootFileSettingList;
            lpstBootFileSetting = list[((int)(dwIndex))];
            return (uint)0;
        }
    }
}
