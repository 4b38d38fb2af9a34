// Stand-in for the handheld's camera behind frmKamera. This machine has no camera: a picture is a
// drawn frame stamped with the date and time it was taken.
using System;
using System.Drawing;

namespace Camera
{
    public static class CameraDevice
    {
        public static Bitmap TakePicture()
        {
            Bitmap picture = new Bitmap(320, 240);
            using (Graphics g = Graphics.FromImage(picture))
            using (Font font = new Font(FontFamily.GenericSansSerif, 14F))
            {
                g.Clear(Color.LightGray);
                g.DrawRectangle(Pens.DimGray, 0, 0, picture.Width - 1, picture.Height - 1);
                g.DrawString(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), font, Brushes.Black, 10F, 10F);
            }
            return picture;
        }
    }
}
