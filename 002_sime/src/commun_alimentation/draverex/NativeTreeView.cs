/*
 * Tree view that applies the Explorer visual theme to its native control whenever its window
 * handle is created or re-created; the uxtheme call runs only on Win32NT platforms.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace sime.commun_alimentation.draverex
{
    public class NativeTreeView : TreeView
    {
        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        extern static int SetWindowTheme(IntPtr hWnd, String pszSubAppName, String pszSubIdList);

        protected override void CreateHandle()
        {
            base.CreateHandle();
            // Le thème visuel n'existe que sous Windows.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SetWindowTheme(this.Handle, "explorer", null);
        }
    }
}
