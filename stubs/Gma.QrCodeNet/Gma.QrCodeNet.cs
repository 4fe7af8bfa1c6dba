// Stand-in for QrCode.Net (namespace Gma.QrCodeNet), which NuGet does not serve here: only the members
// AlarmConfiguration calls. The encoding is handed to QRCoder; the renderer paints the modules into a
// WPF WriteableBitmap.
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using QRCoder;

namespace Gma.QrCodeNet.Encoding
{
    public enum ErrorCorrectionLevel
    {
        L,
        M,
        Q,
        H
    }

    /// <summary>The dark (true) and light modules of a code, without its quiet zone.</summary>
    public class BitMatrix
    {
        private readonly bool[,] _modules;

        public BitMatrix(bool[,] modules)
        {
            _modules = modules;
        }

        public int Width => _modules.GetLength(0);
        public int Height => _modules.GetLength(1);
        public bool this[int x, int y] => _modules[x, y];
    }

    public class QrCode
    {
        public BitMatrix Matrix { get; internal set; }
    }

    public class QrEncoder
    {
        // QRCoder's matrix carries a quiet zone of four modules on each side.
        private const int QrCoderQuietZone = 4;
        private readonly ErrorCorrectionLevel _level;

        public QrEncoder(ErrorCorrectionLevel level)
        {
            _level = level;
        }

        public bool TryEncode(string content, out QrCode qrCode)
        {
            qrCode = new QrCode();
            try
            {
                using (var generator = new QRCodeGenerator())
                using (var data = generator.CreateQrCode(content, (QRCodeGenerator.ECCLevel)_level))
                {
                    var size = data.ModuleMatrix.Count - 2 * QrCoderQuietZone;
                    var modules = new bool[size, size];
                    for (var y = 0; y < size; y++)
                        for (var x = 0; x < size; x++)
                            modules[x, y] = data.ModuleMatrix[y + QrCoderQuietZone][x + QrCoderQuietZone];
                    qrCode.Matrix = new BitMatrix(modules);
                }
                return true;
            }
            catch (Exception)
            {
                qrCode.Matrix = new BitMatrix(new bool[0, 0]);
                return false;
            }
        }
    }
}

namespace Gma.QrCodeNet.Encoding.Windows.Render
{
    public enum QuietZoneModules
    {
        Zero = 0,
        Two = 2,
        Four = 4
    }

    /// <summary>Every module drawn as a square of ModuleSize pixels, with QuietZone light modules around the code.</summary>
    public class FixedModuleSize
    {
        public FixedModuleSize(int moduleSize, QuietZoneModules quietZone)
        {
            ModuleSize = moduleSize;
            QuietZone = quietZone;
        }

        public int ModuleSize { get; }
        public QuietZoneModules QuietZone { get; }
    }

    public class WriteableBitmapRenderer
    {
        private readonly FixedModuleSize _size;
        private readonly Color _dark;
        private readonly Color _light;

        public WriteableBitmapRenderer(FixedModuleSize size, Color darkColor, Color lightColor)
        {
            _size = size;
            _dark = darkColor;
            _light = lightColor;
        }

        /// <summary>Paints the matrix into a Gray8 bitmap of (modules + 2 x quiet zone) x module size pixels.</summary>
        public void Draw(WriteableBitmap bitmap, BitMatrix matrix)
        {
            int width = bitmap.PixelWidth, height = bitmap.PixelHeight, quiet = (int)_size.QuietZone;
            var pixels = new byte[width * height];
            for (var py = 0; py < height; py++)
                for (var px = 0; px < width; px++)
                {
                    int x = px / _size.ModuleSize - quiet, y = py / _size.ModuleSize - quiet;
                    var dark = x >= 0 && y >= 0 && x < matrix.Width && y < matrix.Height && matrix[x, y];
                    pixels[py * width + px] = Gray(dark ? _dark : _light);
                }
            bitmap.WritePixels(new Int32Rect(0, 0, width, height), pixels, width, 0);
        }

        private static byte Gray(Color color)
        {
            return (byte)((color.R * 299 + color.G * 587 + color.B * 114) / 1000);
        }
    }
}
