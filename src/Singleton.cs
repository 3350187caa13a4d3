/// <summary>
/// One shared instance of T, made when Singleton&lt;T&gt; is first used.
/// </summary>
public static class Singleton<T> where T : new() {
	public static readonly T Instance = new T();
}
