using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using EagleClr.Detail;

/// <summary>
/// The formatter behind EagleClr.Detail.ScopedFmt, in boost::format's syntax: %N% takes the N-th
/// argument, a printf-style directive (%s, %d, %5.2f, ...) takes the next one, %% is a percent
/// sign. A directive without its argument gives nothing; unused arguments are dropped. The block
/// keeps a handle to the managed state in its first slot.
/// </summary>
internal static unsafe partial class NativeMethods
{
    private sealed class FormatState
    {
        public string Text;
        public readonly List<string> Args = new List<string>();
    }

    internal static Formatter* NewFormatter(string text)
    {
        Formatter* p = (Formatter*)Marshal.AllocHGlobal(sizeof(Formatter));
        *(IntPtr*)p = GCHandle.ToIntPtr(GCHandle.Alloc(new FormatState { Text = text ?? string.Empty }));
        return p;
    }

    internal static void DeleteFormatter(ref Formatter* p)
    {
        if (p == null)
            return;
        GCHandle.FromIntPtr(*(IntPtr*)p).Free();
        Marshal.FreeHGlobal((IntPtr)p);
        p = null;
    }

    internal static void FormatArgument(Formatter* p, string arg)
    {
        if (p != null)
            State_(p).Args.Add(arg ?? string.Empty);
    }

    internal static string FormatterText(Formatter* p)
    {
        if (p == null)
            return string.Empty;
        FormatState state = State_(p);
        string text = state.Text;
        var result = new StringBuilder(text.Length);
        int next = 0;
        for (int i = 0; i < text.Length; ++i)
        {
            if (text[i] != '%' || i + 1 >= text.Length)
            {
                result.Append(text[i]);
                continue;
            }
            if (text[i + 1] == '%')
            {
                result.Append('%');
                ++i;
                continue;
            }
            int j = i + 1;
            while (j < text.Length && char.IsDigit(text[j]))
                ++j;
            if (j > i + 1 && j < text.Length && text[j] == '%')
            {
                // %N%: the N-th argument, counted from 1.
                result.Append(Arg_(state, int.Parse(text.Substring(i + 1, j - i - 1)) - 1));
                i = j;
                continue;
            }
            int index = next;
            bool bSequential = false;
            if (j > i + 1 && j < text.Length && text[j] == '$')
            {
                // %N$s: printf's positional form.
                index = int.Parse(text.Substring(i + 1, j - i - 1)) - 1;
                ++j;
            }
            else
            {
                j = i + 1;
                bSequential = true;
            }
            while (j < text.Length && "-+ #0123456789.".IndexOf(text[j]) >= 0)
                ++j;
            if (j < text.Length && char.IsLetter(text[j]))
            {
                result.Append(Arg_(state, index));
                if (bSequential)
                    ++next;
                i = j;
            }
            else
            {
                // Not a directive: the percent sign stays as it is.
                result.Append('%');
            }
        }
        return result.ToString();
    }

    private static FormatState State_(Formatter* p) => (FormatState)GCHandle.FromIntPtr(*(IntPtr*)p).Target;

    private static string Arg_(FormatState state, int index) => index >= 0 && index < state.Args.Count ? state.Args[index] : string.Empty;
}
