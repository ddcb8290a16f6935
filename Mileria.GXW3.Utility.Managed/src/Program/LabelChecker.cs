/*
 * Decides whether a name may be registered as a new program label, and reports through
 * CanRegisterLabelResult which rule, if any, stops it. The constructor builds an entity label
 * database rooted at the header of the given local label element. Names are resolved into
 * variables against that database with UserStringToVariableTranslator. CanRegisterLabel runs its
 * tests in a fixed order (device notation, device constant, already defined, reserved word,
 * maximum length, unresolved name) and returns at the first failure. The reserved-word and length
 * tests get their services from a new ServiceProvider on each call, and read the model type of the
 * first project found under the "Project" root.
 */
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using System;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Utility.Managed.Program
{
    /// <summary>
    /// プログラム用ラベルの妥当性チェッククラス
    /// </summary>
    public class LabelChecker : IDisposable
    {
        /// <summary>
        /// ラベルが登録可能かどうかの判定結果
        /// </summary>
        public enum CanRegisterLabelResult
        {
            none,
            definedLabel,
            device,
            constant,
            reservedWord,
            tooLongLabel,
            Unknown
        };

        #region dispose

        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool m_disposed;

        #endregion dispose

        #region メンバメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LabelChecker(ulong localLabelElementId)
        {
            // A zero id throws before any database is made, so a constructed instance always holds
            // a label database.
            SetLocalLabelElementId(localLabelElementId);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~LabelChecker()
        {
            Dispose(false);
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        public void Dispose()
        {
            // Disposal only marks the instance as disposed, and SuppressFinalize keeps the
            // finalizer from taking the same path again.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        /// <param name="dispose">破棄フラグ</param>
        private void Dispose(bool dispose)
        {
            // Later calls return here with no further effect.
            if (m_disposed)
            {
                return;
            }
            m_disposed = true;
        }


        /// <summary>
        /// Label database that both CanRegisterLabel and IsDeviceFormat use to translate names;
        /// SetLocalLabelElementId replaces it.
        /// </summary>
        Mileria.GXW3.Domain.Managed.Lang.AbstractLabelDatabase m_labelDatabase;

        private void SetLocalLabelElementId(ulong localLabelElementId)
        {
            // ローカルラベルエレメントをルートに持つデータベース作成
            if (localLabelElementId == 0)
                throw new Gxw3NotImplementedException();

            this.m_labelDatabase = null;
            EntityAdapterFactory factory = new EntityAdapterFactory();
            // The database is rooted at the header id that the factory resolves for the element,
            // not at the element id itself.
            Id labelLocalesId = factory.GetHeaderId(localLabelElementId);
            this.m_labelDatabase = new EntityLabelDatabase(labelLocalesId, factory, "Project");
        }
        #region 登録可能性チェック
        /// <summary>
        /// ラベルを登録できるかどうかのチェック
        /// </summary>
        public bool CanRegisterLabel(string labelName, out CanRegisterLabelResult checkResult)
        {
            // Since IsAllowDeviceWithLabel returns false, every name that IsDeviceFormat accepts
            // is rejected as device, whether it has a suffix or not.
            bool deviceWithSuffix = false;
            //入力されたラベル名がデバイスと同じ表記かチェックする
            if (IsDeviceFormat(labelName, out deviceWithSuffix))
            {
                //予備デバイスが使用可能か、入力されたデバイス名にサフィックスが付加されているかどうか
                if (IsAllowDeviceWithLabel() == false || deviceWithSuffix == true)
                {
                    //デバイスはラベルとして登録できない
                    checkResult = CanRegisterLabelResult.device;
                    return false;
                }
            }

            //・定義済みラベルかどうかチェックする
            Variable variable = null;
            UserStringToVariableTranslator userStringToVariableTranslator = new UserStringToVariableTranslator(m_labelDatabase);
            variable = userStringToVariableTranslator.Translate(labelName);
            // A translation that is an AbstractDevice but not a plain Device is rejected as a
            // constant. Plain devices go on to the later checks.
            if (variable is AbstractDevice
                && !(variable is Device))
            {
                //デバイス定数はラベルとして登録できない
                checkResult = CanRegisterLabelResult.constant;
                return false;
            }

			// ローカルも拾うようにする
            if (variable != null && !HasUndefinedVariable(variable))
            {
                // A translation with no UndefinedLabel anywhere in its tree already names
                // something that exists, so the name is reported as definedLabel.
                checkResult = CanRegisterLabelResult.definedLabel;
                return false;
            }


            //予約語かどうかチェックする
            var serviceProvider = new ServiceProvider();
            int pcType=0;
             using (Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                string pathOrUri = "Project";

				// Takes the first Project descendant of the "Project" root, and its PCType feeds
				// the keyword check. The entity provider is disposed once the value has been read.
				IProject aProject = ((IElement)entityProvider.FindRoot(pathOrUri)).FindDescendants(Types.Project)[0] as IProject;

                //プロジェクトから機種を取得する
                pcType = aProject.PCType;
            }
            ICheckerController checker = null;
            serviceProvider.ProvideService<ICheckerController>(out checker);
            CheckResults getCheckError = null;
            //キーワードとして正しいかどうか
            checker.KeywordCheck(pcType, 65535, 2, 0, labelName, out getCheckError);
            // Any entry in the returned results, of whatever kind, rejects the name as
            // reservedWord.
            if (getCheckError.GetSize() != 0)  //エラーがあればラベルとして登録できない
            {
                checkResult = CanRegisterLabelResult.reservedWord;
                return false;
            }


       		//最大文字数チェック
            IHWInfoProvider provider = null;
            serviceProvider.ProvideService<IHWInfoProvider>(out provider);  //HardwareInfoのproviderを取得
            uint labelCountMax = 0;
            provider.GetLabelMaxLength(out labelCountMax);     //取得できたら

            // The limit comes from the hardware info provider. For example, with a limit of 32 a
            // 33-character name fails, while one of exactly 32 characters passes.
            if (labelName.Length > labelCountMax)      //最大文字数を超えると
            {
                checkResult = CanRegisterLabelResult.tooLongLabel;  //最大文字数を超えているエラー
                return false;
            }

			// 未定義ラベルの場合
            if (variable == null)
            {
                // Reached only when translation gave null, which is reported as Unknown. Success
                // therefore needs a non-null translation that still contains an UndefinedLabel.
                checkResult = CanRegisterLabelResult.Unknown;
                return false;
            }

            checkResult = CanRegisterLabelResult.none;
            return true;
        }


        /// <summary>
        /// 名前がデバイス形式かどうかを返す
        /// </summary>
        /// <param name="name">登録するネーム</param>
        /// <returns>デバイス形式の場合はtrue、それ以外はfalse</returns>
        private bool IsDeviceFormat(string name,out bool withSuffix)
        {
            //デフォルトはサフィックスはついていないとする
            withSuffix = false;

            string d = name;
            CDeviceAnalyzerProxy analyzerProxy = new CDeviceAnalyzerProxy();  //デバイスかどうかの判定

            //デバイスかどうかのチェック
            bool a = analyzerProxy.IsDeviceString(d);  //入力された名前のデバイスかどうかを見る
            if (a)
            {
                    // Only the part before the first colon is translated, and only when the colon
                    // is not the first character. For example, "AB:CD" becomes "AB", while ":CD"
                    // stays whole.
                    int i = name.IndexOf(':');
		
			        if (0 < i) 
                    {
			            //入力されたデバイスの部分だけの文字列に切り分け	      
                        d = d.Remove(i);
                
                    }

                // Uses the same label database as CanRegisterLabel. The suffix test that follows
                // is run on the full original name, not on the trimmed part.
                UserStringToVariableTranslator userStringToVariableTranslator = new UserStringToVariableTranslator(m_labelDatabase);
                Variable variable = userStringToVariableTranslator.Translate(d);

                //取得されたものがデバイスかどうか
                if (IsDevice(variable) == true)     //デバイスならば
                {
                    //入力された名前にサフィックスが含まれているかどうかを格納しておく
                    withSuffix = analyzerProxy.HasSuffix(name);
                    return true;
                }
            }
            // A name the analyzer rejects, or whose translation is not device-like, is not in
            // device format, and withSuffix stays false.
            return false;
        }


        /// <summary>
        /// バリアブルはデバイス型かどうかを返す
        /// </summary>
        /// <param name="variable">判定したい型</param>
        /// <returns>デバイス型ならばTrue、それ以外はfalse</returns>
        private bool IsDevice(Variable variable)
        {
            // BlockVariable counts as a device here. ModifiedVariable is unwrapped through Base
            // recursively, so a device under any number of modifiers still counts.
            if (variable is AbstractDevice || variable is BlockVariable)
            {    
                return true;
            }
            if (variable is ModifiedVariable)
            {
                return IsDevice(((ModifiedVariable)variable).Base);
            }
            return false;
        }

        /// <summary>
        /// バリアブルに未定義のラベルが含まれるかどうかを返す
        /// </summary>
        private bool HasUndefinedVariable(Variable variable)
        {
            //見つからないlabel（定義されていないラベル）ならTrue、それ以外はfalse

            ServiceProvider serviceProvider = new ServiceProvider();
            IHWInfoProvider hwInfoProvider = null;
            serviceProvider.ProvideService<IHWInfoProvider>(out hwInfoProvider);
            int localLabelSupport = hwInfoProvider.GetSupportInfo(1, 0x80b6);

            //<配列かどうかの判定 
            if (variable is ArrayMember)
            {
                // Composite variables are searched recursively. An array member checks its array
                // and every index, an instance member checks its block and member, and a modified
                // variable checks its modifier and base.
                ArrayMember arrayMember = variable as ArrayMember;
                return HasUndefinedVariable(arrayMember.Array)
                    || arrayMember.Indices.Any(HasUndefinedVariable);
            }
            if (variable is InstanceMember)
            {
                InstanceMember instanceMember = variable as InstanceMember;
                return HasUndefinedVariable(instanceMember.Block)
                    || HasUndefinedVariable(instanceMember.Member);
            }
            if (variable is BlockVariable)
            {
                // Block variables count as defined without their contents being examined.
                return false;
            }
            if (variable is ModifiedVariable)
            {
                ModifiedVariable modifiedVariable = variable as ModifiedVariable;
                return HasUndefinedVariable(modifiedVariable.Modifier)
                    || HasUndefinedVariable(modifiedVariable.Base);
            }
            if (variable is UndefinedLabel)
            {
                return true;
            }

            // Any other variable kind counts as defined, and so does null, because it matches none
            // of the type tests above.
            return false;
        }


        /// <summary>
        /// 予備デバイスが使用可能かどうかを返す
        /// 予備デバイスは自仕様では使用していないのでfalseを返す
        /// </summary>
        /// <returns></returns>
        private bool IsAllowDeviceWithLabel()
        {
            // With this returning false, a device-format name can never pass CanRegisterLabel.
            return false;
        }
        #endregion
        #endregion メンバメソッド
    }
}
