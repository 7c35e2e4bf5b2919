/// <summary>
/// Building at the origin that holds the player's mineral stock, which starts at 50.
/// </summary>
internal class CommandCenter : Building
{
    private int x;
    private int y;

    public int amountMineral = 50;

    public CommandCenter(int x, int y) : base(x, y)
    {
        this.x = x;
        this.y = y;
    }
}
