/*
 * Holds one text entry as bytes that are restored once and then decoded and cached on first
 * request.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Strings
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class StringTable
    {
        internal static byte[] EncodedBytes;
        internal static string[] Cache;

        static StringTable() {
            Cache = new string[1];
            EncodedBytes = new byte[] { 255, 197, 205, 209, 222, 202, 207, 217, 199, 199, 128, 196, 212, 213, 203, 215, 128, 155, 195, 137, 195, };
            for (int i = 0; i < EncodedBytes.Length; i++)
                EncodedBytes[i] = (byte)(EncodedBytes[i] ^ i ^ 170);
        }

        private static string Decode(int index, int offset, int length) {
            string z = Encoding.UTF8.GetString(EncodedBytes, offset, length);
            Cache[index] = z;
            return z;
        }

        /// <summary>
        /// Decodes all 21 bytes on the first call and stores the result, so later calls return the
        /// cached string.
        /// </summary>
        public static string GetText() => Cache[0] ?? Decode(0, 0, 21);
    }
}
