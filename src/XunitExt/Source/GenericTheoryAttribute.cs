/*
 * Expands a generic theory method into test commands for each concrete instantiation found, and
 * hands each instantiation to the ordinary theory enumeration. When no instantiation can be found,
 * a single command is returned that throws when run, so the unresolved generic method shows up as
 * a failed test rather than producing no tests at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TypeResolver;
using TypeResolver.Extensions;
using TypeResolver.Internal;
using Xunit;
using Xunit.Extensions;
using Xunit.Sdk;

namespace XunitExt
{
  /// <summary>
  /// Indicates that the values should be used to theory test a particular generic
  /// method or class. Each class is its own test.
  /// </summary>
  public class GenericTheoryAttribute : TheoryAttribute
  {
    protected override IEnumerable<ITestCommand> EnumerateTestCommands(MethodInfo method)
    {
      MethodInfo[] concreteMethods = GenericTypeResolver.GetConcreteMethods(method);

      // SelectMany flattens the base theory commands of every concrete method into one sequence,
      // keeping the order in which GenericTypeResolver returned the methods.
      return concreteMethods.Length == 0
        ? new LambdaTestCommand(method, () => { throw new InvalidOperationException("Could not find any arguments to satisfy the generic method " + method.GetDescriptiveName()); }).MakeEnumerable<ITestCommand>()
        : concreteMethods.SelectMany(concreteMethod => EnumerateBaseTestCommands(concreteMethod),
                                                       (concreteMethod, testCommand) => testCommand);
    }

    private IEnumerable<ITestCommand> EnumerateBaseTestCommands(MethodInfo concreteMethod)
    {
      return base.EnumerateTestCommands(concreteMethod);
    }

    private sealed class LambdaTestCommand : ITestCommand
    {
      private Assert.ThrowsDelegate lambda;
      private MethodInfo method;

      public LambdaTestCommand(MethodInfo method,
                               Assert.ThrowsDelegate lambda)
      {
        this.method = method;
        this.lambda = lambda;
      }

      public string Name
      {
        get { return null; }
      }

      public bool ShouldCreateInstance
      {
        get { return false; }
      }

      /// <summary>
      /// Runs the stored delegate without using the test class instance; returning normally gives a
      /// passed result, and any exception becomes a failed result that carries it.
      /// </summary>
      public MethodResult Execute(object testClass)
      {
        try
        {
          lambda();
          return new PassedResult(method, Name);
        }
        catch (Exception ex)
        {
          return new FailedResult(method, ex, Name);
        }
      }
    }
  }
}
