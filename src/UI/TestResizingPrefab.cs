using UnityEngine;


namespace UI
{
    public class TestResizingPrefab : MonoBehaviour { 
        public GameObject Test1;
        public float Width;
        public float Height;

        /// <summary>
        /// Records the sprite renderer's starting size in the public fields.
        /// </summary>
        private void Start()
        {
            Width = Test1.GetComponent<SpriteRenderer>().size.x;
            Height = Test1.GetComponent<SpriteRenderer>().size.y;
        }

        void Update()
        {
            // Reapplies the stored size every frame, so changes to Width or Height take effect and
            // other changes to the size are overwritten.
            Test1.GetComponent<SpriteRenderer>().size = new Vector2(Width, Height);
        }
    }
}
