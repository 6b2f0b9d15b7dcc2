/*
 * Requests a stroke at most once per 0.28 s, and while one is still queued the deadline keeps
 * moving forward. For example, with no stroke queued, now at 1.0 and the deadline at 0.9, it
 * returns true and moves the deadline to 1.28.
 */
namespace EasySweeper
{
    internal static class StrokeTimer
    {
        internal const float StrokeSeconds = 0.28f;

        internal static bool ShouldRequest(bool strokeQueued, float now, ref float nextStroke)
        {
            if (!strokeQueued && now < nextStroke) return false;
            nextStroke = now + StrokeSeconds;
            return !strokeQueued;
        }
    }
}
