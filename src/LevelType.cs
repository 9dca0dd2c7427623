public enum LevelType
{
    /// <summary>
    /// 单一场景
    /// </summary>
    Cut,
    /// <summary>
    /// 多个场景，左右切换
    /// </summary>
    Multiple
}
