/*
 * Builds CSV export text from a fixed list of column headers and a nested row builder. The builder
 * wraps each field in quotes and doubles any quotes inside it. After each field it appends the
 * separator, or a newline for the last field. It also builds a header of 32 numbered State_Text
 * columns. Set sb and comma before calling it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog
    {
        private static List<string> CSVHeaders = new List<string> { "Object Name", "Present Value", "Reliability", "Enable", "State_Text" };

        private sealed class CsvRowBuilder
        {
            public StringBuilder sb;

            public string comma;

            internal void AppendField(bool last, string strData)
            {
                // Doubling quotes keeps a"b as one field, written as "a""b". A null strData throws
                // here.
                string escaped = strData.Replace("\"", "\"\"");
                sb.Append("\"" + escaped + "\"");
                if (last)
                {
                    sb.Append(Environment.NewLine);
                }
                else
                {
                    sb.Append(comma);
                }
            }

            internal string GetStateTextHeader()
            {
                const int stateCount = 32;
                StringBuilder header = new StringBuilder();
                // Indices run from 1 to 32, which gives State_Text[1] through State_Text[32], with
                // no separator after the last one.
                for (int index = 1; index <= stateCount; index++)
                {
                    header.AppendFormat("{0}[{1}]", "State_Text", index);
                    if (index < stateCount)
                    {
                        header.Append(comma);
                    }
                }
                return header.ToString();
            }
        }
    }
}
