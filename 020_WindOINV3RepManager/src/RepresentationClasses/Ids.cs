/*
 * Wraps one Representation per part and exposes setters that write into it, each skipping the
 * write when the representation is null. The constructor and AddPartName each create a fresh
 * Representation, and the complex conversion replaces it keeping only name and style string, so
 * values set before either call are lost. The working order is therefore name, optional
 * conversion, then the other setters. The switch and base-ID methods require the complex form.
 * LayerDataCDC is a separate holder for library numbers and per-layer colour bytes.
 */
using System.Collections.Generic;
using WindOINV3.CDC;
using System;
using System.Drawing;

namespace WindOINV3.RepManager.RepresentationClasses
{

    public class Ids
    {
        private Representation m_Representation;

        public WindOINV3.RepManager.RepresentationClasses.Representation PartRepresentation
        {
            get
            {
                return m_Representation;
            }

            set
            {
                m_Representation = value;
            }
        }

        /// <summary>
        /// Config style number stored by IDList.AddPartName; nothing in this class reads it.
        /// </summary>
        private int cfgStyleNo;

        public int PCfgStyleNo
        {
            get
            {
                return cfgStyleNo;
            }

            set
            {
                cfgStyleNo = value;
            }
        }

        public Ids()
        {
            m_Representation = new Representation();
        }

        /// <summary>
        /// Replaces the representation only for a non-null, non-empty name; otherwise the existing
        /// one, including its style string, stays.
        /// </summary>
        public void AddPartName(string partName, string styleString)
        {
            if (!String.IsNullOrEmpty(partName))
            {
                m_Representation = new Representation();
                m_Representation.Name = partName;
                m_Representation.StyleString = styleString;
            }
        }


        public void SetID(int id)
        {
            if (m_Representation != null)
            {
                m_Representation.Id = id;
            }
        }

        public void SetDefaultSize(Size defaultSize)
        {
            if (m_Representation != null)
            {
                m_Representation.DefaultSize = defaultSize;
            }
        }
        public void SetMinSize(Size minSize)
        {
            if (m_Representation != null)
            {
                m_Representation.MinSize = minSize;
            }
        }
        public void AddShape(RMShape newShape)
        {
            if (m_Representation != null)
            {
                m_Representation.AddShape(newShape);
            }
        }
        /// <summary>
        /// Switches the representation to the off side. It stores the count, sets Image to
        /// E_OFF_IMAGE, resets ShapeIndexOff to 0 and allocates offShapesNo empty slots, discarding
        /// any earlier off array. A negative count throws OverflowException from the allocation.
        /// </summary>
        public void SetOffShapesNumber(int offShapesNo)
        {
            if (m_Representation != null)
            {
                m_Representation.OffShapes = offShapesNo;
                m_Representation.Image = eImage.E_OFF_IMAGE;
                m_Representation.ShapeIndexOff = 0;
                m_Representation.OffShapeArray = new RMShape[offShapesNo];
            }
        }

        public void SetOffColor(VBCOLOR vbOffColor)
        {
            if (m_Representation != null)
            {
                m_Representation.OffColor = vbOffColor;
            }
        }

        /// <summary>
        /// Parses a pattern and a background separated by single spaces, so "3 12" gives pattern 3
        /// and background 12. Extra tokens are ignored, and fewer than two tokens leave the knob
        /// colour unchanged. A non-numeric token, or an empty one from a double space, makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        public void SetKnobColor(String color)
        {
            String[] strVal = color.Split(' ');
            if (m_Representation != null && strVal.Length > 1)
            {
                VBCOLORTRIPLET kolortriplet = new VBCOLORTRIPLET();
                kolortriplet.m_BackGround = Convert.ToInt32(strVal[1]);
                kolortriplet.m_Pattern = Convert.ToInt32(strVal[0]);
                m_Representation.KnobColorTriplet = kolortriplet;
            }
        }

        /// <summary>
        /// Mirror of SetOffShapesNumber for the on side. It also sets Image to E_ON_IMAGE, so
        /// whichever of the two calls comes last decides Image.
        /// </summary>
        public void SetOnShapesNumber(int onShapesNo)
        {
            if (m_Representation != null)
            {
                m_Representation.OnShapes = onShapesNo;
                m_Representation.Image = eImage.E_ON_IMAGE;
                m_Representation.ShapeIndexOn = 0;
                m_Representation.OnShapeArray = new RMShape[onShapesNo];
            }
        }

        public void SetOnColor(VBCOLOR vbOnColor)
        {
            if (m_Representation != null)
            {
                m_Representation.OnColor = vbOnColor;
            }
        }

        public void SetChar(int charVal)
        {
            if (m_Representation != null)
            {
                m_Representation.Character = charVal;
            }
        }

        public void SetAct(RMBox rmBox)
        {
            if (m_Representation != null)
            {
                m_Representation.ActualBox = rmBox;
            }
        }

        public void SetFlange(VBCOLOR vbclrFlange)
        {
            if (m_Representation != null)
            {
                m_Representation.FlangeColor = vbclrFlange;
            }
        }

        public void SetPlate(VBCOLORTRIPLET vbclrtPlate)
        {
            if (m_Representation != null)
            {
                m_Representation.PlateColorTriplet = vbclrtPlate;
            }
        }

        /// <summary>
        /// The argument must actually be a PartDataCDC, since it is cast to one to read
        /// NumberOfSwitches; any other type throws InvalidCastException.
        /// </summary>
        public Image GetImageOfRepresentation(PartImageCDC  partImageCDC)
        {
            if (PartRepresentation != null)
            {
                ComplexRepresentation complexRep = null;
                // For a complex representation on a part with no switches, rendering uses a copy
                // whose SwitchArray is null. The original object is put back afterwards, so the
                // stored switches survive the call.
                if (((PartDataCDC)partImageCDC).NumberOfSwitches == 0 && PartRepresentation is ComplexRepresentation)
                {
                    complexRep = PartRepresentation as ComplexRepresentation;
                    PartRepresentation = new ComplexRepresentation((ComplexRepresentation)PartRepresentation);

                    ((ComplexRepresentation)PartRepresentation).SwitchArray = null;
                }
                Bitmap bmpImage = PartRepresentation.GetImageOfRepresentation(partImageCDC);
                if (null != complexRep)
                {
                    PartRepresentation = complexRep;
                }
                return bmpImage;
            }
            return null;
        }

        public void SetOffImagePath(string offImagePath)
        {
            if (m_Representation != null)
            {
                m_Representation.OffImagePath = offImagePath;
            }
        }

        public void SetOnImagePath(string onImagePath)
        {
            if (m_Representation != null)
            {
                m_Representation.OnImagePath = onImagePath;
            }
        }
        public string GetOffImagePath()
        {
            if (m_Representation != null)
            {
                return m_Representation.OffImagePath;
            }
            return string.Empty;
        }

        public string GetOnImagePath()
        {
            if (m_Representation != null)
            {
                return m_Representation.OnImagePath;
            }
            return String.Empty;
        }

        /// <summary>
        /// Only Name and StyleString are copied into the new ComplexRepresentation, and
        /// IfObjectIsComplex is set. Id, sizes, colours and shapes set earlier are dropped.
        /// </summary>
        public void ChangeRepresentationObjectToComplexRepresenatation()
        {
            if (m_Representation != null)
            {
                var name = m_Representation.Name;
                var styleString = m_Representation.StyleString;
                m_Representation = new ComplexRepresentation();
                m_Representation.Name = name;
                m_Representation.StyleString = styleString;
                m_Representation.IfObjectIsComplex = true;
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException unless the representation was converted to
        /// ComplexRepresentation first; the same holds for AddSwitch and SetBaseId below.
        /// </summary>
        public void SetSwitchNumber(int switchCnt)
        {
            if (m_Representation != null)
            {
                ((ComplexRepresentation)m_Representation).SetSwitchNumber(switchCnt);
            }
        }

        public void AddSwitch(RMSwitch newSwitch)
        {
            if (m_Representation != null)
            {
                ((ComplexRepresentation)m_Representation).AddSwitch(newSwitch);
            }
        }

        public void SetBaseId(int a_id, Representation a_pRepresentation)
        {
            if (m_Representation != null)
            {
                ((ComplexRepresentation)m_Representation).SetBaseID(a_id, a_pRepresentation);
            }
        }
    }

    /// <summary>
    /// Holds off and on library numbers, two IDs and per-layer colour data; the two layer lists
    /// stay null until assigned.
    /// </summary>
    public class LayerDataCDC
    {
        public byte m_byOffLibraryNo;
        public byte m_byOnLibraryNo;
        public Int16 m_nPartLibraryID;
        public Int16 m_nSwitchID;
        public List<LAYERDATA_STRUCT> m_OffLayerDataArray;
        public List<LAYERDATA_STRUCT> m_OnLayerDataArray;

        public struct LAYERDATA_STRUCT
        {
            public byte m_byFgColor;
            public byte m_byBgColor;
            public byte m_byDummy;
            public byte m_byPattern;

            /// <summary>
            /// MemberwiseClone boxes the argument and copies its four bytes, so the result equals a
            /// plain assignment from a_LayerdataStruct.
            /// </summary>
            public LAYERDATA_STRUCT(LAYERDATA_STRUCT a_LayerdataStruct)
            {
                this =(LAYERDATA_STRUCT) a_LayerdataStruct.MemberwiseClone();
            }
        }

    }
}
