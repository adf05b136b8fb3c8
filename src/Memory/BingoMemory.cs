/*
 * Static game state shared by the logic, the UI and the tests: the card dealt, the numbers drawn
 * so far and the bingo flag. Each test's setup clears it with reset.
 */
using System.Collections.Generic;
using Logic;

namespace Memory
{
    public static class BingoMemory
    {
        public static IGrid Grid = new AmericanGrid();
        // The card dealt, column by column.
        public static int[][] BingoGrid;
        public static List<int> DrawnNumbers = new List<int>();
        public static bool Bingo;

        public static void reset()
        {
            BingoGrid = null;
            DrawnNumbers.Clear();
        }
    }
}
