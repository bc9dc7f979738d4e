/*
 * Keeps one template object for each kind of screen part and looks them up by an upper-case type
 * name. The constructor creates each template and stamps its EntityType; the copy constructor
 * deep-copies every template, some through Clone and some through copy constructors.
 * GetLastRepresentationID reads the OFF image ID, the image type and the entity type for a name.
 * GetDefaultCDCByType returns the stored template instance itself, so a caller that edits the
 * result changes this container's defaults. The selector switch and potentiometer defaults are
 * looked up through the first entry of their lists rather than through a single field.
 */
using System.Collections.Generic;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;

namespace WindOINV3.CDC
{
	public class DefaultPropertiesContainerCDC : BaseCDC
	{

		private BitButtonCDC m_BitButtonObjectCDC;
		private WordButtonCDC m_WordButtonObjectCDC;
		private GotoScreenButtonCDC m_GotoButtonObjectCDC;
		private PrintButtonCDC m_PrintButtonObjectCDC;
		private KeyButtonCDC m_KeyButtonObjectCDC;
		private MultiFunctionButtonCDC m_MultiButtonObjectCDC;
		private MultiStateLampCDC m_pMultiStateLampCDC;
		private PilotLampCDC m_pPilotLampCDC;
		private MessageDisplayCDC messageDisplayCDC;
		private KeypadCDC keypadCDC;
		private CharacterInputCDC characterInputCDC;
		private MessageSwitchingDisplayCDC messageSwitchingDisplayCDC;
		private NumericDisplayCDC numericDisplayCDC;
		private NumericalInputCDC numericalInputCDC;
		private MeterCDC meterCDC;
		private TextCDC textCDC;
		private AlarmLogDisplayCDC alarmLogDisplayCDC;
		private DataLogDisplayCDC dataLogDisplayCDC;
		private CalendarCDC calendarCDC;
		private PieChartCDC pieChartCDC;
		private BarChartCDC barChartCDC;
		/// <summary>
		/// Right after construction, this field and potentiometerCDCList[0] are the same object.
		/// After a copy they are separate objects, and the lookup methods use only the list entry.
		/// </summary>
		private PotentiometerCDC potentioMeterCDC;
		/// <summary>
		/// No single field holds a selector switch; the lookups read only element 0 of this list.
		/// </summary>
		private List<PartLabelCDC> selectorSwitchCDCList;
		private List<PartLabelCDC> potentiometerCDCList;
		private LineChartCDC lineChartCDC;
		private VideoDisplayCDC videoDisplayCDC;
		private AlarmListDisplayCDC alarmListDisplayCDC;
		private QRCodeDisplayCDC qrcodeDisplayCDC;

		public BitButtonCDC BitButtonObjectCDC { get { return m_BitButtonObjectCDC; } set { m_BitButtonObjectCDC = value; } }
		public WordButtonCDC WordButtonObjectCDC { get { return m_WordButtonObjectCDC; } set { m_WordButtonObjectCDC = value; } }
		public GotoScreenButtonCDC GotoButtonObjectCDC { get { return m_GotoButtonObjectCDC; } set { m_GotoButtonObjectCDC = value; } }
		public PrintButtonCDC PrintButtonObjectCDC { get { return m_PrintButtonObjectCDC; } set { m_PrintButtonObjectCDC = value; } }
		public KeyButtonCDC KeyButtonObjectCDC { get { return m_KeyButtonObjectCDC; } set { m_KeyButtonObjectCDC = value; } }
		public MultiFunctionButtonCDC MultiButtonObjectCDC { get { return m_MultiButtonObjectCDC; } set { m_MultiButtonObjectCDC = value; } }
		public MultiStateLampCDC MultiStateLampCDC { get { return m_pMultiStateLampCDC; } set { m_pMultiStateLampCDC = value; } }
		public PilotLampCDC PilotLampCDC { get { return m_pPilotLampCDC; } set { m_pPilotLampCDC = value; } }
		public MessageDisplayCDC MessageDisplayCDC { get { return messageDisplayCDC; } set { messageDisplayCDC = value; } }
		public KeypadCDC KeypadCDC { get { return keypadCDC; } set { keypadCDC = value; } }
		public MessageSwitchingDisplayCDC MessageSwitchingDisplayCDC { get { return messageSwitchingDisplayCDC; } set { messageSwitchingDisplayCDC = value; } }
		public CharacterInputCDC CharacterInputCDC { get { return characterInputCDC; } set { characterInputCDC = value; } }
		public NumericDisplayCDC NumericalDisplayCDC { get { return numericDisplayCDC; } set { numericDisplayCDC = value; } }
		public NumericalInputCDC NumericalInputCDC { get { return numericalInputCDC; } set { numericalInputCDC = value; } }
		public AlarmLogDisplayCDC AlarmLogDisplayCDC { get { return alarmLogDisplayCDC; } set { alarmLogDisplayCDC = value; } }
		public DataLogDisplayCDC DataLogDisplayCDC { get { return dataLogDisplayCDC; } set { dataLogDisplayCDC = value; } }
		public VideoDisplayCDC VideoDisplayCDC { get { return videoDisplayCDC; } set { videoDisplayCDC = value; } }
		public MeterCDC MeterCDC { get { return meterCDC; } set { meterCDC = value; } }
		public TextCDC TextCDC { get { return textCDC; } set { textCDC = value; } }
		public CalendarCDC CalendarCDC { get { return calendarCDC; } set { calendarCDC = value; } }
		public AlarmListDisplayCDC AlarmListDisplayCDC { get { return alarmListDisplayCDC; } set { alarmListDisplayCDC = value; } }
		public PieChartCDC PieChartCDC { get { return pieChartCDC; } set { pieChartCDC = value; } }
		public BarChartCDC BarChartCDC { get { return barChartCDC; } set { barChartCDC = value; } }
		public PotentiometerCDC PotentioMeterCDC { get { return potentioMeterCDC; } set { potentioMeterCDC = value; } }
		public LineChartCDC LineChartCDC { get { return lineChartCDC; } set { lineChartCDC = value; } }
		public List<PartLabelCDC> SelectorSwitchCDCList { get { return selectorSwitchCDCList; } set { selectorSwitchCDCList = value; } }
		public List<PartLabelCDC> PotentiometerCDCList { get { return potentiometerCDCList; } set { potentiometerCDCList = value; } }
		public QRCodeDisplayCDC QRCodeDisplayCDC { get { return qrcodeDisplayCDC; } set { qrcodeDisplayCDC = value; } }

		/// <summary>
		/// currentModel is used only by the multi-state lamp template.
		/// </summary>
		public DefaultPropertiesContainerCDC(string currentModel)
			: base()
		{
			m_BitButtonObjectCDC = new BitButtonCDC();
            m_BitButtonObjectCDC.EntityType = eEntityType.E_BITBUTTON;
			m_WordButtonObjectCDC = new WordButtonCDC();
            m_WordButtonObjectCDC.EntityType = eEntityType.E_WORDBUTTON;
			m_GotoButtonObjectCDC = new GotoScreenButtonCDC(0, 0);
            m_GotoButtonObjectCDC.EntityType = eEntityType.E_GOTOSCREENBUTTON;
			m_PrintButtonObjectCDC = new PrintButtonCDC();
            m_PrintButtonObjectCDC.EntityType = eEntityType.E_PRINTBUTTON; 

			m_KeyButtonObjectCDC = new KeyButtonCDC();
            m_KeyButtonObjectCDC.EntityType = eEntityType.E_KEYBUTTON; 
			m_MultiButtonObjectCDC = new MultiFunctionButtonCDC();
            m_MultiButtonObjectCDC.EntityType = eEntityType.E_MULTIFUNCTION_BUTTON; 
			m_pMultiStateLampCDC = new MultiStateLampCDC(currentModel);
            m_pMultiStateLampCDC.EntityType = eEntityType.E_MULTISTATE_LAMP;
			m_pPilotLampCDC = new PilotLampCDC();
            m_pPilotLampCDC.EntityType = eEntityType.E_PILOTLAMP;
			messageDisplayCDC = new MessageDisplayCDC();
            messageDisplayCDC.EntityType = eEntityType.E_MESSAGEDISPLAY;

			keypadCDC = new KeypadCDC();
			keypadCDC.EntityType = eEntityType.E_KEYPAD;
			// These assignments go through the CharacterInputCDC and NumericalInputCDC properties,
			// which set the matching fields.
			CharacterInputCDC = new CharacterInputCDC();
			CharacterInputCDC.EntityType = eEntityType.E_CHARACTERINPUT;

			messageSwitchingDisplayCDC = new MessageSwitchingDisplayCDC();
            messageSwitchingDisplayCDC.EntityType = eEntityType.E_MESSAGESWITCHINGDISPLAY;
			numericDisplayCDC = new NumericDisplayCDC();
            numericDisplayCDC.EntityType = eEntityType.E_NUMERICALDISPLAY;
			NumericalInputCDC = new NumericalInputCDC();
			NumericalInputCDC.EntityType = eEntityType.E_NUMERICINPUT;

            meterCDC = new MeterCDC();
            meterCDC.EntityType = eEntityType.E_METER;
            alarmLogDisplayCDC = new AlarmLogDisplayCDC();
            alarmLogDisplayCDC.EntityType = eEntityType.E_ALARMLOGDISPLAY;
            textCDC = new TextCDC();
            textCDC.EntityType = eEntityType.E_TEXT;

			calendarCDC = new CalendarCDC();
			calendarCDC.EntityType = eEntityType.E_CALENDAR;
            alarmListDisplayCDC = new AlarmListDisplayCDC();
            alarmListDisplayCDC.EntityType = eEntityType.E_ALARMLISTDISPLAY;
            pieChartCDC = new PieChartCDC();
            pieChartCDC.EntityType = eEntityType.E_PIECHART;
			barChartCDC = new BarChartCDC();
            barChartCDC.EntityType = eEntityType.E_BARCHART;
			potentioMeterCDC = new PotentiometerCDC();
			potentioMeterCDC.EntityType = eEntityType.E_POTENTIOMETER;
			lineChartCDC = new LineChartCDC();
			lineChartCDC.EntityType = eEntityType.E_LINECHART;
			selectorSwitchCDCList = new List<PartLabelCDC>();
			var selectorSwitchCDC = new SelectorSwitchCDC();
			selectorSwitchCDCList.Add(selectorSwitchCDC);
			potentiometerCDCList = new List<PartLabelCDC>();
			// This adds the same instance held in potentioMeterCDC, so editing the list entry also
			// changes PotentioMeterCDC for this object.
			potentiometerCDCList.Add(potentioMeterCDC);
			videoDisplayCDC = new VideoDisplayCDC();
			videoDisplayCDC.EntityType = eEntityType.E_VIDEODISPLAY;
            dataLogDisplayCDC = new DataLogDisplayCDC();
            dataLogDisplayCDC.EntityType = eEntityType.E_DATALOGDISPLAY;
            qrcodeDisplayCDC = new QRCodeDisplayCDC();
            qrcodeDisplayCDC.EntityType = eEntityType.E_QRCODEDISPLAY; 
        }

		/// <summary>
		/// dpcCDC and all of its templates are dereferenced without a null check, so a null source
		/// or a null template throws NullReferenceException. The first six templates are copied
		/// through Clone and cast back, because Clone returns object. The rest are copied through
		/// their copy constructors.
		/// </summary>
		public DefaultPropertiesContainerCDC(DefaultPropertiesContainerCDC dpcCDC)
			: base(dpcCDC)
		{
			m_BitButtonObjectCDC = (BitButtonCDC)dpcCDC.BitButtonObjectCDC.Clone();
			m_WordButtonObjectCDC = (WordButtonCDC)dpcCDC.WordButtonObjectCDC.Clone();
			m_GotoButtonObjectCDC = (GotoScreenButtonCDC)dpcCDC.GotoButtonObjectCDC.Clone();
			m_PrintButtonObjectCDC = (PrintButtonCDC)dpcCDC.m_PrintButtonObjectCDC.Clone();
			m_KeyButtonObjectCDC = (KeyButtonCDC)dpcCDC.KeyButtonObjectCDC.Clone();
			m_MultiButtonObjectCDC = (MultiFunctionButtonCDC)dpcCDC.MultiButtonObjectCDC.Clone();
			

			m_pMultiStateLampCDC = new MultiStateLampCDC(dpcCDC.m_pMultiStateLampCDC);
			m_pPilotLampCDC = new PilotLampCDC(dpcCDC.m_pPilotLampCDC);
			messageDisplayCDC = new MessageDisplayCDC(dpcCDC.messageDisplayCDC);
			keypadCDC = new KeypadCDC(dpcCDC.keypadCDC);
			numericDisplayCDC = new NumericDisplayCDC(dpcCDC.numericDisplayCDC);
			characterInputCDC = new CharacterInputCDC(dpcCDC.characterInputCDC);
			NumericalInputCDC = new NumericalInputCDC(dpcCDC.numericalInputCDC);
			messageSwitchingDisplayCDC = new MessageSwitchingDisplayCDC(dpcCDC.messageSwitchingDisplayCDC);
			meterCDC = new MeterCDC(dpcCDC.meterCDC);
            alarmLogDisplayCDC = new AlarmLogDisplayCDC(dpcCDC.alarmLogDisplayCDC);
            textCDC = new TextCDC(dpcCDC.textCDC);
            calendarCDC = new CalendarCDC(dpcCDC.CalendarCDC);
			pieChartCDC = new PieChartCDC(dpcCDC.PieChartCDC);
			barChartCDC = new BarChartCDC(dpcCDC.barChartCDC);
			potentioMeterCDC = new PotentiometerCDC(dpcCDC.potentioMeterCDC);
			lineChartCDC = new LineChartCDC(dpcCDC.LineChartCDC);
			videoDisplayCDC = new VideoDisplayCDC(dpcCDC.videoDisplayCDC);
			// AlarmListDisplayCDC and DataLogDisplayCDC are assigned through their properties,
			// which set the same fields.
			AlarmListDisplayCDC = new AlarmListDisplayCDC(dpcCDC.alarmListDisplayCDC);
			DataLogDisplayCDC = new DataLogDisplayCDC(dpcCDC.dataLogDisplayCDC);
			qrcodeDisplayCDC = new QRCodeDisplayCDC(dpcCDC.qrcodeDisplayCDC);

			// New lists are always created, so the copy never shares a list with the source. If
			// the source list is null, the copy gets an empty list.
			SelectorSwitchCDCList = new List<PartLabelCDC>();
			PotentiometerCDCList = new List<PartLabelCDC>();

			// The loop writes E_SELECTORSWITCH into the source's own items before cloning them, so
			// both the source and the copy end up with that entity type.
			if (dpcCDC.SelectorSwitchCDCList != null)
			{
				foreach (var item in dpcCDC.SelectorSwitchCDCList)
				{
					item.EntityType = eEntityType.E_SELECTORSWITCH;
					SelectorSwitchCDCList.Add((PartLabelCDC)item.Clone());
				}
			}

			// As above, each source item is first set to E_POTENTIOMETER and then cloned. The
			// copy's list therefore holds a different object from the copy's potentioMeterCDC
			// field.
			if (dpcCDC.potentiometerCDCList != null)
			{
				foreach (var item in dpcCDC.potentiometerCDCList)
				{
					item.EntityType = eEntityType.E_POTENTIOMETER;
					potentiometerCDCList.Add((PartLabelCDC)item.Clone());
				}
			}
		}

		/// <summary>
		/// Matches the name exactly and case-sensitively. An unmatched or null name, and the names
		/// "TEXT", "QRCODEDISPLAY" and "PICTUREDISPLAY", which have no case, leave the starting
		/// values, so the result is {0, -1} with entityType E_INVALID_ENTITY. For example,
		/// "BITBUTTON" returns {BitButtonObjectCDC.OFFImageID, (int)BitButtonObjectCDC.ImageType}
		/// and the bit button's entity type.
		/// </summary>
		public int[] GetLastRepresentationID(string SelComponentType, out eEntityType entityType)
		{
			// imageType starts at -1 so that a name without a match can be told apart from a
			// matched template whose image type value is 0.
			int imageID = 0, imageType = -1;
			entityType = eEntityType.E_INVALID_ENTITY;

			switch (SelComponentType)
			{
				case "BITBUTTON":
					imageID = BitButtonObjectCDC.OFFImageID;
					imageType = (int)BitButtonObjectCDC.ImageType;
					entityType = BitButtonObjectCDC.EntityType;
					break;
				case "WORDBUTTON":
					imageID = WordButtonObjectCDC.OFFImageID;
					imageType = (int)WordButtonObjectCDC.ImageType;
					entityType = WordButtonObjectCDC.EntityType;
					break;
				case "KEYBUTTON":
					imageID = KeyButtonObjectCDC.OFFImageID;
					imageType = (int)KeyButtonObjectCDC.ImageType;
					entityType = KeyButtonObjectCDC.EntityType;
					break;
				case "GOTOSCREENBUTTON":
					imageID = GotoButtonObjectCDC.OFFImageID;
					imageType = (int)GotoButtonObjectCDC.ImageType;
					entityType = GotoButtonObjectCDC.EntityType;
					break;
				case "PRINTBUTTON":
					imageID = PrintButtonObjectCDC.OFFImageID;
					imageType = (int)PrintButtonObjectCDC.ImageType;
					entityType = PrintButtonObjectCDC.EntityType;
					break;
				case "MULTIBUTTON":
					imageID = MultiButtonObjectCDC.OFFImageID;
					imageType = (int)MultiButtonObjectCDC.ImageType;
					entityType = MultiButtonObjectCDC.EntityType;
					break;

				case "POTENTIOMETER":
					// The potentiometer values come from list element 0, not from
					// potentioMeterCDC. With an empty list the result stays {0, -1} with
					// E_INVALID_ENTITY.
					if (potentiometerCDCList.Count > 0)
					{
						imageID = potentiometerCDCList[0].OFFImageID;
						imageType = (int)potentiometerCDCList[0].ImageType;
						entityType = potentiometerCDCList[0].EntityType;
					}
					break;
				case "MULTISTATELAMP":
					imageID = MultiStateLampCDC.OFFImageID;
					imageType = (int)MultiStateLampCDC.ImageType;
					entityType = MultiStateLampCDC.EntityType;
					break;
				case "PILOTLAMP":
					imageID = PilotLampCDC.OFFImageID;
					imageType = (int)PilotLampCDC.ImageType;
					entityType = PilotLampCDC.EntityType;
					break;
				case "NUMERICALINPUT":
					imageID = NumericalInputCDC.OFFImageID;
					imageType = (int)NumericalInputCDC.ImageType;
					entityType = NumericalInputCDC.EntityType;
					break;
				case "CHARACTERINPUT":
					imageID = CharacterInputCDC.OFFImageID;
					imageType = (int)CharacterInputCDC.ImageType;
					entityType = CharacterInputCDC.EntityType;
					break;
				case "MESSAGEDISPLAY":
					imageID = MessageDisplayCDC.OFFImageID;
					imageType = (int)MessageDisplayCDC.ImageType;
					entityType = MessageDisplayCDC.EntityType;
					break;
				case "MESSAGESWITCHINGDISPLAY":
					imageID = MessageSwitchingDisplayCDC.OFFImageID;
					imageType = (int)MessageSwitchingDisplayCDC.ImageType;
					entityType = MessageSwitchingDisplayCDC.EntityType;
					break;
				case "NUMERICALDISPLAY":
					imageID = NumericalDisplayCDC.OFFImageID;
					imageType = (int)NumericalDisplayCDC.ImageType;
					entityType = NumericalDisplayCDC.EntityType;
					break;
				case "ALARMLOGDISPLAY":
					imageID = alarmLogDisplayCDC.OFFImageID;
					imageType = (int)alarmLogDisplayCDC.ImageType;
					entityType = alarmLogDisplayCDC.EntityType;
					break;
				case "DATALOGDISPLAY":
                    imageID = this.DataLogDisplayCDC.OFFImageID;
                    imageType = (int)this.DataLogDisplayCDC.ImageType;
                    entityType = this.DataLogDisplayCDC.EntityType;
                    break;
                case "METER":
					imageID = meterCDC.OFFImageID;
					imageType = (int)meterCDC.ImageType;
					entityType = meterCDC.EntityType;
					break;
				case "KEYPAD":
					imageID = KeypadCDC.OFFImageID;
					imageType = (int)KeypadCDC.ImageType;
					entityType = KeypadCDC.EntityType;
					break;
				case "CALENDAR":
					imageID = this.CalendarCDC.OFFImageID;
					imageType = (int)this.CalendarCDC.ImageType;
					entityType = this.CalendarCDC.EntityType;
					break;
				case "PIECHART":
					imageID = PieChartCDC.OFFImageID;
					imageType = (int)PieChartCDC.ImageType;
					entityType = PieChartCDC.EntityType;
					break;
				case "ALARMLISTDISPLAY":
					imageID = alarmListDisplayCDC.OFFImageID;
					imageType = (int)alarmListDisplayCDC.ImageType;
					entityType = alarmListDisplayCDC.EntityType;
					break;
				case "BARCHART":
					imageID = BarChartCDC.OFFImageID;
					imageType = (int)BarChartCDC.ImageType;
					entityType = BarChartCDC.EntityType;
					break;
				case "LINECHART":
					imageID = LineChartCDC.OFFImageID;
					imageType = (int)LineChartCDC.ImageType;
					entityType = LineChartCDC.EntityType;
					break;

				case "SELECTORSWITCH":
					// An empty selector switch list leaves the starting values, exactly as for the
					// potentiometer.
					if (selectorSwitchCDCList.Count > 0)
					{
						imageID = selectorSwitchCDCList[0].OFFImageID;
						imageType = (int)selectorSwitchCDCList[0].ImageType;
						entityType = selectorSwitchCDCList[0].EntityType;
					}
					break;
				case "VIDEODISPLAY":
					imageID = VideoDisplayCDC.OFFImageID;
					imageType = (int)VideoDisplayCDC.ImageType;
					entityType = VideoDisplayCDC.EntityType; 
					break;
			}
			// Index 0 holds the image ID, and index 1 holds the image type converted to int.
			return new int[] { imageID, imageType };
		}

		/// <summary>
		/// Uses the same exact, case-sensitive names as GetLastRepresentationID, plus
		/// "PICTUREDISPLAY" and "QRCODEDISPLAY". A matched name returns the live stored template,
		/// not a copy. Any other name, including null, returns the fresh PartLabelCDC created at
		/// the start. That fresh object is built on every call, even when it is replaced.
		/// </summary>
		public PartLabelCDC GetDefaultCDCByType(string comType)
		{
			PartLabelCDC defaultCDC = new PartLabelCDC();

			switch (comType)
			{
				case "BITBUTTON":
					defaultCDC = m_BitButtonObjectCDC;
					break;
				case "WORDBUTTON":
					defaultCDC = m_WordButtonObjectCDC;
					break;
				case "KEYBUTTON":
					defaultCDC = m_KeyButtonObjectCDC;
					break;
				case "GOTOSCREENBUTTON":
					defaultCDC = m_GotoButtonObjectCDC;
					break;
				case "PRINTBUTTON":
					defaultCDC = m_PrintButtonObjectCDC;
					break;
				case "MULTIBUTTON":
					defaultCDC = m_MultiButtonObjectCDC;
					break;
				case "POTENTIOMETER":
					// With an empty list the method returns the fresh PartLabelCDC instead of a
					// potentiometer template.
					if (potentiometerCDCList.Count > 0)
					{
						defaultCDC = potentiometerCDCList[0];
					}
					break;
				case "MULTISTATELAMP":
					defaultCDC = m_pMultiStateLampCDC;
					break;
				case "PILOTLAMP":
					defaultCDC = m_pPilotLampCDC;
					break;
				case "NUMERICALINPUT":
					defaultCDC = numericalInputCDC;
					break;
				case "CHARACTERINPUT":
					defaultCDC = characterInputCDC;
					break;
				case "MESSAGEDISPLAY":
					defaultCDC = messageDisplayCDC;
					break;
				case "MESSAGESWITCHINGDISPLAY":
					defaultCDC = messageSwitchingDisplayCDC;
					break;
				case "NUMERICALDISPLAY":
					defaultCDC = numericDisplayCDC;
					break;
				case "ALARMLOGDISPLAY":
					defaultCDC = alarmLogDisplayCDC;
					break;
				case "DATALOGDISPLAY":
					defaultCDC = dataLogDisplayCDC;
					break;
				case "METER":
					defaultCDC = meterCDC;
					break;
				case "KEYPAD":
					defaultCDC = keypadCDC;
					break;
				case "CALENDAR":
					defaultCDC = calendarCDC;
					break;
				case "PIECHART":
					defaultCDC = pieChartCDC;
					break;
				case "ALARMLISTDISPLAY":
					defaultCDC = alarmListDisplayCDC;
					break;
				case "BARCHART":
					defaultCDC = barChartCDC;
					break;
				case "LINECHART":
					defaultCDC = lineChartCDC;
					break;
				case "SELECTORSWITCH":
					// With an empty list the method returns the fresh PartLabelCDC instead of a
					// selector switch template.
					if (selectorSwitchCDCList.Count > 0)
					{
						defaultCDC = selectorSwitchCDCList[0];
					}
					break;
				case "VIDEODISPLAY":
					defaultCDC = videoDisplayCDC;
					break;
				case "PICTUREDISPLAY":
					// No picture display template is stored. Each call returns a new PartLabelCDC
					// stamped E_PICTUREDISPLAY, so changes made to it are not kept in the
					// container.
					defaultCDC.EntityType = eEntityType.E_PICTUREDISPLAY;
					break;
                case "QRCODEDISPLAY":
                    defaultCDC = qrcodeDisplayCDC;
                    break;
            }

			return defaultCDC;
		}

		/// <summary>
		/// The clone is a deep copy through the copy constructor. Because that constructor stamps
		/// entity types on the lists, cloning also changes the EntityType of this object's selector
		/// switch and potentiometer list items.
		/// </summary>
		public virtual object Clone()
		{
			return new DefaultPropertiesContainerCDC(this);
		}
	}
}
