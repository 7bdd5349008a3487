using System.Collections.Generic;
using System.Windows.Forms;
namespace AIBoxZoneCountViewer {
    // SKELETON: issue 8 replaces this file
    public partial class UCSubCounter : UserControl {
        public SubCounter Counter { get; private set; }
        public UCSubCounter(SubCounter counter, bool isEnter, List<int> labelLefts) { Counter = counter; }
        public void UpdateData(SubCounter counter) { }
    }
}
