/*
 * Writes a shop item with a Commodities cost to a binary stream, reads it back, and makes copies
 * of it. Save writes a 64-bit signature, then the base class's required attributes, then Cost.
 * Load checks that signature and then reads the same parts in the same order, so the two paths
 * must stay in step.
 */
namespace Game.Io.Shop
{
    public class CustomShopItem : ShopItem, System.ICloneable, IoMonkey.ILoadSave
    {
        public Commodities Cost = new Commodities();

        public CustomShopItem()
        {
        }

        public override void Load(System.IO.BinaryReader reader)
        {
            long structSign = reader.ReadInt64();
            // Any other signature stops the load with an IOException before any field is read or
            // changed.
            if (structSign != 2242513605565697670L)
            {
                throw new System.IO.IOException("Struct signiture mismatched");
            }

            LoadInnerData(reader);
        }


        public override void LoadInnerData(System.IO.BinaryReader reader)
        {
            LoadRequiredAttributes(reader);
        }

        protected override void LoadRequiredAttributes(System.IO.BinaryReader reader)
        {
            // Don't forget to access the base class's required attributes
            base.LoadRequiredAttributes(reader);

            // Our required attributes are here.
            Cost = new Commodities();
            // Cost is replaced with a new instance before it is read, so loaded values do not
            // merge into an existing object.
            Cost.Load(reader);
        }

        protected override void LoadOptionalAttribute(System.IO.BinaryReader reader, int optIdx)
        {
        }

        public override void Save(System.IO.BinaryWriter writer)
        {
            // Must equal the value Load checks, or the saved data cannot be loaded.
            writer.Write(2242513605565697670L);
            SaveRequiredAttributes(writer);
        }


        protected override void SaveRequiredAttributes(System.IO.BinaryWriter writer)
        {
            // Don't forget to access the base class's required attributes
            base.SaveRequiredAttributes(writer);

            // Our required attributes are here.
            Cost.Save(writer);
        }

        protected override short CountOptionalAttributesToSave()
        {
            // Don't forget to access the base class's counting method
            return base.CountOptionalAttributesToSave();
        }

        protected override void SaveOptionalAttributes(System.IO.BinaryWriter writer)
        {
            // Don't forget to access base class's saving method
            base.SaveOptionalAttributes(writer);
        }

        public override object Clone()
        {
            CustomShopItem clone = new CustomShopItem();
            // Cost is copied through its own Clone so that the clone does not share it, and a null
            // Cost stays null.
            clone.Cost = this.Cost != null ? (Commodities)this.Cost.Clone() : null;
            clone.Id = this.Id;
            clone.Title = this.Title;
            clone.Description = this.Description;
            clone.ImageName = this.ImageName;
            clone.Active = this.Active;

            return clone;
        }
    }
}
