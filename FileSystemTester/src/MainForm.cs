/*
 * A dialog that builds a FileObject tree from the root of a chosen drive, then saves and loads it
 * in three formats (BinaryFormatter, the Archive stream and XmlSerializer) and reports how long
 * each step took. Every handler shares rootFileObject. A build always replaces it. Each load
 * replaces it only after the whole file has been read and converted. The file paths are read from
 * the text boxes when the button is clicked, so edits to a box apply to the next save or load.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Diagnostics;
using ArchiveSerialization;

namespace FileSystemTester
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Root of the in-memory tree. Every save, load and count works on this object. Each build
        /// or load replaces it.
        /// </summary>
        public FileObject rootFileObject;

        public MainForm()
        {
            // Starting with an empty node lets Get Count and the save buttons work before any
            // build; the count then reports 1.
            rootFileObject = new FileObject();
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            DriveInfo[] AllDrives = DriveInfo.GetDrives();
            foreach (DriveInfo Drive in AllDrives)
            {
                cbxDriveSelection.Items.Add(Drive);                
            }
            // Selects the first drive in the list so that Build File List has a selection to read.
            cbxDriveSelection.SelectedIndex = 0;

            tbArchiveFileName.Text = @"D:\VS2005\FileListArchive.bin";
            tbDotNetFileName.Text = @"D:\VS2005\FileListDotNetSerialized.bin";
            tbXmlFileName.Text = @"D:\VS2005\FileListDotNetXmlSerialized.xml";
        }

        private void btnBuildFileList_Click(object sender, EventArgs e)
        {
            try
            {
                DriveInfo SelectedVolume = (DriveInfo)cbxDriveSelection.SelectedItem;
                DirectoryInfo Root = SelectedVolume.RootDirectory;
                // A fresh root is assigned before the walk, so a second build does not add to the
                // tree from the first one.
                rootFileObject = new FileObject();
                rootFileObject.Build(Root);
                EnumerateFolder(Root, rootFileObject);

                MessageBox.Show("File enumeration complete.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exp)
            {
                MessageBox.Show(string.Format("Failed to read file system.  Error: {0}", exp.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Walks the tree depth-first. A folder's files are added before its subdirectories, and
        /// each directory node is attached to its parent before its own contents are listed. The
        /// empty catch ends only the listing of the folder that failed; its node keeps any children
        /// added before the error. The caller's loop then goes on with the next sibling, so a
        /// folder that cannot be read leaves a partial tree instead of stopping the build.
        /// </summary>
        private void EnumerateFolder(DirectoryInfo dir, FileObject fileObject)
        {
            try
            {
                foreach (FileInfo file in dir.GetFiles())
                {
                    FileObject o = new FileObject();
                    o.Build(file);
                    fileObject.Children.Add(o);
                }

                foreach (DirectoryInfo d in dir.GetDirectories())
                {
                    FileObject o = new FileObject();
                    o.Build(d);
                    fileObject.Children.Add(o);
                    EnumerateFolder(d, o);
                }
            }
            catch { }
        }

        private void btnDotNetSave_Click(object sender, EventArgs e)
        {
            // The timer runs across the whole attempt. After a failure, the error box is shown
            // first and the elapsed time after it.
            Stopwatch Timer = new Stopwatch();
            Timer.Start();

            try
            {
                BinaryFormatter fmt = new BinaryFormatter();
                // FileMode.Create overwrites an existing file, and FileShare.None keeps other
                // handles off the file while it is being written.
                using (Stream stream = new FileStream(tbDotNetFileName.Text, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    fmt.Serialize(stream, rootFileObject);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message , Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Timer.Stop();
            string Message = string.Format(".NET Serialization Save took {0} milliseconds.", 
                Timer.ElapsedMilliseconds);
            MessageBox.Show(Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnDotNetLoad_Click(object sender, EventArgs e)
        {
            Stopwatch Timer = new Stopwatch();
            Timer.Start();

            try
            {
                BinaryFormatter fmt = new BinaryFormatter();
                // Type lookups made during Deserialize go through FileObjectBinder instead of the
                // formatter's default binding.
                fmt.Binder = new FileObjectBinder();
                using (Stream stream = File.OpenRead(tbDotNetFileName.Text))
                {
                    // The result is assigned only after deserializing and casting both succeed, so
                    // any exception leaves the previous tree in place.
                    rootFileObject = (FileObject)fmt.Deserialize(stream);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Timer.Stop();
            string Message = string.Format(".NET Serialization Load took {0} milliseconds.",
                Timer.ElapsedMilliseconds);
            MessageBox.Show(Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnArchiveSave_Click(object sender, EventArgs e)
        {
            Stopwatch Timer = new Stopwatch();
            Timer.Start();

            try
            {
                using (FileStream stream = File.Create(tbArchiveFileName.Text))
                {
                    // In Store mode, a single call on the root writes the entire tree, because
                    // FileObject.Serialize recurses into each child.
                    Archive ar = new Archive(stream, ArchiveOp.Store);
                    rootFileObject.Serialize(ar);
                    stream.Flush();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Timer.Stop();
            string Message = string.Format("Archive Save took {0} milliseconds.",
                Timer.ElapsedMilliseconds);
            MessageBox.Show(Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnArchiveLoad_Click(object sender, EventArgs e)
        {
            Stopwatch Timer = new Stopwatch();
            Timer.Start();

            try
            {
                // Loads into a new root object, which replaces the tree only once the whole file has
                // been read. On failure the previous tree stays.
                using (FileStream fs = File.Open(tbArchiveFileName.Text, FileMode.Open))
                {
                    Archive ar = new Archive(fs, ArchiveOp.Load);
                    FileObject loadedFileObject = new FileObject();
                    loadedFileObject.Serialize(ar);
                    rootFileObject = loadedFileObject;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Timer.Stop();
            string Message = string.Format("Archive Load took {0} milliseconds.",
                Timer.ElapsedMilliseconds);
            MessageBox.Show(Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnXmlSave_Click(object sender, EventArgs e)
        {
            Stopwatch Timer = new Stopwatch();
            Timer.Start();

            try
            {
                // XmlSerializer writes the public fields, including the nested Children lists, and
                // it ignores both the Serializable attribute and IArchiveSerialization.
                XmlSerializer serializer = new XmlSerializer(typeof(FileObject));
                using (Stream stream = new FileStream(tbXmlFileName.Text, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    serializer.Serialize(stream, rootFileObject);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Timer.Stop();
            string Message = string.Format(".NET XML Serialization Save took {0} milliseconds.",
                Timer.ElapsedMilliseconds);
            MessageBox.Show(Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnXmlLoad_Click(object sender, EventArgs e)
        {
            Stopwatch Timer = new Stopwatch();
            Timer.Start();

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FileObject));
                using (StreamReader reader = new StreamReader(tbXmlFileName.Text))
                {
                    // As with the binary load, an exception thrown inside Deserialize skips this
                    // assignment and keeps the current tree.
                    rootFileObject = (serializer.Deserialize(reader) as FileObject);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Timer.Stop();
            string Message = string.Format(".NET XML Serialization Load took {0} milliseconds.",
                Timer.ElapsedMilliseconds);
            MessageBox.Show(Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnGetCount_Click(object sender, EventArgs e)
        {
            // The count includes the root itself, so a tree holding only a drive's root directory
            // reports 1.
            MessageBox.Show(string.Format("There are {0} objects in the hierarchy.", rootFileObject.GetCount()),
                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
