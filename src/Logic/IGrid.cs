/*
 * Contract for a grid with row and column counts that builds a jagged integer array.
 */
namespace Logic
{
    public interface IGrid
    {
        int Rows { get; }
        int Columns { get; }

        int[][] CreateGrid();
    }
}
