/*
 * Adapts the IParam model to the counter dialog of one channel. Each dialog-level request names
 * its target by passing the pattern "CH{0:0}" and the channel number to ParamIDUtil.GetFunc.
 * Per-parameter calls pass the caller's ID name through unchanged. The constructor subscribes to
 * the model's ParamChanged event, so the view listens only to this controller. Dialog-level
 * methods swallow FormatException, while per-parameter methods let it reach the caller.
 */
using System;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Model;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Control
{
    /// <summary>
    /// カウンタ装置設定ダイアログコントローラ用コントロールクラス
    /// </summary>
    public class CounterSettingCntr : IParameterOperation
    {
        IParam m_model;

        /// <summary>
        /// Channel number fed into the "CH{0:0}" pattern; it is set once in the constructor, so
        /// every dialog target of an instance is the same.
        /// </summary>
        int m_ch;

        public event EventHandler<ParamChangedArgs> ParamChanged;

        /// <summary>
        /// スペシャルツールダイアログを表示する直前に呼ばれる
        /// </summary>
        public void InitOnShowDialog()
        {
            try
            {
                // A FormatException from building the name or from the snapshot request is
                // swallowed, so showing the dialog goes ahead.
                string target = ParamIDUtil.GetFunc("CH{0:0}", m_ch);
                m_model.DataSnapShotRequest(target);
            }
            catch (System.FormatException)
            {
            }
        }

        public ErrorID ParamChangeRequest(string targetIDName, int value)
        {
            ErrorID result = ErrorID.NoError;

            try
            {
                result = m_model.ParamChangeRequest(targetIDName, value);
            }
            catch (System.FormatException)
            {
                // A bare throw rethrows the same exception with its stack trace, so the caller
                // sees the model's FormatException as is.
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
            // The name is built outside the try, so a FormatException from GetFunc reaches the
            // caller; only one from ParamDefault is swallowed.
            string func = ParamIDUtil.GetFunc("CH{0:0}", m_ch);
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
                string func = ParamIDUtil.GetFunc("CH{0:0}", m_ch);
                result = m_model.ParamCheck(func);
            }
            catch (System.FormatException)
            {
                // A FormatException is turned into an empty string with NoError, which the caller
                // reads as a passed check.
                result = new CheckResultData("", ErrorID.NoError);
            }

            return result;
        }

        public CheckResultData ProcEndSettingButton()
        {
            // The check runs first; any ErrorID other than NoError skips ParamEndSetting and is
            // returned to the view as is.
            CheckResultData result = ProcCheckButton();

            try
            {
                if (result.ErrorID == ErrorID.NoError)
                {
                    string func = ParamIDUtil.GetFunc("CH{0:0}", m_ch);
                    m_model.ParamEndSetting(func);
                }
            }
            catch (System.FormatException)
            {
                // The same NoError result is returned whether GetFunc or ParamEndSetting threw.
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
                string func = ParamIDUtil.GetFunc("CH{0:0}", m_ch);
                m_model.ParamCancel(func);
            }
            catch (System.FormatException)
            {
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CounterSettingCntr(IParam model, int ch)
        {
            m_model = model;
            m_ch = ch;

            // The handler does no filtering, so every ParamChanged the model raises is forwarded,
            // whatever parameter it concerns.
            m_model.ParamChanged += new EventHandler<ParamChangedArgs>(OnParameterChagend);
        }

        /// <summary>
        /// パラメータ変更通知ハンドラ
        /// </summary>
        private void OnParameterChagend(object sender, ParamChangedArgs args)
        {
            // With no subscriber the notification is dropped; the args pass through unchanged.
            if (ParamChanged != null)
            {
                ParamChanged(this, args);
            }
        }
    }
}
