/*
 * Print actions; END, PNGFILE and START take 2 to 4.
 */
namespace WindOINV3.CDC
{
    public enum PrintActionMode
    {
        //!< <summary>print project</summary>
        ACTION_PRINT_SCREEN, 
        
        //!< <summary>cancel print</summary>
        ACTION_CANCEL_PRINTING,
        CancelPrint = ACTION_CANCEL_PRINTING,
        END,
        PNGFILE,
        START,
        StartPrint = ACTION_PRINT_SCREEN,
        TEXT_PRINT = ACTION_PRINT_SCREEN,
        /// <summary>
        /// XML_PDF follows TEXT_PRINT (0), so it is 1, the same value as ACTION_CANCEL_PRINTING.
        /// </summary>
        XML_PDF
    }
}
