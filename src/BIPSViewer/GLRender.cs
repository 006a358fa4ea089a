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
        public void setExpansionMode(sbyte orientation) { }
        public void setWin32Scale(float zoom) { }
        public void updateTex(uint width, uint height, void* argb) { }
        public void updateCompassTex(uint width, uint height, void* argb) { }
        public void deleteTex() { }
        public void resizeScene() { }
        public void setInsideMode(bool insideMode) { }
        public void setBackgroundColor(float level) { }
        public void draw(int originY, int marginBottom, float rotateAngle, float displayAngle, int bottomGuagePos) { }
    }
}
