using System.Windows;
using System.Windows.Media.Media3D;

namespace ZaldaLia
{
    public partial class App : Application
    {
    }
}
