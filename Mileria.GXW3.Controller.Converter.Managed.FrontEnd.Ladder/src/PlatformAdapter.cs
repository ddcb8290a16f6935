/*
 * Wraps the entity storage and the label, function and function block databases of one ladder
 * body, so that ladder front-end code can read and convert entities through one object. The
 * constructor gets the header id and the storages from the AdapterFactory. It then reads the
 * body's root name and rebuilds every database, the translator context and m_szRootName against
 * that root, so all later lookups are scoped to it. Conversions between user strings and Variable
 * objects go through translators that are created on first use and bound to LabelDatabase.
 * Undefined-label checks walk nested array, instance and modified variables recursively, and
 * option, checker and storage helpers look up the body by BodyId on demand.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using System;
using System.Linq;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder
{
    /// <summary>
    ///  プラットフォームレイヤが既存でもっているデータベースアクセサ、およびエンティティストレージを合わせ持つアダプタクラスです。
    ///  Gxw3.FrontEnd.Ladder.Model で、 Entity を操作する唯一の入り口の想定。
    /// </summary>
    public class PlatformAdapter
    {
        //各種データベース
        public AbstractLabelDatabase LabelDatabase;
        /// <summary>
        /// Lookups through this wrapper go to LabelDatabase underneath; after construction it wraps
        /// the EntityLabelDatabase built for the body's own root.
        /// </summary>
        public AbstractLabelDatabase CachedLabelDatabase;
        /// <summary>
        /// Keyed by ladder POU id, which is why GetFunctionBlockDef converts the header element id
        /// before calling GetDef.
        /// </summary>
        public AbstractFunctionBlockDatabase FunctionBlockDatabase;
        /// <summary>
        /// Looked up by function name together with m_szRootName, as GetFunctionDef shows.
        /// </summary>
        public AbstractFunctionDatabase FunctionDatabase;

        /// <summary>
        /// Created on the first VariableToUserString call and then reused; it keeps whatever
        /// LabelDatabase instance was current at that moment.
        /// </summary>
        VariableToUserStringTranslator m_v2us;
        /// <summary>
        /// Shared by UserStringToVariable and UserStringToVariableForCommon, so the error list that
        /// the second one reads belongs to this single instance.
        /// </summary>
        UserStringToVariableTranslator m_us2v;

        /// <summary>
        /// Built on first access of ProcessFunctionChecker and then reused.
        /// </summary>
        private ProcessFunctionChecker m_processFunctionChecker;
        /// <summary>
        /// Built on first access of UserTagFbUsabilityChecker and then reused.
        /// </summary>
        private UserTagFbUsabilityChecker m_userTagFbUsabilityChecker;

        //ストレージにアクセスする上で必要となるエンティティIDはここで保有。
        //無保証
        public ulong BodyId;
        /// <summary>
        /// Resolved from BodyId by the factory in the constructor and passed to both
        /// EntityLabelDatabase instances.
        /// </summary>
        public Id HeaderId;
        //無保証
        AdapterFactory AdapterFactory;

        /// <summary>
        /// Set near the end of the constructor to a context scoped to the body's root name.
        /// </summary>
        public TranslatorContext TranslatorContext;
        /// <summary>
        /// Instance-level provider used for most element and root lookups in this class;
        /// GetBodyElement and IsM2GProject open their own short-lived providers instead.
        /// </summary>
        EntityProvider EntityProvider = new EntityProvider();

        /// <summary>
        /// Starts as "Project" but is overwritten in the constructor with the ladder body's
        /// RootName; GetFunctionDef and ProcessFunctionChecker read the overwritten value.
        /// </summary>
        public String m_szRootName = "Project";

        /// <summary>
        /// Runs once per process before the type is first used, activating the id generator and the
        /// id translators before any instance creates ids or translates variables.
        /// </summary>
        static PlatformAdapter()
        {
            GuidIdHandler.ActivateGenerator();
            GuidIdHandler.ActivateTranslator();
            LabelIdHandler.ActivateTranslator();
            IntIdHandler.ActivateTranslator();
            PouIdHandler.ActivateTranslator();
        }

        /// <summary>
        /// Assigned once in the constructor from the first item of the tuple that CreateStorages
        /// returns.
        /// </summary>
        internal ILadderStorage LadderStorage { get; private set; }

        /// <summary>
        /// Assigned once in the constructor from the second item of that tuple.
        /// </summary>
        internal IMilStorage MilStorage { get; private set; }

        //アダプタ側がブロック数計算を行わなくなったので、本チェックは不要と考えるが・・・・
        internal int iBlockCountForTransition { get; set; }
        internal bool bBlockCountOver { get; set; }

        internal bool IsTranslateForPLCRead { get; set; }

        internal bool IsChangedUndefinedLabelToDefined { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ラダーボディのエンティティID</param>
        /// <param name="factory">上位層が DLL ロード関数を通じて AdapterFactory に渡した GetAccessor() などの、PlatformAdapter を構成するための情報へのアクセサ</param>
        /// <param name="szRootName">エンティティルート名</param>
        public PlatformAdapter(UInt64 id, AdapterFactory factory, String szRootName = "Project")
        {
            // Order matters from here on: the header id, the storages and the root-specific
            // databases all depend on the factory and BodyId that are stored first.
            this.AdapterFactory = factory;
            this.BodyId = id;
            this.HeaderId = factory.GetHeaderId(id);
            EntityLabelDatabase elabel = new EntityLabelDatabase(HeaderId, factory, szRootName);
            this.LabelDatabase = new CachedAbstractLabelDatabase(elabel);
            this.FunctionDatabase = new EntityFunctionDatabase(factory, szRootName);
            this.FunctionBlockDatabase = new EntityFunctionBlockDatabase(factory, szRootName);

            // CachedLabelDatabase には別途ドメインティアのPDBを与える
            this.CachedLabelDatabase = this.LabelDatabase;

            //アダプタファクトリをして、ストレージを得る
            var storages = factory.CreateStorages(BodyId);
            // Both storages must exist before ChangeTranslatorContextByRoot is called on them
            // below.
            this.LadderStorage = storages.Item1;
            this.MilStorage = storages.Item2;

            //ストレージにアクセスするために必要なバインド解決の準備が整った。
            ILdBody ldBody = EntityProvider.FindElement(BodyId) as ILdBody;
            // Each storage is pointed at the body's root so that later binding resolution reads
            // entities from that root and not from the default one.
            this.LadderStorage.ChangeTranslatorContextByRoot(ldBody.RootName);
            this.MilStorage.ChangeTranslatorContextByRoot(ldBody.RootName);
            //LabelDatabase, FunctionDatabase, FunctionBlockDatabase も再作成する
            this.LabelDatabase = new EntityLabelDatabase(HeaderId, factory, ldBody.RootName);
            this.FunctionDatabase = new EntityFunctionDatabase(factory, ldBody.RootName);
            this.FunctionBlockDatabase = new EntityFunctionBlockDatabase(factory, ldBody.RootName);
            // The cached wrapper is rebuilt around the new LabelDatabase, so after construction
            // LabelDatabase and CachedLabelDatabase are separate objects backed by the same entity
            // database.
            this.CachedLabelDatabase = new CachedAbstractLabelDatabase(LabelDatabase);


            this.TranslatorContext = new RootSpecifiedEntityTranslatorContext(ldBody.RootName);
            this.m_szRootName = ldBody.RootName;

            //ラダーボディからファンクションモードの取得。
            IBody body = GetBodyElement(this.BodyId);
            // The raw mode is stored once here; GetFunctionMode narrows it on each call.
            this.FunctionMode = body.FunctionMode;
        }

        /// <summary>
        /// Opens and disposes its own EntityProvider for each call and returns null when the
        /// element is not an IBody.
        /// </summary>
        internal IBody GetBodyElement(ulong bodyId)
        {
            using (EntityProvider e = new EntityProvider())
            {
                return e.FindElement(bodyId) as IBody;
            }
        }

		//無保証
        private ulong FunctionMode;

        /// <summary>
        /// ファンクションモードを取得します。
        /// </summary>
        /// <returns>ファンクションモード</returns>
        internal ulong GetFunctionMode()
        {
            // Each mask keeps only the bits of the stored mode that belong to that category.
            ulong resultSfcAction = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SfcAction & FunctionMode;
            ulong resultSfcTransition = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SfcTransition & FunctionMode;
            ulong resultNormal = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Normal & FunctionMode;

            // SfcAction is tested first, so a mode that contains both the full SfcAction and the
            // full SfcTransition bit sets is reported as SfcAction. A category counts only when
            // all of its bits are present.
            if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SfcAction == resultSfcAction)
            {
                return resultSfcAction;
            }
            else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SfcTransition == resultSfcTransition)
            {
                return resultSfcTransition;
            }
            // When neither SFC category is complete, the Normal bits of the stored mode are
            // returned; this can be zero if the mode has none of them.
            return resultNormal;
        }

        /// <summary>
        /// ロジックを IL 表示文字列に変換します。
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public string VariableToUserString(Variable target)
        {
            // A null target or any exception from translation yields an empty string, so callers
            // never receive null from this method.
            string ret = String.Empty;

            try
            {
                if (target != null)
                {
                    if (m_v2us == null)
                    {
                        m_v2us = new VariableToUserStringTranslator(this.LabelDatabase);
                    }
                    ret = m_v2us.Translate(target);
                }
            }
            catch
            {
                ret = String.Empty;
            }

            return ret;
        }

        /// <summary>
        /// IL 表示文字列をロジックに変換します。
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public Variable UserStringToVariable(string target, VariableType type = default(VariableType))
        {
            // Any translation failure is swallowed and reported as null, which callers must treat
            // as "not convertible".
            Variable ret = null;

            try
            {
                if (m_us2v == null)
                {
                    m_us2v = new UserStringToVariableTranslator(this.LabelDatabase);
                }
                // When type is omitted it is default(VariableType), and the translator decides how
                // to interpret the text.
                ret = m_us2v.Translate(target, type);
            }
            catch
            {
                ret = null;
            }

            return ret;
        }

        /// <summary>
        /// [共通命令入力] IL 表示文字列をロジックに変換します。
        /// </summary>
        /// <param name="target"></param>
        /// <param name="uiResultCode"></param>
        /// <param name="type"></param>
        public void UserStringToVariableForCommon(string target, ref uint uiResultCode, VariableType type = default(VariableType))
        {
            // The translated Variable is discarded; only the translator's error list is used, and
            // the result is reported through uiResultCode.
            try
            {
                if (m_us2v == null)
                {
                    m_us2v = new UserStringToVariableTranslator(this.LabelDatabase);
                }
                Variable target1 = m_us2v.Translate(target, type);

                // No errors sets uiResultCode to 0; when there are errors and none of them matches
                // below, the caller's incoming value is left unchanged.
                if (m_us2v.GetErrorCount() == 0)
                {
                    uiResultCode = 0x0;
                }
                else
                {
                    //まずは、他のエラーで探す
                    for (int i = 0; i < m_us2v.GetErrorCount(); i++)
                    {
                        // Later matches overwrite earlier ones. For example, errors numbered 83
                        // and then 82 leave ErrorWordReference in uiResultCode, because the last
                        // matching error wins.
                        switch (m_us2v.GetResult(i).ErrorCode.ErrorNumber)
                        {
                            case 82:
                                uiResultCode = LadderFrontEndErrorCode.ErrorWordReference;
                                // Here continue moves on to the next error of the for loop and
                                // does not exit the switch only.
                                continue;
                            case 83:
                                uiResultCode = LadderFrontEndErrorCode.ErrorWordReferenceArraySize;
                                continue;
                        }
                    }
                }
            }
            catch
            {
                //ユニット設定用なので、おそらく空指定されることがあると思われる。
                //コンパイル部には渡さない
            }
        }

        /// <summary>
        /// 未定義ラベルの有無の検査を行います。
        /// </summary>
        /// <param name="variable">対象ラベル</param>
        /// <returns>未定義ラベルの有無</returns>
        public bool HasUndefinedVariable(Variable variable)
        {
            // Composite forms go to the private overloads that walk them recursively. A bare
            // UndefinedLabel is true, and any other kind, or null, is false.
            if (variable is ArrayMember)
            {
                return HasUndefinedLabel(variable as ArrayMember);
            }
            else if (variable is InstanceMember)
            {
                return HasUndefinedLabel(variable as InstanceMember);
            }
            else if (variable is ModifiedVariable)
            {
                return HasUndefinedLabel(variable as ModifiedVariable);
            }
            else if (variable is UndefinedLabel)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 引数で与えれたラベルの根元にあるラベルを返します
        /// </summary>
        /// <param name="variable">対象ラベル</param>
        /// <returns>根元にあるラベル</returns>
        public Variable GetBaseVariable(Variable variable)
        {
            // Unwraps array, instance, modified and block wrappers recursively until a variable of
            // none of those kinds remains. For example, an InstanceMember whose Block is an
            // ArrayMember goes through Block and then Array to the label underneath; a null input
            // returns null.
            if (variable is ArrayMember)
            {
                return GetBaseVariable((variable as ArrayMember).Array);
            }
            else if (variable is InstanceMember)
            {
                return GetBaseVariable((variable as InstanceMember).Block);
            }
            else if (variable is ModifiedVariable)
            {
                return GetBaseVariable((variable as ModifiedVariable).Base);
            }
            else if (variable is BlockVariable)
            {
                return GetBaseVariable((variable as BlockVariable).Block);
            }
            return variable;
        }

        /// <summary>
        /// M2G プロジェクトであるかどうかを判定します。
        /// </summary>
        /// <returns>結果</returns>
        internal static bool IsM2GProject()
        {
            // Stays false when the root, the project descendants or a matching series is not
            // found.
            bool result = false;

            using (EntityProvider ep = new EntityProvider())
            {
                //プロジェクトルート情報を取得します。
                IRoot root = ep.FindRoot("Project");

                if (root != null)
                {
                    // Only the first Project element found is examined.
                    IElement[] element = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);

                    if (element != null)
                    {
                        IProject project = (IProject)element[0];

                        //デバイスモデルが、「M2G」ならば、True
                        if (PcSeries.M2GSeries == project.PCSeries)
                        {
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        #region private method

        /// <summary>
        /// 未定義ラベルの有無の検査を行います。
        /// </summary>
        /// <param name="instance">inst.member 形式のラベル</param>
        /// <returns>未定義ラベルの有無</returns>
        private bool HasUndefinedLabel(InstanceMember instance)
        {
            // Both sides are checked directly, but only the block side is descended further; a
            // member is reported only when it is itself an UndefinedLabel.
            Variable blockFrame = instance.Block;
            Variable member = instance.Member;

            if (blockFrame is UndefinedLabel || member is UndefinedLabel)
            {
                return true;
            }

            // Nesting such as a.b.c or arr[i].m is followed through the block chain until a part
            // is undefined or the chain ends.
            if (blockFrame is InstanceMember)
            {
                return HasUndefinedLabel(blockFrame as InstanceMember);
            }
            else if (blockFrame is ArrayMember)
            {
                return HasUndefinedLabel(blockFrame as ArrayMember);
            }
            return false;
        }

        /// <summary>
        /// 未定義ラベルの有無の検査を行います。
        /// </summary>
        /// <param name="array">配列メンバ形式 のラベル</param>
        /// <returns>未定義ラベルの有無</returns>
        private bool HasUndefinedLabel(ArrayMember array)
        {
            // Any short-circuits on the first undefined index; an empty Indices sequence adds
            // nothing, so then only the array itself decides.
            bool isExists = false;

            // Each index may be a nested expression, so modified, instance and array-member
            // indices are searched recursively for an undefined label.
            if (array.Array is UndefinedLabel || array.Indices.Any(e =>
                    (e is UndefinedLabel) ||
                    (e is ModifiedVariable && HasUndefinedLabel(e as ModifiedVariable)) ||
                    (e is InstanceMember && HasUndefinedLabel(e as InstanceMember)) ||
                    (e is ArrayMember && HasUndefinedLabel(e as ArrayMember))))
                return true;

            // After the array and index checks pass, an array reached through an instance member
            // is checked along that instance chain.
            if (array.Array is InstanceMember)
            {
                isExists = HasUndefinedLabel(array.Array as InstanceMember);
            }
            return isExists;
        }

        /// <summary>
        /// 配列またはオブジェクト化拡張演算 のラベルが、未定義ラベルを持っていないか検査を行います。
        /// </summary>
        /// <param name="modVal">配列またはオブジェクト化拡張演算 のラベル</param>
        /// <returns>未定義ラベルの有無</returns>
        private bool HasUndefinedLabel(ModifiedVariable modVal)
        {
            // Follows the Base chain recursively through any mix of modified, instance and
            // array-member variables; any other base kind ends the search with false.
            if (modVal.Base is UndefinedLabel)
            {
                return true;
            }
            else if (modVal.Base is ModifiedVariable)
            {
                return HasUndefinedLabel(modVal.Base as ModifiedVariable);
            }
            else if (modVal.Base is InstanceMember)
            {
                return HasUndefinedLabel(modVal.Base as InstanceMember);
            }
            else if (modVal.Base is ArrayMember)
            {
                return HasUndefinedLabel(modVal.Base as ArrayMember);
            }
            return false;
        }

        #endregion


        /// <summary>
        /// ラベルに記述された名前から、ファンクションブロック定義を得る
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        internal FunctionBlockDef GetFunctionBlockDef(Label label)
        {
            // The label's type info decides the result; labels whose type is not a function block
            // give null instead of a lookup failure.
            LabelInfo info = LabelDatabase.Lookup(label);
            if (!(info.LabelType is FunctionBlockTypeInfo))
            {
                return null;
            }
            PouId pouId = (info.LabelType as FunctionBlockTypeInfo).PouId as PouId;
            Id ladderPouId = AdapterFactory.HeaderIdToPouId(pouId.ElementId);//EntityDatabase 対応のため、LadderPouId に変換
            return FunctionBlockDatabase.GetDef(ladderPouId);
        }

        /// <summary>
        /// エンティティID から、ファンクション定義を得る
        /// </summary>
        /// <param name="funId"></param>
        /// <returns></returns>
        internal FunctionDef GetFunctionDef(UInt64 funId)
        {
            // Resolves the entity id to its element name, because the function database is
            // searched by name within m_szRootName.
            var name = EntityProvider.FindElement(funId).Name;
            return FunctionDatabase.GetDef(name, m_szRootName);
        }

        /// <summary>
        /// IdGeneratorManager を使って、Id を生成する。
        /// アダプタは、Id の生成は、このメソッドを通じて行わなくてはならない。
        /// </summary>
        /// <returns></returns>
        public Id GenerateId()
        {
            // Delegates to the process-wide IdGenerator singleton, so ids stay unique across
            // adapters.
            return IdGenerator.Instance.Generate();
        }

        /// <summary>
        /// ロジックに付与される Id をもとに作られる文字列を返す。
        /// その Id を広域ラベルテーブルと照合させたい場合は、この値をキーとして使う。
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public static String ToIdString(Variable v)
        {
            // Uses a fresh EntityTranslatorContext and not this adapter's root-specific
            // TranslatorContext, because the method is static and needs no instance.
            return new VariableToIdStringTranslator(new EntityTranslatorContext()).Translate(v);
        }

        /// <summary>
        /// ロジックを ST/IL 表示文字列に変換します。
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public static String ToUserString(Variable v, PlatformAdapter pad = null)
        {
            // A new translator is created for each call; without an adapter it is given a null
            // label database.
            return new VariableToUserStringTranslator(pad == null ? null : pad.LabelDatabase).Translate(v);
        }

        /// <summary>
        /// 表示文字列に演算子設定文字は不要（別途キャッシュを持たせない場合は互換性確保用の措置を行う）とのことで、生成時に削っておく
        /// </summary>
        /// <param name="op"></param>
        /// <returns></returns>
        public static string ToUserString(CircuitElementOperatorArg op)
        {
            // Drops everything from the first "__" onward. For example, "OP__X" becomes "OP", and
            // text starting with "__" becomes an empty string.
            int index = op.Text.IndexOf("__");
            if (index < 0)
            {
                return op.Text;
            }
            else
            {
                return op.Text.Substring(0, index);
            }
        }

        internal LabelInfo GetLabelInfo(Label l)
        {
            return this.LabelDatabase.Lookup(l);
        }

        /// <summary>
        /// Lookups go through the caching wrapper around LabelDatabase and not directly to the
        /// entity database.
        /// </summary>
        internal LabelInfo GetCachedLabelInfo(DefinedLabel l)
        {
            return this.CachedLabelDatabase.Lookup(l);
        }

        internal LabelInfo GetCachedLabelInfo(Label l)
        {
            return this.CachedLabelDatabase.Lookup(l);
        }

        /// <summary>
        /// 射線の接続が許可されているコイル (raising, falling, falling start, falling end or differential) かどうか。
        /// </summary>
        /// <param name="ce"></param>
        /// <returns></returns>
        internal static bool IsCoilWithoutContact(CircuitElement ce)
        {
            // Elements with no coil operator are never treated as contact-free coils.
            MilOperatorArg op = TreeToMilTranslator.GetCoilOperator(ce);
            if (null == op)
            {
                return false;
            }
            else
            {
                return MilOperatorInfo.IsWithoutContactPermitted(op.Operator);
            }
        }

        /// <summary>
        /// Reads and writes the label database's True variable, so a value set here is seen by
        /// every user of the current LabelDatabase.
        /// </summary>
        public Variable True
        {
            get
            {
                return this.LabelDatabase.True;
            }
            set
            {
                this.LabelDatabase.True = value;
            }
        }

        /// <summary>
        /// 文字列から、命令の定義を得る
        /// </summary>
        /// <param name="mne"></param>
        /// <returns></returns>
        internal static MilOperatorArg GetMilOperator(string mne, int argNum)
        {
            // argNum takes part in resolving the mnemonic, so one mnemonic text can map to
            // different operators depending on argument count.
            return Mnemonic.MnemonicToOperator(mne, argNum);
        }

        /// <summary>
        /// 命令の定義から、命令ニーモニックの文字列を得る
        /// </summary>
        /// <param name="op"></param>
        /// <returns></returns>
        internal String GetMnemonic(MilOperatorArg op)
        {
            // Returns null for operators that have no entry in the mnemonic table, instead of
            // throwing.
            return (Mnemonic.MilOperatorToMnemonic.ContainsKey(op) ? Mnemonic.MilOperatorToMnemonic[op].Name : null);
        }

        internal CircuitElement UserStringToCircuitElement(string ces)
        {
            // A new translator bound to the current LabelDatabase is created for each call.
            return new UserStringToCircuitElementTranslator(this.LabelDatabase).Translate(ces);
        }

        /// <summary>
        /// Copies argument grid contents from argBefore to argAfter position by position, up to the
        /// shorter list; pairs whose grid kinds differ are left untouched. For example, 3 before
        /// and 2 after entries process indices 0 and 1.
        /// </summary>
        public void InOutArgGridTransfer(List<ArgGrid> argBefore, List<ArgGrid> argAfter, string operatorArg)
        {
            var minnum = argBefore.Count < argAfter.Count ? argBefore.Count : argAfter.Count;
            for (int i = 0; i < minnum; i++)
            {
                if (argBefore[i] is CircuitBlockArgGrid && argAfter[i] is CircuitBlockArgGrid)
                {
                    var flatGridBefore = argBefore[i] as CircuitBlockArgGrid;
                    var flatGridAfter = argAfter[i] as CircuitBlockArgGrid;
                    // The dimension is copied before the connection loop so that every position in
                    // the before grid exists in the after grid.
                    flatGridAfter.FlatGrid.Dimension = flatGridBefore.FlatGrid.Dimension;

                    for (int y = 0; y < flatGridBefore.FlatGrid.Dimension.RowSize; y++)
                        for (int x = 0; x < flatGridBefore.FlatGrid.Dimension.ColSize; x++)
                            flatGridAfter.FlatGrid.SetConnected(new GridPos(x, y),
                                                                flatGridBefore.FlatGrid.IsConnected(new GridPos(x, y)));

                    foreach (KeyValuePair<GridPos, Cell> cBefore in flatGridBefore.FlatGrid.Cells)
                    {
                        // Cells that do not hold the operator argument are copied to the same
                        // position. For the operator cell, the after grid keeps its own operator
                        // cell and only moves it to the position that the operator held in the
                        // before grid.
                        if (cBefore.Value.Key.Equals(operatorArg) == false)
                        {
                            flatGridAfter.FlatGrid.SetCell(cBefore.Key, cBefore.Value);
                        }
                        else
                        {
                            foreach (KeyValuePair<GridPos, Cell> cAfter in flatGridAfter.FlatGrid.Cells)
                            {
                                if (cAfter.Value.Key.Equals(operatorArg) == true)
                                {
                                    var c = cAfter.Value;
                                    flatGridAfter.FlatGrid.DeleteCell(cAfter.Key);
                                    flatGridAfter.FlatGrid.SetCell(cBefore.Key, c);
                                    // The break leaves the loop right after the after grid's cell
                                    // collection is changed, so enumeration does not continue over
                                    // the altered collection.
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (argBefore[i] is VariableArgGrid && argAfter[i] is VariableArgGrid)
                {
                    var vCellBefore = argBefore[i] as VariableArgGrid;
                    var vCellAfter = argAfter[i] as VariableArgGrid;

                    // The variable cell is carried over first; abstract devices that are not
                    // Device are then translated again below.
                    vCellAfter.VariableCell = vCellBefore.VariableCell;

                    if (vCellBefore.VariableCell != null &&
                        !(vCellBefore.VariableCell.Variable is Device) &&
                        vCellBefore.VariableCell.Variable is AbstractDevice)
                    {
                        // The after argument's label supplies the target type, so the device is
                        // reinterpreted for the new argument's data type.
                        VariableType tBefore = this.GetVariableType(vCellAfter.Label);
                        // Round-trips through user text: the before variable becomes its display
                        // string, which is parsed again with the new type. A failed parse stores
                        // null.
                        Variable vAfter = this.UserStringToVariable(this.VariableToUserString(vCellBefore.VariableCell.Variable), tBefore);
                        vCellAfter.VariableCell.Variable = vAfter;
                    }
                }
            }
        }

        internal CircuitElementOperatorArg GetCircuitElementOperator(string mne, int argNum)
        {
            return new OperatorTranslator().UserStringToCircuitElementOperatorArg(mne, argNum);
        }

        internal void Reset()
        {
            // Resets the three primary databases held in these fields.
            this.LabelDatabase.Reset();
            this.FunctionBlockDatabase.Reset();
            this.FunctionDatabase.Reset();
        }

        internal VariableType GetVariableType(Variable v)
        {
            var typeInfo = new TypeInfoUtil().GetTypeInfo(v, this.LabelDatabase);
            // Variables with no type information map to VariableType.NONE instead of null.
            return null == typeInfo ? VariableType.NONE : typeInfo.Type;
        }

        ILadderOption ladderOption;

        internal ILadderOption LadderOption
        {
            get
            {
                // The result is cached only when a ladder option is actually found, so a missing
                // option is searched for again on every access.
                if (null == this.ladderOption)
                {
                    var root = EntityProvider.FindRoot(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project.ToString());
                    var optionFolder = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder);
                    if (null != optionFolder)
                    {
                        // The option is located by the child name "Ladder" under the first option
                        // folder of the project root.
                        var option = optionFolder.FindChild("Ladder");
                        if (option is ILadderOption)
                        {
                            this.ladderOption = option as ILadderOption;
                        }
                    }
                }
                return this.ladderOption;
            }
        }

        ICommonOption commonOption;

        internal ICommonOption CommonOption
        {
            get
            {
                // Same lazy pattern as LadderOption, using the child named "Common"; a missing
                // option is searched for again on every access.
                if (null == this.commonOption)
                {
                    var root = EntityProvider.FindRoot(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project.ToString());
                    var optionFolder = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder);
                    if (null != optionFolder)
                    {
                        var option = optionFolder.FindChild("Common");
                        if (option is ICommonOption)
                        {
                            this.commonOption = option as ICommonOption;
                        }
                    }
                }
                return this.commonOption;
            }
        }

        /// <summary>
        ///  RST配置機能で使います
        /// </summary>
        public ProcessFunctionChecker ProcessFunctionChecker
        {
            get
            {
                // Creation needs the body element and the root name fixed by the constructor, so
                // it is deferred until first use.
                if (null == this.m_processFunctionChecker)
                {
                    // Id から body を持つための Instance を取得しておく
                    IBody body = GetBodyElement(this.BodyId);
                    // ProcessFunctionChecker のインスタンスを生成しておく
                    this.m_processFunctionChecker = new ProcessFunctionChecker(body, m_szRootName);
                }
                return this.m_processFunctionChecker;
            }
        }

        public UserTagFbUsabilityChecker UserTagFbUsabilityChecker
        {
            get
            {
                if (null == this.m_userTagFbUsabilityChecker)
                {
                    // Built on first access from the body element and reused afterwards.
                    IBody body = GetBodyElement(this.BodyId);
                    this.m_userTagFbUsabilityChecker = new UserTagFbUsabilityChecker(body);
                }
                return this.m_userTagFbUsabilityChecker;
            }
        }

        internal void OpenMil(IMilStorage mil)
        {
            var body = EntityProvider.FindElement(this.BodyId);
            // Any body that is missing or is not a ladder body raises Gxw3SystemException before
            // the storage is touched.
            if (null == body || !(body is ILdBody))
            {
                throw new Gxw3SystemException();
            }
            mil.Open(((ILdBody)body).GetMilDBFullPath());
        }

        /// <summary>
        /// 構文チェック用のコンパイルチェック用の mil を開く
        /// </summary>
        /// <param name="mil"></param>
        internal void OpenMilForSyntaxCheck(IMilStorage mil)
        {
            var body = EntityProvider.FindElement(this.BodyId);
            if (null == body || !(body is ILdBody))
            {
                throw new Gxw3SystemException();
            }
            // Opens the syntax-check database path of the body instead of the regular MIL database
            // path.
            mil.Open(((ILdBody)body).GetSyntaxCheckDBFullPath());
        }

        internal void OpenLadder(ILadderStorage ls)
        {
            // The body element opens itself here; the storage argument is not used for the open.
            var body = EntityProvider.FindElement(this.BodyId);
            if (null == body || !(body is ILdBody))
            {
                throw new Gxw3SystemException();
            }
            (body as ILdBody).Open();
        }

        internal void AddIndexing(String script)
        {
            // Forwards the script to the ladder body after the same body validation as the open
            // methods.
            var body = EntityProvider.FindElement(this.BodyId);
            if (null == body || !(body is ILdBody))
            {
                throw new Gxw3SystemException();
            }
            (body as ILdBody).AddIndexing(script);
        }

        internal void UpdateStepInfoPos(List<Tuple<Id, Double>> updatePosList)
        {
            // An empty list returns before any entity lookup or service resolution.
            if (updatePosList.Count == 0)
            {
                return;
            }
            var ldBody = EntityProvider.FindElement(this.BodyId);
            if (null == ldBody || !(ldBody is ILdBody))
            {
                throw new Gxw3SystemException();
            }
            IStepInfoController controller = null;

            // The controller is resolved through the service bus and keyed by the body's parent
            // element id, not by the body id.
            new ServiceProvider().ProvideService<IStepInfoController>(out controller);
            controller.UpdatePos(ldBody.Parent.Id, updatePosList);
        }

        private IPou GetParentPouElement(UInt64 ldBodyId)
        {
            // Returns null when the parent is not an IPou.
            return EntityProvider.FindElement(ldBodyId).Parent as IPou;
        }

        /// <summary>
        /// ロジックの編集を許容するかどうか。
        /// </summary>
        /// <returns></returns>
        internal bool IsSafetyPou()
        {
            try
            {
                // Combines the POU and body function modes; any exception during lookup makes the
                // answer false.
                var func = GetPouFunctionMode();
                var resultSafety = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Safety & func;

                // True only when all Safety bits are present in the combined mode.
                if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Safety == resultSafety)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 接点指定数取得
        /// </summary>
        /// <returns></returns>
        internal int GetContactCount()
        {
            // Returns -1 when no ladder option exists, so callers must treat negative values as
            // "not configured".
            if (null == this.LadderOption)
            {
                return -1;
            }
            return this.LadderOption.ContactCount;
        }

        /// <summary>
        /// コメント表示の設定値を取得
        /// </summary>
        /// <returns>コメント表示の設定値</returns>
        internal bool ShowNoteOption()
        {
            if (null == this.LadderOption)
            {
                return false;
            }
            // Reads the "ShowNote" flag through the option's indexer; false when no ladder option
            // exists.
            return this.LadderOption["ShowNote"];
        }

        /// <summary>
        /// 命令表示の設定値を取得
        /// </summary>
        /// <returns>命令表示の設定値</returns>
        internal bool ShowStatementOption()
        {
            if (null == this.LadderOption)
            {
                return false;
            }
            // Reads the "ShowStatement" flag; false when no ladder option exists.
            return this.LadderOption["ShowStatement"];
        }

        /// <summary>
        /// 特殊命令配置チェックの有無取得
        /// </summary>
        /// <returns></returns>
        internal bool IsSpecInstructionPositionCheckWarning()
        {
            // False when no common option exists.
            if (null == this.CommonOption)
            {
                return false;
            }

            return this.CommonOption.IsSpecInstructionPositionCheckWarning;
        }

        /// <summary>
        /// void 命令・IfThen関数利用にてフェーズ命令を使ってよいかどうか。
        /// </summary>
        /// <returns></returns>
        internal bool IsUsePhaseInstruction()
        {
            // The hardware support query is checked first, and only a return value of 1 enables
            // phase instructions without consulting the option.
            IHWInfoProvider provider;
            new ServiceProvider().ProvideService(out provider);

            int isSupportPhaseInst = provider.GetSupportInfo(1, 0x6464);
            if (isSupportPhaseInst == 1)
            {
                return true;
            }

            // When hardware support is not reported as 1, the "UsePhaseInstruction" flag of the
            // common option decides, defaulting to false without that option.
            if (this.CommonOption == null)
            {
                return false;
            }

            return this.CommonOption["UsePhaseInstruction"];
        }

        /// <summary>
        ///  デバイスの先頭データを設定するかどうか
        /// </summary>
        /// <returns></returns>
        internal bool IsArgsConnectDevice()
        {
            // False when no common option exists; otherwise the "ArgsConnectDevice" flag decides.
            if (null == this.CommonOption)
            {
                return false;
            }
            return this.CommonOption["ArgsConnectDevice"];
        }

        internal UInt32 GetPouFunctionMode()
        {
            //POU要素を取得する
            var pouElement = GetParentPouElement(this.BodyId);
            // Without a parent POU the mode falls back to Normal.
            if (null == pouElement)
            {
                return Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Normal;
            }
            // ORs the POU's own mode with the body mode narrowed by GetFunctionMode; the cast to
            // uint keeps only the low 32 bits of that narrowed value.
            return pouElement.FunctionMode | (uint)this.GetFunctionMode();
        }

        /// <summary>
        /// もし、「$」が指定されていたら、「EntityLabelDatabase」が「UndefinedLabel」を返すので
        /// 変数が「$」の場合は、 繰り返し、共通命令のみ、共通命令以外 で「$」を処理させるか、「V1.01.0.1」では、しない。
        /// </summary>
        /// <param name="argSpecs"></param>
        /// <returns></returns>
        public bool CheckArgDataTypeIsString(VariableType argSpecs)
        {
            // Every string-like type listed below, including array and ad hoc variants, returns
            // true; any other type returns false.
            bool ret = false;
            switch (argSpecs)
            {
                case VariableType.StringDuringOperation:
                case VariableType.STRING:
                case VariableType.WSTRING:
                case VariableType.STRING_ARRAY:
                case VariableType.WSTRING_ARRAY:
                case VariableType.StringDoubleByte32:
                case VariableType.StringDoubleByte32Array:
                case VariableType.StringSingleByteArrayAdhoc:
                case VariableType.StringDoubleByte16ArrayAdhoc:
                case VariableType.StringDoubleByte32ArrayAdhoc:
                case VariableType.StringDuringOperationArray:
                    ret = true;
                    break;
            }
            return ret;
        }
    }
}
