/*
 * Holds comment text with its CommentStorageType, and Statement adds an Id. Equality requires the
 * same runtime type, equal Text (two nulls count as equal) and an equal StorageType. A Statement
 * therefore never equals an instance of another Comment subclass, and a Statement's Id is not
 * compared.
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel
{
    public abstract class Comment
    {
        public string Text { get; set; }
        public CommentStorageType StorageType { get; set; }

        public Comment(string text, CommentStorageType type)
        {
            Text = text;
            StorageType = type;
        }

        /// <summary>
        /// The hash uses Text alone, which Equals also requires to match, and a null Text hashes to
        /// 0.
        /// </summary>
        public override int GetHashCode()
        {
            if (Text != null)
            {
                return Text.GetHashCode();
            }
            return 0;
        }

        public override bool Equals(object obj)
        {
            Comment s = obj as Comment;
            if ((s != null) && GetType().Equals(s.GetType()))
            {
                if ((Text == null && s.Text == null) ||
                    (Text != null && s.Text != null && Text.Equals(s.Text)))
                {
                    return StorageType.Equals(s.StorageType);
                }
            }
            return false;
        }

        public override string ToString()
        {
            return "[" + Text + "(" + StorageType.ToString() + ")]";
        }
    }

    public class Statement : Comment
    {
        public Id Id { get; set; }

        public Statement(Id id, string text, CommentStorageType type) : base(text, type)
        {
            this.Id = id;
        }
    }
}
