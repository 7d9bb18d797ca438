/*
 * Drives the game app in the phone emulator through its text commands (taps, menu picks, answers
 * to message boxes) and checks the printed screen: the board, the menu, the boxes that end or
 * restart a game, and the move sound. Each test starts its own emulator in a using block, so it is
 * disposed even when an assertion fails. Poloz plays one move as two taps, and Deska pulls the 9×9
 * board out of the screen text, indexed as [y][x]. The assembly attribute below turns off parallel
 * runs for every test class in this assembly, including OnlineTests, which swaps the process-wide
 * Console output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Phone;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Piskvorky.Tests
{
    /// <summary>
    /// The jobs on the phone's stand-in, as a user taps them in the emulator.
    /// </summary>
    public class HraTests
    {
        /// <summary>
        /// Plays one move. The first tap on a free square only marks it with *, and the second tap
        /// on the same square places the symbol. Both outputs are returned joined, so a message box
        /// raised by either tap is kept.
        /// </summary>
        internal static string Poloz(Emulator telefon, int x, int y)
        {
            string prvni = telefon.Command("tap " + x + " " + y);
            return prvni + telefon.Command("tap " + x + " " + y);
        }

        /// <summary>
        /// The board of the last screen in the text, as rows.
        /// </summary>
        internal static string[] Deska(string obrazovka)
        {
            // Keeps only lines of exactly nine characters, each one of . o x *, and takes the last
            // nine. When several screens are joined, as in Poloz and Cekej, the latest board is
            // the one returned. With fewer than nine such lines the array is shorter.
            return obrazovka.Split('\n').Where(r => r.Length == 9 && r.All(c => ".ox*".Contains(c))).TakeLast(9).ToArray();
        }

        [Fact]
        public void StartUkazeDeskuMenuAHruProtiTelefonu()
        {
            using (Emulator telefon = Emulator.Start(typeof(App)))
            {
                string obrazovka = telefon.Screen();
                Assert.StartsWith("[MainPage]", obrazovka);
                Assert.Equal(Enumerable.Repeat(".........", 9), Deska(obrazovka));
                Assert.Contains("menu 0: Člověk vs. telefon\nmenu 1: Člověk vs. člověk\nmenu 2: Člověk vs. člověk přes internet", obrazovka);
                // The first tap only marks (4, 4); the second places the player's o, and the phone
                // answers with exactly one x.
                Assert.Equal('*', Deska(telefon.Command("tap 4 4"))[4][4]);
                string[] deska = Deska(telefon.Command("tap 4 4"));
                Assert.Equal('o', deska[4][4]);
                Assert.Equal(1, deska.Sum(r => r.Count(c => c == 'x')));
            }
        }

        [Fact]
        public void HraProtiTelefonuKonciVyhrouNeboProhrou()
        {
            using (Emulator telefon = Emulator.Start(typeof(App)))
            {
                string obrazovka = "";
                // The player o fills column 4 from row 4 up to row 0, with one extra move at (2,
                // 3). The screens are appended, so the win box from any of these moves is kept.
                foreach (int[] tah in new[] { new[] { 4, 4 }, new[] { 2, 3 }, new[] { 4, 3 }, new[] { 4, 2 }, new[] { 4, 1 }, new[] { 4, 0 } })
                    obrazovka += Poloz(telefon, tah[0], tah[1]);
                Assert.Contains("MessageBox: Konec hry: Gratuluji, vyhrál jsi!", obrazovka);
                string[] konec = Deska(obrazovka);
                // Once the game has ended, a further move at (8, 8) must leave the board as it
                // was.
                Assert.Equal(konec, Deska(Poloz(telefon, 8, 8)));

                // After a finished game, menu 0 starts a new one with no confirmation box, unlike
                // the running game in NovaHraZMenuSeBehemHryPta.
                obrazovka = telefon.Command("menu 0");
                Assert.DoesNotContain("MessageBox", obrazovka);
                // Only the last screen is kept here, so the loss box must come with the final
                // move; the phone is expected to have made its five in column 3, rows 2 to 6.
                foreach (int[] tah in new[] { new[] { 4, 4 }, new[] { 0, 8 }, new[] { 1, 8 }, new[] { 2, 8 }, new[] { 8, 0 } })
                    obrazovka = Poloz(telefon, tah[0], tah[1]);
                Assert.Contains("MessageBox: Konec hry: Prohrál jsi, zkus to znovu.", obrazovka);
                Assert.Equal("xxxxx", string.Concat(Deska(obrazovka).Skip(2).Take(5).Select(r => r[3])));
            }
        }

        [Fact]
        public void NovaHraZMenuSeBehemHryPta()
        {
            using (Emulator telefon = Emulator.Start(typeof(App)))
            {
                Poloz(telefon, 4, 4);
                // The answer is given ahead of menu 1, and the test expects it to apply to the
                // confirmation box that menu 1 raises: with cancel, the o at (4, 4) stays.
                telefon.Command("answer cancel");
                string obrazovka = telefon.Command("menu 1");
                Assert.Contains("MessageBox: Nová hra: Opravdu chcete začít novou hru?", obrazovka);
                Assert.Equal('o', Deska(obrazovka)[4][4]);
                // This menu 1 comes with no prepared answer, and the board is expected to come
                // back empty.
                obrazovka = telefon.Command("menu 1");
                Assert.Contains("MessageBox: Nová hra: Opravdu chcete začít novou hru?", obrazovka);
                Assert.Equal(Enumerable.Repeat(".........", 9), Deska(obrazovka));
            }
        }

        [Fact]
        public void DvaHraciSeStridajiAKrizekVyhraje()
        {
            using (Emulator telefon = Emulator.Start(typeof(App)))
            {
                telefon.Command("menu 1");
                string obrazovka = "";
                // o moves first and plays row 8 at the even columns 0, 2, 4, 6 and 8, which never
                // make five. x fills column 1 from row 0 to row 4 and wins with its fifth move, at
                // i = 4.
                for (int i = 0; i < 5; i++)
                {
                    obrazovka = Poloz(telefon, 2 * i, 8);
                    Assert.Equal('o', Deska(obrazovka)[8][2 * i]);
                    obrazovka = Poloz(telefon, 1, i);
                    Assert.Equal('x', Deska(obrazovka)[i][1]);
                }
                Assert.Contains("MessageBox: Konec hry: Křížek zvítězil!", obrazovka);
            }
        }

        /// <summary>
        /// Two players fill the board with no five until every row of five holds both symbols.
        /// </summary>
        [Fact]
        public void DvaHraciRemizuji()
        {
            using (Emulator telefon = Emulator.Start(typeof(App)))
            {
                telefon.Command("menu 1");
                // pole[1] gets every square with (x + 2y) % 4 < 2 and pole[0] the rest, where x =
                // i % 9 and y = i / 9. For example, (0, 0) gives 0 and goes to pole[1], while (2,
                // 0) gives 2 and goes to pole[0]. Within a row the owner changes every two
                // columns, and the pattern shifts by two columns each row, so no line in any
                // direction holds more than two of one symbol. pole[1] gets 41 squares and pole[0]
                // gets 40.
                List<int>[] pole = { new List<int>(), new List<int>() };
                for (int i = 0; i < 81; i++)
                    pole[(i % 9 + 2 * (i / 9)) % 4 < 2 ? 1 : 0].Add(i);
                string obrazovka = "";
                // Moves alternate, with o first from pole[0] and then x from pole[1], each list in
                // order of square index, until any message box shows; the draw box has an empty
                // title.
                for (int i = 0; !obrazovka.Contains("MessageBox"); i++)
                    obrazovka = Poloz(telefon, pole[i % 2][i / 2] % 9, pole[i % 2][i / 2] / 9);
                Assert.Contains("MessageBox: : Remíza!", obrazovka);
            }
        }

        [Fact]
        public void TahZahrajeZvuk()
        {
            using (Emulator telefon = Emulator.Start(typeof(App)))
            {
                Assert.Equal('o', Deska(Poloz(telefon, 4, 4))[4][4]);
                // The sound check loads Tah.wav through TitleContainer and requires a duration
                // above zero.
                Assert.True(SoundEffect.FromStream(TitleContainer.OpenStream("Tah.wav")).Duration > TimeSpan.Zero);
            }
        }
    }
}
