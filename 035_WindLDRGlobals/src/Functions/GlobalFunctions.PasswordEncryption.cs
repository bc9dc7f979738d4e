using System.Text;
using WindLDR.Globals.HelperClasses;

namespace WindLDR.Globals.Functions
{
	public partial class GlobalFunctions
	{
		/// <summary>
		/// A password as stored in the project: its UTF-8 bytes, encrypted.
		/// </summary>
		public static byte[] EncryptString(string text)
		{
			byte[] data = Encoding.UTF8.GetBytes(text ?? string.Empty);
			WNVEncryptionHelper.Encrypt(ref data, 0, data.Length);
			return data;
		}

		public static string DecryptString(byte[] data)
		{
			if (data == null)
			{
				return string.Empty;
			}
			byte[] plain = (byte[])data.Clone();
			WNVEncryptionHelper.Decrypt(ref plain, 0, plain.Length);
			return Encoding.UTF8.GetString(plain);
		}
	}
}
