/*
 * Steers a flying unit across the ground plane and turns that motion into a helicopter's attitude:
 * yaw limited by turn rate, nose pitched by distance to target, body banked into turns and tilted
 * toward the steering force. The constructor registers one horizontal update, either live or
 * replay, followed by the base vertical update. Each horizontal update resets _newForward to
 * _forward, computes the base steering force (Seek, Arrive and Brake are overridden here and add a
 * pitch offset to _newForward), integrates it into a velocity, then moves the helicopter or levels
 * it while in attack position. _newUp is read through GetNewUp.
 */
using Game.Io;
using Game.Logic.Controllers;
using Game.Logic.Managers;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Logic
{
    public class HelicopterBehaviors : SteeringBehaviors
    {
        /// <summary>
        /// Degrees; it scales the pitch offset from Seek and Arrive, the tilt cap and the bank
        /// angle.
        /// </summary>
        private float _maxPitch = 25.0f;
        /// <summary>
        /// Target forward for this frame: reset from _forward at the start of each update, then
        /// pitched by Seek or Arrive.
        /// </summary>
        private Vector3 _newForward = Vector3.zero;
        private Vector3 _newUp = Vector3.up;
        /// <summary>
        /// Scratch vector reused by MoveHelicopter and LevelPitch.
        /// </summary>
        private Vector3 _tmp = Vector3.zero;
        private float _accelerationDistance = 1.0f;
        private float _decelerationDistance = 1.0f;
        private float _accelerationTime = 1.0f;

        public HelicopterBehaviors(UnitController controller, Io.Units.UnitType unitType) : base(controller, unitType)
        {
            ControllerMode = UnitController.Mode.Air;
            _targetType = TargetType.Air;
            // The order matters: the horizontal update runs before the vertical one on every
            // frame.
            _updateMethods = new List<UpdateDelegate>(2);

            if (GameManager.Get().IsInReplayMode())
            {
                _updateMethods.Add(UpdateReplayHoverMovement);
            }
            else
            {
                _updateMethods.Add(UpdateHoverMovement);
            }

            _updateMethods.Add(UpdateVerticalMovement);

            // All weights start at 1, so only cohesion and separation differ from the default.
            for(int a = 0; a < _weights.Length; ++a)
            {
                _weights[a] = 1.0f;
            }

            // 0.05 is the fraction of the velocity gap closed per frame, not a rate per second.
            _acceleration = _deceleration = 0.05f;
            SetBehaviorWeight(SteeringBehaviorType.Cohesion, 0.05f);
            SetBehaviorWeight(SteeringBehaviorType.Separation, 2.0f);
            _accelerationTime = Speed / _acceleration;

            // With a=0.05 and Speed 10, the acceleration time is 200 and the distance is
            // 0.05*10*200²/2 = 10000, used as the scale for the pitch ramp in Seek and Arrive.
            _decelerationDistance = _accelerationDistance = _acceleration * Speed * _accelerationTime * _accelerationTime / 2.0f;

        }

        protected override Vector3 Brake()
        {
            // Opposes 5% of the current velocity, so the unit slows gradually rather than stopping
            // at once.
            return -_velocity * _deceleration;
        }


        protected override Vector3 Seek(Vector3 target)
        {           
            Vector3 desiredVelocity = target - _position2D;
            desiredVelocity.Normalize();
            desiredVelocity *= Speed; 
            Vector3 ret = (desiredVelocity - _velocity) * _acceleration;

            // Uses the distance stored by Arrive on an earlier frame. With a ramp distance of
            // 10000: at 30000 away, dif is 1 and y drops by 25/45, about 0.56 (nose down); at 0,
            // dif is -2, clamped to -0.6, so y rises by about 0.33 (nose up while slowing).
            float dif = (_distanceToTarget - _accelerationDistance * 2.0f) / _accelerationDistance;
            _newForward.y -= Mathf.Clamp(dif, -0.6f, 1.0f) * (_maxPitch / 45.0f);
            _orientationChanged = true;

            return ret;
        }

        protected override Vector3 Arrive(Vector3 target)
        {
            Vector3 to = target - _position2D;
            float distance = to.magnitude;
            Vector3 ret = Vector3.zero;

            // Within one unit the velocity is cancelled outright and the pitch offset is cleared.
            if (distance > 1.0f)
            {
                ret = (to / distance * Speed - _velocity) * Acceleration;
                float dif = (_distanceToTarget - _accelerationDistance * 2.0f) / _accelerationDistance;
                _newForward.y -= Mathf.Clamp(dif, -0.6f, 1.0f) * (_maxPitch / 45.0f);  
            }
            else
            {
                ret = -_velocity;
                _newForward.y = 0;
            }

            // Stored after use, so this frame's pitch ramp used the previous frame's distance.
            _distanceToTarget = distance;

            return ret;
        }

        private void UpdateReplayHoverMovement()
        {
            _forward.Normalize();
            _newForward = _forward;
            // Recomputed from the current speed, floored at 0.1.
            _accelerationTime = _currentSpeed / _acceleration;
            _decelerationDistance = (_acceleration * Speed * _accelerationTime * _accelerationTime) / 2.0f;

            if (_decelerationDistance < 0.1f)
            {
                _decelerationDistance = 0.1f;
            }

            float distanceToTarget = ComputeDistanceToTarget();
            float timeDif = _timer - _battleTime;
            float tempSpeed = Speed;

            // Once at least 0.5 s remain, speed is set so the target is reached on schedule: 20
            // units with 4 s left gives Speed 5. The original Speed is restored after moving.
            if (timeDif < 0.5f)
            {
                Speed = tempSpeed;
            }
            else
            {
                Speed = distanceToTarget / timeDif;
            }            

            CalculateSteeringForce();

            _newPosition = _entity.WorldPosition;
            Vector3 steeringForce = Force;
            Vector3 velocity = _velocity + steeringForce / Mass * _deltaTime;

            if (!_controller.InAttackPosition)
            {
                MoveHelicopter(velocity);
            }
            else
            {
                LevelPitch();
            }

            Speed = tempSpeed;

            if (DistanceToTarget < 1.0f)
            {
                Stop();
            }

            _position2D = new Vector3(_newPosition.x, 0.0f, _newPosition.z);


            // Stop just on time
            if (_battleTime >= _timer)
            {
                Stop();
                _onPosition = true;
            }
        }

        private void UpdateHoverMovement()
        {
            _forward.Normalize();
            _newForward = _forward;
            _accelerationTime = _currentSpeed / _acceleration;
            _decelerationDistance = (_acceleration * Speed * _accelerationTime * _accelerationTime) / 2.0f;

            if (_decelerationDistance < 0.1f)
            {
                _decelerationDistance = 0.1f;
            }

            CalculateSteeringForce();

            _newPosition = _entity.WorldPosition;
            Vector3 steeringForce = Force;
            Vector3 velocity = _velocity + steeringForce / Mass * _deltaTime;

            if (!_controller.InAttackPosition)
            {
                MoveHelicopter(velocity);
            }
            else
            {
                LevelPitch();
            }            

            GridManager gridManager = GameManager.Get().GridManager;
            // Only the live path clamps to the grid and runs collision avoidance; the replay path
            // does neither.
            gridManager.ClampPositionToGrid(ref _newPosition);

            bool hasCollision = false;

            if (IsBehaviorEnabled(SteeringBehaviorType.CollisionAvoidance))
            {
                hasCollision = HardCollisionAvoidance();
            }

            if (DistanceToTarget < 1.0f)
            {
                Stop();
            }

            // With braking enabled, dropping below 0.1 speed counts as arrived.
            if (IsBehaviorEnabled(SteeringBehaviorType.Brake) && CurrentSpeed < 0.1f)
            {
                _onPosition = true;
            }

            // Flattened position used by Seek and Arrive on the next frame.
            _position2D = new Vector3(_newPosition.x, 0.0f, _newPosition.z);
        }


        protected void MoveHelicopter(Vector3 desiredVelocity)
        {
            // Movement stays horizontal; height is left to the vertical update.
            desiredVelocity.y = 0.0f;
            _currentSpeed = desiredVelocity.magnitude;

            if (_currentSpeed < 0.001f)
            {
                // Nearly zero speed leaves orientation, velocity and position unchanged.
                return;
            }

            Vector3 tmpForward = _forward;
            tmpForward.y = 0.0f;
            tmpForward.Normalize();

            float angle = Base.Math.VectorUtils.FindAngle(desiredVelocity.x, desiredVelocity.z, tmpForward.x, tmpForward.z);

            float turnSign = Mathf.Sign(angle);
            angle = Mathf.Abs(angle);

            float angleSpeed = AngularSpeed * _deltaTime;

            // Yaw is capped at AngularSpeed degrees per second.
            if (angle > angleSpeed)
            {
                angle = angleSpeed;
            }

            Quaternion rot = Quaternion.AngleAxis(angle * turnSign, Vector3.up);
            _tmp = Vector3.up;
            _tmp += _force;
            // Tilts the up vector toward the steering force, capped at _maxPitch/53.7 radians
            // (about 0.47 with 25), then eases 5% toward it.
            _tmp = Vector3.RotateTowards(Vector3.up, _tmp, _maxPitch / 53.7f, 0.0f);
            _newUp = Vector3.Lerp(_newUp, _tmp, 0.05f);
            _tmp = _forward;
            _tmp.y = 0.0f;
            _newForward = Vector3.RotateTowards(_tmp, _newForward, _maxPitch / 53.7f, 0.0f);
            _forward = Vector3.Lerp(_forward, _newForward, 0.05f);
            _forward = rot * _forward;

            // Banks about the forward axis in proportion to the share of the turn limit used: a
            // full-rate turn rolls 12.5 degrees with the default pitch.
            rot = Quaternion.AngleAxis(-(angle * turnSign) / angleSpeed * _maxPitch / 2.0f, _forward);
            _tmp = rot * _newUp;
            _newUp = Vector3.Lerp(_newUp, _tmp, 0.15f);
            _orientationChanged = true;



            // Make it gradually approach the new velocity
            _velocity += (desiredVelocity - _velocity) * _acceleration;
            // The velocity closes 5% of the gap per frame before the position is advanced.
            _newPosition += _velocity * _deltaTime;

            // Don't update position if we are stopped        
            if (_currentSpeed > 0.01f)
            {
                _positionChanged = true;
            }
        }

        private void LevelPitch()
        {
            // Acts only when |forward.y| exceeds about 0.14, then eases up and forward 15% toward
            // level per call.
            if (_forward.y * _forward.y > 0.02f)
            {
                _newUp = Vector3.Lerp(_newUp, Vector3.up, 0.15f);
                _tmp = _forward;
                _tmp.y = 0.0f;
                _forward = Vector3.Lerp(_forward, _tmp, 0.15f);
                _orientationChanged = true;
            }
        }

        internal protected override Vector3 GetNewUp()
        {
            // Smoothed up vector built by MoveHelicopter and LevelPitch.
            return _newUp;
        }

    }
}
