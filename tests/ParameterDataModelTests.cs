using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VelraLia.AlvoRia;
using VelraLia.DalveTro.Model.Devices.Flair.Flair400;
using Xunit;

namespace VelraLia.Tests
{
    public class ParameterDataModelTests
    {
        /// <summary>
        /// Live values: each entry of an appliance's data model is polled by its own read
        /// command, so two entries of one model that read the same command show the same value.
        /// </summary>
        [Fact]
        public void EveryDataModelEntryReadsItsOwnCommand()
        {
            Assembly program = typeof(Flair400ParameterDataModel_01).Assembly;
            System.Type[] types;
            try
            {
                types = program.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types;                    // Under Mono the window types can't load
            }
            List<string> doubles = new List<string>();
            int models = 0;
            foreach (System.Type type in types.Where(t => t != null && t.Name.Contains("ParameterDataModel")))
            {
                PropertyInfo instance = type.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static);
                if (instance == null)
                {
                    continue;
                }
                models++;
                object model = instance.GetValue(null);
                IEnumerable<IGrouping<string, string>> shared = type.GetProperties()
                    .Where(p => p.PropertyType == typeof(ParameterData))
                    .Select(p => new { p.Name, Data = (ParameterData)p.GetValue(model) })
                    .Where(e => e.Data != null && e.Data.Command != null)
                    .GroupBy(e => e.Data)
                    .GroupBy(g => g.Key.Command, g => g.First().Name)
                    .Where(g => g.Count() > 1);
                doubles.AddRange(shared.Select(g => type.Name + " " + g.Key + ": " + string.Join(", ", g)));
            }
            Assert.True(models > 40);
            Assert.Empty(doubles);
        }
    }
}
