/*
 * Declares per-face results, each with a description and a settable Error. The collector registers
 * entries by FaceGid, records errors for one entry or for all of them, and reports completed and
 * total counts.
 */
using System.Collections.Generic;
using EagleClr;

namespace GuiClr.App
{
    public interface IFaceAdditionResult
    {
        string ShortDescription { get; }
        Error Error { get; set; }
    }

    public interface IFaceAdditionResultCollector
    {
        int CompletedCount { get; }
        int TotalCount { get; }
        IEnumerable<IFaceAdditionResult> AllCompletedResults { get; }
        IEnumerable<IFaceAdditionResult> CompletedErrorResults { get; }
        void AddEntry(FaceGid gid, string shortDescription);
        void SetError(FaceGid gid, Error error);
        void SetAllError(Error error);
    }
}
