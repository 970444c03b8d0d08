/// <summary>
/// Shares one zero-length array per element type, which callers can reuse instead of allocating a
/// new empty array each time.
/// </summary>
internal static class EmptyArray<T>
{
	public static readonly T[] Empty = new T[0];
}
