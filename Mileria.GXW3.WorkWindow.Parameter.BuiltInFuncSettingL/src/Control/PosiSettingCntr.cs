/*
 * Drives the positioning dialog of one axis over the IParam model. Snapshot, default, check, end
 * setting and cancel name their target through ParamIDUtil.GetFunc, using the pattern "AXIS{0:0}"
 * and the axis number fixed at construction. Per-parameter requests pass the caller's ID name
 * straight through. ParamEndSetting is called only after a check that returns NoError.
 * FormatException is swallowed at dialog level but rethrown for per-parameter calls.
 */
using System;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Model;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Control
{
    /// <summary>
    /// 位置決め設定ダイアログコントローラ用コントロールクラス
    /// </summary>
    public class PosiSettingCntr : IParameterOperation
    {
        IParam m_model;

        /// <summary>
        /// Axis number from the constructor, never reassigned, so all dialog-level calls of one
        /// instance share one target.
        /// </summary>
        int m_axis;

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
                // The catch rethrows with a bare throw, so the caller sees the model's
                // FormatException with its stack trace.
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

        /// <summary>
        /// &lt;デフォルト値&gt;ボタンが押下された場合に呼ばれる
        /// </summary>
        public void ProcDefaultButton()
        {
            // GetFunc runs before the try, so a FormatException from building the name reaches the
            // caller; one from ParamDefault is swallowed.
            string func = ParamIDUtil.GetFunc("AXIS{0:0}", m_axis);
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
            CheckResultData result;

            try
            {
                string func = ParamIDUtil.GetFunc("AXIS{0:0}", m_axis);
                result = m_model.ParamCheck(func);
            }
            catch (System.FormatException)
            {
                // A FormatException gives an empty string with NoError, so ProcEndSettingButton
                // will go on to try ParamEndSetting.
                result = new CheckResultData("", ErrorID.NoError);
            }

            return result;
        }

        public CheckResultData ProcEndSettingButton()
        {
            // The check comes first; any result other than NoError is returned without calling
            // ParamEndSetting.
            CheckResultData result = ProcCheckButton();

            try
            {
                if (result.ErrorID == ErrorID.NoError)
                {
                    string func = ParamIDUtil.GetFunc("AXIS{0:0}", m_axis);
                    m_model.ParamEndSetting(func);
                }
            }
            catch (System.FormatException)
            {
                // A FormatException from GetFunc or from ParamEndSetting still yields NoError with
                // an empty string.
                result = new CheckResultData("", ErrorID.NoError);
            }

            return result;
        }

        /// <summary>
        /// &lt;キャンセル&gt;ボタンが押下された場合に呼ばれる
        /// </summary>
        public void ProcCancelButton()
        {
            try
            {
                string func = ParamIDUtil.GetFunc("AXIS{0:0}", m_axis);
                m_model.ParamCancel(func);
            }
            catch (System.FormatException)
            {
            }
        }

        /// <summary>
        /// スペシャルツールダイアログを表示する直前に呼ばれる
        /// </summary>
        public void InitOnShowDialog()
        {
            try
            {
                // A FormatException while building the target or requesting the snapshot is
                // swallowed, so showing the dialog is not stopped.
                string target = ParamIDUtil.GetFunc("AXIS{0:0}", m_axis);
                m_model.DataSnapShotRequest(target);
            }
            catch (System.FormatException)
            {
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PosiSettingCntr(IParam model, int axis)
        {
            m_model = model;
            m_axis = axis;

            // The handler filters nothing, so every ParamChanged the model raises reaches this
            // controller's listeners.
            m_model.ParamChanged += new EventHandler<ParamChangedArgs>(OnParameterChagend);
        }

        /// <summary>
        /// パラメータ変更通知ハンドラ
        /// </summary>
        private void OnParameterChagend(object sender, ParamChangedArgs args)
        {
            // Without listeners the notification is dropped; otherwise the args are passed on
            // unchanged with this controller as sender.
            if (ParamChanged != null)
            {
                ParamChanged(this, args);
            }
        }
    }
}
