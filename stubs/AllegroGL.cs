// Stand-in for the .NET binding of AllegroGL and OpenGL (namespace alleggl), which no registry serves:
// only the members that src/3dgl01.cs uses, each handed on to Debian's liballeggl.so.4.4 and libGL.so.1.
using System.Runtime.InteropServices;

namespace alleggl
{
    public class AllegGL
    {
        public const int GFX_OPENGL = ('O' << 24) | ('G' << 16) | ('L' << 8) | 'D';

        [DllImport("liballeggl.so.4.4")] public static extern int install_allegro_gl();
        [DllImport("liballeggl.so.4.4")] public static extern void allegro_gl_clear_settings();
        [DllImport("liballeggl.so.4.4")] public static extern void allegro_gl_set(int option, int value);
        [DllImport("liballeggl.so.4.4")] public static extern void allegro_gl_flip();

        // in AllegroGL 4.4 sono macro vuote
        public static void allegro_gl_begin() { }
        public static void allegro_gl_end() { }
    }

    public class OpenGL
    {
        public const int GL_PROJECTION = 0x1701;
        public const int GL_MODELVIEW = 0x1700;
        public const int GL_COLOR_BUFFER_BIT = 0x4000;
        public const int GL_DEPTH_BUFFER_BIT = 0x100;
        public const int GL_POLYGON = 9;
        public const int GL_TEXTURE_2D = 0xDE1;
        public const int GL_BLEND = 0xBE2;
        public const int GL_CULL_FACE = 0xB44;
        public const int GL_CCW = 0x901;

        [DllImport("libGL.so.1")] public static extern void glMatrixMode(int mode);
        [DllImport("libGL.so.1")] public static extern void glLoadIdentity();
        [DllImport("libGL.so.1")] public static extern void glFrustum(double left, double right, double bottom, double top, double near, double far);
        [DllImport("libGL.so.1")] public static extern void glClear(int mask);
        [DllImport("libGL.so.1")] public static extern void glTranslatef(float x, float y, float z);
        [DllImport("libGL.so.1")] public static extern void glRotatef(float angle, float x, float y, float z);
        [DllImport("libGL.so.1")] public static extern void glPushMatrix();
        [DllImport("libGL.so.1")] public static extern void glBegin(int mode);
        [DllImport("libGL.so.1")] public static extern void glVertex3f(float x, float y, float z);
        [DllImport("libGL.so.1")] public static extern void glEnd();
        [DllImport("libGL.so.1")] public static extern void glFlush();
        [DllImport("libGL.so.1")] public static extern void glEnable(int cap);
        [DllImport("libGL.so.1")] public static extern void glViewport(int x, int y, int width, int height);
        [DllImport("libGL.so.1")] public static extern void glFrontFace(int mode);
    }
}
