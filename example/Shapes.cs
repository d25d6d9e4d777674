/*
 * Sample theories: a generic theory over shapes, a theory fed by two property row sets, and a
 * generic theory whose constraints no shape meets.
 */
using Xunit.Extensions;
using XunitExt;

public class Shapes
{
	public interface IShape { }
	public class Circle : IShape { }
	public class Square : IShape { }

	public static IEnumerable<object[]> Sizes
	{
		get { return [[1, 2], [3, 4]]; }
	}

	public static IEnumerable<object[]> Colors
	{
		get { return [["red"], ["blue"]]; }
	}

	[GenericTheory, InstanceData]
	public void Fill<T>(T shape) where T : IShape
	{
	}

	[Theory, MultiPropertyData("Sizes", "Colors")]
	public void Paint(int width, int height, string color)
	{
	}

	/// <summary>
	/// Circle and Square meet IShape, but neither implements IEquatable of itself, so no type
	/// argument satisfies both constraints.
	/// </summary>
	[GenericTheory]
	public void Unmet<T>() where T : IShape, IEquatable<T>
	{
	}
}
