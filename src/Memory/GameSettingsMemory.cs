using UnityEngine;

namespace Memory
{
    public static class GameSettingsMemory
    {
        /// <summary>
        /// The seconds of game time between draws. The dropdown sets 10, 5 or 3.
        /// </summary>
        public static int DrawTime = 10;
        // The win screen's design: background, win text, line, play-again button.
        public static Sprite[] DesignColor;
    }
}
