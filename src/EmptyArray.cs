/// <summary>
/// Holds one shared zero-length array per element type.
/// </summary>
internal static class EmptyArray<T0>
{
	/// <summary>
	/// Sharing is harmless because a zero-length array has no slots to write into.
	/// </summary>
	public static readonly T0[] Empty = new T0[0];
}
