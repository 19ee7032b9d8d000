/*
 * Checks the anti-roll bar's force and torque on the body, and the wheel scripts' mesh position,
 * rotation and slip marks. Each test runs one script through Host.Run with name=value settings.
 * Slip marks are counted as SlipPrefab clones in the scene.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    // The anti-roll bar and the wheel meshes, on the stand-in's ground and wheels.
    public class WheelTests
    {
        /// <summary>
        /// Unity names an instantiated copy after its prefab with "(Clone)" appended, so each match
        /// is one slip mark.
        /// </summary>
        static int Copies()
        {
            return GameObject.scene.FindAll(obj => obj.name == "SlipPrefab(Clone)").Count;
        }

        [Fact]
        public void AntirollBarPushesTheRaisedWheelDownAndTheOtherUp()
        {
            // WheelL at travel 0.667, WheelR at 0: 3333 N down at x = 2 and up at x = 4.
            Rigidbody body = Host.Run("Antiroll_Bar", "WheelL.position=2,0.2,0", "-")[0].rigidbody;
            // The two forces cancel and leave only torque, taken about the origin: 2 × -3333.333 +
            // 4 × 3333.333 = 6666.667 about z.
            Assert.Equal("(0, 0, 0)", body.force.ToString());
            Assert.Equal("(0, 0, 6666.667)", body.torque.ToString());
        }

        [Fact]
        public void AWheelInTheAirGetsNoForceAndItsMeshHangsAtFullDrop()
        {
            Rigidbody body = Host.Run("Antiroll_Bar", "WheelL.position=2,5,0", "WheelR.position=4,0.2,0", "-")[0].rigidbody;
            // Only WheelR is pushed, upward, with 1666.667 N, which is half the 3333 N in the test
            // above.
            Assert.Equal("(0, 1666.667, 0)", body.force.ToString());

            Host wheel = Host.Run("WheelAlignment", "CorrespondingCollider.position=2,3,0", "CorrespondingCollider.sidewaysSlip=12", "-")[0];
            // With the collider at y 3 in the air, the mesh hangs 0.3 below it.
            Assert.Equal("(2, 2.7, 0)", wheel.scriptObject.transform.position.ToString());
            Assert.Equal(0, Copies());
        }

        [Fact]
        public void WheelAlignmentSitsOnTheGroundSteersSpinsAndMarksASlide()
        {
            Host wheel = Host.Run("WheelAlignment", "CorrespondingCollider.rpm=100", "CorrespondingCollider.steerAngle=30", "CorrespondingCollider.sidewaysSlip=12", "-", "-")[0];
            Assert.Equal("(2, 0, 0)", wheel.scriptObject.transform.position.ToString());
            // The y angle equals the steer angle of 30, and the x angle of 12 comes from the spin
            // at rpm 100.
            Assert.Equal("(12, 30, 0)", wheel.scriptObject.transform.rotation.eulerAngles.ToString());
            Assert.Equal(2, Copies());
            Assert.Equal("(2, -0.5, 0)", GameObject.scene.Find(obj => obj.name == "SlipPrefab(Clone)").transform.position.ToString());
        }

        [Fact]
        public void WheelAlignScriptSpinsAndMarksASlideAboveOneAndAHalf()
        {
            WheelAlignScript wheel = (WheelAlignScript)Host.Run("WheelAlignScript", "CorrespondingCollider.rpm=100", "CorrespondingCollider.sidewaysSlip=2", "-", "-")[0].script;
            // The third argument is the precision in decimal places, so 24 is matched to 3
            // decimals.
            Assert.Equal(24, wheel.RotationValue, 3);
            Assert.Equal(2, Copies());
        }

        [Fact]
        public void ASlipAtTheThresholdMarksNothing()
        {
            // A slip exactly at the threshold leaves no mark, so the comparison must be strictly
            // above it.
            Host.Run("WheelAlignment", "CorrespondingCollider.sidewaysSlip=10", "-");
            Assert.Equal(0, Copies());
            Host.Run("WheelAlignScript", "CorrespondingCollider.sidewaysSlip=-1.5", "-");
            Assert.Equal(0, Copies());
        }
    }
}
