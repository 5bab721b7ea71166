namespace TorsaZo.Configuration
{
    /// <summary>
    /// Explicit numbers fix each rate's index whatever the order. Values 10 to 14 are slower rates
    /// listed after 12 MBaud, so numbers don't follow speed.
    /// </summary>
    public enum BaudrateIndex
    {
        KBAUD_9_6 = 0,    /* 9.6 KBaud */
        KBAUD_19_2 = 1,    /* 19.2 KBaud */
        KBAUD_93_75 = 2,    /* 93.75 KBaud */
        KBAUD_187_5 = 3,    /* 187.5 KBaud */
        KBAUD_500 = 4,    /* 500 KBaud */
        KBAUD_750 = 5,    /* 750 KBaud */
        MBAUD_1_5 = 6,    /* 1.5 MBaud */
        MBAUD_3 = 7,    /* 3 MBaud */
        MBAUD_6 = 8,    /* 6 MBaud */
        MBAUD_12 = 9,    /* 12 MBaud */
        KBAUD_57_6 = 10,    /* 57.6 KBaud */
        KBAUD_45_45 = 11,    /* 45.45 KBaud */
        KBAUD_375 = 12,    /* 375 KBaud */
        KBAUD_62_5 = 13,    /* 62.5 KBaud */
        KBAUD_31_25 = 14,    /* 31.25 KBaud */
        AUTO_BAUD = 15     /* AUTO_BAUD */
    }

    /// <summary>
    /// Indicates activity of Trigger or Search table column
    /// </summary>
    public enum ColumnActive
    {
        /// <summary>
        /// ACTIVE_YES is 0, so an unassigned ColumnActive reads as active.
        /// </summary>
        ACTIVE_YES,
        ACTIVE_NO
    }
}
