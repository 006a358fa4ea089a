using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace BIPSViewer
{
    // The core view's compass texture and its snapshot.
    partial class mainForm
    {
        /// <summary>
        /// コンパステクスチャを作り直す: a ring with the direction letters of the header's
        /// orientation, as renderOrientationGuage writes them over the unrolled image. A whole turn
        /// ('A') puts its four letters a quarter turn apart; half a turn ('N', 'S', 'E', 'W') puts
        /// its three letters over the far half. The top of the bitmap is the far side of the core.
        /// </summary>
        unsafe private void renewCompassTexture(int width)
        {
            if (mpBipHeader == null)
            {
                return;
            }
            string letters = "";
            bool isMagnetic = mpBipHeader->direction == (sbyte)'M';
            switch ((char)mpBipHeader->orientation)
            {
                case 'A': letters = isMagnetic ? "SWNE" : "DLUR"; break;
                case 'N': letters = isMagnetic ? "WNE" : "LUR"; break;
                case 'S': letters = isMagnetic ? "ESW" : "RDL"; break;
                case 'E': letters = isMagnetic ? "NES" : "URD"; break;
                case 'W': letters = isMagnetic ? "SWN" : "DLU"; break;
            }

            Bitmap bmp = new Bitmap(width, width, PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.Transparent);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Pen pen = new Pen(mForeColor, Math.Max(1f, width / 40f));
            g.DrawEllipse(pen, 1f, 1f, width - 3f, width - 3f);

            Brush brush = new SolidBrush(mForeColor);
            Font f = new Font(FontFamily.GenericSansSerif, Math.Max(6f, width / 7f), FontStyle.Bold, GraphicsUnit.Pixel);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            float center = width / 2f;
            float radius = center * 0.62f;
            for (int i = 0; i < letters.Length; i++)
            {
                // The angle where the letter's column of the image stands on the core.
                double angle = (letters.Length == 4 ? 90.0 * i : 180.0 + 90.0 * i) * Math.PI / 180.0;
                float x = center + (float)Math.Cos(angle) * radius;
                float y = center + (float)Math.Sin(angle) * radius;
                g.DrawString(letters[i].ToString(), f, brush, x, y, sf);
            }
            g.Dispose();

            Rectangle rect = new Rectangle(0, 0, width, width);
            BitmapData bmpData = bmp.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            mGLrender.updateCompassTex((uint)width, (uint)width, bmpData.Scan0.ToPointer());
            bmp.UnlockBits(bmpData);
            bmp.Dispose();
        }

        /// <summary>
        /// コア画像を取得する: draws the core view once more and reads it back from GL (rows come
        /// bottom-up, so the bitmap is flipped).
        /// </summary>
        unsafe private Bitmap getCoreImage()
        {
            int width = corePImagePictureBox.ClientSize.Width;
            int height = corePImagePictureBox.ClientSize.Height;
            mGLrender.setWin32Scale(mZoomScale);
            mGLrender.draw(mOriginY, mMarginBottom,
                mGLrender.rotateAngle,
                mCoreDisplayAngle,
                mBottomGuagePos);

            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppRgb);
            Rectangle rect = new Rectangle(0, 0, width, height);
            BitmapData bmpData = bmp.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            // GL_BGRA, GL_UNSIGNED_BYTE: the byte order of a 32-bit bitmap.
            Module1.glReadPixels(0, 0, width, height, 0x80E1, 0x1401, bmpData.Scan0.ToPointer());
            bmp.UnlockBits(bmpData);
            bmp.RotateFlip(RotateFlipType.RotateNoneFlipY);
            return bmp;
        }
    }
}
