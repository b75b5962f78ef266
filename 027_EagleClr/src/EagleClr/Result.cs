using System.Collections.Generic;
using System.Linq;

namespace EagleClr
{
    /// <summary>
    /// One server answer to a committed setting: the setting's path, how serious it is, its text
    /// and whether the user is to be asked about it.
    /// </summary>
    public class ResultElem
    {
        public ResultElem(string path, Severity severity, string message, bool isPromptable)
        {
            Path = path;
            Severity = severity;
            Message = message;
            IsPromptable = isPromptable;
        }

        public string Path { get; }
        public Severity Severity { get; }
        public string Message { get; }
        public bool IsPromptable { get; }
    }

    /// <summary>
    /// What a setup commit came back with (a data source's CommitDone, a directory request's
    /// result per server): the answers the servers gave. A result is valid when it carries at
    /// least one answer; setup pages gather the valid ones and show them before closing.
    /// </summary>
    public class Result
    {
        private readonly List<ResultElem> m_elems;

        public Result()
            : this(Enumerable.Empty<ResultElem>())
        {
        }

        public Result(IEnumerable<ResultElem> elems)
        {
            m_elems = new List<ResultElem>(elems);
        }

        public IEnumerable<ResultElem> Elems => m_elems;

        public bool IsValid => m_elems.Count > 0;

        public void AddResults(Result other)
        {
            m_elems.AddRange(other.m_elems);
        }

        public bool ContainsResultOfSeverity(Severity severity)
        {
            return m_elems.Any(e => e.Severity == severity);
        }

        public bool ContainsPromptableResultElem()
        {
            return m_elems.Any(e => e.IsPromptable);
        }
    }
}
