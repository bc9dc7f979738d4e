/*
 * Extends OperandStruct with a data-type setting and with a copy method that builds a new instance
 * from another instance's field type, repeat flag, allocation number and data type.
 */
using System;
using WindLDR.Globals.Enums;

namespace WindLDR.Globals.Structures
{
    [Serializable]
    public class OperandSetting : OperandStruct
    {
        #region Members

        private EnumOperandSettingDataType oprandDataType;
        private int operandIndex = -1;
        
        #endregion

        #region Constructor

        public OperandSetting()
            : base()
        {
        }

        /// <summary>
        /// The base fields go through the OperandStruct constructor, and Index stays -1 from the
        /// base field initializer.
        /// </summary>
        public OperandSetting(EnumOperandFieldType enumOperandFieldType, bool hasRepeatCount, string allocationNumber, EnumOperandSettingDataType oprandDataType)
            : base(enumOperandFieldType, hasRepeatCount, allocationNumber)
        {
            this.OperandDataType = oprandDataType;
        }
        #endregion

        #region Methods

        /// <summary>
        /// The field type, repeat flag, allocation number and data type come from cloneObject, but
        /// Index comes from the instance this method is called on. The allocation string reference
        /// is shared rather than copied.
        /// </summary>
        public OperandSetting CloneOperandSetting(OperandSetting cloneObject)
        {
            OperandSetting oprandSetting = new OperandSetting(cloneObject.EnumOperandFieldType, cloneObject.RepeatFlag, cloneObject.AllocationNumber, cloneObject.OperandDataType);
            oprandSetting.Index = this.Index;
                return oprandSetting;
        }


        #endregion

        #region Properties

        public EnumOperandSettingDataType OperandDataType
        {
            get { return oprandDataType; }
            set { this.oprandDataType = value; }
        }
        #endregion
    }
}
