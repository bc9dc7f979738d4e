using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// The PLC built into an HG-V operator panel: an FC6A, whose code file (project.cod) has the
    /// FT1A/FC6A 48-byte header.
    /// </summary>
    public class PLCHGxG : PLCFC6ABrick
    {
        public PLCHGxG()
            : base(EnumPLCTypes.FC6A)
        {
        }
    }
}
