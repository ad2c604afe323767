using Game.Io.Projectiles;
using Game.Io.PurchaseCatalogs;
using Game.Logic.Entities.Controllers;
using Game.Logic.Entities.Controllers.Build;
using Game.Logic.Entities.Controllers.Spawn;
using Game.Logic.Entities.Controllers.Units;
using Game.Logic.Entities.Wearables.Unit;
using Game.Logic.Managers;
using Game.Logic.Soldiers;
using Game.Logic.WeaponsAndArmor;
using Game.Presentation.PresentationControllers;
using Game.Presentation.Pools;
using UnityEngine;

namespace Game.Logic.Managers
{
    /// <summary>
    /// With no access modifier this struct is internal. A copy holds the same controller and
    /// Transform references.
    /// </summary>
    struct StatusInformation
    {
        public Logic.Entities.Controllers.Build.BuildingBuildController BuildingBuildController;
        public Transform BuildingStatusTransform;
    }
}
