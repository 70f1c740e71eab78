/*
 * Builds random strings from a fixed character set, mixed for Password and digits only for
 * VMPassword. It uses a cryptographic generator, and NextIndex rejects out-of-range draws so that
 * each character is equally likely.
 */
using System;
using System.Security.Cryptography;

namespace Lantelin.Cloud.Core.Tools
{
    public static class CreateRandom
    {
        public static string Password(int passwordLength)
        {
            string allowedChars = "abcdefghijkmnopqrstuvwxyzABCDEFGHJKLMNOPQRSTUVWXYZ0123456789!@$?_-";
            // A length of zero gives an empty string, and a negative length throws when the array
            // is created.
            char[] chars = new char[passwordLength];
            using (RandomNumberGenerator rd = RandomNumberGenerator.Create())
            {
                for (int i = 0; i < passwordLength; i++)
                {
                    chars[i] = allowedChars[NextIndex(rd, allowedChars.Length)];
                }
            }

            return new string(chars);
        }


        public static string VMPassword(int passwordLength)
        {
            string allowedChars = "0123456789";
            char[] chars = new char[passwordLength];
            using (RandomNumberGenerator rd = RandomNumberGenerator.Create())
            {
                for (int i = 0; i < passwordLength; i++)
                {
                    chars[i] = allowedChars[NextIndex(rd, allowedChars.Length)];
                }
            }

            return new string(chars);
        }

        private static int NextIndex(RandomNumberGenerator rd, int max)
        {
            byte[] buffer = new byte[4];
            // This is the largest multiple of max that does not exceed uint.MaxValue, and draws at
            // or above it are repeated so the modulo has no bias. With the 66-character set the
            // limit is 4294967292, so only the top four values are redrawn; with 10 digits it is
            // 4294967290.
            uint limit = (uint.MaxValue / (uint)max) * (uint)max;
            uint value;
            do
            {
                rd.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);

            return (int)(value % (uint)max);
        }
    }
}
