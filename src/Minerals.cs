/*
 * One class serves both for the mineral field and for each carried piece; each instance prints its
 * deposit count when created.
 */
using System;

class Minerals
{
    public int deposits;
    public const int mineralX = -5;
    public const int mineralY = -4;

    public Minerals(int x, int y, int deposits)
    {
        this.deposits = deposits;
        Console.WriteLine("{0}이 ({1},{2})에 생성되었습니다. 매장량:{3}", this, x, y, this.deposits);
    }
    public void BeGather()
    {

    }
}
