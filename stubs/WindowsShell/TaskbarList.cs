// Stand-in for the Windows shell's TaskbarList COM object (taskbar button progress), which this host lacks.
// On Windows it is the coclass CLSID 56FDF344-FD6D-11d0-958A-006097C9A090; here every call does nothing.
using System;

namespace SHERPA
{
    public partial class MainGui
    {
        private class TaskbarList : ITaskbarList3
        {
            public void HrInit() { }
            public void AddTab(IntPtr hwnd) { }
            public void DeleteTab(IntPtr hwnd) { }
            public void ActivateTab(IntPtr hwnd) { }
            public void SetActiveAlt(IntPtr hwnd) { }
            public void MarkFullscreenWindow(IntPtr hwnd, bool fFullscreen) { }
            public void SetProgressValue(IntPtr hwnd, ulong ullCompleted, ulong ullTotal) { }
            public void SetProgressState(IntPtr hwnd, TBPFLAG tbpFlags) { }
            public void RegisterTab(IntPtr hwndTab, IntPtr hwndMDI) { }
            public void UnregisterTab(IntPtr hwndTab) { }
            public void SetTabOrder(IntPtr hwndTab, IntPtr hwndInsertBefore) { }
            public void SetTabActive(IntPtr hwndTab, IntPtr hwndMDI, TBATFLAG tbatFlags) { }
            public void ThumbBarAddButtons(IntPtr hwnd, uint cButtons, THUMBBUTTON[] pButtons) { }
            public void ThumbBarUpdateButtons(IntPtr hwnd, uint cButtons, THUMBBUTTON[] pButtons) { }
            public void ThumbBarSetImageList(IntPtr hwnd, IntPtr himl) { }
            public void SetOverlayIcon(IntPtr hwnd, IntPtr hIcon, string pszDescription) { }
            public void SetThumbnailTooltip(IntPtr hwnd, string pszTip) { }
            public void SetThumbnailClip(IntPtr hwnd, ref RECT prcClip) { }
        }
    }
}
