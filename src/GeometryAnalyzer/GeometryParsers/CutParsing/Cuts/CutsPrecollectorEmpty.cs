/*
 * Implements ICutsPrecollector without collecting anything: CollectPossibleCuts ignores its
 * arguments and returns the settable Cuts list, which starts empty.
 */
#region

using System.Collections.Generic;
using TalroRo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using TalroRo.GeometryAnalyzer.Models;

#endregion

namespace TalroRo.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
    public List<CutInfo> Cuts { get; set; } = [];

    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
    {
        // The same list instance is returned on every call, so a caller's changes to it show up in
        // later results.
        return Cuts;
    }
}
