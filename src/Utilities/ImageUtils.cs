using System.Drawing;

namespace TalroRo.Utilities;

public static class ImageUtils
{
    /// <summary>
    /// Replaces the image by a copy with the badge drawn over its lower right quarter.
    /// </summary>
    public static void AddUpdateImage(ref Image image, Image badge)
    {
        var result = new Bitmap(image);
        using (Graphics graphics = Graphics.FromImage(result))
        {
            int width = image.Width / 2, height = image.Height / 2;
            graphics.DrawImage(badge, image.Width - width, image.Height - height, width, height);
        }
        image = result;
    }
}
