/*
 * An SCV tracks its own grid position and at most one carried Minerals piece. Move walks one unit
 * at a time, first along x and then along y, pausing between steps, and names what stands at the
 * stopping point. GatherMineral takes 8 from a field into a new piece, and ReturnResource adds 8
 * to a command center and clears the piece. None of these check the SCV's position, so Program
 * calls Move before each of them.
 */
using System;

class SCV
{
    private int x;
    private int y;

    /// <summary>
    /// A null value means the SCV is empty-handed.
    /// </summary>
    public Minerals piece;

    public SCV(int x, int y)
    {
        this.x = x;
        this.y = y;
        Console.WriteLine("{0}가 ({1},{2})에 생성되었습니다.", this, this.x, this.y);
    }

    public void Move(int x, int y)
    {
        if (x != this.x || y != this.y) //목표 좌표로 x,y가 주어졌을때 현재 좌표와 다르다면 이동한다.
        {
            Console.WriteLine("{0},{1}로 이동합니다.", x, y);
            // For example, from (-1,-1) to (-5,-4) it makes 4 x steps and then 3 y steps, printing
            // 7 positions over about 700 ms.
            while (x < this.x)
            {
                System.Threading.Thread.Sleep(100);
                // Pre-decrement makes the printed coordinate the position after each step.
                Console.WriteLine("({0},{1})", --this.x, this.y);
            }

            while (x > this.x)
            {
                System.Threading.Thread.Sleep(100);
                Console.WriteLine("({0},{1})", ++this.x, this.y);
            }

            while (y < this.y)
            {
                System.Threading.Thread.Sleep(100);
                Console.WriteLine("({0},{1})", this.x, --this.y);
            }
            while (y > this.y)
            {
                System.Threading.Thread.Sleep(100);
                Console.WriteLine("({0},{1})", this.x, ++this.y);
            }
            Console.WriteLine("이동을 완료합니다.");

            // 이동이 끝나면 지점을 체크해서 다음 할 일을 유도함
            if (this.x == Minerals.mineralX && this.y == Minerals.mineralY)
            {
                {
                    Console.WriteLine("미네랄이 있습니다.");
                }
            }
            else if (this.x == 0 && this.y == 0)
            {
                Console.WriteLine("커맨드센터가 있습니다.");
            }
        }
    }

    public Minerals GatherMineral(Minerals target)
    {
        // Only a full piece of 8 is taken; at 1500 the last 4 stay and the carried piece is kept.
        if (target.deposits < 8) return piece;
        Console.WriteLine("미네랄을 채취합니다.");
        // From 1500 the first gather leaves 1492.
        target.deposits -= 8;

        // The new piece is created at the SCV's position and replaces any piece already held, so
        // gathering twice still carries only 8.
        return piece = new Minerals(x, y, 8);
    }

    public Minerals ReturnResource(CommandCenter commandCenter)
    {
        if (piece != null)
        {
            // A fixed 8 is added, matching the size of every piece GatherMineral creates.
            commandCenter.amountMineral += 8;
            Console.WriteLine("미네랄을 커맨드센터에 저장합니다.");
            Console.WriteLine(commandCenter.amountMineral);
            return piece = null;
        }
        else
        {
            return piece;
        }
    }

    /// <summary>
    /// Build neither moves the SCV nor checks minerals; the caller does both first.
    /// </summary>
    public Building Build(int x, int y, int buildNum)
    {
        if (buildNum==(int)Program.eBuildType.Barracks)
        {
            // The type is printed as its number, not as a name.
            Console.WriteLine("({0},{1})에 {2}를 건설합니다.",x,y,buildNum);
            return new Barracks(x, y);
        }
        else if (buildNum == (int)Program.eBuildType.SupplyDepot)
        {
            Console.WriteLine("({0},{1})에 {2}를 건설합니다.", x, y, buildNum);
            return new SupplyDepot(x, y);
        }
        Console.WriteLine("null : {0}", null);
        // Any other number creates nothing and returns null.
        return null;
    }
}
