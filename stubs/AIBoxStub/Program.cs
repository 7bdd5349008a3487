// SKELETON: issue 5 replaces this file
namespace AIBoxStub {
    public static class Program {
        public static int Main(string[] args) => 0;
    }
}
