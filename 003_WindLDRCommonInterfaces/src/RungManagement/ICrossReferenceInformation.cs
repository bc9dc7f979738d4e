/*
 * Declares a list of cross-reference entries that adds three filters, each returning an
 * ICrossReferenceInformation: distinct tag names, uncommented entries and a tag-name search. It
 * also adds a sort by symbol name that returns nothing, so it reorders this list itself.
 */
using System.Collections.Generic;

namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface ICrossReferenceInformation : IList<ICrossReferenceData>
    {
        ICrossReferenceInformation GetDistinctTagNames();

        ICrossReferenceInformation GetUncommentedCrossReference();

        ICrossReferenceInformation SearchTagName(string tagName);

        void SortBySymbolName();
    }
}
