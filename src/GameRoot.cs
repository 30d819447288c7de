using UnityEngine;

/// <summary>
/// 游戏入口：读档后进入主界面
/// </summary>
public class GameRoot : MonoBehaviour
{
    public void Start()
    {
        DataCenter.Instance.LoadConfigData();
        GameStateManager.Instance.ChangeGS(new GSMain(null));
    }
}
