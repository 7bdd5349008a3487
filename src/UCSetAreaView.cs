using System;
using System.Windows.Forms;
namespace AIBoxZoneCountViewer {
    // SKELETON: issue 11 replaces this file
    public partial class UCSetAreaView : UserControl {
        public Action UpdateData { get; set; }
        public void UCInit() { }
    }
}
