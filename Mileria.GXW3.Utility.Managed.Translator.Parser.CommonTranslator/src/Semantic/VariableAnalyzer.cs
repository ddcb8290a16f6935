/*
 * Resolves parsed operand trees into typed references: identifiers become label references, device
 * specs become device references, and dot, bit, word, index, unit and indirect forms are checked
 * and given a data type. Each Perform overload handles one operand kind and hands its sub-operands
 * back to OperandExtention.Analyze together with this analyzer, so nested operands are resolved
 * inside-out. Problems go to the shared SemanticError; some checks return an error operand in
 * place of the input, others only record the error and then mark the operand ERROR through
 * SetOperandError. SourceManager is not set by either constructor and must be assigned before any
 * method that reads source text runs.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Semantic
{
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;
    using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
    using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
    using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
    using System;
    using System.Linq;
    using DataType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType;
    using Device = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Device;
    using Label = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Label;
    using Location = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.Location;
    using UndefinedLabel = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.UndefinedLabel;

	public class VariableAnalyzer : IModifierProcessor, IOperandProcessor, ILiteralProcessor, ISyntaxProcessor {
        private SemanticError SemanticError;
        private TypeAnalyzer TypeAnalyzer;

        /// @file @brief 
        /// @~Japanese ソース管理
        /// @~English Source management
        public SourceManager SourceManager;
        protected Dictionaries Dictionaries;
        protected CompileOption option;
        protected LiteralAnalyzer LiteralAnalyzer;
        /// <summary>
        /// Depth of index expressions currently under analysis; only AnalyzeIndex raises and lowers
        /// it, and Perform(IndexSpec) compares it with the nesting limit.
        /// </summary>
        private int ArrayNestCount;

		/// <summary>
		/// Wraps the result set in a new SemanticError so that every check below reports into it.
		/// </summary>
		public VariableAnalyzer(ResultSet ErrorSet, CompileOption option, Dictionaries Dictionaries) : this(new SemanticError(ErrorSet), option, Dictionaries) {
        }

		/// <summary>
		/// The LiteralAnalyzer is given the same SemanticError, so literal errors land in the same
		/// result set as the other checks.
		/// </summary>
		public VariableAnalyzer(SemanticError SemanticError, CompileOption option, Dictionaries Dictionaries) {
            this.SemanticError = SemanticError;
            this.option = option;
            this.Dictionaries = Dictionaries;
            this.LiteralAnalyzer = new LiteralAnalyzer(SemanticError, option);
            this.TypeAnalyzer = new TypeAnalyzer();
        }

		/// <summary>
		/// Looks only at the operands returned by Childs(), not at the operand itself, and sets
		/// Type to ERROR if any of them holds an error; the operand is returned either way.
		/// </summary>
		protected Operand SetOperandError(Operand operand)
		{
			if(operand.Childs().Any((Operand p)=>{ return SemanticError.IsError(p); })){
				operand.Type = DataType.ERROR;
			}
			return operand;
		}

		protected Operand ErrorNoSupportSpec(Operand operand)
		{
			return SemanticError.ErrorNoSupportSpec(operand);
		}

		/// <summary>
		/// Replaces the symbol with the exact source text at the literal's location, but only when
		/// the literal holds a symbol.
		/// </summary>
		public virtual Literal AdjustLiteralSymbol(Literal literal)
		{
			if(literal.HoldSymbol){
				literal.Symbol = SourceManager.Get(literal.Location);
			}
			return literal;
		}

		/// <summary>
		/// Checks run in order and the first failure returns an error operand. A placeholder from
		/// UndefinedLabel (class VAR_UNDEFINED, type ERROR) passes all three, so an undefined name
		/// is reported only once, by LookupLabel.
		/// </summary>
		public virtual Operand GuaranteeLabelReference(LabelReference reference)
		{
			if(reference.Label.Class == LabelClass.VAR_UNKNOWN){
				return SemanticError.ErrorUnknownClassLabel(reference);
			}
			if(reference.Label.Type == DataType.NONE){
				return SemanticError.ErrorUnknownTypeLabel(reference);
			}
			if(Dictionaries.IsConvertFunction() && reference.Label.Class == LabelClass.VAR_GLOBAL){
				return SemanticError.ErrorGlobalLabelReference(reference);
			}
			return reference;
		}

		/// <summary>
		/// A member whose class is VAR is rejected unless the EnableVarLabel option is on.
		/// </summary>
		public virtual Operand GuaranteeMemberReference(MemberReference reference)
		{
			if(!option.EnableVarLabel && reference.Member.Class == LabelClass.VAR){
				return SemanticError.ErrorMemberAccess(reference);
			}
         	return reference;
		}

		/// <summary>
		/// Overridable hook; here every device reference is accepted unchanged.
		/// </summary>
		public virtual Operand GuaranteeDeviceReference(DeviceReference reference)
		{
            return reference;
		}

		/// <summary>
		/// Expects reference.Bit to already be a HexLiteral. The variable must have INT or WORD
		/// type and must not itself be a word reference; errors are only recorded, and
		/// SetOperandError then marks the result.
		/// </summary>
		public Operand GuaranteeBitReference(BitReference reference)
		{
			if(!reference.Variable.Type.IsType(DataType.INT.Type) && !reference.Variable.Type.IsType(DataType.WORD.Type)){
				SemanticError.ErrorBitReference(reference.Variable);
			}else {
				if(reference.Variable is WordReference){
					SemanticError.ErrorBitReference(reference.Variable);
				}
			}

			// Index values 0 to 15 pass; a value of 16 or more is reported against the bit
			// operand.
			if((reference.Bit as HexLiteral).Value > 15){
				SemanticError.ErrorBitReferenceIndex(reference.Bit);
			}
			return SetOperandError(reference);
		}
			
		/// <summary>
		/// Label and membered variables must be BOOL arrays holding at least Keta*4 elements; any
		/// other variable must itself be BOOL. For example, Keta 2 needs 8 elements, so an array
		/// whose ArraySize() is 7 fails. On failure the variable is replaced by an error operand.
		/// </summary>
		public Operand GuaranteeWordReference(WordReference reference)
		{
			if(reference.Variable is LabelReference || reference.Variable is MemberedReference){
				DataTypeArray array = reference.Variable.Type as DataTypeArray;
				if(array == null){
					reference.Variable = SemanticError.ErrorWordReferenceArrayOperand(reference.Variable);
				}else {
					if(!array.ArrayType.IsBOOL){
						reference.Variable = SemanticError.ErrorWordReferenceBoolOperand(reference.Variable);
					}else {
						if( ((IntLiteral)(reference.Keta) ).Value*4 > array.ArraySize() ) {
							reference.Variable = SemanticError.ErrorWordReferenceArraySize(reference.Variable);
						}
					}
				}
			}else {
				if(!reference.Variable.Type.IsBOOL){
					reference.Variable = SemanticError.ErrorWordReferenceBoolOperand(reference.Variable);
				}
			}
			return SetOperandError(reference);
		}
		/// <summary>
		/// Unwraps IndexReference and UnitReference layers through their Device until a
		/// DeviceReference is reached; any other operand gives null.
		/// </summary>
		private Device GetIndirectDevice(Operand Device)
		{
			if(Device is DeviceReference){
				return (Device as DeviceReference).Device;
			}else if(Device is IndexReference){
				return GetIndirectDevice((Device as IndexReference).Device);
			}else if (Device is UnitReference) {
				return GetIndirectDevice((Device as UnitReference).Device);
			}
			return null;
		}

		/// <summary>
		/// An indirect reference is accepted only when the device found underneath has a type
		/// within ANY16.
		/// </summary>
		private bool CheckIndirectDevice(Operand reference)
		{
			Device Device = GetIndirectDevice(reference);
			if(Device == null){
				return false;
			}
			return DataType.ANY16.IsType(Device.Type);
		}

		public Operand GuaranteeIndirectReference(IndirectReference reference)
		{
			if(!CheckIndirectDevice(reference.Device)){
				return SemanticError.ErrorIndirectReference(reference);
			}
			return reference;
		}

		/// <summary>
		/// Structures and function block instances both yield a Struct, the latter through its
		/// Function; null for every other type.
		/// </summary>
		private Struct GetStruct(Operand expr)
		{
			if(expr.Type.Type == DataType.TypeID.STRUCT){
				return (expr.Type as DataTypeSTRUCT).Struct;
			}else if(expr.Type.Type == DataType.TypeID.FB){
				return (expr.Type as DataTypeFunctionBlock).Function;
			}
			return null;
		}
		private bool CheckStruct(Operand expr)
		{
			if(GetStruct(expr) != null){
				return true;
			}
			return false;
		}
		/// <summary>
		/// Records an error when the operand is neither a structure nor a function block, and still
		/// returns null so that the caller falls back to a placeholder label.
		/// </summary>
		private Struct GuaranteeStruct(Operand expr)
		{
			Struct s = GetStruct(expr);
			if(s == null){
				SemanticError.ErrorStructureOperand(expr);
			}
			return s;
		}

		/// <summary>
		/// Placeholder for a name that could not be resolved; its ERROR type lets later checks
		/// recognise an error that has already been reported.
		/// </summary>
		private UndefinedLabel UndefinedLabel(Identifier identifier)
		{
			return new UndefinedLabel(){ Name = identifier.Symbol, Class = LabelClass.VAR_UNDEFINED, Type = DataType.ERROR };
		}

		/// <summary>
		/// An existing Identifier is returned as is; otherwise a new one is built at the same
		/// location, using the source text there unless a symbol is passed in.
		/// </summary>
		protected Identifier ToIdentifier(Operand operand, string symbol = null)
		{
			if(operand is Identifier){
				return operand as Identifier;
			}
			if(symbol == null){
				symbol = SourceManager.Get(operand.Location);
			}
			return new Identifier(){ Location = operand.Location, Symbol = symbol };
		}

		/// <summary>
		/// Returns null when the text is not accepted by CheckHexLiteral; Perform(DotSpec) relies
		/// on that null to decide between a member access and a bit access.
		/// </summary>
		protected HexLiteral ToHexLiteral(Operand operand, string symbol = null)
		{
			if(operand is HexLiteral){
				return operand as HexLiteral;
			}
			if(symbol == null){
				symbol = SourceManager.Get(operand.Location);
			}
			if(!LiteralAnalyzer.CheckHexLiteral(symbol)){
				return null;
			}
			return new HexLiteral(){ Location = operand.Location, Symbol = symbol };
		}

		/// <summary>
		/// The full symbol is looked up first. If that fails and the identifier carries a keta
		/// spec, the inner variable name is tried, and on success both ref arguments are rewritten
		/// to the inner identifier and its word reference. Otherwise the error is recorded and a
		/// placeholder label is returned.
		/// </summary>
		private Label LookupLabel(ref Identifier identifier, ref WordReference keta)
		{
			Label Label = Dictionaries.LabelManager.Lookup(identifier.Symbol);
			if(Label != null){
				return Label;
			}
			if( identifier is KetaIdentifier ){
				WordReference word = ((KetaIdentifier)identifier).KetaSpec as WordReference;
				Label = Dictionaries.LabelManager.Lookup(((Identifier)word.Variable).Symbol);
				if(Label != null){
					identifier = word.Variable as Identifier;
					keta = word;
					return Label;
				}
			}
			SemanticError.ErrorUndefinedLabel(identifier);
			return this.UndefinedLabel(identifier);
		}

		/// <summary>
		/// The location comes from the identifier after LookupLabel has possibly rewritten it to
		/// the inner name.
		/// </summary>
		private Operand GenLabelReference(Identifier identifier, ref WordReference keta)
		{
			Label Label = LookupLabel(ref identifier, ref keta);
			LabelReference reference = new LabelReference(){ Label = Label, Type = Label.Type, Location = identifier.Location };
			return GuaranteeLabelReference(reference);
		}
		
		/// <summary>
		/// When the lookup resolved through a keta spec, the label reference becomes that word
		/// reference's variable and the word reference is analyzed again, which gives it a type and
		/// runs the word checks.
		/// </summary>
		private Operand GenLabelReference(Identifier identifier)
		{
			WordReference keta = null;
			Operand label = GenLabelReference(identifier, ref keta);
			if(keta == null){
				return label;
			}
			keta.Variable = label;
			return OperandExtention.Analyze(keta, this);
		}

		/// <summary>
		/// Function block members come from FunctionManager and structure members from
		/// StructManager, with the same keta fallback as LookupLabel. The member error is recorded
		/// only when a structure was found, since GuaranteeStruct has already reported the
		/// non-structure case.
		/// </summary>
		private Label GetStructMember(Operand label, Identifier symbol, ref WordReference keta)
		{
			Struct o = GuaranteeStruct(label);
			if(o != null){
				Label member;
				if(o is Function){
					member = Dictionaries.FunctionManager.LookupMember(o, symbol.Symbol);
				}else{
					member = Dictionaries.StructManager.LookupMember(o, symbol.Symbol);
				}
				if(member != null){
					return member;
				}
				if(symbol is KetaIdentifier){
					WordReference word = ((KetaIdentifier)symbol).KetaSpec as WordReference;
					if(o is Function){
						member = Dictionaries.FunctionManager.LookupMember(o, ((Identifier)word.Variable).Symbol);
					}else{
						member = Dictionaries.StructManager.LookupMember(o, ((Identifier)word.Variable).Symbol);
					}
					if(member != null){
						keta = word;
						return member;
					}
				}
				SemanticError.ErrorNotFoundMember(symbol);
			}
			return UndefinedLabel(symbol);
		}

		/// <summary>
		/// The reference takes the member label's type, which is ERROR for a placeholder.
		/// </summary>
		private Operand GenMemberReference(Operand left, Identifier right, Location Location, ref WordReference keta)
		{
			Label member = GetStructMember(left, right, ref keta);
			MemberReference reference = new MemberReference(){ Location = Location, Member = member, Type = member.Type };
			return GuaranteeMemberReference(reference);
		}

		/// <summary>
		/// Pairs the structure operand with the checked member; the type follows the member,
		/// including an error operand returned by GuaranteeMemberReference.
		/// </summary>
		private Operand GenMemberedReference(Operand left, Identifier right, Location Location, ref WordReference keta)
		{     
			Operand member = GenMemberReference(left, right, Location, ref keta);
			return new MemberedReference(){ Location = Location, Struct = left, Member = member, Type = member.Type };
		}
		
		/// <summary>
		/// Same keta handling as GenLabelReference(Identifier), with the membered reference placed
		/// inside the word reference.
		/// </summary>
		private Operand GenMemberedReference(Operand left, Identifier right, Location Location)
		{
			WordReference keta = null;
			Operand membered = GenMemberedReference(left, right, Location, ref keta);
			if(keta == null){
				return membered;
			}
			keta.Variable = membered;
			return OperandExtention.Analyze(keta, this);
		}

		/// <summary>
		/// The bit index is analyzed first. A word-device variable gives a BDEVICE result; every
		/// other variable gives BOOL.
		/// </summary>
		private Operand GenBitReference(BitReference reference)
		{
         	reference.Bit = OperandExtention.Analyze(reference.Bit, this);
            if(reference.Variable.Type.IsType(DataType.TypeID.WDEVICE)){
               	reference.Type = DataType.BDEVICE;
         	} else {
             	reference.Type = DataType.BOOL;
			}
			return GuaranteeBitReference(reference);
		}

		/// <summary>
		/// Every index must have an ANY_INT type; valid indexes get a concrete type from
		/// TypeAnalyzer.DetermineOperand, and invalid ones are only reported.
		/// </summary>
		public virtual void GuaranteeIndexList(OperandList index)
		{
            for (int i = 0; i < index.List.Count; i++) {
                	if(!index.List[i].Type.IsANY_INT){ 
					SemanticError.ErrorArrayIndexType(index.List[i]);
				}else{
                        TypeAnalyzer.DetermineOperand(index.List[i]);
				}
            }
        }

		/// <summary>
		/// Indexes go through AnalyzeIndex so that nested index expressions count toward the
		/// nesting limit. When the left side is not an array, the error is recorded and the result
		/// keeps the left side's type; otherwise it gets the array's element type.
		/// </summary>
		private IndexedReference GenIndexedReference(IndexSpec expr, Operand left)
		{
			OperandList index = expr.right as OperandList;
			for (int i = 0; i < index.List.Count; i++) {
            	index.List[i] = AnalyzeIndex(index.List[i]);
            }
            DataTypeArray Array = left.Type as DataTypeArray;
			if(Array == null){
					expr.Type = left.Type;
	   				SemanticError.ErrorArrayOperand(left);
	                GuaranteeIndexList(index);
	  				return new IndexedReference(){ Location = expr.Location, Array = left, IndexList = index, Type = left.Type };
			}
            GuaranteeIndexList(index);
			return new IndexedReference(){ Location = expr.Location, Array = left, IndexList = index, Type = Array.ArrayType };
		}
		
		/// <summary>
		/// If the left side resolved to a word reference, the index is applied to the word's inner
		/// variable while the word reference stays outermost and takes the whole expression's
		/// location. This form is reported unless EnableWordReferenceArrayItem is on.
		/// </summary>
		private Operand GenIndexedReference(IndexSpec expr)
		{
			Operand Reference = OperandExtention.Analyze(expr.left, this);
			if(Reference is WordReference){
				WordReference word = Reference as WordReference;
				word.Variable = GenIndexedReference(expr, word.Variable);
				word.Location = expr.Location;
				if(!option.EnableWordReferenceArrayItem){
					SemanticError.ErrorWordReferenceArrayOperand(word.Variable);
				}
				return SetOperandError(word);
			}else{
				return GenIndexedReference(expr, Reference);
			}
		}

		/// <summary>
		/// Expects expr.left to be a Literal. TypeAnalyzer first tries to settle the literal on the
		/// requested type; only when that leaves a different type is ConstCast tried, and a failed
		/// cast is a syntax error. The literal takes the cast expression's location.
		/// </summary>
		private Literal AnalyzeConstCast(LiteralTypeSpec expr)
		{
			Literal literal = expr.left as Literal;
			literal.Location = expr.Location;
			TypeAnalyzer.DetermineTypeOperand(literal, expr.SpecType.Type);
			if(literal.Type == expr.SpecType.Type){
				return literal;
			}
			if(LiteralAnalyzer.ConstCast(literal, expr.SpecType.Type) == false){
				SemanticError.ErrorSyntax(literal);
			}
			return literal;
		}

		/// <summary>
		/// When the source text of a device-like operand matches a label name, it becomes an
		/// Identifier so that the label wins over the device. Word and bit references are searched
		/// through their variables, and a bit reference whose bit part is not a literal but whose
		/// variable became an identifier is rebuilt as a DotSpec member access.
		/// </summary>
		private Operand GetDeviceLabel(Operand device)
		{
			string symbol = SourceManager.Get(device.Location);
			if(Dictionaries.LabelManager.Lookup(symbol) != null){
				device = ToIdentifier(device, symbol);
			}else if(device is WordReference){
				WordReference reference = device as WordReference;
				reference.Variable = GetDeviceLabel(reference.Variable);
			}else if(device is BitReference){
            	BitReference reference = device as BitReference;
                reference.Variable = GetDeviceLabel(reference.Variable);
                if(!(reference.Bit is Literal) && reference.Variable is Identifier){
                  	return new DotSpec(){ Location = reference.Location, left = reference.Variable, right = ToIdentifier(reference.Bit) };
				}
			}
			return device;
		}

		/// <summary>
		/// When the bit part is an index reference, the nesting is swapped so that the index
		/// applies to the whole bit reference: the index's device becomes the bit, and the bit
		/// reference becomes the index's device. Returns null when nothing is changed.
		/// </summary>
		private Operand ConvertBitReference(BitReference reference)
		{
			if(reference.Variable is Identifier){
				return null;
			}
			IndexReference index = reference.Bit as IndexReference;
			if(index == null){
				return null;
			}
			reference.Bit = index.Device;
			index.Device = reference;
			return index;
		}

		/// <summary>
		/// Rotates a right-nested chain a.(b.c) into (a.b).c so that members resolve from left to
		/// right; each further analysis of the returned node repeats this for longer chains.
		/// Returns null when no rotation applies.
		/// </summary>
		private Operand ConvertMemberReference(DotSpec reference)
		{
			if(reference.right is DotSpec){
				DotSpec child = reference.right as DotSpec;
				reference.right = child.left;
				child.left = reference;
				return child;
			}
			return null;
		}

		/// <summary>
		/// Only the listed device symbols accept a type modifier. Unit and index references qualify
		/// only through an inner device that does, checked recursively, and on success every level
		/// of the chain receives the requested type.
		/// </summary>
		private bool SetTypedDeviceReference(Operand reference, DataType type)
		{
			if(reference is DeviceReference){
				DeviceReference device = reference as DeviceReference;
				switch(device.Device.Symbol){
					case DeviceSymbol.X :// 'X'
               		case DeviceSymbol.Y :// 'Y'
               		case DeviceSymbol.L :// 'L'
               		case DeviceSymbol.M :// 'M'
               		case DeviceSymbol.SM :// 'SM'
               		case DeviceSymbol.B :// 'B'
               		case DeviceSymbol.SB :// 'SB'
               		{
                   		device.Typed = true;
               		}
               		break;
               		default:
               			return false;
				}
			}else if(reference is UnitReference){
				UnitReference unit = reference as UnitReference;
				if(!(unit.Unit is DeviceReference) && !(unit.Unit is IndexReference)){
					return false;
				}
					
				if(SetTypedDeviceReference(unit.Device, type) == false){
					return false;
				}
			}else if(reference is IndexReference){
				IndexReference index = reference as IndexReference;
				if(index == null){
					return false;
				}
				
				if(!(index.Device is DeviceReference) && !(index.Device is UnitReference)){
					return false;
				}
				if(SetTypedDeviceReference(index.Device, type) == false){
					return false;
				}
			}else{
				return false;
			}
			reference.Type = type;
			return true;
		}

		/// <summary>
		/// Fallback for operand kinds with no specific overload: the operand is returned unchanged.
		/// </summary>
		public Operand Perform(Operand operand, Operand[] arg)
		{
			return operand;
		}

		/// <summary>
		/// Each literal kind is checked by LiteralAnalyzer and then given its source text.
		/// </summary>
		public Operand Perform(IntLiteral literal, Operand[] arg)
		{
			return AdjustLiteralSymbol(LiteralAnalyzer.Analyze(literal));
		}

		public Operand Perform(HexLiteral literal, Operand[] arg)
		{
			return AdjustLiteralSymbol(LiteralAnalyzer.Analyze(literal));
		}
		
		public Operand Perform(RealLiteral literal, Operand[] arg)
		{
			return AdjustLiteralSymbol(LiteralAnalyzer.Analyze(literal));
		}
		
		public Operand Perform(StringLiteral literal, Operand[] arg)
		{
			return AdjustLiteralSymbol(LiteralAnalyzer.Analyze(literal));
		}
		
		/// <summary>
		/// A whitespace error is reported before anything else; otherwise the number of every
		/// element in the Child chain is analyzed before the whole literal.
		/// </summary>
		public Operand Perform(TimeLiteral literal, Operand[] arg)
		{
			if(literal.WS_Error){
	            return SemanticError.ErrorTimeLiteralFormat(literal);
			}
			for(TimeLiteral next = literal; next != null; next = next.Child){
				next.Number = OperandExtention.Analyze(next.Number, this) as NumberLiteral;
			}
			return AdjustLiteralSymbol(LiteralAnalyzer.Analyze(literal));
		}
		
		public Operand Perform(LogicalLiteral literal, Operand[] arg)
		{
			return AdjustLiteralSymbol(LiteralAnalyzer.Analyze(literal));
		}
		
		/// <summary>
		/// A bare identifier always resolves through the label dictionary.
		/// </summary>
		public Operand Perform(Identifier identifier, Operand[] arg)
		{
			return GenLabelReference(identifier);
		}
		

		/// <summary>
		/// With EnableDeviceLabelName on, names that match labels are rewritten to identifiers
		/// before analysis, so a label takes precedence over a device of the same spelling.
		/// </summary>
		public virtual Operand Perform(MELSECDeviceSpec device, Operand[] arg)
		{
			if(option.EnableDeviceLabelName){
				device.Device = GetDeviceLabel(device.Device);
			}
			return OperandExtention.Analyze(device.Device, this);
		}
		
		/// <summary>
		/// An unknown device name falls back to label resolution of the whole spec's text. When the
		/// modifier flag is set, the device is expected to be a ModifierDevice and its Modifier is
		/// used instead.
		/// </summary>
		public Operand Perform(DeviceSpec reference, Operand[] arg)
		{
			Device Device = Dictionaries.DeviceManager.Lookup(((Identifier)reference.DeviceName).Symbol);
			if(Device == null){
				return OperandExtention.Analyze(ToIdentifier(reference), this);
			}
			Operand Address = OperandExtention.Analyze(reference.Address, this);
			if(reference.Modifier){
				Device = ((ModifierDevice)Device).Modifier;
			}
			DeviceReference dev = new DeviceReference(){ Device = Device, Address = Address, Type = Device.Type, Location = reference.Location };
			return GuaranteeDeviceReference(dev);
		}

		/// <summary>
		/// Overridable; here IEC variable specs are always reported as unsupported.
		/// </summary>
		public virtual Operand Perform(IecVariableSpec IecVariable, Operand[] arg)
		{
			return ErrorNoSupportSpec(IecVariable);
		}

		/// <summary>
		/// After the optional reshaping, a structure or function block variable turns the bit part
		/// into a member name; any other variable gives a real bit reference.
		/// </summary>
		public Operand Perform(BitReference reference, Operand[] arg)
		{
			Operand o = ConvertBitReference(reference);
			if(o != null){
				return OperandExtention.Analyze(o, this);
			}else{
				reference.Variable = OperandExtention.Analyze(reference.Variable, this);
				if( CheckStruct(reference.Variable) ) {
				 	return GenMemberedReference(reference.Variable, ToIdentifier(reference.Bit), reference.Location);
				}
	            return GenBitReference(reference);
			}
		}
		
		/// <summary>
		/// After analysis, Keta is expected to be an IntLiteral. A Keta of 4 or less gives a 16-bit
		/// type and 5 or more gives a 32-bit type; for example, Keta 4 gives ANY16_K and Keta 5
		/// gives ANY32_K, and OriginalType is set to match.
		/// </summary>
		public Operand Perform(WordReference reference, Operand[] arg)
		{
		 	reference.Variable = OperandExtention.Analyze(reference.Variable, this);
		 	reference.Keta = OperandExtention.Analyze(reference.Keta, this);
            long Keta = ((IntLiteral)reference.Keta).Value;
            if(Keta <= 4){
            	reference.Type = DataType.ANY16_K;
            	reference.OriginalType = DataType.ANY16;
            }else{
            	reference.Type = DataType.ANY32_K;
            	reference.OriginalType = DataType.ANY32;
            }
            return GuaranteeWordReference(reference);
		}
		
		/// <summary>
		/// The result is typed WDEVICE before the underlying device is checked.
		/// </summary>
		public Operand Perform(IndirectReference reference, Operand[] arg)
		{
			reference.Device = OperandExtention.Analyze(reference.Device, this);
            reference.Type = DataType.WDEVICE;
            return GuaranteeIndirectReference(reference);
		}
		
		/// <summary>
		/// A device that is the integer literal 0 or 1 gets a multi-type of integer and bit-string
		/// types, extended with the 64-bit ones when EnableTypeANY64 is on. The reference always
		/// takes the device's type.
		/// </summary>
		public Operand Perform(IndexReference reference, Operand[] arg)
		{
         	reference.Device = OperandExtention.Analyze(reference.Device, this);
  			reference.Index = OperandExtention.Analyze(reference.Index, this);
			if(reference.Device is IntNumberLiteral){
				long val = ((IntNumberLiteral)reference.Device).Value;
				if(val == 0 || val == 1){
					DataType dt = null;
					if(option.EnableTypeANY64){
						dt = DataType.newDataTypeMulti(new DataType[]{
	                        DataType.INT, DataType.DINT, DataType.LINT, 
							DataType.UINT, DataType.UDINT, DataType.ULINT,
							DataType.WORD, DataType.DWORD, DataType.LWORD
						});
					}else{
						dt = DataType.newDataTypeMulti(new DataType[]{
	                        DataType.INT, DataType.DINT, DataType.UINT, DataType.UDINT,
							DataType.WORD, DataType.DWORD
						});
					}
					reference.Device.Type = dt;
				}
			}
     		reference.Type = reference.Device.Type; 
			return reference;
		}
		
		/// <summary>
		/// The unit reference takes the type of its device part; the unit part does not affect the
		/// type.
		/// </summary>
		public Operand Perform(UnitReference reference, Operand[] arg)
		{
			reference.Device = OperandExtention.Analyze(reference.Device,  this);
			reference.Unit = OperandExtention.Analyze(reference.Unit, this);
		 	reference.Type = reference.Device.Type; 
			return reference;
		}
		
		/// <summary>
		/// Chains are rotated first. Otherwise the right side is read as a member name when the
		/// left side is a structure, when the right text is not accepted as hex, or when the left
		/// side already has an error type; only an accepted hex right side on a non-structure
		/// becomes a bit reference.
		/// </summary>
		public Operand Perform(DotSpec expr, Operand[] arg)
		{
			Operand child = ConvertMemberReference(expr);
			if(child != null){
				return OperandExtention.Analyze(child, this);
			}
			Operand left = OperandExtention.Analyze(expr.left, this);
			HexLiteral right = ToHexLiteral(expr.right);
			if(CheckStruct(left) || right == null 
				|| SemanticError.IsErrorType(left.Type)){
				return GenMemberedReference(left, ToIdentifier(expr.right), expr.Location);
			}
			BitReference reference = new BitReference(){ Variable = left, Bit = right, Location = expr.Location };
			return GenBitReference(reference);
		}

		/// <summary>
		/// Brackets the analysis of one index so that index expressions nested inside it see a
		/// count one higher.
		/// </summary>
		private Operand AnalyzeIndex(Operand expr)
		{
			this.ArrayNestCount++;
			expr = OperandExtention.Analyze(expr, this);
			this.ArrayNestCount--;
			return expr;
		}
			
		/// <summary>
		/// Index expressions may nest five deep: the outermost sees a count of 0, and one nested
		/// inside the indexes at a count of 5 is reported.
		/// </summary>
		public Operand Perform(IndexSpec expr, Operand[] arg)
		{	
			if(this.ArrayNestCount >= 5){
				return this.SemanticError.ErrorArrayNestCount(expr);
			}
			return GenIndexedReference(expr);
		}
			
		/// <summary>
		/// Requires EnableLiteralTypeSpec, and whitespace inside the spec is a syntax error. The
		/// inner literal is analyzed before the cast so that ConstCast sees its checked value.
		/// </summary>
		public Operand Perform(LiteralTypeSpec expr, Operand[] arg)
		{
            if(option.EnableLiteralTypeSpec == false) { 
				return  ErrorNoSupportSpec(expr);
			}
			if(expr.Location.haveWS){
				return SemanticError.ErrorSyntax(expr);
			}
			expr.left = OperandExtention.Analyze(expr.left, this);
			return AdjustLiteralSymbol(AnalyzeConstCast(expr));
		}
			
		/// <summary>
		/// On success the typed inner device replaces the spec and takes the spec's location;
		/// devices that cannot take a type modifier are reported.
		/// </summary>
		public Operand Perform(DeviceTypeSpec expr, Operand[] arg)
		{
            if(!option.EnableDeviceTypeSpec) {
				return SemanticError.ErrorSyntax(expr);
			}
			expr.left = OperandExtention.Analyze(expr.left, this);
			if(SetTypedDeviceReference(expr.left, expr.SpecType.Type)){
				expr.left.Location = expr.Location;
				return expr.left;
			}
			return SemanticError.ErrorTypeModifierDevice(expr);
		}
	}
}
