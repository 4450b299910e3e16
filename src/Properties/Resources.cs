/*
 * Each image is built once, when the class is first used, by Blank with the pixel size in its
 * name. Because the properties are get-only, every caller receives the same Bitmap instance.
 */
using System.Drawing;

namespace OnDoc.Properties
{
    /// <summary>
    /// The program's images. Their art is not part of this client: each is a blank placeholder
    /// of its size.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap save_24x24_32 { get; } = Blank(24);
        internal static Bitmap Preview_Rechts_24x24_32 { get; } = Blank(24);
        internal static Bitmap Preview_Now_24x24_32 { get; } = Blank(24);
        internal static Bitmap CloseApplication_24x24_32 { get; } = Blank(24);
        internal static Bitmap Search_24x24_32 { get; } = Blank(24);
        internal static Bitmap BP_gray_16x16_32 { get; } = Blank(16);
        internal static Bitmap Person_gray_16x16_32 { get; } = Blank(16);
        internal static Bitmap Barcode_16x16_32 { get; } = Blank(16);
        internal static Bitmap Word_approved_24x24_32 { get; } = Blank(24);
        internal static Bitmap Word_ToApprove_24x24_32 { get; } = Blank(24);
        internal static Bitmap Word_24x24_32 { get; } = Blank(24);
        internal static Bitmap Word_Edit_24x24_32 { get; } = Blank(24);
        internal static Bitmap Word_Couvertiert_24x24_32 { get; } = Blank(24);
        internal static Bitmap Excel_approved_24x24_32 { get; } = Blank(24);
        internal static Bitmap Excel_ToApprove_24x24_32 { get; } = Blank(24);
        internal static Bitmap Excel_24x24_32 { get; } = Blank(24);
        internal static Bitmap Excel_Edit_24x24_32 { get; } = Blank(24);
        internal static Bitmap Excel_Couvertiert_24x24_32 { get; } = Blank(24);
        internal static Bitmap PDF_24x24_32 { get; } = Blank(24);
        internal static Bitmap PDF_Covertiert_24x24_32 { get; } = Blank(24);

        // A blank square with a frame, so that a button showing only its image can be seen.
        private static Bitmap Blank(int size)
        {
            var image = new Bitmap(size, size);
            // The Graphics object is disposed after drawing. The bitmap itself is returned and
            // kept by the property.
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.Clear(Color.White);
                // Width and height of size - 1 keep the frame on the last row and column. For size
                // 24 the frame runs from pixel 0 to 23, while 24 would push the right and bottom
                // edges outside the image.
                graphics.DrawRectangle(Pens.Gray, 0, 0, size - 1, size - 1);
            }
            return image;
        }
    }
}
