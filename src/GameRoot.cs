/*
 * The save must load first, because PlayAudio reads the music switch from PlayerData; then music
 * starts and the main state opens.
 */
using UnityEngine;

/// <summary>
/// 游戏入口：读档，播放背景音乐后进入主界面
/// </summary>
public class GameRoot : MonoBehaviour
{
    public void Start()
    {
        DataCenter.Instance.LoadConfigData();
        AudioManager.Instance.PlayAudio("zutiqu", DataCenter.Instance.PlayerData.UICameraTrans, true, false, EnumDataDef.AudioType.BgMusic);
        GameStateManager.Instance.ChangeGS(new GSMain(null));
    }
}
