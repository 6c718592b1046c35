// Stand-in for the maker's HPLNet support library, which no registry serves: loads each image
// file once and hands out the same Image for it afterwards.
using System.Collections.Generic;
using System.Drawing;

public class HPLNetImageManager
{
    private Dictionary<string, Image> m_mapImages;

    public HPLNetImageManager()
    {
        m_mapImages = new Dictionary<string, Image>();
    }

    public Image loadImage(string strPath)
    {
        Image image = null;

        if (!m_mapImages.TryGetValue(strPath, out image))
        {
            image = Image.FromFile(strPath);
            m_mapImages[strPath] = image;
        }

        return (image);
    }
}
