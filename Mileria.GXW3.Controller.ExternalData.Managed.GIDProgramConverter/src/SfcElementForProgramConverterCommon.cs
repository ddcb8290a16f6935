using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Connection element.
    /// </summary>
    internal class SfcConnect : SfcElement
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public ConnectType Type { get; set; }

        /// <summary>
        /// Gets or sets the step id.
        /// </summary>
        /// <value>
        /// The step id.
        /// </value>
        public int StepId { get; set; }

        /// <summary>
        /// Gets or sets the name of the step.
        /// </summary>
        /// <value>
        /// The name of the step.
        /// </value>
        public string StepName { get; set; }

        /// <summary>
        /// Gets or sets the tran id.
        /// </summary>
        /// <value>
        /// The tran id.
        /// </value>
        public int TranId { get; set; }

        /// <summary>
        /// Gets or sets the name of the tran.
        /// </summary>
        /// <value>
        /// The name of the tran.
        /// </value>
        public string TranName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is valid.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsValid { get; set; }

        /// <summary>
        /// Creates a copy with ClonedID in place of the original id. All the other fields are
        /// strings, ints, bools or enums, so the copy shares no mutable state with the original.
        /// </summary>
        public SfcConnect Clone()
        {
            return new SfcConnect()
            {
                Id = ProjectElement.ClonedID,
                Name = Name,
                ParentName = ParentName,
                Type = Type,
                StepId = StepId,
                StepName = StepName,
                TranId = TranId,
                TranName = TranName,
                IsValid = IsValid
            };
        }
    }

    /// <summary>
    /// Divergence element.
    /// </summary>
    internal class SfcDivergence : SfcElement
    {
        /// <summary>
        /// A public field, unlike the other members, so it can be set directly when the element is
        /// built.
        /// </summary>
        public SfcBranchType BranchType;

        /// <summary>
        /// Gets or sets the connection count.
        /// </summary>
        /// <value>
        /// The connection count.
        /// </value>
        public int ConnectionCount { get; set; }

        /// <summary>
        /// Gets or sets the reference local id.
        /// </summary>
        /// <value>
        /// The reference local id.
        /// </value>
        public int RefLocalId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SfcDivergence"/> class.
        /// </summary>
        public SfcDivergence(SfcBranchType type)
        {
            this.BranchType = type;
            // -1 means that the connection count and the reference local id are unset.
            this.ConnectionCount = -1;
            this.RefLocalId = -1;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SfcDivergence"/> class for derived class only
        /// </summary>
        protected SfcDivergence()
        {
            // Empty
        }
    }

    /// <summary>
    /// Convergence element.
    /// </summary>
    internal class SfcConvergence : SfcElement
    {
        /// <summary>
        /// Gets or sets the type of the branch.
        /// </summary>
        /// <value>
        /// The type of the branch.
        /// </value>
        public SfcBranchType BranchType { get; set; }

        /// <summary>
        /// Gets or sets the connection point in ref local ids.
        /// </summary>
        /// <value>
        /// The connection point in ref local ids.
        /// </value>
        public IList<ConnectionData> ConnectionPointInRefLocalIds { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SfcConvergence"/> class.
        /// </summary>
        public SfcConvergence(SfcBranchType type)
        {
            // The connection list starts empty. The protected constructor leaves it null for
            // derived classes.
            this.BranchType = type;
            this.ConnectionPointInRefLocalIds = new List<ConnectionData>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SfcConvergence"/> class for derived class only
        /// </summary>
        protected SfcConvergence()
        {
            // do nothing
        }
    }
}
