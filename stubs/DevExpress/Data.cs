// Stand-in for DevExpress (XtraGrid, DevExpress.Data): the summary types the grids use.
// Not the vendor's library; only what the module calls.
using System;

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Count, Custom, None }

    public enum CustomSummaryProcess { Start, Calculate, Finalize }

    // One step of a custom summary: Start once, Calculate for each row, then Finalize.
    public class CustomSummaryEventArgs : EventArgs
    {
        public object Item { get; internal set; }
        public CustomSummaryProcess SummaryProcess { get; internal set; }
        public int RowHandle { get; internal set; }
        public object TotalValue { get; set; }
    }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}
