namespace EagleClr
{
    /// <summary>
    /// The standard CRC-32 (polynomial 0xEDB88320 reflected, initial and final value 0xFFFFFFFF),
    /// as zip and Ethernet use it.
    /// </summary>
    public static class Crc32
    {
        private static readonly uint[] ms_table = CreateTable_();

        public static uint Calc(byte[] data)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in data)
                crc = ms_table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return crc ^ 0xFFFFFFFFu;
        }

        private static uint[] CreateTable_()
        {
            uint[] table = new uint[256];
            for (uint i = 0; i < 256; ++i)
            {
                uint entry = i;
                for (int bit = 0; bit < 8; ++bit)
                    entry = (entry & 1) != 0 ? (entry >> 1) ^ 0xEDB88320u : entry >> 1;
                table[i] = entry;
            }
            return table;
        }
    }
}
