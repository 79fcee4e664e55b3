/*
 * Tests Zalnovio.Serialization: objects round-trip through XML strings and files, and file
 * failures return null with the reason left in the static Lasterror.
 */
using System;
using System.IO;
using Xunit;
using Zalnovio;

namespace ObbeVan.Tests
{
    public class SerializationTests
    {
        public class Item
        {
            public string Name;
            public decimal Amount;
        }

        [Fact]
        public void ObjectsRoundTripThroughStringsAndFiles()
        {
            Item item = new Item { Name = "Jacka", Amount = 12.5m };

            string xml = Serialization.SerializeToXmlString(item);
            // The serialized text carries no xsi namespace declaration.
            Assert.DoesNotContain("xmlns:xsi", xml);
            Assert.Equal("Jacka", Serialization.DeSerializeXmlFromString<Item>(xml).Name);
            string file = Path.GetTempFileName();
            Serialization.SerializeToXmlFile(file, item);
            Assert.Equal(12.5m, Serialization.DeSerializeXmlFromFile<Item>(file).Amount);
            // A root element that isn't Item throws rather than returning null.
            Assert.Throws<InvalidOperationException>(() => Serialization.DeSerializeXmlFromString<Item>("<Other/>"));
        }

        [Fact]
        public void FileFailuresLeaveTheReasonInLasterror()
        {
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "item.xml");
            // Lasterror is static, so it is cleared first.
            Serialization.Lasterror = "";

            Serialization.SerializeToXmlFile(missing, new Item());
            Assert.Contains("item.xml", Serialization.Lasterror);
            Assert.Null(Serialization.DeSerializeXmlFromFile<Item>(missing));
            // Reading a missing file returns null, and the reason is recorded with this prefix.
            Assert.StartsWith("**** Exception: ", Serialization.Lasterror);

            string broken = Path.GetTempFileName();
            File.WriteAllText(broken, "<Item><Name>");
            Assert.Null(Serialization.DeSerializeXmlFromFile<Item>(broken));
            // For a truncated file, the inner exception is added to Lasterror after a newline.
            Assert.Contains("\n  *** InnerExeption: ", Serialization.Lasterror);
        }
    }
}
