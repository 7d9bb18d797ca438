using System.Windows;
using Microsoft.Phone.Controls;

namespace Piskvorky
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            // The pages navigate in this frame, starting with the manifest's start page.
            this.RootVisual = new PhoneApplicationFrame();
        }
    }
}
