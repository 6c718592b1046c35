/*
 * Holds one palette item's settings and builds them from a key=value text file. Fields start at
 * -1, an empty name or a null cursor. LoadItemInfo overwrites only the keys it finds, so any
 * missing key keeps its default, and the loader never sets m_nID.
 */
using System;
using System.Collections.Generic;
using System.IO;

public class ItemInfo
{
    public int m_nID;
    public int m_nSpriteID;

    public int m_nImageType; //0:STATIC 1:ANIME
    public int m_nSequenceID;

    public int m_nReleaseIndex;
    public int m_nEnterIndex;
    public int m_nPressIndex;

    public string m_strName;

    public System.Windows.Forms.Cursor m_Cursor;

    public ItemInfo()
    {
        m_strName = "";

        m_nID = -1;
        m_nSpriteID = -1;
        m_nImageType = -1;
        m_nSequenceID = -1;

        m_nReleaseIndex = -1;
        m_nEnterIndex = -1;
        m_nPressIndex = -1;

        m_Cursor = null;
    }

    public static ItemInfo LoadItemInfo(string strPath)
    {
        string[] tokens;
        ItemInfo item = null;
        List<string> lstLines = null;

        lstLines = new List<string>();
        HPLNetLibTool.loadLinesFromFile(lstLines, strPath, Path.DirectorySeparatorChar + "", true);
        item = new ItemInfo();

        foreach (string strLine in lstLines)
        {
            // A recognised key needs an '='. Without one, tokens[1] is out of range and throws.
            // Numeric keys throw FormatException on non-integer text.
            tokens = strLine.Split(new char[] { '=' });

            // Keys are matched exactly, case-sensitively and without trimming, so "SPRITE_ID =3"
            // is skipped. Unknown keys are ignored, and a repeated key keeps its last value. Only
            // tokens[1] is read, so "NAME=a=b" gives the name "a".
            if (tokens[0].Equals("SPRITE_ID"))
            {
                item.m_nSpriteID = Convert.ToInt32(tokens[1]);
            }
            else if (tokens[0].Equals("IMAGE_TYPE"))
            {
                // Any value other than exactly ANIME, including an empty one, gives 0.
                if (tokens[1].Equals("ANIME"))
                {
                    item.m_nImageType = 1;
                }
                else
                {
                    item.m_nImageType = 0;
                }
            }
            else if (tokens[0].Equals("NAME"))
            {
                item.m_strName = tokens[1].Trim();
            }
            else if (tokens[0].Equals("SEQUENCE_ID"))
            {
                item.m_nSequenceID = Convert.ToInt32(tokens[1]);
            }
            else if (tokens[0].Equals("RELEASE_INDEX"))
            {
                item.m_nReleaseIndex = Convert.ToInt32(tokens[1]);
            }
            else if (tokens[0].Equals("ENTER_INDEX"))
            {
                item.m_nEnterIndex = Convert.ToInt32(tokens[1]);
            }
            else if (tokens[0].Equals("PRESS_INDEX"))
            {
                item.m_nPressIndex = Convert.ToInt32(tokens[1]);
            }
            else if (tokens[0].Equals("CURSOR"))
            {
                // The cursor file is opened at once from the palette folder, so a missing file
                // throws while the item loads.
                item.m_Cursor = new System.Windows.Forms.Cursor("data/image/Common/Palette/" + tokens[1]);
            }
        }

        return (item);
    }
}
