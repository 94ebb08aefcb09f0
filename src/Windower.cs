/*
 * Declares P/Invoke entry points in WindowerHelper.dll, grouped into three handle-based helpers
 * for text objects, keyboard and console. Each group starts with a Create call that takes a name
 * and returns an int handle. Every later call in that group takes that handle as its first
 * argument, and the group ends with the matching Delete call. Strings go as ANSI by-reference
 * VB-style strings, so the native side can write into the buffer, which is how CCHGetArg returns
 * an argument. SetLastError lets callers read Marshal.GetLastWin32Error after a call, and no state
 * is kept in managed code, so callers must hold the handles.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RadarControls
{
    public class Windower
    {
        /// <summary>
        /// The returned int is the handle for all CTH calls, and it goes to DeleteTextHelper when
        /// done.
        /// </summary>
        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int CreateTextHelper([MarshalAs(UnmanagedType.VBByRefStr)] ref String name);

        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void DeleteTextHelper(int helper);

        /// <summary>
        /// Text objects are addressed by name within one helper, and the CTHSet calls below take
        /// that same name to change that object's properties.
        /// </summary>
        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CTHCreateTextObject(int helper, [MarshalAs(UnmanagedType.VBByRefStr)] ref String name);

        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CTHDeleteTextObject(int helper, [MarshalAs(UnmanagedType.VBByRefStr)] ref String name);

        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CTHSetText(int helper, [MarshalAs(UnmanagedType.VBByRefStr)] ref String name, [MarshalAs(UnmanagedType.VBByRefStr)] ref String text);

        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CTHSetVisibility(int helper, [MarshalAs(UnmanagedType.VBByRefStr)] ref String name, bool visible);

        /// <summary>
        /// Unlike the other name arguments, font is marshaled as a pointer to a single byte rather
        /// than as a string, and the height is a 16-bit value.
        /// </summary>
        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CTHSetFont(int helper, [MarshalAs(UnmanagedType.VBByRefStr)] ref String name, ref byte font, Int16 height);

        /// <summary>
        /// The color components are separate bytes in alpha, red, green, blue order, matching
        /// Color.A, R, G and B.
        /// </summary>
        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CTHSetColor(int helper, [MarshalAs(UnmanagedType.VBByRefStr)] ref String name, byte a, byte r, byte g, byte b);

        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CTHSetLocation(int helper, [MarshalAs(UnmanagedType.VBByRefStr)] ref String name, float x, float y);

        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CTHSetBold(int helper, [MarshalAs(UnmanagedType.VBByRefStr)] ref String name, bool bold);

        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CTHSetItalic(int helper, [MarshalAs(UnmanagedType.VBByRefStr)] ref String name, bool italic);

        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CTHSetBGColor(int helper, [MarshalAs(UnmanagedType.VBByRefStr)] ref String name, byte a, byte r, byte g, byte b);

        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CTHSetBGBorderSize(int helper, [MarshalAs(UnmanagedType.VBByRefStr)] ref String name, float pixels);

        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CTHSetBGVisibility(int helper, [MarshalAs(UnmanagedType.VBByRefStr)] ref String name, bool visible);

        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CTHSetRightJustified(int helper, [MarshalAs(UnmanagedType.VBByRefStr)] ref String name, bool justified);

        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CTHFlushCommands(int helper);

        /// <summary>
        /// Returns the handle used by the CKH calls, which is released with DeleteKeyboardHelper.
        /// </summary>
        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int CreateKeyboardHelper([MarshalAs(UnmanagedType.VBByRefStr)] ref String name);

        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void DeleteKeyboardHelper(int helper);

        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CKHSetKey(int helper, byte key, bool down);

        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CKHBlockInput(int helper, bool block);

        /// <summary>
        /// The data string goes by reference like the name arguments, so the native side may read
        /// and write its buffer.
        /// </summary>
        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CKHSendString(int helper, [MarshalAs(UnmanagedType.VBByRefStr)] ref String data);

        /// <summary>
        /// Returns the handle used by the CCH calls, which is released with DeleteConsoleHelper.
        /// </summary>
        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int CreateConsoleHelper([MarshalAs(UnmanagedType.VBByRefStr)] ref String name);

        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void DeleteConsoleHelper(int helper);

        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern bool CCHIsNewCommand(int helper);

        /// <summary>
        /// Returns a 16-bit count, matching the Int16 index that CCHGetArg takes.
        /// </summary>
        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern Int16 CCHGetArgCount(int helper);

        /// <summary>
        /// The argument text is written into buffer, so the caller must pass a string already long
        /// enough to hold it, since a by-reference VB string keeps the length it was given.
        /// </summary>
        [DllImport("WindowerHelper.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern void CCHGetArg(int helper, Int16 index, [MarshalAs(UnmanagedType.VBByRefStr)] ref String buffer);
    }
}
