using System.Drawing;

namespace OnDoc.Klassen
{
    /// <summary>
    /// Title-bar colours and shadows shared by every form of the program.
    /// </summary>
    public static class Theaming
    {
        public static byte ShadowOpacity = 60;
        public static byte InactivShadowOpacity = 30;

        public static Color Titelbar()
        {
            return Color.FromArgb(0, 84, 147);
        }

        public static Color TitelFontColor()
        {
            return Color.White;
        }
    }
}
