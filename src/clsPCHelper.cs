/*
 * Wraps Win32 calls for the process's console window, which is always found by looking up a
 * top-level window whose caption equals the current console title. The static constructor runs on
 * first use of the class and removes every item from that window's system menu. SetTitle appends a
 * timestamp to the title, and ShowHideMyWindow shows or hides the window. Because lookup goes by
 * caption, changing the title between calls changes which window is found.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace AlertEngine
{
    class clsPCHelper
    {    
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(
            string lpClassName,
            string lpWindowName
            );

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        static extern bool ShowWindow(
            IntPtr hWnd,
            int nCmdShow
            );

        [DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
        static extern IntPtr GetSystemMenu(
            IntPtr hWnd,
            bool bRevert
            );

        [DllImport("user32.dll", EntryPoint = "GetMenuItemCount")]
        static extern int GetMenuItemCount(
            IntPtr hMenu
            );

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr GetStdHandle(int nStdHandle);

        [DllImport("kernel32.dll")]
        static extern bool GetConsoleMode(IntPtr hConsoleHandle, out uint lpMode);

        [DllImport("user32.dll", EntryPoint = "DeleteMenu")]
        static extern bool DeleteMenu(
            IntPtr hMenu,
            uint uPosition,
            uint uFlags
            );

        internal const uint MF_BYPOSITION = 0x00000400;
        const int STD_OUTPUT_HANDLE = -11;
        const int STD_INPUT_HANDLE = -10;
        internal const uint ENABLE_ECHO_INPUT = 0x0004;
        internal const uint ENABLE_LINE_INPUT = 0x0002;
        internal const uint ENABLE_WINDOW_INPUT = 0x0008;

        [DllImport("kernel32.dll")]
        static extern bool SetConsoleMode(IntPtr hConsoleHandle, uint dwMode);


        [DllImport("Kernel32.Dll")]
        public extern static bool SetConsoleTitle(string lpConsoleTitle);

        [DllImport("Kernel32.Dll")]
        public extern static int GetConsoleTitle(StringBuilder lpConsoleTitle, int titleSize);

        static clsPCHelper()
        {
            StringBuilder strFormerCaption = new StringBuilder(256);
            // Titles longer than the 256-character buffer come back truncated, and the
            // exact-caption FindWindow lookup then fails to match.
            GetConsoleTitle(strFormerCaption, 256);

            IntPtr hwnd;

            //Searching window
            hwnd = clsPCHelper.FindWindow(null, strFormerCaption.ToString());
            IntPtr hMenu;

            //Getting hMenu
            hMenu = clsPCHelper.GetSystemMenu(hwnd, false);
            int nCount;

            //Getting count of subitems
            nCount = GetMenuItemCount(hMenu);

            //Deleting all items
            for (int i = 0; i < nCount; i++)            
                clsPCHelper.DeleteMenu(hMenu, 0, clsPCHelper.MF_BYPOSITION);
        }

        public static void SetTitle()
        {            
            StringBuilder strFormerCaption = new StringBuilder(256);
            GetConsoleTitle(strFormerCaption, 256);
            // The new title is the old title, a dash, the time as day/abbreviated month/two-digit
            // year hours:minutes:seconds with a trailing space, and then the milliseconds; the
            // title grows with each call because the earlier suffix is kept.
            string strNewTitle = strFormerCaption.ToString() + "-" + DateTime.Now.ToString("dd/MMM/yy HH:mm:ss ") + DateTime.Now.Millisecond.ToString();
            SetConsoleTitle(strNewTitle);
        }

        public static void ShowHideMyWindow(int show_hide)
        {
            StringBuilder strFormerCaption = new StringBuilder(256);
            GetConsoleTitle(strFormerCaption, 256);

            IntPtr hwnd;

            //Searching window
            hwnd = FindWindow(null, strFormerCaption.ToString());

            // If no window has that caption, nothing is shown or hidden and no error is reported.
            if (hwnd != IntPtr.Zero)
            {                
                ShowWindow(hwnd, show_hide);
            }
        }
        
    }
}
