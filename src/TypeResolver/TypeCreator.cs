/*
 * Lists the creatable exported types that are assignable to a given type, searching that type's
 * assembly, and wraps each one to build a new instance on every call.
 */
namespace TypeResolver
{
	public class TypeCreator : IInstanceCreator
	{
		private readonly Type type;

		public TypeCreator(Type type)
		{
			this.type = type;
		}

		public static IInstanceCreator[] GetCreators(Type type)
		{
			return type.Assembly.GetExportedTypes().Where(t => type.IsAssignableFrom(t) && IsInstantiable(t)).Select(t => new TypeCreator(t)).ToArray();
		}

		public static bool IsInstantiable(Type type)
		{
			// Value types need no declared parameterless constructor, because Activator can still
			// create them.
			return !type.IsAbstract && !type.ContainsGenericParameters && (type.IsValueType || type.GetConstructor(Type.EmptyTypes) != null);
		}

		public object CreateInstance()
		{
			return Activator.CreateInstance(type);
		}
	}
}
