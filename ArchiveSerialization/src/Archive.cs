#region Using Directives

using System;
using System.IO;

#endregion

namespace ArchiveSerialization
{
    #region Archive Class
    /// <summary>
    /// Writes values to a stream in binary, or reads them back in the order they were written,
    /// as its ArchiveOp says. The stream is left open: the caller flushes and closes it.
    /// </summary>
    public class Archive
    {
        #region Protected Data Members

        protected ArchiveOp m_nOp;
        protected BinaryWriter m_Writer = null;
        protected BinaryReader m_Reader = null;

        #endregion

        public Archive(Stream stream, ArchiveOp nOp)
        {
            m_nOp = nOp;
            if (IsStoring())
                m_Writer = new BinaryWriter(stream);
            else
                m_Reader = new BinaryReader(stream);
        } // Archive

        public bool IsStoring()
        {
            return m_nOp == ArchiveOp.Store;
        } // IsStoring

        /// <summary>
        /// Has the object store or load itself through this archive.
        /// </summary>
        public void Serialize(IArchiveSerialization obj)
        {
            obj.Serialize(this);
        } // Serialize

        #region Write

        public void Write(uint nValue)
        {
            m_Writer.Write(nValue);
        }

        public void Write(int nValue)
        {
            m_Writer.Write(nValue);
        }

        public void Write(long lValue)
        {
            m_Writer.Write(lValue);
        }

        public void Write(bool bValue)
        {
            m_Writer.Write(bValue);
        }

        /// <summary>
        /// A char is stored as its 16-bit code unit.
        /// </summary>
        public void Write(char chValue)
        {
            m_Writer.Write((ushort)chValue);
        }

        public void Write(float fValue)
        {
            m_Writer.Write(fValue);
        }

        public void Write(double fValue)
        {
            m_Writer.Write(fValue);
        }

        /// <summary>
        /// A null string is stored as an empty one.
        /// </summary>
        public void Write(string strValue)
        {
            m_Writer.Write(strValue == null ? "" : strValue);
        }

        public void Write(DateTime dtValue)
        {
            m_Writer.Write(dtValue.ToBinary());
        }

        public void Write(Guid guid)
        {
            m_Writer.Write(guid.ToByteArray());
        }

        #endregion

        #region Read

        public void Read(out uint nValue)
        {
            nValue = m_Reader.ReadUInt32();
        }

        public void Read(out int nValue)
        {
            nValue = m_Reader.ReadInt32();
        }

        public void Read(out long lValue)
        {
            lValue = m_Reader.ReadInt64();
        }

        public void Read(out bool bValue)
        {
            bValue = m_Reader.ReadBoolean();
        }

        public void Read(out char chValue)
        {
            chValue = (char)m_Reader.ReadUInt16();
        }

        public void Read(out float fValue)
        {
            fValue = m_Reader.ReadSingle();
        }

        public void Read(out double fValue)
        {
            fValue = m_Reader.ReadDouble();
        }

        public void Read(out string strValue)
        {
            strValue = m_Reader.ReadString();
        }

        public void Read(out DateTime dtValue)
        {
            dtValue = DateTime.FromBinary(m_Reader.ReadInt64());
        }

        public void Read(out Guid guid)
        {
            guid = new Guid(m_Reader.ReadBytes(16));
        }

        #endregion
    }
    #endregion
}
