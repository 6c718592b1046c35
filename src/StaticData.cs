/*
 * Holds the program's shared state in one object reached through the static staticData field. This
 * covers palette items, message sets by ID, sprites, the main and message forms, the selected
 * palette index and the wear type. setup reads the message and palette files, and loadSprites
 * builds the sprite container. Both must run before Palette paints, because painting reads the
 * item list and the sprite container. Selecting an item updates the cursor and writes a line to
 * the message window. State queries and changes are passed on to the main form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Evicot;

public class StaticData : IDisposable
{
    private int m_nSelectedItemIndex;
    private int m_nWearType; //0:NORMAL, 1:AHE

    public HPLNetImageManager m_ImageManager;
    public HPLNetSpriteContainer m_SpriteContainer;

    public Dictionary<int, MessageSet> m_mapMessageSets;
    public List<ItemInfo> m_vecItemInfos;

    public int m_nHoldMouseX;
    public int m_nHoldMouseY;

    public Form m_MessageWindow;
    public Form m_MainForm;

    public int m_nAheCount;

    public static StaticData staticData;

    public int getWearType()
    {
        return (m_nWearType);
    }

    public void setWearType(int nType)
    {
        m_nWearType = nType;
    }

    public StaticData()
    {
        m_mapMessageSets = new Dictionary<int, MessageSet>();
        m_vecItemInfos = new List<ItemInfo>();

        m_nSelectedItemIndex = 0;
        m_nWearType = 0;

        m_nAheCount = 0;
    }

    private void releaseResources()
    {
        
    }
    
    public int getSelectedItemIndex()
    {
        return (m_nSelectedItemIndex);
    }

    public void setSelectedItemIndex(int nIndex)
    {
        ItemInfo item = null;
        string strMessage = null;


        m_nSelectedItemIndex = nIndex;

        // The index must lie within m_vecItemInfos. Otherwise the list throws, after
        // m_nSelectedItemIndex has already been stored.
        item = m_vecItemInfos[nIndex];

        if (item.m_Cursor != null)
        {
            Cursor.Current = item.m_Cursor;
        }
        else
        {
            Cursor.Current = Cursors.Arrow;
        }

        {
            // m_MessageWindow must hold a MessageWindow, because the cast throws
            // InvalidCastException for any other form type.
            MessageWindow window = (MessageWindow)m_MessageWindow;

            strMessage = string.Format("ツールを[{0}]に切り替えました！", item.m_strName);

            window.addMessage(strMessage);
        }
    }

    public MessageSet createMessageSet(List<string> lst)
    {
        MessageSet ms = null;
        MessageItem mItem;

        ms = new MessageSet();
        mItem = null;

        foreach (string str in lst)
        {
            mItem = new MessageItem();
            mItem.m_Message = str;

            ms.add(mItem);
        }

        return (ms);
    }

    public void setup()
    {
        int nID;
        List<string> lst=null, lstItemFiles = null;
        List<string> vecLines =null;

        ItemInfo iInfo;
        string strPath;

        strPath = null;
        iInfo = null;

        m_mapMessageSets.Clear();
        vecLines = new List<string>();
        HPLNetLibTool.loadLinesFromFile(vecLines, "data/messages.txt", Path.DirectorySeparatorChar + "", true);

        nID = -1;

        foreach (string str in vecLines)
        {
            // Each section starts with a bracketed numeric header, and the lines after it are
            // collected into lst. The previous section is stored when the next header appears. The
            // file must begin with a header, because lst stays null until one is read.
            if (str.StartsWith("["))
            {
                if (nID >= 0)
                {
                    m_mapMessageSets[nID] = createMessageSet(lst);
                }

                lst = new List<string>();
                // Substring drops the first and last characters, so "[12]" yields ID 12. A
                // repeated ID replaces the earlier set.
                nID = Convert.ToInt32(str.Substring(1, str.Length - 2));
            }
            else
            {
                lst.Add(str);
            }
        }

        // The last section has no header after it, so it is stored here, after the loop.
        if (nID >= 0)
        {
            m_mapMessageSets[nID] = createMessageSet(lst);
        }

        m_vecItemInfos.Clear();

        lstItemFiles = new List<string>();
        HPLNetLibTool.loadLinesFromFile(lstItemFiles, "data/image/Common/Palette/PaletteList.txt", Path.DirectorySeparatorChar + "", true);

        foreach (string file in lstItemFiles)
        {
            strPath = string.Format("data/image/Common/Palette/{0}", file);

            iInfo = ItemInfo.LoadItemInfo(strPath);

            // Items are appended in line order, so a line's position in PaletteList.txt is its
            // palette index.
            m_vecItemInfos.Add(iInfo);
        }
    }



    public void loadSprites()
    {
        m_ImageManager = new HPLNetImageManager();
        m_SpriteContainer = new HPLNetSpriteContainer(m_ImageManager);

        m_SpriteContainer.createSpriteList("data/image/ImageSetFileList.dat");
    }



    public void changeState(int nState)
    {
        Form1 f = null;
        f = (Form1)m_MainForm;

        f.changeState(nState);
    }

    public int getState()
    {
        int nState;
        Form1 f = null;
        f = (Form1)m_MainForm;
        nState = f.m_nStateType;

        return (nState);
    }

    #region IDisposable メンバ
    protected virtual void Dispose(bool bThisCalled)
    {
        if (bThisCalled)
        {
            releaseResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion
}
