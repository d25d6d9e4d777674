/*
 * Builds theory data rows: for each parameter type it gathers instance creators, and for each
 * combination Permute yields from those lists it lazily creates one instance per creator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TypeResolver;
using Xunit.Extensions;

namespace XunitExt
{
	public class InstanceDataAttribute : DataAttribute
	{
		public override IEnumerable<object[]> GetData(MethodInfo methodUnderTest, Type[] parameterTypes)
		{
			IInstanceCreator[][] creators = parameterTypes.Select(t => TypeCreator.GetCreators(t)).ToArray();

			foreach (var combination in creators.Permute())
			{
				yield return combination.Select(instanceCreator => instanceCreator.CreateInstance()).ToArray();
			}
		}
	}
}
