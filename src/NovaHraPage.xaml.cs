/*
 * Lets the player start a new game against an opponent named by e-mail. The constructor refills
 * the two text boxes from the last saved attempt. The challenge button then validates the input,
 * saves it again, makes a new game Guid and asks the web service to create the game with the board
 * size and the UI culture. The completion handler wired in the constructor either navigates to
 * MainPage with the Guid in the query string or shows an error. Both back buttons go back in
 * navigation history.
 */
using System;
using System.IO.IsolatedStorage;
using System.IO;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Threading;
using Piskvorky.Resources;
using Piskvorky.PiskvorkyServices;
using System.Text.RegularExpressions;


namespace Piskvorky
{
    public partial class NovaHraPage : PhoneApplicationPage
    {
        /// <summary>
        /// Made on each challenge and kept here so the completion handler can put it in the
        /// MainPage address.
        /// </summary>
        private Guid gameId;

        /// <summary>
        /// Creates the client on first use and reuses it, so the handler wired in the constructor
        /// and the later call share one instance.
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
        private WebServiceSoapClient webService = null;

        public NovaHraPage()
        {
            InitializeComponent();
            this.NactiData();

            this.WebService.VytvorNovouHruCompleted += this.WebService_VytvorNovouHruCompleted;
        }

        //Method for initializing new game
        private void btnPoslatSouperiVyzvu_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(tbEmailSoupere.Text))
            {
                MessageBox.Show(AppResources.NovaHraPageZadejEmailSoupere);
                return;
            }

            else if (!Regex.Match(tbEmailSoupere.Text, "^([a-zA-Z0-9](?:[\\.\\-\\+_]?[a-zA-Z0-9])*)\\@([a-zA-Z0-9](?:[\\.\\-_]?[a-zA-Z0-9])*)\\.([a-zA-Z0-9]{2,6})$").Success)
            {
                MessageBox.Show(AppResources.NovaHraPageZadejEmailSoupereVeSpravnemFormatu);
                return;
            }
            else if (string.IsNullOrEmpty(tbJmeno.Text))
            {
                MessageBox.Show(AppResources.NovaHraPageZadejTvojeJmeno);
                return;
            }

            // Saves before sending, so the entries are restored next time even if the request
            // fails.
            this.UlozData();
            this.gameId = System.Guid.NewGuid();

            this.WebService.VytvorNovouHruAsync(
                this.gameId,
                MainPage.VelikostHraciPlochy,
                tbEmailSoupere.Text,
                tbJmeno.Text, 
                System.Threading.Thread.CurrentThread.CurrentUICulture.ToString());
        }

        private void WebService_VytvorNovouHruCompleted(object sender, VytvorNovouHruCompletedEventArgs e)
        {
            if (e.Error == null)
                NavigationService.Navigate(new Uri("/MainPage.xaml?id=" + gameId.ToString(), UriKind.Relative));
            else
                MessageBox.Show(AppResources.NovaHraPageVyzvuSeNepodariloOdeslat);            
        }

        // Kliknuti na tlacitko Zpet
        private void btnZpet_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.GoBack();
        }

        // Efekt pro zmacknuti hardwerovyho tlacitka zpet
        private void PhoneApplicationPage_BackKeyPress(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the default handling and calling GoBack makes the hardware key act like
            // btnZpet.
            e.Cancel = true;
            NavigationService.GoBack();
        }   

        // S pouzitim IsolatedStorage ulozeni stringu
        private void UlozData()
        {
            string fileName = "NovaHraPage.txt";

            using (IsolatedStorageFile appStorage = IsolatedStorageFile.GetUserStoreForApplication())
            {
                using (IsolatedStorageFileStream dataFile = new IsolatedStorageFileStream(fileName, FileMode.Create, appStorage))
                {
                    using (StreamWriter writer = new StreamWriter(dataFile))
                    {
                        // Email first, then name, split by "\n". NactiData reads part 0 as the
                        // email and part 1 as the name, so the order must match.
                        writer.Write(this.tbEmailSoupere.Text + "\n" + this.tbJmeno.Text);
                    }
                }
            }
        }

        // Nacitani dat pomoci IsolatedStorage
        private void NactiData()
        {
            string fileName = "NovaHraPage.txt";

            // With no saved file the exception is swallowed and the boxes keep their defaults.
            try
            {
                using (IsolatedStorageFile appStorage = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (IsolatedStorageFileStream dataFile = new IsolatedStorageFileStream(fileName, FileMode.Open, appStorage))
                    {
                        using (StreamReader reader = new StreamReader(dataFile))
                        {
                            string data = reader.ReadToEnd();
                            this.tbEmailSoupere.Text = data.Split('\n')[0];
                            this.tbJmeno.Text = data.Split('\n')[1];
                        }
                    }
                }
            }
            catch (IsolatedStorageException) { }
        }
    }
}
