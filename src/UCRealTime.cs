using System.Windows.Forms;
namespace AIBoxZoneCountViewer {
    // SKELETON: issue 7 replaces this file
    public partial class UCRealTime : UserControl {
        public void Init() { }
        public void UpdateData(Area area, bool init) { }
    }
}
