using System;

namespace GuiClr.Search
{
    /// <summary>
    /// How a POS search reads its text: as plain text, with wildcards, or as a regular expression
    /// (the wire's SearchStringType NONE, WILDCARD and REGEX).
    /// </summary>
    public enum SearchStringType
    {
        NORMAL,
        WILDCARD,
        REGEX
    }

    /// <summary>
    /// How the text must match; the flags combine.
    /// </summary>
    [Flags]
    public enum SearchMatchType
    {
        NONE = 0,
        CASE = 1,
        WHOLE_WORD = 2
    }

    /// <summary>
    /// What PosSearchPanel hands to SearchVC.StartPosSearch: the text looked for in the
    /// transactions, how it is read and how it must match.
    /// </summary>
    public class SearchString
    {
        public SearchString(string text, SearchStringType type, SearchMatchType matchType)
        {
            Text = text;
            Type = type;
            MatchType = matchType;
        }

        public string Text { get; }
        public SearchStringType Type { get; }
        public SearchMatchType MatchType { get; }
    }
}
