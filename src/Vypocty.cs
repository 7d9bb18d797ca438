/*
 * Keeps the state of a five-in-a-row game on an n×n board and scores the empty cells for choosing
 * a move. Every five-cell window is named by an anchor cell and one of four directions.
 * PiecesInRow counts each player's pieces per window, FieldsValues sums the window scores per cell
 * and player, and HraciPole holds the marks. PridejTah must get every move in order.
 * GetOptimalPosition reads the scores it leaves.
 */
namespace Piskvorky
{
    public class Vypocty
    {
        /// <summary>
        /// Winning length and window size. RecalcValue reads Values[count + 1], so Values needs at
        /// least RowLenght + 1 entries.
        /// </summary>
        private const short RowLenght = 5;

        public enum ESmer : int
        {
            Z = 0,
            SZ = 1,
            S = 2,
            SV = 3
        }

        //souradnice
        public enum ESouradnice : int
        {
            X = 0,
            Y = 1
        }

        public enum EStavHry : int
        {
            Bezici = 0,
            Vyhra = 1,
            Remiza = 2,          
        }

       public enum EStavPolicka : int
        {
            Prazdne = 0,
            X = 1,
            O = 2
        }

        private short[,] DirectionSigns;

        /// <summary>
        /// One unit per (window, player) pair where that player has no piece yet. Zero means every
        /// window holds both players, so no five is possible and PridejTah declares a draw.
        /// </summary>
        private int TotalRowsCount;

        private int[] Values;        

        /// <summary>
        /// Indexed [anchor x, anchor y, direction, player]. Each entry is that player's pieces in
        /// the window starting at the anchor and running against the direction's step.
        /// </summary>
        private short[,,,] piecesInRow;

        private EStavPolicka[,] hraciPole;

        private int[,,] fieldsValues;

        private Tah posledniTah;

        private EStavHry stavHry;

        private int velikostHraciPlochy;

        public EStavPolicka HracNaTahu
        {
            get
            {
                // With no move yet O starts, and after that the mark alternates from PosledniTah.
                if (PosledniTah == null)
                    return EStavPolicka.O; // urcuji zacatek hry

                return PosledniTah.StavPolicka == EStavPolicka.X ? EStavPolicka.O : EStavPolicka.X;
            }
        }

        public Tah PosledniTah
        {
            get
            {
                return posledniTah;
            }
            set
            {
                posledniTah = value;
            }
        }

        public EStavHry StavHry
        {
            get
            {
                return stavHry;
            }
            set
            {
                stavHry = value;
            }
        }

        public short[,,,] PiecesInRow
        {
            get
            {
                if (piecesInRow == null)
                    ClearPicesInRow();
                return piecesInRow;
            }
        }

        public int VelikostHraciPlochy
        {
            get
            {
                return velikostHraciPlochy;
            }
            set
            {
                velikostHraciPlochy = value;
            }
        }

        public EStavPolicka[,] HraciPole
        {
            get
            {
                if (hraciPole == null)
                {
                    ResetHraciPole();
                }
                return hraciPole;
            }
        }

        public int[,,] FieldsValues
        {
            get
            {
                if (fieldsValues == null)
                    ClearFieldsValues();
                return fieldsValues;
            }
        }

        public Vypocty(int velikostHraciPlochy)
        {
            StavHry = Vypocty.EStavHry.Bezici;
            VelikostHraciPlochy = velikostHraciPlochy;
            // Rows follow ESmer: Z (-1,0), SZ (-1,-1), S (0,-1), SV (1,-1). Each window runs from
            // its anchor against the step, so four directions cover every line.
            DirectionSigns = new short[,] { { -1, 0 }, { -1, -1 }, { 0, -1 }, { 1, -1 } };

            // A window where one player has c pieces and the opponent none adds Values[c + 1] to
            // each of its cells in total. For example, 2 pieces give 20 and 4 give 500.
            Values = new int[] { 0, 0, 4, 20, 100, 500, 0 };
        }

        private void ClearPicesInRow()
        {
            piecesInRow = new short[VelikostHraciPlochy, VelikostHraciPlochy, 4, 3];

            for (int i = 0; i < VelikostHraciPlochy; i++)
            {
                for (int j = 0; j < VelikostHraciPlochy; j++)
                {
                    for (Vypocty.ESmer s = Vypocty.ESmer.Z; s <= Vypocty.ESmer.SV; s++)
                    {
                        for (EStavPolicka v = Vypocty.EStavPolicka.Prazdne; v <= Vypocty.EStavPolicka.O; v++)
                        {
                            piecesInRow[i, j, (short)s, (short)v] = 0;
                        }
                    }
                }
            }

            // Twice the window count, one per player. For n = 15 there are 165 + 165 + 121 + 121 =
            // 572 windows, and 4 × 26 × 11 = 1144. This is set only when PiecesInRow is first
            // read, which PridejTah does before its draw check.
            TotalRowsCount = 4 * (2 * VelikostHraciPlochy - 4) * (VelikostHraciPlochy - 4);
        }

        private void ClearFieldsValues()
        {
            fieldsValues = new int[VelikostHraciPlochy, VelikostHraciPlochy, 3];

            for (int i = 0; i < VelikostHraciPlochy; i++)
            {
                for (int j = 0; j < VelikostHraciPlochy; j++)
                {
                    for (EStavPolicka v = Vypocty.EStavPolicka.Prazdne; v <= Vypocty.EStavPolicka.O; v++)
                    {
                        fieldsValues[i, j, (short)v] = 0;
                    }
                }
            }
        }

        private void ResetHraciPole()
        {
            hraciPole = new EStavPolicka[VelikostHraciPlochy, VelikostHraciPlochy];
            for (int r = 0; r < VelikostHraciPlochy; r++)
            {
                for (int c = 0; c < VelikostHraciPlochy; c++)
                    hraciPole[r, c] = EStavPolicka.Prazdne;
            }
        }

        /// <summary>
        /// For each direction it steps i = 0..4 from the move to every anchor whose window holds
        /// the move. It counts the piece there, rescoring the window's cells unless the count
        /// reaches five. Then it places the mark and returns Vyhra, Remiza or Bezici.
        /// </summary>
        public Vypocty.EStavHry PridejTah(Tah tah)
        {
            PosledniTah = tah;

            EStavHry result = EStavHry.Bezici;

            for (int s = 0; s < 4; s++)
            {
                for (int i = 0; i < RowLenght; i++)
                {
                    short dx = DirectionSigns[s, 0];
                    short dy = DirectionSigns[s, 1];

                    int x = tah.X + i * dx;
                    int y = tah.Y + i * dy;


                    // Keeps only anchors whose window fits on the board. With step -1 the window
                    // reaches x + 4, so x ≤ n - 5. With step +1 it reaches x - 4, so x ≥ 4.
                    if ((dx == -1 && x >= 0 && x <= VelikostHraciPlochy - RowLenght || dx == 1 && x >= RowLenght - 1 && x < VelikostHraciPlochy || dx == 0)
                        && (dy == -1 && y >= 0 && y <= VelikostHraciPlochy - RowLenght || dy == 1 && y >= RowLenght - 1 && y < VelikostHraciPlochy || dy == 0))
                    {

                        result = this.IncludeDraw(ref this.PiecesInRow[x, y, s, (int)tah.StavPolicka]);
                        //pocitani hodnot kazdehoho pole na zaklade pozice soupere 

                        if (result != EStavHry.Bezici)
                        {
                            break;
                        }

                        for (int rowIndex = 0; rowIndex < RowLenght; ++rowIndex)
                        {
                            // These are the window's five cells, one of them the move itself. For
                            // example, anchor (x, y) with step (-1, 0) gives x..x+4 in row y.
                            int imaginaryX = x - rowIndex * dx;
                            int imaginaryY = y - rowIndex * dy;

                            this.RecalcValue(
                                this.PiecesInRow[x, y, s, (int)tah.StavPolicka],
                                this.PiecesInRow[x, y, s, (int)(tah.StavPolicka == EStavPolicka.O ? EStavPolicka.X : EStavPolicka.O)],
                                ref this.FieldsValues[imaginaryX, imaginaryY, (int)tah.StavPolicka],
                                ref this.FieldsValues[imaginaryX, imaginaryY, (tah.StavPolicka == EStavPolicka.O ? (int)EStavPolicka.X : (int)EStavPolicka.O)]);
                        }
                    }
                }

                if (result != EStavHry.Bezici)
                {
                    break;
                }
            }

            // Placed even on a win, and indexed [X, Y] like GetOptimalPosition's [c, r].
            HraciPole[tah.X, tah.Y] = tah.StavPolicka;

            // A win takes precedence, so Remiza comes only from a non-winning move that empties
            // TotalRowsCount.
            if (result == EStavHry.Bezici && this.TotalRowsCount <= 0)
            {
                this.StavHry = EStavHry.Remiza;
                result = EStavHry.Remiza;
            }

            return result;
        }

        private EStavHry IncludeDraw(ref short countInRow)
        {
            // The reference points into PiecesInRow, so the increment is stored. A player's first
            // piece in a window takes that pair off TotalRowsCount.
            countInRow++;

            if (countInRow == 1)
                --this.TotalRowsCount;

            if(countInRow == RowLenght)
            {
                this.StavHry = EStavHry.Vyhra;
                return EStavHry.Vyhra;
            }

            return EStavHry.Bezici;
        }

        /// <summary>
        /// Recalc value of the game field
        /// </summary>
        /// <param name="countInRowCurrentPlayer">Count of the current player in the row</param>
        /// <param name="countInRowOpponentPlayer">Count of the opponent player in the row</param>
        /// <param name="fieldValueForCurrentPlayer">Field value for the current player</param>
        /// <param name="fieldValueForOpponentPlayer">Field value for the opponent player</param>
        private void RecalcValue(short countInRowCurrentPlayer, short countInRowOpponentPlayer, ref int fieldValueForCurrentPlayer, ref int fieldValueForOpponentPlayer)
        {
            // A window the opponent has not entered raises this player's value by the step between
            // counts, e.g. from 1 to 2 pieces adds 20 - 4 = 16. This player's first piece in a window
            // the opponent has entered takes back all the opponent gained there, Values[count + 1].
            if (countInRowOpponentPlayer == 0)
            {
                fieldValueForCurrentPlayer += Values[countInRowCurrentPlayer + 1] - Values[countInRowCurrentPlayer];
            }
            else if (countInRowCurrentPlayer == 1)
            {
                fieldValueForOpponentPlayer -= Values[countInRowOpponentPlayer + 1];
            }
        }

        /// <summary>
        /// Returns the most valuable field
        /// </summary>
        /// <param name="x">X coordinate of the most valuable field</param>
        /// <param name="y">Y coordinate of the most valuable field</param>
        /// <param name="stav">Player state</param>
        public void GetOptimalPosition(out int x, out int y, EStavPolicka stav)
        {
            //init for the first move
            x = this.VelikostHraciPlochy / 2;
            y = this.VelikostHraciPlochy / 2;

            int bestValue;

            // An empty centre starts at 4, so another cell must exceed 4 to replace it. On an
            // empty board all scores are 0, so the centre is chosen. An occupied centre starts at
            // int.MinValue, so the first empty cell is taken.
            if (this.HraciPole[x, y] == EStavPolicka.Prazdne)
            {
                bestValue = 4;
            }
            else
            {
                bestValue = int.MinValue;
            }

            for (int r = 0; r < VelikostHraciPlochy; r++)
            {
                for (int c = 0; c < VelikostHraciPlochy; c++)
                    if (HraciPole[c, r] == EStavPolicka.Prazdne)
                    {
                        // Own score plus the opponent's, so blocking counts as much as extending.
                        int fieldValue = FieldsValues[c, r, (int)stav] + FieldsValues[c, r, (stav == EStavPolicka.O ? (int)EStavPolicka.X : (int)EStavPolicka.O)];

                        // The strict comparison keeps the first of equal cells, scanning rows r
                        // then columns c. If no cell is empty, x and y stay at the centre.
                        if (fieldValue > bestValue)
                        {
                            x = c;
                            y = r;
                            bestValue = fieldValue;
                        }
                    }
            }
        }
    }
}
