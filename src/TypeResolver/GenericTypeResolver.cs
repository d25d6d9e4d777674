/*
 * Closes a generic method definition over each combination of candidate type arguments that the
 * runtime accepts; a method that is not a generic definition is returned alone.
 */
using System.Reflection;

namespace TypeResolver
{
	public static class GenericTypeResolver
	{
		public static MethodInfo[] GetConcreteMethods(MethodInfo method)
		{
			if (!method.IsGenericMethodDefinition)
			{
				return new[] { method };
			}

			return method.GetGenericArguments().Select(GetCandidates).Permute().Select(types =>
			{
				try
				{
					// Rejected combinations throw here and are dropped, such as Circle for Unmet's
					// IEquatable<T> constraint.
					return method.MakeGenericMethod(types);
				}
				catch (ArgumentException)
				{
					return null;
				}
			}).OfType<MethodInfo>().ToArray();
		}

		/// <summary>
		/// Constraints that involve generic parameters are not checked here and are left to
		/// MakeGenericMethod.
		/// </summary>
		private static Type[] GetCandidates(Type parameter)
		{
			var constraints = parameter.GetGenericParameterConstraints();
			return constraints.Append(parameter).Select(t => t.Assembly).Distinct().SelectMany(a => a.GetExportedTypes())
				.Where(t => TypeCreator.IsInstantiable(t) && constraints.All(c => c.ContainsGenericParameters || c.IsAssignableFrom(t))).ToArray();
		}
	}
}
