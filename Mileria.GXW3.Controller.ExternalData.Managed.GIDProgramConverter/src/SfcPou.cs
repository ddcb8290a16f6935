using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Common data for SFC POU.
    /// </summary>
    public class SfcPou : Pou
    {
        /// <summary>
        /// Gets or sets the SFC reset.
        /// </summary>
        /// <value>
        /// The SFC reset.
        /// </value>
        public string SfcReset { get; set; }

        /// <summary>
        /// Gets or sets the transitions.
        /// </summary>
        /// <value>
        /// The transitions.
        /// </value>
        public IList<Body> Transitions { get; set; }

        /// <summary>
        /// Gets or sets the actions.
        /// </summary>
        /// <value>
        /// The actions.
        /// </value>
        public IList<Body> Actions { get; set; }
        /// <summary>
        /// Initializes a new instance based on another one
        /// </summary>
        /// <param name="sourcePou"></param>
        public SfcPou(Pou sourcePou)
            : base(sourcePou)
        {
            // SFC POUs are always created as programs, whatever the type of the source POU.
            this.PouLanguage = PouLanguage.SFC;
            this.PouType = PouType.PRG;
            this.Body = new SfcBody();
            // Transitions and Actions are not created here and stay null until they are assigned.
            this.SfcReset = string.Empty;
        }
    }
}
