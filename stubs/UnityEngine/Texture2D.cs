// Stand-in for the engine's textures and screen grabs (UnityEngine): Texture2D keeps its pixels and hands
// PNG encoding and decoding on to the BigGustave package; the screen is blank here (no renderer), so
// ReadPixels and ScreenCapture.CaptureScreenshot give black pixels. Sprite.Create gives a blank sprite;
// Resources.UnloadUnusedAssets has nothing to free.
using System;
using System.IO;
using BigGustave;

namespace UnityEngine
{
    public enum TextureFormat { RGB24, ARGB32 }

    public partial class Texture2D : Texture
    {
        Color32[] pixels;
        TextureFormat format;

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear)
        {
            this.width = width;
            this.height = height;
            format = textureFormat;
            pixels = new Color32[width * height];
        }

        /// <summary>Copies the screen's rectangle into the texture at (destX, destY); the screen is black.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = 0; y < (int)source.height && destY + y < height; y++)
                for (int x = 0; x < (int)source.width && destX + x < width; x++)
                    pixels[(destY + y) * width + destX + x] = new Color32(0, 0, 0, 255);
        }

        public void Apply() { }

        /// <summary>Row 0 of a texture is its bottom row, as in the engine; a PNG starts at the top.</summary>
        public byte[] EncodeToPNG()
        {
            var bgra = new byte[width * height * 4];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    var p = pixels[(height - 1 - y) * width + x];
                    int i = (y * width + x) * 4;
                    bgra[i] = p.b; bgra[i + 1] = p.g; bgra[i + 2] = p.r;
                    bgra[i + 3] = format == TextureFormat.RGB24 ? (byte)255 : p.a;
                }
            return PngBuilder.FromBgra32Pixels(bgra, width, height, format != TextureFormat.RGB24).Save();
        }

        /// <summary>Replaces size and pixels with the PNG's; false (texture unchanged) when the data is no PNG.</summary>
        public bool LoadImage(byte[] data)
        {
            Png png;
            try { png = Png.Open(data); }
            catch (Exception e) when (e is ArgumentException || e is InvalidOperationException || e is IOException || e is IndexOutOfRangeException) { return false; }
            width = png.Width;
            height = png.Height;
            pixels = new Color32[width * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    var p = png.GetPixel(x, y);
                    pixels[(height - 1 - y) * width + x] = new Color32(p.R, p.G, p.B, p.A);
                }
            return true;
        }
    }

    public partial class Sprite
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { name = "" };
    }

    public static partial class ScreenCapture
    {
        /// <summary>Writes the (blank) screen as a PNG at the end of the frame; a relative name lands under persistentDataPath.</summary>
        public static void CaptureScreenshot(string filename)
        {
            Engine.Later(0f, () =>
            {
                var shot = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false, false);
                shot.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
                File.WriteAllBytes(Path.Combine(Application.persistentDataPath, filename), shot.EncodeToPNG());
            });
        }
    }

    public static partial class Resources
    {
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true, progress = 1f };
    }
}
