/*
 * Holds a complete recipe data setting: one RecipeSettingInfoCDC, a list of RecipeBlockCDC blocks,
 * current block and channel numbers, a block count, CF drive and folder strings, an import/export
 * path, a monitor period and a modified flag. Both non-copy constructors fill the block list with
 * MAX_BLOCKS fresh blocks, 64 by default, while NoofBlock starts at 0. The copy constructor clones
 * the info object and copy-constructs each block, and Clone goes through it. ValidateDeviceAddress
 * forwards validation only to the first NoofBlock blocks.
 */
using System.Collections.Generic;
using GartaVan;

namespace WindOINV3.CDC
{
    public class RecipeDataSettingCDC : BaseCDC
    {
        /// <summary>
        /// These are instance fields, not constants. iMAX_BLOCKS and iMAX_CHANNELS can change them,
        /// and the copy constructor reads MAX_BLOCKS to decide how many blocks it copies.
        /// </summary>
        private int             MAX_BLOCKS = 64;
        private int             MAX_CHANNELS = 16;
        public RecipeDataSettingCDC()
            : base()
        {
            m_RecipeSettingInfo = new RecipeSettingInfoCDC(); 
            m_isMultiFlag = false;
            m_iMaxBlocks                  = MAX_BLOCKS;
            // MaxChannels takes a snapshot of MAX_CHANNELS here; changing iMAX_CHANNELS afterwards
            // does not update it.
            m_iMaxChannels                = MAX_CHANNELS;
            m_iCurrentBlockNo           = 0;
            m_iCurrentChannelNo         = 0;
            m_iNoofBlock                = 0;
            m_sCFDrive                  = string.Empty;
            m_sImportExportPath         = string.Empty;
            // A new setting starts out marked as modified, unlike a new RecipeChannelCDC, which
            // starts unmodified.
            m_bModified                 = true;

            m_RecipeBlockArray          = new List<RecipeBlockCDC>( MAX_BLOCKS );
            m_RecipeBlockArray.Clear(); 
           
            // The block list always starts with MAX_BLOCKS default blocks, independent of
            // NoofBlock, so with the default of 64 the indices 0 to 63 are valid right away.
            for( int i = 0 ; i < MAX_BLOCKS ; i++ )
            {
                RecipeBlockCDC block = new RecipeBlockCDC();
                m_RecipeBlockArray.Add(block);
            }
        }

        public RecipeDataSettingCDC( int a_iMaxBlocks, int a_iMaxChannels )
            : base()
        {
            m_RecipeSettingInfo = new RecipeSettingInfoCDC();
            m_isMultiFlag = false;
            m_iMaxBlocks                  = MAX_BLOCKS;
            m_iMaxChannels                = MAX_CHANNELS;
            m_iCurrentBlockNo           = 0;
            m_iCurrentChannelNo         = 0;
            m_iNoofBlock                = 0;
            m_sCFDrive                  = string.Empty;
            m_sImportExportPath         = string.Empty;
            m_bModified                 = true;

            m_RecipeBlockArray          = new List<RecipeBlockCDC>( m_iMaxBlocks );
            m_RecipeBlockArray.Clear(); 
           
            for( int i = 0 ; i < MAX_BLOCKS ; i++ )
            {
                RecipeBlockCDC block = new RecipeBlockCDC();
                m_RecipeBlockArray.Add( block );
            }
        }

        public RecipeDataSettingCDC( RecipeDataSettingCDC a_RecipeSettingCDC )
            : base( a_RecipeSettingCDC )
        {
            if( a_RecipeSettingCDC != this )
            {
                // When the source's info object is null, the copy's info stays null too.
                if (a_RecipeSettingCDC.objRecipeSettingInfo != null)
                {
                    // Cloning gives the copy its own info object, so edits to one setting's info
                    // do not show up in the other.
                    m_RecipeSettingInfo = (RecipeSettingInfoCDC)a_RecipeSettingCDC.objRecipeSettingInfo.Clone();
                }
                m_isMultiFlag               = a_RecipeSettingCDC.isMultiFlag;
                iCurrentRowNumber           = a_RecipeSettingCDC.iCurrentRowNumber;
                m_MonitorPeriod             = a_RecipeSettingCDC.m_MonitorPeriod;
                m_iMaxBlocks                = a_RecipeSettingCDC.m_iMaxBlocks;
                m_iMaxChannels              = a_RecipeSettingCDC.m_iMaxChannels;
                m_iCurrentBlockNo           = a_RecipeSettingCDC.m_iCurrentBlockNo;
                m_iCurrentChannelNo         = a_RecipeSettingCDC.m_iCurrentChannelNo;
                m_iNoofBlock                = a_RecipeSettingCDC.m_iNoofBlock;
                m_sCFDrive                  = a_RecipeSettingCDC.m_sCFDrive;
                m_sImportExportPath         = a_RecipeSettingCDC.m_sImportExportPath;
                m_bModified                 = a_RecipeSettingCDC.m_bModified;
                m_sCFAccessFolder           = a_RecipeSettingCDC.m_sCFAccessFolder;
                // This sets this object's MAX_BLOCKS to the source's value before the loop below
                // runs. The loop therefore copies as many blocks as the source's iMAX_BLOCKS says,
                // for example 32 when the source was set to 32, not always 64.
                iMAX_BLOCKS                 = a_RecipeSettingCDC.iMAX_BLOCKS;
                iMAX_CHANNELS               = a_RecipeSettingCDC.iMAX_CHANNELS;

                if( m_RecipeBlockArray != null )
                {
                    m_RecipeBlockArray.Clear();
                } 
                else 
                {
                    m_RecipeBlockArray      = new List<RecipeBlockCDC>();
                    // The capacity comes from the source's MaxBlocks, which was already copied
                    // above.
                    m_RecipeBlockArray.Capacity = m_iMaxBlocks;
                }

                // A null source list leaves the copy with an empty block list.
                if( ( a_RecipeSettingCDC.m_RecipeBlockArray != null ) )
                {
                    // The source list must hold at least MAX_BLOCKS entries. With iMAX_BLOCKS at
                    // 64 and only 40 blocks present, reading index 40 throws
                    // ArgumentOutOfRangeException.
                    for( int i = 0 ; i < MAX_BLOCKS; i++ )
                    {
                        // Each block is rebuilt through its copy constructor rather than sharing
                        // the source's block object.
                        RecipeBlockCDC block = new RecipeBlockCDC( a_RecipeSettingCDC.m_RecipeBlockArray[i] );
                        m_RecipeBlockArray.Add( block );
                    }
                }
            }
        }


        #region Data Member

        private RecipeSettingInfoCDC m_RecipeSettingInfo;

        public RecipeSettingInfoCDC objRecipeSettingInfo
        {
            get { return m_RecipeSettingInfo; }
            set { m_RecipeSettingInfo = value; }
        }


        private bool                            m_isMultiFlag;
        public bool isMultiFlag
        {
            get { return m_isMultiFlag; }
            set { m_isMultiFlag = value; }
        }

        private int iCurrentRowNumber;

        public int CurrentRowNumber
        {
            get { return iCurrentRowNumber; }
            set { iCurrentRowNumber = value; }
        }

        //This is use for saving Period of monitoring
        private short m_MonitorPeriod;

        public short MonitorPeriod
        {
            get { return m_MonitorPeriod; }
            set { m_MonitorPeriod = value; }
        }

        private int                 m_iMaxBlocks;
        private int                 m_iMaxChannels;
        private int                 m_iCurrentBlockNo;
        private int                 m_iCurrentChannelNo;
        private int                 m_iNoofBlock;
        private bool                m_bModified;
        private string              m_sCFDrive;
        private string              m_sImportExportPath;
        private string              m_sCFAccessFolder;
        /// <summary>
        /// The constructors size this list; NoofBlock is tracked separately from its Count.
        /// </summary>
        private List<RecipeBlockCDC> m_RecipeBlockArray;
        #endregion

        #region Public Properties

        public int MaxBlocks
        {
            get { return m_iMaxBlocks; }
            set { m_iMaxBlocks = value; }
        }

        public int MaxChannels
        {
            get { return m_iMaxChannels; }
            set { m_iMaxChannels = value; }
        }

         public int CurrentBlockNo
        {
            get { return m_iCurrentBlockNo; }
            set { m_iCurrentBlockNo = value; }
        }

        public int CurrentChannelNo
        {
            get { return m_iCurrentChannelNo; }
            set { m_iCurrentChannelNo = value; }
        }

        public int NoofBlock
        {
            get { return m_iNoofBlock; }
            set { m_iNoofBlock = value; }
        }

        public bool Modified
        {
            get { return m_bModified; }
            set { m_bModified = value; }
        }

        public string CFDrive
        {
            get { return m_sCFDrive; }
            set { m_sCFDrive = value; }
        }

        public string ImportExportPath
        {
            get { return m_sImportExportPath; }
            set { m_sImportExportPath = value; }
        }

        public string CFAccessFolder
        {
            get { return m_sCFAccessFolder; }
            set { m_sCFAccessFolder = value; }
        }

        /// <summary>
        /// Reads and writes MAX_BLOCKS. Changing it does not resize RecipeBlockArray, but it
        /// changes how many blocks a later Clone copies.
        /// </summary>
        public int iMAX_BLOCKS
        {
            get { return MAX_BLOCKS; }
            set { MAX_BLOCKS = value; }
        }

        public int iMAX_CHANNELS
        {
            get { return MAX_CHANNELS; }
            set { MAX_CHANNELS = value; }
        }

        public  List<RecipeBlockCDC> RecipeBlockArray
        {
            get { return m_RecipeBlockArray; }
            set { m_RecipeBlockArray = value; }
        }
        #endregion

        public override object Clone()
        {
            return new RecipeDataSettingCDC(this);
        }

        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Only the first NoofBlock blocks are checked. With the default NoofBlock of 0 nothing
            // is validated, and a NoofBlock larger than the list's Count throws
            // ArgumentOutOfRangeException.
            for(int index = 0; index < NoofBlock; index++)
            {
                RecipeBlockArray[index].ValidateDeviceAddress(validateInfo);
            }
        }
    }
}
