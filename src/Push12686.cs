/// <summary>
/// Carries a list of Elem entries, each with an id, a remaining count and a reward flag.
/// </summary>
public class Push12686 : Message
{
    public Elem[] list;

    public class Elem
    {
        public uint id;

        public uint remainTimes;

        /// <summary>
        /// 是否可以领消费
        /// </summary>
        public uint canGetReward;

    }
}
