/*
 * Compares the new and old settings of a part and reports each text ID that changed to
 * UpdateTextIdUsedDictionary, passing a new ID, an old ID and a UsedIDCntFlg. It covers selector
 * switches, numerical inputs, alarm list displays, multi-state lamps, line charts, numeric
 * displays and message switching displays. Where one side has no ID, 0 is passed in its place,
 * with _TEXTIDNOTUSED when only the new ID is given and _TEXTIDNOTUSEDPREVIOUS when only the old
 * one is. Each method casts both PartLabelCDC arguments to one concrete part type, so the caller
 * must pass a matching pair. The Set helpers handle one row or notch and are called only from the
 * Get methods.
 */
using System;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        
       
        #region private methods

        
        #region History
        #region private functions

        #region B V O Data Display

        /// <summary>
        /// This method count the textid used for  TextIdUsed dictionary 
        /// </summary>
        private void GetTextIdCountForSelectorSwitch(PartLabelCDC newPartDataCDC, PartLabelCDC oldPartDataCDC)
        {
            // Switch types above 2 use a third notch at NotchList index 2. Types 0 to 2 use only
            // notches 0 and 1, so notch 2 is looked at only when the new or old type is above 2.
            int iNewSwcType = (int)(((SelectorSwitchCDC)newPartDataCDC).SwitchType);
            int iOldSwcType = (int)(((SelectorSwitchCDC)oldPartDataCDC).SwitchType);
            if (iNewSwcType > 2)
            {
                // Notches 0 and 1 are compared in both branches. Only the handling of notch 2
                // differs.
                SetTextIdCountForSelectorSwitch(newPartDataCDC, oldPartDataCDC);
                // Example: old type 1 and new type 3. Notch 2 did not count before, so its new ID
                // is passed alone with 0 as the old ID.
                if (iOldSwcType <= 2)
                {
                    UpdateTextIdUsedDictionary((int)((SelectorSwitchCDC)newPartDataCDC).NotchList[2].TextID, 0, UsedIDCntFlg._TEXTIDNOTUSED);
                }
                else if (iNewSwcType == iOldSwcType)
                {
                    // When both types are above 2 but differ, notch 2 is not reported here. When
                    // they are equal, it is reported if its ID or the text browser flag changed.
                    if (((SelectorSwitchCDC)newPartDataCDC).NotchList[2].TextID != ((SelectorSwitchCDC)oldPartDataCDC).NotchList[2].TextID || ((SelectorSwitchCDC)newPartDataCDC).UseTextBrowser != ((SelectorSwitchCDC)oldPartDataCDC).UseTextBrowser)
                    {
                        UsedIDCntFlg eUsedCntFlg = UsedIDCntFlg._INITIALIZE;
                        // The flag is left as _INITIALIZE unless the old notch 2 ID is 1 and the
                        // text browser flag changed.
                        if(((SelectorSwitchCDC)oldPartDataCDC).NotchList[2].TextID == 1 && ((SelectorSwitchCDC)newPartDataCDC).UseTextBrowser != ((SelectorSwitchCDC)oldPartDataCDC).UseTextBrowser)
                        {
                            //if textid is only 1 and useTextBrower flag changed
                            //dictionary count shuold not be incremented.
                            eUsedCntFlg = UsedIDCntFlg._TEXTIDNOTUSED;
                        }
                           
                        // Both the new and old notch 2 IDs are passed, so the dictionary sees the
                        // change as one pair.
                        UpdateTextIdUsedDictionary((int)((SelectorSwitchCDC)newPartDataCDC).NotchList[2].TextID, (int)((SelectorSwitchCDC)oldPartDataCDC).NotchList[2].TextID, eUsedCntFlg);
                    }
                }
            }
            else
            {
                // The new type is 2 or less, so only notches 0 and 1 are compared.
                SetTextIdCountForSelectorSwitch(newPartDataCDC, oldPartDataCDC);
                if (iOldSwcType > 2)
                {
                    // The old switch used notch 2 and the new one does not, so the old notch 2 ID
                    // is passed alone.
                    UpdateTextIdUsedDictionary(0, (int)((SelectorSwitchCDC)oldPartDataCDC).NotchList[2].TextID, UsedIDCntFlg._TEXTIDNOTUSEDPREVIOUS);
                }
            }
        }

        /// <summary>
        /// This method count the textid used for  TextIdUsed dictionary 
        /// </summary>
        private void SetTextIdCountForSelectorSwitch(PartLabelCDC newPartDataCDC, PartLabelCDC oldPartDataCDC)
        {
            // Covers notches 0 and 1 only. Notch 2 is handled by the caller, so both NotchLists
            // must have at least two entries.
            for (int iIndex = 0; iIndex < 2; iIndex++)
            {
                // A notch is reported when its ID differs or when UseTextBrowser changed, even if
                // the ID is unchanged.
                if (((SelectorSwitchCDC)newPartDataCDC).NotchList[iIndex].TextID != ((SelectorSwitchCDC)oldPartDataCDC).NotchList[iIndex].TextID || ((SelectorSwitchCDC)newPartDataCDC).UseTextBrowser != ((SelectorSwitchCDC)oldPartDataCDC).UseTextBrowser)
                {
                    UsedIDCntFlg eUsedCntFlg = UsedIDCntFlg._INITIALIZE;
                    // This is the same rule as for notch 2: an old ID of 1 together with a browser
                    // flag change selects _TEXTIDNOTUSED.
                    if (((SelectorSwitchCDC)oldPartDataCDC).NotchList[iIndex].TextID == 1 && ((SelectorSwitchCDC)newPartDataCDC).UseTextBrowser != ((SelectorSwitchCDC)oldPartDataCDC).UseTextBrowser)
                    {
                        //if textid is only 1 and useTextBrower flag changed
                        //dictionary count shuold not be incremented.
                        eUsedCntFlg = UsedIDCntFlg._TEXTIDNOTUSED;
                    }
                    UpdateTextIdUsedDictionary((int)((SelectorSwitchCDC)newPartDataCDC).NotchList[iIndex].TextID, (int)((SelectorSwitchCDC)oldPartDataCDC).NotchList[iIndex].TextID, eUsedCntFlg);
                }
            }
        }

        /// <summary>
        /// This method count the textid used for  TextIdUsed dictionary 
        /// </summary>
        private void GetTextIdCountForNumaricalInput(PartLabelCDC newPartDataCDC, PartLabelCDC oldPartDataCDC)
        {
            
            // WithUnit is read from the base PartLabelCDC. UnitTextID needs the cast to
            // NumericalInputCDC.
            if ((newPartDataCDC).WithUnit == eCheckState.E_CHECKED)
            {
                // The new part is checked here, so a WithUnit difference means the old one was not
                // checked.
                if ((((NumericalInputCDC)newPartDataCDC).UnitTextID != ((NumericalInputCDC)oldPartDataCDC).UnitTextID) || (newPartDataCDC).WithUnit != (oldPartDataCDC).WithUnit)
                {
                    UsedIDCntFlg eUsedCntFlg = UsedIDCntFlg._INITIALIZE;
                    // Example: old unchecked with ID 5 and new checked with ID 5. The ID did not
                    // count before, so _TEXTIDNOTUSED is passed even though both IDs are 5.
                    if ((newPartDataCDC).WithUnit != (oldPartDataCDC).WithUnit)
                    {
                        eUsedCntFlg = UsedIDCntFlg._TEXTIDNOTUSED;
                    }
                    UpdateTextIdUsedDictionary((int)((NumericalInputCDC)newPartDataCDC).UnitTextID, (int)((NumericalInputCDC)oldPartDataCDC).UnitTextID, eUsedCntFlg);

                }
            }
            else if ((oldPartDataCDC).WithUnit == eCheckState.E_CHECKED && (newPartDataCDC).WithUnit == eCheckState.E_UNCHECKED)
            {
                // The unit was removed, so the old unit ID is passed alone. If both sides are
                // unchecked, nothing is reported.
                UpdateTextIdUsedDictionary(0, (int)((NumericalInputCDC)oldPartDataCDC).UnitTextID, UsedIDCntFlg._TEXTIDNOTUSEDPREVIOUS);
            }

         
        }

        /// <summary>
        /// This method count the textid used for  TextIdUsed dictionary 
        /// </summary>
        private void GetTextIdCountForAlarmListDisplay(PartLabelCDC newPartDataCDC, PartLabelCDC oldPartDataCDC)
        {            
            // With the alarm message list on, every old ID that was counted (the old settings
            // used the list too) is released and every new ID counted, even when nothing changed.
            if (((AlarmListDisplayCDC)newPartDataCDC).MessageSetting == eMessageSetting._USE_ALARM_MESSAGE_LIST)
            {
                // These are 'as' casts, so a part of another type gives null and fails on the
                // first member access below.
                AlarmListDisplayCDC newCDC = newPartDataCDC as AlarmListDisplayCDC;
                AlarmListDisplayCDC oldCDC = oldPartDataCDC as AlarmListDisplayCDC;
                // Alarm messages use consecutive IDs from StartTextID, one for each channel across
                // all blocks in order. Example: StartTextID 100 with blocks of 2 and 3 channels
                // gives IDs 100 to 104.
                int iNewTextIDCounter = newCDC.StartTextID;
                int iOldTextIDCounter = oldCDC.StartTextID;

                // Old IDs are walked only if the old settings used the list. Otherwise the old
                // StartTextID was never counted.
                if (oldCDC.MessageSetting == eMessageSetting._USE_ALARM_MESSAGE_LIST)
                {
                    foreach (AlarmListDisplayCDC.ALARMBLOCKSETTINGS oldBlockSettings in oldCDC.AlarmBlockSetting)
                    {
                        foreach (AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT channel in oldBlockSettings.objAlarmChannelList)
                        {
                            UpdateTextIdUsedDictionary(0, iOldTextIDCounter++, UsedIDCntFlg._TEXTIDNOTUSEDPREVIOUS);
                        }
                    }
                }

                // Each new ID is passed alone with 0 as the old ID, one call per channel.
                foreach (AlarmListDisplayCDC.ALARMBLOCKSETTINGS newBlockSettings in newCDC.AlarmBlockSetting)
                {
                    foreach (AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT channel in newBlockSettings.objAlarmChannelList)
                    {
                        UpdateTextIdUsedDictionary(iNewTextIDCounter++, 0, UsedIDCntFlg._TEXTIDNOTUSED);
                    }
                }
            }
            else if (((AlarmListDisplayCDC)newPartDataCDC).MessageSetting != eMessageSetting._USE_ALARM_MESSAGE_LIST && ((AlarmListDisplayCDC)oldPartDataCDC).MessageSetting == eMessageSetting._USE_ALARM_MESSAGE_LIST)
            {
                // The list was switched off, so each old ID, counted in the same order from the
                // old StartTextID, is passed alone.
                int iOldTextIDCounter = ((AlarmListDisplayCDC)oldPartDataCDC).StartTextID;
                foreach (AlarmListDisplayCDC.ALARMBLOCKSETTINGS oldBlockSettings in ((AlarmListDisplayCDC)oldPartDataCDC).AlarmBlockSetting)
                {
                    foreach (AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT channel in oldBlockSettings.objAlarmChannelList)
                    {
                        UpdateTextIdUsedDictionary(0, iOldTextIDCounter++, UsedIDCntFlg._TEXTIDNOTUSEDPREVIOUS);
                    }
                }
            }            
        }

        /// <summary>
        /// This method count the textid used for  TextIdUsed dictionary 
        /// </summary>
        private void GetTextIdCoutForMutistateLamp(PartLabelCDC newPartDataCDC, PartLabelCDC oldPartDataCDC)
        {
            // Rows present in both arrays are compared pairwise. Rows only in the longer array are
            // passed alone as new or old IDs.
            if (((MultiStateLampCDC)newPartDataCDC).StateDataArray.Count > ((MultiStateLampCDC)oldPartDataCDC).StateDataArray.Count)
            {
                // Rows 0 to old Count minus 1 exist in both arrays here.
                for (int iIndex = 0; iIndex < ((MultiStateLampCDC)oldPartDataCDC).StateDataArray.Count; iIndex++)
                {
                    SetTextIdCountForMultiStateLamp(newPartDataCDC, oldPartDataCDC, iIndex);
                }
                // Example: old has 3 rows and new has 5. Rows 3 and 4 are passed as new IDs only.
                for (int iNewIndex = ((MultiStateLampCDC)oldPartDataCDC).StateDataArray.Count; iNewIndex < ((MultiStateLampCDC)newPartDataCDC).StateDataArray.Count; iNewIndex++)
                {   
                    UpdateTextIdUsedDictionary((int)((MultiStateLampCDC)newPartDataCDC).StateDataArray[iNewIndex].TextID, 0, UsedIDCntFlg._TEXTIDNOTUSED);
                }
            }
            else if(((MultiStateLampCDC)newPartDataCDC).StateDataArray.Count < ((MultiStateLampCDC)oldPartDataCDC).StateDataArray.Count)
            {
                // The array shrank, so only rows below the new Count are compared pairwise.
                for (int iIndex = 0; iIndex < ((MultiStateLampCDC)newPartDataCDC).StateDataArray.Count; iIndex++)
                {
                    SetTextIdCountForMultiStateLamp(newPartDataCDC, oldPartDataCDC, iIndex);
                }
                // Rows from the new Count up to the old Count were removed, and their old IDs are
                // passed alone.
                for (int iNewIndex = ((MultiStateLampCDC)newPartDataCDC).StateDataArray.Count; iNewIndex < ((MultiStateLampCDC)oldPartDataCDC).StateDataArray.Count; iNewIndex++)
                {
                    UpdateTextIdUsedDictionary(0, (int)((MultiStateLampCDC)oldPartDataCDC).StateDataArray[iNewIndex].TextID, UsedIDCntFlg._TEXTIDNOTUSEDPREVIOUS);
                }
            }
            else
            {
                // With equal counts every row is compared, and nothing is passed alone.
                for (int iIndex = 0; iIndex < ((MultiStateLampCDC)newPartDataCDC).StateDataArray.Count; iIndex++)
                {
                    SetTextIdCountForMultiStateLamp(newPartDataCDC, oldPartDataCDC, iIndex);
                }
            }
        }

       

        /// <summary>
        /// This method count the textid used for  TextIdUsed dictionary 
        /// </summary>
        private void SetTextIdCountForMultiStateLamp(PartLabelCDC newPartDataCDC, PartLabelCDC oldPartDataCDC, int iRow)
        {
      
            // iRow must be a valid index in both StateDataArrays. The row is reported if its ID
            // changed or the browser flag changed.
            if (((MultiStateLampCDC)newPartDataCDC).StateDataArray[iRow].TextID != ((MultiStateLampCDC)oldPartDataCDC).StateDataArray[iRow].TextID || ((MultiStateLampCDC)newPartDataCDC).UseTextBrowser != ((MultiStateLampCDC)oldPartDataCDC).UseTextBrowser)
            {
                UsedIDCntFlg eUsedCntFlg = UsedIDCntFlg._INITIALIZE;
                
                // Unlike the selector switch, any browser flag change selects _TEXTIDNOTUSED,
                // whatever the old ID.
                if (((MultiStateLampCDC)newPartDataCDC).UseTextBrowser != ((MultiStateLampCDC)oldPartDataCDC).UseTextBrowser)
                {
                    eUsedCntFlg = UsedIDCntFlg._TEXTIDNOTUSED;
                }
                // New and old IDs of the same row are passed together.
                UpdateTextIdUsedDictionary((int)((MultiStateLampCDC)newPartDataCDC).StateDataArray[iRow].TextID, (int)((MultiStateLampCDC)oldPartDataCDC).StateDataArray[iRow].TextID, eUsedCntFlg);
            }
           
        }
        #endregion



        #region Common Data Display
       
        /// <summary>
        /// This method count the textid used for  TextIdUsed dictionary 
        /// </summary>
        private void UpdateTextIdUsedDictionaryForLineChart(PartLabelCDC newPartDataCDC, PartLabelCDC oldPartDataCDC)
        {
            //X axis
            if (((LineChartCDC)newPartDataCDC).AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
            {
                // If both sides use the text manager and the X scale IDs are equal, nothing is
                // reported.
                if (((LineChartCDC)oldPartDataCDC).AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED && ((LineChartCDC)newPartDataCDC).AxisData.XAxisData.XScalePageStr.TextID != ((LineChartCDC)oldPartDataCDC).AxisData.XAxisData.XScalePageStr.TextID)
                {
                    UpdateTextIdUsedDictionary(((LineChartCDC)newPartDataCDC).AxisData.XAxisData.XScalePageStr.TextID, ((LineChartCDC)oldPartDataCDC).AxisData.XAxisData.XScalePageStr.TextID, UsedIDCntFlg._INITIALIZE);
                }
                else if(((LineChartCDC)oldPartDataCDC).AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_UNCHECKED)
                {
                    // The old side did not use the text manager, so _TEXTIDNOTUSED is passed. The
                    // old ID is still passed, not 0.
                    UpdateTextIdUsedDictionary(((LineChartCDC)newPartDataCDC).AxisData.XAxisData.XScalePageStr.TextID, ((LineChartCDC)oldPartDataCDC).AxisData.XAxisData.XScalePageStr.TextID, UsedIDCntFlg._TEXTIDNOTUSED);
                }
            }
            else if (((LineChartCDC)oldPartDataCDC).AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
            {              
                // The text manager was switched off for the X axis, so the old ID is passed alone.
                UpdateTextIdUsedDictionary(0, ((LineChartCDC)oldPartDataCDC).AxisData.XAxisData.XScalePageStr.TextID, UsedIDCntFlg._TEXTIDNOTUSEDPREVIOUS);
            }

            //Y axis 
            for (int iCount = 0; iCount < ((LineChartCDC)newPartDataCDC).AxisData.YAxisData.LstYScaleData.Count; iCount++)
            {
                // The loop runs over the new Y scales. Scales only in the old list are handled
                // after it.
                Y_SCALE_DATA_STRUCT yScale = ((LineChartCDC)newPartDataCDC).AxisData.YAxisData.LstYScaleData[iCount];
               
                if (yScale.YScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
                {
                    // A new scale index past the end of the old list has no old counterpart, so
                    // its ID is passed alone below.
                    if (((LineChartCDC)oldPartDataCDC).AxisData.YAxisData.LstYScaleData.Count > iCount)
                    {
                        if (((LineChartCDC)oldPartDataCDC).AxisData.YAxisData.LstYScaleData[iCount].YScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED && yScale.YScalePageStr.TextID != ((LineChartCDC)oldPartDataCDC).AxisData.YAxisData.LstYScaleData[iCount].YScalePageStr.TextID)
                        {
                            UpdateTextIdUsedDictionary(yScale.YScalePageStr.TextID, ((LineChartCDC)oldPartDataCDC).AxisData.YAxisData.LstYScaleData[iCount].YScalePageStr.TextID, UsedIDCntFlg._INITIALIZE);
                        }
                        else if(((LineChartCDC)oldPartDataCDC).AxisData.YAxisData.LstYScaleData[iCount].YScalePageStr.UseTextManagerForLineChart == eCheckState.E_UNCHECKED)
                        {
                            UpdateTextIdUsedDictionary(yScale.YScalePageStr.TextID, ((LineChartCDC)oldPartDataCDC).AxisData.YAxisData.LstYScaleData[iCount].YScalePageStr.TextID, UsedIDCntFlg._TEXTIDNOTUSED);
                        }
                    }
                    else
                    {
                        // Example: old has 2 Y scales and new has 3. Scale 2 takes this path with
                        // 0 as the old ID.
                        UpdateTextIdUsedDictionary(yScale.YScalePageStr.TextID, 0, UsedIDCntFlg._TEXTIDNOTUSED);
                    }
                }
                else if (((LineChartCDC)oldPartDataCDC).AxisData.YAxisData.LstYScaleData.Count > iCount && ((LineChartCDC)oldPartDataCDC).AxisData.YAxisData.LstYScaleData[iCount].YScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
                {
                    // The text manager was switched off for a scale at a shared index, so its old
                    // ID is passed alone.
                    UpdateTextIdUsedDictionary(0, ((LineChartCDC)oldPartDataCDC).AxisData.YAxisData.LstYScaleData[iCount].YScalePageStr.TextID, UsedIDCntFlg._TEXTIDNOTUSEDPREVIOUS);
                }
            }
            // Old Y scales past the end of the new list were removed.
            if (((LineChartCDC)newPartDataCDC).AxisData.YAxisData.LstYScaleData.Count < ((LineChartCDC)oldPartDataCDC).AxisData.YAxisData.LstYScaleData.Count)
            {
                for (int iYScaleDataCount = ((LineChartCDC)newPartDataCDC).AxisData.YAxisData.LstYScaleData.Count; iYScaleDataCount < ((LineChartCDC)oldPartDataCDC).AxisData.YAxisData.LstYScaleData.Count; iYScaleDataCount++)
                {
                    Y_SCALE_DATA_STRUCT yScale = ((LineChartCDC)oldPartDataCDC).AxisData.YAxisData.LstYScaleData[iYScaleDataCount];
                    // Removed scales are reported only when both UseTextManagerForLineChart and
                    // ShowLableCheck are checked, while scales at shared indexes above check only
                    // the first.
                    if (yScale.YScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED && yScale.YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
                    {
                        UpdateTextIdUsedDictionary(0, yScale.YScalePageStr.TextID, UsedIDCntFlg._TEXTIDNOTUSEDPREVIOUS);
                    }
                }
            }
        }

        /// <summary>
        /// This method count the textid used for  TextIdUsed dictionary 
        /// </summary>
        private void GetTextIdCountForNumaricalDisplay(PartLabelCDC newPartDataCDC, PartLabelCDC oldPartDataCDC)
        {   
            // This follows the same rules as GetTextIdCountForNumaricalInput, but casts to
            // NumericDisplayCDC.
            if ((newPartDataCDC).WithUnit == eCheckState.E_CHECKED)
            {
                // The pair is reported if the unit ID changed or the unit was just turned on.
                if ((((NumericDisplayCDC)newPartDataCDC).UnitTextID != ((NumericDisplayCDC)oldPartDataCDC).UnitTextID) || (newPartDataCDC).WithUnit != (oldPartDataCDC).WithUnit)
                {
                    UsedIDCntFlg eUsedCntFlg = UsedIDCntFlg._INITIALIZE;
                    // The unit was just turned on, so the old ID did not count and _TEXTIDNOTUSED
                    // is chosen.
                    if ((newPartDataCDC).WithUnit != (oldPartDataCDC).WithUnit)
                    {
                        eUsedCntFlg = UsedIDCntFlg._TEXTIDNOTUSED;
                    }
                    UpdateTextIdUsedDictionary((int)((NumericDisplayCDC)newPartDataCDC).UnitTextID, (int)((NumericDisplayCDC)oldPartDataCDC).UnitTextID, eUsedCntFlg);
                }

            }
            else if ((oldPartDataCDC).WithUnit == eCheckState.E_CHECKED && (newPartDataCDC).WithUnit == eCheckState.E_UNCHECKED)
            {
                // The unit was turned off, so the old unit ID is passed alone.
                UpdateTextIdUsedDictionary(0, (int)((NumericDisplayCDC)oldPartDataCDC).UnitTextID, UsedIDCntFlg._TEXTIDNOTUSEDPREVIOUS);

            }

          
        }

        /// <summary>
        /// This method count the textid used for  TextIdUsed dictionary 
        /// </summary>
        private void GetTextIdCountForMessageSwitchingDisplay(PartLabelCDC newPartDataCDC, PartLabelCDC oldPartDataCDC)
        {
      
                    
                   
            // The branches handle a growing, shrinking or same-length MessageListID.
            // Index-by-index comparison is limited to the shorter list.
            if ((((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID.Count > ((MessageSwitchingDisplayCDC)oldPartDataCDC).MessageListID.Count))
            {
                // With an empty old list, each non-zero new entry is passed alone. Zero entries
                // are skipped.
                if (((MessageSwitchingDisplayCDC)oldPartDataCDC).MessageListID.Count == 0)
                {
                    for (int iIndex = 0; iIndex < ((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID.Count; iIndex++)
                    {
        
                        if (((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID[iIndex] != 0)
                        {
                            UpdateTextIdUsedDictionary((int)((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID[iIndex], 0, UsedIDCntFlg._TEXTIDNOTUSED);                        }
                    }
                }
                else
                {
                // Indexes below the old Count exist in both lists. A changed entry is passed as a
                // pair with _INITIALIZE.
                for (int iIndex = 0; iIndex < ((MessageSwitchingDisplayCDC)oldPartDataCDC).MessageListID.Count; iIndex++)
                    {
                        if (((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID[iIndex] != ((MessageSwitchingDisplayCDC)oldPartDataCDC).MessageListID[iIndex])
                        {
                            UpdateTextIdUsedDictionary((int)((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID[iIndex], (int)((MessageSwitchingDisplayCDC)oldPartDataCDC).MessageListID[iIndex], UsedIDCntFlg._INITIALIZE);                        }
                    }
                    // Entries past the old Count are added and passed as new IDs only. Zero values
                    // are not filtered on this path.
                    for (int iIndex = ((MessageSwitchingDisplayCDC)oldPartDataCDC).MessageListID.Count; iIndex < ((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID.Count; iIndex++)
                    {
                        UpdateTextIdUsedDictionary((int)((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID[iIndex], 0, UsedIDCntFlg._TEXTIDNOTUSED);
                    }
                }
            }
            else if ((((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID.Count < ((MessageSwitchingDisplayCDC)oldPartDataCDC).MessageListID.Count))
            {
                // The list shrank, so changed entries at shared indexes are passed as pairs.
                for (int iIndex = 0; iIndex < ((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID.Count; iIndex++)
                {
                    if (((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID[iIndex] != ((MessageSwitchingDisplayCDC)oldPartDataCDC).MessageListID[iIndex])
                    {
                        UpdateTextIdUsedDictionary((int)((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID[iIndex], (int)((MessageSwitchingDisplayCDC)oldPartDataCDC).MessageListID[iIndex], UsedIDCntFlg._INITIALIZE);
                    }
                }

                // Removed entries from the new Count up to the old Count are passed alone when
                // non-zero.
                for (int iIndex = ((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID.Count; iIndex < ((MessageSwitchingDisplayCDC)oldPartDataCDC).MessageListID.Count; iIndex++)
                {
                    // A 0 entry is skipped and does not reach the dictionary.
                    if (((MessageSwitchingDisplayCDC)oldPartDataCDC).MessageListID[iIndex] != 0)
                    {
                        UpdateTextIdUsedDictionary(0, (int)((MessageSwitchingDisplayCDC)oldPartDataCDC).MessageListID[iIndex], UsedIDCntFlg._TEXTIDNOTUSEDPREVIOUS);
                    }
                }
            }
            else
            {
                // With equal lengths, only entries whose ID changed are reported. A browser flag
                // change alone, with equal IDs, reports nothing.
                for (int iIndex = 0; iIndex < ((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID.Count; iIndex++)
                {
                    if (((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID[iIndex] != ((MessageSwitchingDisplayCDC)oldPartDataCDC).MessageListID[iIndex])
                    {
                        // When the browser flag also changed, only the new ID is passed, with 0 as
                        // the old ID and _TEXTIDNOTUSED.
                        if (((MessageSwitchingDisplayCDC)newPartDataCDC).UseTextBrowser != ((MessageSwitchingDisplayCDC)oldPartDataCDC).UseTextBrowser)
                        {                           
                                UpdateTextIdUsedDictionary((int)((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID[iIndex], 0, UsedIDCntFlg._TEXTIDNOTUSED);
                               
                        }
                        else
                        {
            
                            // A new value of 0 clears the entry, so only the old ID is passed.
                            if (((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID[iIndex] == 0)
                            {
                                UpdateTextIdUsedDictionary(0, (int)((MessageSwitchingDisplayCDC)oldPartDataCDC).MessageListID[iIndex], UsedIDCntFlg._TEXTIDNOTUSEDPREVIOUS);
                            }
                            else
                            {
                                // Both entries are non-zero in the usual case, so they are passed
                                // as a pair.
                                UpdateTextIdUsedDictionary((int)((MessageSwitchingDisplayCDC)newPartDataCDC).MessageListID[iIndex], (int)((MessageSwitchingDisplayCDC)oldPartDataCDC).MessageListID[iIndex], UsedIDCntFlg._INITIALIZE);
                            }
                        }
                    }
                }
            }
            
        }
        #endregion
        #endregion

        #endregion

        #endregion







    }

    //end class
}

//end namespace
