/*
 * Checks helicopter movement in a started game by creating a unit, ordering it to a point with an
 * arrival time and stepping frames through the scene helper. Distances are measured on the ground
 * plane only, with height dropped, so the flying altitude does not count. The tests cover arrival
 * and braking, arrival timing in replay mode, clamping to the grid, spacing of two units sent to
 * one point, and the turn limit per frame.
 */
using Example;
using Game.Logic;
using Game.Logic.Controllers;
using Game.Logic.Managers;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class HelicopterTests
    {
        private readonly GameManager _game = Scenes.StartGame();

        [Fact]
        public void AHelicopterFliesToThePointAtItsAltitudeAndStopsThere()
        {
            UnitController helicopter = Scenes.CreateHelicopter("Helicopter", new Vector3(10.0f, 0.0f, 10.0f));

            // The second argument is the arrival time, here ten seconds after the current time.
            helicopter.MoveTo(new Vector3(40.0f, 0.0f, 30.0f), Time.time + 10.0f);
            Scenes.RunFrames(300);

            // Arrival means being within one unit of the target on the ground, at exactly the
            // flying altitude, with the brake behaviour on.
            Assert.InRange(GroundDistance(helicopter.transform.position, new Vector3(40.0f, 0.0f, 30.0f)), 0.0f, 1.0f);
            Assert.Equal(helicopter.FlyingAltitude, helicopter.transform.position.y);
            Assert.True(helicopter.Steering.IsBehaviorEnabled(SteeringBehaviorType.Brake));
            Assert.True(helicopter.Steering.OnPosition);
        }

        [Fact]
        public void InReplayTheHelicopterStopsOnPositionAtTheArrivalTime()
        {
            _game.BattleMode = BattleMode.Replay;
            UnitController helicopter = Scenes.CreateHelicopter("Replay", new Vector3(5.0f, 0.0f, 5.0f));
            float arrival = Time.time + 4.0f;

            helicopter.MoveTo(new Vector3(35.0f, 0.0f, 25.0f), arrival);
            // The loop stops before the frame that would reach the arrival time and asserts on
            // every frame up to then that the unit is not yet on position. The two extra frames
            // step past the arrival time.
            while (Time.time + Scenes.FrameTime < arrival)
            {
                Scenes.RunFrames(1);
                Assert.False(helicopter.Steering.OnPosition);
            }
            Scenes.RunFrames(2);

            Assert.True(helicopter.Steering.OnPosition);
            Assert.True(helicopter.Steering.IsBehaviorEnabled(SteeringBehaviorType.Brake));
            Assert.InRange(GroundDistance(helicopter.transform.position, new Vector3(35.0f, 0.0f, 25.0f)), 0.0f, 1.0f);
        }

        [Fact]
        public void AHelicopterSentBeyondTheGridStaysInsideIt()
        {
            UnitController helicopter = Scenes.CreateHelicopter("Helicopter", new Vector3(50.0f, 0.0f, 30.0f));

            helicopter.MoveTo(new Vector3(90.0f, 0.0f, 30.0f), Time.time + 10.0f);
            for (int frame = 0; frame < 180; frame++)
            {
                Scenes.RunFrames(1);
                // The target x of 90 lies outside the 0 to 64 range checked on every frame, so the
                // unit must stop at the edge and end at exactly 64.
                Assert.InRange(helicopter.transform.position.x, 0.0f, 64.0f);
            }

            Assert.Equal(64.0f, helicopter.transform.position.x);
        }

        [Fact]
        public void TwoHelicoptersSentToOnePointEndApart()
        {
            UnitController first = Scenes.CreateHelicopter("First", new Vector3(40.0f, 0.0f, 30.0f));
            UnitController second = Scenes.CreateHelicopter("Second", new Vector3(20.0f, 0.0f, 40.0f));

            first.MoveTo(new Vector3(30.0f, 0.0f, 30.0f), Time.time + 10.0f);
            second.MoveTo(new Vector3(30.0f, 0.0f, 30.0f), Time.time + 10.0f);
            Scenes.RunFrames(450);

            // Both units are ordered to the same point, yet they must end at least one radius
            // apart on the ground and both report being on position.
            Assert.True(GroundDistance(first.transform.position, second.transform.position) >= first.Radius);
            Assert.True(first.Steering.OnPosition && second.Steering.OnPosition);
        }

        [Fact]
        public void AHelicopterTurnsNoFasterThanItsAngularSpeedAndKeepsAUnitForward()
        {
            UnitController helicopter = Scenes.CreateHelicopter("Helicopter", new Vector3(30.0f, 0.0f, 30.0f));
            helicopter.MoveTo(new Vector3(10.0f, 0.0f, 5.0f), Time.time + 10.0f);

            float turned = 0.0f;
            for (int frame = 0; frame < 90; frame++)
            {
                Vector3 before = Flat(helicopter.Entity.Forward);
                Scenes.RunFrames(1);
                float angle = Mathf.Abs(Base.Math.VectorUtils.FindAngle(Flat(helicopter.Entity.Forward).x, Flat(helicopter.Entity.Forward).z, before.x, before.z));
                // The turn allowed per frame is angular speed times frame time, plus 0.01 for
                // float rounding. The forward vector must also stay between 0.9 and 1.1 in length.
                Assert.InRange(angle, 0.0f, helicopter.AngularSpeed * Scenes.FrameTime + 0.01f);
                Assert.InRange(helicopter.Entity.Forward.magnitude, 0.9f, 1.1f);
                turned += angle;
            }

            // The sum of the turns over 90 frames must fall between 90 and 180, in the units
            // FindAngle returns.
            Assert.InRange(turned, 90.0f, 180.0f);
        }

        private static Vector3 Flat(Vector3 vector)
        {
            return new Vector3(vector.x, 0.0f, vector.z);
        }

        private static float GroundDistance(Vector3 a, Vector3 b)
        {
            return Vector3.Distance(Flat(a), Flat(b));
        }
    }
}
