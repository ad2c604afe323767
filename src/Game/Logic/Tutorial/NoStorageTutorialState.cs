/*
 * Tutorial steps: None and TestForVariant come first, followed by three variant chains that each
 * end in an End state. Values follow declaration order from zero.
 */
namespace Game.Logic.Tutorial
{
    public enum NoStorageTutorialState
    {
        None,

        TestForVariant,

        /// <summary>
        /// Variant 1 spans seven states, from 2 (Variant1UpgradeStorage) to 8 (Variant1End).
        /// Variant 2 then takes 9 and 10, and Variant 3 takes 11 to 15.
        /// </summary>
        Variant1UpgradeStorage,
        Variant1SelectStorage,
        Variant1TestStorageState,
        Variant1SelectUpgrade,
        Variant1SelectUpgradeButton,
        Variant1SelectFinishButton,
        Variant1End,

        Variant2UpgradeHQ,
        Varinat2End,

        Variant3BuyNewStorage,
        Variant3SelectStorageInShop,
        Variant3ConfirmStorage,
        Variant3FinishStorage,
        Variant3End
    }
}
