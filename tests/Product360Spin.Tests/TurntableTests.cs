/*
 * Drives one Turntable through FTD2XX_NET's FTDI class and checks what is written through FTDI's
 * static Position, SlewDirection and TtlOutputs values. TurntableFixture builds the Turntable
 * once, with the current directory switched to the test assembly's folder. Every test in the class
 * shares that instance, so settings such as NumberOfShots, target speed and TurntableTimeout carry
 * over from one test to the next. Tests that need no board set the FTD2XX_NET_DEVICES environment
 * variable to 0 and clear it in a finally block.
 */
using FTD2XX_NET;
using Product_360_Spin_Turntable;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Product360Spin.Tests
{
    /// <summary>
    /// One Turntable on the FTDI stand-in, built once in the folder that holds Models.xml.
    /// </summary>
    public sealed class TurntableFixture
    {
        public Turntable Turntable { get; }

        public TurntableFixture()
        {
            Turntable = TurntableTests.InModelsFolder(() => new Turntable());
            // Set once here, so it holds for every test that shares this fixture.
            Turntable.StepperSettleTime = 0;
        }
    }

    [Collection("Serial")]
    public class TurntableTests : IClassFixture<TurntableFixture>
    {
        readonly Turntable tt;

        public TurntableTests(TurntableFixture fixture)
        {
            tt = fixture.Turntable;
        }

        /// <summary>
        /// The current directory is process-wide. It is switched to the test assembly's folder only
        /// for the call, and the finally block restores it even when action throws, as the
        /// constructor does in the no-board test.
        /// </summary>
        internal static T InModelsFolder<T>(Func<T> action)
        {
            string previous = Directory.GetCurrentDirectory();
            // CodeBase is a file URI; Uri.LocalPath turns it into a path whose directory is the
            // assembly's folder.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(new Uri(typeof(TurntableTests).Assembly.CodeBase).LocalPath));
            try
            {
                return action();
            }
            finally
            {
                Directory.SetCurrentDirectory(previous);
            }
        }

        [Fact]
        public void BoardInfo_ModelFromModelsXml_FirmwareNumbers_NotAValidStepperBoard()
        {
            Assert.True(tt.IsTurntableOnline);
            Assert.Equal("1041", tt.GetBrabevioBoardNumber());
            Assert.Equal("PhotoCube VR100", tt.Model);
            Assert.Equal("B12", tt.GetFirmwareRunNumber());
            Assert.Equal("0037", tt.GetFirmwareSerialNumber());
            // The stand-in's copyright report is not the supported board's.
            Assert.False(tt.IsValidStepperBoard());
        }

        [Fact]
        public void RotateTable_StepsFromShotsDegreesAndDirection()
        {
            // 360 degrees: one shot more, so 24 shots step 360 / 24 * 8.8888 = 133 steps.
            tt.NumberOfShots = 24;
            tt.DegreesOfRotation = 360;
            tt.DirectionOfRotation = Turntable.Rotation.Clockwise;
            long start = FTDI.Position;
            tt.RotateTable();
            // Clockwise moves lower FTDI.Position and counterclockwise moves raise it.
            Assert.Equal(start - 133, FTDI.Position);

            // Otherwise the last shot ends the arc: 90 / 3 * 8.8888 = 267 steps.
            tt.NumberOfShots = 4;
            tt.DegreesOfRotation = 90;
            tt.DirectionOfRotation = Turntable.Rotation.CounterClockwise;
            tt.RotateTable();
            Assert.Equal(start - 133 + 267, FTDI.Position);
        }

        [Fact]
        public void RotateTable_RefusesZeroStep()
        {
            tt.NumberOfShots = 1;
            tt.DegreesOfRotation = 360;
            long start = FTDI.Position;

            // The message reports a step size of 0, and Position is checked afterwards to show
            // nothing moved before the exception.
            Exception ex = Assert.Throws<Exception>(() => tt.RotateTable());
            Assert.Contains("Invalid step size 0", ex.Message);
            Assert.Equal(start, FTDI.Position);
        }

        [Fact]
        public void ContinuousRotation_SpinsUpThenStops()
        {
            tt.SetTargetSpeed(1500);
            tt.ContinuousRotateTable(Turntable.Rotation.Clockwise);
            tt.WaitForSpinUp();
            Assert.Equal(1500, tt.GetCurrentSpeed());
            // Clockwise continuous rotation shows as a slew direction of -1.
            Assert.Equal(-1, FTDI.SlewDirection);

            tt.StopTableRotation();
            Assert.Equal(0, tt.GetCurrentSpeed());
        }

        [Fact]
        public void WaitForSpinUp_TableNotTurning_ThrowsAfterTimeout()
        {
            tt.StopTableRotation();
            tt.TurntableTimeout = 500;

            Task wait = Task.Run(() => tt.WaitForSpinUp());

            // WaitForSpinUp should give up after the 500 ms timeout; Task.Wait rethrows its
            // exception wrapped in AggregateException. Had it not thrown within 10 seconds, Wait
            // would return false and Assert.Throws would fail. The shorter timeout stays on the
            // shared Turntable afterwards.
            Assert.Throws<AggregateException>(() => wait.Wait(10000));
        }

        [Fact]
        public void ReturnToStartPoint_GoesBackToTheMarkedPosition()
        {
            tt.NumberOfShots = 8;
            tt.DegreesOfRotation = 360;
            tt.DirectionOfRotation = Turntable.Rotation.ClockWise;
            tt.RotateTable();
            // The first move leaves the table somewhere after earlier tests; that position becomes
            // the start point, and two more moves carry the table away from it.
            long start = FTDI.Position;

            tt.SetStartPoint();
            tt.RotateTable();
            tt.RotateTable();
            Assert.NotEqual(start, FTDI.Position);

            tt.ReturnToStartPoint();
            Assert.Equal(start, FTDI.Position);
        }

        [Fact]
        public void CableRelease_HalfPressFullPressThenRelease()
        {
            tt.CableRelease();

            // Only the last three entries are compared, so outputs written by earlier tests do not
            // matter.
            Assert.Equal(new[] { 522, 526, 520 }, FTDI.TtlOutputs.Skip(FTDI.TtlOutputs.Count - 3));
        }

        [Fact]
        public void Reset_FactoryResetClearsSettings_ResetRestoresNormalSpeed()
        {
            tt.SetTargetSpeed(500);

            tt.FactoryResetTurntable();
            Assert.NotEqual("500", tt.GetTargetSpeed());

            tt.SetTargetSpeed(500);
            tt.ResetTurntable();
            // ResetTurntable brings back a target speed of 2000 after the 500 set just before, and
            // the board stays online with serial number 37.
            Assert.Equal("2000", tt.GetTargetSpeed());
            Assert.Equal("37", tt.BoardSerialNumber);
            Assert.True(tt.IsTurntableOnline);
        }

        [Fact]
        public void SetLoadSpeed_SlowWithoutSlowSettings_UsesNormalSpeed()
        {
            // No signed turntable settings could be read, so no slow speed is available.
            tt.SetTargetSpeed(500);

            // Asking for slow speed has no effect here: IsUseSlowSpeed stays false, and the normal
            // speed of 2000 replaces the 500 set above.
            tt.SetLoadSpeed(true);

            Assert.False(tt.IsUseSlowSpeedAvailable);
            Assert.False(tt.IsUseSlowSpeed);
            Assert.Equal("2000", tt.GetTargetSpeed());
        }

        [Fact]
        public void CalculateTargetSpeed_FromRpmAndBoardMicrostep()
        {
            // 360 / 1.8 steps * 64 / 8 microsteps * 15 / 60 revolutions per second = 400.
            tt.SendCommand("8!");
            int speed = tt.CalculateTargetSpeed(15);
            Assert.Equal(400, speed);
            tt.SetTargetSpeed(speed);
            Assert.Equal("400", tt.GetTargetSpeed());

            // Without a board the microstep size falls back to 4.
            Environment.SetEnvironmentVariable("FTD2XX_NET_DEVICES", "0");
            try
            {
                // Traced through the same formula with a microstep of 4: 200 * 16 * 0.25 = 800.
                Assert.Equal(800, tt.CalculateTargetSpeed(15));
            }
            finally
            {
                Environment.SetEnvironmentVariable("FTD2XX_NET_DEVICES", null);
            }
        }

        [Fact]
        public void SetNewBoardNumber_StoresTheNewNumberOnTheBoard()
        {
            // Both commands are sent in this order before the number is read back, and it then
            // reads 1000.
            tt.SendCommand("65536e");
            tt.SendCommand("1000e");
            Assert.Equal("1000", tt.GetBrabevioBoardNumber());

            Assert.Equal(FTDI.FT_STATUS.FT_OK, tt.SetNewBoardNumber());

            // SetNewBoardNumber returns FT_OK and leaves the board reporting 1041 again.
            Assert.Equal("1041", tt.GetBrabevioBoardNumber());
        }

        [Fact]
        public void Constructor_NoBoardAttached_Throws()
        {
            Environment.SetEnvironmentVariable("FTD2XX_NET_DEVICES", "0");
            try
            {
                Exception ex = Assert.Throws<Exception>(() => InModelsFolder(() => new Turntable()));
                Assert.Equal("Valid board number not found", ex.Message);
            }
            finally
            {
                Environment.SetEnvironmentVariable("FTD2XX_NET_DEVICES", null);
            }
        }
    }
}
