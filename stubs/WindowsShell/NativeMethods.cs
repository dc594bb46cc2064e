// Stand-in for user32.dll's FlashWindowEx, which this host lacks (on Windows:
// [DllImport("user32.dll")] static extern bool FlashWindowEx(ref FLASHWINFO pwfi)). It flashes nothing and returns false.
namespace SHERPA
{
    internal static class NativeMethods
    {
        internal static bool FlashWindowEx(ref FlashIcon.FLASHWINFO pwfi)
        {
            return false;
        }
    }
}
