namespace TeachMidDll
{
    /// <summary>
    /// CRC of the RTE text lines. The code names no variant, so this is CRC-16/MODBUS
    /// (poly 0xA001 reflected, init 0xFFFF).
    /// </summary>
    public static class Crc16
    {
        public static short CRC16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return (short)crc;
        }
    }
}
