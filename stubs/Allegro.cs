// Stand-in for the .NET binding of Allegro 4 (namespace allegro), which no registry serves:
// only the members that src/3dgl01.cs uses, each handed on to Debian's liballeg.so.4.4.
using System;
using System.Runtime.InteropServices;

namespace allegro
{
    public class AllegroAPI
    {
        [DllImport("liballeg.so.4.4")] public static extern int install_allegro(int system_id, IntPtr errno_ptr, IntPtr atexit_ptr);
        [DllImport("liballeg.so.4.4")] public static extern int install_keyboard();
        [DllImport("liballeg.so.4.4")] public static extern int install_timer();
        [DllImport("liballeg.so.4.4")] public static extern int set_gfx_mode(int card, int w, int h, int v_w, int v_h);
        [DllImport("liballeg.so.4.4")] public static extern void set_color_depth(int depth);
        [DllImport("libc.so.6")] public static extern IntPtr __errno_location();

        public static int allegro_init()
        {
          // Passes no atexit function, unlike Allegro's allegro_init macro, which hands in atexit
          // so allegro_exit runs at process exit.
          return install_allegro(Allegro.SYSTEM_AUTODETECT, __errno_location(), IntPtr.Zero);
        }
    }

    public class Allegro
    {
        public const int SYSTEM_AUTODETECT = 0;
        public const int KEY_ESC = 59;

        static readonly IntPtr library = NativeLibrary.Load("liballeg.so.4.4");

        public static int color_depth { set { AllegroAPI.set_color_depth(value); } }

        static readonly IntPtr screen = NativeLibrary.GetExport(library, "screen");

        // i primi due int della BITMAP puntata da screen sono w e h
        public static int SCREEN_W => Marshal.ReadInt32(Marshal.ReadIntPtr(screen), 0);
        public static int SCREEN_H => Marshal.ReadInt32(Marshal.ReadIntPtr(screen), 4);

        public static readonly KeyArray key = new KeyArray();

        public class KeyArray
        {
          readonly IntPtr address = NativeLibrary.GetExport(library, "key");

          // un byte per scancode, diverso da zero finché il tasto è premuto
          public bool this[int scancode] => Marshal.ReadByte(address, scancode) != 0;
        }
    }
}
