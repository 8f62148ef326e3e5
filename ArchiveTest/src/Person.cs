using System;
using System.Collections.Generic;

using ArchiveSerialization;

namespace ArchiveTest
{
   /// <summary>
   /// An example class that can be serialized.
   /// </summary>
   public class Person : IArchiveSerialization
   {
      public Person()
      {
         Children = new List<Person>();
         guid = Guid.NewGuid();
      }

      public void WriteToConsole()
      {
         Console.WriteLine("Name: " + Name);
         Console.WriteLine("Guid: " + guid.ToString());
         Console.WriteLine( "Age: " + Age );
         Console.WriteLine( "Weight: " + Weight );
         Console.WriteLine( "Height: " + Height );
         Console.WriteLine( "Birthday: " + Birthday );
         Console.WriteLine( "Sex: " + Sex );
         Console.WriteLine( "Deceased: " + Deceased );
         Console.WriteLine( "Account Balance: " + AccountBalance );
         Console.WriteLine( "{0} has {1} children.", Name, Children.Count );

         foreach ( Person child in Children )
         {
            child.WriteToConsole();
            Console.WriteLine();
         }
      }

      /// <summary>
      /// Writes or reads the fields in one fixed order; the load branch must follow the store
      /// branch field by field, or every later value is read from the wrong bytes.
      /// </summary>
      public virtual void Serialize( Archive ar )
      {
         uint version = 1;

         if ( ar.IsStoring() )
         {
            // Write the version so future code can read this correctly.
            ar.Write( version );

            ar.Write( guid );
            ar.Write( Sex );
            ar.Write( Age );
            ar.Write( Name );
            ar.Write( Weight );
            
            int childCount = Children.Count;
            // The count is written before the children so the loader knows how many nested records
            // to read.
            ar.Write( childCount );
            foreach ( Person child in Children )
            {
               // If the class is serializable then
               // just add Archive as an argument and all of its
               // members can be written using this function
               ar.Serialize( child );
            }

            // These three fields sit after the children; a reader of version 0 stops reading this
            // record once the children are read.
            ar.Write( Height );
            ar.Write( Birthday );
            ar.Write( Deceased );
         }
         else
         {
            // Get the archive version, this is just to make the class dynamically changeable
            ar.Read( out version );

            // Don't know this version, so fail here if this is too newer version
            if ( version > 1 )
            {
               throw new VersionException();
            }

            ar.Read( out guid );
            ar.Read( out Sex );
            ar.Read( out Age );
            ar.Read( out Name );
            ar.Read( out Weight );

            // This class actually contains lists, so first clear the list of children yet to be added.
            Children.Clear();
            int childCount;
            ar.Read( out childCount );

            // Add all the children from the file
            for ( int i = 0; i < childCount; i++ )
            {
               // Each new child gets its own fresh guid, which its Serialize call then replaces
               // with the stored one.
               Person child = new Person();
               ar.Serialize( child );
               Children.Add( child );
            }

            // Version 0 of the file, did not have the height, birthday or deceased members
            if ( version != 0 )
            {
               ar.Read( out Height );
               ar.Read( out Birthday );
               ar.Read( out Deceased );
            }
         }
      }

      public string Name;
      public int Age;
      public double Weight;
      public float Height;
      public DateTime Birthday;
      public char Sex;
      public bool Deceased;
      public Guid guid;
      /// <summary>
      /// AccountBalance is never written or read, so it always comes back as zero after a load.
      /// </summary>
      public decimal AccountBalance;

      public List<Person> Children;
   }
}
