// Stand-in for the DevExpress in-place editor settings (not served by NuGet): how a column's values are shown.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of the editor a column shows its values with.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Shows a value as a picture.</summary>
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public bool ShowMenu { get; set; }
    }

    /// <summary>Shows a value as text.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit()
        {
            AutoHeight = true;
        }

        public bool AutoHeight { get; set; }
    }
}
