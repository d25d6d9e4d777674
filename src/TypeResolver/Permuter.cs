namespace TypeResolver
{
	public static class Permuter
	{
		/// <summary>Each combination of one item from each array, the first array's item varying slowest.</summary>
		public static IEnumerable<T[]> Permute<T>(this IEnumerable<T[]> arrays)
		{
			// Seeded with one empty combination; an empty array yields none. [[a,b],[c]] gives
			// [a,c],[b,c].
			return arrays.Aggregate(new[] { new T[0] }.AsEnumerable(),
				(combinations, array) => combinations.SelectMany(combination => array, (combination, item) => combination.Append(item).ToArray()));
		}
	}
}
