// Stand-in for the phone's pages, frame, navigation and application bar. Navigation runs later
// on the UI thread, as on the phone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
        public Uri Uri { get; }

        internal NavigationEventArgs(Uri uri)
        {
            this.Uri = uri;
        }
    }

    public class NavigationContext
    {
        public IDictionary<string, string> QueryString { get; } = new Dictionary<string, string>();
    }

    public class NavigationService
    {
        private readonly PhoneApplicationFrame ramec;
        private readonly Stack<PhoneApplicationPage> zpet = new Stack<PhoneApplicationPage>();

        internal NavigationService(PhoneApplicationFrame ramec)
        {
            this.ramec = ramec;
        }

        public bool CanGoBack
        {
            get
            {
                return this.zpet.Count > 0;
            }
        }

        /// <summary>
        /// Creates the page that the XAML path names (its x:Class) with the query string.
        /// </summary>
        public bool Navigate(Uri source)
        {
            this.Proved(() =>
            {
                string[] casti = source.OriginalString.Split('?');
                Type typ = XamlLoader.Typ(XamlLoader.Cti(Application.Current.GetType().Assembly, casti[0]));
                var stranka = (PhoneApplicationPage)Activator.CreateInstance(typ);
                if (casti.Length > 1)
                    foreach (string par in casti[1].Split('&'))
                        stranka.NavigationContext.QueryString[par.Split('=')[0]] = Uri.UnescapeDataString(par.Split('=')[1]);
                // The page left gets no OnNavigatedFrom here, unlike on the phone, where it is
                // called before the new page's OnNavigatedTo.
                if (this.ramec.Content != null)
                    this.zpet.Push((PhoneApplicationPage)this.ramec.Content);
                return stranka;
            }, source);
            return true;
        }

        public void GoBack()
        {
            // Going back passes a null Uri to OnNavigatedTo here, while on the phone the Uri is
            // that of the page returned to.
            this.Proved(() => this.zpet.Pop(), null);
        }

        private void Proved(Func<PhoneApplicationPage> stranka, Uri uri)
        {
            SynchronizationContext.Current.Post(_ =>
            {
                this.ramec.Content = stranka();
                ((PhoneApplicationPage)this.ramec.Content).Zobrazena(new NavigationEventArgs(uri));
            }, null);
        }
    }
}

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : ContentControl
    {
        internal readonly NavigationService Navigace;

        public PhoneApplicationFrame()
        {
            this.Navigace = new NavigationService(this);
        }
    }

    public class PhoneApplicationPage : ContentControl
    {
        public ApplicationBar ApplicationBar { get; set; }
        public NavigationContext NavigationContext { get; } = new NavigationContext();
        public event EventHandler<CancelEventArgs> BackKeyPress;

        public NavigationService NavigationService
        {
            get
            {
                return ((PhoneApplicationFrame)Application.Current.RootVisual).Navigace;
            }
        }

        protected virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        internal void Zobrazena(NavigationEventArgs e)
        {
            this.OnNavigatedTo(e);
        }

        /// <summary>
        /// The back key goes back unless the page cancelled it, as on the phone.
        /// </summary>
        internal void StiskniZpet()
        {
            CancelEventArgs e = new CancelEventArgs();
            this.BackKeyPress?.Invoke(this, e);
            // With an empty back stack the key does nothing here, while on the phone it closes the
            // app.
            if (!e.Cancel && this.NavigationService.CanGoBack)
                this.NavigationService.GoBack();
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public class ApplicationBar
    {
        public IList MenuItems { get; } = new ArrayList();
    }

    public class ApplicationBarMenuItem
    {
        public string Text { get; set; }
        public event EventHandler Click;

        internal void Klikni()
        {
            this.Click?.Invoke(this, EventArgs.Empty);
        }
    }
}
