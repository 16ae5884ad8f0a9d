using alleggl;
using allegro;
using static alleggl.AllegGL;
using static alleggl.OpenGL;
using static allegro.Allegro;
using static allegro.AllegroAPI;

public class TriangleDemo : AllegGL
{
        // parametri di allegro_gl_set
        private const int COLOR_DEPTH = 0x20;
        private const int DOUBLEBUFFER = 0x400;
        private const int Z_DEPTH = 0x2000;
        private const int RENDERMETHOD = 0x20000;
        private const int FULLSCREEN = 0x40000;
        private const int SUGGEST = -1;

        ///oooooooooooooo  definizione dela camera    oooooooooooooooooooooooooo

        static void camera()
        {
          glMatrixMode(GL_PROJECTION);
          glLoadIdentity();

          // This frustum replaces the one set in Main on every frame, with far plane 40 instead of
          // 60. Both triangles sit at eye z -6.5 (-0.5 here plus -6 in oggetto), inside the 1..40
          // range.
          glFrustum(-1.0, 1.0, -1.0, 1.0, 1, 40.0);  // eye space to clip space
          glMatrixMode(GL_MODELVIEW);                // enter in modelview mode
          glClear(GL_COLOR_BUFFER_BIT | GL_DEPTH_BUFFER_BIT);
          glLoadIdentity();

          //definizione della posizione della camera
          glTranslatef(0.0f, 0.0f, -0.5f);

          //definizione dell'orientamento della camera
          glRotatef(0.0f, 1.0f, 0.0f, 0.0f);
          glRotatef(0.0f, 0.0f, 1.0f, 0.0f);
          glRotatef(0.0f, 0.0f, 0.0f, 1.0f);

          glPushMatrix();                           // salvataggio modelview

        }

 //// ooooooooooooo definizione degli oggetti da rendere   oooooooooooooooooooooo
        static void oggetto()
        {
          glTranslatef(-1.5f, 0.0f, -6.0f);     // determino la posizione del primo oggetto


          // questo oggetto é un triangolo:

          glBegin(GL_POLYGON); // creazione di un poligono in 3d.
              // Top, bottom left, bottom right runs counter-clockwise, so with GL_CCW and culling
              // on the face is kept; reversing the order would cull it.
              glVertex3f( 0.0f, 1.0f, 0.0f);               // "alto" in coordinate globali
              glVertex3f(-1.0f,-1.0f, 0.0f);               // in basso a sinistra
              glVertex3f( 1.0f,-1.0f, 0.0f);               // in basso a destra
          glEnd();

          // This adds to the first translation: -1.5 + 3 puts the second triangle at x 1.5.
          glTranslatef(3.0f, 0.0f, 0.0f);           // posizione del secondo oggetto

          // un secondo triangolo più grande
          glBegin(GL_POLYGON);
              glVertex3f( 0.0f, 2.0f, 0.0f);               // alto
              glVertex3f(-2.0f,-2.0f, 0.0f);               // in basso a sinistra
              glVertex3f( 2.0f,-2.0f, 0.0f);               // in basso a destra
          glEnd();

          glFlush();                        // "svuota" il buffer video

                                            // evoluzione da single a doppio buffer
          allegro_gl_flip();

        }


        static void Main()
        {
          allegro_init();
          install_allegro_gl();


          allegro_gl_clear_settings();

          allegro_gl_set(COLOR_DEPTH, 32);
          allegro_gl_set(Z_DEPTH, 16);
          allegro_gl_set(FULLSCREEN, 1);
          allegro_gl_set(DOUBLEBUFFER, 1);
          // The settings in this mask are only suggestions, not requirements.
          allegro_gl_set(SUGGEST, COLOR_DEPTH | Z_DEPTH | DOUBLEBUFFER | FULLSCREEN);
          allegro_gl_set(RENDERMETHOD, 1);

          color_depth = 32;

          set_gfx_mode(GFX_OPENGL, 640, 480, 0, 0);

          install_keyboard();
          install_timer();


          allegro_gl_begin();                               // definisce i parametri

          glEnable(GL_TEXTURE_2D);						// per il future uso di texture
          glEnable(GL_BLEND);                    // per le trasparenze

          //definizione dell'area della finestra di visualizzazione
          glViewport(0, 0, SCREEN_W, SCREEN_H);

          //definisce la proiezione prospettica
          glMatrixMode(GL_PROJECTION);
          glLoadIdentity();

          //definizione del frustum
          glFrustum(-1.0, 1.0, -1.0, 1.0, 1.0, 60.0);


          glEnable(GL_CULL_FACE);                     // abilita la classificazione dei poligoni
          glFrontFace(GL_CCW);                       // vertici contento antiorario


          //passaggio dal modo proiezione al modo modelview
          glMatrixMode(GL_MODELVIEW);


          allegro_gl_end();                              // toglie i parametri

          //iioooooooooooooooooooooooooo   ciclo principale    iiiiiiiiiiiiiiiiiiiiiiiiiiiiii
          do
          {
            // camera() has to run before oggetto(), because it reloads the identity modelview each
            // frame and so the translations in oggetto() do not pile up between frames.
            camera();                                    // definice della camera
            oggetto();                                  // definizione dell'oggetto(i)

          } while (!key[KEY_ESC]);                      // lancia il ciclo fino a ESC

        }

}
