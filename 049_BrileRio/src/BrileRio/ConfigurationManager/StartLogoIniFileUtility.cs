/*
 * Reads and appends plain key=value lines in a start-logo INI file, with no handling of sections.
 * Reading returns the trimmed value from the first line whose trimmed key exactly equals the given
 * key. It returns an empty string when the file is absent or no line matches.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace WindOINV3.ConfigurationManager
{
    public static class StartLogoIniFileUtility
    {
           private const char START_LOGO_NEW_LINE = '\n';
           private const string EQUAL_FLAG = "=";
          public static string ReadStringValueFromStartLogoIni(string iniPath, string key)
          {
                string val = string.Empty;
                 if (File.Exists(iniPath))
                 {
                     using (StreamReader sr = new StreamReader(iniPath))
                     {
                       
                         while (sr.EndOfStream == false)
                         {
                             string iniLine = sr.ReadLine();
                             // Splitting into at most two parts keeps any further '=' in the
                             // value, so "Logo = a=b" gives "a=b".
                             string[] keyAndValue = iniLine.Split(EQUAL_FLAG.ToCharArray(), 2);
                             if (keyAndValue[0].Trim().Equals(key))
                             {
                                 val = keyAndValue[1].Trim();
                                 break;
                             }
                         }
                     }
                 }
                return val;

            }
          public static void SaveAllValueForLogoIni(string iniPath,List<KeyValuePair<string, string>> data)
          {
                // The file is opened in append mode, so a key written again lands after its old
                // line, and ReadStringValueFromStartLogoIni still returns the first one.
                using (StreamWriter sw = new StreamWriter(iniPath,true))
                 {
                     foreach (KeyValuePair <string, string> k in data)
                     {
                         sw.Write(k.Key + "=" + k.Value + "\n");
                     }
                 }
            }
    }
}
