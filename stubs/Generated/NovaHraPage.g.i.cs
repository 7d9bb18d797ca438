// Stand-in for what the phone's build generates from NovaHraPage.xaml (obj/NovaHraPage.g.i.cs).
namespace Piskvorky {
    
    
    public partial class NovaHraPage : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        internal System.Windows.Controls.StackPanel TitlePanel;
        
        internal System.Windows.Controls.TextBlock ApplicationTitle;
        
        internal System.Windows.Controls.TextBlock PageTitle;
        
        internal System.Windows.Controls.TextBox tbEmailSoupere;
        
        internal System.Windows.Controls.TextBox tbJmeno;
        
        internal System.Windows.Controls.Button btnPoslatSouperiVyzvu;
        
        internal System.Windows.Controls.Button btnZpet;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Piskvorky;component/NovaHraPage.xaml", System.UriKind.Relative));
            this.TitlePanel = ((System.Windows.Controls.StackPanel)(this.FindName("TitlePanel")));
            this.ApplicationTitle = ((System.Windows.Controls.TextBlock)(this.FindName("ApplicationTitle")));
            this.PageTitle = ((System.Windows.Controls.TextBlock)(this.FindName("PageTitle")));
            this.tbEmailSoupere = ((System.Windows.Controls.TextBox)(this.FindName("tbEmailSoupere")));
            this.tbJmeno = ((System.Windows.Controls.TextBox)(this.FindName("tbJmeno")));
            this.btnPoslatSouperiVyzvu = ((System.Windows.Controls.Button)(this.FindName("btnPoslatSouperiVyzvu")));
            this.btnZpet = ((System.Windows.Controls.Button)(this.FindName("btnZpet")));
        }
    }
}
