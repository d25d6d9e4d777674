/*
 * Wraps a single item in a one-element sequence.
 */
namespace TypeResolver.Internal
{
	public static class EnumerableExtensions
	{
		public static IEnumerable<T> MakeEnumerable<T>(this T item)
		{
			return new[] { item };
		}
	}
}
