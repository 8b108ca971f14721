/*
 * Drives a 3D character face from the keyboard. The constructor's init caches the named model
 * groups and hides every expression variant by moving it far away, leaving only the base face in
 * place. Key presses then swap which expression group holds the face's original transform. Arrow
 * keys step both eyes by appending small transforms to a shared group. Once the window has loaded,
 * a Trackball attached to it drives the 3D viewport.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Media;
using System.Windows.Media.Media3D;
using System.Windows.Input;
using System.Windows.Controls;

namespace TalroBex
{
    public partial class Window1 : Window
    {
        /// <summary>
        /// Step counters for the eyes, bounded by the arrow-key checks; they are static, so every
        /// Window1 instance shares them.
        /// </summary>
        private static int eyeRotX = 0, eyeRotY = 0;

        Trackball _trackball = null;

        public Window1()
        {
            this.InitializeComponent();

            init();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Created on load rather than in the constructor; the viewport is registered as a
            // slave so the trackball's input moves it.
            this._trackball = new Trackball();
            this._trackball.Attach(this);
            this._trackball.Slaves.Add(this.ZAM3DViewport3D);

            _trackball.Enabled = true;
        }

        /// <summary>
        /// The base face's own transform, captured in init; whichever expression group is showing
        /// gets this so it lands where the base face was.
        /// </summary>
        Transform3D trans = null;
        /// <summary>
        /// One shared transform that pushes a model 1000 units along X, which takes it out of view;
        /// every hidden face group points at this same instance.
        /// </summary>
        Transform3D off = new TranslateTransform3D(1000, 0, 0);

        Model3DGroup faceCenter = null;
        Model3DGroup face = null;
        Model3DGroup faceA = null;
        Model3DGroup faceI = null;
        Model3DGroup faceU = null;
        Model3DGroup faceE = null;
        Model3DGroup faceO = null;
        Model3DGroup faceSm1 = null;
        Model3DGroup faceSm2 = null;
        Model3DGroup faceWink = null;
        Model3DGroup faceNow = null;
        Model3DGroup eyeR = null;
        Model3DGroup eyeL = null;
        Model3DGroup hair = null;
        Model3DGroup hairR = null;
        Model3DGroup hairL = null;
        Model3DGroup hairBand = null;

        private void init()
        {
            faceCenter = FaceCenterOR197;
            face = FaceOR217;
            faceA = FaceAOR237;
            faceI = FaceIOR245;
            faceU = FaceUOR253;
            faceE = FaceEOR261;
            faceO = FaceOOR269;
            faceSm1 = FaceSm1OR277;
            faceSm2 = FaceSm2OR285;
            faceWink = FaceWinkOR293;
            eyeR = EyeROR231;
            eyeL = EyeLOR225;
            hair = HairOR203;
            hairR = HairROR214;
            hairL = HairLOR211;
            hairBand = HairBandOR199;

            // Cloned before the swaps start, so that later reassigning face.Transform to off does
            // not change the saved placement.
            trans = face.Transform.Clone();

            // Only the base face stays at its placement, so exactly one face group is in view at
            // the start.
            faceA.Transform = off;
            faceI.Transform = off;
            faceU.Transform = off;
            faceE.Transform = off;
            faceO.Transform = off;
            faceSm1.Transform = off;
            faceSm2.Transform = off;
            faceWink.Transform = off;

            // faceNow tracks the single visible group; each swap hides it first, so two faces
            // never show together.
            faceNow = face;
        }

        /// <summary>
        /// Vowel keys and the digits 1 to 3 pick an expression, arrows move the eyes, and any other
        /// key returns to the base face.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.A)
            {
                faceNow.Transform = off;
                faceNow = faceA;
                faceA.Transform = trans;
            }
            else if (e.Key == Key.I)
            {
                faceNow.Transform = off;
                faceNow = faceI;
                faceNow.Transform = trans;
            }
            else if (e.Key == Key.U)
            {
                faceNow.Transform = off;
                faceNow = faceU;
                faceNow.Transform = trans;
            }
            else if (e.Key == Key.E)
            {
                faceNow.Transform = off;
                faceNow = faceE;
                faceNow.Transform = trans;
            }
            else if (e.Key == Key.O)
            {
                faceNow.Transform = off;
                faceNow = faceO;
                faceNow.Transform = trans;
            }
            else if (e.Key == Key.D1)
            {
                faceNow.Transform = off;
                faceNow = faceSm1;
                faceNow.Transform = trans;
            }
            else if (e.Key == Key.D2)
            {
                faceNow.Transform = off;
                faceNow = faceSm2;
                faceNow.Transform = trans;
            }
            else if (e.Key == Key.D3)
            {
                faceNow.Transform = off;
                faceNow = faceWink;
                faceNow.Transform = trans;
            }
            else if (e.Key == Key.Right)
            {
                // The cast throws if the eye's transform is not a Transform3DGroup. The clone is
                // what gets modified, and both eyes then share the result.
                Transform3DGroup eyeTransform = (Transform3DGroup)eyeR.Transform.Clone();
                // The check runs before the increment, so the counter can reach 4. From 0, four
                // presses add four 1-degree steps and the fifth is ignored; Left stops the same
                // way at -4.
                if (eyeRotX > 3)
                return;
                RotateTransform3D step = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 1, 0), 1));
                eyeTransform.Children.Add(step);
                // Each press appends one more child, so the group grows with every step, and the
                // net angle is the sum of the steps.
                eyeR.Transform = eyeTransform;
                eyeL.Transform = eyeTransform;
                eyeRotX++;
            }
            else if (e.Key == Key.Left)
            {
                Transform3DGroup eyeTransform = (Transform3DGroup)eyeL.Transform.Clone();
                if (eyeRotX < -3)
                return;
                RotateTransform3D step = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 1, 0), -1));
                eyeTransform.Children.Add(step);
                eyeR.Transform = eyeTransform;
                eyeL.Transform = eyeTransform;
                eyeRotX--;
            }
            else if (e.Key == Key.Up)
            {
                Transform3DGroup eyeTransform = (Transform3DGroup)eyeR.Transform.Clone();
                if (eyeRotY > 3)
                return;
                // Up and Down move the eyes by 0.1 along Y instead of rotating them, with the same
                // bound of four steps each way.
                TranslateTransform3D step = new TranslateTransform3D(0, 0.1, 0);
                eyeTransform.Children.Add(step);
                eyeR.Transform = eyeTransform;
                eyeL.Transform = eyeTransform;
                eyeRotY++;
            }
            else if (e.Key == Key.Down)
            {
                Transform3DGroup eyeTransform = (Transform3DGroup)eyeL.Transform.Clone();
                if (eyeRotY < -3)
                return;
                TranslateTransform3D step = new TranslateTransform3D(0, -0.1, 0);
                eyeTransform.Children.Add(step);
                eyeR.Transform = eyeTransform;
                eyeL.Transform = eyeTransform;
                eyeRotY--;
            }
            else
            {
                // Also runs for modifier keys and any unlisted key, so stray presses reset the
                // expression.
                faceNow.Transform = off;
                faceNow = face;
                faceNow.Transform = trans;
            }

        }
    }
}
