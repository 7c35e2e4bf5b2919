/*
 * Main runs a console game loop around one command center at the origin, one mineral field at a
 * fixed point and one SCV at (-1,-1). Input "3" overwrites the mineral stock. Input "1" walks the
 * SCV to a target, then gathers there or unloads at the origin. Input "2" charges minerals, then
 * has the SCV walk to the target and build. The branches share the static target fields,
 * commandCenter.amountMineral and scv.piece.
 */
using System;

class Program
{
    public enum eBuildType
    {
        Barracks = 0,
        SupplyDepot = 1,
    }
    /// <summary>
    /// The move and build branches both reuse these as the last parsed target; a failed parse
    /// leaves 0 here but skips the rest of the branch.
    /// </summary>
    public static int toX;
    public static int toY;
    static void Main(string[] args)
    {
        // The command center sits at (0,0), which later checks hard-code; the mineral
        // point is (Minerals.mineralX, Minerals.mineralY).
        CommandCenter commandCenter = new CommandCenter(0, 0);
        Minerals minerals = new Minerals(Minerals.mineralX, Minerals.mineralY, 1500);
        SCV scv = new SCV(-1, -1);

        while (true)
        {
            Console.WriteLine();
            Console.Write("##입력 (1: 이동, 2: 건설, 3:미네랄에디트 나머지: 종료##) : ");
            // Records whether the SCV held a piece before it moved, because the gather at the
            // mineral point overwrites scv.piece.
            bool getResource;
            string inputNum1 = Console.ReadLine();
            if (inputNum1 == "3")
            {
                Console.Write("입력 : 미네랄 량 수치 ");
                // Any integer is accepted, including negatives; non-numeric input goes back to the menu.
                if (!int.TryParse(Console.ReadLine(), out int edit)) continue;
                // The value replaces the stock outright, so later cost checks compare against it
                // directly.
                commandCenter.amountMineral = edit;
                Console.WriteLine("현재 미네랄량 : {0}", commandCenter.amountMineral);
            }

            else if (inputNum1 == "1")
            {
                if (scv.piece != null)
                {
                    getResource = true;
                }
                else
                {
                    getResource = false;
                }
                Console.WriteLine("scv가 미네랄 조각을 가지고 있는가?: {0}", getResource);
                Console.WriteLine();
                Console.Write("x 좌표입력: ");
                // A non-numeric coordinate skips the move and the gather or return.
                if (!int.TryParse(Console.ReadLine(), out toX)) continue;
                Console.Write("y 좌표입력: ");
                if (!int.TryParse(Console.ReadLine(), out toY)) continue;

                // The SCV moves first, and only then is the target checked, so it walks even to
                // empty tiles.
                scv.Move(toX, toY);

                if (toX == Minerals.mineralX && toY == Minerals.mineralY)
                {// 목표지점에 자원이 있으면 주워온다
                    // When fewer than 8 remain, GatherMineral hands back the current piece, so the
                    // SCV's load stays as it was.
                    scv.piece = scv.GatherMineral(minerals);
                }
                else if (toX == 0 && toY == 0 && getResource)
                {//자원을 가지고 커맨드센터로 돌아가서 저장한다
                    // This runs only when getResource was true, so ReturnResource finds a piece
                    // and adds 8 to the stock.
                    scv.ReturnResource(commandCenter);
                }
            }
            else if (inputNum1 == "2")
            {
                Console.WriteLine("현재 미네랄량 : {0}", commandCenter.amountMineral);
                Console.Write("건설목표좌표 x입력: ");
                if (!int.TryParse(Console.ReadLine(), out toX)) continue;
                Console.Write("건설목표좌표 y입력: ");
                if (!int.TryParse(Console.ReadLine(), out toY)) continue;
                Console.Write("건설 선택 (0병영, 1보급고): ");
                if (!int.TryParse(Console.ReadLine(), out int inputNum2)) continue;


                // Because && binds tighter than ||, the mineral point or the origin is refused
                // before the type is checked, and nothing is charged.
                if (toX == Minerals.mineralX && toY == Minerals.mineralY || toX == 0 && toY == 0)
                {
                    Console.WriteLine("건물을 지을 공간이 없습니다.");
                }
                else if (inputNum2 == (int)eBuildType.Barracks)
                {
                    // A barracks costs 150. From the starting 50 that needs 13 deliveries (50 +
                    // 13*8 = 154), since 12 give only 146.
                    if (commandCenter.amountMineral < 150)
                    {
                        Console.WriteLine("미네랄이 부족합니다");
                    }
                    else
                    {
                        // The cost is taken before the SCV moves, and the Building returned by
                        // Build is discarded.
                        commandCenter.amountMineral -= 150;
                        scv.Move(toX, toY);
                        scv.Build(toX, toY, inputNum2);
                    }
                }
                else if (inputNum2 == (int)eBuildType.SupplyDepot)
                {
                    // A supply depot costs 100. From 50 that needs 7 deliveries (50 + 7*8 = 106).
                    if (commandCenter.amountMineral < 100)
                    {
                        Console.WriteLine("미네랄이 부족합니다");
                    }
                    else
                    {
                        commandCenter.amountMineral -= 100;
                        scv.Move(toX, toY);
                        scv.Build(toX, toY, inputNum2);
                    }
                }
                else
                {
                    // Any type number other than 0 or 1 ends here; nothing is charged or built.
                    Console.WriteLine("미네랄이 부족합니다");
                }
            }
            else
            {
                // Any other input, including an empty line or the end of input (null), leaves
                // Main.
                return;
            }
        }

    }
}
