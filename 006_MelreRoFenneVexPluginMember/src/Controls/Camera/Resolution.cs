// Stand-in for Camera_NET's Resolution (the camera library the plug-in was built on is missing):
// a video frame size.
using System;

namespace MelreRo.FenneVex.Plugin.Member.Controls.Camera
{
    /// <summary>
    /// 视频分辨率
    /// </summary>
    public class Resolution : IEquatable<Resolution>
    {
        public Resolution(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public bool Equals(Resolution other)
        {
            return other != null && other.Width == Width && other.Height == Height;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Resolution);
        }

        public override int GetHashCode()
        {
            return Width * 65536 + Height;
        }

        /// <summary>
        /// "宽x高"，如 "640x480"
        /// </summary>
        public override string ToString()
        {
            return Width + "x" + Height;
        }
    }
}
