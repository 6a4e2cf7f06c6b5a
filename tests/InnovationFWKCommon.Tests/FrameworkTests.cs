/*
 * Exercises the framework helpers that need no peer, one area per test: XML lookup and editing,
 * reflection copying and invoking, string and byte conversion, regex checks, paths, arguments and
 * processes, log4net output, domain item accessors and sorting, and timing and disposal. Each test
 * builds its own inputs, such as a temp XML file, small nested classes or an in-memory appender,
 * and asserts what the helpers return. Alongside the normal results, the tests pin the null,
 * empty, missing and failing cases, and which of them yield null, an empty list, -1 or an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Innovation.FWK.Common.CoreType;
using Innovation.FWK.Common.CoreType.KeyValuePairs;
using Innovation.FWK.Common.EntityType;
using Innovation.FWK.Common.Enums;
using Innovation.FWK.Common.Util;
using log4net.Appender;
using log4net.Config;
using Xunit;

/// <summary>
/// The 001 jobs that need no host: XML files, reflection, strings, validation, paths, logging,
/// domain items and timing.
/// </summary>
public class FrameworkTests
{
    [Fact]
    public void XmlFiles()
    {
        // A GUID file name keeps runs from colliding in the shared temp folder.
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        XmlDocument created = XmlUtil.Create();
        created.AppendChild(created.CreateElement("UserConfig"));
        // Saving an empty root only checks that Save reports success; the file is overwritten with
        // fixed XML on the next line.
        Assert.True(XmlUtil.Save(created, path));
        // Layout: group a holds Item 7 with Kind and a nested Item 8 under Deep; group b holds a
        // lower-case item 9 and a nested group c. The mixed case and nesting are what the lookups
        // below probe.
        File.WriteAllText(path, "<Root><Group Name=\"a\"><Item Id=\"7\" Kind=\"x\" /><Deep><Item Id=\"8\" /></Deep></Group>"
            + "<Group Name=\"b\"><item id=\"9\" /><Group Name=\"c\" /></Group></Root>");

        XmlDocument doc = XmlUtil.Open(path);
        // For a missing file, each of these path-based calls gives null or an empty list rather
        // than throwing.
        Assert.Null(XmlUtil.Open(path + ".missing"));
        Assert.Null(XmlUtil.GetXmlElement(path + ".missing", "Item"));
        Assert.Null(XmlUtil.GetXmlElement(path + ".missing", "Item", new SSP("Id", "7")));
        Assert.Empty(XmlUtil.GetXmlElementList(path + ".missing", "Item"));
        // Group c sits inside group b, so finding it shows the search descends below the top-level
        // children.
        Assert.Equal("c", XmlUtil.GetXmlElement(doc.ChildNodes, "Group", new SSP("Name", "c")).GetAttribute("Name"));
        Assert.NotNull(XmlUtil.GetXmlNodeByAttribute(doc.ChildNodes, "Group", new SSP("Name", "c")));
        // Element and attribute names match without regard to case: ITEM and ID find the element
        // item with id 9, whose attribute is then read under its real lower-case name.
        Assert.Equal("9", XmlUtil.GetXmlElement(doc.ChildNodes, "ITEM", new SSP("ID", "9")).GetAttribute("id"));
        // Attribute values compare as text, so 07 does not match Id 7.
        Assert.Null(XmlUtil.GetXmlElement(doc.ChildNodes, "Item", new SSP("Id", "07")));
        // The path-based lookup returns the first match in document order, Item 7, and attribute
        // reading ignores case too, so kind finds Kind.
        Assert.Equal("x", XmlUtil.GetXmlAttributeValue(XmlUtil.GetXmlElement(path, "item"), "kind"));
        Assert.Equal("b", XmlUtil.GetXmlNodeAttributeValue(XmlUtil.GetXmlNodeByAttribute(doc.ChildNodes, "Group", new SSP("Name", "b")), "name"));
        // Without an attribute pair, GetXmlNodeByAttribute gives null even though Group elements
        // exist.
        Assert.Null(XmlUtil.GetXmlNodeByAttribute(doc.ChildNodes, "Group"));
        // All three items under the root are counted at any depth, whatever the case of their
        // element name.
        Assert.Equal(3, XmlUtil.GetXmlNodeList(doc.DocumentElement, "item").Count);
        // Joining both spellings reads Id or id from whichever the element has, giving 7, 8 and 9
        // in document order.
        Assert.Equal(new[] { "7", "8", "9" }, XmlUtil.GetXmlElementList(path, "Item").Select(e => e.GetAttribute("Id") + e.GetAttribute("id")));

        // The first group, a, is the parent for the find-or-create calls below.
        XmlElement group = XmlUtil.GetXmlElement(doc.DocumentElement, "Group");
        // With create set to false, a missing child stays missing and null comes back.
        Assert.Null(XmlUtil.GetXmlElement(doc, group, false, "Extra"));
        // With create set to true, Extra is added under group a with Id 1; the next call, spelled
        // extra, finds that same element instead of adding a second one.
        XmlElement extra = XmlUtil.GetXmlElement(doc, group, true, "Extra", new SSP("Id", "1"));
        Assert.Same(extra, XmlUtil.GetXmlElement(doc, group, true, "extra", new SSP("Id", "1")));
        // The added element exists only in memory until this Save writes it back, and the file
        // text then shows it self-closed.
        Assert.True(XmlUtil.Save(doc, path));
        Assert.Contains("<Extra Id=\"1\" />", File.ReadAllText(path));
        File.Delete(path);
    }

    /// <summary>
    /// Gives each reflection helper a member of the kind it targets: a get-only computed property,
    /// a public field, a private method and a public one.
    /// </summary>
    public class Person
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime Born { get; set; }
        public int Age { get { return 30; } }
        public string Note;
        private string Greet(string other) { return Name + " greets " + other; }
        public int Twice(int value) { return value * 2; }
    }

    /// <summary>
    /// The derived type has one property, Company, that a plain Person lacks.
    /// </summary>
    public class Employee : Person
    {
        public string Company { get; set; }
    }

    [Fact]
    public void ReflectionHelpers()
    {
        Employee source = new Employee { Id = 5, Name = "Li", Born = new DateTime(2000, 1, 1), Company = "c" };
        Person copy = new Person();
        // CopyTo copies the properties both types share; Company has no counterpart on Person and
        // is left out.
        ReflectionUtil.CopyTo(source, copy);
        Assert.Equal((5, "Li", new DateTime(2000, 1, 1)), (copy.Id, copy.Name, copy.Born));

        object target = new Person();
        // Passing typeof(DateTime) skips properties of that type, so Born keeps DateTime.MinValue
        // while Id is copied.
        ReflectionUtil.CopyTo(source, ref target, typeof(DateTime));
        Assert.Equal((5, DateTime.MinValue), (((Person)target).Id, ((Person)target).Born));
        target = new Person();
        // An empty skip list copies every shared property, Born included.
        ReflectionUtil.CopyTo(source, ref target, new Type[0]);
        Assert.Equal(("Li", new DateTime(2000, 1, 1)), (((Person)target).Name, ((Person)target).Born));
        ReflectionUtil.SetPublicFieldValue(target, "Note", "n");
        Assert.Equal("n", ReflectionUtil.GetPublicFieldValue(target, "Note"));
        Assert.Equal("Note", ReflectionUtil.GetPublicField(target, "Note").Name);

        // The expected order puts the derived type's own property first, then the inherited ones
        // in declaration order; Age is listed though it has no setter.
        Assert.Equal(new[] { "Company", "Id", "Name", "Born", "Age" }, ReflectionUtil.GetProperties(typeof(Employee)).Select(p => p.Name));
        // The assertions below show that SetPropertyValue trims string values, leaves Id at 5 when
        // handed DBNull, and ignores an unknown name without throwing.
        ReflectionUtil.SetPropertyValue(copy, "Name", "  Wang ");
        ReflectionUtil.SetPropertyValue(copy, "Id", DBNull.Value);
        ReflectionUtil.SetPropertyValue(copy, "Missing", 1);
        Assert.Equal(("Wang", 5), (copy.Name, copy.Id));
        // An unknown property name reads as null.
        Assert.Null(ReflectionUtil.GetPropertyValue(copy, "Missing"));
        Assert.Equal(8, ReflectionUtil.InvokeMethod(copy, "Twice", 4));
        // InvokePrivateMethod reaches the private Greet, which uses the Name set above.
        Assert.Equal("Wang greets Li", ReflectionUtil.InvokePrivateMethod(copy, "Greet", "Li"));
        // It finds only non-public methods, so the public Twice raises MissingMethodException.
        Assert.Throws<MissingMethodException>(() => ReflectionUtil.InvokePrivateMethod(copy, "Twice", 4));
        // HasMethod matches parameter types as well as the name: Twice(int) is found, a
        // parameterless Twice is not.
        Assert.True(ReflectionUtil.HasMethod(copy, "Twice", typeof(int)));
        Assert.False(ReflectionUtil.HasMethod(copy, "Twice"));
        // The helper's own list decides what counts as basic: decimal is in, long is out.
        Assert.True(ReflectionUtil.IsBasicType(typeof(decimal)));
        Assert.False(ReflectionUtil.IsBasicType(typeof(long)));
    }

    [Fact]
    public unsafe void StringsAndBytes()
    {
        // Spaces around numbers are tolerated, but an empty item between two commas throws
        // FormatException.
        Assert.Equal(new[] { 1, 2, 3 }, StringUtil.SplitToIntArray("1, 2,3", ','));
        Assert.Throws<FormatException>(() => StringUtil.SplitToIntArray("1,,2", ','));
        // Trailing zero bytes are cut off, so a zero-padded buffer turns back into its text.
        Assert.Equal("AB", StringUtil.BytesToString(new byte[] { 65, 66, 0, 0 }));
        // The round trip keeps Chinese characters, so both helpers use an encoding that covers
        // them.
        Assert.Equal("中文", StringUtil.BytesToString(StringUtil.StringToBytes("中文")));
        // The string overload of PadEnd returns the bytes with one zero byte appended.
        Assert.Equal(new byte[] { 97, 98, 0 }, StringUtil.PadEnd("ab"));
        // The two-argument overload adds the separator only when it is missing: a path already
        // ending in a backslash is unchanged, while /dir gains a slash.
        Assert.Equal(@"C:\dir\", StringUtil.PadEnd(@"C:\dir\", @"\"));
        Assert.Equal("/dir/", StringUtil.PadEnd("/dir", "/"));
        // PadLeft zero-fills to two places by default, leaves longer numbers alone, turns null
        // into 00, and takes a width and fill character: 7 with 3 and * gives **7.
        Assert.Equal(("05", "123", "00", "**7"), (StringUtil.PadLeft(5), StringUtil.PadLeft(123), StringUtil.PadLeft(null), StringUtil.PadLeft(7, 3, '*')));
        // The braces in the template mark the parts to capture; the literal text around them
        // locates 1 and 22.
        Assert.Equal(new List<string> { "1", "22" }, StringUtil.ExtractString("a=1;b=22", "a={x};b={y}"));

        byte[] buffer = { 65, 0, 66, 67 };
        // fixed pins the array so its address can be passed to the pointer overloads.
        fixed (byte* pointer = buffer)
        {
            // By default reading stops at the first zero byte, giving A out of the four bytes.
            Assert.Equal("A", StringUtil.PointToString(pointer, 4));
            // With an encoding given, all four bytes are decoded and the zero comes out as a
            // space, giving A BC.
            Assert.Equal("A BC", StringUtil.PointToString(pointer, 4, Encoding.ASCII));
        }
    }

    [Fact]
    public void InputValidation()
    {
        // The outcomes here pin IsMatch's pattern selector and optional length bounds; an unknown
        // selector such as 99 throws a plain Exception rather than returning false.
        Assert.True(RegularUtil.IsMatch("abc123", 5, 7));
        Assert.False(RegularUtil.IsMatch("   ", 7));
        Assert.False(RegularUtil.IsMatch("12", 1, 4));
        Assert.False(RegularUtil.IsMatch("12"));
        Assert.Throws<Exception>(() => RegularUtil.IsMatch("12", 99));
        // IsNumber trims surrounding spaces and accepts leading zeros, but not a sign.
        Assert.True(RegularUtil.IsNumber(" 007 "));
        Assert.False(RegularUtil.IsNumber("-1"));
        // IsNumberPoint accepts a trailing point, whereas IsDecimal needs a digit before the
        // point.
        Assert.True(RegularUtil.IsNumberPoint("100."));
        Assert.True(RegularUtil.IsDecimal("0.5"));
        Assert.False(RegularUtil.IsDecimal(".5"));
        Assert.True(RegularUtil.IsLetter("abC"));
        Assert.True(RegularUtil.IsNumberLetter("a1"));
        Assert.True(RegularUtil.IsNumberLetterSymbol("abc_1"));
        // A name may start with a letter or underscore and contain underscores; a hyphen or a
        // leading digit fails.
        Assert.Equal(new[] { true, true, false, false }, new[] { "a", "_a_b", "a-b", "1a" }.Select(name => RegularUtil.IsNumberLetterSymbol(name)));
        // Each part is range-checked, so 256 fails.
        Assert.True(RegularUtil.IsIPAddress("192.168.0.255"));
        Assert.False(RegularUtil.IsIPAddress("256.1.1.1"));
        // A space between characters is flagged, but leading and trailing spaces are not.
        Assert.True(RegularUtil.IsIllegalWord("a b"));
        Assert.False(RegularUtil.IsIllegalWord(" ab "));
        // Underscore and space are accepted in names, a hyphen is not.
        Assert.True(RegularUtil.IsNameValidate("a_b 1"));
        Assert.False(RegularUtil.IsNameValidate("a-b"));
        Assert.True(RegularUtil.IsInteger("42"));
        // IsNotNull counts whitespace as a value.
        Assert.True(RegularUtil.IsNotNull(" "));
    }

    [Fact]
    public void PathsArgumentsAndProcesses()
    {
        // The base directory comes back ending in a slash.
        string baseDirectory = ApplicationUtil.GetBaseDirectory();
        Assert.EndsWith("/", baseDirectory);
        // A null middle segment is skipped when the absolute path is built under the base
        // directory.
        Assert.Equal(Path.Combine(baseDirectory, "Cache", "x"), PathUtil.GenerateAbsPath("Cache", null, "x"));
        // CombinePath joins with a forward slash here.
        Assert.Equal("a/b", PathUtil.CombinePath("a", "b"));
        string folder = PathUtil.GenerateAbsPath(Guid.NewGuid().ToString());
        PathUtil.PrepareDirectory(folder);
        // A second call on a folder that already exists must not throw.
        PathUtil.PrepareDirectory(folder);
        Assert.True(Directory.Exists(folder));
        Directory.Delete(folder);

        // Each argument is split on = and the second piece kept, so mode=a=b yields a, not a=b.
        Dictionary<string, string> args = ApplicationUtil.ResolveStartUpArgs(new[] { "user=li", "mode=a=b" });
        Assert.Equal(("li", "a"), (args["user"], args["mode"]));
        // No arguments gives null rather than an empty dictionary, and an argument without =
        // throws IndexOutOfRangeException.
        Assert.Null(ApplicationUtil.ResolveStartUpArgs(new string[0]));
        Assert.Throws<IndexOutOfRangeException>(() => ApplicationUtil.ResolveStartUpArgs(new[] { "flag" }));

        // The shell runs in the temp folder's parent with a command that exits with 3, so the exit
        // code shows the arguments reached it.
        using (var process = ApplicationUtil.LaunchProcess("/bin/sh", folder.Substring(0, folder.LastIndexOf('/')), "-c \"exit 3\"", false))
        {
            process.WaitForExit();
            Assert.Equal(3, process.ExitCode);
        }
        // A lookup by the current process's own name must find at least this process.
        Assert.NotEmpty(ApplicationUtil.GetProcesses(ApplicationUtil.GetCurrentProcessName()));
    }

    [Fact]
    public void Logging()
    {
        // Sending log4net output to an in-memory appender lets the test read the rendered events
        // back.
        MemoryAppender appender = new MemoryAppender();
        BasicConfigurator.Configure(appender);
        Log.WriteLine(LogSeverityType.WARN, "fwk", "{0} failed", "upload");
        Log.WriteLine(LogSeverityType.ERROR, "Fwk", new InvalidOperationException("boom"));
        // An undefined severity writes nothing, so only two events remain under the filter.
        Log.WriteLine((LogSeverityType)99, "fwk", "dropped");
        // Both fwk and Fwk land under the logger FWK, so the category is upper-cased.
        var events = appender.GetEvents().Where(e => e.LoggerName == "FWK").ToList();
        // Format arguments are applied, and an exception is rendered as its type name and message.
        Assert.Equal(new[] { "upload failed", "System.InvalidOperationException: boom" }, events.Select(e => e.RenderedMessage));
        Assert.Equal(new[] { "WARN", "ERROR" }, events.Select(e => e.Level.Name));
    }

    [Fact]
    public void DomainItemsAndSorting()
    {
        SYS_DomainItem item = new SYS_DomainItem { ItemId = 3, Value = "v", Implication = "i", Description = "d" };
        // Each accessor returns one field of the item, and null for a null item instead of
        // throwing.
        Assert.Equal((3, "v", "i", "d"), (DomainUtil.GetItemId(item), DomainUtil.GetItemValue(item), DomainUtil.GetItemImplication(item), DomainUtil.GetItemDescription(item)));
        Assert.Null(DomainUtil.GetItemId(null));
        Assert.Null(DomainUtil.GetItemValue(null));

        List<SYS_DomainItem> items = new[] { 3, 1, 2 }.Select(id => new SYS_DomainItem { ItemId = id }).ToList();
        // BasicComparer sorts on the property named in its constructor, ascending unless
        // OrderType.Descending is given.
        items.Sort(new BasicComparer<SYS_DomainItem>("ItemId"));
        Assert.Equal(new[] { 1, 2, 3 }, items.Select(i => i.ItemId));
        items.Sort(new BasicComparer<SYS_DomainItem>("ItemId", OrderType.Descending));
        Assert.Equal(new[] { 3, 2, 1 }, items.Select(i => i.ItemId));
    }

    /// <summary>
    /// Close and Abort are reachable only by name, with no interface, so the test sees exactly
    /// which of them GCUtil.Close calls.
    /// </summary>
    public class Closable
    {
        public List<string> Calls = new List<string>();
        public void Close() { Calls.Add("Close"); }
        public void Abort() { Calls.Add("Abort"); }
    }

    [Fact]
    public void TimingAndCleanUp()
    {
        // Begin and End are paired by the key passed to both.
        MeasureUtil.Begin(4711);
        System.Threading.Thread.Sleep(30);
        // End returns elapsed milliseconds, with a wide upper bound for slow machines; a second
        // End on the same key, or End on a key never begun, returns -1, so End also clears the
        // key.
        Assert.InRange(MeasureUtil.End(4711), 25, 5000);
        Assert.Equal(-1, MeasureUtil.End(4711));
        Assert.Equal(-1, MeasureUtil.End(4712));
        // The cleared key can be started again, and the new measure is near zero.
        MeasureUtil.Begin(4711);
        Assert.InRange(MeasureUtil.End(4711), 0, 20);

        MemoryStream stream = new MemoryStream();
        StreamReader reader = new StreamReader(new MemoryStream());
        // CloseStream handles both a raw Stream and a StreamReader wrapping one.
        GCUtil.CloseStream(stream);
        GCUtil.CloseStream(reader);
        Assert.False(stream.CanRead);
        Assert.Throws<ObjectDisposedException>(() => reader.ReadToEnd());
        Closable closable = new Closable();
        // GCUtil.Close calls Close and then Abort, in that order.
        GCUtil.Close(closable);
        Assert.Equal(new[] { "Close", "Abort" }, closable.Calls);
    }
}
