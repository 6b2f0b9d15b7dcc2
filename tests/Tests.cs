/*
 * Invokes Plugin's private Awake by reflection, then checks OnAltHeld on the stub broom and calls
 * the private helpers StrokeTimer.ShouldRequest and Plugin.RequireField directly.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace EasySweeper.Tests
{
    public class Tests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        [Fact]
        public void AltHeldSweepsBoughtBroomEachInterval()
        {
            typeof(Plugin).GetMethod("Awake", Private).Invoke(new Plugin(), null);
            new GoPointerButton().OnAltHeld();
            var cleaner = new Cleaner();
            var broom = new ShipItemBroom(cleaner);
            // Each tuple is (sold, Time.time, stroke expected): an unsold broom never strokes, and
            // after a stroke at 9 s, 9.2 s is refused and 9.3 s is allowed.
            foreach (var (sold, time, stroke) in new[] { (false, 9f, false), (true, 9f, true), (true, 9.2f, false), (true, 9.3f, true) })
            {
                broom.sold = sold;
                Time.time = time;
                cleaner.activated = false;
                broom.OnAltHeld();
                Assert.Equal(stroke, cleaner.activated);
            }
        }

        [Fact]
        public void QueuedStrokeMovesNextStrokeOn()
        {
            float nextStroke = 0f;
            // Passing true at 1 s returns false but still moves nextStroke on, so 1.2 s is
            // refused.
            Assert.False(StrokeTimer.ShouldRequest(true, 1f, ref nextStroke));
            Assert.False(StrokeTimer.ShouldRequest(false, 1.2f, ref nextStroke));
            Assert.True(StrokeTimer.ShouldRequest(false, 1.3f, ref nextStroke));
        }

        [Theory]
        [InlineData("missing")]
        [InlineData("cleaner")]
        public void RequireFieldRejectsMissingOrNonBoolField(string name)
        {
            // Reflection wraps the thrown exception in a TargetInvocationException; "cleaner"
            // exists but is a Cleaner, not a bool.
            var ex = Assert.Throws<TargetInvocationException>(() => typeof(Plugin).GetMethod("RequireField", Private).Invoke(null, new object[] { typeof(ShipItemBroom), name }));
            Assert.IsType<MissingFieldException>(ex.InnerException);
        }
    }
}
