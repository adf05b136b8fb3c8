using UnityEngine;

namespace Memory
{
    /// <summary>
    /// When set, this needs at least five entries, since index 4 is the tile.
    /// </summary>
    public static class DesignStorage
    {
        // The card's design: [0] the marked overlay, [4] the tile.
        public static Sprite[] DesignArray;
    }
}
