// Stand-in for the parts of xUnit.net 1.x that this project calls.
#pragma warning disable CS9113
using System.Reflection;
using Xunit.Sdk;

namespace Xunit { public static class Assert { public delegate void ThrowsDelegate(); } }

namespace Xunit.Sdk
{
	public interface ITestCommand { string Name { get; } MethodResult Execute(object testClass); }

	public abstract class MethodResult;
	public class PassedResult(MethodInfo method, string name) : MethodResult;
	public class FailedResult(MethodInfo method, Exception exception, string name) : MethodResult { public Exception Exception => exception; }
}

namespace Xunit.Extensions
{
	public abstract class DataAttribute : Attribute
	{
		public abstract IEnumerable<object[]> GetData(MethodInfo methodUnderTest, Type[] parameterTypes);
	}

	public class PropertyDataAttribute(string propertyName) : DataAttribute
	{
		public override IEnumerable<object[]> GetData(MethodInfo methodUnderTest, Type[] parameterTypes) =>
			(IEnumerable<object[]>)methodUnderTest.DeclaringType.GetProperty(propertyName).GetValue(null);
	}

	public class TheoryAttribute : Attribute
	{
		public IEnumerable<ITestCommand> CreateTestCommands(MethodInfo method) => EnumerateTestCommands(method);

		/// <summary>
		/// A theory with no data rows gives no commands here; xUnit.net 1.x instead gives one
		/// command that fails because no data was found.
		/// </summary>
		protected virtual IEnumerable<ITestCommand> EnumerateTestCommands(MethodInfo method) =>
			from data in method.GetCustomAttributes<DataAttribute>()
			from row in data.GetData(method, [.. method.GetParameters().Select(p => p.ParameterType)])
			select new TheoryCommand(method, row);
	}

	class TheoryCommand(MethodInfo method, object[] row) : ITestCommand
	{
		public string Name => $"{method.Name}({string.Join(", ", row)})";

		public MethodResult Execute(object testClass)
		{
			try { method.Invoke(testClass, row); return new PassedResult(method, Name); }
			catch (TargetInvocationException e) { return new FailedResult(method, e.InnerException, Name); }
		}
	}
}
