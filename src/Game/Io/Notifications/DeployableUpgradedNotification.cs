/*
 * Holds a notification that a deployable of a given entity type reached a level, and reads it from
 * or writes it to a binary stream. Save writes a fixed 64-bit signature and then the required
 * attributes: the base fields first, then the type as a 32-bit int, then the level. Load checks
 * that same signature and then reads the fields back in the same order. Clone copies these fields
 * and the base Id, Created and State into a new instance.
 */
using System;
using System.IO;

namespace Game.Io.Notifications
{
    public class DeployableUpgradedNotification : Notification, ICloneable, IoMonkey.ILoadSave
    {
        public EntityType DeployableType;
        public int Level;
        public DeployableUpgradedNotification()
        {
        }

        public override void Load(BinaryReader reader)
        {
            long structSign = reader.ReadInt64();
            // If the signature differs, the stream does not hold this struct at its current
            // position, so an IOException stops the read before any field is changed.
            if (structSign != -2404217707454430507)
                throw new IOException("Struct signiture mismatched");
            LoadInnerData(reader);
        }

        public override void LoadInnerData(BinaryReader reader)
        {
            LoadRequiredAttributes(reader);
        }

        protected override void LoadRequiredAttributes(BinaryReader reader)
        {
            base.LoadRequiredAttributes(reader);
            // The enum is stored as its 32-bit underlying value, matching the int cast in
            // SaveRequiredAttributes, so both sides must keep the same width and order.
            DeployableType = (EntityType)reader.ReadInt32();
            Level = reader.ReadInt32();
        }

        protected override void LoadOptionalAttribute(BinaryReader reader, int optIdx)
        {
        }

        public override void Save(BinaryWriter writer)
        {
            writer.Write(-2404217707454430507);
            SaveRequiredAttributes(writer);
        }

        protected override void SaveRequiredAttributes(BinaryWriter writer)
        {
            base.SaveRequiredAttributes(writer);
            writer.Write((int)DeployableType);
            writer.Write(Level);
        }

        // Return the fields needed to be written to the stream as optional.
        // Need to override when create new message
        protected override short CountOptionalAttributesToSave()
        {
            return base.CountOptionalAttributesToSave();
        }

        protected override void SaveOptionalAttributes(BinaryWriter writer)
        {
            base.SaveOptionalAttributes(writer);

        }

        #region ICloneable Implementation
        public override object Clone()
        {
            DeployableUpgradedNotification cloned = new DeployableUpgradedNotification();
            cloned.DeployableType = this.DeployableType;
            cloned.Level = this.Level;
            cloned.Id = this.Id;
            cloned.Created = this.Created;
            cloned.State = this.State;
            return cloned;
        }
        #endregion
    }
}
