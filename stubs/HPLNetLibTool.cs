// Stand-in for the maker's HPLNet support library, which no registry serves: only the member that
// Evicot calls, written from its callers.
using System.Collections.Generic;
using System.IO;
using System.Text;

public class HPLNetLibTool
{
    /// <summary>
    /// Appends the lines of a UTF-8 text file to lst. strPath is written with '/', which is
    /// replaced by strSeparator. With bSkipBlank, blank lines are left out.
    /// </summary>
    public static void loadLinesFromFile(List<string> lst, string strPath, string strSeparator, bool bSkipBlank)
    {
        string strFile;

        strFile = strPath.Replace("/", strSeparator);

        foreach (string strLine in File.ReadAllLines(strFile, Encoding.UTF8))
        {
            if (bSkipBlank && strLine.Trim().Length == 0)
            {
                continue;
            }

            lst.Add(strLine);
        }
    }
}
