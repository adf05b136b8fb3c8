using System;
using System.Linq;

namespace Logic
{
    public class AmericanGrid : IGrid
    {
        int IGrid.Rows => 5;
        int IGrid.Columns => 5;

        const int Rows = 5;
        const int Columns = 5;

        public AmericanGrid()
        { }

        public int[][] CreateGrid()
        {
            var rnd = new Random();
            int[][] result = new int[5][];
            int start = 1;

            for (int x = 0; x < 5; x++)
            {
                var pureResult = Enumerable.Range(start, 15).OrderBy(y => rnd.Next()).Take(5);
                result[x] = pureResult.ToArray();
                start += 15;
            }

            return result;
        }
    }
}
