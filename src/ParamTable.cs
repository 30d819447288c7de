using System.Collections.Generic;

/// <summary>
/// 回调参数表
/// </summary>
public class ParamTable : Dictionary<string, object>
{
}
