using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace draverex
{
    public class NativeTreeView : TreeView
    {
        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern int SetWindowTheme(IntPtr hWnd, string pszSubAppName,
                       string pszSubIdList);

        protected override void CreateHandle()
        {
            base.CreateHandle();
            // The "explorer" theme is applied right after the native handle exists, so it holds
            // again whenever the handle is recreated.
            // Le thème visuel n'existe que sous Windows.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SetWindowTheme(Handle, "explorer", null);
        }
       
       
    }
}
