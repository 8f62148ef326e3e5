/*
 * Tests build a small real folder tree under the temp folder and turn it into a FileObject tree
 * the same way the main form does. They then check the tree's shape and that BinaryFormatter,
 * XmlSerializer and Archive each give it back. Binary reading goes through FileObjectBinder, which
 * must also refuse a stream that holds other types.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using ArchiveSerialization;
using FileSystemTester;
using Xunit;

namespace BackEnd.Tests
{
    public class FileSystemTesterTests
    {
        /// <summary>
        /// Builds a folder with two files and a subfolder holding one file, and reads it as
        /// Build File List does, through the form's own EnumerateFolder.
        /// </summary>
        public static FileObject BuildFileList(out string strFolder)
        {
            // A new GUID names the folder so each call gets its own tree: two files at the top and
            // one file inside sub.
            strFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(strFolder, "sub"));
            File.WriteAllText(Path.Combine(strFolder, "a.txt"), "abc");
            File.WriteAllText(Path.Combine(strFolder, "b.log"), "");
            File.WriteAllText(Path.Combine(strFolder, "sub", "c.bin"), "12345");

            DirectoryInfo root = new DirectoryInfo(strFolder);
            FileObject rootFileObject = new FileObject();
            rootFileObject.Build(root);
            // GetUninitializedObject makes a MainForm without running its constructor, and the
            // private EnumerateFolder is called by reflection; this only works while that method
            // needs no state the constructor would set.
            object form = FormatterServices.GetUninitializedObject(typeof(MainForm));
            typeof(MainForm).GetMethod("EnumerateFolder", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { root, rootFileObject });
            return rootFileObject;
        }

        [Fact]
        public void BuildFileList_ReadsFilesThenFoldersAndCountsTheRoot()
        {
            string strFolder;
            FileObject root = BuildFileList(out strFolder);

            // Five counts the root itself plus a.txt, b.log, sub and c.bin.
            Assert.Equal(5, root.GetCount());
            Assert.True(root.IsDirectory);
            Assert.Equal(3, root.Children.Count);
            // The folder comes third because files are read before folders.
            FileObject sub = root.Children[2];
            Assert.Equal("sub", sub.FileName);
            Assert.True(sub.IsDirectory);
            // A folder reports a length of 0 and an empty extension.
            Assert.Equal(0, sub.FileLength);
            Assert.Equal("", sub.FileExtension);
            Assert.Equal("c.bin", sub.Children[0].FileName);
            Assert.Equal(".bin", sub.Children[0].FileExtension);
            Assert.Equal(5, sub.Children[0].FileLength);
        }

        [Fact]
        public void BinaryAndXmlSerialization_GiveBackTheSameTree()
        {
            string strFolder;
            FileObject root = BuildFileList(out strFolder);
            string strBinary = Path.Combine(strFolder, "list.bin");
            string strXml = Path.Combine(strFolder, "list.xml");

            using (Stream stream = new FileStream(strBinary, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                // Writing needs no binder; the binder only limits which types reading may make.
                new BinaryFormatter().Serialize(stream, root);
            }
            XmlSerializer serializer = new XmlSerializer(typeof(FileObject));
            using (Stream stream = new FileStream(strXml, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                serializer.Serialize(stream, root);
            }

            BinaryFormatter fmt = new BinaryFormatter();
            fmt.Binder = new FileObjectBinder();
            FileObject fromBinary;
            using (Stream stream = File.OpenRead(strBinary))
            {
                fromBinary = (FileObject)fmt.Deserialize(stream);
            }
            FileObject fromXml;
            using (StreamReader reader = new StreamReader(strXml))
            {
                fromXml = serializer.Deserialize(reader) as FileObject;
            }

            foreach (FileObject loaded in new FileObject[] { fromBinary, fromXml })
            {
                Assert.Equal(5, loaded.GetCount());
                Assert.Equal("c.bin", loaded.Children[2].Children[0].FileName);
                Assert.Equal(5, loaded.Children[2].Children[0].FileLength);
            }

            // A file that holds any other type is refused before an object of it is made.
            using (Stream stream = new FileStream(strBinary, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                // An ArrayList of a string and an int holds types the binder does not list, so
                // reading it back must fail.
                new BinaryFormatter().Serialize(stream, new ArrayList { "a.txt", 3 });
            }
            using (Stream stream = File.OpenRead(strBinary))
            {
                Assert.Throws<SerializationException>(() => fmt.Deserialize(stream));
            }
        }

        [Fact]
        public void ArchiveSerialization_GivesBackTheSameTreeIntoTheExistingRoot()
        {
            string strFolder;
            FileObject root = BuildFileList(out strFolder);
            string strArchive = Path.Combine(strFolder, "list.arc");

            FileStream stream = File.Create(strArchive);
            root.Serialize(new Archive(stream, ArchiveOp.Store));
            // Archive leaves the stream open, so the test flushes and closes it before the file is
            // read again.
            stream.Flush();
            stream.Close();

            // A second tree is built over a new folder, so strFolder changes while strArchive
            // still names the first archive; loading must replace this tree's content, giving five
            // nodes rather than ten and the first root's FileName.
            FileObject loaded = BuildFileList(out strFolder);
            FileStream fs = File.Open(strArchive, FileMode.Open);
            loaded.Serialize(new Archive(fs, ArchiveOp.Load));
            fs.Close();

            Assert.Equal(5, loaded.GetCount());
            Assert.Equal(root.FileName, loaded.FileName);
            Assert.Equal(root.DateCreated, loaded.DateCreated);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(root.Children[i].FileName, loaded.Children[i].FileName);
                Assert.Equal(root.Children[i].FileExtension, loaded.Children[i].FileExtension);
                Assert.Equal(root.Children[i].FileLength, loaded.Children[i].FileLength);
                Assert.Equal(root.Children[i].IsDirectory, loaded.Children[i].IsDirectory);
            }
        }

        [Fact]
        public void ArchiveSerialization_StoresTheEmptyStartingTree()
        {
            MemoryStream stream = new MemoryStream();
            new FileObject().Serialize(new Archive(stream, ArchiveOp.Store));
            stream.Position = 0;
            FileObject loaded = new FileObject();
            loaded.Serialize(new Archive(stream, ArchiveOp.Load));

            // A FileObject never built from a folder stores and loads as a single node with an
            // empty name and extension.
            Assert.Equal(1, loaded.GetCount());
            Assert.Equal("", loaded.FileName);
            Assert.Equal("", loaded.FileExtension);
        }
    }
}
