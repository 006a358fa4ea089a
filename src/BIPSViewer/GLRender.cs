using System;
using System.Reflection;
using System.Windows.Forms;

namespace BIPSViewer
{
    /// <summary>
    /// The core renderer: draws the unrolled image as a
    /// textured cylinder (Module1's Cylinder_Draw) in the core picture box, with a compass above it,
    /// through the OpenGL, WGL and GDI imports in Module1. Model units are pixels of the picture box;
    /// row y of the box is model y = -y, so the core stays in step with the depth guide drawn on the
    /// unrolled image beside it.
    /// </summary>
    internal unsafe class GLRender
    {
        private const uint GL_COLOR_BUFFER_BIT = 0x4000;
        private const uint GL_MODELVIEW = 0x1700;
        private const uint GL_PROJECTION = 0x1701;
        private const uint GL_TEXTURE_2D = 0x0DE1;
        private const uint GL_TEXTURE_MAG_FILTER = 0x2800;
        private const uint GL_TEXTURE_MIN_FILTER = 0x2801;
        private const uint GL_TEXTURE_WRAP_T = 0x2803;
        private const float GL_LINEAR = 0x2601;
        private const float GL_CLAMP_TO_EDGE = 0x812F;
        private const uint GL_RGBA = 0x1908;
        private const uint GL_BGRA = 0x80E1;
        private const uint GL_UNSIGNED_BYTE = 0x1401;
        private const uint GL_FLOAT = 0x1406;
        private const uint GL_TRIANGLE_STRIP = 0x0005;
        private const uint GL_VERTEX_ARRAY = 0x8074;
        private const uint GL_TEXTURE_COORD_ARRAY = 0x8078;
        private const uint GL_BLEND = 0x0BE2;
        private const uint GL_SRC_ALPHA = 0x0302;
        private const uint GL_ONE_MINUS_SRC_ALPHA = 0x0303;
        private const uint GL_CULL_FACE = 0x0B44;
        private const uint GL_LIGHTING = 0x0B50;
        private const uint GL_LIGHT0 = 0x4000;
        private const uint GL_AMBIENT = 0x1200;
        private const uint GL_DIFFUSE = 0x1201;

        private const uint PFD_DOUBLEBUFFER = 0x01;
        private const uint PFD_DRAW_TO_WINDOW = 0x04;
        private const uint PFD_SUPPORT_OPENGL = 0x20;

        public float rotateAngle;
        public float scale = 1f;
        public int pixelMode;

        private Control mTarget;
        private HWND__* mWnd;
        private HDC__* mDC;
        private HGLRC__* mContext;
        private bool mSupported;

        private Cylinder* mCylinder;
        private Compass* mCompass;
        private uint mTexture;
        private uint mTexHeight;
        private float mZoom = 1f;
        private float mBackground;
        private bool mInsideMode;
        private sbyte mExpansionMode = (sbyte)'A';

        public GLRender(Control target)
        {
            mTarget = target;
            // The control's own painting must not cover the GL picture: no back buffer of its own
            // (it would be copied over the window after the Paint handlers) and no background.
            MethodInfo setStyle = typeof(Control).GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance);
            setStyle.Invoke(target, new object[] { ControlStyles.OptimizedDoubleBuffer, false });
            setStyle.Invoke(target, new object[] { ControlStyles.Opaque, true });
            // Under Mono a control whose parent has no window yet gets its window under a hidden
            // parking window and stays there, so the parents' windows are made first, outermost
            // first.
            System.Collections.Generic.List<Control> parents = new System.Collections.Generic.List<Control>();
            for (Control parent = target.Parent; parent != null; parent = parent.Parent)
            {
                parents.Insert(0, parent);
            }
            foreach (Control parent in parents)
            {
                parent.Handle.ToPointer();
            }
            mWnd = (HWND__*)target.Handle.ToPointer();
            mDC = Module1.GetDC(mWnd);
            if (mDC == null)
            {
                return;
            }
            tagPIXELFORMATDESCRIPTOR pfd = new tagPIXELFORMATDESCRIPTOR();
            pfd.nSize = (UInt16)sizeof(tagPIXELFORMATDESCRIPTOR);
            pfd.nVersion = 1;
            pfd.dwFlags = PFD_DRAW_TO_WINDOW | PFD_SUPPORT_OPENGL | PFD_DOUBLEBUFFER;
            pfd.cColorBits = 24;
            int format = Module1.ChoosePixelFormat(mDC, &pfd);
            if (format == 0 || Module1.SetPixelFormat(mDC, format, &pfd) == 0)
            {
                return;
            }
            mContext = Module1.wglCreateContext(mDC);
            if (mContext == null)
            {
                return;
            }
            mSupported = Module1.wglMakeCurrent(mDC, mContext) != 0;
            if (mSupported)
            {
                // A light from the viewer: the material's ambient part keeps the sides readable.
                float* ambient = stackalloc float[4];
                float* diffuse = stackalloc float[4];
                ambient[0] = ambient[1] = ambient[2] = 1.2f;
                ambient[3] = 1f;
                diffuse[0] = diffuse[1] = diffuse[2] = 1.1f;
                diffuse[3] = 1f;
                Module1.glLightfv(GL_LIGHT0, GL_AMBIENT, ambient);
                Module1.glLightfv(GL_LIGHT0, GL_DIFFUSE, diffuse);
                Module1.glEnable(GL_LIGHT0);
            }
        }

        public bool isSupported { get { return mSupported; } }

        /// <summary>
        /// The header's orientation: 'A' is a whole turn (full cylinder), the others half a turn.
        /// </summary>
        public void setExpansionMode(sbyte orientation)
        {
            mExpansionMode = orientation;
        }

        /// <summary>
        /// The image's zoom: the core texture holds the visible rows divided by it.
        /// </summary>
        public void setWin32Scale(float zoom)
        {
            mZoom = zoom;
        }

        /// <summary>
        /// Loads the core texture from 32-bit ARGB rows (the unrolled image's visible part, top row
        /// first). The rows are premultiplied in place, as Cylinder_Draw blends them.
        /// </summary>
        public void updateTex(uint width, uint height, void* argb)
        {
            if (!mSupported)
            {
                return;
            }
            uint* p = (uint*)argb;
            long count = (long)width * height;
            for (long i = 0; i < count; i++)
            {
                uint c = p[i];
                uint a = c >> 24;
                if (a == 0)
                {
                    p[i] = 0;
                }
                else if (a != 255)
                {
                    p[i] = (a << 24) | (((c >> 16) & 0xFF) * a / 255 << 16)
                        | (((c >> 8) & 0xFF) * a / 255 << 8) | ((c & 0xFF) * a / 255);
                }
            }
            if (mCylinder == null)
            {
                mCylinder = (Cylinder*)Module1.malloc((uint)sizeof(Cylinder));
                Module1.Cylinder_Init(mCylinder);
            }
            mTexture = loadTexture(mTexture, width, height, argb);
            mTexHeight = height;
        }

        /// <summary>
        /// Loads the compass texture (a ring with the direction letters, width × width, top row
        /// first; its top is the far side of the core).
        /// </summary>
        public void updateCompassTex(uint width, uint height, void* argb)
        {
            if (!mSupported)
            {
                return;
            }
            if (mCompass == null)
            {
                mCompass = (Compass*)Module1.malloc((uint)sizeof(Compass));
                mCompass->ringTexture = 0;
                mCompass->letterTexture = 0;
            }
            mCompass->ringTexture = loadTexture(mCompass->ringTexture, width, height, argb);
        }

        /// <summary>
        /// Loads ARGB rows into the texture name, or into a new one when name is 0; gives the name.
        /// </summary>
        private uint loadTexture(uint name, uint width, uint height, void* argb)
        {
            if (name == 0)
            {
                Module1.glGenTextures(1, &name);
            }
            Module1.glBindTexture(GL_TEXTURE_2D, name);
            Module1.glTexParameterf(GL_TEXTURE_2D, GL_TEXTURE_MIN_FILTER, GL_LINEAR);
            Module1.glTexParameterf(GL_TEXTURE_2D, GL_TEXTURE_MAG_FILTER, GL_LINEAR);
            Module1.glTexParameterf(GL_TEXTURE_2D, GL_TEXTURE_WRAP_T, GL_CLAMP_TO_EDGE);
            Module1.glTexImage2D(GL_TEXTURE_2D, 0, (int)GL_RGBA, (int)width, (int)height, 0,
                GL_BGRA, GL_UNSIGNED_BYTE, argb);
            return name;
        }

        /// <summary>
        /// Releases the textures, the cylinder and the compass of the file that was open.
        /// </summary>
        public void deleteTex()
        {
            if (mTexture != 0)
            {
                uint name = mTexture;
                Module1.glDeleteTextures(1, &name);
                mTexture = 0;
            }
            if (mCompass != null)
            {
                Module1.Compass_Destroy(mCompass);
                Module1.free(mCompass);
                mCompass = null;
            }
            if (mCylinder != null)
            {
                Module1.free(mCylinder);
                mCylinder = null;
            }
        }

        /// <summary>
        /// Viewport and projection for the target's client area: x from the centre, y = -row.
        /// </summary>
        public void resizeScene()
        {
            int width = mTarget.ClientSize.Width;
            int height = mTarget.ClientSize.Height;
            Module1.glViewport(0, 0, width, height);
            Module1.glMatrixMode(GL_PROJECTION);
            Module1.glLoadIdentity();
            Module1.glOrtho(-width / 2.0, width / 2.0, -height, 0.0, -10000.0, 10000.0);
            Module1.glMatrixMode(GL_MODELVIEW);
            Module1.glLoadIdentity();
        }

        public void setInsideMode(bool insideMode)
        {
            mInsideMode = insideMode;
        }

        /// <summary>
        /// Grey level of the background (0 to 1; larger values count as white).
        /// </summary>
        public void setBackgroundColor(float level)
        {
            mBackground = level;
        }

        /// <summary>
        /// Draws the core: its top rim centre at row originY, its bottom at originY + bottomGuagePos
        /// (the length of the depth guide), turned by rotateAngle degrees and seen from
        /// displayAngle degrees above. The compass floats above the top, turned the same way.
        /// marginBottom is not needed: the texture's rows already end at the visible bottom.
        /// </summary>
        public void draw(int originY, int marginBottom, float rotateAngle, float displayAngle, int bottomGuagePos)
        {
            if (!mSupported)
            {
                return;
            }
            resizeScene();
            Module1.glClearColor(mBackground, mBackground, mBackground, 1f);
            Module1.glClear(GL_COLOR_BUFFER_BIT);

            float radius = Math.Min(50f * scale, mTarget.ClientSize.Width / 2f - 1f);
            if (mTexture != 0 && mCylinder != null && bottomGuagePos > 0 && mTexHeight > 0)
            {
                float half = (float)(bottomGuagePos / 2.0 / Math.Cos(displayAngle * Math.PI / 180.0));
                // V of the bottom rim: texture row t stands at row originY + t × zoom.
                *(float*)mCylinder = bottomGuagePos / (mZoom * mTexHeight);
                Module1.glTranslatef(0f, -(originY + bottomGuagePos / 2f), 0f);
                Module1.glRotatef(displayAngle, 1f, 0f, 0f);
                if (mInsideMode)
                {
                    // Cylinder_Draw turns the half cylinder by 90°; this turns it back so that its
                    // inner wall faces the viewer.
                    Module1.glRotatef(-90f, 0f, 1f, 0f);
                }
                else if (mExpansionMode == (sbyte)'A')
                {
                    // A whole core: its outside, lit from the viewer, back half hidden.
                    Module1.glEnable(GL_CULL_FACE);
                    Module1.glEnable(GL_LIGHTING);
                }
                Module1.Cylinder_Draw(mCylinder, mTexture, 0f, radius, half, rotateAngle, mExpansionMode, mInsideMode);
                Module1.glDisable(GL_CULL_FACE);
                Module1.glDisable(GL_LIGHTING);
            }

            // The compass: a disc above the top rim, seen from further above so that it fits the
            // band over originY. Its directions stand where the image's columns stand on the core.
            float rise = Math.Min(radius * 0.87f, (originY - 4) / 2f);
            if (mCompass != null && mCompass->ringTexture != 0 && rise > 0f)
            {
                float tilt = (float)(Math.Asin(rise / radius) * 180.0 / Math.PI);
                Module1.glLoadIdentity();
                Module1.glTranslatef(0f, -(originY - rise - 2f), 0f);
                Module1.glRotatef(tilt, 1f, 0f, 0f);
                Module1.glRotatef(mInsideMode ? rotateAngle - 90f : rotateAngle, 0f, 1f, 0f);

                float* vertices = stackalloc float[12];
                float* texCoords = stackalloc float[8];
                for (int i = 0; i < 4; i++)
                {
                    float u = i % 2;
                    float v = i / 2;
                    vertices[i * 3] = (u * 2f - 1f) * radius;
                    vertices[i * 3 + 1] = 0f;
                    vertices[i * 3 + 2] = (v * 2f - 1f) * radius;
                    texCoords[i * 2] = u;
                    texCoords[i * 2 + 1] = v;
                }
                Module1.glEnable(GL_TEXTURE_2D);
                Module1.glBindTexture(GL_TEXTURE_2D, mCompass->ringTexture);
                Module1.glEnable(GL_BLEND);
                Module1.glBlendFunc(GL_SRC_ALPHA, GL_ONE_MINUS_SRC_ALPHA);
                Module1.glEnableClientState(GL_VERTEX_ARRAY);
                Module1.glVertexPointer(3, GL_FLOAT, 0, vertices);
                Module1.glEnableClientState(GL_TEXTURE_COORD_ARRAY);
                Module1.glTexCoordPointer(2, GL_FLOAT, 0, texCoords);
                Module1.glDrawArrays(GL_TRIANGLE_STRIP, 0, 4);
                Module1.glDisableClientState(GL_TEXTURE_COORD_ARRAY);
                Module1.glDisableClientState(GL_VERTEX_ARRAY);
                Module1.glDisable(GL_TEXTURE_2D);
            }
            Module1.SwapBuffers(mDC);
        }
    }
}
