/*
 * Tests ObjectHelper building an instance by type name from an assembly file in the test output
 * folder, and DictionaryHelper turning an object's properties into name/value dictionaries, both
 * plain and ordered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MVVM.Domains;
using MVVM.ViewModels;
using Xunit;

namespace MVVM.ViewModels.Tests
{
    public class HelperTests
    {
        [Fact]
        public void ObjectHelperCreatesObjectFromAssemblyFileOrRejectsWrongType()
        {
            // The assembly file is looked up in the test run's base directory, so it has to be
            // copied there with the build output.
            string path = AppContext.BaseDirectory;
            DataModel model = ObjectHelper.CreateNewObject<DataModel>("Albeza.MVVM.Module.Domains.dll", "MVVM.Domains.DataModel", path);
            Assert.NotNull(model);

            // A type that loads but does not implement the requested interface makes
            // CreateNewObject throw a plain Exception whose message begins with the type name.
            Exception e = Assert.Throws<Exception>(() => ObjectHelper.CreateNewObject<IMessageBox>("Albeza.MVVM.Module.Domains.dll", "MVVM.Domains.PlaceholderModel", path));
            Assert.Equal("MVVM.Domains.PlaceholderModel没有实现指定的接口或对象类型", e.Message);
        }

        [Fact]
        public void DictionaryHelperListsPropertiesByName()
        {
            var source = new { ID = 7, Time = "now" };

            IDictionary<string, object> dictionary = DictionaryHelper.GetDictionary(source);
            Assert.Equal(new Dictionary<string, object> { { "ID", 7 }, { "Time", "now" } }, dictionary);

            IDictionary ordered = DictionaryHelper.GetOrderedDictionary(source);
            // The ordered dictionary keeps the properties in declaration order, ID before Time,
            // with values in matching positions.
            Assert.Equal(new object[] { "ID", "Time" }, ordered.Keys.Cast<object>());
            Assert.Equal(new object[] { 7, "now" }, ordered.Values.Cast<object>());

            // Null input gives null rather than an empty dictionary.
            Assert.Null(DictionaryHelper.GetDictionary(null));
            Assert.Null(DictionaryHelper.GetOrderedDictionary(null));
        }
    }
}
