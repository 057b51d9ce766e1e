using System.Drawing;

#nullable disable
namespace TalroRo.Revit.DynamicLegend.Properties;

/// <summary>
/// The add-in's images. The art is missing, so each is a blank 32×32 placeholder.
/// </summary>
internal class Resources
{
  internal static Bitmap DL => new Bitmap(32, 32);

  internal static Bitmap RecommendedUpdate32 => new Bitmap(32, 32);
}
