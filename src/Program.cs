/*
 * Solves the knight's tour by backtracking. Main reads the board size and a start square, fills
 * the board with -1 through Zapolnenie, numbers the start square 0, then calls Trystep. Trystep
 * numbers each square the knight reaches with its step number, undoing dead ends. Zapolnenie must
 * run before Startpoint, Trystep or Print, since they all index Board.
 */
using System;


namespace Prokonya
{
    class Horse
    {
        public int Size; //размер поля
        private int[][] Board;

        //Координаты хода коня

        private int[] dx = {2, 1,-1,-2,-2,-1, 1, 2 };
        private int[] dy = { 1, 2, 2, 1, -1,-2, -2, -1 };


        public bool Trystep(int x, int y, int step)
        {
            int xn, yn = 0;
            int d = 0;//d- номер хода
            bool success = false;

            do
            {
                xn = x + dx[d];
                yn = y + dy[d];
                
                if (xn >= 0 && xn < Size && yn >= 0 && yn < Size && Board[xn][yn] == -1)
                {
                    Board[xn][yn] = step;
                    // The last step number is Size*Size-1; on a 5x5 board, placing step 24 means
                    // all 25 squares are filled.
                    if (step < Size*Size-1  )
                    {
                        success = Trystep(xn, yn, step + 1);
                        // Undo the mark so other branches can use this square again.
                        if (!success) Board[xn][yn] = -1;
                    }
                    else success = true;
                }
                d++;
                
            } while (!(success || d == dx.Length));                       
            return success;
        }
        
        public void Startpoint(int x, int y,int i)
        {
            Board[x][y] = i;
        } 
        
        public void Print()
        {

            for (int i = 0; i < Size; i++)
            {
                for (int j = 0; j < Size; j++)
                    Console.Write("{0,5:d}", Board[i][j]);
                Console.WriteLine();
            }
        }
        public void Zapolnenie()
        {
            Board = new int[Size][];           
            for (int i = 0; i < Size; i++)
                Board[i] = new int[Size];
            for (int i = 0; i < Size; i++)
                for (int j = 0; j < Size; j++)

                    Board[i][j] = -1;

        }
    }
    class Program
    {

        static void Main()

        {
            Horse game = new Horse();
            Console.WriteLine("Введите размерность доски");
            game.Size = Int32.Parse(Console.ReadLine());
            Console.WriteLine("Введите координату 'x'");
            bool isClear;
            int x = Int32.Parse(Console.ReadLine());
            Console.WriteLine("Введите координату 'y'");
            int y = Int32.Parse(Console.ReadLine());
            // The check comes before Zapolnenie, so a bad coordinate exits without building the
            // board.
            if (x < 0 || x >= game.Size || y < 0 || y >= game.Size) { Console.WriteLine("Координаты вне доски"); return; }
            game.Zapolnenie();
            // The arguments are swapped, so the first board index is the row and the user's x
            // picks the column.
            game.Startpoint(y, x, 0);
             // A 1x1 board is already complete after the start square, and Trystep would find no
             // legal move.
             isClear = game.Size == 1 || game.Trystep(y, x, 1);
            if (isClear) { game.Print(); } else Console.WriteLine("Обход невозможен");
            

        }
    }
}
