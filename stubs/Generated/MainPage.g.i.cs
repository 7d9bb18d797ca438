// Stand-in for what the phone's build generates from MainPage.xaml (obj/MainPage.g.i.cs).
namespace Piskvorky {
    
    
    public partial class MainPage : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        internal System.Windows.Controls.ScrollViewer sv;
        
        internal System.Windows.Controls.Grid grid;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Piskvorky;component/MainPage.xaml", System.UriKind.Relative));
            this.sv = ((System.Windows.Controls.ScrollViewer)(this.FindName("sv")));
            this.grid = ((System.Windows.Controls.Grid)(this.FindName("grid")));
        }
    }
}
