using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FileSystemTester
{
    /// <summary>
    /// Lets BinaryFormatter make only the types that a saved file list holds, so a file that holds
    /// any other type is refused before an object of it is made.
    /// </summary>
    public class FileObjectBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            foreach (Type type in new Type[] { typeof(FileObject), typeof(List<FileObject>), typeof(FileObject[]) })
            {
                if (type.FullName == typeName)
                    return type;
            }
            throw new SerializationException(string.Format("{0} is not part of a file list.", typeName));
        }
    }
}
