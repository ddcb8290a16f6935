/*
 * Creates the translator's set of lookup managers for one compile option and label database, and
 * wires them to one another. DataTypeManager receives the struct and function managers and is then
 * handed back to the label, struct and function managers, so these objects hold mutual references
 * after construction. The domain type read from the label database decides what the IsConvert*
 * queries return. Reset clears only the label, struct and function managers.
 */
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary
{
    public class Dictionaries
    {
        #region プロパティ(フィールド)

        // 変換オプション
        private CompileOption  Option;

        // ラベルデータベース
        public LabelDatabase LabelDatabase;

        // デバイスマネージャ
        public DeviceManager DeviceManager;

        // ラベルマネージャ
        public LabelManager LabelManager;

        // テンパマネージャ
        public TempManager TempManager;

        // ファンクションマネージャ
        public FunctionManager FunctionManager;

        // 構造体マネージャ
        public StructManager StructManager;

        // 変数型マネージャ
        public DataTypeManager DataTypeManager;

        private DomainType domainType;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Inside this constructor the parameter LabelDatabase shadows the field. The unqualified
        /// name means the AbstractLabelDatabase passed in, while this.LabelDatabase is the wrapper
        /// built from it.
        /// </summary>
        public Dictionaries(CompileOption Option, AbstractLabelDatabase LabelDatabase, AbstractFunctionDatabase FuncDatabase)
        {
            // 変換オプション
            this.Option = Option;   
            
            // ラベルデータベース
            this.LabelDatabase = new LabelDatabase(LabelDatabase, FuncDatabase, Option);

            // Without a database, domainType keeps its default value, and the managers below get
            // no label database reference.
            if ( LabelDatabase != null )
            {     
                domainType = LabelDatabase.LookupDomainById(LabelDatabase.DomainId).Type;
            }

            // デバイスマネージャ
            this.DeviceManager = new DeviceManager();

            // ラベルマネージャ
            this.LabelManager = new LabelManager(Option);

            // テンパマネージャ
            this.TempManager = new TempManager();

            // ファンクションマネージャ
            this.FunctionManager = new FunctionManager(Option);

            // 構造体マネージャ
            this.StructManager = new StructManager(Option);

            // 変数型マネージャ
            this.DataTypeManager = new DataTypeManager();
            // DataTypeManager gets its struct and function managers here, and the three managers
            // get DataTypeManager back below, which closes the reference cycle.
            this.DataTypeManager.StructManager = StructManager;
            this.DataTypeManager.FunctionManager = this.FunctionManager;

            // それぞれにデータタイプマネージャの参照を渡す
            this.LabelManager.DataTypeManager = this.DataTypeManager;
            this.StructManager.DataTypeManager = this.DataTypeManager;
            this.FunctionManager.DataTypeManager = this.DataTypeManager;

            // それぞれにラベルデータベースの参照を渡す
            if ( LabelDatabase != null )
            {     
                this.LabelManager.LabelDataBase = this.LabelDatabase;
                this.StructManager.LabelDatabase = this.LabelDatabase;
                this.FunctionManager.LabelDatabase = this.LabelDatabase;
            }
        }

        /// <summary>
        /// DeviceManager, TempManager and DataTypeManager are not reset; the device table never
        /// changes after construction.
        /// </summary>
        public void Reset()
        {
            LabelManager.Reset();
            StructManager.Reset();
            FunctionManager.Reset();
        }

        /// <summary>
        /// Compares against the type fixed in the constructor. The three IsConvert* methods below
        /// are shorthands for Program, Function and FunctionBlock.
        /// </summary>
        public bool IsDomainType(DomainType type)
        {
            return domainType == type;
        }

        public bool IsConvertProgram()
        {
            return IsDomainType(DomainType.Program);
        }

        public bool IsConvertFunction()
        {
            return IsDomainType(DomainType.Function);
        }

        public bool IsConvertFunctionBlock()
        {
            return IsDomainType(DomainType.FunctionBlock);
        }

        #endregion
    }
}
