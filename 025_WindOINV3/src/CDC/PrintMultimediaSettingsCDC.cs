/*
 * Collects what one multimedia settings section needs when it is rendered. It holds caption
 * strings ending in Label, the texts for each choice (two recording-target texts, plus NTSC and
 * PAL), the chosen values themselves, and a list of PrintMultiFilePathCDC file path rows. Values
 * and their texts sit side by side but are never linked, so choosing the text for RecTarget or
 * VInput is left to the code that reads this object. The list starts null and its count is a
 * separate field, so whoever fills the object assigns both and whoever reads it must handle a null
 * list; a no-data text is kept alongside.
 */
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    public class PrintMultimediaSettingsCDC
    {
        private string titleLabel;   // マルチメディア設定
        private string idLabel;  // Id
        private string filePathLabel;    // ファイルパス
        private List<PrintMultiFilePathCDC> multiFilePathList;      // ファイルパスリスト
        /// <summary>
        /// Kept apart from MultiFilePathList.Count and never updated when the list changes; for
        /// example, assigning a list of 3 rows leaves this at 0 until it is set to 3 explicitly.
        /// </summary>
        private int filePathListCount;   // ファイルパスリストカウント
        private string noDataMsg;            // 対象データなし
        /// <summary>
        /// Check state paired with useEventRecordingDisplay; it starts at E_INVALID_CHECK, and
        /// setting one never changes the other.
        /// </summary>
        private eCheckState useEventRecording;   // イベント記録を使用する
        private string useEventRecordingDisplay; // UseEventRecordingDisplay
        private string recTargetLabel;   // 記録対象
        /// <summary>
        /// Starts at RecordingTarget.Audio, while the texts held here are only the video-and-audio
        /// and video-only ones; turning this enum into a printed text happens outside this class.
        /// </summary>
        private RecordingTarget recTarget;   // 記録対象
        private string recTargetVedioAndAudio;   // 記録対象ビデオとオーディオ
        private string recTargetVedio;           // 記録対象ビデオのみ
        private string triggerDeviceNameLabel;   // トリガーデバイス名　
        private string triggerDeviceName;        // トリガーデバイス名
        private string triggerDeviceNameDisplay; // トリガーデバイス名 表示用。
        /// <summary>
        /// The before and after recording times each have their own label field but share the
        /// single secondLabel unit text.
        /// </summary>
        private string recTimeBeforeLabel;   // 記録時間
        /// <summary>
        /// Stored as short, so the value can be anything from -32768 to 32767; nothing here keeps
        /// it non-negative, and recTimeAfter behaves the same way.
        /// </summary>
        private short recTimeBefore;     // 記録時間
        private string recTimeAfterLabel;    // 記録時間
        private short recTimeAfter;      // 記録時間
        private string secondLabel;  // (秒)
        private string vInputLabel;  // Vインプット
        /// <summary>
        /// Starts at NTSC; vInputNTSC and vInputPAL hold the two texts a reader can choose between
        /// based on this value.
        /// </summary>
        private VideoInput vInput;   // Vインプット
        private string vInputNTSC;   // NTSC
        private string vInputPAL;    // PAL
        /// <summary>
        /// The only setting with no label or display text beside it; it starts at Channel1.
        /// </summary>
        private RecordingChannel recordInputChannel;

        /// <summary>
        /// TitleLabel
        /// </summary>
        public string TitleLabel
        {
            get { return titleLabel; }
            set { titleLabel = value; }
        }

        /// <summary>
        /// IDラベル
        /// </summary>
        public string IdLabel
        {
            get { return idLabel; }
            set { idLabel = value; }
        }

        /// <summary>
        /// ファイルパスのラベル
        /// </summary>
        public string FilePathLabel
        {
            get { return filePathLabel; }
            set { filePathLabel = value; }
        }

        /// <summary>
        /// ファイルパスの リスト
        /// </summary>
        public List<PrintMultiFilePathCDC> MultiFilePathList
        {
            get { return multiFilePathList; }
            // Stores the caller's list reference itself, not a copy, so rows the caller adds or
            // removes later show up here too.
            set { multiFilePathList = value; }
        }

        /// <summary>
        /// ファイルパスのリストのカウント
        /// </summary>
        public int FilePathListCount
        {
            get { return filePathListCount; }
            set { filePathListCount = value; }
        }

        /// <summary>
        /// 対象データなし
        /// </summary>
        public string NoDataMsg
        {
            get { return noDataMsg; }
            set { noDataMsg = value; }
        }

        /// <summary>
        /// イベント記録を使用する
        /// </summary>
        public eCheckState UseEventRecording
        {
            get { return useEventRecording; }
            set { useEventRecording = value; }
        }

        /// <summary>
        /// イベント記録を使用するの表示用
        /// </summary>
        public string UseEventRecordingDisplay
        {
            get { return useEventRecordingDisplay; }
            set { useEventRecordingDisplay = value; }
        }

        /// <summary>
        /// 記録対象のラベル
        /// </summary>
        public string RecTargetLabel
        {
            get { return recTargetLabel; }
            set { recTargetLabel = value; }
        }

        /// <summary>
        /// 記録対象
        /// </summary>
        public RecordingTarget RecTarget
        {
            get { return recTarget; }
            set { recTarget = value; }
        }

        /// <summary>
        /// 記録対象ビデオとオーディオ
        /// </summary>
        public string RecTargetVedioAndAudio
        {
            get { return recTargetVedioAndAudio; }
            set { recTargetVedioAndAudio = value; }
        }

        /// <summary>
        /// 記録対象ビデオ
        /// </summary>
        public string RecTargetVedio
        {
            get { return recTargetVedio; }
            set { recTargetVedio = value; }
        }

        /// <summary>
        /// トリガデバイス名のラベル
        /// </summary>
        public string TriggerDeviceNameLabel
        {
            get { return triggerDeviceNameLabel; }
            set { triggerDeviceNameLabel = value; }
        }

        /// <summary>
        /// トリガーデバイス名
        /// </summary>
        public string TriggerDeviceName
        {
            get { return triggerDeviceName; }
            set { triggerDeviceName = value; }
        }

        /// <summary>
        /// トリガデバイス名の表示用
        /// </summary>
        public string TriggerDeviceNameDisplay
        {
            get { return triggerDeviceNameDisplay; }
            set { triggerDeviceNameDisplay = value; }
        }

        /// <summary>
        /// 記録時間のラベル
        /// </summary>
        public string RecTimeBeforeLabel
        {
            get { return recTimeBeforeLabel; }
            set { recTimeBeforeLabel = value; }
        }

        /// <summary>
        /// 記録時間
        /// </summary>
        public short RecTimeBefore
        {
            get { return recTimeBefore; }
            set { recTimeBefore = value; }
        }

        /// <summary>
        /// 記録時間のラベル
        /// </summary>
        public string RecTimeAfterLabel
        {
            get { return recTimeAfterLabel; }
            set { recTimeAfterLabel = value; }
        }

        /// <summary>
        /// 記録時間
        /// </summary>
        public short RecTimeAfter
        {
            get { return recTimeAfter; }
            set { recTimeAfter = value; }
        }

        /// <summary>
        /// (秒)のラベル
        /// </summary>
        public string SecondLabel
        {
            get { return secondLabel; }
            set { secondLabel = value; }
        }

        /// <summary>
        /// Ｖインプットのラベル
        /// </summary>
        public string VInputLabel
        {
            get { return vInputLabel; }
            set { vInputLabel = value; }
        }

        /// <summary>
        /// Ｖインプット
        /// </summary>
        public VideoInput VInput
        {
            get { return vInput; }
            set { vInput = value; }
        }

        /// <summary>
        /// ＮＴＳＣの表示用
        /// </summary>
        public string VInputNTSC
        {
            get { return vInputNTSC; }
            set { vInputNTSC = value; }
        }

        /// <summary>
        /// ＰＡＬの表示用
        /// </summary>
        public string VInputPAL
        {
            get { return vInputPAL; }
            set { vInputPAL = value; }
        }

        /// <summary>
        /// 録音チャネル
        /// </summary>
        public RecordingChannel RecordInputChannel
        {
            get { return recordInputChannel; }
            set { recordInputChannel = value; }
        }

        /// <summary>
        /// PrintMultimediaSettingsCDCコンストラクタ
        /// </summary>
        public PrintMultimediaSettingsCDC()
        {
            titleLabel = string.Empty;
            idLabel = string.Empty;
            filePathLabel = string.Empty;
            // Null, not an empty list, so a foreach over MultiFilePathList before a list is
            // assigned throws NullReferenceException.
            multiFilePathList = null;
            filePathListCount = 0;
            noDataMsg = string.Empty;
            useEventRecording = eCheckState.E_INVALID_CHECK;
            useEventRecordingDisplay = string.Empty;
            recTargetLabel = string.Empty;
            recTarget = RecordingTarget.Audio;
            recTargetVedioAndAudio = string.Empty;
            recTargetVedio = string.Empty;
            triggerDeviceNameLabel = string.Empty;
            triggerDeviceName = string.Empty;
            triggerDeviceNameDisplay = string.Empty;
            recTimeBeforeLabel = string.Empty;
            recTimeBefore = 0;
            recTimeAfterLabel = string.Empty;
            recTimeAfter = 0;
            secondLabel = string.Empty;
            vInputLabel = string.Empty;
            vInput = VideoInput.NTSC;
            vInputNTSC = string.Empty;
            vInputPAL = string.Empty;
            recordInputChannel = RecordingChannel.Channel1;
        }
    }
}
