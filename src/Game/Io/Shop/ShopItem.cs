/*
 * Base class for shop items. It reads and writes the five required attributes in one fixed order,
 * before the fields each subclass adds. Subclasses provide the full `Load` and `Save`, the
 * handling of optional attributes, and `Clone`. By default the class reports zero optional
 * attributes and writes none.
 */
using System;
using System.IO;

namespace Game.Io.Shop
{
    /// <summary>
    /// Base of the shop items. Required attributes on the wire: Id, Title, Description, ImageName
    /// and Active, in that order, before the derived class's own.
    /// </summary>
    public abstract class ShopItem : ICloneable, IoMonkey.ILoadSave
    {
        public int Id;
        /// <summary>
        /// The strings start empty rather than null, because `BinaryWriter.Write(string)` throws
        /// when given null.
        /// </summary>
        public string Title = string.Empty;
        public string Description = string.Empty;
        public string ImageName = string.Empty;
        public bool Active;

        public abstract void Load(BinaryReader reader);

        public abstract void LoadInnerData(BinaryReader reader);

        /// <summary>
        /// Must read in exactly the order `SaveRequiredAttributes` writes: int, three strings, then
        /// a bool.
        /// </summary>
        protected virtual void LoadRequiredAttributes(BinaryReader reader)
        {
            Id = reader.ReadInt32();
            Title = reader.ReadString();
            Description = reader.ReadString();
            ImageName = reader.ReadString();
            Active = reader.ReadBoolean();
        }

        protected abstract void LoadOptionalAttribute(BinaryReader reader, int optIdx);

        public abstract void Save(BinaryWriter writer);

        protected virtual void SaveRequiredAttributes(BinaryWriter writer)
        {
            writer.Write(Id);
            writer.Write(Title);
            writer.Write(Description);
            writer.Write(ImageName);
            writer.Write(Active);
        }

        /// <summary>
        /// Subclasses that save optional attributes override this, so the count they report matches
        /// what they write.
        /// </summary>
        protected virtual short CountOptionalAttributesToSave()
        {
            return 0;
        }

        protected virtual void SaveOptionalAttributes(BinaryWriter writer)
        {
        }

        public abstract object Clone();
    }
}
