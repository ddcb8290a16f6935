/*
 * An IST element: a coil-style element whose operator text is ld_ist, with one STRING parameter
 * spec and the Always condition. Equality and hashing use only Storage and Title.
 */
using System;
using Mileria.GXW3.Domain.Managed.Mil;


namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel
{
    /// <summary>
    /// IST
    /// </summary>
    public class Ist : CircuitElement
    {
        /// <summary>
        /// STRING型の変数名
        /// </summary>
        public string Storage { get; set; }
        /// <summary>
        /// IST見出し
        /// </summary>
        public string Title { get; set; }

        public Ist(string storage) : 
            base(new CircuitElementCoilOperatorArg("ld_ist", MilCondType.Always, new MilArgSpec(VariableType.STRING, -1, MilArgType.None)))
        {
            Storage = storage;
            // Title starts as an empty string rather than null. This matters for Equals, which
            // treats null and empty as different.
            Title = String.Empty;
        }

        /// <summary>
        /// XOR of the two string hashes, each 0 when null. Operator, Args and Note are left out,
        /// matching Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return (Storage == null ? 0 : Storage.GetHashCode()) ^ 
                   (Title == null ? 0 : Title.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            Ist ist = obj as Ist;
            return (ist != null 
                && ((Storage == null && ist.Storage == null) || (Storage != null && ist.Storage != null && Storage.Equals(ist.Storage))) 
                && ((Title == null && ist.Title == null) || (Title != null && ist.Title != null && Title.Equals(ist.Title))));
        }

        public override string ToString()
        {
            return "ist{" + Storage + "," + Title + "}";
        }
    }
}
