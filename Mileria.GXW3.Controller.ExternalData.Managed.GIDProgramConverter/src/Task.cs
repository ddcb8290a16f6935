using System.Collections.Generic;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// The task.
    /// </summary>
    public class Task : ProjectElement
    {
        /// <summary>
        /// Gets or sets the event.
        /// </summary>
        /// <value>
        /// The event.
        /// </value>
        public string Event { get; set; }

        /// <summary>
        /// Gets or sets the interval.
        /// </summary>
        /// <value>
        /// The interval.
        /// </value>
        public string Interval { get; set; }

        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        /// <value>
        /// The priority.
        /// </value>
        public int Priority { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [timer output control].
        /// </summary>
        /// <value>
        /// <c>true</c> if [timer output control]; otherwise, <c>false</c>.
        /// </value>
        public bool TimerOutputControl { get; set; }

        /// <summary>
        /// Gets or sets the task datas.
        /// </summary>
        /// <value>
        /// The task datas.
        /// </value>
        public IList<TaskData> TaskData { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Task"/> class.
        /// </summary>
        public Task()
        {
            this.Event = string.Empty;
            this.Interval = string.Empty;
            // -1 means that no priority was read from the file.
            this.Priority = -1;
            this.TaskData = new List<TaskData>();
        }
    }
}
