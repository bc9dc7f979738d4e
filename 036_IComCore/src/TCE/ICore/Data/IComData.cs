using System;
using TCE.ICore.Interfaces;

namespace TCE.ICore.Data
{
    /// <summary>
    /// The payload of an ICom message whose ID alone is the request; it carries no values.
    /// </summary>
    [Serializable]
    public class IComData : IComSerialize
    {
        public string Serialize()
        {
            return "<IComData />";
        }

        public void DeSerialize(string xmlString)
        {
        }

        public IComSerialize Clone()
        {
            return new IComData();
        }
    }
}
