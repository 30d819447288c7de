using System.Linq;

/// <summary>
/// 随机数组
/// </summary>
public class RandomLogic
{
    private static readonly System.Random random = new System.Random();

    /// <summary>
    /// [min, max]中不重复的count个数
    /// </summary>
    public int[] RandomArray(int min, int max, int count)
    {
        // Shuffles every integer in the range and keeps the first count: 1..5 with count 3 gives
        // three distinct values, and a count above the range size gives fewer.
        return Enumerable.Range(min, max - min + 1).OrderBy(i => random.Next()).Take(count).ToArray();
    }

    public bool RandomArrayEffect(int[] array)
    {
        // [1, 2, 2] fails because of the repeated 2.
        return array != null && array.Length > 0 && array.Distinct().Count() == array.Length;
    }
}
