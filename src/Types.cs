namespace EIO12S
{
    /// <summary>
    /// Where each block of the module's 1024-byte configuration starts; btnConnect_Click sets
    /// the members for the model it finds.
    /// </summary>
    struct OFFSET_TYPE
    {
        public int ROLE;
        public int MASTER;
        public int MASTER2;
        public int MASTERS;
        public int PRE_DELAY;
        public int POST_DELAY;
        public int POOL;
    }

    /// <summary>
    /// The tokens of a logic rule as the module stores them (see string2Opcode).
    /// </summary>
    enum OPCODE : byte
    {
        IN1 = 0, IN2, IN3, IN4, IN5, IN6, IN7, IN8, IN9, IN10, IN11, IN12,
        IN13 = 12,
        OUT1 = 50, OUT2, OUT3, OUT4, OUT5, OUT6, OUT7, OUT8, OUT9, OUT10, OUT11, OUT12,
        VIN1 = 100, VIN2, VIN3, VIN4, VIN5, VIN6, VIN7, VIN8, VIN9, VIN10, VIN11, VIN12,
        AND = 200, OR = 201, NOT = 202,
        EQ = 210, NEQ = 211,
        OPAR = 220, CPAR = 221,
        T = 250, F = 251
    }

    /// <summary>
    /// The role byte of a channel, as text2Opcode writes it.
    /// </summary>
    enum COMMAND : byte
    {
        OFF = 0, DIRECT = 1, TIMER = 2, TOGR = 3, TOGF = 4, TOGRM = 5, TOGFM = 6, TOGRS = 7, TOGFS = 8,
        DIM1BTN = 10, DIM2BTN = 11, SHTR2 = 12, SHTR4 = 13
    }

    /// <summary>
    /// The item indexes of cbFunction.
    /// </summary>
    enum FUNCTION_TYPE
    {
        PULSE = 1, TIMED = 2, LATCH = 3, SHUTTER = 4, SHUTTER_INTERLOCKING = 5, INTERLOCKING = 6
    }

    enum TIMED_CTRL_SRC
    {
        NA = 0
    }

    /// <summary>
    /// The dimming mode the internal dimmer reports.
    /// </summary>
    enum LEARNING_MODE
    {
        FACTORY_MODE = 0, TRAILING_EDGE_MODE, LEADING_EDGE_MODE, LEARNING_MODE_RECOG, CFL_MODE_RECOGNITION,
        LEARNING_MODE_CFL, LEARNING_MODE_LED, CFL_MODE, LED_MODE
    }
}
