/*
 * Opens shop pages instead of selling anything. The exception is the third-pass gift, which adds
 * its props to the save and then shows them.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// 礼包。没有支付：礼包只打开商店对应的页签，不卖东西。
/// </summary>
public class GiftManager : MonoSingleton<GiftManager>
{
    /// <summary>
    /// 第三关首胜礼包，道具来自Resources/Config/Gift.json
    /// </summary>
    public void GetThirdPassFirstWinGift()
    {
        // Gift.json is read on every call as gift name to prop id to count; a missing
        // ThirdPassFirstWin key throws KeyNotFoundException.
        Dictionary<int, int> props = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<int, int>>>(
            Resources.Load<TextAsset>("Config/Gift").text)["ThirdPassFirstWin"];
        foreach (KeyValuePair<int, int> prop in props)
        {
            // AllAdd unlocks a role when the id is a role id, and otherwise adds the count.
            DataCenter.Instance.PlayerData.AllAdd(prop.Key, prop.Value);
        }
        UIManager.Instance.ShowPanel<GetPropPanel>(new GetPropContextInfo(props, "Image/CommonIcon/", "TitleCongratulationsGet"));
    }

    public void OpenSignleCharaGiftUI(int roleId)
    {
        UIManager.Instance.ShowPanel<ShopPanel>(EnumDataDef.ShopPage.Gift);
    }

    public void DiamondAndGiftUnEnough()
    {
        UIManager.Instance.ShowPanel<ShopPanel>(EnumDataDef.ShopPage.Diamond);
    }
}
