/*
 * Match actions None, Remove and Move. None is zero, so an unset value means no action.
 */
using Game.Io.Events;
using Game.Io.Projectiles;
using Game.Logic.Configuration;
using Game.Logic.Controllers;
using Game.Logic.Managers;
using UnityEngine;

namespace Game.Presentation.UI.Match
{
    public enum ActionType
    {
        None,
        Remove,
        Move
    }
}
