using System.Collections.Generic;
using Game.Io;
using Game.Logic.Controllers;
using Game.Logic.Entities;
using Game.Logic.Managers;
using UnityEngine;

namespace Game.Logic
{
    /// <summary>
    /// Steers a unit. An order gives the target, the arrival time and the behaviours to run; each
    /// update runs the update methods in order, then hands the new position and orientation to the
    /// unit's entity. The force is the weighted sum of the enabled behaviours.
    /// </summary>
    public abstract class SteeringBehaviors
    {
        protected delegate void UpdateDelegate();

        /// <summary>
        /// Units nearer than this many of the unit's radii are its neighbours.
        /// </summary>
        private const float NeighbourRadii = 4.0f;

        protected readonly UnitController _controller;
        protected readonly UnitEntity _entity;
        protected List<UpdateDelegate> _updateMethods;
        protected TargetType _targetType;
        protected float[] _weights = new float[(int)SteeringBehaviorType._Count];
        private int _enabledBehaviors;

        protected float _acceleration;
        protected float _deceleration;
        protected float _deltaTime;
        protected Vector3 _target;
        protected float _timer;
        protected float _battleTime;

        protected Vector3 _position2D;
        protected Vector3 _newPosition;
        protected Vector3 _forward;
        protected Vector3 _velocity;
        protected Vector3 _force;
        protected float _currentSpeed;
        protected float _distanceToTarget;
        protected bool _positionChanged;
        protected bool _orientationChanged;
        protected bool _onPosition;

        protected SteeringBehaviors(UnitController controller, Io.Units.UnitType unitType)
        {
            _controller = controller;
            _entity = controller.Entity;
            Speed = controller.Speed;
            _newPosition = _entity.WorldPosition;
            _position2D = new Vector3(_newPosition.x, 0.0f, _newPosition.z);
            _forward = _entity.Forward;
        }

        #region Properties

        public UnitController.Mode ControllerMode { get; protected set; }

        public float Speed { get; set; }

        public float Acceleration
        {
            get { return _acceleration; }
        }

        public float AngularSpeed
        {
            get { return _controller.AngularSpeed; }
        }

        public float Mass
        {
            get { return _controller.Mass; }
        }

        public Vector3 Force
        {
            get { return _force; }
        }

        public float CurrentSpeed
        {
            get { return _currentSpeed; }
        }

        public float DistanceToTarget
        {
            get { return ComputeDistanceToTarget(); }
        }

        public bool OnPosition
        {
            get { return _onPosition; }
        }

        #endregion

        #region Order and update

        /// <summary>
        /// Orders the unit to the target, to be there at the arrival time (in game time).
        /// </summary>
        public void MoveTo(Vector3 target, float arrivalTime)
        {
            _target = new Vector3(target.x, 0.0f, target.z);
            _timer = arrivalTime;
            _onPosition = false;
            EnableBehavior(SteeringBehaviorType.Brake, false);
            EnableBehavior(SteeringBehaviorType.Arrive, true);
            EnableBehavior(SteeringBehaviorType.Separation, true);
            EnableBehavior(SteeringBehaviorType.Cohesion, true);
            EnableBehavior(SteeringBehaviorType.CollisionAvoidance, true);
        }

        public void Update(float deltaTime)
        {
            _deltaTime = deltaTime;
            _battleTime = Time.time;

            for (int i = 0; i < _updateMethods.Count; i++)
            {
                _updateMethods[i]();
            }

            if (_positionChanged)
            {
                _entity.WorldPosition = _newPosition;
                _positionChanged = false;
            }

            if (_orientationChanged)
            {
                _entity.Forward = _forward;
                _entity.Up = GetNewUp();
                _orientationChanged = false;
            }
        }

        /// <summary>
        /// Brings the height to the unit's flying altitude at the unit's speed.
        /// </summary>
        protected void UpdateVerticalMovement()
        {
            float height = Mathf.MoveTowards(_newPosition.y, _controller.FlyingAltitude, Speed * _deltaTime);
            if (height != _newPosition.y)
            {
                _newPosition.y = height;
                _positionChanged = true;
            }
        }

        protected void Stop()
        {
            EnableBehavior(SteeringBehaviorType.Seek, false);
            EnableBehavior(SteeringBehaviorType.Arrive, false);
            EnableBehavior(SteeringBehaviorType.Brake, true);
        }

        #endregion

        #region Behaviours

        public bool IsBehaviorEnabled(SteeringBehaviorType type)
        {
            return (_enabledBehaviors & (1 << (int)type)) != 0;
        }

        public void SetBehaviorWeight(SteeringBehaviorType type, float weight)
        {
            _weights[(int)type] = weight;
        }

        private void EnableBehavior(SteeringBehaviorType type, bool enable)
        {
            if (enable)
            {
                _enabledBehaviors |= 1 << (int)type;
            }
            else
            {
                _enabledBehaviors &= ~(1 << (int)type);
            }
        }

        protected void CalculateSteeringForce()
        {
            _force = Vector3.zero;

            if (IsBehaviorEnabled(SteeringBehaviorType.Brake))
            {
                _force += Brake() * _weights[(int)SteeringBehaviorType.Brake];
            }

            if (IsBehaviorEnabled(SteeringBehaviorType.Seek))
            {
                _force += Seek(_target) * _weights[(int)SteeringBehaviorType.Seek];
            }

            if (IsBehaviorEnabled(SteeringBehaviorType.Arrive))
            {
                _force += Arrive(_target) * _weights[(int)SteeringBehaviorType.Arrive];
            }

            if (IsBehaviorEnabled(SteeringBehaviorType.Separation) || IsBehaviorEnabled(SteeringBehaviorType.Cohesion))
            {
                List<UnitController> neighbours = FindNeighbours();

                if (IsBehaviorEnabled(SteeringBehaviorType.Separation))
                {
                    _force += Separation(neighbours) * _weights[(int)SteeringBehaviorType.Separation];
                }

                if (IsBehaviorEnabled(SteeringBehaviorType.Cohesion))
                {
                    _force += Cohesion(neighbours) * _weights[(int)SteeringBehaviorType.Cohesion];
                }
            }
        }

        protected abstract Vector3 Brake();

        protected abstract Vector3 Seek(Vector3 target);

        protected abstract Vector3 Arrive(Vector3 target);

        protected internal abstract Vector3 GetNewUp();

        /// <summary>
        /// Away from each neighbour, stronger the nearer it is.
        /// </summary>
        private Vector3 Separation(List<UnitController> neighbours)
        {
            Vector3 force = Vector3.zero;
            float range = NeighbourRadii * _controller.Radius;
            foreach (UnitController neighbour in neighbours)
            {
                Vector3 away = _position2D - Flat(neighbour.Entity.WorldPosition);
                force += away.normalized * (Speed * _acceleration * (1.0f - away.magnitude / range));
            }

            return force;
        }

        /// <summary>
        /// Toward the centre of the neighbours.
        /// </summary>
        private Vector3 Cohesion(List<UnitController> neighbours)
        {
            if (neighbours.Count == 0)
            {
                return Vector3.zero;
            }

            Vector3 centre = Vector3.zero;
            foreach (UnitController neighbour in neighbours)
            {
                centre += Flat(neighbour.Entity.WorldPosition) / neighbours.Count;
            }

            return (centre - _position2D).normalized * (Speed * _acceleration);
        }

        private List<UnitController> FindNeighbours()
        {
            float range = NeighbourRadii * _controller.Radius;
            return GameManager.Get().GridManager.Units.FindAll(unit => unit != _controller
                && Vector3.Distance(Flat(unit.Entity.WorldPosition), _position2D) < range);
        }

        private static Vector3 Flat(Vector3 position)
        {
            return new Vector3(position.x, 0.0f, position.z);
        }

        #endregion

        #region Distances and collisions

        /// <summary>
        /// The distance on the ground from the new position to the target.
        /// </summary>
        protected float ComputeDistanceToTarget()
        {
            _distanceToTarget = Vector3.Distance(Flat(_newPosition), _target);
            return _distanceToTarget;
        }

        /// <summary>
        /// Moves the new position out of every other unit's radius; says whether it did.
        /// </summary>
        protected bool HardCollisionAvoidance()
        {
            bool moved = false;
            foreach (UnitController unit in GameManager.Get().GridManager.Units)
            {
                Vector3 away = Flat(_newPosition) - Flat(unit.Entity.WorldPosition);
                float distance = away.magnitude;
                if (unit != _controller && distance < unit.Radius)
                {
                    away = distance > 0.001f ? away / distance : new Vector3(1.0f, 0.0f, 0.0f);
                    _newPosition += away * (unit.Radius - distance);
                    moved = true;
                }
            }

            _positionChanged |= moved;
            return moved;
        }

        #endregion
    }
}
