using System.Windows.Forms;
namespace AIBoxZoneCountViewer {
    // SKELETON: issue 12 replaces this file
    public partial class FormSetAlartList : Form { }
}
