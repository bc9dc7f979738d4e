/*
 * Checks three data classes without any editor: daylight saving settings written to bytes and read
 * back, a weekly timer configuration copied by DeepClone, and a rung finding a horizontal line
 * from a cell it covers. Each test builds its objects fresh, so no state is shared between them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CommonClasses.DataClasses;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using Xunit;

namespace WindLDR.Tests
{
    public class LadderDataTests
    {
        [Fact]
        public void DaylightSavingSetting_IsSavedInTheFunctionAreaAndReadBack()
        {
            // Times go in through properties, while the region and each start and end rule go in
            // through the string setters below.
            var dst = new DSTSettings { DstEnabled = true, DstStartTime = 2, DstEndTime = 3 };
            dst.SetDSTRegion("EUROPE");
            dst.SetDSTStartMonth("March");
            dst.SetDSTStartWeek("DST_LAST");
            dst.SetDSTStartDayOfWeek("DST_SUNDAY");
            dst.SetDSTEndMonth("October");
            dst.SetDSTEndWeek("DST_LAST");
            dst.SetDSTEndDayOfWeek("DST_SUNDAY");

            byte[] saved = dst.GetBinaryData();
            // All eight bytes are fixed exactly, so any change to the byte layout fails here
            // rather than on a PLC.
            Assert.Equal(new byte[] { 0x17, 2, 0x03, 0x61, 3, 0x0A, 0x61, 0 }, saved);

            var readBack = new DSTSettings();
            // A fresh instance reads only the bytes, so every value checked below must have come
            // through them.
            readBack.SetBinaryData(saved);

            Assert.True(readBack.DstEnabled);
            Assert.Equal("EUROPE", readBack.GetDSTRegion());
            Assert.Equal(DSTSettings.DstMonth.March, readBack.DstStartMonth);
            Assert.Equal(DSTSettings.DstWeek.Last, readBack.DstStartWeek);
            Assert.Equal(DSTSettings.DstDoW.Sunday, readBack.DstEndDoW);
            Assert.Equal(DSTSettings.DstMonth.October, readBack.DstEndMonth);
            Assert.Equal(3, readBack.DstEndTime);
            // Writing the read-back settings again gives the same bytes, so reading and writing
            // undo each other for this setting.
            Assert.Equal(saved, readBack.GetBinaryData());
        }

        [Fact]
        public void WeeklyTimerParameters_AreStoredAndTheCopyStandsApart()
        {
            // One parameter that switches on at 8:30 and off at 17:00 on Monday.
            var monday = new WeeklyParameter { PropertyIndex = 0, OnSettingTime = new TimeSpan(8, 30, 0), OFFSettingTime = new TimeSpan(17, 0, 0) };
            monday.OnSettingDay.Add("Monday");
            monday.OFFSettingDay.Add("Monday");
            var config = new WeeklyTimerConfiguration { IsPulseOutChecked = true };
            config.SetParameterList(new List<WeeklyParameter> { monday });

            // Only the copy is changed below. The original keeping "Monday" alone and 8:30 shows
            // that the parameter objects and their day lists are not shared.
            var copy = (WeeklyTimerConfiguration)config.DeepClone();
            copy.GetParameterData()[0].OnSettingDay.Add("Tuesday");
            copy.GetParameterData()[0].OnSettingTime = new TimeSpan(9, 0, 0);

            // One parameter in the list gives one tab.
            Assert.Equal(1, config.NumberOfParameterTabs);
            Assert.True(copy.IsPulseOutChecked);
            Assert.Equal(new[] { "Monday" }, config.GetParameterData()[0].OnSettingDay);
            Assert.Equal(new TimeSpan(8, 30, 0), config.GetParameterData()[0].OnSettingTime);
            // The copy keeps the values that were not touched.
            Assert.Equal(new TimeSpan(17, 0, 0), copy.GetParameterData()[0].OFFSettingTime);
        }

        // A horizontal line drawn over two columns is found from the cell it passes through.
        [Fact]
        public void HorizontalLine_FoundFromACellItPassesThrough()
        {
            var rung = new Rung(0);
            // The line starts at column 0 and is 2 long, so it covers columns 0 and 1.
            var line = new HorizontalLine(new Point(0, 0), 2);
            rung.AddRungElement(line);

            // Column 1 is not where the line starts, so the lookup has to match any cell the line
            // covers. A result of -1 means no line was found.
            int index = rung.FindHorizontalLinePassingThrough(new Point(1, 0));
            Assert.NotEqual(-1, index);
            // Same requires the very element that was added, not an equal copy.
            Assert.Same(line, rung.GetRungElement(index));
        }
    }
}
