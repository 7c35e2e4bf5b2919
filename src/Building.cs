/*
 * Base class for every building: it stores a position and prints the object's type name and
 * coordinates when created.
 */
using System;

class Building
{
    private int x;
    private int y;

    public Building(int x, int y)
    {
        this.x = x;
        this.y = y;
        Console.WriteLine("{0}가 ({1},{2})에 생성되었습니다.", this, this.x, this.y);
    }
}
