/*
 * Reads and writes an MQTT settings table as binary on a stream the caller supplies. Any exception
 * while reading returns null instead of a partly filled table.
 */
using System.IO;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;

namespace GartaVan.MQTT.Serialization
{
	public class MQTTSettingsSerializer
	{
		public IMQTTTable ReadMQTTSettingsTable(Stream fileStream)
		{
			IMQTTTable mqttTable = new MQTTTable();

			try
			{
				BinaryReader reader = new BinaryReader(fileStream);
				mqttTable.ReadFromBinaryCodes(reader);
			}
			catch
			{
				return null;
			}


			return mqttTable;
		}

		public void WriteMQTTSettingsTable(IMQTTTable mqttSettingsTable, Stream fileStream)
		{
			BinaryWriter writer = new BinaryWriter(fileStream);

			// Binary codes are generated first, so the array written below comes from this call.
			mqttSettingsTable.GenerateBinaryCodes();

			writer.Write(mqttSettingsTable.MQTTTableBinaryData.ToArray());
		}
	}
}
