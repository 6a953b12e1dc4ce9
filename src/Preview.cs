/*
 * Fits a photo from a file into a PictureBox without distortion: the constructor loads it and
 * makes a box-sized canvas, and Draw paints it centered there and shows the canvas. Draw disposes
 * the photo, so it can run only once per instance.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PhotosAnalyzer
{
    public class Preview
    {
        PictureBox pictureBox;
        Bitmap image;
        Bitmap canvas;

        public Preview(PictureBox pictureBox, string path)
        {
            this.pictureBox = pictureBox;
            canvas = new Bitmap(pictureBox.Width, pictureBox.Height);
            image = new Bitmap(path);
        }

        public void Draw()
        {
            Graphics g = Graphics.FromImage(canvas);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(image, getRect());
            pictureBox.Image = canvas;

            image.Dispose();
            g.Dispose();
        }

        private float getRatio()
        {
            float wr = (float)canvas.Width / image.Width;
            float hr = (float)canvas.Height / image.Height;

            // The smaller factor makes the whole photo fit; e.g. a 200x100 canvas and a 400x400
            // photo give 0.5 and 0.25, so the photo is drawn at 100x100.
            if ( wr < hr )
            {
                return wr;
            } else
            {
                return hr;
            }
        }

        private RectangleF getRect()
        {
            float centerW = canvas.Width / 2.0f;
            float centerH = canvas.Height / 2.0f;

            float w = image.Width * getRatio();
            float h = image.Height * getRatio();

            return new RectangleF(centerW - w / 2, centerH - h / 2, w, h);
        }
    }
}
