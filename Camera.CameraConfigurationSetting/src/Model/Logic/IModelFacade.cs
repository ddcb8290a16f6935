/*
 * Declares what the views call to read, change, reset to default, snapshot, roll back and finish
 * the parameters of one setting. Each call is keyed by a SettingID and, for a single parameter,
 * also by an idName. DataChanged and OnDataChange carry change notices back to the views.
 */
using System;
using System.Collections.ObjectModel;
using Camera.CameraConfigurationSetting.Common.Utility;
using Camera.CameraConfigurationSetting.Model.Entity.Parameter;
using Camera.CameraConfigurationSetting.Model.ValueObjects;

namespace Camera.CameraConfigurationSetting.Model.Logic
{
    /// <summary>The views' access to the setting models, one per SettingID.</summary>
    internal interface IModelFacade
    {
        event EventHandler<DataChangedArgs> DataChanged;
        ErrorID ParamChangedRequest<T>(SettingID settingID, string idName, T targetValue);
        ParamBase<T> GetParam<T>(SettingID settingID, string idName);
        void ParamDefault(SettingID settingID, string idName);
        void ParamDefault(SettingID settingID);
        void DataSnapShotRequest(SettingID settingID);
        void ParamRollBack(SettingID settingID);
        ReadOnlyCollection<CheckResult> ParamEndSetting(SettingID settingID);
        void OnDataChange(SettingID settingID);
    }
}
