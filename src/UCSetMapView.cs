using System;
using System.Windows.Forms;
namespace AIBoxZoneCountViewer {
    // SKELETON: issue 10 replaces this file
    public partial class UCSetMapView : UserControl { public Action UpdateData { get; set; } }
}
