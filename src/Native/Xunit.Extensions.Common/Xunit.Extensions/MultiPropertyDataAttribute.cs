/*
 * Builds test-case argument arrays by combining the rows of several named data properties. For
 * every index combination the permuter returns, it takes the indexed row from each property, in
 * the order the names were given, and joins those rows into one argument array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Xunit.Extensions
{
    public class MultiPropertyDataAttribute : DataAttribute
    {
        private readonly string[] propertyNames_;

        public MultiPropertyDataAttribute(params string[] propertyNames)
        {
            propertyNames_ = propertyNames;
        }

        public override IEnumerable<object[]> GetData(MethodInfo methodUnderTest, Type[] parameterTypes)
        {
            // Each source is turned into an array so its rows can be reached by position.
            var dataSources =
                propertyNames_.Select(propertyName =>
                    new PropertyDataAttribute(propertyName).GetData(methodUnderTest, parameterTypes).ToArray())
                    .ToArray();

            // For example, sources with 2 and 3 rows give the index lists [0,1] and [0,1,2].
            var indicesOfDataSources =
                dataSources.Select(dataSource => Enumerable.Range(0, dataSource.Length).ToArray());

            var allDataSourceIndices = TypeResolver.Permuter.Permute(indicesOfDataSources);

            foreach (var dataSourceIndices in allDataSourceIndices)
            {
                // The chosen rows' combined length must fit within the parameter count; any slots
                // left unfilled stay null.
                var args = new object[parameterTypes.Length];
                int argIndex = 0;
                for (int i = 0; i < dataSourceIndices.Length; i++)
                {
                    var index = dataSourceIndices[i];
                    var dataSourceArgs = dataSources[i][index];
                    foreach (var arg in dataSourceArgs)
                        args[argIndex++] = arg;
                }

                yield return args;
            }
        }
    }
}
