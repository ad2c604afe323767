/*
 * Holds the fuel, supply and command point amounts. It reads and writes them as three ints in that
 * fixed order, and can read or set each amount by commodity type.
 */
using System;
using System.IO;

namespace Game.Io
{
    /// <summary>
    /// Amounts of the three commodities. Wire format: three ints in CommodityType order.
    /// </summary>
    public class Commodities : ICloneable, IoMonkey.ILoadSave
    {
        public int Fuel;
        public int Supply;
        public int CommandPoint;

        public int this[CommodityType type]
        {
            get
            {
                // Any value other than `Fuel` or `Supply`, including numbers not defined in the
                // enum, reads and writes `CommandPoint`.
                switch (type)
                {
                    case CommodityType.Fuel:
                        return Fuel;
                    case CommodityType.Supply:
                        return Supply;
                    default:
                        return CommandPoint;
                }
            }
            set
            {
                switch (type)
                {
                    case CommodityType.Fuel:
                        Fuel = value;
                        break;
                    case CommodityType.Supply:
                        Supply = value;
                        break;
                    default:
                        CommandPoint = value;
                        break;
                }
            }
        }

        /// <summary>
        /// The read order must match the order `Save` writes, or the amounts are loaded into the
        /// wrong fields.
        /// </summary>
        public void Load(BinaryReader reader)
        {
            Fuel = reader.ReadInt32();
            Supply = reader.ReadInt32();
            CommandPoint = reader.ReadInt32();
        }

        public void Save(BinaryWriter writer)
        {
            writer.Write(Fuel);
            writer.Write(Supply);
            writer.Write(CommandPoint);
        }

        public object Clone()
        {
            // All fields are ints, so the member-wise copy is fully independent of the original.
            return MemberwiseClone();
        }
    }
}
