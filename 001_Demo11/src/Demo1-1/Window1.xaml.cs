/*
 * A WPF window whose button click writes the current local time, in long time format, into a text
 * box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Demo1_1
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : System.Windows.Window
    {
        public Window1()
        {
            InitializeComponent();
        }
        void button1_Click(object sender, RoutedEventArgs e)
        {
            // Each click replaces the box's text, formatted by the current culture.
            textBox1.Text = DateTime.Now.ToLongTimeString();
        }
    }
}
