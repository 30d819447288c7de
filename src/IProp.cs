/// <summary>
/// 接收道具消息
/// </summary>
public interface IProp
{
    void PropDetailInfo(PropTotalInfo val);
}
