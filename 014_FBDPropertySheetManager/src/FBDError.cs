namespace FBDPropertySheetManager
{
    /// <summary>
    /// Error codes the function block property sheets hand to HelperFunctions.ShowError
    /// (the same codes the tag validator returns).
    /// </summary>
    public enum FBDError
    {
        /// <summary>Invalid operand.</summary>
        FBD_VALIDATION_INVALID_OPERAND = 1,
        /// <summary>This operand cannot be used with this function block.</summary>
        ERRORCODE_CNO_INVALID_OPERANDTYPE = 12,
        /// <summary>The last digit of the address must be 0.</summary>
        ERRORCODE_POSITION_TABLE_OPERATIONSTATUS = 16
    }
}
