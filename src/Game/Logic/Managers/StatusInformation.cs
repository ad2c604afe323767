/*
 * Pairs a building's build controller with the transform of its status display. Because this is a
 * struct, assigning it copies both references.
 */
using Game.Io.Projectiles;
using Game.Logic.Entities.Controllers;
using Game.Logic.Entities.Controllers.Build;
using Game.Logic.Managers;
using UnityEngine;

namespace Game.Logic.Managers
{
    struct StatusInformation
    {
        public BuildingBuildController BuildingBuildController;
        public Transform BuildingStatusTransform;
    }
}
