/// <summary>
/// 非MonoBehaviour单例，第一次访问时创建
/// </summary>
public class SingletonNoMono<T> where T : class, new()
{
    /// <summary>
    /// There is one static per closed type T, so SystemCaller and RoleService each get their own
    /// instance.
    /// </summary>
    private static T instance;

    public static T Instance
    {
        get { return instance ?? (instance = new T()); }
    }
}
