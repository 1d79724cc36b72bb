/*
 * Builds random identifiers with version 4 bits. Two System.Random instances, seeded from the tick
 * count and the UTC file time, fill two 16-byte buffers that are XORed together. The first three
 * bytes of a static linear congruential state, advanced on each call, are then XORed across the
 * result before fixed version and variant bits are written and the bytes become a Guid.
 */
using System;

namespace TaltaTor.Core.Utils
{
    public class GuidGenerator
    {
        /// <summary>
        /// Shared across calls and stepped once per call; zero means it has not been started.
        /// </summary>
        static long static_NewGuidRnd_seed;

        public static Guid NewGuid()
        {
            return NewGuidRnd();
        }

        static Guid NewGuidRnd() // Version 4, random (pseudo)
        {

            byte[] baData = new byte[16];  // Guid is 16 bytes
            byte[] baTempData = new byte[16];  // Guid is 16 bytes

            // A zero state is replaced by 4243 before stepping, and the modulus keeps the state
            // below 3652393, so the cast to int keeps its full value.
            if (static_NewGuidRnd_seed == 0L) static_NewGuidRnd_seed = 4243L;
            static_NewGuidRnd_seed = (static_NewGuidRnd_seed * 4329412L + 13241) % 3652393;
            Byte[] newSeed = BitConverter.GetBytes((int)static_NewGuidRnd_seed);

            Random mRandom = new Random(Environment.TickCount % int.MaxValue);
            mRandom.NextBytes(baData);

            DateTime mDT = DateTime.Now;
            mDT = mDT.ToUniversalTime();
            mRandom = new Random(Convert.ToInt32(mDT.ToFileTime() % int.MaxValue));
            mRandom.NextBytes(baTempData);

            // mix
            for (int i = 0; i <= 16 - 1; i++)
                baData[i] = (byte)(baData[i] ^ baTempData[i]);

            // i runs 0, 3, 6, 9, 12, so bytes 0 to 14 are XORed with the first three seed bytes
            // and byte 15 is left as it is.
            for (int i = 0; i <= 16 - 2; i += 3)
            {
                baData[i + 0] = (byte)(baData[i + 0] ^ newSeed[0]);
                baData[i + 1] = (byte)(baData[i + 1] ^ newSeed[1]);
                baData[i + 2] = (byte)(baData[i + 2] ^ newSeed[2]);
            }

            // set variant
            baData[8] = Convert.ToByte(baData[8] & 0x3f); // clear 1st 2 bits
            // Masking with 0x3f and then OR-ing 0x80 leaves the top two bits of byte 8 as 10.
            baData[8] = Convert.ToByte(baData[8] | 0x80); // set to 10xxxxxx

            // set version
            baData[7] = Convert.ToByte(baData[7] & 0x0f); // clear msd nibble
            // The Guid byte-array constructor reads bytes 6 and 7 as a little-endian group, so
            // byte 7 holds the leading nibble of the third group, and setting it to 4 marks
            // version 4.
            baData[7] = Convert.ToByte(baData[7] | 0x40); // set to b0100

            return new Guid(baData);
        }
    }
}
