namespace Global
{
    /// <summary>
    /// Values that the tag dialog compares, as ints, with combo box indexes.
    /// </summary>
    public static class ScriptConstraint
    {
        /// <summary>
        /// Positions in Database.DataTypeStr: FLOAT, BOOL (a digital tag) and STRING.
        /// </summary>
        public enum VarType
        {
            Float = 12,
            Int32 = 13,
            String = 14
        }

        /// <summary>
        /// Digital alarm types, indexes of Database.DigitalAlarmTypeStr; DeAct is "OFF<->ON".
        /// </summary>
        public enum DAType
        {
            DeAct = 4
        }

        /// <summary>
        /// Analog alarm types, in the order of Database.AnalogAlarmTypeStr.
        /// </summary>
        public enum AAType
        {
            Level = 0,
            Deviation = 1,
            RoC = 2
        }
    }
}
