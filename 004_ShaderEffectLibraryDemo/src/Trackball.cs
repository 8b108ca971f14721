using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Media3D;

namespace TalroBex
{
    /// <summary>
    /// Turns the cameras of its slaves like a trackball while the left button drags over the attached element.
    /// </summary>
    public class Trackball
    {
        /// <summary>
        /// Set only in Attach; the mouse handlers assume Attach ran first.
        /// </summary>
        private FrameworkElement _element = null;
        private Point _lastPoint;
        private Quaternion _rotation = Quaternion.Identity;
        private List<Viewport3D> _slaves = new List<Viewport3D>();

        public List<Viewport3D> Slaves
        {
            get { return this._slaves; }
        }

        public bool Enabled { get; set; }

        public void Attach(FrameworkElement element)
        {
            this._element = element;
            element.MouseLeftButtonDown += this.OnMouseLeftButtonDown;
            element.MouseLeftButtonUp += this.OnMouseLeftButtonUp;
            element.MouseMove += this.OnMouseMove;
        }

        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!this.Enabled)
                return;
            this._lastPoint = e.GetPosition(this._element);
            // Capture keeps moves reaching the element when the pointer leaves it, and OnMouseMove
            // turns nothing unless capture is held. A drag therefore only counts if it began while
            // Enabled.
            this._element.CaptureMouse();
        }

        private void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Releases even when disabled, so a drag never stays captured after the button is let
            // go.
            this._element.ReleaseMouseCapture();
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (!this.Enabled || !this._element.IsMouseCaptured)
                return;
            Point point = e.GetPosition(this._element);
            Vector3D from = this.ProjectToSphere(this._lastPoint);
            Vector3D to = this.ProjectToSphere(point);
            this._lastPoint = point;

            // The scene turns from "from" to "to"; the camera turns the other way, about the origin.
            Vector3D axis = Vector3D.CrossProduct(from, to);
            // Identical or opposite points give a zero cross product, which defines no axis.
            if (axis.LengthSquared == 0)
                return;
            // Rotations accumulate into _rotation, so each camera transform holds the whole drag
            // history. AngleBetween gives degrees, the unit the constructor expects.
            this._rotation *= new Quaternion(axis, -Vector3D.AngleBetween(from, to));

            foreach (Viewport3D slave in this._slaves)
            {
                // Replaces the camera transform outright, so the turn is always about the origin.
                slave.Camera.Transform = new RotateTransform3D(new QuaternionRotation3D(this._rotation));
            }
        }

        // A point of the element onto a sphere of radius 1 over its area, z toward the viewer.
        private Vector3D ProjectToSphere(Point point)
        {
            // Maps the element to [-1, 1] with y up. On a width of 200, X = 150 gives x = 0.5.
            // Outside the unit disk z is 0 and Normalize pulls the point onto the rim; v is never
            // zero there.
            double x = point.X / (this._element.ActualWidth / 2) - 1;
            double y = 1 - point.Y / (this._element.ActualHeight / 2);
            double zz = 1 - x * x - y * y;
            Vector3D v = new Vector3D(x, y, zz > 0 ? Math.Sqrt(zz) : 0);
            v.Normalize();
            return v;
        }
    }
}
