/*
 * Runs the CyvaLor Live2D bindings end to end on a small text model and motion file written into a
 * temporary folder. One test loads a model and checks that a parameter can be set and is clamped
 * to its range. It then plays a motion through a MotionQueueManager, moving a hand-set user clock.
 * The other test checks that a missing model file gives a zero native pointer and an error code
 * rather than an exception. Each test pairs Live2D.Init with Live2D.Dispose in try/finally, so the
 * process-wide runtime is released even when an assertion fails.
 */
using System;
using System.IO;
using CyvaLor;
using Xunit;

namespace Tests
{
    /// <summary>Live2D's runtime and user time are process-wide, so its tests run one at a time.</summary>
    [Collection("Live2D")]
    public class CyvaLorTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new class instance for every test, so each test gets its own random
        /// folder, and Dispose deletes it with everything in it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public CyvaLorTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        [Fact]
        public void ShowModelAndPlayMotion()
        {
            var modelPath = Path.Combine(dir, "model.moc");
            File.WriteAllText(modelPath, "canvas 800 600\nparam PARAM_ANGLE_X -30 30 0\n");
            var motionPath = Path.Combine(dir, "idle.mtn");
            File.WriteAllText(motionPath, "$fps=10\nPARAM_ANGLE_X=5,15\n");

            Live2D.Init(null);
            try
            {
                Assert.False(string.IsNullOrEmpty(Live2D.VersionStr));
                using var path = new LDString(modelPath, null);
                using var model = Live2DModelWinGL.LoadModel(path);
                Assert.NotEqual(IntPtr.Zero, model.NativePtr);
                Assert.Equal(800f, model.CanvasWidth);
                model.SetTexture(model.GenerateModelTextureNo(), 1);

                model.SetParamFloat("PARAM_ANGLE_X", 12.5f, 1);
                Assert.Equal(12.5f, model.GetParamFloat("PARAM_ANGLE_X"));
                model.SetParamFloat("PARAM_ANGLE_X", 99f, 1);
                model.Update();
                // Update clamps the out-of-range 99 to 30, the maximum the model file's param line
                // gives for PARAM_ANGLE_X.
                Assert.Equal(30f, model.GetParamFloat("PARAM_ANGLE_X"));
                model.Draw();

                using var motionFile = new LDString(motionPath, null);
                using var motion = Live2DMotion.LoadMotion(motionFile);
                // Two frames at 10 fps give 2 × 100 = 200 ms.
                Assert.Equal(200, motion.DurationMSec);
                using var queue = new MotionQueueManager();
                UtSystem.UserTimeMSec = 1000;
                Assert.True(queue.StartMotion(motion, false) >= 0);
                UtSystem.UserTimeMSec = 1050;
                Assert.True(queue.UpdateParam(model));
                // The motion started at 1000 and the clock now reads 1050, 50 ms in, so the value
                // is 10, halfway between the keys 5 and 15.
                Assert.Equal(10f, model.GetParamFloat("PARAM_ANGLE_X"), 3);
                model.Update();
                model.Draw();
                UtSystem.UserTimeMSec = 1300;
                queue.UpdateParam(model);
                // At 1300 the motion has run 300 ms, past its 200 ms length, so the queue reports
                // it finished.
                Assert.True(queue.IsFinished());
            }
            finally
            {
                Live2D.Dispose();
            }
        }

        [Fact]
        public void MissingModelFileGivesNoModel()
        {
            Live2D.Init(null);
            try
            {
                using var path = new LDString(Path.Combine(dir, "missing.moc"), null);
                var model = Live2DModelWinGL.LoadModel(path);
                // A load that fails gives a model object with a zero NativePtr instead of
                // throwing, and the cause is read from Live2D.Error.
                Assert.Equal(IntPtr.Zero, model.NativePtr);
                Assert.Equal((uint)Live2D.L2D_ERROR_FILE_LOAD_FAILED, Live2D.Error);
            }
            finally
            {
                Live2D.Dispose();
            }
        }
    }
}
