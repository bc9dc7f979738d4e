/*
 * Sets two handlers on the shared TagControlManager. The first is an autocomplete update that
 * returns an empty dictionary and never reads its list. The second is a start-up action that
 * switches off WindLDR-option autocomplete, IME disabling and the autocomplete function on each
 * TagTextBox it is given.
 */
using System.Collections.Generic;
using WindLDR.CommonInterfaces.TagManager;
using GartaVan.Controls.TagControlLib;

namespace WindOINV4.TagManager
{
    public class TagGlobalVariablesManager
    {
        public static void InitializeTagTextBox(ISymbolTable symbolTable)
        {
            
            TagControlManager.Instance.ActionUpdateAutoCompleteTagTextBox = UpdateAutoCompleteForTagTextBox;
            
            
            TagControlManager.Instance.ActionInitialStatus = InitialStatus;
            
        }
        private static TagControlManager.RefFunc<List<string>, Dictionary<string, string[]>> UpdateAutoCompleteForTagTextBox = (ref List<string> atcTagSymbolList) =>
        {
            return new Dictionary<string, string[]>();

        };

        private static System.Action<TagTextBox> InitialStatus = (TagTextBox textbox) =>
        {
            textbox.isWindLDROptAutoComplete = false;
            textbox.isIMEDisabled = false;
            textbox.isUseAutoCompleteFunc = false;
        };

    }
}
