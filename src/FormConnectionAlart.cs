using System;
using System.Windows.Forms;
namespace AIBoxZoneCountViewer {
    // SKELETON: issue 5 replaces this file
    public partial class FormConnectionAlart : Form { public Action OnFormClosedAction { get; set; } }
}
