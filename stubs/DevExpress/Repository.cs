// Stand-in for DevExpress (DevExpress.XtraEditors.Repository): the editor settings that the
// grids and editors share. Not the vendor's library; only what the module calls.
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    // Multi-line cell text: the grid shows the whole text of such a column.
    public class RepositoryItemMemoEdit : RepositoryItem
    {
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
    }
}
