// 006's native string comparison, beside the copy and free in Module1.Plumbing.cs (030): the same
// 40-byte layout (an 8-byte header, then the library's string, inline up to 16 bytes).

internal unsafe partial class Module1
{
    /// <summary>
    /// Two native strings are equal when their headers, lengths and characters match.
    /// </summary>
    internal static bool StringEquals_(byte* first, byte* second, int charSize)
    {
        if (*(long*)first != *(long*)second)
            return false;
        byte* a = first + k_stringHeaderBytes;
        byte* b = second + k_stringHeaderBytes;
        ulong length = *(ulong*)(a + 16);
        if (length != *(ulong*)(b + 16))
            return false;
        ulong inlineChars = (ulong)(k_inlineBytes / charSize);
        byte* aChars = *(ulong*)(a + 24) < inlineChars ? a : *(byte**)a;
        byte* bChars = *(ulong*)(b + 24) < inlineChars ? b : *(byte**)b;
        for (ulong i = 0; i < length * (ulong)charSize; ++i)
        {
            if (aChars[i] != bChars[i])
                return false;
        }
        return true;
    }
}
