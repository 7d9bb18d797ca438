using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Phone;
using PiskvorkyService;
using Xunit;

namespace Piskvorky.Tests
{
    /// <summary>
    /// The challenge and the online game against the stand-in service, which each test starts.
    /// </summary>
    public class OnlineTests
    {
        private readonly StringWriter konzole = new StringWriter();

        private WebApplication SpustSluzbu()
        {
            // Synchronized wraps the writer so that the service's request threads write to it one
            // at a time; the redirect holds for the whole process.
            Console.SetOut(TextWriter.Synchronized(this.konzole));
            WebApplication sluzba = WebService.Vytvor(new string[0]);
            // Start, unlike Run in Main, returns once the host has started, so the test can go on
            // driving the phone.
            sluzba.Start();
            return sluzba;
        }

        /// <summary>
        /// Lets time pass until the text shows after what was already on the screen, ten seconds at
        /// most.
        /// </summary>
        private static string Cekej(Emulator telefon, string obrazovka, string text)
        {
            // Each wait's output is appended, so a text that shows during any wait is found, and a
            // text already in obrazovka ends the loop at once. If the text never shows, the joined
            // output is returned anyway and the caller's assertion fails.
            for (int i = 0; i < 50 && !obrazovka.Contains(text); i++)
                obrazovka += telefon.Command("wait 0.2");
            return obrazovka;
        }

        /// <summary>
        /// Fills both text boxes of the new game page and presses send, returning only the output
        /// of the click; the page must already be open.
        /// </summary>
        private static string Vyzvi(Emulator telefon, string email, string jmeno)
        {
            telefon.Command("type tbEmailSoupere " + email);
            telefon.Command("type tbJmeno " + jmeno);
            return telefon.Command("click btnPoslatSouperiVyzvu");
        }

        private Guid OdeslanaVyzva(Emulator telefon)
        {
            telefon.Command("menu 2");
            // Sends the challenge and waits until the app goes back to the main page, which
            // follows the confirmation box.
            string obrazovka = Cekej(telefon, Vyzvi(telefon, "pepa@seznam.cz", "Karel"), "[MainPage]");
            Assert.Contains("MessageBox: : Soupeři byla odeslána výzva.\n[MainPage]", obrazovka);
            Assert.Contains("Výzva pro pepa@seznam.cz", this.konzole.ToString());
            // The stub prints the id after "hra " in the Guid's 36-character default form,
            // lowercase hex with hyphens; Regex.Match takes the first such line, which is this
            // test's first challenge.
            return Guid.Parse(Regex.Match(this.konzole.ToString(), "hra ([0-9a-f-]{36})").Groups[1].Value);
        }

        [Fact]
        public void VyzvaKontrolujeEmailAJmenoAPamatujeSiJe()
        {
            WebApplication sluzba = this.SpustSluzbu();
            try
            {
                using (Emulator telefon = Emulator.Start(typeof(App)))
                {
                    // Menu 2 opens the new game page; each invalid entry below keeps the user
                    // there with its own message box.
                    Assert.Contains("[NovaHraPage]\nPIŠKVORKY\nnová hra\nE-mail soupeře", telefon.Command("menu 2"));
                    Assert.Contains("MessageBox: : Zadej e-mail soupeře.", Vyzvi(telefon, "", "Karel"));
                    Assert.Contains("MessageBox: : Zadej e-mail soupeře ve správném formátu.", Vyzvi(telefon, "pepa@seznam", "Karel"));
                    Stopwatch stopky = Stopwatch.StartNew();
                    // A long address with no @ must be rejected, and the Stopwatch requires that
                    // within five seconds of real time.
                    Assert.Contains("MessageBox: : Zadej e-mail soupeře ve správném formátu.", Vyzvi(telefon, "karelnovakkarelnovakkarelnovak", "Karel"));
                    Assert.True(stopky.Elapsed < TimeSpan.FromSeconds(5));
                    Assert.Contains("MessageBox: : Zadej svoje jméno.", Vyzvi(telefon, "pepa@seznam.cz", ""));
                    // Back returns to the main page, so OdeslanaVyzva can open menu 2 itself.
                    telefon.Command("click btnZpet");
                    this.OdeslanaVyzva(telefon);
                    // After a sent challenge, the page shows the last e-mail and name again.
                    Assert.Contains("textbox tbEmailSoupere: pepa@seznam.cz\nTvoje jméno\ntextbox tbJmeno: Karel", telefon.Command("menu 2"));
                    // The page's back button and the phone's back key must both lead to the main
                    // page.
                    Assert.Contains("[MainPage]", telefon.Command("click btnZpet"));
                    telefon.Command("menu 2");
                    Assert.Contains("[MainPage]", telefon.Command("back"));
                }
            }
            finally
            {
                sluzba.StopAsync().Wait();
            }
        }

        [Fact]
        public void OnlineHraKresliTahSoupereAPosilaVlastni()
        {
            WebApplication sluzba = this.SpustSluzbu();
            try
            {
                using (Emulator telefon = Emulator.Start(typeof(App)))
                {
                    Guid id = this.OdeslanaVyzva(telefon);
                    // AddSingleton makes this the same instance that answers the phone's SOAP
                    // calls, so a move added here is one the phone can load as the opponent's.
                    WebService hra = sluzba.Services.GetRequiredService<WebService>();
                    hra.PridejTah(id, 4, 4, "O");
                    // The opponent's o must show with no tap; Cekej waits for a line ending in
                    // ....o.... followed by a line break.
                    Assert.Equal('o', HraTests.Deska(Cekej(telefon, "", "....o....\n"))[4][4]);
                    // The local player's taps place x in the online game.
                    Assert.Equal('x', HraTests.Deska(HraTests.Poloz(telefon, 5, 5))[5][5]);
                    int[] tah = hra.DejTah(id);
                    // The move may reach the service only after the tap returns, so the service is
                    // polled up to 50 times, every 0.2 s, until the last move's x is 5. tah is not
                    // null here, because (4, 4) is already stored.
                    for (int i = 0; i < 50 && tah[0] != 5; i++)
                    {
                        telefon.Command("wait 0.2");
                        tah = hra.DejTah(id);
                    }
                    Assert.Equal(new[] { 5, 5 }, tah);

                    // A game against the phone after the online one gives the player o again.
                    telefon.Command("menu 0");
                    Assert.Equal('o', HraTests.Deska(HraTests.Poloz(telefon, 4, 4))[4][4]);
                }
            }
            finally
            {
                sluzba.StopAsync().Wait();
            }
        }

        [Fact]
        public void VyzvaBezSluzbySeNeodesle()
        {
            using (Emulator telefon = Emulator.Start(typeof(App)))
            {
                telefon.Command("menu 2");
                // With no service started, the send fails, and the test waits for the failure box
                // rather than the main page.
                string obrazovka = Cekej(telefon, Vyzvi(telefon, "pepa@seznam.cz", "Karel"), "Výzvu se nepodařilo odeslat.");
                Assert.Contains("MessageBox: : Výzvu se nepodařilo odeslat.\n[NovaHraPage]", obrazovka);
                Assert.DoesNotContain("[MainPage]", obrazovka);
            }
        }

        [Fact]
        public void ChybaNacteniTahuSeUkazeJednou()
        {
            WebApplication sluzba = this.SpustSluzbu();
            try
            {
                using (Emulator telefon = Emulator.Start(typeof(App)))
                {
                    this.OdeslanaVyzva(telefon);
                    // Stopping the service after the challenge makes loading the opponent's move
                    // fail; over 3.5 s the failure box must show exactly once.
                    sluzba.StopAsync().Wait();
                    string obrazovka = telefon.Command("wait 3.5");
                    Assert.Single(Regex.Matches(obrazovka, "MessageBox: : Tah soupeře se nepodařilo načíst."));
                }
            }
            finally
            {
                // Stops the host also when the test fails before the stop above.
                sluzba.StopAsync().Wait();
            }
        }
    }
}
