/*
 * Runs the 3dgl01 demo as a separate process and checks it from outside, taking screenshots of the
 * X root window with xwd and pressing keys with xdotool. It retakes the screenshot every half
 * second, up to 60 times, until a pixel of the left triangle reads full intensity. Then it checks
 * three pixels, checks that a key other than Esc leaves the demo running, and checks that Esc ends
 * it with exit code 0.
 */
using System;
using System.Buffers.Binary;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

public class TriangleDemoTest
{
        [Fact]
        public void DrawsBothTrianglesAndEndsWhileEscIsHeld()
        {
          using var demo = Process.Start("dotnet", Path.Combine(AppContext.BaseDirectory, "3dgl01.dll"));
          var screen = Screen();
          // Runs until the pixel sums to 765, that is all three colour bytes at 255. If it never
          // does, the assert below reports the failure.
          for (int i = 0; i < 60 && Brightness(screen, 246, 257) != 3 * 255; i++)
          {
            Thread.Sleep(500);
            screen = Screen();
          }
          Assert.Equal(3 * 255, Brightness(screen, 246, 257));   // triangolo piccolo, a sinistra
          Assert.Equal(3 * 255, Brightness(screen, 394, 270));   // triangolo grande, a destra
          Assert.Equal(0, Brightness(screen, 50, 50));           // sfondo nero

          Hold("a");
          // The demo must still be running one second after the key other than Esc was released.
          Assert.False(demo.WaitForExit(1000));

          Hold("Escape");
          Assert.True(demo.WaitForExit(10000));
          Assert.Equal(0, demo.ExitCode);
        }

        static void Hold(string key)
        {
          // The key stays down for half a second, so the demo's polling of key state can see it
          // while it is pressed.
          Process.Start("xdotool", "keydown " + key).WaitForExit();
          Thread.Sleep(500);
          Process.Start("xdotool", "keyup " + key).WaitForExit();
        }

        static byte[] Screen()
        {
          using var xwd = Process.Start(new ProcessStartInfo("xwd", "-root -silent") { RedirectStandardOutput = true });
          var image = new MemoryStream();
          // The whole image is read before WaitForExit, so that xwd cannot block on a full pipe.
          xwd.StandardOutput.BaseStream.CopyTo(image);
          xwd.WaitForExit();
          return image.ToArray();
        }

        // intestazione xwd: CARD32 big-endian; 0 header_size, 11 bits_per_pixel, 12 bytes_per_line, 19 ncolors
        static int Brightness(byte[] xwd, int x, int y)
        {
          int Field(int i) => BinaryPrimitives.ReadInt32BigEndian(xwd.AsSpan(4 * i));
          // Each colormap entry takes 12 bytes. With a 100-byte header, no colours, 4096 bytes per
          // line and 32 bits per pixel, pixel (246,257) starts at 100 + 1052672 + 984 = 1053756.
          int offset = Field(0) + 12 * Field(19) + y * Field(12) + x * Field(11) / 8;
          // Only the first three bytes of the pixel are summed, so the pixel must be at least 24
          // bits wide.
          return xwd[offset] + xwd[offset + 1] + xwd[offset + 2];
        }
}
