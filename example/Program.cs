/*
 * Prints one "name: outcome" line for every theory command of each public Shapes method. The
 * outcome is the failure message, or "passed".
 */
using System.Reflection;
using Xunit.Extensions;
using Xunit.Sdk;

Console.WriteLine(string.Join("\n", typeof(Shapes).GetMethods().SelectMany(Program.Run)));

public partial class Program
{
	/// <summary>Runs a theory as xUnit.net 1.x does.</summary>
	public static IEnumerable<string> Run(MethodInfo method)
	{
		// Methods without a Theory attribute add no lines. Each command runs on its own new
		// Shapes, and a command with no name is labelled with the method name.
		return method.GetCustomAttribute<TheoryAttribute>()?.CreateTestCommands(method).Select(command => (command.Name ?? method.Name) + ": " +
			(command.Execute(new Shapes()) is FailedResult failed ? failed.Exception.Message : "passed")) ?? [];
	}
}
