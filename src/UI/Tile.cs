/*
 * A clickable tile toggles a mark, shown by its first child object, after asking Logic.Marking
 * whether unmarking or marking the tile's displayed number is allowed, and vibrates the device
 * when neither applies.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class Tile : MonoBehaviour
    {
        public bool Marked = false;

        public void ClickBtn()
        {
            // The && short-circuits, so Unmark is only called when the marker child is visible.
            if (transform.GetChild(0).gameObject.activeSelf && Logic.Marking.Unmark())
            {
                transform.GetChild(0).gameObject.SetActive(false);
                Marked = false;
                var text = GetComponentInChildren<Text>();
                text.color = Color.white;
            }
            else if (Logic.Marking.Check(int.Parse(GetComponentInChildren<Text>().text)))
            {
                transform.GetChild(0).gameObject.SetActive(true);
                Marked = true;
                var text = GetComponentInChildren<Text>();
                text.color = Color.gray;
            }
            else
            {
                Handheld.Vibrate();
            }
        }
    }
}
