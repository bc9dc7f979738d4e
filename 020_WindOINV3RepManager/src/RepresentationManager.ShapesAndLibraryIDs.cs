/*
 * Turns bracketed, comma-separated shape descriptors into representation shapes and colours, works
 * out which view INI file and part name apply to an entity type, and checks default image library
 * IDs against the representation map. Each shape parser first flattens its input with
 * getStringWithoutBracketsAndComma, splits it on single spaces, and reads tokens by fixed
 * position; when too few tokens are present it falls back to zero coordinates and empty colour
 * strings. Part-name resolution maps an entity type to a colour or mono INI file name and stores
 * its upper-case base name in m_CurrentPartName. UpdatePartImageNameInCDC then uses that name,
 * under a lock, to look up a representation in partsMap. CheckLibraryIDFromINIFile dispatches by
 * INI file name to per-object checkers, which replace any ID that IsLibraryIDinMap rejects with a
 * fixed fallback ID in the colour or mono default properties of WindOINV4OptionsCDC.Instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ProjectDB;

namespace WindOINV3.RepManager
{
    public partial class RepresentationManager
    {

        /// <summary>
        /// Flattens a descriptor such as "(10,20)(30,40)" into space-separated tokens. ")(" becomes
        /// " 10,20 30,40)" after its first step, then "(", ")" and "," each become a space, and
        /// Trim gives "10 20 30 40". Tokens must be separated by exactly one of these characters.
        /// Input like "10, 20" keeps an extra space, so Split(' ') yields an empty element, and the
        /// int.Parse calls in the callers reject it with a FormatException.
        /// </summary>
        private string getStringWithoutBracketsAndComma(string str)
        {
            // This replacement runs before the single-character ones so that two adjacent groups
            // are joined by one space instead of two, which would otherwise leave an empty token
            // between them.
            str = str.Replace(")(", " ");
            str = str.Replace('(', ' ');
            str = str.Replace(')', ' ');
            str = str.Replace(',', ' ');
            // Removes the spaces left by the outer brackets so the first and last tokens are not
            // empty after Split.
            str = str.Trim();
            return str;
        }

        /// <summary>
        /// Builds a VBCOLOR from two colour triplets written one after another, e.g.
        /// "(7,3,0)(1,2,4)" gives the tokens 7 3 0 1 2 4. The first token becomes Lum and the
        /// second Hue.
        /// </summary>
        private VBCOLOR getVBCOLOR(string actualString)
        {
            actualString = getStringWithoutBracketsAndComma(actualString);
            string[] strPartArray = actualString.Split(' ');
            int Hue = 0;
            int Lum = 0;
            int Sat = 0;
            int altHue = 0;
            int altLum = 0;
            int atlSat = 0;

            // Needs at least six tokens; with fewer, every component stays 0 and both triplets are
            // built from zeros, without any exception.
            if (strPartArray.Length > 5)
            {
                Lum = int.Parse(strPartArray[0]);
                Hue = int.Parse(strPartArray[1]);
                Sat = int.Parse(strPartArray[2]);
                altHue = int.Parse(strPartArray[3]);
                altLum = int.Parse(strPartArray[4]);
                atlSat = int.Parse(strPartArray[5]);
            }
            // The second triplet is built from tokens 3, 4 and 5 in that order, passed in the same
            // argument positions as Lum, Hue and Sat of the first.
            return new VBCOLOR(new VBCOLORTRIPLET(Lum, Hue, Sat), new VBCOLORTRIPLET(altHue, altLum, atlSat));
        }

        /// <summary>
        /// Parses a plate colour in which only the first one or two tokens matter: the first goes
        /// to Lum, an optional second to Hue, and Sat is always passed as 0.
        /// </summary>
        private VBCOLORTRIPLET getPlateVBCOLORTRIPLET(string actualstring)
        {
            actualstring = getStringWithoutBracketsAndComma(actualstring);
            string[] strPartArray = actualstring.Split(' ');
            int Hue = 0;
            int Lum = 0;
            int Sat = 0;
            // The first token is parsed unconditionally, so a non-numeric first token throws a
            // FormatException here instead of falling back to a default.
            Lum = int.Parse(strPartArray[0]);
            if (strPartArray.Length > 1)
            {
                Hue = int.Parse(strPartArray[1]);
            }
            return new VBCOLORTRIPLET(Lum, Hue, Sat);
        }

        /// <summary>
        /// Parses "(X1,Y1)(X2,Y2)(lum,hue,sat)(shadow)" into an RMBox. For example,
        /// "(10,20)(110,80)(7,3,0)(1)" flattens to "10 20 110 80 7 3 0 1", giving corners (10,20)
        /// and (110,80), colour strings "7","3","0" and Shadow 1.
        /// </summary>
        private RepresentationClasses.RMShape GetBox(string actualString)
        {
            actualString = getStringWithoutBracketsAndComma(actualString);
            int X1 = 0;
            int Y1 = 0;
            int X2 = 0;
            int Y2 = 0;
            int Shadow = 0;
            string lum = string.Empty;
            string hue = string.Empty;
            string sat = string.Empty;
            string[] strPartArray = actualString.Split(' ');
            // Eight tokens are required; with fewer, the box spans (0,0) to (0,0) with Shadow 0,
            // and SetColorTripletValues receives three empty strings.
            if (strPartArray.Count() > 7)
            {
                X1 = int.Parse(strPartArray[0]);
                Y1 = int.Parse(strPartArray[1]);
                X2 = int.Parse(strPartArray[2]);
                Y2 = int.Parse(strPartArray[3]);
                // Colour components stay as raw strings; converting them is left to
                // SetColorTripletValues on the shape.
                lum = strPartArray[4];
                hue = strPartArray[5];
                sat = strPartArray[6];
                Shadow = int.Parse(strPartArray[7]);
            }
            RepresentationClasses.RMBox box = new RepresentationClasses.RMBox(new Point(X1, Y1), new Point(X2, Y2)) { Shadow = Shadow };
            box.SetColorTripletValues(lum, hue, sat);
            return box;
        }

        /// <summary>
        /// Same layout as GetBox, followed by two more tokens that give an X/Y offset applied to
        /// the shape.
        /// </summary>
        private RepresentationClasses.RMShape GetBox2(string actualString)
        {
            actualString = getStringWithoutBracketsAndComma(actualString);
            int X1 = 0;
            int Y1 = 0;
            int X2 = 0;
            int Y2 = 0;
            int Shadow = 0;
            int XOffset = 0;
            int YOffset = 0;
            string lum = string.Empty;
            string hue = string.Empty;
            string sat = string.Empty;
            string[] strPartArray = actualString.Split(' ');
            // All ten tokens must be present; if only the eight GetBox-style tokens are given, the
            // whole shape falls back to zeros, not just the offset.
            if (strPartArray.Count() > 9)
            {
                X1 = int.Parse(strPartArray[0]);
                Y1 = int.Parse(strPartArray[1]);
                X2 = int.Parse(strPartArray[2]);
                Y2 = int.Parse(strPartArray[3]);
                lum = strPartArray[4];
                hue = strPartArray[5];
                sat = strPartArray[6];
                Shadow = int.Parse(strPartArray[7]);
                XOffset = int.Parse(strPartArray[8]);
                YOffset = int.Parse(strPartArray[9]);
            }
            RepresentationClasses.RMBox box = new RepresentationClasses.RMBox(new Point(X1, Y1), new Point(X2, Y2)) { Shadow = Shadow };
            box.SetColorTripletValues(lum, hue, sat);
            // Offset is set after construction and colouring, so it is (0,0) whenever the token
            // count check failed.
            box.Offset = new Point(XOffset, YOffset);
            return box;
        }

        /// <summary>
        /// Parses a polyline written as a point count, then that many X/Y pairs, then an optional
        /// lum/hue/sat triple. For example, "(2)(0,0)(50,50)(7,3,0)" flattens to "2 0 0 50 50 7 3
        /// 0", giving points (0,0) and (50,50) and colour "7","3","0".
        /// </summary>
        private RepresentationClasses.RMShape GetPline(string actualString)
        {
            actualString = getStringWithoutBracketsAndComma(actualString);
            List<Point> points = new List<Point>();
            string[] strPartArray = actualString.Split(' ');
            // The count token is parsed without a length check and decides how many points are
            // produced, whether or not that many coordinates follow.
            int noOfDots = int.Parse(strPartArray[0]);
            int X = 0;
            int Y = 0;
            int tempX = 0;
            int tempy = 0;
            for (int loopIndex = 0; loopIndex < noOfDots; loopIndex++)
            {
                // Point i reads X from token 2i+1 and Y from token 2i+2, because token 0 holds the
                // count.
                tempX = 2 * loopIndex + 1;
                tempy = tempX + 1;
                // X and Y are declared outside the loop, so a coordinate missing from the end of
                // the string repeats the previous point's value (0 for the first point) instead of
                // throwing.
                if (strPartArray.Length > tempX)
                {
                    X = int.Parse(strPartArray[tempX]);
                }
                if (strPartArray.Length > tempy)
                {
                    Y = int.Parse(strPartArray[tempy]);
                }
                points.Add(new Point(X, Y));
            }
            // The constructor receives the declared count, which always equals points.Count
            // because the loop adds exactly noOfDots points.
            RepresentationClasses.RMPolyLine line = new RepresentationClasses.RMPolyLine(noOfDots, points);
            string lum = string.Empty;
            string hue = string.Empty;
            string sat = string.Empty;
            // After the loop tempy is 2n, the index of the last point's Y, so the colour triple is
            // read from tokens 2n+1 to 2n+3. With n = 2 that means tokens 5, 6 and 7, and it needs
            // at least eight tokens. When the count is 0, tempy stays 0 and the colour is read
            // from tokens 1 to 3.
            if (strPartArray.Length > tempy + 3)
            {
                lum = strPartArray[tempy + 1];
                hue = strPartArray[tempy + 2];
                sat = strPartArray[tempy + 3];
            }
            line.SetColorTripletValues(lum, hue, sat);
            return line;
        }

        /// <summary>
        /// Parses "(X1,Y1)(X2,Y2)(type)" into an RMLine. Five tokens are required, otherwise both
        /// end points are (0,0) and the line type is 0.
        /// </summary>
        public RepresentationClasses.RMShape GetLine(string actualString)
        {
            actualString = getStringWithoutBracketsAndComma(actualString);
            string[] strPartArray = actualString.Split(' ');
            int lineType = 0;
            int X1 = 0;
            int Y1 = 0;
            int X2 = 0;
            int Y2 = 0;
            if (strPartArray.Length > 4)
            {
                X1 = int.Parse(strPartArray[0]);
                Y1 = int.Parse(strPartArray[1]);
                X2 = int.Parse(strPartArray[2]);
                Y2 = int.Parse(strPartArray[3]);
                lineType = int.Parse(strPartArray[4]);
            }
            RepresentationClasses.RMLine line = new RepresentationClasses.RMLine(lineType, new Point(X1, Y1), new Point(X2, Y2));
            // The line type is also passed as the luminance string, with hue and saturation fixed
            // at "0", so a line's colour follows its type value.
            line.SetColorTripletValues(lineType.ToString(), 0.ToString(), 0.ToString());
            return line;
        }

        /// <summary>
        /// Parses "(cX,CY)(sX,SY)(lum,hue,sat)(shadow)" into an RMEllipse, using the same
        /// eight-token layout and zero fallback as GetBox.
        /// </summary>
        public RepresentationClasses.RMShape GetEllipse(string actualString)
        {
            actualString = getStringWithoutBracketsAndComma(actualString);
            int cX = 0;
            int CY = 0;
            int sX = 0;
            int SY = 0;
            int Shadow = 0;
            string lum = string.Empty;
            string hue = string.Empty;
            string sat = string.Empty;
            string[] strPartArray = actualString.Split(' ');
            if (strPartArray.Count() > 7)
            {
                cX = int.Parse(strPartArray[0]);
                CY = int.Parse(strPartArray[1]);
                sX = int.Parse(strPartArray[2]);
                SY = int.Parse(strPartArray[3]);
                lum = strPartArray[4];
                hue = strPartArray[5];
                sat = strPartArray[6];
                Shadow = int.Parse(strPartArray[7]);
            }
            // The first pair is passed as a Point and the second as a Size, unlike GetBox, which
            // treats both pairs as corner points.
            RepresentationClasses.RMEllipse ellipse = new RepresentationClasses.RMEllipse(new Point(cX, CY), new Size(sX, SY)) { Shadow = Shadow };
            ellipse.SetColorTripletValues(lum, hue, sat);
            return ellipse;
        }

        /// <summary>
        /// Ellipse variant with two trailing offset tokens. Ten tokens are required, and with fewer
        /// every value, including the offset, falls back to zero or empty.
        /// </summary>
        public RepresentationClasses.RMShape GetEllipse2(string actualString)
        {
            actualString = getStringWithoutBracketsAndComma(actualString);
            int cX = 0;
            int CY = 0;
            int sX = 0;
            int SY = 0;
            int Shadow = 0;
            int XOffset = 0;
            int YOffset = 0;
            string lum = string.Empty;
            string hue = string.Empty;
            string sat = string.Empty;
            string[] strPartArray = actualString.Split(' ');
            if (strPartArray.Count() > 9)
            {
                cX = int.Parse(strPartArray[0]);
                CY = int.Parse(strPartArray[1]);
                sX = int.Parse(strPartArray[2]);
                SY = int.Parse(strPartArray[3]);
                lum = strPartArray[4];
                hue = strPartArray[5];
                sat = strPartArray[6];
                Shadow = int.Parse(strPartArray[7]);
                XOffset = int.Parse(strPartArray[8]);
                YOffset = int.Parse(strPartArray[9]);
            }
            RepresentationClasses.RMEllipse ellipse = new RepresentationClasses.RMEllipse(new Point(cX, CY), new Size(sX, SY)) { Shadow = Shadow };
            ellipse.SetColorTripletValues(lum, hue, sat);
            ellipse.Offset = new Point(XOffset, YOffset);
            return ellipse;
        }

        /// <summary>
        /// Parses a status token followed by four integers into an RMBox. For example,
        /// "(S)(5,6)(30,40)" flattens to "S 5 6 30 40", which gives the points (5,6) and (30,40).
        /// </summary>
        public RepresentationClasses.RMBox GetActBox(string actualString)
        {
            int xpos = 0;
            int ypos = 0;
            int height = 0;
            int width = 0;
            string statusvalue1 = string.Empty;
            actualString = getStringWithoutBracketsAndComma(actualString);
            string[] strPartArray = actualString.Split(' ');
            // Five tokens are required; with fewer, both points are (0,0).
            if (strPartArray.Count() > 4)
            {
                statusvalue1 = strPartArray[0];
                xpos = int.Parse(strPartArray[1]);
                ypos = int.Parse(strPartArray[2]);
                height = int.Parse(strPartArray[3]);
                width = int.Parse(strPartArray[4]);
            }
            // The fourth and fifth tokens are passed as the second Point argument, in the order
            // named height then width. No shadow or colour is set here.
            return new RepresentationClasses.RMBox(new Point(xpos, ypos), new Point(height, width));
        }

        /// <summary>
        /// Records the min/max size that partsMap reports for a part. The part name is upper-cased
        /// both for the lookup and for the dictionary key, so callers must use upper-case keys to
        /// read it back.
        /// </summary>
        private void SetSizesOfPartObject(string partName, Dictionary<string, Size> partNameToSize)
        {
            Size partSize = partsMap.GetMinMaxSizeForAllParts(partName.ToUpperInvariant());
            // Dictionary.Add throws ArgumentException if this part, in any letter case, was
            // already added to the same dictionary.
            partNameToSize.Add(partName.ToUpperInvariant(), partSize);
        }

        /// <summary>
        /// Sets the CDC's selected representation name to that of the representation matching the
        /// current part and the CDC's OFF image ID. It first refreshes m_CurrentPartName, because
        /// GetParticularRepresentation depends on it.
        /// </summary>
        public void UpdatePartImageNameInCDC(ViewBrowserCDC viewBrowserCDC, eModel oiModels = (eModel)(-1))
        {
            // Holds the lock on this manager while m_CurrentPartName is written and then read, so
            // another lock(this) section cannot change the part name in between.
            lock (this)
            {
                // The default value -1 is a sentinel meaning no model was given. In that case the
                // part name comes from the configured OI type, and otherwise from the model passed
                // in.
                if (oiModels == (eModel)(-1))
                {
                    SetPartCurrentName(viewBrowserCDC.EntityType);
                }
                else
                {
                    SetPartCurrentNameForOptions(viewBrowserCDC.EntityType, oiModels);
                }
                // The CDC is cast to PartImageCDC, so any other ViewBrowserCDC type throws
                // InvalidCastException here.
                RepresentationClasses.Representation rep = partsMap.GetParticularRepresentation(m_CurrentPartName, ((PartImageCDC)viewBrowserCDC).OFFImageID);
                // When no representation matches, or its name is empty, the method returns and
                // SelectedRepresentationName keeps its previous value.
                if (rep == null)
                {
                    return;
                }
                string newRepresentationName = rep.Name;
                if (string.IsNullOrEmpty(newRepresentationName))
                {
                    return;
                }
                viewBrowserCDC.SelectedRepresentationName = newRepresentationName;
            }
        }

        /// <summary>
        /// Chooses the colour or mono INI file for the entity type based on the current OI type and
        /// stores its upper-case base name as m_CurrentPartName.
        /// </summary>
        public void SetPartCurrentName(eEntityType partType)
        {
            string INIFilePath = string.Empty;
            eOIType oiType = ConfigurationDataBase.Default.GetCurrentOIType();

            // For an invalid or undefined OI type the method returns early, so m_CurrentPartName
            // keeps whatever value it had before.
            if (oiType == eOIType.E_INVALID_HG || oiType == eOIType.UNDEFINED)
            {
                return;
            }
            // The colour/mono decision is read from CurrentOITypeHelper.Instance, although the
            // validity check above used ConfigurationDataBase.Default.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
            {
                GetColorViewINIFilePathForPartObject(partType, ref INIFilePath);
            }
            else
            {
                GetMonoColorViewINIFilePathForPartObject(partType, ref INIFilePath);
            }

            // For example, a colour bit button resolves to "cbtn_vw2f.ini", which becomes
            // "CBTN_VW2F".
            m_CurrentPartName = Path.GetFileNameWithoutExtension(INIFilePath).ToUpperInvariant();
        }

        /// <summary>
        /// Same as SetPartCurrentName, but the colour/mono choice comes from the given model, and
        /// the configured OI type is not checked.
        /// </summary>
        public void SetPartCurrentNameForOptions(eEntityType partType, eModel oiModels)
        {
            string ini = string.Empty;
            // Only CBM selects the mono file set; every other model uses the colour set.
            if (oiModels == eModel.CBM)
                GetMonoColorViewINIFilePathForPartObject(partType, ref ini);
            else
                GetColorViewINIFilePathForPartObject(partType, ref ini);
            m_CurrentPartName = Path.GetFileNameWithoutExtension(ini).ToUpperInvariant();
        }

        /// <summary>
        /// Maps an entity type to its mono view INI file name. All button kinds and group boxes
        /// share one file, as do the message display kinds and the alarm-display/calendar pair.
        /// </summary>
        private static void GetMonoColorViewINIFilePathForPartObject(eEntityType partType, ref string filePath)
        {
            // Entity types not listed here, including E_VIDEODISPLAY, leave filePath unchanged, so
            // the caller keeps the value it passed in.
            switch (partType)
            {
                case eEntityType.E_BITBUTTON:
                case eEntityType.E_WORDBUTTON:
                case eEntityType.E_PRINTBUTTON:
                case eEntityType.E_GOTOSCREENBUTTON:
                case eEntityType.E_KEYBUTTON:
                case eEntityType.E_MULTIFUNCTION_BUTTON:
                case eEntityType.GROUPBOX:
                case eEntityType.PASSWORD_BUTTON:
                case eEntityType.WORDSET_BUTTON:
                    filePath = "mbtn_vw2f.ini";
                    break;
                case eEntityType.E_MULTISTATE_LAMP:
                    filePath = "mmlmp_vw2f.ini";
                    break;
                case eEntityType.E_MESSAGEDISPLAY:
                case eEntityType.E_MESSAGESWITCHINGDISPLAY:
                case eEntityType.MESSAGE_LIST:
                    filePath = "mmsg_vw2f.ini";
                    break;
                case eEntityType.E_NUMERICALDISPLAY:
                    filePath = "mnum_vw2f.ini";
                    break;
                case eEntityType.ALARM_DISPLAY:
                case eEntityType.E_CALENDAR:
                    filePath = "mcal_vw2f.ini";
                    break;
                case eEntityType.E_PILOTLAMP:
                    filePath = "mlmp_vw2f.ini";
                    break;
                case eEntityType.E_KEYPAD:
                    filePath = "mkpd_vw2f.ini";
                    break;
                case eEntityType.E_CHARACTERINPUT:
                    filePath = "mcin_vw2f.ini";
                    break;
                case eEntityType.E_NUMERICINPUT:
                    filePath = "mnin_vw2f.ini";
                    break;
                case eEntityType.E_METER:
                    filePath = "mmet_vw2f.ini";
                    break;
                case eEntityType.E_ALARMLOGDISPLAY:
                    filePath = "malg_vw2f.ini";
                    break;
                case eEntityType.E_ALARMLISTDISPLAY:
                    filePath = "malt_vw2f.ini";
                    break;
                case eEntityType.E_PIECHART:
                    filePath = "mpie_vw2f.ini";
                    break;
                case eEntityType.E_BARCHART:
                    filePath = "mgph_vw2f.ini";
                    break;
                case eEntityType.E_POTENTIOMETER:
                    filePath = "mvlm_vw2f.ini";
                    break;
                case eEntityType.E_LINECHART:
                    filePath = "mtrd_vw2f.ini";
                    break;
                case eEntityType.E_SELECTORSWITCH:
                    filePath = "mssw_vw2f.ini";
                    break;
                case eEntityType.E_DATALOGDISPLAY:
                    filePath = "mdat_vw2f.ini";
                    break;
            }
        }

        /// <summary>
        /// Colour counterpart of the mono map, with the same groupings plus a video display entry.
        /// Unlisted entity types leave filePath unchanged.
        /// </summary>
        private static void GetColorViewINIFilePathForPartObject(eEntityType partType, ref string filePath)
        {
            switch (partType)
            {
                case eEntityType.E_BITBUTTON:
                case eEntityType.E_WORDBUTTON:
                case eEntityType.E_PRINTBUTTON:
                case eEntityType.E_GOTOSCREENBUTTON:
                case eEntityType.E_KEYBUTTON:
                case eEntityType.E_MULTIFUNCTION_BUTTON:
                case eEntityType.GROUPBOX:
                case eEntityType.PASSWORD_BUTTON:
                case eEntityType.WORDSET_BUTTON:
                    filePath = "cbtn_vw2f.ini";
                    break;
                case eEntityType.E_MULTISTATE_LAMP:
                    filePath = "cmlmp_vw2f.ini";
                    break;
                case eEntityType.E_MESSAGEDISPLAY:
                case eEntityType.E_MESSAGESWITCHINGDISPLAY:
                case eEntityType.MESSAGE_LIST:
                    filePath = "cmsg_vw2f.ini";
                    break;
                case eEntityType.E_NUMERICALDISPLAY:
                    filePath = "cnum_vw2f.ini";
                    break;
                case eEntityType.ALARM_DISPLAY:
                case eEntityType.E_CALENDAR:
                    filePath = "ccal_vw2f.ini";
                    break;
                case eEntityType.E_PILOTLAMP:
                    filePath = "clmp_vw2f.ini";
                    break;
                case eEntityType.E_KEYPAD:
                    filePath = "ckpd_vw2f.ini";
                    break;
                case eEntityType.E_CHARACTERINPUT:
                    filePath = "ccin_vw2f.ini";
                    break;
                case eEntityType.E_NUMERICINPUT:
                    filePath = "cnin_vw2f.ini";
                    break;
                case eEntityType.E_METER:
                    filePath = "cmet_vw2f.ini";
                    break;
                case eEntityType.E_ALARMLOGDISPLAY:
                    filePath = "calg_vw2f.ini";
                    break;
                case eEntityType.E_PIECHART:
                    filePath = "cpie_vw2f.ini";
                    break;
                case eEntityType.E_BARCHART:
                    filePath = "cgph_vw2f.ini";
                    break;
                case eEntityType.E_POTENTIOMETER:
                    filePath = "cvlm_vw2f.ini";
                    break;
                case eEntityType.E_ALARMLISTDISPLAY:
                    filePath = "calt_vw2f.ini";
                    break;
                case eEntityType.E_LINECHART:
                    // This value has no ".ini" extension and is upper case, and
                    // Path.GetFileNameWithoutExtension turns it into the same part name
                    // "CTRD_VW2F" that the other entries would give.
                    filePath = "CTRD_VW2F";
                    break;
                case eEntityType.E_SELECTORSWITCH:
                    filePath = "cssw_vw2f.ini";
                    break;
                // E_VIDEODISPLAY appears only in the colour map and uses a file name with a
                // different suffix from the other entries.
                case eEntityType.E_VIDEODISPLAY:
                    filePath = "cvid_vw3gm.ini";
                    break;
                case eEntityType.E_DATALOGDISPLAY:
                    filePath = "cdat_vw2f.ini";
                    break;

            }
        }

        /// <summary>
        /// Selects the checker for the object family named by the INI file and passes it either the
        /// colour or the mono default property container, depending on which file of the pair was
        /// given.
        /// </summary>
        private void CheckLibraryIDFromINIFile(string iniFileName)
        {
            // Matching is exact and case-sensitive, and names not listed fall through without any
            // check.
            switch (iniFileName)
            {
                case "cbtn_vw2f.ini":
                    CheckButtonLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "mbtn_vw2f.ini":
                    CheckButtonLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
                case "cmlmp_vw2f.ini":
                    CheckMultiLampLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "mmlmp_vw2f.ini":
                    CheckMultiLampLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
                case "clmp_vw2f.ini":
                    CheckPolitLampLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "mlmp_vw2f.ini":
                    CheckPolitLampLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
                case "cmsg_vw2f.ini":
                    CheckMessageDisplayLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "mmsg_vw2f.ini":
                    CheckMessageDisplayLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
                case "ccin_vw2f.ini":
                    CheckCharacterInputLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "mcin_vw2f.ini":
                    CheckCharacterInputLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
                case "ckpd_vw2f.ini":
                    CheckKeypadLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "mkpd_vw2f.ini":
                    CheckKeypadLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
                case "cnum_vw2f.ini":
                    CheckNumericalDisplayLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "mnum_vw2f.ini":
                    CheckNumericalDisplayLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
                case "cnin_vw2f.ini":
                    CheckNumericalInputLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "mnin_vw2f.ini":
                    CheckNumericalInputLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
                case "cmet_vw2f.ini":
                    CheckMeterLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "mmet_vw2f.ini":
                    CheckMeterLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
                case "calg_vw2f.ini":
                    CheckAlarmLogDisplayLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "malg_vw2f.ini":
                    CheckAlarmLogDisplayLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
                case "calt_vw2f.ini":
                    CheckAlarmListDisplayLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "malt_vw2f.ini":
                    CheckAlarmListDisplayLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
                case "cpie_vw2f.ini":
                    CheckPieChartLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "mpie_vw2f.ini":
                    CheckPieChartLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
                case "cgph_vw2f.ini":
                    CheckBarChartLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "mgph_vw2f.ini":
                    CheckBarChartLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
                case "cvlm_vw2f.ini":
                    CheckPotentiometerLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "mvlm_vw2f.ini":
                    CheckPotentiometerLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
                case "ctrd_vw2f.ini":
                    CheckLineChartLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "mtrd_vw2f.ini":
                    CheckLineChartLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
                case "cssw_vw2f.ini":
                    CheckSelectorSwitchLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "mssw_vw2f.ini":
                    CheckSelectorSwitchLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
                // The video display has only a colour entry, matching the INI maps above.
                case "cvid_vw3gm.ini":
                    CheckVideoDisplayLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "cdat_vw2f.ini":
                    CheckDataLogDisplayLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "mdat_vw2f.ini":
                    CheckDataLogDisplayLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
                case "ccal_vw2f.ini":
                    CheckCalendarLibraryID(WindOINV4OptionsCDC.Instance.ColorObjectProperties, iniFileName);
                    break;
                case "mcal_vw2f.ini":
                    CheckCalendarLibraryID(WindOINV4OptionsCDC.Instance.MonoObjectProperties, iniFileName);
                    break;
            }
        }
        /// <summary>
        /// For each of the six button kinds, tests the OFF image ID against the map for this INI
        /// file. If the map rejects it, both the OFF and ON IDs are set to the same fixed fallback.
        /// </summary>
        private void CheckButtonLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            // Only the OFF ID is tested; the ON ID is overwritten when the OFF ID fails and is
            // otherwise left unchanged, whatever its value.
            int libraryID = containerCDC.BitButtonObjectCDC.OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, libraryID))
            {
                containerCDC.BitButtonObjectCDC.OFFImageID = (ushort)155;
                containerCDC.BitButtonObjectCDC.ONImageID = (ushort)155;
            }
            libraryID = containerCDC.WordButtonObjectCDC.OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, libraryID))
            {
                containerCDC.WordButtonObjectCDC.OFFImageID = (ushort)155;
                containerCDC.WordButtonObjectCDC.ONImageID = (ushort)155;
            }
            libraryID = containerCDC.GotoButtonObjectCDC.OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, libraryID))
            {
                containerCDC.GotoButtonObjectCDC.OFFImageID = (ushort)155;
                containerCDC.GotoButtonObjectCDC.ONImageID = (ushort)155;
            }
            libraryID = containerCDC.PrintButtonObjectCDC.OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, libraryID))
            {
                containerCDC.PrintButtonObjectCDC.OFFImageID = (ushort)155;
                containerCDC.PrintButtonObjectCDC.ONImageID = (ushort)155;
            }
            libraryID = containerCDC.KeyButtonObjectCDC.OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, libraryID))
            {
                containerCDC.KeyButtonObjectCDC.OFFImageID = (ushort)155;
                containerCDC.KeyButtonObjectCDC.ONImageID = (ushort)155;
            }
            libraryID = containerCDC.MultiButtonObjectCDC.OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, libraryID))
            {
                containerCDC.MultiButtonObjectCDC.OFFImageID = (ushort)155;
                containerCDC.MultiButtonObjectCDC.ONImageID = (ushort)155;
            }
        }

        /// <summary>
        /// Checks each state image of the multi-state lamp and then the lamp's OFF image. A
        /// rejected state image gets a fixed fallback ID, and a rejected OFF image takes the image
        /// ID of state 1.
        /// </summary>
        private void CheckMultiLampLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            // The bound is NoofStates + 1, so states 0 to NoofStates are visited and
            // StateDataArray must hold at least that many entries.
            for (int stateNumber = 0; stateNumber < containerCDC.MultiStateLampCDC.NoofStates + 1; stateNumber++)
            {
                MultiStateLampCDC.STATEDATA_STRUCT multiLampStateData = new MultiStateLampCDC.STATEDATA_STRUCT(string.Empty);
                multiLampStateData = containerCDC.MultiStateLampCDC.StateDataArray[stateNumber];
                int libraryID = multiLampStateData.ImageID;
                // State 0 with image ID 0 is skipped, so it keeps ID 0 without being tested
                // against the map.
                if (stateNumber == 0 && libraryID == 0)
                    continue;
                if (!IsLibraryIDinMap(iniFileName, libraryID))
                {
                    multiLampStateData.ImageID = (ushort)1860;
                    // The changed entry is assigned back into StateDataArray at the same index.
                    containerCDC.MultiStateLampCDC.StateDataArray[stateNumber] = multiLampStateData;
                }
            }
            // This runs after the state loop on purpose: state 1 has already been checked, so the
            // fallback copied below is either its original valid ID or the state fallback.
            int libID = containerCDC.MultiStateLampCDC.OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, libID))
            {
                // Both the OFF and ON IDs take state 1's image, so StateDataArray must hold at
                // least two entries when the OFF ID is rejected.
                containerCDC.MultiStateLampCDC.OFFImageID = containerCDC.MultiStateLampCDC.StateDataArray[1].ImageID;
                containerCDC.MultiStateLampCDC.ONImageID = containerCDC.MultiStateLampCDC.StateDataArray[1].ImageID;
            }
        }

        /// <summary>
        /// For the pilot lamp, tests only the OFF image ID and, if the map rejects it, sets both
        /// the OFF and ON IDs to one fixed fallback.
        /// </summary>
        private void CheckPolitLampLibraryID(DefaultPropertiesContainerCDC containerCDC, string iniFileName)
        {
            int libraryID = containerCDC.PilotLampCDC.OFFImageID;
            if (!IsLibraryIDinMap(iniFileName, libraryID))
            {
                containerCDC.PilotLampCDC.OFFImageID = (ushort)860;
                containerCDC.PilotLampCDC.ONImageID = (ushort)860;
            }
        }
    }
}
