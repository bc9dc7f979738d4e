/*
 * After the base read, text with UseTextArea 0 has its width and height each reduced by one; for
 * example, 100x20 becomes 99x19.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Shapes;


namespace WindOINV3.Serialization484.Shapes
{
    public class TextSO484 : TextSOBase
    {
        public TextSO484() : base() { }

        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);

            if (this.TextStruct.UseTextArea == 0)
            {
                this.TextStruct.Width--;
                this.TextStruct.Height--;
            }
        }
    }
}
