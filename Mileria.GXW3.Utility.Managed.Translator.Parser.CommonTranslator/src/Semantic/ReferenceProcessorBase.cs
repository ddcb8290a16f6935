/*
 * Walks an operand tree to find the root label, function-block member or device that a reference
 * ultimately points at. ReferenceProcessorBase supplies one Perform overload per reference kind,
 * and each overload hands its input back unchanged. Each subclass overrides only the wrapper kinds
 * it should look through. Each override forwards to the wrapped operand's Perform with itself,
 * which repeats the descent until no override applies. A static helper then casts the final
 * operand to the kind it wants. Any other kind fails the cast and yields null.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Semantic
{
    /// <summary>
    /// Returning the argument unchanged is what ends a descent: a kind with no override in a
    /// subclass is its result. The arg parameter is ignored by every overload here.
    /// </summary>
    public class ReferenceProcessorBase : IReferenceProcessor, IOperandProcessor
    {
        #region Operands
        public virtual Operand Perform(Operand operand , Operand[] arg)
        {
            return operand;
        }
        #endregion

        #region References
        public virtual Operand Perform(LabelReference reference, Operand[] arg)
        {
            return reference;
        }
        public virtual Operand Perform(IndexedReference reference, Operand[] arg)
        {
            return reference;
        }
        public virtual Operand Perform(MemberedReference reference, Operand[] arg)
        {
            return reference;
        }
        public virtual Operand Perform(BitReference reference, Operand[] arg)
        {
            return reference;
        }
        public virtual Operand Perform(WordReference reference, Operand[] arg)
        {
            return reference;
        }
        public virtual Operand Perform(FunctionReference reference, Operand[] arg)
        {
            return reference;
        }
        public virtual Operand Perform(MemberReference reference, Operand[] arg)
        {
            return reference;
        }
        public virtual Operand Perform(UnitReference reference, Operand[] arg)
        {
            return reference;
        }
        public virtual Operand Perform(IndexReference reference, Operand[] arg)
        {
            return reference;
        }
        public virtual Operand Perform(IndirectReference reference, Operand[] arg)
        {
            return reference;
        }
        public virtual Operand Perform(DeviceReference reference, Operand[] arg)
        {
            return reference;
        }
        #endregion
    }
    /// <summary>
    /// Peels off index, member-access, bit and word wrappers, always following the container side
    /// rather than the index or member. For example, a bit of an array element inside a struct
    /// member goes Bit to Variable, Indexed to Array, Membered to Struct, and ends at the
    /// LabelReference of the outermost variable.
    /// </summary>
    public class GetLabel : ReferenceProcessorBase
    {
        public static Label GetTargetLabel(Operand operand)
        {
            LabelReference labelReference = operand.Perform(_instans) as LabelReference;
            if (null == labelReference) return null;

            return labelReference.Label;
        }

        #region Operands
        #endregion

        #region References
        public override Operand Perform(IndexedReference reference, Operand[] arg)
        {
            return reference.Array.Perform(this);
        }
        public override Operand Perform(MemberedReference reference, Operand[] arg)
        {
            return reference.Struct.Perform(this);
        }
        public override Operand Perform(BitReference reference, Operand[] arg)
        {
            return reference.Variable.Perform(this);
        }
        public override Operand Perform(WordReference reference, Operand[] arg)
        {
            return reference.Variable.Perform(this);
        }
        
        #endregion

        #region Singleton
        /// <summary>
        /// One stateless instance serves every call, and a static initializer assigns it before any
        /// static method of the class can run.
        /// </summary>
        private static GetLabel _instans = new GetLabel();
        #endregion
    }
    /// <summary>
    /// Differs from GetLabel in following the member side of a member access, and only when the
    /// container is typed as FB. The result is the member at the end rather than the root variable.
    /// </summary>
    public class GetFbMember : ReferenceProcessorBase
    {
        public static Label GetTargetLabel(Operand operand)
        {
            MemberReference labelReference = operand.Perform(_instans) as MemberReference;
            if (null == labelReference) return null;

            return labelReference.Member;
        }

        #region Operands
        #endregion

        #region References
        public override Operand Perform(IndexedReference reference, Operand[] arg)
        {
            return reference.Array.Perform(this);
        }
        public override Operand Perform(MemberedReference reference, Operand[] arg)
        {
            // Null returned here passes straight up through every enclosing override, because each
            // returns its recursive result unchanged. The final cast of null also gives null, so a
            // member of a non-FB container reports no member.
            if (reference.Struct.Type.Type != DataType.TypeID.FB) return null;

            return reference.Member.Perform(this);
        }
        public override Operand Perform(BitReference reference, Operand[] arg)
        {
            return reference.Variable.Perform(this);
        }
        public override Operand Perform(WordReference reference, Operand[] arg)
        {
            return reference.Variable.Perform(this);
        }
        
        #endregion

        #region Singleton
        private static GetFbMember _instans = new GetFbMember();
        #endregion
    }

    /// <summary>
    /// Looks through bit and word wrappers and through indirect, index and unit references to the
    /// device they carry, stopping at a DeviceReference. Indexed and membered references are not
    /// overridden, so they come back as themselves and the lookup reports null.
    /// </summary>
    public class GetDevice : ReferenceProcessorBase
    {
        public static Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Device GetTargetDevice(Operand operand)
        {
            // The null-conditional access turns a failed lookup into a null device instead of an
            // exception.
            return GetTargetDeviceReference(operand)?.Device;
        }

        public static DeviceReference GetTargetDeviceReference(Operand operand)
        {
            return operand.Perform(_instans) as DeviceReference;
        }


        #region Operands
        #endregion

        #region References
        public override Operand Perform(BitReference reference, Operand[] arg)
        {
            return reference.Variable.Perform(this);
        }
        public override Operand Perform(WordReference reference, Operand[] arg)
        {
            return reference.Variable.Perform(this);
        }
        public override Operand Perform(IndirectReference reference, Operand[] arg)
        {
            return reference.Device.Perform(this);
        }
        public override Operand Perform(IndexReference reference, Operand[] arg)
        {
            return reference.Device.Perform(this);
        }
        public override Operand Perform(UnitReference reference, Operand[] arg)
        {
            return reference.Device.Perform(this);
        }

        #endregion

        #region Singleton
        private static GetDevice _instans = new GetDevice();
        #endregion
    }
}
