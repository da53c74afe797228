public class Request14045 : Message
{
    /// <summary>
    /// A separate HeroInfo from 14043's; the two types are not interchangeable.
    /// </summary>
    public class HeroInfo
    {
        public uint heroID;//u4 英雄ID
        public uint loc;//u4 站位
    }
    public HeroInfo[] heroList;
}
