/*
 * Runs one step of converting an old project to a newer format, with one method per converter
 * version. Each VersionUpForNV method posts a progress message and saves the shared
 * SerializationManagerBase.Default. It then installs that version's serialization manager as the
 * default and calls the version's Init and ConverterFiles methods. Any exception is logged, and
 * the saved default is put back in a finally block. Each method then resets the WindOINV3
 * serialization manager and returns true only if both calls finished without throwing. The Init
 * methods set up the version-specific manager with the old project name, the temporary folder and
 * the OI type read from the version-up project file.
 */
using System;
using System.Diagnostics;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

using System.Windows.Forms;

using TriggerConditionManager = WindOINV3.TriggerConditionManager.TriggerConditionManager;
using ErrorType = WindLDR.Globals.Enums.ErrorType;
using GlobalFunctions = WindLDR.Globals.Functions.GlobalFunctions;
using CDCHelper = WindOINV3.CDC.Helper;
using WNVManagerConstants = WindOINV3.Common.Enums.WNVManagerConstants;
using SerializationManagerBase = WindOINV4.VersionUpBase.Core.SerializationManagerBase;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Version up dialog handler
    /// </summary>
    partial class VersionUpProcessDialogHandlers
    {
        /// <summary>
        /// Version up an old project for N4-V1.1.0 between version for N4-V1.1.0 version
        /// </summary>
        /// <returns>true if version up process was success, otherwise false</returns>
        private bool VersionUpForNV110()
        {
            // The flag stays false unless both the init step and the file conversion return
            // without throwing. An exception skips the assignment to true and lands in the catch,
            // so callers learn of a failure only through this return value and the error log.
            bool result = false;
            // The progress entry is posted before any conversion work, with projectFilePath
            // formatted into versionUpConvertingProjectMessage and an empty second argument. This
            // call sits outside the try, so an exception from it reaches the caller instead of
            // being logged, and the global default has not been changed yet.
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            // The current global manager is captured before the swap so that the finally block can
            // restore it however the try block ends.
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                // From here until the finally block, SerializationManagerBase.Default refers to
                // the V110 converter's manager. InitVersionUpForNV110 configures
                // SerializationManager110.Default by its concrete type, not through this base
                // property.
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V110.Core.SerializationManager110.Default;
                // Init runs before the file conversion. It gives the V110 manager the old project
                // name and the temporary paths, and reads the OI type from the file named by
                // VersionUpProjectName.
                InitVersionUpForNV110();
                ConverterFilesForNV110();
                result = true;
            }
            catch(Exception ex)
            {
                // Every exception type is caught and recorded with its message and stack trace as
                // ErrorType.Exception, with null as the second argument. Nothing is rethrown, so
                // control goes on to the finally block and then to the reset call.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                // Restoring in finally means the V110 manager does not stay the global default
                // after this step, on success and on failure alike.
                SerializationManagerBase.Default = previousSerializationManager;
            }
            // This runs after the restore on both the success path and the caught-failure path,
            // because the catch swallows every exception. It resets
            // WindOINV3.Serialization.SerializationManager, which is a separate type from the
            // SerializationManagerBase default that was just restored.
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();

            return result;
        }

        /// <summary>
        /// Version up an old project for N4-V1.2.0 between version for N4-V1.2.0 version
        /// </summary>
        /// <returns>true if version up process was success, otherwise false</returns>
        private bool VersionUpForNV120()
        {
            // Follows the same sequence as VersionUpForNV110, changing only the converter types,
            // so a change to the error handling or the restore order has to be made in every
            // version method.
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                // Installs SerializationManager120.Default as the base default.
                // InitVersionUpForNV120 then sets its old project name and temporary paths before
                // ConverterFilesForNV120 is called.
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V120.Core.SerializationManager120.Default;
                InitVersionUpForNV120();
                ConverterFilesForNV120();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                // The restore comes before the reset below, so the reset runs with the previous
                // default already back in place.
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();

            return result;
        }

        /// <summary>
        /// Version up an old project to N4-V1.3.0 between version for N4-V1.3 version
        /// </summary>
        /// <returns>true if version up process was success, otherwise false</returns>
        private bool VersionUpForNV130()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                // The V130 manager becomes the global default only for the init and conversion
                // calls that follow.
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V130.Core.SerializationManager130.Default;
                InitVersionUpForNV130();
                ConverterFilesForNV130();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            // The return value is true only when neither InitVersionUpForNV130 nor
            // ConverterFilesForNV130 threw.
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();
            return result;
        }

        /// <summary>
        /// Version up an old project to N4-V1.4.0 between version for N4-V1.4 version
        /// </summary>
        /// <returns>true if version up process was success, otherwise false</returns>
        private bool VersionUpForNV140()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                // Uses SerializationManager140.Default. Its init and conversion methods are called
                // in the same order as in the other steps, init first.
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V140.Core.SerializationManager140.Default;
                InitVersionUpForNV140();
                ConverterFilesForNV140();
                result = true;
            }
            catch (Exception ex)
            {
                // A failure in the V140 step is only logged here. The caller has to check the
                // false return to stop any further steps.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();
            return result;
        }

        /// <summary>
        /// Version up an old project to N4-V1.5.0 between version for N4-V1.5 version
        /// </summary>
        /// <returns>true if version up process was success, otherwise false</returns>
        private bool VersionUpForNV150()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                // Swaps in SerializationManager150.Default, which is saved nowhere else, so the
                // finally block's restore is what brings back the earlier manager.
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V150.Core.SerializationManager150.Default;
                InitVersionUpForNV150();
                ConverterFilesForNV150();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();

            return result;
        }

        /// <summary>
        /// Version up an old project to N4-V1.7.0 between version for N4-V1.7 version
        /// </summary>
        /// <returns>true if version up process was success, otherwise false</returns>
        private bool VersionUpForNV170()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                // The V170 converter's manager is installed here and replaced by the saved one in
                // finally.
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V170.Core.SerializationManager170.Default;
                InitVersionUpForNV170();
                ConverterFilesForNV170();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();
            return result;
        }

        /// <summary>
        /// Version up an old project to N4-V1.8.0 between version for N4-V1.8 version
        /// </summary>
        /// <returns>true if version up process was success, otherwise false</returns>
        private bool VersionUpForNV180()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                // Installs the V180 manager for InitVersionUpForNV180 and ConverterFilesForNV180.
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V180.Core.SerializationManager180.Default;
                InitVersionUpForNV180();
                ConverterFilesForNV180();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();

            return result;
        }

        /// <summary>
        /// Version up an old project to N4-V1.9.0 between version for N4-V1.9 version
        /// </summary>
        /// <returns>true if version up process was success, otherwise false</returns>
        private bool VersionUpForNV190()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                // Installs the V190 manager. The rest of the method matches the other version
                // steps.
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V190.Core.SerializationManager190.Default;
                InitVersionUpForNV190();
                ConverterFilesForNV190();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();

            return result;
        }

        /// <summary>
        /// Version up an old project to N4-V0.11.0
        /// </summary>
        /// <returns>true if version up process was success, otherwise false</returns>
        private bool VersionUpForNV0110()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                // The V0110 converter uses a manager type named SerializationManagerV0110, but it
                // is installed and restored exactly like the V1xx managers.
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V0110.Core.SerializationManagerV0110.Default;
                InitVersionUpForNV0110();
                ConverterFilesForNV0110();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();

            return result;
        }

        /// <summary>
        /// Version up an old project to N4-V0.11.1
        /// </summary>
        /// <returns>true if version up process was success, otherwise false</returns>
        private bool VersionUpForNV0111()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                // Installs SerializationManagerV0111.Default for the init and conversion calls of
                // this step.
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V0111.Core.SerializationManagerV0111.Default;
                InitVersionUpForNV0111();
                ConverterFilesForNV0111();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();
            return result;
        }


        /// <summary>
        /// Converts with the V0112 converter using the same save, swap, init, convert, log, restore
        /// and reset sequence as the documented version steps. Returns true only if
        /// InitVersionUpForNV0112 and ConverterFilesForNV0112 both complete without throwing.
        /// </summary>
        private bool VersionUpForNV0112()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V0112.Core.SerializationManagerV0112.Default;
                InitVersionUpForNV0112();
                ConverterFilesForNV0112();
                result = true;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a V0112 failure is reported to the
                // caller only as a false return.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();

            return result;
        }
        /// <summary>
        /// Converts with the V0113 converter. An exception from its init or file conversion is
        /// logged, the previous global manager is restored, and false is returned.
        /// </summary>
        private bool VersionUpForNV0113()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                // SerializationManagerV0113.Default stays the global default only until the
                // finally block runs.
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V0113.Core.SerializationManagerV0113.Default;
                InitVersionUpForNV0113();
                ConverterFilesForNV0113();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();

            return result;
        }   
        /// <summary>
        /// Converts with the V0114 converter. The progress message is posted before the swap, and
        /// the WindOINV3 serialization manager is reset after the restore.
        /// </summary>
        private bool VersionUpForNV0114()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V0114.Core.SerializationManagerV0114.Default;
                InitVersionUpForNV0114();
                ConverterFilesForNV0114();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();

            return result;
        }
        /// <summary>
        /// Converts with the V0115 converter and returns whether its init and file conversion both
        /// finished without an exception.
        /// </summary>
        private bool VersionUpForNV0115()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V0115.Core.SerializationManagerV0115.Default;
                InitVersionUpForNV0115();
                ConverterFilesForNV0115();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();

            return result;
        }
        /// <summary>
        /// Converts with the V0201 converter, installing SerializationManagerV0201.Default around
        /// its init and file conversion calls.
        /// </summary>
        private bool VersionUpForNV0201()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V0201.Core.SerializationManagerV0201.Default;
                InitVersionUpForNV0201();
                ConverterFilesForNV0201();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();

            return result;
        }
        /// <summary>
        /// Converts with the V0202 converter. The saved default is restored in finally whether or
        /// not the conversion threw.
        /// </summary>
        private bool VersionUpForNV0202()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V0202.Core.SerializationManagerV0202.Default;
                InitVersionUpForNV0202();
                ConverterFilesForNV0202();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();

            return result;
        }
        /// <summary>
        /// Converts with the V0203 converter and logs, instead of propagating, any exception from
        /// its init or file conversion.
        /// </summary>
        private bool VersionUpForNV0203()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V0203.Core.SerializationManagerV0203.Default;
                InitVersionUpForNV0203();
                ConverterFilesForNV0203();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();

            return result;
        }
        /// <summary>
        /// Converts with the V0300 converter. The WindOINV3 serialization manager is reset after
        /// every run, including failed ones.
        /// </summary>
        private bool VersionUpForNV0300()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V0300.Core.SerializationManagerV0300.Default;
                InitVersionUpForNV0300();
                ConverterFilesForNV0300();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();

            return result;
        }
        /// <summary>
        /// Converts with the V0301 converter. Unlike the other steps, it also sets the installed
        /// manager's VersionNo from the project's origin and old version before init and file
        /// conversion run.
        /// </summary>
        private bool VersionUpForNV0301()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V0301.Core.SerializationManagerV0301.Default;
                // VersionNo is set to "3.0.1" only when the project is being converted from
                // neither NV2 nor NV3 and oldVersion compares as the same as "3.0.1"; every other
                // case gets "3.0.0". For example, an oldVersion of "3.0.1" with both flags false
                // gives "3.0.1". The same oldVersion while converting from NV3 gives "3.0.0", and
                // an oldVersion of "3.0.0" also gives "3.0.0".
                if ((WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProjectFromNV2 == false) && (WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProjectFromNV3 == false) &&
                    ((CDCHelper.CompareVersionForAABBCC(this.oldVersion, "3.0.1")) == WNVManagerConstants.VersionCompareResult.IsSame))
                {
                    // This is written through SerializationManagerBase.Default after it has been
                    // pointed at the V0301 manager, so the value goes on that manager. It is set
                    // before InitVersionUpForNV0301 and ConverterFilesForNV0301 are called.
                    SerializationManagerBase.Default.VersionNo = "3.0.1";
                }
                else
                {
                    SerializationManagerBase.Default.VersionNo = "3.0.0";
                }
                InitVersionUpForNV0301();
                ConverterFilesForNV0301();
                result = true;
            }
            catch (Exception ex)
            {
                // An exception from the version comparison or from setting VersionNo is also
                // caught here, because both happen inside the try.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();
            return result;
        }
        /// <summary>
        /// Converts with the V0302 converter using the same save, swap, init, convert, log, restore
        /// and reset sequence as the other steps.
        /// </summary>
        private bool VersionUpForNV0302()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V0302.Core.SerializationManagerV0302.Default;
                InitVersionUpForNV0302();
                ConverterFilesForNV0302();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();

            return result;
        }
        /// <summary>
        /// Converts with the V0303 converter. Its result is false whenever InitVersionUpForNV0303
        /// or ConverterFilesForNV0303 throws.
        /// </summary>
        private bool VersionUpForNV0303()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V0303.Core.SerializationManagerV0303.Default;
                InitVersionUpForNV0303();
                ConverterFilesForNV0303();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();
            return result;
        }
        /// <summary>
        /// Converts with the V0304 converter and puts the previous global manager back before
        /// resetting the WindOINV3 serialization manager.
        /// </summary>
        private bool VersionUpForNV0304()
        {
            bool result = false;
            UpdateProgressList(string.Format(versionUpConvertingProjectMessage, projectFilePath), string.Empty);
            SerializationManagerBase previousSerializationManager = SerializationManagerBase.Default;
            try
            {
                SerializationManagerBase.Default = WindOINV4.NV4Converter.V0304.Core.SerializationManagerV0304.Default;
                InitVersionUpForNV0304();
                ConverterFilesForNV0304();
                result = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SerializationManagerBase.Default = previousSerializationManager;
            }
            WindOINV3.Serialization.SerializationManager.ResetSerializationManager();

            return result;
        }

        /// <summary>
        /// Init version up
        /// </summary>
        private void InitVersionUpForNV110()
        {
            // VersionUpProjectName is read once and passed to ReadProjectOITypeFromT2F, so the OI
            // type comes from the project file named there.
            string t2fPath = WNVManager.Default.VersionUpProjectName;
            // The manager is reached through SerializationManager110.Default, not
            // SerializationManagerBase.Default. It receives the old project name held by
            // WNVManager.Default.
            WindOINV4.NV4Converter.V110.Core.SerializationManager110.Default.OldProjectName = WNVManager.Default.OldProjectName;
            // TemporaryFolderPath and OldProjectTemporaryPath both receive the same
            // oldProjectTemporaryFolderPath, so the converter's temporary work and old-project
            // temporary files share one folder.
            WindOINV4.NV4Converter.V110.Core.SerializationManager110.Default.TemporaryFolderPath = this.oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V110.Core.SerializationManager110.Default.OldProjectTemporaryPath = this.oldProjectTemporaryFolderPath;
            // The OI type is read only after the project name and temporary paths have been set on
            // this manager. An exception from the read reaches VersionUpForNV110, which logs it
            // and returns false.
            WindOINV4.NV4Converter.V110.Core.SerializationManager110.Default.ReadProjectOITypeFromT2F(t2fPath);
            // Copies the installation type from the configuration database default into the CDC
            // project settings on WNVManager.Default, so the conversion step runs with the same
            // value.
            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }

        /// <summary>
        /// Init version up
        /// </summary>
        private void InitVersionUpForNV120()
        {
            // Sets up SerializationManager120.Default in the same order as the V110 init: project
            // name, both temporary paths, the OI type read, and then the installation type.
            string t2fPath = WNVManager.Default.VersionUpProjectName;
            WindOINV4.NV4Converter.V120.Core.SerializationManager120.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V120.Core.SerializationManager120.Default.TemporaryFolderPath = this.oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V120.Core.SerializationManager120.Default.OldProjectTemporaryPath = this.oldProjectTemporaryFolderPath;
            // The file path comes from WNVManager.Default.VersionUpProjectName, read at the start
            // of this method.
            WindOINV4.NV4Converter.V120.Core.SerializationManager120.Default.ReadProjectOITypeFromT2F(t2fPath);
            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }
        
        /// <summary>
        /// Init version up
        /// </summary>
        private void InitVersionUpForNV130()
        {
            // Sets up SerializationManager130.Default with the old project name, both temporary
            // paths set to oldProjectTemporaryFolderPath, and the OI type from the version-up
            // project file.
            string t2fPath = WNVManager.Default.VersionUpProjectName;
            WindOINV4.NV4Converter.V130.Core.SerializationManager130.Default.OldProjectName = WNVManager.Default.OldProjectName;
            WindOINV4.NV4Converter.V130.Core.SerializationManager130.Default.TemporaryFolderPath = this.oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V130.Core.SerializationManager130.Default.OldProjectTemporaryPath = this.oldProjectTemporaryFolderPath;
            WindOINV4.NV4Converter.V130.Core.SerializationManager130.Default.ReadProjectOITypeFromT2F(t2fPath);
            // The installation type is copied last, after the OI type has been read, just as in
            // the V110 and V120 init methods.
            WNVManager.Default.projectSettingCDC.InstallationType = WindOINV3.ProjectDB.ConfigurationDataBase.Default.InstallationType;
        }
    }
}
