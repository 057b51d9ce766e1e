namespace TalroRo.GeometryAnalyzer.Models;

/// <summary>
/// A cut found on a parsed element.
/// </summary>
public class CutInfo
{
}

/// <summary>
/// A face of a parsed element.
/// </summary>
public class FaceInfo
{
}
