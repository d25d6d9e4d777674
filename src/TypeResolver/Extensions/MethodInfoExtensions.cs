/*
 * Formats a method as its type name, its name and its generic arguments in angle brackets, such as
 * Shapes.Unmet<T>.
 */
using System.Reflection;

namespace TypeResolver.Extensions
{
	public static class MethodInfoExtensions
	{
		public static string GetDescriptiveName(this MethodInfo method)
		{
			return $"{method.DeclaringType.Name}.{method.Name}<{string.Join(", ", method.GetGenericArguments())}>";
		}
	}
}
