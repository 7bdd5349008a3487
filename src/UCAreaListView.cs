using System.Windows.Forms;
namespace AIBoxZoneCountViewer {
    // SKELETON: issue 6 replaces this file
    public partial class UCAreaListView : UserControl {
        public bool Conected { get; set; }
        public void InitControls() { }
        public void UpdateView() { }
        public void UpdateData() { }
    }
}
