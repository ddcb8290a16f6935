/*
 * A cell keyed "note" around a Note. Text and StorageType read and write straight through to that
 * Note, so edits change the shared object, and IstRef can link the cell to an IstCell.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    public class NoteCell : LadderCellBase
    {
        internal static string Name = "note";

        public Note Note
        {
            get;
            set;
        }

        public String Text
        {
            get
            {
                return Note.Text;
            }
            set
            {
                Note.Text = value;
            }
        }

        public CommentStorageType StorageType
        {
            get
            {
                return Note.StorageType;
            }
            set
            {
                Note.StorageType = value; 
            }
        }

        public IstCell IstRef
        {
            get;
            set;
        }

        public NoteCell(Note note)
        {
            // The note is not checked; a null one makes Text and StorageType throw.
            Note = note;
            Key = Name;
        }
    }
}
