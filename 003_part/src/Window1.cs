/*
 * Lets sliders orbit and zoom a 3D camera. The horizontal and vertical slider handlers both
 * rebuild the same two-rotation transform from both slider values, so moving either slider keeps
 * the other's angle. The zoom slider sets the field of view directly.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Input;

namespace ZaldaLia
{
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();
        }

        private void SliderH_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Transform3DGroup myTransform3DGroup = new Transform3DGroup();
            // Rotation about Y is added before rotation about X, and swapping them would give a
            // different final orientation.
            myTransform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 1, 0), SliderH.Value)));
            myTransform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1, 0, 0), SliderV.Value)));
            // The whole transform is replaced rather than appended to, so the camera angles always
            // match the current slider values instead of accumulating.
            Target_CameraOR20.Transform = myTransform3DGroup;
        }

        private void SliderV_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Transform3DGroup myTransform3DGroup = new Transform3DGroup();
            myTransform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 1, 0), SliderH.Value)));
            myTransform3DGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1, 0, 0), SliderV.Value)));
            Target_CameraOR20.Transform = myTransform3DGroup;
        }

        private void sliderZoom_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // A larger value widens the view, so raising this slider appears to zoom out.
            Target_CameraOR20.FieldOfView = sliderZoom.Value;
        }

        private void ZAM3DViewport3D_MouseMove(object sender, MouseEventArgs e)
        {
            // Left-button drags are only written to the console and do not move the camera.
            if (e.LeftButton == MouseButtonState.Pressed) Console.WriteLine("Drag");
        }
    }
}
