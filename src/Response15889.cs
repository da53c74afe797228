/// <summary>
/// 领主洗劫~公会繁荣度排行
/// </summary>
public class Response15889 : Message {
    /// <summary>
    /// The own guild's row; the list reuses the same Rank type despite its name roleList.
    /// </summary>
    public Rank rank;//我的公会排名
    public Rank[] roleList;//排行列表
    public class Rank {
        public uint   unionID;//公会ID
        public string unionName;//公会名称
        public uint   prosperity;//繁荣度
        public uint   rank;//名次
    }
}
