/*
 * Holds one instruction's descriptive data as plain read/write properties, each a direct get/set
 * over a private field with no validation or side effects. The implicit public parameterless
 * constructor and public setters let XmlSerializer build an instance from XML, filling properties
 * from matching elements. Nothing in the class links one property to another, so keeping them
 * consistent is up to whoever sets them.
 */
using System.Xml.Serialization;

public class InstructionInfo
{
    private string operatorNameField;
    private ushort operatorIDField;
    /// <summary>
    /// Stored separately from MachineCode; nothing here keeps it equal to that array's length.
    /// </summary>
    private byte machineCodeSizeField;
    /// <summary>
    /// Arrays are reference types, so the getter hands out this same array and a caller changing
    /// its bytes changes this instance.
    /// </summary>
    private byte[] machineCodeField;
    private byte stepSizeField;
    private byte numberOfOperandsField;
    private byte instructionTypeField;
    private byte operandTypeField;
    private byte mnemonicField;
    /// <summary>
    /// Like every field here, it keeps its default (false here, zero or null for the others) when
    /// deserialization finds no matching element.
    /// </summary>
    private bool hasRepeatCycleOperandField;

    public string OperatorName
    {
        get
        {
            return this.operatorNameField;
        }
        set
        {
            this.operatorNameField = value;
        }
    }

    public ushort OperatorID
    {
        get
        {
            return this.operatorIDField;
        }
        set
        {
            this.operatorIDField = value;
        }
    }

    public byte MachineCodeSize
    {
        get
        {
            return this.machineCodeSizeField;
        }
        set
        {
            this.machineCodeSizeField = value;
        }
    }

    /// <summary>
    /// Under XmlSerializer each byte is written as its own child element named MachineCodeByte, not
    /// as one combined value.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItemAttribute("MachineCodeByte", IsNullable = false)]
    public byte[] MachineCode
    {
        get
        {
            return this.machineCodeField;
        }
        set
        {
            this.machineCodeField = value;
        }
    }

    public byte StepSize
    {
        get
        {
            return this.stepSizeField;
        }
        set
        {
            this.stepSizeField = value;
        }
    }

    public byte NumberOfOperands
    {
        get
        {
            return this.numberOfOperandsField;
        }
        set
        {
            this.numberOfOperandsField = value;
        }
    }

    public byte InstructionType
    {
        get
        {
            return this.instructionTypeField;
        }
        set
        {
            this.instructionTypeField = value;
        }
    }

    public byte OperandType
    {
        get
        {
            return this.operandTypeField;
        }
        set
        {
            this.operandTypeField = value;
        }
    }

    public byte Mnemonic
    {
        get
        {
            return this.mnemonicField;
        }
        set
        {
            this.mnemonicField = value;
        }
    }

    public bool HasRepeatCycleOperand
    {
        get
        {
            return this.hasRepeatCycleOperandField;
        }
        set
        {
            this.hasRepeatCycleOperandField = value;
        }
    }
}
