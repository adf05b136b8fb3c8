using System.Linq;
using Memory;
using UI;

namespace Logic
{
    /*
     * Detects a bingo: a whole column, row or diagonal of marked tiles.
     */
    public static class BingoCheck
    {
        // A new round for a new card.
        public static void Start()
        {
            BingoMemory.Bingo = false;
            BingoMemory.DrawnNumbers.Clear();
        }

        public static bool Check()
        {
            // No card has been dealt, so there is no bingo to find.
            if (BingoMemory.BingoGrid == null)
                return false;

            var size = GridCreator._tileArray.GetLength(0);
            var lines = Enumerable.Range(0, size);
            bool Marked(int x, int y) => GridCreator._tileArray[x, y].GetComponent<Tile>().Marked;
            // x is the column and y the row. With size 5 the second diagonal runs (4,0), (3,1) …
            // (0,4).
            if (lines.Any(x => lines.All(y => Marked(x, y))) || lines.Any(y => lines.All(x => Marked(x, y)))
                || lines.All(i => Marked(i, i)) || lines.All(i => Marked(size - 1 - i, i)))
                BingoMemory.Bingo = true;

            // Once set, Bingo stays true until Start clears it.
            return BingoMemory.Bingo;
        }
    }
}
