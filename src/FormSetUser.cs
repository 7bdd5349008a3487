using System.Windows.Forms;
namespace AIBoxZoneCountViewer {
    // SKELETON: issue 3 replaces this file
    public partial class FormSetUser : Form { }
}
