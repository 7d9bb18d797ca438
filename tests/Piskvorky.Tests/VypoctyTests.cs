using Xunit;

namespace Piskvorky.Tests
{
    public class VypoctyTests
    {
        private static Vypocty.EStavHry Zahraj(Vypocty vypocty, Vypocty.EStavPolicka hrac, params int[] souradnice)
        {
            Vypocty.EStavHry stav = Vypocty.EStavHry.Bezici;
            for (int i = 0; i < souradnice.Length; i += 2)
            {
                Assert.Equal(Vypocty.EStavHry.Bezici, stav);
                stav = vypocty.PridejTah(new Tah(souradnice[i], souradnice[i + 1], hrac));
            }
            return stav;
        }

        [Theory]
        [InlineData(4, 8, 1, 0)]   // vodorovně k pravému dolnímu rohu
        [InlineData(0, 0, 0, 1)]   // svisle podél levého okraje
        [InlineData(4, 4, 1, 1)]   // šikmo do rohu
        [InlineData(8, 0, -1, 1)]  // šikmo z pravého horního rohu
        public void PetVRadeVyhrava(int x, int y, int dx, int dy)
        {
            Vypocty vypocty = new Vypocty(9);
            int[] tahy = new int[10];
            for (int i = 0; i < 5; i++)
            {
                tahy[2 * i] = x + i * dx;
                tahy[2 * i + 1] = y + i * dy;
            }
            Assert.Equal(Vypocty.EStavHry.Vyhra, Zahraj(vypocty, Vypocty.EStavPolicka.O, tahy));
            Assert.Equal(Vypocty.EStavHry.Vyhra, vypocty.StavHry);
        }

        [Theory]
        [InlineData(6, 0, 7, 0, 8, 0, 0, 1, 1, 1)]
        [InlineData(3, 7, 3, 8, 4, 0, 4, 1, 4, 2)]
        public void PetPresOkrajNevyhrava(params int[] tahy)
        {
            Assert.Equal(Vypocty.EStavHry.Bezici, Zahraj(new Vypocty(9), Vypocty.EStavPolicka.X, tahy));
        }

        /// <summary>
        /// A board with no five whose every row of five holds both symbols; the last such row to be
        /// blocked, filling row by row, is the bottom one from column 4, at (6, 8).
        /// </summary>
        [Fact]
        public void RemizaAzJeKazdaRadaZablokovana()
        {
            Vypocty vypocty = new Vypocty(9);
            for (int y = 0; y < 9; y++)
            {
                for (int x = 0; x < 9; x++)
                {
                    Vypocty.EStavPolicka hrac = (x + 2 * y) % 4 < 2 ? Vypocty.EStavPolicka.X : Vypocty.EStavPolicka.O;
                    Vypocty.EStavHry stav = vypocty.PridejTah(new Tah(x, y, hrac));
                    if (x == 6 && y == 8)
                    {
                        Assert.Equal(Vypocty.EStavHry.Remiza, stav);
                        return;
                    }
                    Assert.Equal(Vypocty.EStavHry.Bezici, stav);
                }
            }
        }

        /// <summary>
        /// The phone (x) takes the fifth square of its own four, and blocks the opponent's four.
        /// </summary>
        [Theory]
        [InlineData(Vypocty.EStavPolicka.X, 0, 1)]
        [InlineData(Vypocty.EStavPolicka.O, 4, 2)]
        public void TelefonDokonciPetkuNeboBlokujeCtyrku(Vypocty.EStavPolicka ctyrka, int y, int x)
        {
            Vypocty vypocty = new Vypocty(9);
            Zahraj(vypocty, ctyrka == Vypocty.EStavPolicka.X ? Vypocty.EStavPolicka.O : Vypocty.EStavPolicka.X, 0, 8, 2, 8, 6, 8, 8, 8);
            Zahraj(vypocty, ctyrka, x, y, x + 1, y, x + 2, y, x + 3, y);
            int xTelefonu, yTelefonu;
            vypocty.GetOptimalPosition(out xTelefonu, out yTelefonu, Vypocty.EStavPolicka.X);
            Assert.Equal(y, yTelefonu);
            Assert.Contains(xTelefonu, new[] { x - 1, x + 4 });
        }

        /// <summary>
        /// A four of o blocked by x at both ends is worth nothing: the phone plays away from its row.
        /// </summary>
        [Fact]
        public void TelefonNehrajeKZablokovaneCtyrce()
        {
            Vypocty vypocty = new Vypocty(9);
            Zahraj(vypocty, Vypocty.EStavPolicka.O, 1, 4, 2, 4, 3, 4, 4, 4);
            Zahraj(vypocty, Vypocty.EStavPolicka.X, 0, 4, 5, 4);
            int xTelefonu, yTelefonu;
            vypocty.GetOptimalPosition(out xTelefonu, out yTelefonu, Vypocty.EStavPolicka.X);
            Assert.NotEqual(4, yTelefonu);
        }
    }
}
