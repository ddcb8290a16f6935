using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Base class for ladder block contains a list of the network for body data
    /// </summary>
    public abstract class BaseLdBody : Body
    {
        /// <summary>
        /// Gets or sets the network list.
        /// </summary>
        /// <value>
        /// The network list.
        /// </value>
        public IList<LdFbdNetwork> NetworkList { get; set; }
    }
}
