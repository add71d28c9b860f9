/*
 * Checks that an evaluation element given the live2d image set creates a Live2D child on a frame,
 * drives one model parameter from the score, and removes the child when the set is cleared. Frames
 * are stepped by hand with DoEnterFrame, and each change is checked after the frame that follows
 * it.
 */
using System;
using System.IO;
using System.Linq;
using GodwhaleClient.View;
using Ragnarok.Forms.Shogi.View;
using Ragnarok.Shogi;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Its own collection keeps this test from running in parallel with others.
    /// </summary>
    [Collection("Live2D")]
    public class Live2DElementTests
    {
        [Fact]
        public void Live2DSetLoadsModelAndFollowsEvaluation()
        {
            var dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Evaluation");
            // As MainForm sets up its evaluation elements.
            var element = new GLEvaluationElement { MaxValue = 30000 };
            element.AddInternalType("live2d", typeof(GLLive2DElement));
            element.ImageSetList = ImageSetInfo.ReadInfoDirectory<ImageSetInfo>(dir);
            element.ImageSetTitle = element.ImageSetList.Single(_ => _.Type == "live2d").Title;

            element.DoEnterFrame(TimeSpan.FromMilliseconds(16), null);
            var live2d = element.Children.OfType<GLLive2DElement>().Single();
            Assert.NotNull(live2d.Model);
            Assert.NotEqual(IntPtr.Zero, live2d.Model.NativePtr);
            Assert.Equal(0f, live2d.Model.GetParamFloat(live2d.ParamId));

            element.ProgrammableScore = new Score(BWType.Black, 15000);
            element.DoEnterFrame(TimeSpan.FromMilliseconds(16), null);
            // With MaxValue 30000, a black score of 15000 sets the parameter to 15 and -30000 sets
            // it to -30, compared to three decimal places.
            Assert.Equal(15f, live2d.Model.GetParamFloat(live2d.ParamId), 3);

            element.ProgrammableScore = new Score(BWType.Black, -30000);
            element.DoEnterFrame(TimeSpan.FromMilliseconds(16), null);
            Assert.Equal(-30f, live2d.Model.GetParamFloat(live2d.ParamId), 3);

            // Another set removes the element, which releases its model.
            element.ImageSetTitle = null;
            element.DoEnterFrame(TimeSpan.FromMilliseconds(16), null);
            // Once the element is terminated it has let go of its model.
            Assert.True(live2d.IsTerminated);
            Assert.Null(live2d.Model);
        }
    }
}
