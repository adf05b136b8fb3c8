/*
 * Builds the on-screen bingo card as a grid of tile objects. Start runs only without a session
 * hash: it asks BingoMemory.Grid for numbers and then calls createGrid. createGrid takes the size
 * from BingoMemory.Grid, or 5 by 5 when there is none. It calls BingoCheck.Start, then places one
 * tile per cell under the Grid object, applies design sprites when present and writes the cell's
 * number from BingoMemory.BingoGrid.
 */
using UnityEngine;
using Memory;
using UnityEngine.UI;
using Logic;

namespace UI
{
    /* 
     * Creates a gride of tiles to display the Bingo card. 
     * Running this script will afterwards run the algorithm for detecting bingos
     */
    public class GridCreator : MonoBehaviour
    {
        readonly float _screenWidth = Screen.width;
        readonly float _screenHeight = Screen.height;
        private int _columns;
        private int _rows;
        /// <summary>
        /// Indexed [column, row], static so other code can reach the tiles of the card last built.
        /// </summary>
        public static GameObject[,] _tileArray;
        public GameObject Tile;
        public GameObject Grid;

        //Creates a grid
        public void Start()
        {
            if (ClientMemory.SessionHash == null)
            {
                BingoMemory.BingoGrid = BingoMemory.Grid.CreateGrid();
                createGrid();
            }
        }

        public void createGrid()
        {
            if (BingoMemory.Grid == null)
            {
                _rows = 5;
                _columns = 5;
            }
            else
            {
                _rows = BingoMemory.Grid.Rows;
                _columns = BingoMemory.Grid.Columns;
            }
            // The first dimension is columns and the second rows, matching the [y, x] indexing
            // below, where y runs over columns and x over rows.
            _tileArray = new GameObject[_columns, _rows];
            var parent = Grid.GetComponent<Transform>();
            BingoCheck.Start();

            //The actual creation of the grid

            for (var x = 0; x < _rows; x++)
            {
                for (var y = 0; y < _columns; y++)
                {
                    // For example, on a 1920 by 1080 screen with 5 columns: 1080 / 5 = 216, minus
                    // 1920 / 30 = 64 gives 152, so tiles sit at x = 320 + y * 152 and y = 675 - x
                    // * 152.
                    var tileSize = _screenHeight > _screenWidth ? _screenWidth / _columns : _screenHeight / _columns;
                    tileSize -= _screenWidth / 30;
                    var GridX = _screenWidth / 6 + y * tileSize;
                    var GridY = 3 * _screenHeight / 4.8f - x * tileSize;


                    _tileArray[y, x] = Instantiate(Tile, new Vector3(GridX, GridY, 0), Quaternion.identity);

                    //Adding the sprites to the squares
                    if (DesignStorage.DesignArray != null)
                    {
                        // DesignArray index 4 is the tile background and index 0 the Marked
                        // overlay; the overlay is left hidden afterwards.
                        _tileArray[y, x].GetComponent<Image>().overrideSprite = DesignStorage.DesignArray[4];
                        _tileArray[y, x].transform.Find("Marked").GetComponent<Image>().gameObject.SetActive(true);
                        _tileArray[y, x].transform.Find("Marked").GetComponent<Image>().overrideSprite = DesignStorage.DesignArray[0];
                        _tileArray[y, x].transform.Find("Marked").GetComponent<Image>().gameObject.SetActive(false);
                    }

                //adding the number from the algorithm to the Gridquares
                _tileArray[y, x].GetComponentInChildren<Text>().text = BingoMemory.BingoGrid[y][x] + string.Empty;
                    _tileArray[y, x].transform.SetParent(parent);
                    //Defines the measurements of each tile
                _tileArray[y, x].GetComponent<RectTransform>().sizeDelta = new Vector2(tileSize * 0.83f, tileSize * 0.83f);
                }
            }

        }
    }
}
