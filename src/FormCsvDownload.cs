using System.Windows.Forms;
namespace AIBoxZoneCountViewer {
    // SKELETON: issue 7 replaces this file
    public partial class FormCsvDownload : Form { }
}
