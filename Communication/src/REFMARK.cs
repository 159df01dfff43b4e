namespace Communication
{
    /// <summary>
    /// IC reference of the NFC chip (NfcFEIGWapper.ReturnChipInfo). The first three are compared
    /// with the low two bits masked off, so they are multiples of 4; the rest lie outside those
    /// ranges, and 0 and the default 36 match none (both count as ST25DV64K there).
    /// </summary>
    public enum REFMARK : byte
    {
        StM_ST25DV04K = 4,
        StM_ST25DV04K_I2C = 8,
        StM_ST25DV16K = 12,
        StM_ST25DV64K_I2C = 16,
        StM_ST25DV64K,
        FujiFilm,
        FujiFilmE2,
        ST25TV64K,
        TexasI2C
    }
}
