/*
 * Holds a trigger condition setting with a reference count in a serializable nested struct; its
 * constructor stores the given setting and starts the count at 1.
 */
using System;
using WindOINV3.CDC;

namespace WindOINV3.TriggerConditionManager
{
  [Serializable]
  public class RegCondtnOccuranceData
  {
    [Serializable]
    public struct sRegCondtnOccuranceData
    {
      public TriggerConditionSettingCDC m_TriggerCondtnSettingCDC;
      public int m_iRefCount;

      /// <summary>
      /// To initialize the class sRegCondtnOccuranceData.
      /// </summary>
      /// <param name="a_TriggerConditionSettingCDC"></param>
      public sRegCondtnOccuranceData(TriggerConditionSettingCDC a_TriggerConditionSettingCDC)
      {
        m_TriggerCondtnSettingCDC = a_TriggerConditionSettingCDC;
        m_iRefCount = 1;
      }
    }
  }
}
