using System.ComponentModel;
using System.Xml.Serialization;
using WindOINV3.Global;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Only AccountName and Comment raise PropertyChanged. Changing any other property does not
    /// notify bound views.
    /// </summary>
    [System.Serializable]
    public class SNSAccountCDC : BaseCDC, INotifyPropertyChanged
    {
        /// <summary>
        /// SNS 타입
        /// </summary> 
        private byte snsType;

        /// <summary>
        /// SNS 계정 번호
        /// </summary>
        private ushort accountNo;

        /// <summary>
        /// SNS 계정 이름
        /// </summary>
        private string accountName;

        /// <summary>
        /// 비고
        /// </summary>
        private string comment;

        /// <summary>
        /// Access Token
        /// 소셜 미디어에 쿼리할 떄 사용하는 인증 토큰
        /// </summary>
        private string accessToken;

        /// <summary>
        /// Access Token Secret
        /// UI에는 표시되지 않는 매개변수
        /// </summary>
        private string accessTokenSecret;

        /// <summary>
        /// SNS 사용 회수
        /// </summary>
        private int usedCount;

        /// <summary>
        /// SNS 타입
        /// </summary> 
        public byte SNSType { get => snsType; set => snsType = value; }

        /// <summary>
        /// SNS 계정 번호
        /// </summary>
        public ushort AccountNo { get => accountNo; set => accountNo = value; }

        /// <summary>
        /// SNS 계정 이름
        /// </summary>
        public string AccountName { get => accountName; set { accountName = value; NotifyPropertyChanged("AccountName"); } }

        /// <summary>
        /// 비고
        /// </summary>
        public string Comment { get => comment; set { comment = value; NotifyPropertyChanged("Comment"); } }

        /// <summary>
        /// Access Token
        /// 소셜 미디어에 쿼리할 떄 사용하는 인증 토큰
        /// </summary>
        public string AccessToken { get => accessToken; set => accessToken = value; }

        /// <summary>
        /// Access Token Secret
        /// UI에는 표시되지 않는 매개변수
        /// </summary>
        public string AccessTokenSecret { get => accessTokenSecret; set => accessTokenSecret = value; }

        /// <summary>
        /// SNS 사용 회수
        /// </summary>
        public int UsedCount { get => usedCount; set => usedCount = value; }

        public SNSAccountCDC()
        {
            // Strings start empty rather than null. New accounts get SNS type 1, account number 0
            // and a use count of 0.
            snsType = 1;
            accountNo = 0;
            accountName = string.Empty;
            comment = string.Empty;
            accessToken = string.Empty;
            accessTokenSecret = string.Empty;
            usedCount = 0;
        }

        /// <summary>
        /// Copies every field, including the token and secret. Event subscribers are not copied, so
        /// a clone starts with no PropertyChanged listeners.
        /// </summary>
        public SNSAccountCDC(SNSAccountCDC snsAccountCDC)
        {
            snsType = snsAccountCDC.SNSType;
            accountNo = snsAccountCDC.AccountNo;
            accountName = snsAccountCDC.AccountName;
            comment = snsAccountCDC.Comment;
            accessToken = snsAccountCDC.AccessToken;
            accessTokenSecret = snsAccountCDC.AccessTokenSecret;
            usedCount = snsAccountCDC.UsedCount;
        }

        public override object Clone()
        {
            return new SNSAccountCDC(this);
        }


        /// <summary>
        /// The argument must be the property name as bound views expect it. A wrong name leaves the
        /// view stale without any error.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            // 이벤트 핸들러가 null이 아니면 변경된 프로퍼티의 이름을 전달함
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
