using System.Collections.Generic;
using TalroRo.GeometryAnalyzer.Models;

namespace TalroRo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

/// <summary>
/// Collects the cuts that may apply to a parsed element from its faces.
/// </summary>
public interface ICutsPrecollector
{
    List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
}

/// <summary>
/// An element whose geometry has been parsed.
/// </summary>
public interface IParsedElement
{
}
