/*
 * Runs the sample theories by name through Program.Run and checks each command's output line. It
 * also checks the rows that InstanceData builds directly for two parameter types.
 */
using Xunit;
using XunitExt;

public class ShapesTests
{
	[Fact]
	public void GenericTheoryRunsEachShape()
	{
		Assert.Equal(["Fill(Shapes+Circle): passed", "Fill(Shapes+Square): passed"], Run("Fill"));
	}

	[Fact]
	public void GenericTheoryFailsWhereNoTypeMeetsTheConstraints()
	{
		Assert.Equal(["Unmet: Could not find any arguments to satisfy the generic method Shapes.Unmet<T>"], Run("Unmet"));
	}

	[Fact]
	public void InstanceDataGivesEachCombinationOfNewInstances()
	{
		// IShape has two creatable implementations and Circle has one, so two rows result, with
		// the first parameter varying; the NotSame check shows that each row gets its own
		// instance.
		var rows = new InstanceDataAttribute().GetData(null, [typeof(Shapes.IShape), typeof(Shapes.Circle)]).ToArray();
		Assert.Equal(["Circle Circle", "Square Circle"], rows.Select(row => string.Join(" ", row.Select(o => o.GetType().Name))));
		Assert.NotSame(rows[0][1], rows[1][1]);
	}

	[Fact]
	public void MultiPropertyDataGivesEachCombinationOfRows()
	{
		Assert.Equal(["Paint(1, 2, red): passed", "Paint(1, 2, blue): passed", "Paint(3, 4, red): passed", "Paint(3, 4, blue): passed"], Run("Paint"));
	}

	private static IEnumerable<string> Run(string name)
	{
		return Program.Run(typeof(Shapes).GetMethod(name));
	}
}
