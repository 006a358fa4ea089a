using System;
using System.Windows.Forms;

namespace BIPSViewer
{
    // SKELETON - to be written
    internal unsafe class GLRender
    {
        public float rotateAngle;
        public float scale;
        public int pixelMode;

        public GLRender(Control target) { }
        public bool isSupported { get { return false; } }
        public void setExpansionMode(sbyte orientation) { throw new NotImplementedException(); }
        public void setWin32Scale(float zoom) { throw new NotImplementedException(); }
        public void updateTex(uint width, uint height, void* argb) { throw new NotImplementedException(); }
        public void updateCompassTex(uint width, uint height, void* argb) { throw new NotImplementedException(); }
        public void deleteTex() { throw new NotImplementedException(); }
        public void resizeScene() { throw new NotImplementedException(); }
        public void setInsideMode(bool insideMode) { throw new NotImplementedException(); }
        public void setBackgroundColor(float level) { throw new NotImplementedException(); }
        public void draw(int originY, int marginBottom, float rotateAngle, float displayAngle, int bottomGuagePos) { throw new NotImplementedException(); }
    }
}
