/// <summary>
/// 提示框的类型和文字
/// </summary>
public class TipData
{
    public EnumDataDef.TipType type;
    public string text;

    /// <summary>
    /// Stores both values as given; TipPanel shows text and uses type to decide on Cancel.
    /// </summary>
    public TipData(EnumDataDef.TipType type, string text)
    {
        this.type = type;
        this.text = text;
    }
}
