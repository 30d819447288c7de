/*
 * Caches one table per row type T in a static field, deserialized from the JSON text asset on
 * first access and shared by every instance. GetData throws KeyNotFoundException for an absent id.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// 配置表：第一次使用时从Resources/Config/<类型名>.json读入（id → 行）
/// </summary>
public class ConfigDataT<T>
{
    private static Dictionary<int, T> map;

    public static Dictionary<int, T> dataMap
    {
        get
        {
            if (map == null)
            {
                map = JsonConvert.DeserializeObject<Dictionary<int, T>>(Resources.Load<TextAsset>("Config/" + typeof(T).Name).text);
            }
            return map;
        }
    }

    public T GetData(int id)
    {
        return dataMap[id];
    }
}
