/*
 * Each frame first checks for a bingo, and on one shows the win screen and stops drawing.
 * Otherwise it adds the frame's game time. Once DrawTime seconds have built up, it draws one
 * number from 1 to 75 that has not been drawn yet and shows it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Memory;
using Logic;

namespace UI
{
    /*
     * Draws a new number every DrawTime seconds of game time, until a bingo shows the win screen.
     */
    public class DrawManager : MonoBehaviour
    {
        public Text Number;
        public GameObject WinScreen;
        private float _time;
        private readonly System.Random _random = new System.Random();

        void Update()
        {
            if (BingoCheck.Check())
            {
                WinScreen.SetActive(true);
                return;
            }

            _time += Time.deltaTime;
            if (_time < GameSettingsMemory.DrawTime)
                return;
            // Subtracting instead of zeroing carries any surplus time over to the next draw.
            _time -= GameSettingsMemory.DrawTime;

            // Once all 75 numbers are drawn the sequence is empty and the frame draws nothing.
            foreach (var number in Enumerable.Range(1, 75).Except(BingoMemory.DrawnNumbers).OrderBy(n => _random.Next()).Take(1))
            {
                BingoMemory.DrawnNumbers.Add(number);
                Number.text = number + string.Empty;
            }
        }
    }
}
