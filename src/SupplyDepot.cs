/// <summary>
/// Building created by SCV.Build for type 1, keeping its own coordinate copies.
/// </summary>
class SupplyDepot : Building
{
    private int x;
    private int y;

    public SupplyDepot(int x, int y) : base(x, y)
    {
        this.x = x;
        this.y = y;
    }
}
