using System.Threading.Tasks;
using System.Windows.Forms;
namespace AIBoxZoneCountViewer {
    // SKELETON: issue 9 replaces this file
    public partial class UCCamView : UserControl {
        public bool Conected { get; set; }
        public Task Init(APIFunc api) => Task.CompletedTask;
        public void Reset() { }
        public void UpdateView() { }
        public void AddEventList(CounterData.CountInfo info) { }
    }
}
