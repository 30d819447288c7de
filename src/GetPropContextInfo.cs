/*
 * Carries what GetPropPanel shows: prop id to count pairs, an icon folder, and a title key used as
 * the title text.
 */
using System.Collections.Generic;

/// <summary>
/// 获得道具界面的数据：道具id和数量，图标目录，标题
/// </summary>
public class GetPropContextInfo
{
    public Dictionary<int, int> props;
    public string iconDir;
    public string titleKey;

    public GetPropContextInfo(Dictionary<int, int> props, string iconDir, string titleKey)
    {
        this.props = props;
        this.iconDir = iconDir;
        this.titleKey = titleKey;
    }
}
