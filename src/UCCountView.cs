using System.Windows.Forms;
namespace AIBoxZoneCountViewer {
    // SKELETON: issue 8 replaces this file
    public partial class UCCountView : UserControl {
        public bool Conected { get; set; }
        public void InitControls() { }
        public void UpdateView() { }
        public void UpdateData() { }
    }
}
