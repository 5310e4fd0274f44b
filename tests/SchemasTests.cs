/*
 * Unit tests for the schema wrappers: positional mapping of port values, copying and naming rules
 * for groups, and typed getter defaults on absent keys.
 */
using DRASAFEN.Schemas;
using Xunit;

namespace Tests
{
    public class SchemasTests
    {
        [Fact]
        public void PortFieldsArePositional()
        {
            XmlPorts ports = new XmlPorts(new XmlObject("ports").Element);
            // Values are assigned to attributes by position, so the address in slot three is read
            // back under "speed" and the gateway in slot eight under "echo".
            ports.AddItem(new object[] { "ETH1", "OFF", "192.168.74.10", "255.255.255.0", "", "", "", "192.168.74.1", "UDP", "1" });

            XmlObject port = ports[0];
            Assert.Equal("192.168.74.10", port.Get("speed"));
            Assert.Equal("255.255.255.0", port.Get("parity"));
            Assert.Equal("192.168.74.1", port.Get("echo"));
            Assert.Equal("UDP", port.Get("breaks"));
            Assert.Equal("1", port.Get("type"));
        }

        [Fact]
        public void GroupNamesAreShortFreeAndPlain()
        {
            XmlGroups groups = new XmlGroups(new XmlObject("groups").Element);
            XmlGroup rover = new XmlGroup(new XmlObject("group").Element);
            rover.Set("name", "ROVER");
            rover.Logs.AddItem().Set("name", "BESTPOSB");
            groups.AddItem(rover);
            // Renaming the stored item leaves rover still named ROVER, so AddItem keeps a separate
            // copy.
            groups[0].Set("name", "LONGNAME");
            groups.AddItem(rover);

            Assert.Equal("ROVER", rover.Get("name"));
            Assert.Equal("BESTPOSB", groups[0].Logs[0].Get("name"));
            Assert.True(groups.IsNameValid("RTK_2"));
            Assert.False(groups.IsNameValid(""));
            Assert.False(groups.IsNameValid("NINECHARS"));
            Assert.False(groups.IsNameValid("A-B"));
            // The check skips the given index and ignores case: index 1 holds ROVER, but excluding
            // index 1 leaves only LONGNAME.
            Assert.True(groups.IsNameAlreadyTaken(0, "rover"));
            Assert.False(groups.IsNameAlreadyTaken(1, "rover"));
            Assert.Equal("ROVER1", groups.GetNewName("ROVER"));
            // The result stays within eight characters, so the suffix replaces the last letter.
            Assert.Equal("LONGNAM1", groups.GetNewName("LONGNAME"));
        }

        [Fact]
        public void TypedGettersOnMissingKeys()
        {
            XmlObject file = new XmlObject("item");
            file.Set("sizeBytes", "2048");

            Assert.Equal("", file.Get("filename"));
            // Absent keys yield -1 for numbers, "" for text and false for booleans.
            Assert.Equal(-1, file.GetInt32("dateLastChange"));
            Assert.Equal(-1, file.GetDouble("missing"));
            Assert.Equal(-1m, file.GetDecimal("percent"));
            Assert.False(file.GetBoolean("isOpen"));
            Assert.Equal(2048, file.GetInt32("sizeBytes"));
        }
    }
}
