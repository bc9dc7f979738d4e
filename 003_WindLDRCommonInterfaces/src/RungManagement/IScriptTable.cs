using System.Collections.Generic;
using WindLDR.ScriptManager.Interfaces;

namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// The public interface to the scripts defined in the WindLDR_Pro project
    /// </summary>
    public interface IScriptTable
    {
        /// <summary>
        /// Scripts are kept in a SortedList keyed by int, so enumeration runs in ascending key
        /// order. The setter lets callers replace the whole list.
        /// </summary>
        SortedList<int, IScript> GetScriptList { get; set; }
        IScript CreateNewScript();

        /// <summary>
        /// Returns the count of scripts defined in the script table
        /// </summary>
        /// <returns></returns>
        int GetNumberOfScripts();

        /// <summary>
        /// Returns the script corresponding to the parameter 'id'
        /// </summary>
        /// <param name="id">id - The id number of the script to be  returned </param>
        /// <returns>Returns the script corresponding the to the id specified </returns>
        IScript GetScript(int id);

        /// <summary>
        /// Adds the script specified to the script table
        /// </summary>
        /// <param name="scriptToAdd">The script to be added to the script table</param>
        void AddScript(IScript scriptToAdd);

        IScriptTable DeepClone();

        /// <summary>
        /// ScriptBinaryData has no setter, so this is the only member here that can produce it.
        /// </summary>
        void GenerateBinaryCodes();

        /// <summary>
        /// Gets the binary equivalent of the scripts
        /// </summary>
        List<byte> ScriptBinaryData { get; }

        /// <summary>
        /// Replaces the script with the passed, identified by id
        /// </summary>
        void ReplaceScript(IScript scriptToReplace);

        /// <summary>
        /// A script is deleted by its id, while ReplaceScript takes the script object itself.
        /// </summary>
        void DeleteSript(int scriptId);
    }
}
