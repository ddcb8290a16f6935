/*
 * Picks a DataType through a selecter object that carries a match test on DataType and a key. The
 * base SelectDataType passes the selecter itself to the type's own SelectDataType overload.
 * SelecterTypeClass returns the type at once when its class already equals the wanted one. The two
 * SelecterType variants hold a concrete DataType and differ only in which type receives the call.
 */
using System;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model {
  public class Selecter {

    /// <summary>
    /// Test on a DataType built by the subclasses; SelecterType and its subclasses pass null here
    /// and rely on their stored type instead.
    /// </summary>
    public Predicate<DataType> match;
    /// <summary>
    /// The value the selecter was built from, boxed as object: a class ID, a type ID or a DataType.
    /// </summary>
    public object key;

    public Selecter(Predicate<DataType> match, object key) {			
      this.match = match;
      this.key = key;
    }

    public virtual DataType SelectDataType(DataType type) {
      // The type receives the selecter, so its Selecter overload decides the result; subclasses
      // override this to short-circuit or to swap receiver and argument.
      return type.SelectDataType(this);
    }

		/// <summary>
		/// Shared instances created once with the Selecter type; every caller of IsBOOL and the
		/// rest gets the same object.
		/// </summary>
		public static SelecterTypeClass IsBOOL = new SelecterTypeClass(DataType.TypeClassID.Bool);
		public static SelecterTypeClass IsNUM = new SelecterTypeClass(DataType.TypeClassID.Number);
		public static SelecterTypeClass IsSNUM = new SelecterTypeClass(DataType.TypeClassID.SigendNumber);
    public static SelecterTypeClass IsANY_INT = new SelecterTypeClass(DataType.TypeClassID.Integer);
    public static SelecterTypeClass IsINT = new SelecterTypeClass(DataType.TypeClassID.SigendInteger);
    public static SelecterTypeClass IsUINT = new SelecterTypeClass(DataType.TypeClassID.UnsigendInteger);
    public static SelecterTypeClass IsREAL = new SelecterTypeClass(DataType.TypeClassID.Real);
    public static SelecterTypeClass IsBIT = new SelecterTypeClass(DataType.TypeClassID.Bit);
    public static SelecterTypeClass IsBITSTRING = new SelecterTypeClass(DataType.TypeClassID.BitString);
		public static SelecterTypeClass IsSTRING = new SelecterTypeClass(DataType.TypeClassID.String);

  }

  public class SelecterTypeClass : Selecter {
    private DataType.TypeClassID classId;

    /// <summary>
    /// The lambda captures the class ID for the match test, and the same ID becomes the boxed key.
    /// </summary>
    public SelecterTypeClass(DataType.TypeClassID match) : base((p) => { return p.IsTypeClass(match);}, match) {
      this.classId = match;
    }

    public override DataType SelectDataType(DataType type) {

      // Returns the type itself when its own class equals the wanted class, so a caller gets
      // a type that already fits.
      if (type.TypeClass == this.classId) {
        return type;
      }

      // Otherwise the type decides, as in the base class.
      return type.SelectDataType(this);
    }
  }

  public class SelecterTypeId : Selecter {
    public SelecterTypeId(DataType.TypeID match) : base((p) => { return p.IsType(match);}, match) {
    }
  }

  public class SelecterType : Selecter {
    protected DataType type = null;

    public SelecterType(DataType match) : base(null, match) {
      this.type = match;
    }
  }

  public class SelecterTypeFix : SelecterType {
    public SelecterTypeFix(DataType match) : base(match) {
    }
    public override DataType SelectDataType(DataType type) {
      // Here the stored type receives the call with the argument as parameter, the reverse of
      // SelecterTypeNormal.
      return this.type.SelectDataType(type);
    }
  }

  public class SelecterTypeNormal : SelecterType {
    public SelecterTypeNormal(DataType match) : base(match) {
    }
    public override DataType SelectDataType(DataType type) {
      // Here the argument receives the call with the stored type as parameter.
      return type.SelectDataType(this.type);
    }
  }
}
