/*
 * Holds a notification that an invitation was completed, with the inviter's name and a reward, and
 * reads it from or writes it to a binary stream. Save writes a fixed 64-bit signature and then the
 * required attributes: the base fields, the name as a length-prefixed string, and the reward
 * through its own Save. Load checks the signature and reads the fields back in that order. Clone
 * copies the fields into a new instance.
 */
using System;
using System.IO;

namespace Game.Io.Notifications
{
    public class FacebookInvitationCompletedNotification : Notification, ICloneable, IoMonkey.ILoadSave
    {
        public string InviterName = string.Empty;
        public Commodities Reward = new Commodities();
        public FacebookInvitationCompletedNotification()
        {
        }

        public override void Load(BinaryReader reader)
        {
            long structSign = reader.ReadInt64();
            if (structSign != -8463406611749134948)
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
            InviterName = reader.ReadString();
            // The reward is loaded into a freshly built Commodities rather than into the object
            // held before this call.
            Reward = new Commodities();
            Reward.Load(reader);
        }

        protected override void LoadOptionalAttribute(BinaryReader reader, int optIdx)
        {
        }

        public override void Save(BinaryWriter writer)
        {
            writer.Write(-8463406611749134948);
            SaveRequiredAttributes(writer);
        }

        protected override void SaveRequiredAttributes(BinaryWriter writer)
        {
            base.SaveRequiredAttributes(writer);
            writer.Write(InviterName);
            // Reward is written without a null check, so it must be non-null here; the initializer
            // and LoadRequiredAttributes both set it.
            Reward.Save(writer);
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
            FacebookInvitationCompletedNotification cloned = new FacebookInvitationCompletedNotification();
            cloned.InviterName = this.InviterName;
            // A null reward stays null in the copy; otherwise the copy holds the object returned
            // by Reward.Clone instead of sharing the same reference.
            cloned.Reward = this.Reward != null ? (Commodities)this.Reward.Clone() : null;
            cloned.Id = this.Id;
            cloned.Created = this.Created;
            cloned.State = this.State;
            return cloned;
        }
        #endregion
    }
}
