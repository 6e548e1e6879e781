/*
 * Draws a 32×32 coloured tile with an extension's name on it and caches it, so each extension is
 * drawn only once.
 */
using System.Collections.Generic;
using System.Drawing;

namespace banbantong.Utils
{
    public static class ImageUtils
    {
        /// <summary>
        /// Keyed by the lower-cased extension. Entries are never removed, and every caller of a key
        /// gets the same Image instance.
        /// </summary>
        private static readonly Dictionary<string, Image> icons = new Dictionary<string, Image>();

        /// <summary>
        /// The type icon of a file extension: a tile with the extension written on it, one colour
        /// per kind (documents, pictures, media, tests, other).
        /// </summary>
        public static Image GetImageByExt(string ext)
        {
            // A null extension becomes "". That key falls through to a gray tile with no text.
            string key = (ext ?? "").ToLower();
            Image icon;
            if (!icons.TryGetValue(key, out icon))
            {
                // Contains is a substring test, so "oc" or "ppt" also counts as a document. The
                // key != "" checks are needed because every string contains "".
                Color color = "doc docx ppt pptx xls xlsx pdf txt".Contains(key) && key != "" ? Color.SteelBlue
                    : "jpg png gif bmp".Contains(key) && key != "" ? Color.SeaGreen
                    : FileUtils.IsMediaFile(key) || key == "flv" || key == "swf" ? Color.DarkOrange
                    : key == "test" ? Color.MediumPurple : Color.Gray;
                Bitmap bitmap = new Bitmap(32, 32);
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Font font = new Font(FontFamily.GenericSansSerif, 7F))
                {
                    g.Clear(color);
                    StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                    g.DrawString(key.ToUpper(), font, Brushes.White, new RectangleF(0, 0, 32, 32), center);
                }
                // The cached bitmap itself is returned, so callers must not dispose it.
                icons[key] = icon = bitmap;
            }
            return icon;
        }
    }
}
