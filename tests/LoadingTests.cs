/*
 * Tests loading: ItemInfo.LoadItemInfo on key=value lines written to a temporary file, and
 * StaticData.setup on the data copied beside the test binaries.
 */
using System.IO;
using Xunit;

public class LoadingTests
{
    private ItemInfo load(params string[] lines)
    {
        string strPath = Path.GetTempFileName();

        File.WriteAllLines(strPath, lines);

        return (ItemInfo.LoadItemInfo(strPath));
    }

    [Fact]
    public void LoadItemInfoReadsKnownKeysAndLeavesTheRest()
    {
        // Expected: NAME is trimmed to "Pen", ANIME gives 1, the unknown COLOR key and the blank
        // line are ignored, and keys not given stay at -1 with no cursor.
        ItemInfo item = load("NAME=  Pen  ", "IMAGE_TYPE=ANIME", "COLOR=red", "", "SPRITE_ID=3");

        Assert.Equal("Pen", item.m_strName);
        Assert.Equal(1, item.m_nImageType);
        Assert.Equal(3, item.m_nSpriteID);
        Assert.Equal(-1, item.m_nSequenceID);
        Assert.Equal(-1, item.m_nPressIndex);
        Assert.Null(item.m_Cursor);

        Assert.Equal(0, load("IMAGE_TYPE=STATIC").m_nImageType);
    }

    [Fact]
    public void SetupSplitsMessageSetsAtHeadersAndReplacesOnASecondCall()
    {
        StaticData data = new StaticData();

        // setup reads relative paths, so the current directory must be the test output folder.
        Directory.SetCurrentDirectory(System.AppDomain.CurrentDomain.BaseDirectory);
        data.setup();
        // A second call must replace and not append, so the counts stay at two message sets and
        // four items.
        data.setup();

        Assert.Equal(2, data.m_mapMessageSets.Count);
        Assert.Equal(1, data.m_mapMessageSets[0].getCount());
        Assert.Equal(2, data.m_mapMessageSets[6].getCount());
        Assert.Equal("状態が切り替わりました。", data.m_mapMessageSets[6].getItem(0).m_Message);
        Assert.Equal(4, data.m_vecItemInfos.Count);
        Assert.Equal("Wear", data.m_vecItemInfos[3].m_strName);
    }
}
