/*
 * Each Archive test writes an object to a MemoryStream with ArchiveOp.Store, rewinds the stream
 * and loads it into a fresh object with ArchiveOp.Load. The console tests run a program's entry
 * point under CaptureConsole and check the printed text, setting the current folder and Console.In
 * first and restoring what they must in finally blocks.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using ArchiveSerialization;
using ArchiveTest;
using Xunit;

// The programs' tests swap Console's streams and the current folder, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    public class ArchiveTests
    {
        /// <summary>
        /// Returns everything the action printed; the finally puts the old writer back even when
        /// the action throws, so later tests print to the real console again.
        /// </summary>
        public static string CaptureConsole(Action action)
        {
            TextWriter oldOut = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(oldOut);
            }
            return writer.ToString();
        }

        [Fact]
        public void DumpBytes_PrintsTheFileAsHyphenSeparatedHexPairs()
        {
            string strPath = Path.GetTempFileName();
            File.WriteAllBytes(strPath, new byte[] { 0x0A, 0xFF, 0x10 });

            string strOutput = CaptureConsole(() => MfcDocumentSerialization.Program.DumpBytes(strPath));

            // The three bytes must come out as uppercase hex pairs joined by hyphens, 0x0A, 0xFF
            // and 0x10 giving 0A-FF-10, followed by two line breaks.
            Assert.Equal("0A-FF-10" + Environment.NewLine + Environment.NewLine, strOutput);
        }

        [Fact]
        public void ArchiveTestMain_PrintsTheTreeAfterTheFileAndTheMemoryRoundTrips()
        {
            string strOldFolder = Environment.CurrentDirectory;
            string strFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(strFolder);
            // Main is a private static method, so it is found by reflection through the assembly
            // that holds Person.
            MethodInfo main = typeof(Person).Assembly.GetType("ArchiveTest.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            string strOutput;
            try
            {
                // The program is expected to write out.bin into the current folder, so a fresh
                // folder named by a new GUID keeps runs apart and is where the file is looked for
                // afterwards.
                Environment.CurrentDirectory = strFolder;
                // One empty line of input is supplied so that a console read in Main returns at
                // once.
                Console.SetIn(new StringReader(Environment.NewLine));
                strOutput = CaptureConsole(() => main.Invoke(null, new object[] { new string[0] }));
            }
            finally
            {
                Environment.CurrentDirectory = strOldFolder;
            }

            Assert.True(File.Exists(Path.Combine(strFolder, "out.bin")));
            // The GUIDs are made by the program, so they are taken from its own output to build
            // the expected lines.
            string strParentGuid = Regex.Match(strOutput, "Parent GUID is (\\S+)").Groups[1].Value;
            string strChildGuid = Regex.Match(strOutput, "Child 2 GUID is (\\S+)").Groups[1].Value;
            foreach (string strLine in new string[] { "Guid: " + strParentGuid, "Guid: " + strChildGuid,
                "Name: Joe Smith", "Age: 24", "Weight: 123.45", "Height: 1000000", "Sex: M", "Deceased: True",
                "Joe Smith has 2 children.", "Name: Sallry Smith", "Weight: 75.85", "Farry Smith has 0 children." })
            {
                // Each line must occur exactly twice, once per round trip; escaping matters
                // because the lines hold dots, and the trailing line break stops a line from
                // matching the start of a longer one.
                Assert.Equal(2, Regex.Matches(strOutput, Regex.Escape(strLine + Environment.NewLine)).Count);
            }
        }

        [Fact]
        public void Person_RoundTripsEveryStoredField()
        {
            Person parent = new Person();
            parent.Name = "Joe";
            parent.Age = 24;
            parent.Sex = 'M';
            parent.Weight = 123.45;
            parent.Height = 1.5f;
            parent.Birthday = new DateTime(2001, 2, 3, 4, 5, 6, 789);
            parent.Deceased = true;
            Person child = new Person();
            // A null name and a char above one byte check that a null string loads back as empty
            // and that a char keeps all 16 bits.
            child.Name = null;
            child.Sex = '\u20AC';
            parent.Children.Add(child);

            MemoryStream stream = new MemoryStream();
            parent.Serialize(new Archive(stream, ArchiveOp.Store));
            stream.Position = 0;
            Person loaded = new Person();
            loaded.Serialize(new Archive(stream, ArchiveOp.Load));

            // Position equal to Length shows that the load read exactly the bytes the store wrote.
            Assert.Equal(stream.Length, stream.Position);
            Assert.Equal(parent.guid, loaded.guid);
            Assert.Equal("Joe", loaded.Name);
            Assert.Equal(24, loaded.Age);
            Assert.Equal('M', loaded.Sex);
            Assert.Equal(123.45, loaded.Weight);
            Assert.Equal(1.5f, loaded.Height);
            Assert.Equal(parent.Birthday, loaded.Birthday);
            Assert.True(loaded.Deceased);
            Assert.Single(loaded.Children);
            Assert.Equal(child.guid, loaded.Children[0].guid);
            Assert.Equal("", loaded.Children[0].Name);
            Assert.Equal('\u20AC', loaded.Children[0].Sex);
        }

        [Fact]
        public void Load_ThrowsVersionExceptionForAnUnknownVersion()
        {
            MemoryStream stream = new MemoryStream();
            Archive ar = new Archive(stream, ArchiveOp.Store);
            ar.Write(2u);
            // Both loaders are expected to reject a stream that starts with these uints by
            // throwing VersionException.
            ar.Write(1u);
            stream.Position = 0;

            Assert.Throws<VersionException>(() => new Person().Serialize(new Archive(stream, ArchiveOp.Load)));
            // The stream is not rewound between the two calls, so this load starts wherever the
            // failed Person load stopped.
            Assert.Throws<VersionException>(() => new FileSystemTester.FileObject().Serialize(new Archive(stream, ArchiveOp.Load)));
        }
    }
}
