// Stand-in for the maker's HPLNet support library, which no registry serves. The list file names
// one image-set file a line (sprite ID = line); an image-set file gives one sequence a line
// (sequence ID = line) as comma-separated image files, one a frame (frame index = nType). File
// names are relative to the folder of the file that names them.
using System.Collections.Generic;
using System.Drawing;
using System.IO;

public class HPLNetSpriteContainer
{
    private HPLNetImageManager m_ImageManager;
    private List<List<Image[]>> m_vecSprites;

    public HPLNetSpriteContainer(HPLNetImageManager imageManager)
    {
        m_ImageManager = imageManager;
        m_vecSprites = new List<List<Image[]>>();
    }

    public void createSpriteList(string strPath)
    {
        List<string> lstSets = new List<string>();
        string strListFolder = Path.GetDirectoryName(strPath);

        m_vecSprites.Clear();
        HPLNetLibTool.loadLinesFromFile(lstSets, strPath, Path.DirectorySeparatorChar + "", true);

        foreach (string strSet in lstSets)
        {
            string strSetPath = Path.Combine(strListFolder, strSet.Trim());
            string strSetFolder = Path.GetDirectoryName(strSetPath);
            List<string> lstSequences = new List<string>();
            List<Image[]> vecSequences = new List<Image[]>();

            HPLNetLibTool.loadLinesFromFile(lstSequences, strSetPath, Path.DirectorySeparatorChar + "", true);

            foreach (string strSequence in lstSequences)
            {
                string[] frames = strSequence.Split(new char[] { ',' });
                Image[] images = new Image[frames.Length];

                for (int i = 0; i < frames.Length; ++i)
                {
                    images[i] = m_ImageManager.loadImage(Path.Combine(strSetFolder, frames[i].Trim()));
                }

                vecSequences.Add(images);
            }

            m_vecSprites.Add(vecSequences);
        }
    }

    public Image getImage(int nSpriteID, int nSequenceID, int nType)
    {
        return (m_vecSprites[nSpriteID][nSequenceID][nType]);
    }
}
