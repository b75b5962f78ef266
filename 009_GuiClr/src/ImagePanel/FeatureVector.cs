namespace GuiClr.ImagePanel
{
using System;
using System.IO;

/// <summary>
/// A feature vector changed, or a new one came from the stream.
/// </summary>
public delegate void FeatureVectorChangedHandler(FeatureVector featureVector);

/// <summary>
/// A motion feature vector: a grid of blocks over the camera image, each block on or off. As a
/// motion mask it marks where motion counts; from the stream it marks where motion was seen. Block
/// (x, y) covers the source pixels from ((OriginX + x) * ScaleX, (OriginY + y) * ScaleY) on.
/// </summary>
public class FeatureVector
{
    public FeatureVector(int width, int height, int originX, int originY, int scale)
    {
        Initialize(width, height, originX, originY, scale);
    }

    /// <summary>
    /// Raised after the blocks, the grid or the settings change.
    /// </summary>
    public event FeatureVectorChangedHandler Changed;

    public int Width { get; private set; }

    public int Height { get; private set; }

    public int OriginX { get; private set; }

    public int OriginY { get; private set; }

    public int ScaleX { get; private set; }

    public int ScaleY { get; private set; }

    public float Threshold
    {
        get { return m_threshold; }
        set { m_threshold = value; RaiseChanged_(); }
    }

    public float Sensitivity
    {
        get { return m_sensitivity; }
        set { m_sensitivity = value; RaiseChanged_(); }
    }

    /// <summary>
    /// Gives the vector a new grid of square blocks, all off.
    /// </summary>
    public void Initialize(int width, int height, int originX, int originY, int scale)
    {
        Width = Math.Max(0, width);
        Height = Math.Max(0, height);
        OriginX = originX;
        OriginY = originY;
        ScaleX = scale;
        ScaleY = scale;
        m_bits = new bool[Width * Height];
        RaiseChanged_();
    }

    public bool IsSet(int x, int y)
    {
        return x >= 0 && y >= 0 && x < Width && y < Height && m_bits[y * Width + x];
    }

    public void Fill(bool value)
    {
        SetRect(0, 0, Width, Height, value);
    }

    /// <summary>
    /// Sets or clears the blocks of a rectangle; the part outside the grid is ignored.
    /// </summary>
    public void SetRect(int x, int y, int width, int height, bool value)
    {
        int right = Math.Min(Width, x + width);
        int bottom = Math.Min(Height, y + height);
        for (int row = Math.Max(0, y); row < bottom; ++row)
            for (int column = Math.Max(0, x); column < right; ++column)
                m_bits[row * Width + column] = value;
        RaiseChanged_();
    }

    /// <summary>
    /// Draws the blocks into a 32-bit pixel buffer, one pixel a block: width x height pixels, the
    /// first showing the block under the source pixel (left, top).
    /// </summary>
    public unsafe void Write(IntPtr buffer, uint clearColor, uint setColor, ushort width, ushort height, ushort left, ushort top, int stride)
    {
        int firstColumn = ScaleX > 0 ? left / ScaleX - OriginX : 0;
        int firstRow = ScaleY > 0 ? top / ScaleY - OriginY : 0;
        for (int y = 0; y < height; ++y)
        {
            uint* pixel = (uint*)((byte*)buffer + y * stride);
            for (int x = 0; x < width; ++x)
                pixel[x] = IsSet(firstColumn + x, firstRow + y) ? setColor : clearColor;
        }
    }

    /// <summary>
    /// The share (0 to 1) of this mask's blocks in which the given vector saw motion, each block
    /// looked up at its centre in the other vector's grid. An empty mask gives 0.
    /// </summary>
    public double GetMotionAmount(FeatureVector motion)
    {
        int masked = 0, moving = 0;
        for (int y = 0; y < Height; ++y)
            for (int x = 0; x < Width; ++x)
            {
                if (!m_bits[y * Width + x])
                    continue;
                ++masked;
                double pixelX = (OriginX + x + 0.5) * ScaleX;
                double pixelY = (OriginY + y + 0.5) * ScaleY;
                if (motion.ScaleX > 0 && motion.ScaleY > 0 &&
                    motion.IsSet((int)Math.Floor(pixelX / motion.ScaleX) - motion.OriginX, (int)Math.Floor(pixelY / motion.ScaleY) - motion.OriginY))
                    ++moving;
            }
        return masked == 0 ? 0 : (double)moving / masked;
    }

    /// <summary>
    /// The vector as the text a device's motion mask setting holds: the Pb.Media.FeatureVector
    /// message, base64 encoded, its bits a block a bit, row after row, lowest bit first.
    /// </summary>
    public static string Serialize(FeatureVector vector)
    {
        var message = new Pb.Media.FeatureVector
        {
            width = (uint)vector.Width,
            height = (uint)vector.Height,
            origin_x = (uint)vector.OriginX,
            origin_y = (uint)vector.OriginY,
            scale_x = (uint)vector.ScaleX,
            scale_y = (uint)vector.ScaleY,
            threshold = vector.Threshold,
            sensitivity = vector.Sensitivity,
            bits = new byte[(vector.m_bits.Length + 7) / 8]
        };
        for (int i = 0; i < vector.m_bits.Length; ++i)
            if (vector.m_bits[i])
                message.bits[i / 8] |= (byte)(1 << (i % 8));
        using (var stream = new MemoryStream())
        {
            ProtoBuf.Serializer.Serialize(stream, message);
            return Convert.ToBase64String(stream.ToArray());
        }
    }

    /// <summary>
    /// Reads what Serialize wrote; null when the text is not such a vector.
    /// </summary>
    public static FeatureVector Deserialize(string text)
    {
        Pb.Media.FeatureVector message;
        try
        {
            using (var stream = new MemoryStream(Convert.FromBase64String(text ?? "")))
                message = ProtoBuf.Serializer.Deserialize<Pb.Media.FeatureVector>(stream);
        }
        catch (FormatException)
        {
            return null;
        }
        catch (ProtoBuf.ProtoException)
        {
            return null;
        }
        if (message.width == 0 || message.height == 0 || message.bits == null || message.bits.Length * 8 < message.width * message.height)
            return null;

        var vector = new FeatureVector((int)message.width, (int)message.height, (int)message.origin_x, (int)message.origin_y, (int)message.scale_x);
        vector.ScaleY = (int)message.scale_y;
        vector.m_threshold = message.threshold;
        vector.m_sensitivity = message.sensitivity;
        for (int i = 0; i < vector.m_bits.Length; ++i)
            vector.m_bits[i] = (message.bits[i / 8] & (1 << (i % 8))) != 0;
        return vector;
    }

    private void RaiseChanged_()
    {
        Changed?.Invoke(this);
    }

    private bool[] m_bits;
    private float m_threshold;
    private float m_sensitivity;
}
}
