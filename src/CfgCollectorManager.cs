/// <summary>
/// 配置读取器的集合
/// </summary>
public class CfgCollectorManager : SingletonNoMono<CfgCollectorManager>
{
    /// <summary>
    /// Reader for BL_DeadData rows; all its instances share one cached table.
    /// </summary>
    public ConfigDataT<BL_DeadData> pBossLogicDeadCfgReader = new ConfigDataT<BL_DeadData>();
}
