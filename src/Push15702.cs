/*
 * Carries task entries, each with a type, current score, score level and state.
 */
using System;

public class Push15702 : Message
{
    public TaskList[] data;

    public class TaskList
    {
        public uint Type;

        public uint ScoreNow;

        public uint ScoreLv;

        public uint state;
    }
}
