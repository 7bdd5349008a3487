using System;
using System.Windows.Forms;
namespace AIBoxZoneCountViewer {
    // SKELETON: issue 12 replaces this file
    public partial class FormAlart : Form {
        public FormAlart(AlartManager.AlartSet alart, string msg) { }
        public FormAlart(string name, DateTime time, string msg, int closeTime, bool sound, bool soundRepeat, int soundNum, string soundFile) { }
    }
}
