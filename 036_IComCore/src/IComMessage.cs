using System;

namespace ICom
{
    /// <summary>
    /// One message between the programs: its ID, the receiving and sending program's address,
    /// and the serialized data and tag.
    /// </summary>
    [Serializable]
    public class IComMessage
    {
        public int MsgID { get; set; }

        public string ToAppID { get; set; }

        public string FromAppID { get; set; }

        public string Data { get; set; }

        public string Tag { get; set; }
    }
}
