/*
 * Checks that DataBuilder writes and reads the game's data classes without loss, and reads one
 * repeated field given in two encodings. It also checks that the shipped level data loads with
 * consistent sizes and colours. Round trips are compared as System.Text.Json strings, which
 * compares nested values without equality members on the data types. The second test walks every
 * pack and level through LevelInfo.GetLevelInfo and flood-fills each colour.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Xunit;

public class DataTests : GameTest
{
    private static object RoundTrip(object value, System.Type type)
    {
        MemoryStream stream = new MemoryStream();
        new DataBuilder().Serialize(stream, value);
        // Without rewinding, the reader would start at the end of what was just written.
        stream.Position = 0;
        return new DataBuilder().Deserialize(stream, null, type);
    }

    private static string Json(object value)
    {
        // IncludeFields makes public fields count alongside properties, so members are compared
        // however the data types declare them.
        return JsonSerializer.Serialize(value, new JsonSerializerOptions { IncludeFields = true });
    }

    private static Data.Level Level(int num)
    {
        // Each member gets a value other than its default, so any member the serializer drops or
        // misreads shows up as a JSON difference; key carries num so the levels in one array
        // differ.
        return new Data.Level
        {
            num = num, level = new[] { new byte[] { 1, 2 }, new byte[] { 2, 0 } }, width = 2, height = 2,
            blockcount = 2, index = new byte[] { 1, 0 }, hinder = new byte[] { 3 }, isSpecial = true,
            isRotate = true, isDouble = true, isShape = true, isFake = true, key = "l" + num
        };
    }

    [Fact]
    public void LevelDataRoundTripsAndTheShippedFileLoads()
    {
        Data.Root root = new Data.Root
        {
            options = new Data.Options { key = "o" },
            recordGifts = new Data.RecordGifts { key = "r" },
            gameSetInfo = new Data.GameSetInfo { key = "g" },
            netWorkGameInfo = new Data.NetWorkGameInfo { key = "n" },
            packages = new[]
            {
                new Data.Package
                {
                    name = "p", display = "d", iap = "i", quest = true, unlockcondition = new[] { "u1", "u2" },
                    bonus = true, gameSetName = "s", levels = new[] { Level(1), Level(2) }, key = "pk"
                }
            },
            multipackages = new[] { new Data.MultiPackage { name = "m", levels = new[] { Level(3) }, key = "mk" } },
            quests = new[]
            {
                new Data.Quest
                {
                    num = 4, name = "q", progressdisplay = "pd", successdisplay = "sd", successmethod = new[] { "a", "b" },
                    cleartarget = new[] { "t" }, clearcount = new[] { 3, 300 }, progressdisplay2 = "pd2",
                    successdisplay2 = "sd2", key = "qk"
                }
            },
            bonusPackages = new[] { new Data.BonusPackage { num = 5, name = "b", desc = "bd", successmethod = "bs", key = "bk" } },
            dummyPlayData = new[]
            {
                new Data.PlayData
                {
                    name = "x", country = "c", ELO = 1200, win = 7, lose = 8,
                    records = new[] { new Data.PlayData.Record { lv = 9, data = "rd" } }
                }
            }
        };
        Assert.Equal(Json(root), Json(RoundTrip(root, typeof(Data.Root))));
        // An all-default Gift must still come back as a Gift object rather than null.
        Assert.IsType<Data.Gift>(RoundTrip(new Data.Gift(), typeof(Data.Gift)));

        // Root field 20 holds a Quest whose field 7 comes packed (3, 5), then unpacked (7).
        byte[] packed = { 0xA2, 0x01, 0x06, 0x3A, 0x02, 0x03, 0x05, 0x38, 0x07 };
        Data.Root read = (Data.Root)new DataBuilder().Deserialize(new MemoryStream(packed), null, typeof(Data.Root));
        // Single() throws unless exactly one Quest was read, so all three values must land in the
        // same Quest's array, in stream order.
        Assert.Equal(new[] { 3, 5, 7 }, read.quests.Single().clearcount);

        LevelInfo info = LevelInfo.GetLevelInfo(0, 1, 0);
        Assert.Equal(6, info.m_Width);
        Assert.Equal(4, info.m_Height);
        // The board array is indexed [row, column]: GetLength(0) is the height 4 and GetLength(1)
        // the width 6.
        Assert.Equal(new[] { 4, 6 }, new[] { info.m_Board.GetLength(0), info.m_Board.GetLength(1) });
    }

    [Fact]
    public void EveryLevelsColoursAreSingleRegionsCoveredByItsIndex()
    {
        int colours = Singleton<GameConfig>.Instance.m_TrisColors.Length;
        for (int pack = 0; pack < 15; ++pack)
        {
            for (int level = 0; level < 300; ++level)
            {
                // Packs 0–10 map to group 0, packs 0–10, and packs 11–14 to group 1, packs 0–3;
                // pack 13, for instance, reads group 1, pack 2.
                LevelInfo info = LevelInfo.GetLevelInfo(pack < 11 ? 0 : 1, pack % 11, level);
                int count = info.m_Index.Count;
                Assert.InRange(count, 2, colours);
                // Sorted, m_Index must equal 0 to count - 1, so it holds each value once with no
                // gaps.
                Assert.Equal(Enumerable.Range(0, count), info.m_Index.OrderBy(i => i));
                for (int colour = 1; colour <= count; ++colour)
                {
                    Assert.True(IsOneRegion(info.m_Board, colour), "pack " + pack + " level " + level + " colour " + colour);
                }
                Assert.All(info.m_Board.Cast<int>(), c => Assert.InRange(c, 0, count));
            }
        }
    }

    /// <summary>
    /// The colour has cells, and a 4-neighbour fill from its first cell reaches all of them.
    /// </summary>
    private static bool IsOneRegion(int[,] board, int colour)
    {
        int rows = board.GetLength(0), cols = board.GetLength(1);
        var cells = new List<(int, int)>();
        for (int r = 0; r < rows; ++r)
        {
            for (int c = 0; c < cols; ++c)
            {
                if (board[r, c] == colour)
                {
                    cells.Add((r, c));
                }
            }
        }
        // A colour with no cells fails, which catches a level missing one of its colours.
        if (cells.Count == 0)
        {
            return false;
        }
        var seen = new HashSet<(int, int)> { cells[0] };
        var queue = new Queue<(int, int)>(seen);
        while (queue.Count > 0)
        {
            (int r, int c) = queue.Dequeue();
            foreach ((int nr, int nc) in new[] { (r - 1, c), (r + 1, c), (r, c - 1), (r, c + 1) })
            {
                // seen.Add is false for a cell already reached, so each cell is queued at most
                // once.
                if (nr >= 0 && nr < rows && nc >= 0 && nc < cols && board[nr, nc] == colour && seen.Add((nr, nc)))
                {
                    queue.Enqueue((nr, nc));
                }
            }
        }
        // Example: with cells (0, 0), (0, 1) and (1, 2), the fill reaches (0, 1), but (1, 2)
        // touches neither, so 2 seen against 3 cells gives false.
        return seen.Count == cells.Count;
    }
}
