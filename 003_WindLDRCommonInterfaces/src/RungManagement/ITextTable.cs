using System.Collections.Generic;

namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// The public interface to the text defined in the WindLDR_Pro project
    /// </summary>
    public interface ITextTable
    {
        /// <summary>
        /// Sets the character set
        /// </summary>
        string CharacterSetString { set; }

        ITextTable DeepClone();

        /// <summary>
        /// Returns the count of texts defined in the text table
        /// </summary>
        /// <returns></returns>
        int GetNumberOfTexts();

        /// <summary>
        /// Returns the text corresponding to the parameter 'id'
        /// </summary>
        /// <param name="id">id - The id number of the text to be  returned </param>
        /// <returns>Returns the text corresponding the to the id specified </returns>
        string GetText(int id);

        /// <summary>
        /// BinaryCodes has no setter, so GenerateBinaryCodes is the only member here that can
        /// produce it.
        /// </summary>
        List<byte> BinaryCodes { get; }

        void GenerateBinaryCodes();

        /// <summary>
        /// Adds the text specified to the text table. This can be used to populate 
        /// the text table in a selective fashion
        /// </summary>
        /// <param name="text">The text to be added to the text table</param>
        void AddText(int id, string text);

        /// <summary>
        /// Removes all the texts in the text table
        /// </summary>
        void ClearAllTexts();

        /// <summary>
        /// Clears the text corresponding to the Id
        /// </summary>
        /// <param name="id"> The Id of the text to be cleared</param>
        void ClearText(int id);

        /// <summary>
        /// The returned SortedDictionary is keyed by text id, so it enumerates in ascending id
        /// order.
        /// </summary>
        SortedDictionary<int, string> GetTextList();
    }
}
