/*
 * Something that can produce a new object on demand; TypeCreator implements it by activating one
 * fixed type.
 */
namespace TypeResolver
{
	public interface IInstanceCreator
	{
		object CreateInstance();
	}
}
