using System.Collections.Generic;
using System.Linq;
using EagleClr;
using Pb.CmnSys.Directory;

namespace GuiClr.App
{
    /// <summary>
    /// The outcome of a directory view request: its error, and the answers the directory gave for
    /// each requested path (EagleClr.Result), by path.
    /// </summary>
    public class ViewRequestResult
    {
        public ViewRequestResult(Error error, IEnumerable<ViewRequestFeedback> feedback)
        {
            Error = error;
            Results = feedback.GroupBy(item => item.path).ToDictionary(
                group => group.Key,
                group => new Result(group.Select(item => new ResultElem(item.path, (Severity)item.severity_level, item.message?.key, item.prompt_type != 0))));
        }

        public Error Error { get; }

        public Dictionary<string, Result> Results { get; }
    }
}
