/*
 * Checks the binary save and load of several game types through ILoadSave. Saved writes an object
 * into a MemoryStream and rewinds it, and RoundTrip loads that stream into a fresh object and
 * asserts that every byte was read. The tests compare the results field by field and cover several
 * cases: a stream carrying another type's tag, an oversized weather count, lookup of readers
 * registered under long keys, and Clone producing independent copies. Tests in this assembly run
 * one at a time.
 */
using System.IO;
using Game.Io;
using Game.Io.Notifications;
using Game.Io.Shop;
using Game.Io.Weather;
using IoMonkey;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class BinaryFormatTests
    {
        [Fact]
        public void EveryFormatGivesBackEachFieldAfterSaveAndLoad()
        {
            // Every field holds a non-default value, so a field that the format skips would load
            // as its default and fail the comparison.
            DeployableUpgradedNotification upgraded = new DeployableUpgradedNotification { Id = 7, Created = 1765000000123L, State = NotificationState.Acknowledged, DeployableType = EntityType.PCMLUnit, Level = 4 };
            FacebookInvitationCompletedNotification invitation = new FacebookInvitationCompletedNotification { Id = 8, Created = 42L, State = NotificationState.Acknowledged, InviterName = "Ana", Reward = Commodities(10, 20, 30) };
            CustomShopItem shopItem = new CustomShopItem { Id = 9, Title = "Crate", Description = "Supplies", ImageName = "crate", Active = true, Cost = Commodities(1, 2, 3) };
            WeatherDatabase weather = Weather();

            // Strict equivalence also fails if the loaded object has a member that the expected
            // one lacks.
            Assert.Equivalent(upgraded, RoundTrip(upgraded, new DeployableUpgradedNotification()), true);
            Assert.Equivalent(invitation, RoundTrip(invitation, new FacebookInvitationCompletedNotification()), true);
            Assert.Equivalent(shopItem, RoundTrip(shopItem, new CustomShopItem()), true);
            Assert.Equivalent(weather.NightBuffs, RoundTrip(weather, new WeatherDatabase()).NightBuffs, true);
        }

        [Fact]
        public void LoadRejectsAStreamWithAnotherTypeTagAndReadsNothingMore()
        {
            ILoadSave[] tagged = { new DeployableUpgradedNotification(), new FacebookInvitationCompletedNotification(), new CustomShopItem() };
            for (int i = 0; i < tagged.Length; i++)
            {
                // Pairs each type with the next one's stream, wrapping round: 0 loads 1's, 1 loads
                // 2's, 2 loads 0's.
                MemoryStream stream = Saved(tagged[(i + 1) % tagged.Length]);
                Assert.Throws<IOException>(() => tagged[i].Load(new BinaryReader(stream)));
                // A position of 8 means only one eight-byte tag was consumed before the throw.
                Assert.Equal(8, stream.Position);
            }
        }

        [Fact]
        public void AWeatherDatabaseCountOverTheCapThrows()
        {
            MemoryStream stream = new MemoryStream();
            // The stream holds only a four-byte count of 32769 and no entries, so Load must throw
            // on the count itself.
            new BinaryWriter(stream).Write(32769);
            stream.Position = 0;

            Assert.Throws<ExcessiveArraySizeException>(() => new WeatherDatabase().Load(new BinaryReader(stream)));
        }

        [Fact]
        public void TheRegisteredReadersReadASavedBuffAndDatabase()
        {
            WeatherDatabase weather = Weather();
            EntityWeatherBuff buff = weather.NightBuffs[EntityType.RiffleUnit];

            // Each reader is looked up by its long key in the registered table and reads from the
            // start of a freshly saved stream.
            EntityWeatherBuff readBuff = IomReaderUtils.EntityWeatherBuffReaders[-8596539058624202147L].Read(new BinaryReader(Saved(buff)));
            WeatherDatabase readWeather = IomReaderUtils.WeatherDatabaseReaders[1048604364355206161L].Read(new BinaryReader(Saved(weather)));

            Assert.Equivalent(buff, readBuff, true);
            Assert.Equivalent(weather.NightBuffs, readWeather.NightBuffs, true);
        }

        [Fact]
        public void CloneSharesNoCommoditiesOrBuffsAndKeepsEachBuffUnderItsKey()
        {
            CustomShopItem shopItem = new CustomShopItem { Id = 3, Title = "Fuel pack", Cost = Commodities(5, 6, 7) };
            FacebookInvitationCompletedNotification invitation = new FacebookInvitationCompletedNotification { Id = 4, Reward = Commodities(8, 9, 10) };
            WeatherDatabase weather = Weather();
            // A null buff is added under None to check that Clone keeps a null entry as null.
            weather.NightBuffs.Add(EntityType.None, null);
            // The buff's EntityId no longer matches its key, so the clone must keep each buff
            // under the key it was stored at, not re-key it by EntityId.
            weather.NightBuffs[EntityType.SpecialUnit].EntityId = EntityType.PCMLUnit;

            CustomShopItem shopItemClone = (CustomShopItem)shopItem.Clone();
            FacebookInvitationCompletedNotification invitationClone = (FacebookInvitationCompletedNotification)invitation.Clone();
            WeatherDatabase weatherClone = (WeatherDatabase)weather.Clone();

            Assert.Equivalent(shopItem, shopItemClone, true);
            Assert.NotSame(shopItem.Cost, shopItemClone.Cost);
            Assert.Equivalent(invitation, invitationClone, true);
            Assert.NotSame(invitation.Reward, invitationClone.Reward);
            // The keys must come back in insertion order.
            Assert.Equal(new[] { EntityType.RiffleUnit, EntityType.SpecialUnit, EntityType.None }, weatherClone.NightBuffs.Keys);
            Assert.Null(weatherClone.NightBuffs[EntityType.None]);
            Assert.Equivalent(weather.NightBuffs[EntityType.SpecialUnit], weatherClone.NightBuffs[EntityType.SpecialUnit], true);
            // Not the same instance, so the buffs are deep-copied rather than shared.
            Assert.NotSame(weather.NightBuffs[EntityType.RiffleUnit], weatherClone.NightBuffs[EntityType.RiffleUnit]);
        }

        private static Commodities Commodities(int fuel, int supply, int commandPoint)
        {
            return new Commodities { Fuel = fuel, Supply = supply, CommandPoint = commandPoint };
        }

        private static WeatherDatabase Weather()
        {
            WeatherDatabase weather = new WeatherDatabase();
            weather.NightBuffs.Add(EntityType.RiffleUnit, new EntityWeatherBuff { EntityId = EntityType.RiffleUnit, Movement = 0.8f, MaxRange = 0.7f, AttackSpeed = 0.9f, Damage = 1.1f });
            weather.NightBuffs.Add(EntityType.SpecialUnit, new EntityWeatherBuff { EntityId = EntityType.SpecialUnit, Movement = 1.2f, MaxRange = 0.6f, AttackSpeed = 1.3f, Damage = 0.5f });
            return weather;
        }

        /// <summary>
        /// The stream is rewound to the start so a reader begins at the first saved byte.
        /// </summary>
        private static MemoryStream Saved(ILoadSave source)
        {
            MemoryStream stream = new MemoryStream();
            source.Save(new BinaryWriter(stream));
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// The source and target are separate objects, so the loaded values cannot come from the
        /// source itself.
        /// </summary>
        private static T RoundTrip<T>(ILoadSave source, T target) where T : ILoadSave
        {
            MemoryStream stream = Saved(source);
            target.Load(new BinaryReader(stream));
            // The load must consume exactly what Save wrote, with no trailing or missing bytes.
            Assert.Equal(stream.Length, stream.Position);
            return target;
        }
    }
}
