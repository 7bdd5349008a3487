using System.Windows.Forms;
namespace AIBoxZoneCountViewer {
    // SKELETON: issue 4 replaces this file
    public partial class FormSetApl : Form { public bool ConnectSetChanged { get; private set; } }
}
