using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// The POU.
    /// </summary>
    public class Pou : ProjectElement
    {
        /// <summary>
        /// Gets or sets the type of the POU.
        /// </summary>
        /// <value>
        /// The type of the POU.
        /// </value>
        public PouType PouType { get; set; }

        /// <summary>
        /// Gets or sets the return type.
        /// </summary>
        /// <value>
        /// The return type.
        /// </value>
        public string ReturnType { get; set; }

        /// <summary>
        /// Gets or sets the POU language.
        /// </summary>
        /// <value>
        /// The POU language.
        /// </value>
        public PouLanguage PouLanguage { get; set; }

        /// <summary>
        /// Gets or sets the body.
        /// </summary>
        /// <value>
        /// The body.
        /// </value>
        public Body Body { get; set; }

        /// <summary>
        /// Gets or sets the header comment.
        /// </summary>
        /// <value>
        /// The header comment.
        /// </value>
        public IList<string> HeaderComment { get; set; }

        /// <summary>
        /// Gets or sets the header.
        /// </summary>
        /// <value>
        /// The header.
        /// </value>
        public IList<LocalVariable> Header { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is mc mcr.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is mc mcr; otherwise, <c>false</c>.
        /// </value>
        public bool IsMcMcr { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is en eno.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is en eno; otherwise, <c>false</c>.
        /// </value>
        public bool IsEnEno { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is macro.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is macro; otherwise, <c>false</c>.
        /// </value>
        public bool IsMacro { get; set; }

        /// <summary>
        /// Gets or sets the SFC block number.
        /// </summary>
        public ushort sfcBlockNo { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Pou"/> class.
        /// </summary>
        public Pou()
        {
            this.HeaderComment = new List<string>();
            this.Header = new List<LocalVariable>();
            this.ReturnType = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance based on another one
        /// </summary>
        /// <param name="sourcePou"></param>
        public Pou(Pou sourcePou)
        {
            this.Name = sourcePou.Name;
            this.PouType = sourcePou.PouType;
            this.ReturnType = sourcePou.ReturnType;
            // Comment, Header and HeaderComment are copied into new lists, so changing the list in
            // one POU does not affect the other. The LocalVariable objects themselves are still
            // shared between the two.
            this.Comment = sourcePou.Comment.ToList();
            this.Header = new List<LocalVariable>(sourcePou.Header);
            this.HeaderComment = new List<string>(sourcePou.HeaderComment);
            this.IsMcMcr = sourcePou.IsMcMcr;
            this.IsEnEno = sourcePou.IsEnEno;
            this.IsMacro = sourcePou.IsMacro;
            // Subtracts one because the LinePosition getter adds one. Assigning the value directly
            // would move the copy one line later each time.
            this.LinePosition = sourcePou.LinePosition - 1;
        }
    }
}
