/*
 * Holds one on/off flag for each operand category used when printing tag names. The categories are
 * inputs, outputs, link and internal relays, shift registers, timer and counter contacts, presets
 * and current values, data registers, and an undefined category.
 */
namespace WindLDR.CommonInterfaces
{
    public interface ITagNamePrintSettings
    {
        bool Input { get; set; }

        bool Output { get; set; }

        bool LinkRegister { get; set; }

        bool InternalRelay { get; set; }

        bool ShiftRegister { get; set; }

        bool TimerContact { get; set; }

        bool TimerPreset { get; set; }

        bool TimerCurrent { get; set; }

        bool CounterContact { get; set; }

        bool CounterPreset { get; set; }

        bool CounterCurrent { get; set; }

        bool DataRegister { get; set; }

        bool Undefined { get; set; }
    }
}
