using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Common.Utility
{
    public class CommonHelper
    {
        /// <summary>
        /// 선택된 셀들로부터 복사할 문구를 만들어주는 메소드
        /// </summary>
        /// <param name="selectedCells"></param>
        /// <returns></returns>
        public static string GetCopyText(DataGridViewCell[] selectedCells)
        {
            StringBuilder builder = new StringBuilder();

            DataGridViewCell cell;
            int rowIndex = -1;
            string cellValue = string.Empty;

            // Cells are sorted by row and then by column, so the output follows the grid order
            // rather than the order in which the cells were selected.
            List<DataGridViewCell> cellList = selectedCells.OrderBy(item => item.RowIndex).ThenBy(item => item.ColumnIndex).ToList();

            // cell 순서대로 텍스트 붙이기
            for (int index = 0; index < cellList.Count; index++)
            {
                cell = cellList[index];

                // A new row starts a CRLF-separated line, and cells in the same row are joined
                // with tabs. A null value still takes its tab, which keeps the columns aligned.
                if (rowIndex != cell.RowIndex)
                {
                    rowIndex = cell.RowIndex;

                    if (index != 0)
                    {
                        // No CRLF goes before the first row, so the text never starts with an
                        // empty line.
                        builder.Append("\r\n");
                    }
                }
                else
                {
                    builder.Append("\t");
                }

                if (cell.Value != null)
                {
                    cellValue = cell.Value.ToString();
                    builder.Append(cellValue.StartsWith("\"") ? "\"" + cellValue.Replace("\"", "\"\"") + "\"" : ReplaceForCSVFormat(cellValue, "\t"));
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// 붙여넣기 할 때에 뉴라인, 따옴표가 포함된 글을 복사 후 다시 붙여넣기를 하게 되면
        /// 포맷이 맞지 않는 현상이 발생하기 때문에 그를 위한 포맷을 만들어주는 메소드. 
        /// </summary>
        /// <param name="normalString"></param>
        /// <returns></returns>
        public static string ReplaceForCSVFormat(string normalString)
        {
            string returnString = normalString;

            // 뉴라인이 포함되어 있을 경우
            if (normalString.Contains("\n"))
            {
                // 별도의 따옴표가 없을 경우에는 단순하게 새로운 따옴표를 추가해주면 되지만,
                // 별도의 따옴표가 있을 경우에는 앞뒤로 새로운 따옴표를 추가해준 뒤
                // 별도의 따옴표는 한개씩 추가해줘야 한다.
                if (normalString.Contains('\"'))
                {
                    // Embedded quotes are doubled before the value is wrapped, so the parser in
                    // AnalyzePasteText reads them back as one literal quote each.
                    returnString = returnString.Replace('\"'.ToString(), "\"\"");
                }

                returnString = '\"' + returnString + '\"';
            }

            return returnString;
        }

        /// <summary>
        /// delimeter까지 함께 받는 ReplaceForCSVFormat 메소드
        /// </summary>
        /// <param name="str"></param>
        /// <param name="delimeter"></param>
        /// <returns></returns>
        public static string ReplaceForCSVFormat(string str, string delimeter)
        {
            // This overload quotes a value when it contains a newline or the given delimiter. Only
            // the delimiter string as a whole is checked here, while the parser splits on its
            // first character only.
            if (str.Contains("\n") || str.Contains(delimeter))
            {
                if (str.Contains("\""))
                {
                    str = str.Replace("\"", "\"\"");
                }

                str = "\"" + str + "\"";
            }

            return str;
        }

        /// <summary>
        /// 선택된 텍스트를 붙여넣기 할 경우 포맷에 맞게 읽어서 String List List로 만들어주는 메소드
        /// </summary>
        /// <param name="text"></param>
        /// <param name="delimeter"></param>
        /// <returns></returns>
        public static List<List<string>> AnalyzePasteText(string text, string delimeter)
        {
            // 외부에서 리턴될 리스트 
            List<List<string>> returnList = new List<List<string>>();
            // row 리스트
            List<string> rowList = new List<string>();

            StringBuilder buffer = new StringBuilder(text);
            StringBuilder cellString = new StringBuilder();

            // 줄이 바뀌면서 맨 앞에 row 리스트가 추가되는 것을 validation 할 때 필요한 변수
            bool rowStartFlag = true;
            // quotes 갯수가 만약 홀수로 시작한다면, 그때의 이스케이프 문자열(쌍따옴표)을 리턴해줌
            string convertedQuotes = string.Empty;

            // text 전체 범위에 대해서 순차적 진행
            for (int index = 0; index < buffer.Length; index++)
            {
                // row가 시작할 때만 로우 리스트가 추가되어 처리할 수 있게끔
                // rowStartFlag가 true일 때는 row start로 판단
                if (rowStartFlag)
                {
                    // index 0일 때에는 그냥 넘기고, 그 다음부터는 row 리스트가 추가되게끔 한 후
                    // 새로운 입력을 위한 리스트 리셋시켜줌
                    if (index != 0)
                    {
                        // The finished row is added when the next row begins. The last row is
                        // added after the loop, so even empty text returns one row holding no
                        // cells.
                        returnList.Add(rowList);
                    }

                    rowList = new List<string>();
                    rowStartFlag = false;
                }

                // 연속된 따옴표가 있는지 체크해주는 메소드 호출
                bool quotesIsOdd = ContainsContinuousOddQuotes(buffer, ref index, ref convertedQuotes);

                // 리턴된 이스케이프문자열(쌍따옴표)를 저장해줌
                cellString.Append(convertedQuotes);

                // 다음 quotes가 시작되면
                if (quotesIsOdd)
                {
                    // 이전에 존재하던 StringBuilder를 추가해준 뒤, 새로운 토큰 처리를 시작한다.
                    cellString.Append(SearchEndQuotes(buffer, ref index, ref rowStartFlag));
                }
                else // 다음 토큰이 시작되면, 
                {
                    // When the scan stops on a delimiter, index points at it and the loop's
                    // increment steps past it. When it stops at CRLF, index points at the LF, so
                    // the next cell starts after the line break.
                    cellString.Append(SearchNextDelimiter(buffer, ref index, ref rowStartFlag, delimeter));
                }

                rowList.Add(cellString.ToString());
                cellString.Clear();
            }

            returnList.Add(rowList);

            return returnList;
        }

        /// <summary>
        /// 페이스트시에 텍스트의 끝이 이어쌍을 형성하지 못하고 끊어졌다면 찾아주는 메소드
        /// </summary>
        /// <param name="text"></param>
        /// <param name="startIndex"></param>
        /// <param name="rowStart"></param>
        /// <returns></returns>
        private static string SearchEndQuotes(StringBuilder text, ref int startIndex, ref bool rowStart)
        {
            StringBuilder convertedString = new StringBuilder();
            string convertedQuotes = string.Empty;

            bool hasEndQuotes = false;

            // text 범위에 대해 순회
            for (int index = startIndex; index < text.Length; index++)
            {
                // 이스케이프 기호로 사용된 따옴표에 대한 체크를 진행
                if (text[index] == '"')
                {
                    // 연속된 따옴표가 있는지 체크해주는 메소드 호출
                    bool OddQuotes = ContainsContinuousOddQuotes(text, ref index, ref convertedQuotes);

                    // 이전에 포함되어있던 연속된 따옴표의 갯수를 추가시켜준다.
                    convertedString.Append(convertedQuotes);


                    // 만약 연속된 따옴표의 갯수가 홀수일경우
                    if (OddQuotes)
                    {
                        // 다음 2번째 글자까지 포함해서 "\r\n" 인지를 확인해보고
                        // 그게 아니라면 로우의 시작이 아님을 표시
                        if (text.Length > index + 1 && text[index].ToString() + text[index + 1].ToString()== "\r\n")
                        {
                            // A closing quote followed by CRLF also ends the row. The check looks
                            // at the characters from the quote onward, as in SearchNextDelimiter.
                            rowStart = true;
                            startIndex = index + 1;
                        }
                        else
                        {
                            rowStart = false;
                            startIndex = index;
                        }

                        hasEndQuotes = true;
                        break;
                    }
                    
                    // 홀수 따옴표가 아닌 경우 문자열의 일부분으로 처리함
                    convertedString.Append(text[index]);
                    continue;
                }

                convertedString.Append(text[index]);
            }

            // 끝 따옴표를 찾지 못한 경우
            if (!hasEndQuotes)
            {
                // startIndex를 text의 마지막 인덱스로 강제한다. 그렇지 않으면 text에 대해 다시 시작을 해온다.
                startIndex = text.Length - 1;
            }

            return convertedString.ToString();
        }

        /// <summary>
        /// 테이블에 붙여넣을 때 다음 delimeter 또는 줄바꿈까지의 문자열을 찾아주는 로직
        /// </summary>
        /// <param name="text"></param>
        /// <param name="startIndex"></param>
        /// <param name="rowStart"></param>
        /// <param name="delimeter"></param>
        /// <returns></returns>
        private static string SearchNextDelimiter(StringBuilder text, ref int startIndex, ref bool rowStart, string delimeter)
        {
            StringBuilder convertedString = new StringBuilder();

            bool hasDelimeter = false;

            for (int index = startIndex; index < text.Length; index++)
            {
                // 입력값이 delimeter와 같은 경우 - 다음 쎌 객체 생성 위한 것 
                if (text[index] == delimeter[0])
                {
                    rowStart = false;
                    startIndex = index;

                    hasDelimeter = true;
                    break;
                }
                // 입력값이 \r\n과 같은 경우 - ROW의 끝과 시작
                else if (text.Length > index + 1 && text[index].ToString() + text[index + 1].ToString() == "\r\n")
                {
                    rowStart = true;
                    startIndex = index + 1;

                    hasDelimeter = true;
                    break;
                }
                else
                {
                    convertedString.Append(text[index]);
                }
            }

            // delimeter를 찾지 못한 경우
            if (!hasDelimeter)
            {
                // startIndex를 text의 마지막 인덱스로 강제한다. 그렇지 않으면 text에 대해 다시 시작을 해온다.
                startIndex = text.Length - 1;
            }

            return convertedString.ToString();
        }

        /// <summary>
        /// 페이스트시에 Uri_Quotes(\" : 0x22)가 홀수인지를 확인하는 메소드
        /// </summary>
        /// <param name="text"></param>
        /// <param name="startIndex"></param>
        /// <param name="convertedQuotes"></param>
        /// <returns></returns>
        private static bool ContainsContinuousOddQuotes(StringBuilder text, ref int startIndex, ref string convertedQuotes)
        {
            // 따옴표 갯수를 셀 변수 생성
            int quotesCount = 0;

            // 이스케이프된 따옴표를 담을 버퍼
            StringBuilder convertedString = new StringBuilder();

            // startIndex 범위에 대해 순회
            for (int index = startIndex; index < text.Length; index++)
            {
                // 쌍따음표가 발견된 경우
                if (text[index] == '\"')
                {
                    // 따옴표 갯수 증가
                    quotesCount++;

                    // 현재 따옴표 갯수가 짝수인 경우
                    if (quotesCount % 2 == 0)
                    {
                        // 이스케이프 기호로 사용된 따옴표이므로 추가시켜줌
                        convertedString.Append("\"");
                    }
                    
                    continue;
                }
                
                // 쌍따음표가 연달아 나오지 않는 경우
                // 이 시점에서 이전에 나온 쌍따옴표에 대한 연달아 출력됐는지 에 대한 체크가 완료되어서 홀수인지 짝수인지 판단
                else
                {
                    // 따옴표가 아닌 첫 문자의 위치를 startIndex로 넘겨줌
                    startIndex = index;
                    break;
                }
            }

            bool isOdd = quotesCount % 2 == 1;

            convertedQuotes = convertedString.ToString();

            return isOdd;
        }

        /// <summary>
        /// 텍스트를 클리어해주는 메소드
        /// </summary>
        /// <param name="str"></param>
        /// <param name="regex"></param>
        /// <returns></returns>
        public static string ClearStringWithRegex(string str, string regex)
        {
            // A matching string is blanked entirely, and a non-matching one is returned unchanged.
            // The regex is not used to remove parts of the string.
            if (Regex.IsMatch(str, regex))
            {
                return string.Empty;
            }

            return str; 
        }

        /// <summary>
        /// 텍스트가 배열의 숫자 패턴이 되었는지 판단하는 메소드
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsArrayNumberString(string text)
        {
            // Accepts 1,2,3 and also ,5 and 1,,2, because each group before a comma may be empty.
            // It rejects an empty string and a trailing comma.
            return Regex.IsMatch(text, @"^([0-9]*,)*[0-9]+$"); // 즉, 쉼표(,) 구분자를 이용하여 숫자 배열 문자열이 반드시 숫자로 끝나도록 강제함 
        }

        /// <summary>
        /// 마지막 점 뒤의 글자가 숫자인지 확인하는 메소드
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsEndWithDotAndNumber(string text)
        {
            bool isEnd = false;

            if (!string.IsNullOrEmpty(text))
            {
                // Only the part after the last dot is parsed. A text with no dot at all is parsed
                // as a whole, so 12 also returns true.
                string[] splitedText = text.Split(".".ToCharArray());
                int lastText = 0;
                isEnd = int.TryParse(splitedText.LastOrDefault(), out lastText);
            }

            return isEnd;
        }

        public delegate string GetDataType(string deviceString);
        public static GetDataType GetDravevioDataType;

        /// <summary>
        /// Unknown types, including an empty string, give 0. A null argument throws at Trim.
        /// </summary>
        public static int GetMaxValueForEachDRAVEVIODataType(string dataType)
        {
            int iReturnValue = 0;
            dataType = dataType.Trim().ToUpperInvariant();
            switch (dataType)
            {
                case "BYTE":
                    iReturnValue = 7;
                    break;

                case "WORD":
                    iReturnValue = 15;
                    break;

                case "DWORD":
                    iReturnValue = 31;
                    break;

                default:
                    iReturnValue = 0;
                    break;

            }
            return iReturnValue;
        }
    }
}
