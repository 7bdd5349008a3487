namespace FFMpegWrap {
    // SKELETON: issue 9 replaces this file
    internal static class Placeholder { }
}
