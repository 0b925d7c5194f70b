/*
 * Application class whose constructor adds nothing beyond the WPF base.
 */
using System.Windows;

namespace WpfApp4
{
    public partial class App : Application
    {
        public App()
        {
        }
    }
}
