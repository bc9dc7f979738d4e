/*
 * Creates the drawing object for a component type name. The name is upper-cased with the invariant
 * culture and matched against a fixed list, so any casing selects the same class, while the
 * constructor still receives the name as given. Each created object gets the drawing site through
 * its constructor and again through an object initializer. Unknown names give null, so callers
 * need to check the result, and a null name throws from ToUpperInvariant before the switch.
 */
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using System;
using System.Drawing;
using WindOINV3.Drawing;
using WindOINV3.Common;

namespace WindOINV3.Drawing.Factory
{
    public class DrawFactory
    {
        /// <summary>
        /// arrayforfreehandshape is used only by the regular polygon and free-hand cases; every
        /// other case ignores it, and it defaults to null.
        /// </summary>
        public static IDrawComponent GetDrawComponent(string ComponentTypeName, Point StartPoint, Point EndPoint, DrawingPanel DrawingSite, System.Drawing.Point[] arrayforfreehandshape = null)
        {

            switch (ComponentTypeName.ToUpperInvariant())
            {
                // Basic shapes get a DrawShape built from the two points alone.
                case "LINE":
                case "ARC":
                case "PIE":
                case "RECTANGLE":
                case "CIRCLE":
                    return new DrawShape(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                // Regular polygons also get a DrawShape, with the point array passed to the
                // constructor overload that takes it.
                case "TRIANGLE":
                case "PENTAGON":
                case "DIAMOND":
                case "HEXAGON":
                case "OCTAGON":
                    return new DrawShape(StartPoint, EndPoint, DrawingSite, ComponentTypeName, arrayforfreehandshape) { DrawingSite = DrawingSite };
                case "BITBUTTON":
                    return new DrawBitButton(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "WORDBUTTON":
                    return new DrawWordButton(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "KEYBUTTON":
                    return new DrawKeyButton(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "GOTOSCREENBUTTON":
                    return new DrawGOTOScreenButton(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "PILOTLAMP":
                    return new DrawPilotLamp(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                // Polyline and polygon take the free-hand point array; when the caller omits it,
                // null reaches DrawFreeHandShapes unchanged.
                case "POLYLINE":
                case "POLYGON":
                    return new DrawFreeHandShapes(StartPoint, EndPoint, DrawingSite, ComponentTypeName, arrayforfreehandshape) { DrawingSite = DrawingSite };
                case "PICTURECOMPONENT":
                    return new DrawPicture(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "TEXTCOMPONENT":
                    return new DrawDrawingText(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "MULTISTATELAMP":
                    return new DrawMultiStateLamp(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                // The command-type objects (bit, word, timer, go-to-screen, script, multi and
                // print commands) are built from StartPoint only, so EndPoint is ignored for them.
                case "BITCOMMAND":
                    return new DrawBitWriteCommand(StartPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "WORDCOMMAND":
                    return new DrawWordWriteCommand(StartPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "TIMER":
                    return new DrawTimer(StartPoint,  DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "GOTOSCREENCOMMAND":
                    return new DrawGOTOScreenCommand(StartPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "SCRIPTCOMMAND":
                    return new DrawScriptCommand(StartPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "FILL":
                    return new DrawFillShape(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "GROUP":
                    return new DrawGroupComponent(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "MESSAGEDISPLAY":
                    return new DrawMessageDisplay(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "MESSAGESWITCHINGDISPLAY":
                    return new DrawMessageSwitchingDisplay(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "NUMERICALDISPLAY":
                    return new DrawNumericalDisplay(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "CALENDAR":
                    return new DrawCalendar(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "MULTIBUTTON":
                    return new DrawMultiButton(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "MULTICOMMAND":
                    return new DrawMultiCommand(StartPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "KEYPAD":
                    return new DrawKeypadComponent(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "CHARACTERINPUT":
                    return new DrawCharacterInput(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "NUMERICALINPUT":
                    return new DrawNumericalInput(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "METER":
                    return new DrawMeter(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "POTENTIOMETER":
                    return new DrawPotentiometer(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "ALARMLOGDISPLAY":
                    return new DrawAlramLogDisplay(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "ALARMLISTDISPLAY":
                    return new DrawAlramListDisplay(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "PRINTCOMMAND":
                    return new DrawPrintCommand(StartPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "PRINTBUTTON":
                    return new DrawPrintButton(StartPoint, EndPoint, DrawingSite, ComponentTypeName) {  DrawingSite = DrawingSite };
                // Each chart type maps to its own class and is built from both points.
                case "PIECHART":
                    return new DrawPieChart(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "BARCHART":
                    return new DrawBarChart(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "SELECTORSWITCH":
                    return new DrawSelectorSwitch(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "PICTUREDISPLAY":
                    return new DrawPictureDisplay(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "LINECHART":
                    return new DrawLineChart(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "VIDEODISPLAY":
                    return new DrawVideoDisplay(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                case "DATALOGDISPLAY":
                    return new DrawDataLogDisplay(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                // QR code displays go to DrawQRCodeDisplay, whose constructor squares its
                // selection rectangle.
                case "QRCODEDISPLAY":
                    return new DrawQRCodeDisplay(StartPoint, EndPoint, DrawingSite, ComponentTypeName) { DrawingSite = DrawingSite };
                // Any name not listed returns null rather than throwing.
                default:
                    return null;
            }
        }
    }
}
