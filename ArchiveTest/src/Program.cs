using System;
using System.IO;
using ArchiveSerialization;

namespace ArchiveTest
{
   class Program
   {
      /// <summary>
      /// Prints the type sizes first, then runs a file round trip and a memory round trip of the
      /// same parent with two children.
      /// </summary>
      static void Main( string[] args )
      {
         Console.WriteLine( "Boolean " + sizeof( bool ) );
         Console.WriteLine( "Double " + sizeof( double ) );
         Console.WriteLine( "Int " + sizeof( int ) );
         Console.WriteLine( "Long " + sizeof( long ) );
         Console.WriteLine( "Char " + sizeof( char ) );
         Console.WriteLine();

         // Create an example of a person
         Person parent = new Person();
         parent.Name = "Joe Smith";
         parent.Age = 24;
         parent.Sex = 'M';
         parent.Weight = 123.45;
         parent.Height = 1.0E6f;
         parent.Birthday = DateTime.Now;
         parent.Deceased = true;

         // This should have a unique identifier
         // You can display a version of the guid like this.
         Console.WriteLine( "Parent GUID is {0}", parent.guid.ToString() );

         // Create two children
         Person child = new Person();
         parent.Children.Add( child );

         child.Name = "Sallry Smith";
         child.Age = 2;
         child.Sex = 'F';
         child.Weight = 75.85;
         child.Height = 18.0f;
         child.Birthday = DateTime.Now;
         child.Deceased = false;
         Console.WriteLine( "Child 1 GUID is {0}", child.guid.ToString() );

         child = new Person();
         parent.Children.Add( child );

         child.Name = "Farry Smith";
         child.Age = 3;
         child.Sex = 'F';
         child.Weight = 22.85;
         child.Height = 4.5f;
         child.Birthday = DateTime.Now;
         child.Deceased = false;
         Console.WriteLine( "Child 2 GUID is {0}", child.guid.ToString() );

         // Write the object to a stream using my Archive serialization
         FileStream outFile = File.Create( "out.bin" );
         Archive outArchive = new Archive( outFile, ArchiveOp.Store );

         parent.Serialize( outArchive );
         // The stream is flushed and closed before the file is reopened for reading, so the
         // written bytes reach the file and the file is not still held open.
         outFile.Flush();
         outFile.Close();

         // Read the parent from a stream
         Person inParent = new Person();

         FileStream inFile = File.Open("out.bin", FileMode.Open);
         Archive inArchive = new Archive(inFile, ArchiveOp.Load);

         // The same Serialize call that wrote the file reads it here because this archive was
         // opened for loading.
         inParent.Serialize(inArchive);
         inFile.Close();

         // Verify that the object read matches the original
         inParent.WriteToConsole();

         // Memory Stream example
         MemoryStreamExample(parent);

         // Keeps the console window open until Enter is pressed.
         Console.ReadLine();
      }

      public static void MemoryStreamExample(Person parent)
      {
         Console.WriteLine("");
         Console.WriteLine("---------------------");
         Console.WriteLine("Memory Stream Example");

         // Write the person to the memory stream
         MemoryStream outStream = new MemoryStream();
         // Store and load share one Serialize method; the ArchiveOp given here decides which
         // direction it runs.
         Archive outArchive = new Archive(outStream, ArchiveOp.Store);
         parent.Serialize(outArchive);
         outStream.Flush();

         // Get the bytes that were serialized from the Memory stream
         byte[] buffer = outStream.GetBuffer();
         outStream.Close();

         // Read the parent from this buffer to verify that it worked
         MemoryStream inStream = new MemoryStream(buffer);
         Person test = new Person();
         Archive inArchive = new Archive(inStream, ArchiveOp.Load);
         test.Serialize(inArchive);
         inStream.Close();

         test.WriteToConsole();
      }
   }
}
