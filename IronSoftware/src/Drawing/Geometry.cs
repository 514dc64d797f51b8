namespace IronSoftware.Drawing
{
    /// <summary>
    /// A point in page space (points, origin at the bottom left).
    /// </summary>
    public struct PointF
    {
        public float X { get; }

        public float Y { get; }

        public PointF(float x, float y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>
    /// A rectangle in page space: (X, Y) is its bottom-left corner, so Top lies above Bottom.
    /// </summary>
    public struct RectangleF
    {
        public float X { get; }

        public float Y { get; }

        public float Width { get; }

        public float Height { get; }

        public float Left => X;

        public float Right => X + Width;

        public float Bottom => Y;

        public float Top => Y + Height;

        public RectangleF(float x, float y, float width, float height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }

    /// <summary>
    /// An integer rectangle: position and size.
    /// </summary>
    public class Rectangle
    {
        public int X { get; }

        public int Y { get; }

        public int Width { get; }

        public int Height { get; }

        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }

    /// <summary>
    /// The rectangle of an image region, usable wherever a Rectangle is expected.
    /// </summary>
    public class CropRectangle : Rectangle
    {
        public CropRectangle(int x, int y, int width, int height) : base(x, y, width, height)
        {
        }
    }

    /// <summary>
    /// A font named by its PDF name (for example one of the 14 standard fonts).
    /// </summary>
    public class FontTypes
    {
        public string Name { get; }

        private FontTypes(string name)
        {
            Name = name;
        }

        public static FontTypes FromString(string name)
        {
            return new FontTypes(name);
        }
    }
}
