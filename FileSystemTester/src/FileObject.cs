/*
 * Represents one file or directory as a node in an in-memory tree, filled from a FileInfo or
 * DirectoryInfo, with its entries held in Children. Serialize both writes and reads through the
 * same Archive: it handles the version first, then the five fields in a fixed order, then the
 * child count, then each child in turn, recursing down the tree. GetCount walks the same tree. The
 * Serializable attribute and the public fields also let the form save this type with
 * BinaryFormatter and XmlSerializer.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using ArchiveSerialization;

namespace FileSystemTester
{
    [Serializable]
    public class FileObject : IArchiveSerialization
    {
        /// <summary>
        /// Children is created here so Serialize and GetCount never see a null list; the load loop
        /// also relies on this parameterless constructor, as does XmlSerializer.
        /// </summary>
        public FileObject()
        {
            Children = new List<FileObject>();
        }

        public void Build(FileInfo file)
        {
            Debug.WriteLine("Adding file " + file.Name);
            FileName = file.Name;
            IsDirectory = false;
            FileLength = file.Length;
            FileExtension = file.Extension;
            DateCreated = file.CreationTime;
        }

        /// <summary>
        /// A directory always records length 0 and an empty extension, whatever the file system
        /// reports.
        /// </summary>
        public void Build(DirectoryInfo dir)
        {
            Debug.WriteLine("Adding Directory " + dir.FullName);
            FileName = dir.Name;
            IsDirectory = true;
            FileLength = 0;
            FileExtension = "";
            DateCreated = dir.CreationTime;
        }

        public string FileName;
        public bool IsDirectory;
        public long FileLength;
        public string FileExtension;
        public DateTime DateCreated;
        public List<FileObject> Children;

        #region IArchiveSerialization Members

        /// <summary>
        /// Store and load must handle the fields in the same order, because the stream carries no
        /// field names, only values in sequence.
        /// </summary>
        public virtual void Serialize(Archive ar)
        {
            uint version = 0; // version of this object, for versioning purposes

            if (ar.IsStoring())
            {
                ar.Write(version);
                ar.Write(FileName);
                ar.Write(IsDirectory);
                ar.Write(FileLength);
                ar.Write(FileExtension);
                ar.Write(DateCreated);
                int ChildCount = Children.Count;
                ar.Write(ChildCount);
                foreach (FileObject child in Children)
                {
                    ar.Serialize(child);
                }
            }
            else
            {
                ar.Read(out version);

                // Only version 0 is accepted; any other value stops the load before any field is
                // read.
                if (version != 0)
                    throw new VersionException();

                ar.Read(out FileName);
                ar.Read(out IsDirectory);
                ar.Read(out FileLength);
                ar.Read(out FileExtension);
                ar.Read(out DateCreated);
                // Cleared so that loading into an object that already has children replaces them
                // instead of appending to them.
                Children.Clear();
                int NumChildren;
                ar.Read(out NumChildren);
                for (int i = 0; i < NumChildren; ++i)
                {
                    FileObject child = new FileObject();
                    ar.Serialize(child);
                    Children.Add(child);                    
                }
            }
        }

        /// <summary>
        /// Counts this node plus every descendant; for example, a root with two files and one
        /// folder holding one file gives 1 + 1 + 1 + (1 + 1) = 5.
        /// </summary>
        public int GetCount()
        {
            int Count = 1;

            foreach (FileObject Child in Children)
            {
                Count += Child.GetCount();
            }

            return Count;
        }
        #endregion

    }
}
