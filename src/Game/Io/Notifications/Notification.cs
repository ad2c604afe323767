using System;
using System.IO;

namespace Game.Io.Notifications
{
    /// <summary>
    /// Base of the notifications. Required attributes on the wire: Id, Created and State (as an
    /// int), in that order, before the derived class's own.
    /// </summary>
    public abstract class Notification : ICloneable, IoMonkey.ILoadSave
    {
        public int Id;
        public long Created;
        public NotificationState State;

        public abstract void Load(BinaryReader reader);

        public abstract void LoadInnerData(BinaryReader reader);

        protected virtual void LoadRequiredAttributes(BinaryReader reader)
        {
            Id = reader.ReadInt32();
            Created = reader.ReadInt64();
            State = (NotificationState)reader.ReadInt32();
        }

        protected abstract void LoadOptionalAttribute(BinaryReader reader, int optIdx);

        public abstract void Save(BinaryWriter writer);

        protected virtual void SaveRequiredAttributes(BinaryWriter writer)
        {
            writer.Write(Id);
            writer.Write(Created);
            writer.Write((int)State);
        }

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
