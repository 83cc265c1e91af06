/*
 * Presses and releases single keys through user32, so the main window can send Win+Period to open
 * the Windows emoji panel. Windows only: elsewhere the call throws and the caller logs it.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public static class Cls_Keyboard
{
    private const uint KEYEVENTF_KEYUP = 0x0002;

    [DllImport("user32.dll")]
    private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

    public static void KeyDown(Keys key)
    {
        keybd_event((byte)key, 0, 0, UIntPtr.Zero);
    }

    public static void KeyUp(Keys key)
    {
        keybd_event((byte)key, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
    }
}
