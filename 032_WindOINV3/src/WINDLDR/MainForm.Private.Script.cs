/*
 * Validates the part objects placed on one drawn screen and turns each problem into an error or
 * warning through AddPartObjectMessage. ValidationOfPartObject switches on the component's type
 * string, hands each part to a per-type checker that reports back through ref flags and message
 * strings, and raises the caller's ref tallies. After the switch it emits at most one
 * empty-device, one invalid-condition and one security message for that part. Groups and keypads
 * recurse with the same tallies, and key and character inputs also feed statistics into the shared
 * passwordInputScreenCheckInfo field. The helpers below check message-display escapes, script IDs,
 * key codes, multi-function command lists and potentiometer devices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.CommonExceptions;
using WindLDR.Globals.ResourceManagement;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.Interfaces;

namespace WINDLDR
{
    public partial class MainForm
    {
        /// <summary>
        /// The ref integers and the channel list are owned by the caller and only ever increased or
        /// appended here, so they add up across every call, including the recursive ones for groups
        /// and keypads. A type string that matches no case is neither checked nor counted. Which
        /// tally each type raises is decided case by case below, not by the parameter names.
        /// </summary>
        private void ValidationOfPartObject(IDrawScreen screen, string nameOfScreen,
            IComponent com, ref int selectorSwitchCountInProject, ref int buttonCountInproject,
            ref int alarmLogListCountInScrren, ref int numCharCountInScreen,
            ref int potentioMeterCountInScreen, ref int numaricalInputCountInScreen,
            ref int characterInputCountInScreen, ref int countOfPartObject,
            ref List<VideoDisplayChannelType> videoDisplayChannelType, ref int dataLogDisplayCountInScreen)
        {
            // Screen label plus screen number; the checkers use it as the prefix of every message
            // they build for this part.
            string screenName = nameOfScreen + " " + screen.GetComponent().Number;

            // Localized suffix that is appended to emptyDeviceMessage when the part is finally
            // reported with an empty device.
            string emptyDeviceError = XMLResourceManager.Default.GetMLString("WNV_BITBUTTON_DEVICE_ADDRESS_ERROR_50");
            string emptyDeviceMessage = string.Empty;
            string invalidConditionMessage = string.Empty;
            string conditionMessage = string.Empty;
            // These flags and messages are locals, so a recursive call for a group member reports
            // that member on its own and never mixes its errors into the group's result.
            bool IsEmptyConditionFound = false;
            bool IsInvalidConditionFound = false;
            bool securityFlag = false;

            switch (com.ComponentType)
            {
                case "BITBUTTON":
                    {
                        // The checker may set both flags and fill the matching messages; the
                        // reporting after the switch reads them.
                        this.CheckBitButtonForEmptyDevices(com, screenName, ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                                ref emptyDeviceMessage, ref invalidConditionMessage);
                        buttonCountInproject++;
                        countOfPartObject++;
                        break;
                    }
                case "KEYBUTTON":
                case "PRINTBUTTON":
                    {
                        this.CheckKeyAndPrintButtonForEmptyDevices(com,
                                screenName, ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                                ref emptyDeviceMessage, ref invalidConditionMessage);

                        // Print buttons share the device check with key buttons, but only key
                        // buttons get the key-code check.
                        if (com.ComponentType == "KEYBUTTON")
                        {

                            // Assumes com is a PartObjectComponent whose part data is a
                            // KeyButtonCDC; that method reads KeyCode without a null test.
                            this.CheckKeyButtonForNonKeyType(com, (com as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC as KeyButtonCDC,
                                screen, nameOfScreen);
                        }
                        buttonCountInproject++;
                        countOfPartObject++;
                        // When the part data is not a KeyButtonCDC, as with a part whose data is
                        // another type, the cast yields null and all of the password bookkeeping
                        // below is skipped.
                        KeyButtonCDC keyCDC = (com as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC as KeyButtonCDC;
                        IScreen iScreen = screen.GetComponent();
                        if (keyCDC != null)
                        {


                            // On a password input screen the key codes are tallied into separate
                            // counters; each code matches at most one branch, and codes not listed
                            // leave every counter unchanged.
                            if (WindOINV3.CDC.Helper.IsPasswordInputScreen(iScreen))
                            {
                                if (keyCDC.KeyCode == 65424)
                                {
                                    passwordInputScreenCheckInfo.previousUserKeyButtonCountInPasswordInputScreen++;
                                }
                                else if (keyCDC.KeyCode == 65425)
                                {
                                    passwordInputScreenCheckInfo.nextUserKeyButtonCountInPasswordInputScreen++;
                                }
                                else if (keyCDC.KeyCode == 13)
                                {
                                    passwordInputScreenCheckInfo.entKeyCountInPasswordInputScreen++;
                                }
                                else if (keyCDC.KeyCode == 65416)
                                {
                                    passwordInputScreenCheckInfo.cancelKeyCountInPasswordInputScreen++;
                                }
                                else if (keyCDC.KeyCode == 65417)
                                {
                                    // Only a target outside 3026 to 3033 inclusive is recorded:
                                    // PopupScreenNo 3030 adds nothing, while 3040 adds an entry.
                                    if (keyCDC.PopupScreenNo < 3026
                                        || keyCDC.PopupScreenNo > 3033)
                                    {
                                        // Entry holds the localized kind of the current screen,
                                        // the part name, and the localized kind of the target.
                                        passwordInputScreenCheckInfo.altKeyButtonInfo.Add(new Tuple<string, string, string>(XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_50"),
                                            keyCDC.PartName,
                                            XMLResourceManager.Default.GetMLString("WNV_POPUP_SCREEN_50")));
                                    }
                                }
                            }
                            else
                            {
                                // Outside password input screens these two codes are only listed,
                                // with name and label, for later reporting, not counted.
                                if (keyCDC.KeyCode == 65424
                                    || keyCDC.KeyCode == 65425)
                                {
                                    passwordInputScreenCheckInfo.passwordInputKeyButtonUseInOtherScreenInfo.Add(
                                        new Tuple<string, string>(keyCDC.PartName, keyCDC.KeyLabel));
                                }
                                else if (keyCDC.KeyCode == 65417
                                    && iScreen.Type == "Popup Screen"
                                    && WindOINV3.CDC.Helper.IsPasswordInputScreen(keyCDC.PopupScreenNo))
                                {
                                    // Mirror of the entry above: a popup screen whose key targets
                                    // a password input screen, so the two localized labels swap
                                    // places.
                                    passwordInputScreenCheckInfo.altKeyButtonInfo.Add(new Tuple<string, string, string>(XMLResourceManager.Default.GetMLString("WNV_POPUP_SCREEN_50"),
                                            keyCDC.PartName,
                                            XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_50")));
                                }
                            }
                        }
                        break;
                    }
                case "WORDBUTTON":
                    {
                        // Word buttons count both as buttons and as part objects.
                        CheckWordButtonForEmptyDevices(com, screenName,
                               ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                               ref emptyDeviceMessage, ref invalidConditionMessage);
                        buttonCountInproject++;
                        countOfPartObject++;
                        break;
                    }
                case "GOTOSCREENBUTTON":
                case "GOTOSCREENCOMMAND":
                    {
                        CheckGotoScreenButtonAndCommandForEmptyDevices(com, screenName,
                               ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                               ref emptyDeviceMessage, ref invalidConditionMessage);
                        // The security check returns its message and sets securityFlag; the
                        // message is reported only when the flag is set.
                        conditionMessage = CheckGotoScreenButtonAndCommandForSecuritySettings(com, screenName, ref securityFlag);
                        // A go-to-screen command is counted as a part object but not as a button.
                        if (com.ComponentType == "GOTOSCREENBUTTON")
                            buttonCountInproject++;
                        countOfPartObject++;
                        break;
                    }
                case "MULTIBUTTON":
                case "MULTICOMMAND":
                    {
                        // countOfPartObject goes to the checker by ref and this case does not
                        // raise it, so counting multi buttons and commands is left to that method.
                        this.CheckMultiButtonAndCommandForEmptyDevices(com, screen, nameOfScreen,
                           screenName, ref IsEmptyConditionFound, ref countOfPartObject,
                           ref IsInvalidConditionFound, ref emptyDeviceMessage, ref invalidConditionMessage);

                        // Reports an empty command list directly instead of through the shared
                        // flags.
                        this.CheckMultiButtonAndCommandForZeroCommands(com, screen, nameOfScreen);

                        conditionMessage = CheckMultiFunctionButtonAndCommandForSecuritySettings(com, screenName, ref securityFlag);

                        if (com.ComponentType == "MULTIBUTTON")
                            buttonCountInproject++;
                        break;
                    }
                case "PRINTCOMMAND":
                    {
                        // This checker returns the invalid-condition message itself and never
                        // fills emptyDeviceMessage, so if it sets the empty flag the error text is
                        // only the suffix from emptyDeviceError.
                        invalidConditionMessage = CheckPrintCommandForEmptyDevices(
                                            com, screenName, ref IsEmptyConditionFound, ref IsInvalidConditionFound);
                        countOfPartObject++;
                        break;
                    }
                case "SELECTORSWITCH":
                    {
                        CheckSelecterSwitchForEmptyDevices(screenName,
                            ref IsEmptyConditionFound, com, ref IsInvalidConditionFound,
                            ref emptyDeviceMessage, ref invalidConditionMessage);
                        // Raised once per selector switch, before any check result is known.
                        selectorSwitchCountInProject++;
                        countOfPartObject++;

                        break;
                    }
                case "POTENTIOMETER":
                    {
                        // Counted whether or not the device check below finds a problem.
                        potentioMeterCountInScreen++;
                        CheckPotentiometerForEmptyDevices(screenName,
                           ref IsEmptyConditionFound, com,
                           ref IsInvalidConditionFound, ref emptyDeviceMessage, ref invalidConditionMessage);

                        countOfPartObject++;
                        break;
                    }
                case "BITCOMMAND":
                    {
                        CheckBitCommandForEmptyDevices(com, screenName,
                               ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                               ref emptyDeviceMessage, ref invalidConditionMessage);
                        countOfPartObject++;
                        break;
                    }
                case "WORDCOMMAND":
                    {
                        CheckWordCommandForEmptyDevices(com, screenName,
                               ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                               ref emptyDeviceMessage, ref invalidConditionMessage);
                        countOfPartObject++;
                        break;
                    }
                case "METER":
                    {
                        // Meters and pie charts can raise only the empty-device flag; the
                        // invalid-condition flag is not passed to their checkers.
                        emptyDeviceMessage = CheckMeterForEmptyDevices(com, screenName, ref IsEmptyConditionFound);
                        countOfPartObject++;
                        break;
                    }
                case "PIECHART":
                    {
                        emptyDeviceMessage = CheckPieChartForEmptyDevices(com, screenName, ref IsEmptyConditionFound);
                        countOfPartObject++;
                        break;
                    }
                case "TIMER":
                    {
                        CheckTimerForEmptyDevices(com, screenName,
                                ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                                ref emptyDeviceMessage, ref invalidConditionMessage);
                        countOfPartObject++;

                        break;
                    }
                case "PILOTLAMP":
                    {
                        this.CheckPilotLampForEmptyDevices(com, screenName,
                                ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                                ref emptyDeviceMessage, ref invalidConditionMessage);
                        countOfPartObject++;
                        break;
                    }
                case "ALARMLOGDISPLAY":
                    {
                        // Alarm log displays get no device check here; they only raise the part
                        // count and the same alarm counter as alarm list displays.
                        countOfPartObject++;
                        alarmLogListCountInScrren++;
                        break;
                    }
                case "NUMERICALDISPLAY":
                    {
                        CheckNumericalDisplayForEmptyDevices(com, screenName,
                                ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                                ref emptyDeviceMessage, ref invalidConditionMessage);
                        countOfPartObject++;
                        break;
                    }
                case "ALARMLISTDISPLAY":
                    {
                        countOfPartObject++;
                        alarmLogListCountInScrren++;
                        string alarmDeviceAddress;
                        // The checker returns the empty-device message text, and it becomes
                        // emptyDeviceMessage unchanged.
                        alarmDeviceAddress = CheckForEmptyDevicesInAlarmListDisplay(
                                screenName, ref IsEmptyConditionFound, com);
                        emptyDeviceMessage = alarmDeviceAddress;
                        break;
                    }

                case "MESSAGEDISPLAY":
                    {
                        CheckMessageDisplayForEmptyDevices(com,
                               screenName, ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                               ref emptyDeviceMessage, ref invalidConditionMessage);
                        // Escape syntax and variable count of the message text are checked and
                        // reported separately from the device flags.
                        CheckMessageDisplayForInvalidVariable(com, screen, nameOfScreen);
                        countOfPartObject++;
                        break;
                    }
                case "MESSAGESWITCHINGDISPLAY":
                    {
                        CheckMessageSwitchingDisplayForEmptyDevices(com,
                               screenName, ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                               ref emptyDeviceMessage, ref invalidConditionMessage);
                        countOfPartObject++;
                        break;
                    }
                case "SCRIPTCOMMAND":
                    {
                        invalidConditionMessage = CheckScriptCommandForEmptyDevices(com,
                                screenName, ref IsEmptyConditionFound, ref IsInvalidConditionFound);
                        // Same cast precondition as for key buttons: the part data must be a
                        // ScriptCommandCDC, because its ScriptID is read without a null test.
                        this.CheckScriptCommandForInvalidScriptID(com, (com as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC as ScriptCommandCDC, screen,
                           nameOfScreen);
                        countOfPartObject++;
                        break;
                    }
                case "CALENDAR":
                    {
                        CheckCalenderForEmptyDevices(com,
                        screenName, ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                        ref emptyDeviceMessage, ref invalidConditionMessage);
                        countOfPartObject++;
                        break;
                    }
                case "BARCHART":
                    {
                        countOfPartObject++;
                        CheckBarChartForEmptyDevices(com,
                            screenName, ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                            ref emptyDeviceMessage, ref invalidConditionMessage);
                        break;
                    }
                case "MULTISTATELAMP":
                    {
                        CheckMultiStateLampForEmptyDevices(com,
                                screenName, ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                                ref emptyDeviceMessage, ref invalidConditionMessage);
                        countOfPartObject++;
                        break;
                    }

                case "PICTUREDISPLAY":
                    {
                        CheckPictureDisplayForEmptyDevices(com,
                            screenName, ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                            ref emptyDeviceMessage, ref invalidConditionMessage);
                        countOfPartObject++;
                        break;
                    }
                case "LINECHART":
                    {
                        this.CheckLineChartForEmptyDevices(com, screenName,
                                ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                                ref emptyDeviceMessage, ref invalidConditionMessage);
                        countOfPartObject++;
                        // Gets the drawn screen, not the label, because this check needs the
                        // screen's other parts or its own context.
                        CheckLineChartDateTimeDataDisplayCount(com, screen);
                        break;
                    }
                case "QRCODEDISPLAY":
                    {
                        countOfPartObject++;
                        this.CheckForEmptyDevicesForQRCodeDisplay(com, screenName,
                                ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                                ref emptyDeviceMessage, ref invalidConditionMessage);

                        break;
                    }
                case "NUMERICALINPUT":
                    {
                        numaricalInputCountInScreen++;
                        this.CheckNumericalInputForEmptyDevices(com,
                            screenName, ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                            ref emptyDeviceMessage, ref invalidConditionMessage);
                        // Part data is expected to be a NumericalInputCDC; the result goes
                        // straight to IsInvalidNumericalInput.
                        var numericalInputCDC = (com as PartObjectComponent).partDataCDC as NumericalInputCDC;
                        if (this.IsInvalidNumericalInput(numericalInputCDC))
                        {
                            // numCharCountInScreen is shared by numerical and character inputs, so
                            // it counts invalid inputs of both kinds.
                            numCharCountInScreen++;
                        }
                        countOfPartObject++;

                        break;
                    }
                case "CHARACTERINPUT":
                    {
                        // characterInputCDC is used below without a null test, so the part data
                        // must be a CharacterInputCDC.
                        CharacterInputCDC characterInputCDC = (com as PartObjectComponent).partDataCDC as CharacterInputCDC;
                        IScreen iScreen = screen.GetComponent();
                        characterInputCountInScreen++;
                        this.CheckCharacterInputForEmptyDevices(com,
                            screenName, ref IsEmptyConditionFound, ref IsInvalidConditionFound,
                            ref emptyDeviceMessage, ref invalidConditionMessage);
                        if (this.IsInvalidCharacterInput(characterInputCDC))
                        {
                            numCharCountInScreen++;
                        }
                        countOfPartObject++;

                        // ASCII inputs are counted as user-name fields and ASCIIByMask inputs as
                        // password fields; any other input method changes no counter.
                        if (WindOINV3.CDC.Helper.IsPasswordInputScreen(iScreen))
                        {
                            if (characterInputCDC.CharacterInputMethod == CharacterInputMethodType.ASCII)
                            {
                                passwordInputScreenCheckInfo.userNameAsDisplayCharacterInputCountInPasswordInputScreen++;
                            }
                            else if (characterInputCDC.CharacterInputMethod == CharacterInputMethodType.ASCIIByMask)
                            {
                                passwordInputScreenCheckInfo.passwordAsDisplayCharacterInputCountInPasswordInputScreen++;
                            }
                        }
                        else
                        {
                            // On other screens the part name is also listed so each misplaced
                            // field can be named later.
                            if (characterInputCDC.CharacterInputMethod == CharacterInputMethodType.ASCII)
                            {
                                passwordInputScreenCheckInfo.userNameAsDisplayCharacterInputCountInOtherScreen++;
                                passwordInputScreenCheckInfo.userNameAsDisplayCharacterInputUseInOtherScreenInfo.Add(characterInputCDC.PartName);
                            }
                            else if (characterInputCDC.CharacterInputMethod == CharacterInputMethodType.ASCIIByMask)
                            {
                                passwordInputScreenCheckInfo.passwordAsDisplayCharacterInputCountInOtherScreen++;
                                passwordInputScreenCheckInfo.passwordAsDisplayCharacterInputUseInOtherScreenInfo.Add(characterInputCDC.PartName);
                            }
                        }
                        break;
                    }
                case "KEYPAD":
                    {
                        // Only KEYBUTTON members are validated, and each goes through the full
                        // key-button case, so it raises the button and part counts and its
                        // password tallies; other members are skipped.
                        IEnumerable<IComponent> subComponents = (com as KeyPadComponent).subComponentsList;
                        foreach (IComponent subcomp in subComponents)
                        {

                            if (subcomp.ComponentType == "KEYBUTTON")
                            {
                                this.ValidationOfPartObject(screen, nameOfScreen, subcomp, ref selectorSwitchCountInProject,
                                    ref buttonCountInproject, ref alarmLogListCountInScrren,
                                    ref numCharCountInScreen, ref potentioMeterCountInScreen,
                                    ref numaricalInputCountInScreen, ref characterInputCountInScreen,
                                    ref countOfPartObject, ref videoDisplayChannelType, ref dataLogDisplayCountInScreen);
                            }
                        }
                        break;
                    }
                case "GROUP":
                    {
                        // Each member is validated with the same ref tallies, so parts inside
                        // groups count like parts placed directly on the screen.
                        IEnumerable<IComponent> lstComp1 = (com as GroupComponent).ComponentList;
                        foreach (IComponent subcomp in lstComp1)
                        {

                            this.ValidationOfPartObject(screen, nameOfScreen, subcomp, ref selectorSwitchCountInProject,
                                ref buttonCountInproject, ref alarmLogListCountInScrren,
                                ref numCharCountInScreen, ref potentioMeterCountInScreen,
                                ref numaricalInputCountInScreen, ref characterInputCountInScreen,
                                ref countOfPartObject, ref videoDisplayChannelType, ref dataLogDisplayCountInScreen);
                            // The loop stops right after validating the first selector switch or
                            // potentiometer; for a group of bit button, selector switch and lamp,
                            // the lamp is never validated or counted.
                            if (subcomp.ComponentType == "SELECTORSWITCH")
                                break;

                            if (subcomp.ComponentType == "POTENTIOMETER")
                                break;
                        }
                        break;
                    }
                case "VIDEODISPLAY":
                    {
                        // The checker returns the empty-device message and sets the flags it gets.
                        emptyDeviceMessage = this.CheckVideoDisplayForEmptyDevices(screenName,
                          ref IsEmptyConditionFound, com, ref IsInvalidConditionFound);


                        // A video display with an empty device is neither counted nor given a
                        // channel entry.
                        if (!IsEmptyConditionFound)
                        {
                            countOfPartObject++;
                            VideoDisplayCDC videoDisplayCDC = (com as VideoDisplayComponent).partDataCDC as VideoDisplayCDC;
                            VideoDisplayChannelType channelType = VideoDisplayChannelType.Channel1;
                            // A real channel is chosen only for movie playback from the external
                            // input: SelectedChannel 0 gives Channel1 and any other value
                            // Channel2. Every other mode records InvalidChannel.
                            if (videoDisplayCDC.PlayMode == PlayMode.MOVIE_PLAYBACK
                                && videoDisplayCDC.DisplayInput == DisplayInput.EXT)
                            {
                                channelType = videoDisplayCDC.SelectedChannel == 0 ? VideoDisplayChannelType.Channel1 : VideoDisplayChannelType.Channel2;
                            }
                            else
                            {
                                channelType = VideoDisplayChannelType.InvalidChannel;
                            }
                            videoDisplayChannelType.Add(channelType);
                        }

                        // The size warning is checked whether or not a device was missing and is
                        // reported as a warning, not an error.
                        if (WNVManager.Default.IsSizeWarningByVideoInput(
                                (com as WindOINV3.Data.DataObjects.ShapeComponents.VideoDisplayComponent).partDataCDC as VideoDisplayCDC) == true)
                        {
                            AddPartObjectMessage((XMLResourceManager.Default.GetMLString(
                                "WNV_VIDEO_DISPLAY_HG5G4G3GV_SIZE_WARNING_50")), com, screen, Severity.Warning);
                        }

                        break;
                    }
                case "DATALOGDISPLAY":
                    {
                        // Data log displays raise both the part count and their own display count,
                        // whatever the device check finds.
                        countOfPartObject++;
                        emptyDeviceMessage = this.CheckForEmptyDevicesInDataLogDisplay(
                                screenName, ref IsEmptyConditionFound, com);
                        dataLogDisplayCountInScreen++;
                        break;
                    }
            }
            // Reporting order is fixed: empty device, then invalid condition, then security, each
            // at most once per part.
            if (IsEmptyConditionFound)
            {
                AddPartObjectMessage(emptyDeviceMessage + emptyDeviceError, com, screen, Severity.Error);
            }

            if (IsInvalidConditionFound)
            {
                AddPartObjectMessage(invalidConditionMessage, com, screen, Severity.Error);
            }

            if (securityFlag == true)
            {
                AddPartObjectMessage(conditionMessage, com, screen, Severity.Error);
            }
        }
        private void CheckMessageDisplayForInvalidVariable(IComponent com, IDrawScreen screen, string nameOfScreen)
        {
            WindOINV3.Common.CDC.DataDisplayCDC.MessageDisplayCDC messageDisplayCDC = (com as PartObjectComponent).partDataCDC as WindOINV3.Common.CDC.DataDisplayCDC.MessageDisplayCDC;
            int maxCountOfMesgDisplayChannel = messageDisplayCDC.ChannelInfoStruct.Count;
            if (!ValidateMessage(messageDisplayCDC.TextMessage, ref maxCountOfMesgDisplayChannel))
            {
                string message = nameOfScreen + " " + screen.GetComponent().Number + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + com.Name + XMLResourceManager.Default.GetMLString("WNV_MESSAGE_DISPLAY_VARIABLE_ERROR_50");
                AddPartObjectMessage(message, com, screen, Severity.Error);
            }
            else if (maxCountOfMesgDisplayChannel != 0)
            {
                string message = nameOfScreen + " " + screen.GetComponent().Number + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + com.Name + XMLResourceManager.Default.GetMLString("WNV_MESSAGE_DISPLAY_VARIABLE_ERROR_50");
                AddPartObjectMessage(message, com, screen, Severity.Error);
            }
        }
        /// <summary>
        /// Validate Message Text
        /// </summary>
        /// <param name="message"></param>
        /// <param name="maxMesgDispChannels"></param>
        /// <returns>true (valid message) false (invalid message)</returns>
        private bool ValidateMessage(string message, ref int maxMesgDispChannels)
        {
            // Scans left to right; an empty text is valid and leaves the count unchanged.
            bool Isvalid = true;
            int length = message.Length;
            int count = 0;
            // A text of one backslash is invalid; the loop's trailing-backslash branch gives the
            // same result.
            if (length > 0 && message[length - 1] == '\\'
                && length == 1)
            {
                Isvalid = false;
            }
            for (count = 0; count < length; count++)
            {
                // A backslash must be followed by another backslash or by @, and any other
                // follower makes the text invalid.
                if (message[count] == '\\')
                {
                    if (count != length - 1)
                    {
                        if (message[count + 1] != '\\' && message[count + 1] != '@')
                        {
                            Isvalid = false;
                        }
                        else if (message[count + 1] == '@')
                        {
                            // Each \@ takes one channel from the caller's count.
                            maxMesgDispChannels--;
                        }
                        // Skips the escaped character so a doubled backslash is read as one
                        // escape: in "\\@" the @ after the pair is plain text and takes no
                        // channel.
                        count++;
                    }
                    else
                    {
                        // A backslash in the last position has no follower, so the text is
                        // invalid.
                        Isvalid = false;
                    }
                }
            }
            return Isvalid;
        }
        private void CheckScriptCommandForInvalidScriptID(IComponent com,
            ScriptCommandCDC scriptCommandCDC, IDrawScreen screen, string nameOfScreen)
        {
            // ScriptID 0 skips the check entirely, so zero is never reported as missing.
            bool exists = false;
            if (scriptCommandCDC.ScriptID != 0)
            {
                // Reloads the shared scriptList field from WNVManager on each call, then scans it
                // in order for an entry whose ScriptId matches.
                this.scriptList = WindOINV3.WNVManager.Default.ScriptListWNV;
                for (int loop = 0; loop < this.scriptList.Count; loop++)
                {

                    if (this.scriptList.ElementAt(loop).Value.ScriptId == (int)scriptCommandCDC.ScriptID)
                    {
                        exists = true;
                        break;
                    }
                }
                if ((!exists))
                {
                    // The localized format gets the missing ID, and then the screen and part
                    // prefix is put in front.
                    string message = string.Format(
                        XMLResourceManager.Default.GetMLString("WNV_INVALID_SCRIPT_COMMAND_ERROR_50"), scriptCommandCDC.ScriptID);
                    message = nameOfScreen + " " + screen.GetComponent().Number + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + com.Name +
                        message;
                    AddPartObjectMessage(message, com, screen, Severity.Error);
                }
            }
        }
        /// <summary>
        /// Two separate checks: key code -1 is reported under the part name from the part data, and
        /// two further codes are reported under the component name when any interface uses the OI
        /// link slave protocol.
        /// </summary>
        private void CheckKeyButtonForNonKeyType(IComponent com, KeyButtonCDC keyButtonCDC,
            IDrawScreen screen, string nameOfScreen)
        {
            int count;

            if (keyButtonCDC.KeyCode == -1)
            {
                string message = nameOfScreen + " " + screen.GetComponent().Number + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + keyButtonCDC.PartName +
                                         XMLResourceManager.Default.GetMLString("WNV_KEYBUTTON_ERROR_50");
                AddPartObjectMessage(message, com, screen, Severity.Error);
            }
            // Scans every communication interface in the project settings; the first interface
            // with the slave protocol and a matching key code ends the scan, so that error is
            // reported at most once per key button.
            count = WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count();
            for (int Loop = 0; Loop < count; Loop++)
            {
                if (WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[Loop].SelectableProtocol == eSelectableProtocol.E_PROTOCOL_OI_LINK_SLAVE)
                {
                    if (keyButtonCDC.KeyCode == 65474 || keyButtonCDC.KeyCode == 65475)
                    {
                        string message = nameOfScreen + " " + screen.GetComponent().Number + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + com.Name +
                                               XMLResourceManager.Default.GetMLString("WNV_PLCOILINKSLAVE_ERROR_50");
                        AddPartObjectMessage(message, com, screen, Severity.Error);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Assumes the part data is a MultiFunctionButtonCDC; an empty LstCommandType gives one
        /// error naming the part.
        /// </summary>
        private void CheckMultiButtonAndCommandForZeroCommands(IComponent com, IDrawScreen screen, string nameOfScreen)
        {
            MultiFunctionButtonCDC multiFunctionButtonCDC = (com as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC as MultiFunctionButtonCDC;

            if (multiFunctionButtonCDC.LstCommandType.Count == 0)
            {
                string message = nameOfScreen + " " + screen.GetComponent().Number + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + multiFunctionButtonCDC.PartName +
                                         XMLResourceManager.Default.GetMLString("WNV_MULTICOMMANT_AND_MULITIBUTTON_50");
                AddPartObjectMessage(message, com, screen, Severity.Error);
            }
        }
        /// <summary>
        /// The first parameter receives the screen label prefix from the caller and starts both
        /// messages. The device must pass IsInvalidDeviceAddress with the "WORD_RW" kind.
        /// </summary>
        private void CheckPotentiometerForEmptyDevices(string deviceAddress,
            ref bool emptyDeviceFound, IComponent comp, ref bool invalidConditionFound,
            ref string emptyDeviceMessage, ref string invalidConditionMessage)
        {
            PotentiometerCDC potentiometerCDC = (comp as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC as PotentiometerCDC;
            // check for empty devices
            if (IsInvalidDeviceAddress(potentiometerCDC.DestinationDeviceString, "WORD_RW", true, false))
            {
                emptyDeviceFound = true;
                emptyDeviceMessage = deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") +
                    " " + potentiometerCDC.PartName;
            }

            // check for invalid condition
            TriggerConditionSettingCDC triggerConditionSettingCDC =
                WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(
                potentiometerCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);

            // The condition is invalid when either call fails, one with the third argument false
            // and one with it true. The message gets the label prefix, an empty second argument
            // and the part name.
            if (IsInValidTriggerCondition(potentiometerCDC.TriggerConditionCDC, triggerConditionSettingCDC, false, false) ||
                IsInValidTriggerCondition(potentiometerCDC.TriggerConditionCDC, triggerConditionSettingCDC, true, false))
            {
                invalidConditionFound = true;
                invalidConditionMessage = string.Format(
                XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"),
                deviceAddress, string.Empty, potentiometerCDC.PartName);
            }
        }
    }
}
