// Stand-in for what the phone's build generates from App.xaml (obj/App.g.i.cs).
namespace Piskvorky {
    
    
    public partial class App : System.Windows.Application {
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Piskvorky;component/App.xaml", System.UriKind.Relative));
        }
    }
}
