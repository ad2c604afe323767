/*
 * Shop manager ids Ios, Pc and Google. Ios is zero, so it is the default.
 */
using Game.Logic;
using Game.Logic.Managers;
using GoogleMobileAds.Api;

namespace Game.Shop
{
    public enum ShopManagerId
    {
        Ios,
        Pc,
        Google
    }
}
