/*
 * Prints every byte of the file named by the first argument, or of a fixed default path, as hex,
 * then waits for a key.
 */
using System;
using System.IO;

namespace MfcDocumentSerialization
{
    class Program
    {
        static void Main(string[] args)
        {
            string fileName = args.Length > 0 ? args[0] : @"D:\VS2005\DocumentSerializationTest.ser";

            DumpBytes(fileName);

            Console.ReadKey();
        }

        public static void DumpBytes(string fileName)
        {
            FileStream fs = File.Open(fileName, FileMode.Open);
            BinaryReader r = new BinaryReader(fs);
            byte[] b = r.ReadBytes((int)(fs.Length));
            fs.Close();
            // Each byte becomes two uppercase hex digits joined by hyphens, so bytes 0x0A and 0xFF
            // print as "0A-FF".
            Console.WriteLine(BitConverter.ToString(b));
            Console.WriteLine();
        }
    }

}
