/*
 * Declares an intermediate parameter holding a list of safety communication settings. It is read
 * and written by index, and it also carries a separate remote I/O slave-station list that is
 * exchanged whole.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    using System.Collections.Generic;
    #endregion

    public interface IGCParam_IntermediateParam_SafetyCommunicationSetting :
        IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 AddData(ST_PARAM_SAFETYCOMMUNICATION_SETTING stData);
        UInt32 GetListSize(ref UInt32 dwListSize);
        UInt32 GetAtData(UInt32 dwIndex, ref ST_PARAM_SAFETYCOMMUNICATION_SETTING stData);
        /// <summary>
        /// The getter fills the caller's list through ref, while the setter takes a list by value,
        /// so the two calls differ in how the list is passed.
        /// </summary>
        void GetRemoteIOSettingList(ref List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING> settingList);
        void SetRemoteIOSettingList(List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING> settingList);
        #endregion
    }
}
