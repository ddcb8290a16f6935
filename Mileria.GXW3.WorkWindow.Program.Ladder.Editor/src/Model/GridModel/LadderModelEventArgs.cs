/*
 * Carries a ladder model change event: its kind, an optional payload, and which row and how much
 * of the model to refresh, defaulting to no specific row and a full update.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    class LadderModelEventArgs : EventArgs
    {
        /// <summary>
        /// Sentinel for UpdateModelRow meaning no single row is targeted.
        /// </summary>
        public const int InvalidUpdateModelRow = -1;

        public EventType Type { get; private set; }

        public object Tag { get; internal set; }

        public int UpdateModelRow { get; set; }

        public GridModelCommon.UpdateModelType UpdateModelType { get; set; }

        /// <summary>
        /// Only Type is fixed here; the other properties keep these defaults unless set afterwards.
        /// </summary>
        public LadderModelEventArgs(EventType eventType)
        {
            Type = eventType;
            Tag = null;
            UpdateModelRow = InvalidUpdateModelRow;
            UpdateModelType = GridModelCommon.UpdateModelType.ALL;
        }

        public enum EventType
        {
            CreateNewLadderBlock,
            DeleteLadderBlock,
            SetCell,
            DeleteCell,
            UpdateStatementVisibility,
            UpdateViewColsWidth,
            UnKnown,
        };
    }
}
