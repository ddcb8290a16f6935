namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View
{
    using System.Collections.Generic;

    /// <summary>
    /// パラメータUI表示データクラス
    /// </summary>
    public class ParamUIData
    {
        #region メンバ変数
        /// <summary>
        /// パラメータのIDNameメンバ変数
        /// </summary>
        private string m_idName;

        /// <summary>
        /// パラメータの表示名メンバ変数
        /// </summary>
        private string m_displayName;

        /// <summary>
        /// パラメータガイダンスメンバ変数
        /// </summary>
        private string m_guidance;
        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="idName">パラメータのIDName</param>
        /// <param name="displayName">パラメータの表示名</param>
        /// <param name="guidance">パラメータガイダンス</param>
        public ParamUIData(string idName, string displayName, string guidance)
        {
            // The values are stored as given; null is allowed, and there are no setters, so they
            // never change after construction.
            this.m_idName = idName;
            this.m_displayName = displayName;
            this.m_guidance = guidance;
        }

        #region プロパティ
        /// <summary>
        /// Gets パラメータのIDName
        /// </summary>
        public string IDName
        {
            get
            {
                return this.m_idName;
            }
        }

        /// <summary>
        /// Gets パラメータの表示名
        /// </summary>
        public string DisplayName
        {
            get
            {
                return this.m_displayName;
            }
        }

        /// <summary>
        /// Gets パラメータガイダンス
        /// </summary>
        public string Guidance
        {
            get
            {
                return this.m_guidance;
            }
        }
        #endregion
    }

    /// <summary>
    /// 単位付きパラメータUI表示データクラス
    /// </summary>
    public class ParamUIDataWithUnit : ParamUIData
    {
        #region メンバ変数
        /// <summary>
        /// パラメータの単位名メンバ変数
        /// </summary>
        private string m_unit;
        #endregion

        #region プロパティ
        /// <summary>
        /// Gets 単位
        /// </summary>
        public string Unit
        {
            get
            {
                return this.m_unit;
            }
        }
        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="idName">パラメータのIDName</param>
        /// <param name="displayName">パラメータの表示名</param>
        /// <param name="guidance">パラメータガイダンス</param>
        /// <param name="unit">単位</param>
        public ParamUIDataWithUnit(string idName, string displayName, string guidance, string unit)
            : base(idName, displayName, guidance)
        {
            // The unit is stored as given and is read-only after construction.
            this.m_unit = unit;
        }
    }

    /// <summary>
    /// 選択肢付きパラメータUI表示データクラス
    /// </summary>
    public class ParamUIDataWithValues : ParamUIData
    {
        #region メンバ変数
        /// <summary>
        /// パラメータの表示名＋値辞書メンバ変数
        /// </summary>
        private Dictionary<int, string> m_displayValueDic;
        #endregion
        #region プロパティ
        /// <summary>
        /// Gets パラメータの表示名＋値辞書
        /// </summary>
        public Dictionary<int, string> DisplayValues
        {
            // This returns the stored dictionary itself, so changes made by the caller also change
            // this object's choices.
            get
            {
                return this.m_displayValueDic;
            }
        }
        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="idName">パラメータのIDName</param>
        /// <param name="displayName">パラメータの表示名</param>
        /// <param name="guidance">パラメータガイダンス</param>
        /// <param name="displayValueDic">パラメータの表示名＋値辞書</param>
        public ParamUIDataWithValues(string idName, string displayName, string guidance, Dictionary<int, string> displayValueDic)
            : base(idName, displayName, guidance)
        {
            // The reference is kept rather than copied, so later changes to the caller's
            // dictionary show up in DisplayValues.
            this.m_displayValueDic = displayValueDic;
        }
    }
}
