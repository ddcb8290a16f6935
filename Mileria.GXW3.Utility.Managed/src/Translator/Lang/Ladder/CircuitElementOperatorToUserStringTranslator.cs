//-----------------------------------------------------------------------------
// <summary>
// CircuitElementOperatorArg. userstring翻訳.
// </summary>
//-----------------------------------------------------------------------------

using System;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    // CircuitElementOperatorArg userstring.
    public class CircuitElementOperatorToUserStringTranslator
    {
        // CircuitElementOperatorArg to user string.
        public String Translate(CircuitElementOperatorArg op)
        {
            // Delegates the whole conversion, including how a null operator is handled, to the
            // OperatorTranslator held by this instance.
            return opt.CircuitElementOperatorToUserString(op);
        }

        /// <summary>
        /// Created once per translator instance and reused for every call.
        /// </summary>
        private OperatorTranslator opt = new OperatorTranslator();
    }
}
