/*
 * Integration tests of Palette on the real data beside the tests. The constructor repeats
 * Program.Main's setup, then shows Form1 so its Load handler opens the palette and the message
 * window. Private handlers are invoked by reflection with made-up mouse arguments. The coordinates
 * used imply tools laid out in 32-pixel columns in a single 32-pixel row: x 10, 40, 70 and 100
 * fall on tools 0 to 3, and x 140 falls on a fifth column. Parallel runs are disabled because
 * every test replaces the static StaticData.staticData and sets the current directory.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Evicot;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PaletteTests : IDisposable
{
    private Form1 m_Form;
    private Palette m_Palette;

    /// <summary>
    /// Starts the program as Program.Main does, on the data copied beside the tests.
    /// </summary>
    public PaletteTests()
    {
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        StaticData.staticData = new StaticData();
        StaticData.staticData.setup();
        StaticData.staticData.loadSprites();

        m_Form = new Form1();
        m_Form.Show();
        // Single fails unless exactly one owned form is a Palette.
        m_Palette = m_Form.OwnedForms.OfType<Palette>().Single();
    }

    public void Dispose()
    {
        // The form goes first, while the shared data it was built from still exists.
        m_Form.Dispose();
        StaticData.staticData.Dispose();
    }

    /// <summary>
    /// The handlers are private, so they are invoked by reflection with the picture box as sender,
    /// as the form would pass it.
    /// </summary>
    private void raise(string strHandler, object args)
    {
        MethodInfo method = typeof(Palette).GetMethod(strHandler, BindingFlags.NonPublic | BindingFlags.Instance);

        method.Invoke(m_Palette, new object[] { m_Palette.Controls["pictureBox1"], args });
    }

    private void click(int nX, int nY)
    {
        // Down then up, since some tools act on each event differently.
        raise("pictureBox1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, nX, nY, 0));
        raise("pictureBox1_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, nX, nY, 0));
    }

    private string log()
    {
        return (StaticData.staticData.m_MessageWindow.Controls.Find("textBoxMessage", true)[0].Text);
    }

    [Fact]
    public void StartOpensTheThreeWindowsWithFourTools()
    {
        Assert.True(m_Form.Visible);
        Assert.True(m_Palette.Visible);
        Assert.True(StaticData.staticData.m_MessageWindow.Visible);
        Assert.Same(m_Form, StaticData.staticData.m_MessageWindow.Owner);
        Assert.Equal(4, StaticData.staticData.m_vecItemInfos.Count);
    }

    [Fact]
    public void ClickingAToolSelectsItSetsItsCursorAndLogsTheSwitch()
    {
        click(40, 10);

        Assert.Equal(1, StaticData.staticData.getSelectedItemIndex());
        Assert.NotNull(StaticData.staticData.m_vecItemInfos[1].m_Cursor);
        // Selecting a tool must also make its cursor the current one, and tool 0 brings back the
        // arrow.
        Assert.Same(StaticData.staticData.m_vecItemInfos[1].m_Cursor, Cursor.Current);
        Assert.Contains("ツールを[Touch]に切り替えました！", log());

        click(10, 10);

        Assert.Equal(Cursors.Arrow, Cursor.Current);
        Assert.Contains("ツールを[Hand]に切り替えました！", log());
    }

    [Fact]
    public void StateToolTogglesTheStateShowsItsMessagesAndReturnsToToolZero()
    {
        // The state tool acts on MouseDown alone: it selects index 2, sets state 6 and logs that
        // state's message.
        raise("pictureBox1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 70, 10, 0));

        Assert.Equal(2, StaticData.staticData.getSelectedItemIndex());
        Assert.Equal(6, m_Form.m_nStateType);
        Assert.Contains("状態が切り替わりました。", log());

        // Release puts the selection back on tool 0.
        raise("pictureBox1_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 70, 10, 0));
        Assert.Equal(0, StaticData.staticData.getSelectedItemIndex());

        // A second full click toggles the state back to 0 with its own message.
        click(70, 10);
        Assert.Equal(0, StaticData.staticData.getState());
        Assert.Contains("通常の状態に戻りました。", log());
    }

    [Fact]
    public void WearToolTogglesTheWearTypeAndReturnsToToolZero()
    {
        // Each click flips the wear type between 0 and 1 and leaves tool 0 selected.
        click(100, 10);

        Assert.Equal(1, StaticData.staticData.getWearType());
        Assert.Equal(0, StaticData.staticData.getSelectedItemIndex());

        click(100, 10);
        Assert.Equal(0, StaticData.staticData.getWearType());
    }

    [Fact]
    public void ClickBesideTheToolsChangesNothing()
    {
        // A fifth tool fills index 4, which a column past the fourth must not reach.
        StaticData.staticData.m_vecItemInfos.Add(StaticData.staticData.m_vecItemInfos[1]);
        // x 140 is the fifth column and y 40 is below the row; neither may select anything or
        // write to the log.
        click(140, 10);
        click(40, 40);

        Assert.Equal(0, StaticData.staticData.getSelectedItemIndex());
        Assert.Equal("", log());
    }

    [Fact]
    public void HoveredAndSelectedToolsDrawTheirFrames()
    {
        Bitmap bitmap = new Bitmap(128, 32);

        // Hovering tool 1 before painting gives it the hover frame.
        raise("pictureBox1_MouseMove", new MouseEventArgs(MouseButtons.None, 0, 40, 10, 0));

        using (Graphics g = Graphics.FromImage(bitmap))
        {
            raise("pictureBox1_Paint", new PaintEventArgs(g, new Rectangle(0, 0, 128, 32)));
        }

        // Tool 0 is selected by default, so its bottom-right pixel (31,31) shows the pressed
        // frame, tool 1's top-left pixel (32,0) shows the hover frame, and tool 2 at (64,16) shows
        // the released frame.
        Assert.Equal(frameColour("Press.png"), bitmap.GetPixel(31, 31));
        Assert.Equal(frameColour("Enter.png"), bitmap.GetPixel(32, 0));
        Assert.Equal(frameColour("Release.png"), bitmap.GetPixel(64, 16));
    }

    private Color frameColour(string strFile)
    {
        // The relative path works because the constructor set the current directory to the test
        // folder; pixel (0,0) stands for each frame image's colour.
        using (Bitmap bitmap = new Bitmap("data/image/Common/Palette/" + strFile))
        {
            return (bitmap.GetPixel(0, 0));
        }
    }
}
