using System.Windows.Forms;
namespace AIBoxZoneCountViewer {
    // SKELETON: issue 3 replaces this file
    public partial class FormEditUser : Form {
        public UserFunc.UserInfo UInfo { get; private set; }
        public FormEditUser(bool admin) { }
    }
}
