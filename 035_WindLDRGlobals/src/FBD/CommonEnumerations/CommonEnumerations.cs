using System;

namespace FBD.CommonEnumerations
{
   
    /// <summary>
    /// it is used in Property Window for Supression Type combo box.
    /// </summary>
    public enum OperationMode1 { _Quantity = 1, _Time/*2*/, _Continuous = 0 };
    /// <summary>
    /// Operation mode enum for dialog run mode as input _Input=0 and as Time _Time=1
    /// </summary>
    public enum OperationModeEnum { _Input, _Time/*1*/ };
    /// <summary>
    /// Members take their values by position: _OnePulse is 0 and _Continuous is 1.
    /// </summary>
    public enum OperationModeEnumForRPULS { _OnePulse, _Continuous/*1*/ };

    /// <summary>
    /// The order sets the values 0 to 3, so it must not be rearranged if the values are stored or
    /// sent anywhere.
    /// </summary>
    public enum TimeUnit1 { _1sec, _100msec/*1*/, _10msec/*2*/, _1msec/*3*/ };
    /// <summary>
    /// Time Unit enum for Supression time _100sec=0,_100ms=1,_10ms=2,_1ms=3
    /// It is used in Property Grid to which SetTiming function is Called.
    /// </summary>
    public enum TimeUnitEnum { _1sec, _100ms/*1*/, _10ms/*2*/, _1ms/*3*/, _1min/*4*/ };

    // an enum which could be given to Entity selection Function to mention different types of selection event.
    public enum EnumEntitySelectionCriteria
    {
        /// <summary>
        /// -1 means no selection criterion has been set.
        /// </summary>
        Undefined = -1,
        SelectEntity = 0,
        SelectMultipleEntity = 1,
        SelectCircuit = 2,
        SelectAll = 3,
        SelectForPropertyUpdation = 4,
        CrossReferenceSelection = 5,
        JumpToFunctionBlock = 6

    }
    /// <summary>
    /// Plane is 0, Dot is 1, Line is 2.
    /// </summary>
    public enum GridStyle { Plane = 0, Dot, Line }
    /// <summary>
    /// enum for rectangle side circles 
    /// </summary>
    public enum SizableRectThumbs { UpMiddle = 0, LeftMiddle, LeftBottom, LeftUp, RightUp, RightMiddle, RightBottom, BottomMiddle,None };

    /// <summary>
    /// FBType values can be both implicit and explicit; the implicit ones count up from OUTPUT=2,
    /// so LINE is 3 and TRUTHTABLE is 13.
    /// </summary>
    [Serializable]
    public enum FBType 
    {
        /// <summary>
        /// An implicit member that lands on a value already used by an explicit one gives two names
        /// for the same number; check this before adding members after OUTPUT.
        /// </summary>
        PLUG=100,SOCKET=101,NONE=0,INPUT=1,OUTPUT=2,LINE,AND,NAND,OR,NOR,XOR,XNOR,CUD,SOTU,SOTD,TRUTHTABLE,DLOG=1302,DTrace=1303,NOT=14,DTIM=17,ALT=60,
        ANALOGINPUT=15, STTG=16,MSG=1307,SPULS=61,HSC=80,RPULS=62,RSFF=22,SFR=30,TIMOU=25,TIMOD=26,CNT=64,TIMU=27,TIMD=28,TIMCU=29,RAMP=1243,
        ZRN=1244,SCRPT=1301,RCMP=90,CMP=91,ARAMP =1306, PULS = 1241,PWM=1242,HOURMETER=24,YEARTIMER=1304,WEEKTIMER=1305,
        SPIR=1012,SFRT=1011,InternalRelay=1013  // same is handled in Intialise_CurrentBox Function of FBEntity Class
    }               
    
    /// <summary>
    /// Members count up from All = 0.
    /// </summary>
    public enum TextObjectCompareCondition { All = 0,Location,Text }
};
