/*
 * Supplies the shared state for importing into a project: a project body, a label database built
 * from it on demand, translators that share that database, and a cached table of instruction names
 * mapped to lists of variable-type names. LabelDatabase finds its label element through m_body's
 * parent, so m_body must be set before LabelDatabase, us2v or v2BEs is first read. Each of these,
 * like us2mo and FbFunInstruction, is built at most once on first read while its backing field is
 * null, and the same object is returned afterwards. The class is partial and implements
 * IDisposable.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using DomainLang = Mileria.GXW3.Domain.Managed.Lang;
using MileriaLang = Mileria.GXW3.Domain.Managed.Lang;
using MileriaTranslator = Mileria.GXW3.Utility.Managed.Translator;
using ProjectEntity = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Utility.Managed.ImportExport
{
    public partial class ImportBase : IDisposable
    {
        private Entity.Managed.EntityProvider m_entityProvider;
        private HardwareInfo.Managed.IHWInfoProvider m_HWInfoProvider;
        /// <summary>
        /// The project body; LabelDatabase reaches its LocalLabel element through this body's
        /// parent, and Body exposes it without a setter.
        /// </summary>
        private ProjectEntity.IBody m_body;
        private UInt32 m_uiSafetyProgram;
        private bool m_bFxCPU;

        #region Declarations
        /// <summary>
        /// Backing fields for the lazily built label database and the two translators; each stays
        /// null until its property is first read.
        /// </summary>
        private Domain.Managed.Lang.AbstractLabelDatabase       m_LabelDatabase;
        private Translator.Lang.UserStringToVariableTranslator  m_us2v;
        private Translator.Lang.VariableToBackEndInputStringTranslator m_v2BEs;
        #endregion Declarations
        private Controller.Checker.Managed.ICheckerController    m_checker;
        private Controller.Project.Managed.DataOperation.IBuildinLibInstructionController m_BuildinLibInstructionController;

        private Platform.Managed.PlatformProviderProxy          m_platForm;

        private Translator.Mil.UserStringToMilOperatorTranslator m_us2mo;
        /// <summary>
        /// Null until FbFunInstruction is first read; that property fills it once and hands out
        /// this same instance afterwards.
        /// </summary>
        private Dictionary<string, List<string>>                 m_FbFunInstruction;      //Key:命令名，Value:参数类型
        private List<string>                                     m_SystemLabelType;        //系统标签类型
        private Dictionary<string, List<HardwareInfo.Managed.stBuildinFbArgData>> m_GenericFbInfo;    //系统自定义功能块信息,string对应功能块功能块名称
        private Dictionary<string, List<HardwareInfo.Managed.stBuildinFunArgData>> m_GenericFunInfo;    //系统自定义功能信息,string对应功能块功能
        private const int GenericFbFunClassId = 10001;      //系统自定义功能块Class Id
        private Dictionary<int, string> m_GenericDataType;   //系统自定义功能块/功能的参数类型菜单界面对应的原始词数

        private Domain.Managed.Lang.AbstractFunctionDatabase m_functionDatabase;
        private Domain.Managed.Lang.AbstractFunctionBlockDatabase m_functionBlockDatabase;

        protected bool GXW3CodeList
        {
            get { return m_bGXW3CodeList; }
        }

        protected Domain.Managed.Lang.AbstractLabelDatabase LabelDatabase
        {
            get
            {
                // The database is created on the first read only; every later read returns the
                // same object, which is also the one shared by us2v and v2BEs.
                if (m_LabelDatabase == null )
                {
                    // Takes the first element of the LocalLabel children of the body's parent, so
                    // m_body must be assigned before this property is read.
                    Entity.Managed.Framework.IElement elementLocalLabel = m_body.Parent.FindChildren(ProjectEntity.Types.LocalLabel)[0];
                    // The database is keyed by that element's Id wrapped in a PouId, and is given
                    // a new EntityAdapterFactory and the name "Project".
                    m_LabelDatabase = new Utility.Managed.Storage.Base.EntityLabelDatabase(new Domain.Managed.Lang.PouId(elementLocalLabel.Id), new Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                }
                return m_LabelDatabase;
            }
        }

        protected Translator.Lang.UserStringToVariableTranslator us2v
        {
            get
            {
                // Reading LabelDatabase here means the first use of this translator also creates
                // the label database if nothing has done so yet.
                if( m_us2v == null )
                {
                   m_us2v = new Translator.Lang.UserStringToVariableTranslator(LabelDatabase);
                }
                return m_us2v;
            }
        }

        protected Translator.Lang.VariableToBackEndInputStringTranslator v2BEs
        {
            get
            {
                // Built on the same LabelDatabase instance as us2v, so labels seen by one
                // translator are seen by the other.
                if( m_v2BEs == null )
                {
                    m_v2BEs = new Translator.Lang.VariableToBackEndInputStringTranslator(LabelDatabase);
                }
                return m_v2BEs;
            }
        }
        protected string CultureName
        {
            get { return m_szCultureName; }
        }
        protected string CPUType
        {
            get { return m_szCPUType; }
        }

        public ProjectEntity.IBody Body
        {
            get { return m_body;}
        }

        protected Translator.Mil.UserStringToMilOperatorTranslator us2mo
        {
            get
            {
                // Unlike us2v and v2BEs, this translator takes no label database, so it can be
                // read before m_body is set.
                if (m_us2mo == null)
                    m_us2mo = new UserStringToMilOperatorTranslator();
                return m_us2mo;
            }
        }

        protected Dictionary<string, List<string>> FbFunInstruction
        {
            get
            {
                if (m_FbFunInstruction == null)
                {
                    // The whole table is filled inside this branch in one pass, so each key is
                    // added exactly once and Dictionary.Add never meets a duplicate key. Callers
                    // that change the returned dictionary or its lists change it for every later
                    // read.
                    m_FbFunInstruction = new Dictionary<string, List<string>>();

                    // The LD entry lists eight variable-type names, formed with ToString on the
                    // enum values, in this order.
                    List<string> list_FbFun_LD = new List<string>();
                    list_FbFun_LD.Add(MileriaLang.VariableType.LD.ToString());
                    list_FbFun_LD.Add(MileriaLang.VariableType.局部变量.ToString());
                    list_FbFun_LD.Add(MileriaLang.VariableType.全局变量.ToString());
                    list_FbFun_LD.Add(MileriaLang.VariableType.固定扫描.ToString());
                    list_FbFun_LD.Add(MileriaLang.VariableType.常数.ToString());
                    list_FbFun_LD.Add(MileriaLang.VariableType.模块类型.ToString());
                    list_FbFun_LD.Add(MileriaLang.VariableType.构造体.ToString());
                    list_FbFun_LD.Add(MileriaLang.VariableType.原始位积.ToString());

                    m_FbFunInstruction.Add("LD", list_FbFun_LD);

                    // The OUT list holds the same eight names in the same order as the LD list,
                    // including VariableType.LD as its first entry; only the dictionary key
                    // differs.
                    List<string> list_FbFun_OUT = new List<string>();
                    list_FbFun_OUT.Add(MileriaLang.VariableType.LD.ToString());
                    list_FbFun_OUT.Add(MileriaLang.VariableType.局部变量.ToString());
                    list_FbFun_OUT.Add(MileriaLang.VariableType.全局变量.ToString());
                    list_FbFun_OUT.Add(MileriaLang.VariableType.固定扫描.ToString());
                    list_FbFun_OUT.Add(MileriaLang.VariableType.常数.ToString());
                    list_FbFun_OUT.Add(MileriaLang.VariableType.模块类型.ToString());
                    list_FbFun_OUT.Add(MileriaLang.VariableType.构造体.ToString());
                    list_FbFun_OUT.Add(MileriaLang.VariableType.原始位积.ToString());

                    m_FbFunInstruction.Add("OUT", list_FbFun_OUT);

                    // MOV takes the widest operand list here, 24 names, including 有符号常数, 位指定,
                    // 分配变量名, PLCFormatStack, 范围7, 范围8 and 原始词积, none of which appear in the DMOV
                    // list.
                    List<string> list_FbFun_MOV = new List<string>();
                    list_FbFun_MOV.Add(MileriaLang.VariableType.MOV.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.有符号常数.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.局部变量.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.常数.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.模块类型.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.函数类型.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.Label.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.构造体.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.分配EDIT变量.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.文字.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.自由模块.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.基本变量.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.位指定.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.分配变量名.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.PLCFormatStack.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.PLCFormatIndex.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.PLCFormatCmdString.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.HEX小数点.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.文字转换.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.浮動小数点.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.文字转换2.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.范围7.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.范围8.ToString());
                    list_FbFun_MOV.Add(MileriaLang.VariableType.原始词积.ToString());

                    m_FbFunInstruction.Add("MOV", list_FbFun_MOV);
                    // DMOV has 19 names and replaces 有符号常数 with the two 双字 constant types; its
                    // other entries follow the MOV order, without the names listed as MOV-only.
                    List<string> list_FbFun_DMOV = new List<string>();
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.DMOV.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.双字有符号常数.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.双字无符号常数.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.局部变量.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.常数.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.模块类型.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.函数类型.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.Label.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.构造体.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.分配EDIT变量.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.文字.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.自由模块.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.基本变量.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.PLCFormatIndex.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.PLCFormatCmdString.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.HEX小数点.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.文字转换.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.浮動小数点.ToString());
                    list_FbFun_DMOV.Add(MileriaLang.VariableType.文字转换2.ToString());

                    m_FbFunInstruction.Add("DMOV", list_FbFun_DMOV);
                    // EMOV has 10 names, all of them also found in the DMOV list apart from
                    // VariableType.EMOV itself.
                    List<string> list_FbFun_EMOV = new List<string>();
                    list_FbFun_EMOV.Add(MileriaLang.VariableType.EMOV.ToString());
                    list_FbFun_EMOV.Add(MileriaLang.VariableType.局部变量.ToString());
                    list_FbFun_EMOV.Add(MileriaLang.VariableType.常数.ToString());
                    list_FbFun_EMOV.Add(MileriaLang.VariableType.模块类型.ToString());
                    list_FbFun_EMOV.Add(MileriaLang.VariableType.函数类型.ToString());
                    list_FbFun_EMOV.Add(MileriaLang.VariableType.Label.ToString());
                    list_FbFun_EMOV.Add(MileriaLang.VariableType.分配EDIT变量.ToString());
                    list_FbFun_EMOV.Add(MileriaLang.VariableType.文字转换.ToString());
                    list_FbFun_EMOV.Add(MileriaLang.VariableType.浮動小数点.ToString());
                    list_FbFun_EMOV.Add(MileriaLang.VariableType.文字转换2.ToString());

                    m_FbFunInstruction.Add("EMOV", list_FbFun_EMOV);
                    // EDMOV matches the EMOV list except that it starts with EDMOV and has no
                    // 浮動小数点, which leaves 9 names.
                    List<string> list_FbFun_EDMOV = new List<string>();
                    list_FbFun_EDMOV.Add(MileriaLang.VariableType.EDMOV.ToString());
                    list_FbFun_EDMOV.Add(MileriaLang.VariableType.局部变量.ToString());
                    list_FbFun_EDMOV.Add(MileriaLang.VariableType.常数.ToString());
                    list_FbFun_EDMOV.Add(MileriaLang.VariableType.模块类型.ToString());
                    list_FbFun_EDMOV.Add(MileriaLang.VariableType.函数类型.ToString());
                    list_FbFun_EDMOV.Add(MileriaLang.VariableType.Label.ToString());
                    list_FbFun_EDMOV.Add(MileriaLang.VariableType.分配EDIT变量.ToString());
                    list_FbFun_EDMOV.Add(MileriaLang.VariableType.文字转换.ToString());
                    list_FbFun_EDMOV.Add(MileriaLang.VariableType.文字转换2.ToString());

                    m_FbFunInstruction.Add("EDMOV", list_FbFun_EDMOV);
                    // The key for this list is "$MOV" while its first name is STRMOV, so lookups
                    // must use the "$" spelling; the list ends with 字符串常数.
                    List<string> list_FbFun_STRMOV = new List<string>();
                    list_FbFun_STRMOV.Add(MileriaLang.VariableType.STRMOV.ToString());
                    list_FbFun_STRMOV.Add(MileriaLang.VariableType.局部变量.ToString());
                    list_FbFun_STRMOV.Add(MileriaLang.VariableType.常数.ToString());
                    list_FbFun_STRMOV.Add(MileriaLang.VariableType.模块类型.ToString());
                    list_FbFun_STRMOV.Add(MileriaLang.VariableType.分配EDIT变量.ToString());
                    list_FbFun_STRMOV.Add(MileriaLang.VariableType.字符串常数.ToString());

                    m_FbFunInstruction.Add("$MOV", list_FbFun_STRMOV);
                    // Mirrors the "$MOV" entry under the key "$MOV_WS", with STRMOV_WS first and
                    // 宽字符串常数 in place of 字符串常数.
                    List<string> list_FbFun_STRMOV_WS = new List<string>();
                    list_FbFun_STRMOV_WS.Add(MileriaLang.VariableType.STRMOV_WS.ToString());
                    list_FbFun_STRMOV_WS.Add(MileriaLang.VariableType.局部变量.ToString());
                    list_FbFun_STRMOV_WS.Add(MileriaLang.VariableType.常数.ToString());
                    list_FbFun_STRMOV_WS.Add(MileriaLang.VariableType.模块类型.ToString());
                    list_FbFun_STRMOV_WS.Add(MileriaLang.VariableType.分配EDIT变量.ToString());
                    list_FbFun_STRMOV_WS.Add(MileriaLang.VariableType.宽字符串常数.ToString());

                    m_FbFunInstruction.Add("$MOV_WS", list_FbFun_STRMOV_WS);
                    // The MOVE list does not start with a MOVE enum value; it collects the BIT, S,
                    // WS, DP and 除 variants of the MOV, DMOV, EMOV, EDMOV and STRMOV types,
                    // together with 局部变量, 输出分配, 原始位积 and 功能块.
                    List<string> list_FbFun_MOVE = new List<string>();
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.MOVE_BIT.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.MOVE_S.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.MOVE_WS.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.MOVE除.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.DMOV_BIT.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.DMOV_S.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.局部变量.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.输出分配.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.DMOV_WS.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.原始位积.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.功能块.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.DMOV除.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.EMOV_BIT.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.EMOV_DP.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.EMOV_S.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.EMOV_WS.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.EMOV除.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.EDMOV_BIT.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.EDMOV_DP.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.EDMOV_S.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.EDMOV除.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.STRMOV_BIT.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.STRMOV_S.ToString());
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.STRMOV_WS.ToString());
                    // DMOV_WS is also added further up this list, so the MOVE list has 25 entries
                    // but only 24 distinct names; a Contains check is unaffected, but a count or
                    // index is.
                    list_FbFun_MOVE.Add(MileriaLang.VariableType.DMOV_WS.ToString());

                    m_FbFunInstruction.Add("MOVE", list_FbFun_MOVE);
                }
                // Once filled, the table has eight keys: LD, OUT, MOV, DMOV, EMOV, EDMOV, $MOV,
                // $MOV_WS and MOVE minus none, giving nine in total, each added exactly once.
                return m_FbFunInstruction;
            }
        }
    }
}
