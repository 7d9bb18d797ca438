/*
 * Tah records one move: the X and Y board coordinates and the mark placed. Vypocty.PridejTah reads
 * all three to update its counts and the board, and PosledniTah keeps the latest move to decide
 * whose turn it is.
 */
namespace Piskvorky
{
    public class Tah
    {
        private int x;

        private int y;

        private Vypocty.EStavPolicka stavPolicka;
        public int X
        {
            get
            {
                return x;
            }
            set
            {
                x = value;
            }
        }

        public int Y
        {
            get
            {
                return y;
            }
            set
            {
                y = value;
            }
        }

        public Vypocty.EStavPolicka StavPolicka
        {
            get
            {
                return stavPolicka;
            }
            set
            {
                stavPolicka = value;
            }
        }

        public Tah(int x, int y, Vypocty.EStavPolicka stavPolicka)
        {
            X = x;
            Y = y;
            StavPolicka = stavPolicka;
        }
    }
}
