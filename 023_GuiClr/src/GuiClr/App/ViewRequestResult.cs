using System.Collections.Generic;
using System.Linq;
using EagleClr;
using Pb.CmnSys.Directory;

namespace GuiClr.App
{
    /// <summary>
    /// The outcome of a directory view request: its error, and the feedback the directory gave for
    /// each requested path, by path.
    /// </summary>
    public class ViewRequestResult
    {
        public ViewRequestResult(Error error, IEnumerable<ViewRequestFeedback> feedback)
        {
            Error = error;
            Results = new Dictionary<string, Result>();
            foreach (ViewRequestFeedback item in feedback)
            {
                if (!Results.TryGetValue(item.path, out Result result))
                    Results[item.path] = result = new Result();
                result.Add(item);
            }
        }

        public Error Error { get; }

        public Dictionary<string, Result> Results { get; }
    }

    /// <summary>
    /// The feedback for one path, or for several merged by AddResults: each item has a severity and
    /// may ask the user to confirm (a prompt). A result with no feedback is not valid.
    /// </summary>
    public class Result
    {
        private readonly List<ViewRequestFeedback> m_feedback = new List<ViewRequestFeedback>();

        public bool IsValid
        {
            get { return m_feedback.Count > 0; }
        }

        public void AddResults(Result other)
        {
            m_feedback.AddRange(other.m_feedback);
        }

        public bool ContainsResultOfSeverity(Severity severity)
        {
            return m_feedback.Any(item => item.severity_level == (uint)severity);
        }

        public bool ContainsPromptableResultElem()
        {
            return m_feedback.Any(item => item.prompt_type != 0);
        }

        internal void Add(ViewRequestFeedback item)
        {
            m_feedback.Add(item);
        }
    }
}
