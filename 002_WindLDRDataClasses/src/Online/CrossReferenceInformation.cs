/*
 * Collects cross-reference entries in a list and builds filtered lists from it: entries marked
 * uncommented, the first entry seen for each tag name, and exact tag-name matches. Each filter
 * returns a new CrossReferenceInformation that holds the same entry objects and leaves this list
 * unchanged. SortBySymbolName reorders this list in place by symbol name, then rung index, then
 * point Y, then X.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace WindLDR.DataClasses.Online
{
    public class CrossReferenceInformation : List<CommonInterfaces.RungManagement.ICrossReferenceData>, CommonInterfaces.RungManagement.ICrossReferenceInformation
    {

        /// <summary>
        /// The predicate SearchByTagName reads the tag from here, so SearchTagName must set it
        /// before FindAll runs.
        /// </summary>
        private String searchString = String.Empty;

        private CrossReferenceInformation(List<CommonInterfaces.RungManagement.ICrossReferenceData> xRefInfo)
            : base(xRefInfo)
        {
        }

        public CrossReferenceInformation()
        {
        }

        public CommonInterfaces.RungManagement.ICrossReferenceInformation GetUncommentedCrossReference()
        {
            return new CrossReferenceInformation(FindAll(IsUncommentedData));
        }

        public CommonInterfaces.RungManagement.ICrossReferenceInformation GetDistinctTagNames()
        {
            List<String> tags = new List<string>();
            CommonInterfaces.RungManagement.ICrossReferenceInformation temp = new CrossReferenceInformation();
            for (int index = 0; index < Count; index++)
            {
                // Keeps only the first entry for each tag, in list order; for example, tags A, B,
                // A keep entries 0 and 1.
                if (!tags.Contains(this[index].TagName))
                {
                    ((ICollection<CommonInterfaces.RungManagement.ICrossReferenceData>)temp).Add(this[index]);
                    tags.Add(this[index].TagName);
                }
            }
            return temp;
        }

        public CommonInterfaces.RungManagement.ICrossReferenceInformation SearchTagName(String tagName)
        {
            searchString = tagName;
            return new CrossReferenceInformation(FindAll(SearchByTagName));
        }
        

        public void SortBySymbolName()
        {
            Sort(CompareBySymbolName);
        }

        private Boolean IsUncommentedData(CommonInterfaces.RungManagement.ICrossReferenceData data)
        {
            // The match is exact and case-sensitive; a null Commented throws
            // NullReferenceException.
            return data.Commented.Equals("-");
        }

        private Boolean SearchByTagName(CommonInterfaces.RungManagement.ICrossReferenceData data)
        {
            return data.TagName.Equals(searchString);
        }

        private int CompareBySymbolName(CommonInterfaces.RungManagement.ICrossReferenceData data1, CommonInterfaces.RungManagement.ICrossReferenceData data2)
        {
            if (data1.SymbolName.Equals(data2.SymbolName))
            {
                if (data1.RungIndex.Equals(data2.RungIndex))
                {
                    Point point1 = data1.Point;
                    Point point2 = data2.Point;
                    // For the same symbol and rung, the smaller Y comes first, and on the same row
                    // the smaller X comes first.
                    if (point1.Y.CompareTo(point2.Y) == 0)
                        return point1.X.CompareTo(point2.X);
                    else
                        return point1.Y.CompareTo(point2.Y);
                }
                else
                    return data1.RungIndex.CompareTo(data2.RungIndex);
            }
            else
                return data1.SymbolName.CompareTo(data2.SymbolName);
        }
    }
}
