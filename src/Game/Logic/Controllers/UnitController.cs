using Game.Logic.Entities;
using Game.Logic.Managers;
using UnityEngine;

namespace Game.Logic.Controllers
{
    /// <summary>
    /// A unit on the battle grid. On Start it makes its entity at its position and registers with
    /// the GridManager; an air unit steers with HelicopterBehaviors. Each Update steps the steering
    /// and copies the entity's position and orientation to the transform.
    /// </summary>
    public class UnitController : MonoBehaviour
    {
        public enum Mode
        {
            Ground,
            Air
        }

        public Io.Units.UnitType UnitType;
        public float Speed;
        public float AngularSpeed;
        public float Mass;
        public float Radius;
        public float FlyingAltitude;
        public bool InAttackPosition;

        public UnitEntity Entity { get; private set; }

        public SteeringBehaviors Steering { get; private set; }

        private void Start()
        {
            Entity = new UnitEntity();
            Entity.WorldPosition = transform.position;
            Entity.Forward = transform.forward;
            Entity.Up = transform.up;
            GameManager.Get().GridManager.Units.Add(this);

            if (UnitType == Io.Units.UnitType.Air)
            {
                Steering = new HelicopterBehaviors(this, UnitType);
            }
        }

        public void MoveTo(Vector3 target, float arrivalTime)
        {
            Steering.MoveTo(target, arrivalTime);
        }

        private void Update()
        {
            if (Steering == null)
            {
                return;
            }

            Steering.Update(Time.deltaTime);
            transform.position = Entity.WorldPosition;
            transform.rotation = Quaternion.LookRotation(Entity.Forward, Entity.Up);
        }
    }
}
