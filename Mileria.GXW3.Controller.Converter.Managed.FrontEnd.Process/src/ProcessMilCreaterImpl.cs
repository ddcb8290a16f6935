/*
 * Constructs the statement generator for one root name. It stores the body and root name and looks
 * up the CPU program setting for that root. It then creates helpers according to two checks: all
 * three helpers (process key, argument holder and variable cache), only the argument holder and
 * cache, or none, with the rest left null.
 */
using System;
using Mileria.GXW3.Controller.Converter.Managed.Dolphin.Base;
using Mileria.GXW3.Domain.Managed.Lang;

using DomainLangManaged = Mileria.GXW3.Domain.Managed.Lang;
using LibraryControllerManaged = Mileria.GXW3.Controller.Library.Managed;
using StandardBase = Mileria.GXW3.Controller.Library.Managed.StandardLibrary;
using DomainStatement = Mileria.GXW3.Domain.Managed.Lang.Statement;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using ReferenceDataLabelBuilder = Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Domain.Managed.Register;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.ServiceBus.Managed.Context;
using Mileria.GXW3.Controller.Converter.Managed.Dolphin;
using Mileria.GXW3.Controller.Converter.Managed.Dolphin.Mil.Process;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Base;
using Mileria.GXW3.Controller.Converter.Managed.Dolphin.Source;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process
{
    /// <summary>
    /// 命令文生成
    /// </summary>
    public partial class ProcessMilCreaterImpl
    {
        #region メンバ変数

        private string m_szRootName;

        private IBody m_bodyData;

        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject m_project;

        private IParameterCpuProgramSetting m_cpuProgramSetting;

        /// <summary>
        /// Non-null only when AllowUsingAllMethod returned true during construction, so other code
        /// must not assume it is set.
        /// </summary>
        private ProcessKey m_processKey;

        private ProcessMilArg m_processMilArg;

        /// <summary>
        /// Keys compare ignoring case under the current culture, so "Abc" and "ABC" map to the same
        /// entry. Null when neither constructor check passes.
        /// </summary>
        private Dictionary<string, Variable> m_VariableCache;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ProcessMilCreaterImpl(IBody bodyData, string szRootName)
        {
            m_szRootName = szRootName;
            m_bodyData = bodyData;
            // No project is passed to the constructor, so this field starts as null.
            m_project = null;

            // Resolved before the branch below because the ProcessKey constructor takes this
            // setting as an argument.
            m_cpuProgramSetting = this.FindProgramSettingParameterElememt(szRootName);

            // 全メソッド必須（再帰の親でありBody構造体の配下PRG/FBとユーザ操作IEC-FBに限る）の場合は、処理に必要なクラスをインスタンス化。
            if (this.AllowUsingAllMethod())
            {
                this.m_processKey = new ProcessKey(bodyData, m_cpuProgramSetting, szRootName);
                this.m_processMilArg = new ProcessMilArg();
                this.m_VariableCache = new Dictionary<string, Variable>(GXW3StringComparer.CurrentCultureIgnoreCase);
            }
            // m_ProcessKey以外メソッドで利用するものは使用可能
            else if (this.IsUserTagFB())
            {
                this.m_processKey = null;
                this.m_processMilArg = new ProcessMilArg();
                this.m_VariableCache = new Dictionary<string, Variable>(GXW3StringComparer.CurrentCultureIgnoreCase);
            }
            else
            {
                // Neither check passed, so all three helpers stay null.
                this.m_processKey = null;
                this.m_processMilArg = null;
                this.m_VariableCache = null;
            }
        }

        #endregion
    }
}
