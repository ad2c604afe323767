using System.IO;

namespace IoMonkey
{
    /// <summary>
    /// A type that writes itself to a binary stream and reads back what it wrote.
    /// </summary>
    public interface ILoadSave
    {
        void Load(BinaryReader reader);

        void Save(BinaryWriter writer);
    }
}
