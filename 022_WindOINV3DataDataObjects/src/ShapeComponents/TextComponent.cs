using System;
using WindOINV3.CDC;

namespace WindOINV3.Data.DataObjects.ShapeComponents
{
    /// <summary>
    /// text component
    /// </summary>
    [Serializable]
    public class TextComponent : ClosedShapeComponent
    {
        #region Members

        /// <summary>
        /// Holds the text CDC
        /// </summary>
        private TextCDC textCDC;

        #endregion Members

        #region Properties

        /// <summary>
        /// Property for the text CDC
        /// </summary>
        public TextCDC TextCDC
        {
            get
            {
                return textCDC;
            }
            set
            {
                textCDC = value;
            }
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Constructor to 
        /// Initialize text cdc, name and component type
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        public TextComponent(string name, string type)
            : base(name, type)
        {
            // Sets the same type the base constructor already set.
            this.ComponentType = type;

            // Always true at this point, since no base constructor sets textCDC.
            if (textCDC == null)
                textCDC = new TextCDC();
        }

        /// <summary>
        /// Constructor to initialize the entityID in component name and componentType
        /// </summary>
        /// <param name="entityID">EntityID </param>
        public TextComponent(int entityID)
            : base("TEXTCOMPONENT" + entityID.ToString(), "TEXTCOMPONENT")
        {
            this.EntityID = entityID;

            if (textCDC == null)
                textCDC = new TextCDC();
        }

        /// <summary>
        /// copy constructor
        /// </summary>
        public TextComponent(TextComponent objTextComp) : base(objTextComp)
        {
            this.EntityID = objTextComp.EntityID;
            // Throws if the source has no TextCDC.
            this.textCDC = (TextCDC)objTextComp.textCDC.Clone();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// create deep copy object
        /// </summary>
        public override object Clone()
        {
            return new TextComponent(this);
        }

        #endregion Methods
    }
}
