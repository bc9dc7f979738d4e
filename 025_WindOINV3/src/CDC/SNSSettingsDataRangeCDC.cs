/*
 * Holds the SNS settings for one data range: the selected account number and whether a screenshot
 * is attached. The rest of the state comes from EmailSNSDataBaseCDC, including
 * useReportDeviceName, the trigger condition and the mail body blocks.
 * GetCrossReferenceInformation gathers the device addresses these refer to. ValidateDeviceAddress
 * checks the same addresses against validateInfo, records the input trigger condition IDs it
 * finds, and drops body device blocks whose address was cleared. Clone goes through the copy
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using WindOINV3.Global;

namespace WindOINV3.CDC
{
    [System.Serializable]
    public class SNSSettingsDataRangeCDC : EmailSNSDataBaseCDC
    {
        /// <summary>
        /// SNS 계정 리스트에서 선책된 계정 log키를 저장함
        /// </summary>
        private ushort accountNo;

        /// <summary>
        /// 화면 캡쳐 후 이미지 첨부 여부
        /// </summary>
        private bool attachScreenShot;

        /// <summary>
        /// 화면 캡쳐 후 이미지 첨부 여부
        /// </summary>
        public bool AttachScreenShot { get => attachScreenShot; set => attachScreenShot = value; }

        /// <summary>
        /// SNS 계정 리스트에서 선책된 계정 log키를 저장함
        /// </summary>
        public ushort AccountNo { get => accountNo; set => accountNo = value; }

        /// <summary>
        /// The base constructor takes snsNo. This class's own fields start at account 0 with no
        /// screenshot attached.
        /// </summary>
        public SNSSettingsDataRangeCDC(int snsNo)
            : base(snsNo)
        {
            accountNo = 0;
            attachScreenShot = false;
        }

        public SNSSettingsDataRangeCDC(SNSSettingsDataRangeCDC snsCDC)
            : base(snsCDC)
        {
            accountNo = snsCDC.AccountNo;
            attachScreenShot = snsCDC.AttachScreenShot;
        }

        #region "교차참조 필요 정보 반환 메서드"

        /// <summary>
        /// 교차 참조에 필요한 데이터를 반환합니다.
        /// </summary>
        /// <returns>교차 참조에 필요한 정보</returns>
        public List<string> GetCrossReferenceInformation()
        {
            // 트리거 조건
            TriggerConditionSettingCDC triggerConditionCDC = Helper.RefereshTriggerConditionSettingCDC(objTriggerConditionCDC);

            // When isDefault is set, the result is an empty list. Otherwise the order is the
            // report device name, then the trigger condition entries, then each body device's
            // InsertDevice in block order.
            List<string> retVal = new List<string>();
            if (!isDefault)
            {
                retVal.Add(useReportDeviceName);

                foreach (var element in triggerConditionCDC.GetCrossReferenceInformation())
                {
                    retVal.Add(element);
                }

                List<EmailSettingsDeviceCDC> emailBodyDeviceList = new List<EmailSettingsDeviceCDC>();
                // Keeps only the EmailSettingsDeviceCDC blocks from mailBodyBlockList, in their
                // original order.
                mailBodyBlockList.Select(block => block).Where(block => (block is EmailSettingsDeviceCDC)).ToList().ForEach(block =>
                {
                    emailBodyDeviceList.Add((EmailSettingsDeviceCDC)block);
                });

                foreach (EmailSettingsDeviceCDC deviceData in emailBodyDeviceList)
                {
                    retVal.Add(deviceData.InsertDevice);
                }
            }

            return retVal;
        }

        #endregion

        #region "디바이스 주소 검증 메서드"
        /// <summary>
        /// 디바이스 유효성 검사
        /// </summary>
        /// <param name="validateInfo">검증을 수행하기 위한 정보</param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // 데이터값이 비트 R/RW 주소가 있는지 확인
            Helper.CheckAndRemoveDeviceAddress(ref useReportDeviceName, "BIT_RW", validateInfo, false);

            // 트리거 조건
            if((objTriggerConditionCDC.DeviceORTriggerCondtnID != 0) && (objTriggerConditionCDC.InputSelectedTriggerType != eTriggerType.E_TIMER_CONDITION) && (objTriggerConditionCDC.InputSelectedTriggerType != eTriggerType.E_INVALID_TRIGGER_TYPE))
            {
                // Only trigger conditions with a nonzero ID and a type other than timer or invalid
                // get here. The first condition seen for each ID is kept. The ContainsKey check
                // stops a later duplicate ID from making Dictionary.Add throw.
                if(!validateInfo.FoundInputTriggerConditionIdDict.ContainsKey(objTriggerConditionCDC.DeviceORTriggerCondtnID))
                {
                    validateInfo.FoundInputTriggerConditionIdDict.Add(objTriggerConditionCDC.DeviceORTriggerCondtnID, objTriggerConditionCDC);
                }
            }

            // The device blocks are copied into a separate list so the loop below can remove
            // entries from mailBodyBlockList. Removing from a List while a foreach is enumerating
            // it would throw InvalidOperationException.
            List<EmailSettingsDeviceCDC> emailBodyDeviceList = new List<EmailSettingsDeviceCDC>();
            mailBodyBlockList.Select(block => block).Where(block => (block is EmailSettingsDeviceCDC)).ToList().ForEach(block =>
            {
                emailBodyDeviceList.Add((EmailSettingsDeviceCDC)block);
            });

            // 데이터값이 워드 R/RW 주소가 있는지 확인
            foreach (EmailSettingsDeviceCDC deviceData in emailBodyDeviceList)
            {
                // CheckAndRemoveDeviceAddress takes its address by ref, and a property cannot be
                // passed by ref. So the address is copied into a local here and written back
                // afterwards.
                string refDevice = deviceData.InsertDevice;
                Helper.CheckAndRemoveDeviceAddress(ref refDevice, "WORD_R_RW", validateInfo, false);

                // An empty or null address after the check means the address was removed. In that
                // case the whole device block is dropped from the mail body.
                if(string.IsNullOrEmpty(refDevice))
                {
                    mailBodyBlockList.Remove(deviceData);
                }
                else
                {
                    deviceData.InsertDevice = refDevice;
                }
            }
        }
        #endregion

        public override object Clone()
        {
            return new SNSSettingsDataRangeCDC(this);
        }
    }
}
