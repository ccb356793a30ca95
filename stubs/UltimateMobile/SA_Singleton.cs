// Stands in for Stan's Assets' SA_Singleton: the one instance of a plugin manager, made on first use.
public class SA_Singleton<T> where T : class, new()
{
    static T _instance;

    public static T instance
    {
        get
        {
            if (_instance == null)
                _instance = new T();
            return _instance;
        }
    }

    public static T Instance { get { return instance; } }
}
