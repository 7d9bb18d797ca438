// Stand-in for the phone itself: one UI thread with a SynchronizationContext, the app started at
// its manifest's start page, taps and keys, and the screen printed as text.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Phone
{
    public sealed class Emulator : SynchronizationContext, IDisposable
    {
        internal static Emulator Aktualni;
        private readonly BlockingCollection<Action> fronta = new BlockingCollection<Action>();
        private readonly StringBuilder vystup = new StringBuilder();
        private readonly Thread vlakno;
        private Exception chyba;

        private Emulator()
        {
            this.vlakno = new Thread(() =>
            {
                SetSynchronizationContext(this);
                foreach (Action akce in this.fronta.GetConsumingEnumerable())
                {
                    try
                    {
                        akce();
                    }
                    catch (Exception e)
                    {
                        // An exception on this thread does not end the app as an unhandled one
                        // would on the phone: the loop goes on, and only the first is kept until
                        // Proved throws it to the caller.
                        this.chyba = this.chyba ?? e;
                    }
                }
            });
            this.vlakno.Start();
        }

        /// <summary>
        /// Creates the app on the UI thread and opens the start page that its manifest names.
        /// </summary>
        public static Emulator Start(Type app)
        {
            Aktualni = new Emulator();
            MessageBox.DalsiZrusit = false;
            Aktualni.Proved(() =>
            {
                Activator.CreateInstance(app);
                XElement manifest = XamlLoader.Cti(app.Assembly, "WMAppManifest.xml");
                string start = manifest.Descendants("DefaultTask").First().Attribute("NavigationPage").Value;
                ((PhoneApplicationFrame)Application.Current.RootVisual).Navigace.Navigate(new Uri("/" + start, UriKind.Relative));
            });
            return Aktualni;
        }

        /// <summary>
        /// Only Post is overridden, so Send keeps the base SynchronizationContext behaviour and
        /// runs the callback at once on the calling thread, not on this UI thread.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state)
        {
            try
            {
                this.fronta.Add(() => d(state));
            }
            catch (InvalidOperationException)
            {
                // The phone is off: a late timer tick or reply goes nowhere.
            }
        }

        /// <summary>
        /// Runs one command and answers with what it printed and the screen after it.
        /// </summary>
        public string Command(string radek)
        {
            string[] s = radek.Split(' ', 3);
            switch (s[0])
            {
                case "tap":
                    // A tap raises only MouseLeftButtonUp, and only on the element named from the
                    // two arguments, while on the phone MouseLeftButtonDown comes first and the
                    // events bubble up to the parents.
                    this.Proved(() => ((Border)this.Stranka().FindName("Border_" + s[1] + "_" + s[2])).Klepni());
                    break;
                case "menu":
                    this.Proved(() => ((ApplicationBarMenuItem)this.Stranka().ApplicationBar.MenuItems[int.Parse(s[1])]).Klikni());
                    break;
                case "type":
                    this.Proved(() => ((TextBox)this.Stranka().FindName(s[1])).Text = s.Length > 2 ? s[2] : "");
                    break;
                case "click":
                    this.Proved(() => ((Button)this.Stranka().FindName(s[1])).Klikni());
                    break;
                case "back":
                    this.Proved(() => this.Stranka().StiskniZpet());
                    break;
                case "answer":
                    MessageBox.DalsiZrusit = s[1] == "cancel";
                    break;
                case "wait":
                    Thread.Sleep(TimeSpan.FromSeconds(double.Parse(s[1], CultureInfo.InvariantCulture)));
                    break;
                default:
                    this.Vypis("unknown command: " + radek);
                    break;
            }
            return this.Screen();
        }

        /// <summary>
        /// What was printed since the last call, then the page: its texts, text boxes, buttons,
        /// boards (. empty, * selected) and menu items.
        /// </summary>
        public string Screen()
        {
            string text = null;
            this.Proved(() =>
            {
                PhoneApplicationPage stranka = this.Stranka();
                this.Vypis("[" + stranka.GetType().Name + "]");
                this.Popis(stranka);
                for (int i = 0; stranka.ApplicationBar != null && i < stranka.ApplicationBar.MenuItems.Count; i++)
                    this.Vypis("menu " + i + ": " + ((ApplicationBarMenuItem)stranka.ApplicationBar.MenuItems[i]).Text);
                this.Vypis("");
                lock (this.vystup)
                {
                    text = this.vystup.ToString();
                    this.vystup.Clear();
                }
            });
            return text;
        }

        internal void Vypis(string radek)
        {
            lock (this.vystup)
                this.vystup.AppendLine(radek);
        }

        private PhoneApplicationPage Stranka()
        {
            return (PhoneApplicationPage)((ContentControl)Application.Current.RootVisual).Content;
        }

        private void Popis(FrameworkElement prvek)
        {
            Grid grid = prvek as Grid;
            if (grid != null && grid.ColumnDefinitions.Count > 0)
            {
                char[,] pole = new char[grid.RowDefinitions.Count, grid.ColumnDefinitions.Count];
                foreach (UIElement dite in grid.Children)
                {
                    int r = (int)dite.GetValue(Grid.RowProperty), c = (int)dite.GetValue(Grid.ColumnProperty);
                    if (dite is TextBlock)
                        pole[r, c] = ((TextBlock)dite).Text[0];
                    else if (pole[r, c] == 0 || pole[r, c] == '*')
                        pole[r, c] = ((SolidColorBrush)((Border)dite).Background).Color.Equals(Colors.Yellow) ? '*' : '.';
                }
                for (int r = 0; r < pole.GetLength(0); r++)
                    this.Vypis(new string(Enumerable.Range(0, pole.GetLength(1)).Select(c => pole[r, c]).ToArray()));
                return;
            }
            if (prvek is TextBlock)
                this.Vypis(((TextBlock)prvek).Text);
            else if (prvek is TextBox)
                this.Vypis("textbox " + prvek.Name + ": " + ((TextBox)prvek).Text);
            else if (prvek is Button)
                this.Vypis("button " + prvek.Name + ": " + ((Button)prvek).Content);
            foreach (FrameworkElement dite in prvek.Deti())
                this.Popis(dite);
        }

        /// <summary>
        /// Runs the action on the UI thread with all that it queued there, and throws what the app
        /// threw meanwhile.
        /// </summary>
        private void Proved(Action akce)
        {
            using (ManualResetEventSlim hotovo = new ManualResetEventSlim())
            {
                this.Post(_ =>
                {
                    try
                    {
                        akce();
                    }
                    finally
                    {
                        this.Post(__ => hotovo.Set(), null);
                    }
                }, null);
                hotovo.Wait();
            }
            Exception e = Interlocked.Exchange(ref this.chyba, null);
            if (e != null)
                throw new InvalidOperationException("The app failed: " + e.Message, e);
        }

        public void Dispose()
        {
            this.fronta.CompleteAdding();
            this.vlakno.Join();
        }
    }
}
