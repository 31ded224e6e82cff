using System.Text;

namespace Cynero.VELTEVIK.SISCOM
{
    /// <summary>
    /// The SC1000 credential encoding: each character is XORed with the character of the device's
    /// security string at the same position (the string repeats) and written as two hex digits.
    /// The device, holding the same security string, reverses it.
    /// </summary>
    public static class Encode
    {
        public static string EncodeStr(string pText, string pSecurityString)
        {
            StringBuilder encoded = new StringBuilder();
            for (int i = 0; i < pText.Length; i++)
                encoded.Append(((byte)(pText[i] ^ pSecurityString[i % pSecurityString.Length])).ToString("X2"));
            return encoded.ToString();
        }
    }
}
