/// <summary>
/// Building created by SCV.Build for type 0; it keeps its own copy of its coordinates.
/// </summary>
class Barracks : Building
{
    private int x;
    private int y;

    public Barracks(int x, int y) : base(x, y)
    {
        this.x = x;
        this.y = y;
    }
}
