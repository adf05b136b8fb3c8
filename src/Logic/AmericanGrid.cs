/*
 * Builds a 5×5 grid of random numbers, one array per column, where column x holds five distinct
 * values from 15x+1 to 15x+15.
 */
using System;
using System.Linq;

namespace Logic
{
    public class AmericanGrid : IGrid
    {
        int IGrid.Rows => Rows;
        int IGrid.Columns => Columns;

        const int Rows = 5;
        const int Columns = 5;

        public AmericanGrid()
        { }

        public int[][] CreateGrid()
        {
            var rnd = new Random();
            int[][] result = new int[Columns][];
            int start = 1;

            for (int x = 0; x < Columns; x++)
            {
                // Random sort keys shuffle the 15 numbers, and the first five are taken, so values
                // never repeat; for example, column 2 draws from 31–45.
                var pureResult = Enumerable.Range(start, 15).OrderBy(y => rnd.Next()).Take(Rows);
                result[x] = pureResult.ToArray();
                start += 15;
            }

            return result;
        }
    }
}
