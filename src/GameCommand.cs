/// <summary>
/// 公共指令：角色购买语音
/// </summary>
public static class GameCommand
{
    /// <summary>
    /// Name of the last voice played, kept so the stop call can find it; it is cleared after
    /// stopping, so a second stop does nothing.
    /// </summary>
    private static string voice;

    public static void PlayBuyInfoVoice(int roleId)
    {
        // Role 3 gives "3_buy".
        voice = roleId + "_buy";
        AudioManager.Instance.PlayAudio(voice, DataCenter.Instance.PlayerData.UICameraTrans);
    }

    public static void StopBuyInforVoice()
    {
        if (voice != null)
        {
            AudioManager.Instance.StopAudio(voice);
            voice = null;
        }
    }
}
