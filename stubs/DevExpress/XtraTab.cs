// Stand-in for DevExpress (XtraTab): a tab control and its pages on plain WinForms.
// Not the vendor's library; written from the callers only.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage pending;

        // Settable before the page is added; the page is then selected once it arrives.
        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage ?? pending;
            set
            {
                pending = value;
                if (value != null && TabPages.Contains(value)) { SelectedTab = value; pending = null; }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (pending != null && e.Control == pending) SelectedTabPage = pending;
        }

        public void BeginInit() { }
        public void EndInit() { if (pending != null) SelectedTabPage = pending; }
    }
}
