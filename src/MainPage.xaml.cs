/*
 * Builds a grid of tappable cells and runs a game of O and X on it, played against the phone,
 * against another person on the same device, or against a remote opponent through a SOAP web
 * service. Taps go from b_MouseLeftButtonUp into AddDraw, which needs two taps on the same cell
 * before it places a mark. AddDraw then draws the mark with KresliZnacku, sends the move or plays
 * a sound, and asks the Vypocty instance for the resulting state before passing the turn. In
 * remote games a one-second timer polls DejTahAsync and feeds each received move into the same
 * AddDraw path. NovaHra resets the shared fields and drops the Vypocty instance, so the lazy
 * property builds a fresh board.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Phone.Controls;
using Piskvorky.PiskvorkyServices;
using System.Net.NetworkInformation;
using Piskvorky.Resources;
using System.IO;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using System.Windows.Threading;
using System.ComponentModel;
using Microsoft.Phone.Shell;

namespace Piskvorky
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Decides who plays the second symbol; it controls the turn check, whether moves are sent
        /// to the service and which end-of-game message appears.
        /// </summary>
        public enum ETypHry
        {
            ClovekVsTelefon,
            ClovekVsClovek,
            ClovekVsClovekPresInternet
        }
        #region promené a properties
        /// <summary>
        /// Symbol of the person at this device; AddDraw's turn check compares HracNaTahu against
        /// it, and NovaHra resets it to O.
        /// </summary>
        private Vypocty.EStavPolicka HracuvSymbol = Vypocty.EStavPolicka.O;
        private Vypocty.EStavPolicka HracNaTahu;
        private Vypocty.EStavHry StavHry;      
        private ETypHry TypHry;
        /// <summary>
        /// Number of columns, set from the grid width in the constructor; every new Vypocty is
        /// built with it, so it must be set before the board is first accessed.
        /// </summary>
        public static int VelikostHraciPlochy;
        private DispatcherTimer Timer = new DispatcherTimer();
        private Guid GameId;
        /// <summary>
        /// Cell of the last placed mark, kept yellow until the next mark is drawn.
        /// </summary>
        private Border PosledniBunka;
        /// <summary>
        /// Cell picked by a first tap and waiting for a confirming second tap; null when nothing is
        /// picked.
        /// </summary>
        private Border OznacenaBunka;
        /// <summary>
        /// Limits polling failures to one message until a poll succeeds again.
        /// </summary>
        private bool chybaZobrazena = false;
        private Vypocty vypocty;
        /// <summary>
        /// Created on first access, so setting vypocty to null and reading this property again
        /// yields an empty board.
        /// </summary>
        private Vypocty Vypocty
        {
            get
            {
                if (vypocty == null)
                    vypocty = new Vypocty(VelikostHraciPlochy);
                return vypocty;
            }
        }
        private WebServiceSoapClient webService = null;
        /// <summary>
        /// One shared client, so completion handlers attached to it stay attached across calls.
        /// </summary>
        public WebServiceSoapClient WebService
        {
            get
            {
                if (webService == null)
                {
                    webService = new WebServiceSoapClient();
                }
                return webService;
            }

        }
        #endregion
        public MainPage()
        {
            InitializeComponent();
            NastavMenu(0, AppResources.MainPageClovekVsTelefon);
            NastavMenu(1, AppResources.MainPageClovekVsClovek);
            NastavMenu(2, AppResources.MainPageClovekVsClovekPresInternet);
            Timer.Interval = new TimeSpan(0, 0, 1);
            Timer.Tick += new EventHandler(Timer_Tick);
            TypHry = ETypHry.ClovekVsTelefon;
            // Each cell takes 60 units, so a grid 600 wide gives 10 columns and a
            // VelikostHraciPlochy of 10.
            VelikostHraciPlochy = (int)(grid.Width / 60);
            for (int i = 0; i < grid.Width / 60; i++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition());

            }
            for (int i = 0; i < grid.Height / 60; i++)
            {
                grid.RowDefinitions.Add(new RowDefinition());
            }
            for (int i = 0; i < grid.Width / 60; i++)
            {
                for (int j = 0; j < grid.Height / 60; j++)
                {
                    // Cells are named Border_{column}_{row}, the pattern KresliZnacku and AddDraw
                    // pass to FindName to locate a cell from x and y.
                    Border b = new Border();
                    b.SetValue(Grid.ColumnProperty, j);
                    b.SetValue(Grid.RowProperty, i);
                    b.Background = new SolidColorBrush(Colors.LightGray);
                    b.Margin = new Thickness(2, 2, 2, 2);
                    b.MouseLeftButtonUp += new MouseButtonEventHandler(b_MouseLeftButtonUp);
                    b.Name = String.Format("Border_{0}_{1}", j, i);
                    grid.Children.Add(b);
                }
            }
            // Marking the game as won before NovaHra makes it skip the confirmation dialog, which
            // it shows only for a running game.
            this.StavHry = Vypocty.EStavHry.Vyhra;
            NovaHra(ETypHry.ClovekVsTelefon);
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // An id in the query string starts a remote game: this device plays X, the id is
            // parsed as a Guid and polling begins.
            if (this.NavigationContext.QueryString.Keys.Contains("id"))
            {
                HracuvSymbol = Vypocty.EStavPolicka.X;
                // These read from the current Vypocty instance; the handlers are detached first, so
                // a return to this page keeps one of each.
                StavHry = Vypocty.StavHry;
                HracNaTahu = Vypocty.HracNaTahu;
                TypHry = ETypHry.ClovekVsClovekPresInternet;
                WebService.DejTahCompleted -= new EventHandler<DejTahCompletedEventArgs>(WebService_DejTahCompleted);
                WebService.PridejTahCompleted -= new EventHandler<AsyncCompletedEventArgs>(WebService_PridejTahCompleted);
                WebService.DejTahCompleted += new EventHandler<DejTahCompletedEventArgs>(WebService_DejTahCompleted);
                WebService.PridejTahCompleted += new EventHandler<AsyncCompletedEventArgs>(WebService_PridejTahCompleted);
                GameId = new Guid(NavigationContext.QueryString["id"]);
                System.Windows.MessageBox.Show(AppResources.MainPageSouperiBylaOdeslanaVyzva);
                // Each tick then asks the service for the opponent's move.
                Timer.Start();
            }
        }

        #region Timer           
        void Timer_Tick(object sender, EventArgs e)
        {
            WebService.DejTahAsync(GameId);
        }
        private void WebService_DejTahCompleted(object sender, DejTahCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                chybaZobrazena = false;
                // A reply that arrives after the player switched to another mode is dropped.
                if (TypHry != ETypHry.ClovekVsClovekPresInternet)
                    return;
                if (e.Result != null)
                {
                    // Result holds column then row; a move already on the board fails AddDraw's
                    // occupied check, so a repeated reply draws nothing.
                    AddDraw(e.Result[0], e.Result[1], true);
                }
            }
            else
            {
                if (chybaZobrazena == false)
                {
                    chybaZobrazena = true;
                    System.Windows.MessageBox.Show(AppResources.MainPageDejTahError);
                }
            }
        }

        void WebService_PridejTahCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Success needs no action; each failed send shows a message.
            if (e.Error == null)
            {
            }
            else
            {
                System.Windows.MessageBox.Show(AppResources.MainPagePridejTahError);
            }
        }
        #endregion

        #region Nová hra
        private void btnNovaHraProtiTelefonu_Click(object sender, EventArgs e)
        {
            NovaHra(ETypHry.ClovekVsTelefon);
        }

        private void btnNovaHraProtiCloveku_Click(object sender, EventArgs e)
        {
            NovaHra(ETypHry.ClovekVsClovek);
        }

        private void btnNovaHraProtiClovekuPresInternet_Click(object sender, EventArgs e)
        {
            NovaHra(ETypHry.ClovekVsClovekPresInternet);
        }
        #endregion

        private void b_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)//klik na hraci plochu
        {
            // Taps count only while the game is running, so the board is frozen after a win or
            // draw.
            if (StavHry != Vypocty.EStavHry.Bezici)
                return;
            int x = (int)(sender as Border).GetValue(Grid.ColumnProperty);
            int y = (int)(sender as Border).GetValue(Grid.RowProperty);
            AddDraw(x, y, false);
        }
        private void NastavMenu(int index, string text)
        {
            // Items that are not an ApplicationBarMenuItem are left unchanged.
            var menu = ApplicationBar.MenuItems[index] as ApplicationBarMenuItem;
            if (menu != null)
                menu.Text = text;
        }
        private void ZahrajZvuk()
        {
            // The sound is loaded from the package on every move; the stream is released once
            // FromStream has read it.
            Stream stream = TitleContainer.OpenStream("Tah.wav");
            SoundEffect effect = SoundEffect.FromStream(stream);
            stream.Dispose();
            // XNA audio needs the framework dispatcher pumped before playing from a non-XNA
            // application.
            FrameworkDispatcher.Update();
            effect.Play();
        }

        private void NovaHra(ETypHry typHry)
        {
            // The short-circuit asks for confirmation only while a game is running; in any other
            // state the reset happens at once.
            if (StavHry != Vypocty.EStavHry.Bezici ||
                MessageBox.Show(AppResources.MainPageOpravduChceteZacitNovouHru, AppResources.MainPageNovaHra, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                if (typHry == ETypHry.ClovekVsClovekPresInternet)
                    NavigationService.Navigate(new Uri("/NovaHraPage.xaml", UriKind.Relative));
                // Stopping the timer ends polling for any previous remote game.
                Timer.Stop();
                if (PosledniBunka != null)
                    PosledniBunka.Background = new SolidColorBrush(Colors.LightGray);
                if (OznacenaBunka != null)
                    OznacenaBunka.Background = new SolidColorBrush(Colors.LightGray);
                OznacenaBunka = null;
                TypHry = typHry;
                HracuvSymbol = Vypocty.EStavPolicka.O;
                // Dropping the instance makes the Vypocty property build a new empty board, from
                // which the starting state and first player are read.
                vypocty = null;
                StavHry = Vypocty.StavHry;
                HracNaTahu = Vypocty.HracNaTahu;
                // Marks are gathered first because removing from Children while enumerating it
                // would fail; the Border cells stay.
                List<TextBlock> toRemove = new List<TextBlock>();
                foreach (UIElement el in grid.Children)
                    if (el is TextBlock)
                        toRemove.Add(el as TextBlock);
                foreach (TextBlock toRem in toRemove)
                    grid.Children.Remove(toRem);
            }
        }

        private void KresliZnacku(int x, int y)
        {
            // Only one cell at a time carries the last-move highlight.
            if (PosledniBunka != null)
                PosledniBunka.Background = new SolidColorBrush(Colors.LightGray);
            TextBlock text = new TextBlock();
            text.FontFamily = new FontFamily("Arial");
            // The mark drawn is for HracNaTahu, so this method must run before the turn is
            // flipped.
            text.Text = HracNaTahu == Vypocty.EStavPolicka.O ? "o" : "x";
            text.Foreground = new SolidColorBrush(HracNaTahu == Vypocty.EStavPolicka.O ? Colors.Red : Colors.Blue);
            // Per-glyph offsets inside the cell: 13,-8 for o and 15,-7 for x.
            text.Margin = new Thickness(HracNaTahu == Vypocty.EStavPolicka.O ? 13 : 15, HracNaTahu == Vypocty.EStavPolicka.O ? -8 : -7, 0, 0);
            text.FontSize = 60;
            text.SetValue(Grid.ColumnProperty, x);
            text.SetValue(Grid.RowProperty, y);
            grid.Children.Add(text);
            Border b = (Border)grid.FindName(String.Format("Border_{0}_{1}", x, y));
            b.Background = new SolidColorBrush(Colors.Yellow);
            PosledniBunka = b;
        }

        private void AddDraw(int x, int y, bool souperuvTah)
        {
            if (Vypocty.HraciPole[x, y] != Vypocty.EStavPolicka.Prazdne)
                return;
            // Outside local two-player play, a tap is ignored while it is not this device's turn;
            // moves from the phone or the service pass because souperuvTah is true.
            if (TypHry != ETypHry.ClovekVsClovek && HracNaTahu != HracuvSymbol  && !souperuvTah)
                return;
            Border selected;           
            if(!souperuvTah)
            {
                selected = (Border)grid.FindName(String.Format("Border_{0}_{1}", x, y));
                // A first tap on a cell, or a tap on another cell, only moves the yellow
                // selection; a second tap on the same cell falls through and places the mark. For
                // example, tapping (3,4) highlights it and returns, and tapping (3,4) again draws
                // there.
                if (OznacenaBunka == null || OznacenaBunka != selected)
                {
                    
                    if(OznacenaBunka != null)
                        OznacenaBunka.Background = new SolidColorBrush(Colors.LightGray);
                    selected.Background = new SolidColorBrush(Colors.Yellow);
                    OznacenaBunka = selected;
                    return;
                }
            }
            
            KresliZnacku(x, y);
            // In a remote game, a move made on this device is sent to the service instead of
            // playing the sound; received moves and all moves in local modes play it.
            if (TypHry == ETypHry.ClovekVsClovekPresInternet && !souperuvTah)
            {
                WebService.PridejTahAsync(GameId, x, y, HracNaTahu.ToString());
            }
            else
            {
                ZahrajZvuk();
            }

            // The move is recorded with the current symbol before the turn changes, and the
            // returned state decides the branch below.
            Vypocty.EStavHry stavHry = Vypocty.PridejTah(new Tah(x, y, HracNaTahu));
            
            if (stavHry == Vypocty.EStavHry.Vyhra)
            {
                this.StavHry = Vypocty.EStavHry.Vyhra;
                // Against the phone the text reports a win or a loss from the player's side; in
                // the other modes it names the winning symbol.
                String msgText = TypHry == ETypHry.ClovekVsTelefon ? 
                    (HracNaTahu == HracuvSymbol ? AppResources.MainPageGratulujiVyhralJsi : AppResources.MainPageProhralJsiZkusToZnovu) :
                    (HracNaTahu == Vypocty.EStavPolicka.O ? AppResources.MainPageKoleckoZvitezilo : AppResources.MainPageKrizekZvitezil);
                System.Windows.MessageBox.Show(msgText, AppResources.MainPageKonecHry, MessageBoxButton.OK);
            }
            else if (stavHry == Vypocty.EStavHry.Remiza)
            {
                this.StavHry = Vypocty.EStavHry.Remiza;
                System.Windows.MessageBox.Show(AppResources.MainPageRemiza);
            }
            else
            {
                // The turn passes only when the game goes on; after a win or draw, HracNaTahu
                // stays on the last mover.
                HracNaTahu = HracNaTahu == Vypocty.EStavPolicka.O ? Vypocty.EStavPolicka.X : Vypocty.EStavPolicka.O;
                if (TypHry == ETypHry.ClovekVsTelefon && HracNaTahu != HracuvSymbol )
                {                    
                    int xPocitaci, yPocitaci;                 
                    // The phone answers through a recursive AddDraw with souperuvTah true, which
                    // skips the two-tap selection and the turn check; that call plays the sound and
                    // flips the turn back to the player.
                    Vypocty.GetOptimalPosition(out xPocitaci, out yPocitaci, HracNaTahu);                  
                    AddDraw(xPocitaci, yPocitaci, true);
                }
            }         
        }        
    }
}
