/// <summary>
/// Mount per scene.
/// </summary>
public class Push16112 : Message
{
    /// <summary>
    /// 场景列表
    /// </summary>
    public SceneList[] sceneList;

    /// <summary>
    /// state is 1 when on and 2 when off.
    /// </summary>
    public class SceneList
    {
        /// <summary>
        /// 场景ID
        /// </summary>
        public uint sceneID;

        /// <summary>
        /// 坐骑ID
        /// </summary>
        public string petID;

        /// <summary>
        /// 坐骑状态（1-开启，2-关闭）
        /// </summary>
        public uint state;
    }
}
