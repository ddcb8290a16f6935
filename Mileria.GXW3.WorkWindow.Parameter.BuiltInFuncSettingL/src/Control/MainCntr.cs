/*
 * Controller for the main setting screen. It forwards per-parameter calls, bulk initialisation,
 * full listing and function error queries to IParam, and uses the fixed target "ALL" for the
 * Default and Check buttons. Unlike the channel and axis controllers, ending the setting only runs
 * the check and never calls ParamEndSetting. Cancel and InitOnShowDialog have empty bodies. Model
 * change notifications are re-raised with this controller as sender.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Model;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Control
{
    /// <summary>
    /// スペシャルツール本体コントローラ用コントロールクラス
    /// </summary>
    public class MainCntr : IParameterOperationMain
    {
        IParam m_model;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainCntr(IParam model)
        {
            m_model = model;

            // Subscribed once at construction; the handler forwards every model change without
            // filtering.
            m_model.ParamChanged += new EventHandler<ParamChangedArgs>(OnParameterChagend);
        }

        public event EventHandler<ParamChangedArgs> ParamChanged;

        public ErrorID ParamChangeRequest(string targetIDName, int value)
        {
            ErrorID result = ErrorID.NoError;

            try
            {
                result = m_model.ParamChangeRequest(targetIDName, value);
            }
            catch (System.FormatException)
            {
                // Rethrown as is, so callers still receive the model's FormatException.
                throw;
            }

            return result;
        }

        public void SetParam(string targetIDName, int value)
        {
            try
            {
                m_model.SetParam(targetIDName, value);
            }
            catch (System.FormatException)
            {
                throw;
            }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<string> SetAllParamInit(Dictionary<string, int> allParamDic)
        {
            try
            {
                // The model's collection is returned as is; a FormatException from the model
                // reaches the caller.
                return m_model.SetAllParamInit(allParamDic);
            }
            catch (System.FormatException)
            {
                throw;
            }
        }

        public ParamBase GetParam(string targetIDName)
        {
            ParamBase result = null;

            try
            {
                result = m_model.GetParam(targetIDName);
            }
            catch (System.FormatException)
            {
                throw;
            }

            return result;
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<ParamBase> GetAllParam()
        {
            // No try here, so any exception from GetAllParam reaches the caller directly.
            return m_model.GetAllParam();
        }

        public bool GetFuncError(string targetFunc)
        {
            try
            {
                return m_model.GetFuncError(targetFunc);
            }
            catch (System.FormatException)
            {
                throw;
            }
        }

        /// <summary>
        /// &lt;デフォルト値&gt;ボタンが押下された場合に呼ばれる
        /// </summary>
        public void ProcDefaultButton()
        {
            // The model gets the literal "ALL" as target instead of a name built by
            // ParamIDUtil.GetFunc.
            string func = "ALL";
            try
            {
                m_model.ParamDefault(func);
            }
            catch (System.FormatException)
            {
            }
        }

        /// <summary>
        /// &lt;設定完了&gt;ボタンが押下された場合に呼ばれる
        /// </summary>
        public CheckResultData ProcCheckButton()
        {
            // Both paths assign it, so null comes back only if ParamCheck itself returns null.
            CheckResultData result = null;

            try
            {
                string func = "ALL";
                result = m_model.ParamCheck(func);
            }
            catch (System.FormatException)
            {
                // A FormatException becomes an empty string with NoError, which the view reads as
                // a passed check.
                result = new CheckResultData("", ErrorID.NoError);
            }

            return result;
        }

        public CheckResultData ProcEndSettingButton()
        {
            // Only the check runs; ParamEndSetting is never called for "ALL", so the result is
            // exactly what ProcCheckButton returns.
            return ProcCheckButton();
        }

        /// <summary>
        /// &lt;キャンセル&gt;ボタンが押下された場合に呼ばれる
        /// </summary>
        public void ProcCancelButton()
        {
        }

        /// <summary>
        /// スペシャルツールダイアログを表示する直前に呼ばれる
        /// </summary>
        public void InitOnShowDialog()
        {
        }

        /// <summary>
        /// パラメータ変更通知ハンドラ
        /// </summary>
        private void OnParameterChagend(object sender, ParamChangedArgs args)
        {
            // Re-raised with this controller as sender; with no listener nothing happens.
            if (ParamChanged != null)
            {
                ParamChanged(this, args);
            }
        }
    }
}
