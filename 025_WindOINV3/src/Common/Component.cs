using System.Drawing;

namespace WindOINV3.Common
{
    /// <summary>
    /// Values start at 1, so a default of 0 matches neither style.
    /// </summary>
    public enum GridStyle
    { 
        Grid=1,
        Line=2,
        Dotted,
        Dash,
        Dot,
        GridStyleDotted,
        Solid,
        Underline
    }
    /// <summary>
    /// Values start at 1, so a default of 0 matches neither type.
    /// </summary>
    public enum GridType
    {
        Other= 1,
        TouchPanel = 2,
        AllOver,
        DOTS,
        Horizontal,
        LINES,
        OtherPanel
    }

    /// <summary>
    /// Interface for command object in command pattern.
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// The SetState overloads load the command with the objects it will act on before Execute;
        /// GetState returns them as a plain object, so callers must cast.
        /// </summary>
        void SetState(IComponent component);
        void SetState(WindOINV3.Common.Collections.DataComponents<IComponent> components);
        /// <summary>
        /// UpDown selects the direction of the change for the single-component overload.
        /// </summary>
        void SetState(IComponent component, bool UpDown);
        void SetState(System.Collections.Generic.List<IComponent> lstcomponents, bool UpDown);
        /// <summary>
        /// Takes two components, for commands that act on a pair of objects.
        /// </summary>
        void SetState(IComponent component1, IComponent component2);
        object GetState();

        /// <summary>
        /// Undo command will reverse the action performed by Execute command
        /// </summary>
        void Undo();
        /// <summary>
        /// Redo command will reperform the action performed by Undo command
        /// </summary>
        void Redo();
        /// <summary>
        /// Executes command.
        /// </summary>
        void Execute();

        /// <summary>
        /// Set the component on which command performs operations.
        /// </summary>
        void SetComponent(IComponent component);
        /// <summary>
        /// Takes a whole collection so one command can undo and redo a group change as a unit.
        /// </summary>
        void SetComponent(WindOINV3.Common.Collections.DataComponents<IComponent> components);
    }

    /// <summary>
    /// This interface provides the basic component required for all the classes.
    /// All the classes for which changes are tracked must implements this interface.
    /// </summary>
    public interface IComponent : System.ICloneable
    {
        // The Unique name of the object
        string Name { get; set; }

        //The object type 
        string ObjectType { get; set; }

        //The component type 
        string ComponentType { get; set; }

        // The Actual X start and Y start of the object
        Point StartPoint { get; set; }

        // The Actual X end and Y end of the object
        Point EndPoint { get; set; }

        //Polygon and Basic graph (line, rect) point
        Point[] PolyPoints { get; set; }

        //the width of an object
        int Width { get; set; }

        //the height of an object
        int Height { get; set; }

        //To know if the object is Modified
        bool IsModified { get; set; }

        //Check blinking attribute of an object
        bool Blink { get;set; }

        //BackColor of an object
        System.Drawing.Color BackColor { get; set; }

        /// <summary>
        /// Holds Entity ID of an Object
        /// </summary>
        int EntityID { get; set; }

        /// <summary>
        /// To hold Relative X's start Pt ratio of screen width
        /// </summary>
        float XStartPointRatio { get; set; }
        /// <summary>
        /// To hold Relative Y's start Pt ratio of screen width
        /// </summary>
        float YStartPointRatio { get; set; }
        /// <summary>
        /// To hold Relative X's end Pt ratio of screen width
        /// </summary>
        float XEndPointRatio { get; set; }
        /// <summary>
        /// To hold Relative Y's end  Pt ratio of screen width
        /// </summary>
        float YEndPointRatio { get; set; }
        /// <summary>
        /// Property to Know IsSelected
        /// </summary>
        bool IsSelected { get; set; }

        //Original X Start and Y Start 
        int StartX { get; set; }
        /// <summary>
        /// These hold the original coordinates beside StartPoint and EndPoint, which keep the
        /// current ones.
        /// </summary>
        int StartY { get; set; }

        //Original X End and Y End 
        int EndX { get; set; }
        int EndY { get; set; }

        //Original Polygon Pts
        int[] PolyPointsX { get; set; }
        /// <summary>
        /// The X and Y arrays are kept apart and are meant to line up index by index with
        /// PolyPoints.
        /// </summary>
        int[] PolyPointsY { get; set; }

        /// <summary>
        /// Marks that PolyPoints came from a paste.
        /// </summary>
        bool IsPolyPointPasted { get; set; }

        /// <summary>
        /// Process ID of an Object
        /// </summary>
        int ProcessID { get; set; }

        string OnImagePath { get; set; }

        string OffImagePath { get; set; }

        /// <summary>
        /// Front-to-back drawing position, kept apart from ObjectListOrder.
        /// </summary>
        WindOINV3.CDC.LayerOrderFrontBack LayerOrder { get; set; }

        int ObjectListOrder { get; set; }
        /// <summary>
        /// Flags a component whose data failed a check.
        /// </summary>
        bool ErrorInComponent { get; set; }
    }

    /// <summary>
    /// This interface provides the basic component required for all the observer classes.
    /// This interface defines the method which needs to implemented.
    /// </summary>
    public interface IObserver
    {
        /// <summary>
        /// Receives the changed components, while UpdateData takes no argument and reloads
        /// everything.
        /// </summary>
        void Update(System.Collections.Generic.List<IComponent> lstComponents);
        void UpdateData();
    }

    /// <summary>
    /// Cloneable so that a screen's settings can be copied.
    /// </summary>
    public interface IScreen : System.ICloneable
    {
        string FilePath { get; set; }

        string Type { get; set; }

        int Number { get; set; }

        // TextManager property
        bool UseTextManager { get; set; }
        /// <summary>
        /// TextID is the key used when UseTextManager is on.
        /// </summary>
        int TextID { get; set; }

        System.Drawing.Font Font { get; set; }


        string Title { get; set; }

        int Width { get; set; }

        int Height { get; set; }

        System.Drawing.Color BackColor { get; set; }

        WindOINV3.CDC.eBackLightColor BackLightColor { get; set; }

        WindOINV3.CDC.eScreenEffects ScreenEffects { get; set; }

        WindOINV3.CDC.eFocusOrder FocusOrder { get; set; }

        bool TitleBarState { get; set; }

        bool MoveButtonState { get; set; }

        bool CloseButtonState { get; set; }

        bool CloseOnChangingBaseScreen { get; set; }

        WindOINV3.CDC.eBlinkingCycle Blink { get; set; }

        /// <summary>
        /// The member names DispalyScreenOrder and CurrentScreenAcivity are part of the contract,
        /// and implementers must match them exactly.
        /// </summary>
        WindOINV3.CDC.eDisplayScreenOrder DispalyScreenOrder { get; set; }

        WindOINV3.CDC.eScreenActivity CurrentScreenAcivity { get; set; }

        bool IsModified { get; set; }

        /// <summary>
        /// IsModified, IsScreenInternallySaved and IsScreenSaved are kept as separate flags, so
        /// setting one does not change the others.
        /// </summary>
        bool IsTimerPeriodModified { get; set; }

        bool IsScreenInternallySaved { get; set; }

        bool IsScreenSaved { get; set; }

        bool IsUserClosing { get; set; }

        /// <summary>
        /// Holds Entity ID of Object
        /// </summary>
        int EntityId { get; set; }
        bool ErrorInScreen { get; set; }

        void AddComponent(IComponent component);

        void DeleteComponent(IComponent component);
    }

    /// <summary>
    /// Write and Read take ref writers so the stream moves forward across entities; GetSize must
    /// give the byte count that Write produces.
    /// </summary>
    public interface IScreenEntitySerializer
    {
        void SetData(IComponent component);

        /// <summary>
        /// Building the component needs the screen count manager.
        /// </summary>
        IComponent GetData(ScreenCountManager screenCountManager);

        void Write(ref WindOINV3.Common.HelperClasses.BinaryWriterEx bw);

        void Read(ref WindOINV3.Common.HelperClasses.BinaryReaderEx rw);

        uint GetSize();
        /// <summary>
        /// Marks data that belongs to a part library rather than to a screen.
        /// </summary>
        bool IsPartLibrary { get; set; }
    }
}
