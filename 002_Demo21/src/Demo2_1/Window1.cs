/*
 * Defines a WPF window whose constructor only loads its markup-defined content.
 */
namespace Demo2_1 {
    using System.Windows;
    using System.Windows.Controls;

    public partial class Window1 : System.Windows.Window
    {
        public Window1()
        {
            // Named controls from the markup exist only after this call.
            this.InitializeComponent();
        }
    }
}
