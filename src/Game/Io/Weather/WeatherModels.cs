/*
 * Reads and writes per-entity weather multipliers in a fixed binary layout, and makes deep copies
 * of them. A WeatherDatabase holds a map from entity type to EntityWeatherBuff. Its Load reads a
 * count and then that many buff records, each loaded by the buff's own Load. Its Save writes the
 * count followed by every map value in the same field order. IomReaderUtils keeps static tables
 * from long keys to reader objects, and each reader builds a fresh instance and fills it through
 * LoadInnerData.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Game.Io.Weather
{
	public class EntityWeatherBuff: ICloneable, IoMonkey.ILoadSave
	{
		public EntityType EntityId;

		public float Movement = 1f;

		public float MaxRange = 1f;

		public float AttackSpeed = 1f;

		public float Damage = 1f;

		public EntityWeatherBuff()
		{
		}

		public void Load(BinaryReader reader)
		{
			LoadInnerData(reader);
		}

		public void LoadInnerData(BinaryReader reader)
		{
			LoadRequiredAttributes(reader);
		}

		protected void LoadRequiredAttributes(BinaryReader reader)
		{
			// A record is one Int32 for EntityId followed by four Singles, 20 bytes in all, read
			// in exactly this order; SaveRequiredAttributes writes them in the same order, so
			// reordering either side breaks round-tripping.
			EntityId = (EntityType)reader.ReadInt32();
			Movement = reader.ReadSingle();
			MaxRange = reader.ReadSingle();
			AttackSpeed = reader.ReadSingle();
			Damage = reader.ReadSingle();
		}

		protected void LoadOptionalAttribute(BinaryReader reader, int optIdx)
		{
		}

		public void Save(BinaryWriter writer)
		{
			SaveRequiredAttributes(writer);
		}

		protected void SaveRequiredAttributes(BinaryWriter writer)
		{
			writer.Write((int)EntityId);
			writer.Write(Movement);
			writer.Write(MaxRange);
			writer.Write(AttackSpeed);
			writer.Write(Damage);
		}

		protected short CountOptionalAttributesToSave()
		{
			return 0;
		}

		protected void SaveOptionalAttributes(BinaryWriter writer)
		{
		}

		public object Clone()
		{
			EntityWeatherBuff entityWeatherBuff = new EntityWeatherBuff();
			entityWeatherBuff.EntityId = EntityId;
			entityWeatherBuff.Movement = Movement;
			entityWeatherBuff.MaxRange = MaxRange;
			entityWeatherBuff.AttackSpeed = AttackSpeed;
			entityWeatherBuff.Damage = Damage;
			return entityWeatherBuff;
		}
	}

	public class IomReaderUtils
	{
		public class EntityWeatherBuffToEntityWeatherBuffReader : IEntityWeatherBuffReader
		{
			public EntityWeatherBuff Read(BinaryReader r)
			{
				EntityWeatherBuff entityWeatherBuff = new EntityWeatherBuff();
				entityWeatherBuff.LoadInnerData(r);
				return entityWeatherBuff;
			}
		}

		public class WeatherDatabaseToWeatherDatabaseReader : IWeatherDatabaseReader
		{
			public WeatherDatabase Read(BinaryReader r)
			{
				WeatherDatabase weatherDatabase = new WeatherDatabase();
				weatherDatabase.LoadInnerData(r);
				return weatherDatabase;
			}
		}

		public interface IEntityWeatherBuffReader
		{
			EntityWeatherBuff Read(BinaryReader r);
		}

		public interface IWeatherDatabaseReader
		{
			WeatherDatabase Read(BinaryReader r);
		}

		/// <summary>
		/// Set before the additions in RegisterReaders, so only the first call, made by the static
		/// constructor, fills the tables and later calls return at once.
		/// </summary>
		private static bool _registered;

		public static Dictionary<long, IWeatherDatabaseReader> WeatherDatabaseReaders;

		public static Dictionary<long, IEntityWeatherBuffReader> EntityWeatherBuffReaders;

		static IomReaderUtils()
		{
			_registered = false;
			WeatherDatabaseReaders = new Dictionary<long, IWeatherDatabaseReader>();
			EntityWeatherBuffReaders = new Dictionary<long, IEntityWeatherBuffReader>();
			RegisterReaders();
		}

		public static void RegisterReaders()
		{
			if (!_registered)
			{
				_registered = true;
				// The ContainsKey checks keep Add from throwing if other code already put an entry
				// under this key in the public dictionary.
				if (!EntityWeatherBuffReaders.ContainsKey(-8596539058624202147L))
				{
					EntityWeatherBuffReaders.Add(-8596539058624202147L, new EntityWeatherBuffToEntityWeatherBuffReader());
				}
				if (!WeatherDatabaseReaders.ContainsKey(1048604364355206161L))
				{
					WeatherDatabaseReaders.Add(1048604364355206161L, new WeatherDatabaseToWeatherDatabaseReader());
				}
			}
		}
	}

	public class WeatherDatabase: ICloneable, IoMonkey.ILoadSave
	{
		/// <summary>
		/// Keyed through EntityTypeComparer; Clone builds its copy with the same comparer so
		/// lookups behave alike.
		/// </summary>
		public Dictionary<EntityType, EntityWeatherBuff> NightBuffs = new Dictionary<EntityType, EntityWeatherBuff>(default(EntityTypeComparer));

		public void Load(BinaryReader reader)
		{
			LoadInnerData(reader);
		}

		public void LoadInnerData(BinaryReader reader)
		{
			LoadRequiredAttributes(reader);
		}

		protected void LoadRequiredAttributes(BinaryReader reader)
		{
			// The count is checked against 32768 before any record is read, while a negative count
			// passes the check and the loop reads nothing. Records are added to whatever
			// NightBuffs already holds, and a repeated EntityId throws from Add, leaving the
			// earlier records in place.
			int count = reader.ReadInt32();
			if (count > 32768)
			{
				throw new IoMonkey.ExcessiveArraySizeException(32768, count);
			}
			for (int i = 0; i < count; i++)
			{
				EntityWeatherBuff entityWeatherBuff = new EntityWeatherBuff();
				entityWeatherBuff.Load(reader);
				NightBuffs.Add(entityWeatherBuff.EntityId, entityWeatherBuff);
			}
		}

		protected void LoadOptionalAttribute(BinaryReader reader, int optIdx)
		{
		}

		public void Save(BinaryWriter writer)
		{
			SaveRequiredAttributes(writer);
		}

		protected void SaveRequiredAttributes(BinaryWriter writer)
		{
			// Keys are not written; Load rebuilds each key from the buff's EntityId, so a value
			// stored under a different key comes back under its EntityId.
			writer.Write(NightBuffs.Count);
			foreach (EntityWeatherBuff value in NightBuffs.Values)
			{
				value.Save(writer);
			}
		}

		protected short CountOptionalAttributesToSave()
		{
			return 0;
		}

		protected void SaveOptionalAttributes(BinaryWriter writer)
		{
		}

		public object Clone()
		{
			WeatherDatabase weatherDatabase = new WeatherDatabase();
			weatherDatabase.NightBuffs = new Dictionary<EntityType, EntityWeatherBuff>(default(EntityTypeComparer));
			foreach (KeyValuePair<EntityType, EntityWeatherBuff> current in NightBuffs)
			{
				// Each buff is cloned so the copy and the original can change independently; null
				// values stay null.
				EntityWeatherBuff entityWeatherBuff = current.Value != null ? (EntityWeatherBuff)current.Value.Clone() : null;
				weatherDatabase.NightBuffs.Add(current.Key, entityWeatherBuff);
			}
			return weatherDatabase;
		}
	}
}
