/*
 * Tests the knight's-tour console program end to end by typing answers into its entry point and
 * parsing what it prints. Run swaps the process-wide Console input and output for in-memory ones
 * before each call. One test checks that a printed 5 by 5 board is a full tour; the others check
 * the messages for no tour and an off-board start.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Prokonya
{
    public class ProgramTests
    {
        // Runs the program's own entry point with the given answers typed at it and returns what it prints.
        static string[] Run(string input)
        {
            var output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            Assembly.Load("Program").EntryPoint.Invoke(null, null);
            // Empty entries are dropped, so blank lines and the trailing newline don't shift the
            // line positions the tests count on.
            return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void PrintsTourFromStart()
        {
            // Board size 5 with start 2 and 0; the first three printed lines are skipped so only
            // board rows remain.
            var board = Run("5\n2\n0\n").Skip(3)
                .Select(line => line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray())
                .ToArray();

            Assert.Equal(5, board.Length);
            Assert.All(board, row => Assert.Equal(5, row.Length));
            // Sorted cells must be exactly 0 through 24, so each move number appears once.
            Assert.Equal(Enumerable.Range(0, 25), board.SelectMany(row => row).OrderBy(n => n));
            Assert.Equal(0, board[0][2]);
            var at = board.SelectMany((row, r) => row.Select((n, c) => (n, r, c))).ToDictionary(s => s.n);
            for (int k = 0; k < 24; k++)
            {
                int dr = Math.Abs(at[k + 1].r - at[k].r), dc = Math.Abs(at[k + 1].c - at[k].c);
                // The product is 2 only for offsets (1,2) or (2,1); (0,2) gives 0 and (2,2) gives
                // 4.
                Assert.True(dr * dc == 2, $"{k} -> {k + 1} is not a knight's move");
            }
        }

        [Fact]
        public void ReportsNoTour()
        {
            var lines = Run("5\n1\n0\n");

            Assert.Equal("Обход невозможен", lines.Last().Trim());
            // A line with any digit would mean board numbers were printed despite the message.
            Assert.DoesNotContain(lines, line => line.Any(char.IsDigit));
        }

        [Fact]
        public void RejectsStartOffBoard()
        {
            // A coordinate of 5 lies outside indices 0 to 4 on a size-5 board.
            Assert.Equal("Координаты вне доски", Run("5\n5\n0\n").Last().Trim());
        }
    }
}
