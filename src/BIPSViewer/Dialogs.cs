using System;
using System.Windows.Forms;

namespace BIPSViewer
{
    // SKELETON - to be written, one file a form
    class splashForm : Form { }
    class aboutForm : Form { }
    class depthForm : Form
    {
        public float depth;
        public void setInitialValue(float start, float end, float current) { throw new NotImplementedException(); }
    }
    unsafe class imagePropertyForm : Form
    {
        public void setHeader(void* handle, _BipHeader* header) { throw new NotImplementedException(); }
    }
    class gammaForm : Form
    {
        public gammaForm(Solrivo.Settings settings) { }
    }
}
