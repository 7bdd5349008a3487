using Xunit;
namespace AIBoxZoneCountViewer.Tests {
    public class SmokeTest {
        [Fact] public void Builds() { Assert.NotNull(typeof(FormMain)); }
    }
}
