namespace WindOINV4.NV4Converter.Base.PartObjects
{
    /// <summary>
    /// Base of the 1.15 buttons; the common button record has the layout of PDButtonSOBaseV0112.
    /// </summary>
    public class PDButtonSOBaseV0115 : PDButtonSOBaseV0112
    {
        public PDButtonSOBaseV0115()
            : base()
        {
        }
    }
}
