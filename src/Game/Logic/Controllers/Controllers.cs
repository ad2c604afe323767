using Game.Io.Events;
using Game.Logic.Entities;
using Game.Logic.Managers;
using UnityEngine;

namespace Game.Logic.Controllers
{
    /// <summary>
    /// Describes possible Event usages.
    /// </summary>
    public enum EventUsage
    {
        /// <summary>
        /// Offensive event usage.
        /// </summary>
        Offensive,

        /// <summary>
        /// Defensive event usage.
        /// </summary>
        Defensive
    }

    /// <summary>
    /// Defines what every controller used for events should implement/respond to.
    /// </summary>
    public interface IEventController
    {
        /// <summary>
        /// Initializes event by downloading graphic, setting up all parameters
        /// and seting up targeting system.
        /// </summary>
        /// <param name="eventPrototype">Event prototype.</param>
        /// <param name="level">Level of event.</param>
        /// <param name="usage">Type of targeting system that event should use.</param>
        void Initialize(Event eventPrototype, int level, EventUsage usage);

        /// <summary>
        /// Spawns event from submitted position.
        /// </summary>
        void Spawn(Vector3 position, int deployableId);

        /// <summary>
        /// This replays adding a target position, apart from the live targeting that Initialize
        /// sets up.
        /// </summary>
        void Replay_AddTargetPosition(Vector3 position);
        /// <summary>
        /// This is the replay counterpart of Spawn and takes the same position and deployableId
        /// arguments.
        /// </summary>
        void Replay_Spawn(Vector3 position, int deployableId);
    }

    /// <summary>
    /// Extends default controlers for those that are used for artilery or airstrikes
    /// so we can get their time marker.
    /// </summary>
    public interface ICommandEventController : IEventController
    {
        /// <summary>
        /// Gets time marker for artilery and airstrike end event.
        /// </summary>
        /// <returns>Time marker for event end.</returns>
        float GetEndEventTime();
    }
}
