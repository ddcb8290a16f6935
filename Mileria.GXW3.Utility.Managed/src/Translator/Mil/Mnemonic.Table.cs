using Mileria.GXW3.Domain.Managed.Mil;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    /// <summary>
    /// The loader of the instruction table, which no part holds. It registers the sequence
    /// instructions the ladder's own translators name (the contacts LD, AND and OR with their
    /// negated, pulse and fall forms, the block and stack instructions, INV, MEP and MEF, and the
    /// coils OUT, SET and RST), each with its MIL operator as MilDef builds those commands and the
    /// programs it may stand in (contacts also in an SFC transition, coils also in an SFC action),
    /// and END. The argument tables of the other instructions are not in the first commit.
    /// </summary>
    public partial class Mnemonic
    {
        static Mnemonic()
        {
            var contactUse = MilSfcOperatorType.NormalOperation | MilSfcOperatorType.ZoomAction | MilSfcOperatorType.ZoomTransition;
            var coilUse = MilSfcOperatorType.NormalOperation | MilSfcOperatorType.ZoomAction;
            var loads = new[] { MilLoaType.LD, MilLoaType.AND, MilLoaType.OR };
            var contacts = new[]
            {
                new { Suffix = "", Op = MilOperator.A, Cond = MilCondType.Always },
                new { Suffix = "I", Op = MilOperator.B, Cond = MilCondType.Always },
                new { Suffix = "P", Op = MilOperator.A, Cond = MilCondType.Pulse },
                new { Suffix = "F", Op = MilOperator.A, Cond = MilCondType.Fall },
                new { Suffix = "PI", Op = MilOperator.B, Cond = MilCondType.Pulse },
                new { Suffix = "FI", Op = MilOperator.B, Cond = MilCondType.Fall },
            };
            foreach (MilLoaType load in loads)
            {
                foreach (var contact in contacts)
                {
                    // AND's negated form is written ANI, as the ladder lists show it.
                    string name = (load == MilLoaType.AND && contact.Suffix == "I") ? "ANI" : load.ToString() + contact.Suffix;
                    AddBuiltIn(name, new MilLoaContactOperatorArg(contact.Op, load, contact.Cond, contactUse, SS.ANY_BOOL__S));
                }
            }
            foreach (MilOperator op in new[] { MilOperator.ANB, MilOperator.ORB, MilOperator.MPS, MilOperator.MRD, MilOperator.MPP, MilOperator.INV })
            {
                AddBuiltIn(op.ToString(), new MilSetContactOperatorArg(op, MilCondType.Always, contactUse));
            }
            AddBuiltIn("MEP", new MilSetContactOperatorArg(MilOperator.ME, MilCondType.Pulse, contactUse));
            AddBuiltIn("MEF", new MilSetContactOperatorArg(MilOperator.ME, MilCondType.Fall, contactUse));
            foreach (MilOperator op in new[] { MilOperator.OUT, MilOperator.SET, MilOperator.RST })
            {
                AddBuiltIn(op.ToString(), new MilCoilOperatorArg(op, MilCondType.Always, coilUse, SS.ANY_BOOL__D));
            }
            AddBuiltIn("END", new MilCoilOperatorArg(MilOperator.END, MilCondType.Always, MilSfcOperatorType.NormalOperation));
            // The row assignment a new ladder body's END row is seeded with reads back as END.
            MilOperatorToMnemonic.Add(new MilCoilOperatorArg(MilOperator.mlTransCopy, MilCondType.Always), new MwAN("END", 0));
        }

        private static void AddBuiltIn(string name, MilOperatorArg op)
        {
            MwAN mnemonic = new MwAN(name, op.ArgSpecs.Length);
            MnemonicToMilOperator.Add(mnemonic, op);
            MilOperatorToMnemonic.Add(op, mnemonic);
            MilOperatorToMilOperator.Add(op, op);
        }
    }
}
