namespace WindLDR.DataClasses.Online
{
  /// <summary>
  /// Summary for MonitorReadOperand
  /// </summary>
  public class MonitorReadOperand
  {
    /// <summary>
    /// Counts how many open programs reference this operand; kept apart from the dialog count so
    /// each kind of user can release its own references.
    /// </summary>
    private int programReferenceCount = 0;
    /// <summary>
    /// Counts how many dialogs reference this operand, tracked separately from program references.
    /// </summary>
    private int dialogReferenceCount = 0;
    private MonitorOperand monitorOperand;
    private int bitsToRead;

    /// <summary>
    /// The operand is fixed at construction; only the reference counts and the bit count can change
    /// afterwards.
    /// </summary>
    public MonitorReadOperand(MonitorOperand monitorOperand)
    {
      this.monitorOperand = monitorOperand;
    }

    /// <summary>
    /// Get and set the number of program that refer to this monitor operand
    /// </summary>
    public int ProgramReferenceCount
    {
      get
      {
        return programReferenceCount;
      }
      set
      {
        programReferenceCount = value;
      }
    }

    /// <summary>
    /// Get and set the number of dialogs that refer to this monitor operand
    /// </summary>
    public int DialogReferenceCount
    {
      get
      {
        return dialogReferenceCount;
      }
      set
      {
        dialogReferenceCount = value;
      }
    }

    /// <summary>
    /// Get the monitor operand to read
    /// </summary>
    public MonitorOperand MonitorOperandToRead
    {
      get
      {
        return monitorOperand;
      }
    }

    /// <summary>
    /// Get and set the bits to read
    /// </summary>
    public int BitsToRead
    {
      get
      {
        return bitsToRead;
      }
      set
      {
        bitsToRead = value;
      }
    }
  }
}
