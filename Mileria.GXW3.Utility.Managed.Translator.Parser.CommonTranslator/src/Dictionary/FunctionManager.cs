/*
 * Resolves function and function block definitions by name or Id for the parser, building each on
 * first request and caching it. Lookup checks FunctionDictionary first. On a miss, Load reads the
 * domain through LabelDatabase, creates a Function or FunctionBlock, copies flags from the
 * FunctionDef when one exists, optionally loads members, and adds the result to the dictionary.
 * Member loading walks the domain's labels and separates arguments from local variables. It then
 * decides the EN/ENO shape from the first two parameters, and ParamaterTypeManager tags optional
 * and ANY-typed parameters. DataTypeManager and LabelDatabase are public fields that the
 * constructor does not set, so they must be assigned before any lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType;
using Label = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Label;

using Mileria.GXW3.Domain.Managed.Lang;
using FunctionDef = Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionDef;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary
{
	/// <summary>
	/// 関数の管理を行うクラス
	/// </summary>
	public class FunctionManager
    {
        /// <summary>
        /// Passed to ParamaterFactory and LabelFactory to turn each LabelInfo's LabelType into a
        /// DataType.
        /// </summary>
        public DataTypeManager DataTypeManager;

        /// <summary>
        /// Queried for domains, for labels in ST order, for single labels by name and for the
        /// FunctionDef; its LookupFunction returns a definition only for Function domains, so
        /// function blocks load without one.
        /// </summary>
        public LabelDatabase LabelDatabase;

        /// <summary>
        /// 関数の辞書
        /// 
        /// 管理中の関数はここから検索する
        /// </summary>
        private FunctionDictionary	    	FunctionDic;

        /// <summary>
        /// GXWオプション情報
        /// </summary>
        private CompileOption				Option;

        /// <summary>
        /// GXW2命令用に末尾に付加される文字列
        /// </summary>
        private const string szSuffixOfGXW2Instruction = "_M2";


        /// <summary>
        /// 初期化処理
        /// 
        /// 解析で扱う辞書を初期化する
        /// </summary>
        public FunctionManager(CompileOption Option)
        {
            this.Option = Option;
            FunctionDic = new FunctionDictionary(Option);
        }

        /// <summary>
        /// リセット処理
        /// 
        /// 解析で扱う辞書をリセットする
        /// </summary>
        public void Reset()
        {
            // Only the cache is cleared; the next Lookup of any name reads the function again from
            // LabelDatabase.
            FunctionDic.Reset();
        }

        /// <summary>
        /// FunctionのMemberの読み込みを行う、但し解析用
        /// </summary>
        /// <param name="function"></param>
        private void LoadMembers(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function function, FunctionDef funcDef)
        {
            // Arguments are loaded first because IsEnEno and IsEn inspect Paramater[0] and
            // Paramater[1], and ParamaterTypeManager walks the finished list.
            LoadMember(function);
            // Function blocks get no FunctionDef, so their file name is empty and the _M2
            // exception in IsEnEno cannot apply to them.
            string szFunFileName = funcDef != null ? funcDef.FileName : "";
            function.IsEnEno = IsEnEno(function, szFunFileName);
            function.IsEn = IsEn(function, szFunFileName);

            // The EN/ENO result must be known here because it shifts the position at which
            // optional inputs start.
            ParamaterTypeManager paramTypeManager = new ParamaterTypeManager(funcDef, function.IsEnEno);
            
            paramTypeManager.SetParamaterType(function.Paramater);
            // The return label is tagged after the parameters because its flag depends on the ANY
            // types that SetParamaterType recorded from the inputs.
            paramTypeManager.SetReturnParamaterType(function.ReturnLabel);
        }

        /// <summary>
        /// FunctionのMemberの読み込みを行う
        /// </summary>
        /// <param name="function"></param>
        private void LoadMember(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function function)
        {
            // Labels arrive in the order given by LookupAllInDomainInStOrder, and that order fixes
            // which labels sit at the positions IsEnEno checks.
            foreach (var labelInfo in LabelDatabase.LookupAllInDomainInStOrder(function.Id))
            {
                LoadMember(function, labelInfo);
            }
        }

        /// <summary>
        /// Libraryの読み込みを行う
        /// </summary>
        /// <param name="identifierName"></param>
        private void LoadMember(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function function, string name )
        {
            // Used by LookupMember to load one label on demand; a name not found in the domain
            // leaves the function unchanged.
            LabelInfo labelInfo = LabelDatabase.LookupByDomainAndName(function.Id, name);

            if (labelInfo != null)
            {
                LoadMember(function, labelInfo);
            }
        }

        /// <summary>
        /// LabelInfo ⇒ Label
        /// </summary>
        /// <param name="labelInfo"></param>
        private void LoadMember(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function function, LabelInfo labelInfo)
        {
            // Arguments go to the parameter list, and any other LabelInfo is treated as a local
            // member.
            if (labelInfo is ArgLabelInfo)
            {
                ArgLabelInfo argLabelInfo = labelInfo as ArgLabelInfo;

                Paramater paramater = ParamaterFactory.CreateLabel(DataTypeManager, argLabelInfo);

                if (argLabelInfo.IoMode == IoMode.Return)
                {
                    // A return label of type NONE is dropped, leaving function.Type at the NONE
                    // set in Load; in both cases the return label never enters Paramater or
                    // Members.
                    if (paramater.Type != DataType.NONE)
                    {
                        paramater.ParamaterType  = ParamaterType.None;
                        function.Type = paramater.Type;
                        function.ReturnLabel = paramater;
                    }
                    return;
                }

                // Reset to None so that ParamaterTypeManager ORs its flags onto a known starting
                // value.
                paramater.ParamaterType = ParamaterType.None;

                // Arguments reach Paramater only when EnableLoadMember is set; a FunctionBlock
                // also keeps them in Members so that LookupMember can find them by name.
                if (Option.EnableLoadMember)
                {
                    function.Paramater.CreateLabel(paramater);
                }

                if( function is FunctionBlock )
                {
                    function.Members.CreateLabel(paramater);
                }

                // EN and ENO keep their own check settings; every other argument copies the
                // function's SkipDataTypeCheck and IsDataTypeCheckOption, which Load set from the
                // FunctionDef before members were loaded.
                if( labelInfo.Name.Equals("EN") == false && labelInfo.Name.Equals("ENO") == false )
                {
                    paramater.SkipDataTypeCheck = function.SkipDataTypeCheck;
                    paramater.IsDataTypeCheckOption = function.IsDataTypeCheckOption;
                }
            }
            else
            {
                Label label = LabelFactory.CreateLabel(DataTypeManager, labelInfo);

                // Only VAR_PUBLIC and VAR locals are kept; other classes, such as VAR_GLOBAL or
                // VAR_UNKNOWN, are discarded.
                if (label.Class == LabelClass.VAR_PUBLIC)
                {
                    function.Members.CreateLabel(label);
                }
                else if (label.Class == LabelClass.VAR)
                {
                    function.Members.CreateLabel(label);
                }
            }
         }


        /// <summary>
        /// Matches only when the parameter is BOOL, has the given class and has exactly the given
        /// name, compared case-sensitively.
        /// </summary>
        private bool IsEnEno(Label param, string name, LabelClass lclass)
        {

            if (param.Type != DataType.BOOL)
            {
                return false;
            }

            if (param.Class != lclass)
            {
                return false;
            }
           
            if (param.Name != name)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Needs at least two parameters. Example: [EN BOOL VAR_INPUT, ENO BOOL VAR_OUTPUT, ...]
        /// gives true, while [EN, IN1] gives false unless the name ends in _M2 and the file is
        /// SlibFunFile, in which case EN alone is enough.
        /// </summary>
        private bool IsEnEno(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function function, string szFunFileName)
        {
            if (2 > function.Paramater.Count)
            {
                return false;
            }

            if (!IsEnEno(function.Paramater[0], "EN", LabelClass.VAR_INPUT))
            {
                return false;
            }

            if (!IsEnEno(function.Paramater[1], "ENO", LabelClass.VAR_OUTPUT))
            {
                // EN, ENOの対象外だが、GXW3では「関数名_M2」が引数を持っている場合がある
                // ※ GXW2は引数がない

                if (   function.Name.EndsWith(szSuffixOfGXW2Instruction)
                    && ("SlibFunFile" == szFunFileName)
                    )
                {
                    return true;
                }

                return false;
            }
            
            return true;
        }

        /// <summary>
        /// EN,ENOでないENのみの項目はEN対象とする
        /// EN,ENO以外の 関数名_M2 もEN対象とする
        /// </summary>
        /// <param name="function"></param>
        /// <param name="szFunFileName"></param>
        /// <returns></returns>
        private bool IsEn(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function function, string szFunFileName)
        {
            // A function already counted as EN/ENO is never also counted as IsEn, so at most one
            // of the two flags is true.
            if (IsEnEno(function, szFunFileName))
            {
                return false;
            }
            // Example: [EN BOOL VAR_INPUT, IN1] has no ENO in second place, so IsEnEno is false
            // and IsEn is true; an empty list gives false.
            if (1 > function.Paramater.Count)
            {
                return false;
            }
            if (!IsEnEno(function.Paramater[0], "EN", LabelClass.VAR_INPUT))
            {
                return false;
            }
            return true;
        }




        /// <summary>
		/// 関数 ⇒ Function
		/// </summary>
		/// <param name="domainInfo"></param>
		private Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function Load(DomainInfo domainInfo)
        {
            // A missing domain, or one that is neither Function nor FunctionBlock, returns null
            // without caching, so a later Lookup of the same name queries the database again.
            if (domainInfo == null)
            {
                return null;
            }

            Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function function = null;

            if (domainInfo.Type == DomainType.Function)
            {
                function = new Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function(Option);
            }
            if (domainInfo.Type == DomainType.FunctionBlock)
            {
                function = new Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.FunctionBlock(Option);
            }

            if (function == null)
            {
                return null;
            }

			function.Id   = domainInfo.DomainId;
			function.Name = domainInfo.Name;

			// Stays NONE unless LoadMember finds a return label with a real type.
			function.Type = DataType.NONE;

            // Null for function blocks and when no function database is attached; in that case
            // none of the flags below are set.
            FunctionDef funcDef = LabelDatabase.LookupFunction(domainInfo);
            
            if (funcDef != null)
            {
                function.PouId              = funcDef.PouId;
                function.IsInherited        = funcDef.IsAnyInherited;
                function.UseTemporary       = funcDef.UseTemporary;
                function.OperatorType       = (OperatorType)funcDef.OperatorType;
                // Arguments skip type checks when the definition does not ask for arguments to be
                // checked.
                function.SkipDataTypeCheck  = !funcDef.IsCheckArguments;
                function.IsDataTypeCheckOption = funcDef.IsUsableCheckArguments;
                // IsMakerFun is true when the definition comes from either MlibFunFile or
                // SlibFunFile, with the file names compared exactly.
                function.isMlibFun          = (funcDef.FileName == "MlibFunFile");
                function.isSlibFun          = (funcDef.FileName == "SlibFunFile");
                function.IsMakerFun         = function.isMlibFun || function.isSlibFun;
            }

            if (Option.EnableLoadMember)
            {
                // The FunctionDef flags are set before this call because LoadMember copies them
                // onto each argument.
                LoadMembers(function, funcDef);
            }

            // Added only after members are loaded, so a dictionary hit returns the function with
            // its members already in place.
            FunctionDic.Add(function);

			return function;
		}
        /// <summary>
        /// Id ⇒ Function
        /// </summary>
        /// <param name="domain"></param>
        private Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function Load(Id domain)
        {
            DomainInfo domainInfo = LabelDatabase.LookupDomainById(domain);

            return Load( domainInfo );
        }
        // -------------------------------------------------------
        /// <summary>
        /// 名前 ⇒ Function
        /// </summary>
        /// <param name="funcname"></param>
        private Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function Load(string name)
        {
            // LookupDomainByName applies the case rule from LabelDatabase.Key, whereas the Id
            // overload uses the Id as given.
            DomainInfo domainInfo = LabelDatabase.LookupDomainByName(name);

            return Load(domainInfo);
        }
        // -------------------------------------------------------

        /// <summary>
        /// 『Function名』から辞書を検索する
        /// </summary>
        /// <param name="name"></param>
        public Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function Lookup(string name)
        {
            // 辞書から検索
            Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function function = FunctionDic.Lookup(name);

            // 無ければデータベースから読み込み
            if (function == null)
            {
                // Load adds the new function to FunctionDic, so later lookups can be served from
                // the cache.
                function = Load(name);
            }

            return function;
        }
        /// <summary>
        /// 『Function名』から辞書を検索する内FUNCTIONのみを返却
        /// </summary>
        /// <param name="name"></param>
        public Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function LookupFunction(string name)
        {
            // This shares the cache with Lookup, so a FunctionBlock found under this name is still
            // loaded and cached even though null is returned.
            Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function o = Lookup(name);

            if (o is Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.FunctionBlock)
            {
                return null;
            }

            return o;
        }
        /// <summary>
        /// 『Function名』から辞書を検索する内FUNCTIONBLOCKのみを返却
        /// </summary>
        /// <param name="name"></param>
        public Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.FunctionBlock LookupFunctionBlock(string name)
        {
            // The as cast yields null both when nothing is found and when the name belongs to a
            // plain Function.
            return Lookup(name) as Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.FunctionBlock;
        }

        // -------------------------------------------------------

        /// <summary>
        /// 『Function名』から辞書を検索する
        /// </summary>
        /// <param name="name"></param>
        public Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function Lookup(Id domain)
        {
            // 辞書から検索
            Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function function = FunctionDic.Lookup(domain);

            // 無ければデータベースから読み込み
            if (function == null)
            {
                function = Load(domain);
            }

            return function;
        }

        /// <summary>
        /// FunctionのLookup
        /// FnctionBlockの場合はLibraryにしてメンバをロードする
        /// </summary>
        /// <param name="structure"></param>
        /// <param name="name"></param>
        public Model.Label LookupMember(Struct structure, string name)
        {
            // Any Struct that is not a Function gives null.
            Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function function = structure as Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function;

            if (function == null)
            {
                return null;
            }

            Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Label label = function.Members.Lookup(name);

            if (label != null)
            {
                return label;
            }

            // On a miss, only the one named label is read, not the whole domain; the second lookup
            // can find only labels that LoadMember puts in Members, meaning VAR and VAR_PUBLIC
            // locals and the arguments of a FunctionBlock.
            LoadMember(function, name);

            return function.Members.Lookup(name);

        }

        /// <summary>
        /// Builds Paramater objects from ArgLabelInfo using the shared conversion in
        /// LabelFactoryBase.
        /// </summary>
        public class ParamaterFactory : LabelFactoryBase<Paramater>
        {
        }


        /// <summary>
        /// Cache of loaded functions, built on the generic DomainDictonary with the same
        /// CompileOption.
        /// </summary>
        private class FunctionDictionary : DomainDictonary<Model.Function>
        {
            public FunctionDictionary(CompileOption Option) : base( Option )
            {
            }
        }


        /// <summary>
        /// Assigns ParamaterType flags across one function's parameters. Its counter and AnyTable
        /// carry state between calls, so each instance serves one function, and SetParamaterType
        /// must run before SetReturnParamaterType.
        /// </summary>
        private class ParamaterTypeManager
        {
            private int InParamCount;
            private int OptionStart;
            private ParamaterType OptionType;
            private bool isInherit;

            /// <summary>
            /// Holds the ANY-family types already seen on inputs; the first input of each such type
            /// owns that type, and later parameters of the same type depend on it.
            /// </summary>
            private HashSet<DataType> AnyTable = new HashSet<DataType>();

            public ParamaterTypeManager(FunctionDef funcDef, bool isEnEno)
            {
                // Without a FunctionDef every field keeps its default: OptionStart is 0,
                // OptionType is the zero enum value so ORing it changes nothing, and isInherit is
                // false, so no flags are added.
                if ( funcDef == null )
                {
                    return;
                }

                // Example: ExtendableInArgStartNo 1 with EN/ENO gives 1 + 2 + 1 = 4, so the fifth
                // and later VAR_INPUT parameters are marked Option; EN itself counts as an input.
                OptionStart = funcDef.ExtendableInArgStartNo + 2 + (isEnEno ? 1 : 0);
                OptionType  = funcDef.HasExtendableInArg ? ParamaterType.Option : ParamaterType.None;
                isInherit   = funcDef.IsAnyInherited;
            }

            private void SetInputParamaterType(Paramater param)
            {
                if (param.Class != LabelClass.VAR_INPUT)
                {
                    return;
                }

                InParamCount++;

                // Option
                if (InParamCount > OptionStart)
                {
                    param.ParamaterType |= OptionType;
                }
                

                if (!isInherit )
                {
                    return;
                }

                // Only ANY-family types take part in inheritance, and only when the definition
                // says it inherits.
                if (!param.Type.IsAnyType())
                {
                    return;
                }

                // Example: if inputs IN1 and IN2 share one ANY type, IN1 gets InheritableType,
                // DetermineInheritType and DetermineBaseType, and IN2 gets only DetermineBaseType.
                if (AnyTable.Contains(param.Type))
                {
                    param.ParamaterType |= ParamaterType.DetermineBaseType;
                    return;
                }

                AnyTable.Add(param.Type);

                param.ParamaterType |= ParamaterType.InheritableType | ParamaterType.DetermineInheritType | ParamaterType.DetermineBaseType;
            }

            private void SetParamaterInheritType(Paramater param)
            {

                // No isInherit check is made here, but AnyTable stays empty when isInherit is
                // false, so outputs and the return value get no flag in that case.
                if (AnyTable.Contains(param.Type))
                {
                    param.ParamaterType |= ParamaterType.DetermineInheritType;
                }
            }

            private void SetOutputParamaterType(Paramater param)
            {
                if (param.Class != LabelClass.VAR_OUTPUT)
                {
                    return;
                }

                SetParamaterInheritType(param);
            }

            public void SetParamaterType(ParamaterList paramList)
            {
                // Two passes are needed because every input must fill AnyTable before any output
                // is checked; an output may come before an input of the same type in the list.
                paramList.ForEach(p => { SetInputParamaterType(p); });
                paramList.ForEach(p => { SetOutputParamaterType(p); });
            }

            public void SetReturnParamaterType(Paramater param)
            {
                if (param == null)
                {
                    return;
                }

                SetParamaterInheritType(param);
            }
        }
    }
}
