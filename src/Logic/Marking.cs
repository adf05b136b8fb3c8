using Memory;

namespace Logic
{
    /*
     * Decides whether a tile may be marked or unmarked. A bingo locks the card.
     */
    public static class Marking
    {
        /// <summary>
        /// A tile can be marked only for a drawn number, and not after a bingo.
        /// </summary>
        public static bool Check(int number) => !BingoMemory.Bingo && BingoMemory.DrawnNumbers.Contains(number);

        public static bool Unmark() => !BingoMemory.Bingo;
    }
}
