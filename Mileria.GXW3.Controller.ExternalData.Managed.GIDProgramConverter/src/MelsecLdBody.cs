using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// MELSEC ladder block.
    /// </summary>
    public class MelsecLdBody : BaseLdBody
    {
        /// <summary>
        /// Gets or sets the body id.
        /// </summary>
        /// <value>
        /// The body id.
        /// </value>
        public ulong BodyId { get; protected set; }

        /// <summary>
        /// Gets or sets the ladder blocks.
        /// </summary>
        /// <value>
        /// The ladder blocks.
        /// </value>
        public IEnumerable<LadderBlockGrid> LadderBlocks { get; set; }

        /// <summary>
        /// Gets or sets the add data.
        /// </summary>
        /// <value>
        /// The add data.
        /// </value>
        public bodyMLD2 AddData { get; set; }

        /// <summary>
        /// Gets or sets the body properties.
        /// </summary>
        /// <value>
        /// The body properties.
        /// </value>
        public bodyProperties BodyProperties { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MelsecLdBody"/> class.
        /// </summary>
        /// <param name="bodyId">The body id.</param>
        /// <param name="ladderBlocks">The ladder blocks.</param>
        public MelsecLdBody(ulong bodyId, IEnumerable<LadderBlockGrid> ladderBlocks)
        {
            // BodyId can only be set through this constructor or by derived classes.
            this.BodyId = bodyId;
            this.LadderBlocks = ladderBlocks;
            // The network list, add data and body properties start non-null, so import code can
            // fill them in without null checks.
            this.NetworkList = new List<LdFbdNetwork>();
            this.AddData = new bodyMLD2();
            this.BodyProperties = new bodyProperties();
        }
    }
}
