// Stand-in for DirectShowLib's NormalizedRect (the VMR's normalized rectangle struct).
namespace DirectShowLib
{
    /// <summary>
    /// Rectangle in 0..1 coordinates of the video
    /// </summary>
    public struct NormalizedRect
    {
        public float left;
        public float top;
        public float right;
        public float bottom;

        public NormalizedRect(float l, float t, float r, float b)
        {
            left = l;
            top = t;
            right = r;
            bottom = b;
        }
    }
}
