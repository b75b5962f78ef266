using System.Collections.Generic;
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
            var elems = new Dictionary<string, List<ResultElem>>();
            foreach (ViewRequestFeedback item in feedback)
            {
                if (!elems.TryGetValue(item.path, out List<ResultElem> list))
                    elems[item.path] = list = new List<ResultElem>();
                list.Add(new ResultElem(item.path, (Severity)item.severity_level, item.message?.key, item.prompt_type != 0));
            }
            Results = new Dictionary<string, Result>();
            foreach (KeyValuePair<string, List<ResultElem>> pair in elems)
                Results[pair.Key] = new Result(pair.Value);
        }

        public Error Error { get; }

        public Dictionary<string, Result> Results { get; }
    }
}
