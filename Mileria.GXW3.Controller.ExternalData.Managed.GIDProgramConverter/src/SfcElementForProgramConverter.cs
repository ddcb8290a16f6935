using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Connection element.
    /// </summary>
    internal class ConnectionData : SfcElement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionData"/> class.
        /// </summary>
        public ConnectionData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionData"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="name">The name.</param>
        public ConnectionData(int id, string name)
        {
            this.Id = id;
            this.Name = name;
        }
    }

    /// <summary>
    /// SFC element step.
    /// </summary>
    internal class SfcStep : SfcElement
    {
        /// <summary>
        /// The name.
        /// </summary>
        private string name;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public override string Name
        {
            get
            {
                // The base constructor assigns string.Empty through this override, so the field is
                // empty (not null) until a name is read from the file. Only then is a name
                // generated from the id.
                if (this.name == string.Empty)
                {
                    // The generated name is stored in the field, so it is fixed at the Id in
                    // effect on first read. Changing Id later does not change it. Example: Id 3
                    // gives "Step3", and an end step gives "EndStep3".
                    this.name = "Step" + this.Id.ToString();
                    if (this.Type == StepType.EndStep)
                    {
                        this.name = "End" + this.name;
                    }
                }
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the step.
        /// </summary>
        /// <value>
        /// The type of the step.
        /// </value>
        public StepType Type { get; set; }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        /// <value>
        /// The comment.
        /// </value>
        public IList<string> Comment { get; set; }
      
        /// <summary>
        /// Gets or sets the reference local id.
        /// </summary>
        /// <value>
        /// The reference local id.
        /// </value>
        public int RefLocalId { get; set; }

        /// <summary>
        /// Gets or sets the formal parameter.
        /// </summary>
        /// <value>
        /// The formal parameter.
        /// </value>
        public int FormalParameter { get; set; }

        /// <summary>
        /// Gets or sets the jumps.
        /// </summary>
        /// <value>
        /// The jumps.
        /// </value>
        public IList<SfcConnect> Jumps { get; set; }

        /// <summary>
        /// Gets or sets the from connections.
        /// </summary>
        /// <value>
        /// The from connections.
        /// </value>
        public IList<ConnectionData>FromConnections { get; set; }

        /// <summary>
        /// Gets or sets to connections.
        /// </summary>
        /// <value>
        /// To connections.
        /// </value>
        public IList<ConnectionData> ToConnections { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SfcStep"/> class.
        /// </summary>
        public SfcStep()
        {
            // All lists start empty, and -1 marks the reference local id as unset.
            this.Comment = new List<string>();
            this.RefLocalId = -1;
            this.Jumps = new List<SfcConnect>();
            this.FromConnections = new List<ConnectionData>();
            this.ToConnections = new List<ConnectionData>();
        }
    }

    /// <summary>
    /// SFC element transition.
    /// </summary>
    internal class SfcTransition : SfcElement
    {
        /// <summary>
        /// The name.
        /// </summary>
        private string name;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public override string Name
        {
            get
            {
                // Same lazy naming as a step. Id 4 gives "Transition4", fixed from the first read.
                if (this.name == string.Empty)
                {
                    this.name = "Transition" + this.Id.ToString();
                }
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Gets or sets the reference local id.
        /// </summary>
        /// <value>
        /// The reference local id.
        /// </value>
        public int RefLocalId { get; set; }

        /// <summary>
        /// Gets or sets the formal parameter.
        /// </summary>
        /// <value>
        /// The formal parameter.
        /// </value>
        public int FormalParameter { get; set; }

        /// <summary>
        /// Gets or sets the from connections.
        /// </summary>
        /// <value>
        /// The from connections.
        /// </value>
        public IList<ConnectionData> FromConnections { get; set; }

        /// <summary>
        /// Gets or sets to connections.
        /// </summary>
        /// <value>
        /// To connections.
        /// </value>
        public IList<ConnectionData> ToConnections { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SfcTransition"/> class.
        /// </summary>
        public SfcTransition()
        {
            this.RefLocalId = -1;
            // FormalParameter defaults to 1, not 0.
            this.FormalParameter = 1;
            this.FromConnections = new List<ConnectionData>();
            this.ToConnections = new List<ConnectionData>();
        }
    }

    /// <summary>
    /// SFC element action.
    /// </summary>
    internal class SfcAction : SfcElement
    {
        /// <summary>
        /// The name.
        /// </summary>
        private string name;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public override string Name
        {
            get
            {
                if (this.name == string.Empty)
                {
                    // Same lazy naming as a step. Id 2 gives "Action2", fixed from the first read.
                    this.name = "Action" + this.Id.ToString();
                }
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Gets or sets the reference local id.
        /// </summary>
        /// <value>
        /// The reference local id.
        /// </value>
        public int RefLocalId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SfcAction"/> class.
        /// </summary>
        public SfcAction() 
        {
            this.RefLocalId = -1;
        }
    }
}
