using System;
using System.Drawing;

namespace BIPSViewer
{
    // SKELETON - to be written
    partial class mainForm
    {
        unsafe private void renewCompassTexture(int width) { throw new NotImplementedException(); }
        unsafe private Bitmap getCoreImage() { throw new NotImplementedException(); }
    }
}
