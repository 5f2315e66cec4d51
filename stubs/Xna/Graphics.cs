// Stand-in for the Microsoft XNA Framework 3.1: the renderer. Nothing is rasterised; each draw of
// a tick is recorded as text (what, where, tint) for Game.Run to print.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// Records each sprite and text draw of a tick as a line of text on the device's list and
    /// rasterises nothing; effect files are read only for parameter names and pass count, and
    /// textures keep a name plus, when loaded from a file, a size.
    /// </summary>
    public enum SpriteBlendMode { None, Additive }
    public enum SpriteSortMode { Deferred }
    public enum SaveStateMode { SaveState }
    public enum SpriteEffects { None }
    public enum SurfaceFormat { Color }
    public enum MultiSampleType { None }
    public enum DepthFormat { Depth24 }

    /// <summary>
    /// Holds only a colour name, which ToString prints, where XNA's Color holds red, green, blue
    /// and alpha bytes.
    /// </summary>
    public struct Color
    {
        readonly string name;

        Color(string name) { this.name = name; }

        public static Color AliceBlue { get { return new Color("AliceBlue"); } }
        public static Color Black { get { return new Color("Black"); } }
        public static Color CornflowerBlue { get { return new Color("CornflowerBlue"); } }
        public static Color Gray { get { return new Color("Gray"); } }
        public static Color Indigo { get { return new Color("Indigo"); } }
        public static Color Lime { get { return new Color("Lime"); } }
        public static Color Orange { get { return new Color("Orange"); } }
        public static Color Red { get { return new Color("Red"); } }
        public static Color Violet { get { return new Color("Violet"); } }
        public static Color White { get { return new Color("White"); } }
        public static Color Yellow { get { return new Color("Yellow"); } }

        public override string ToString() { return name; }
    }

    public class GraphicsDevice
    {
        /// <summary>
        /// The draws of the current tick, in order.
        /// </summary>
        internal readonly List<string> Drawn = new List<string>();

        internal GraphicsDevice()
        {
            DepthStencilBuffer = new DepthStencilBuffer(this, 0, 0, DepthFormat.Depth24);
            PresentationParameters = new PresentationParameters();
        }

        public DepthStencilBuffer DepthStencilBuffer { get; set; }
        public PresentationParameters PresentationParameters { get; private set; }

        /// <summary>
        /// Clears nothing in this stub, where XNA fills the target with the colour; SetRenderTarget
        /// likewise redirects no drawing.
        /// </summary>
        public void Clear(Color color) { }
        public void SetRenderTarget(int renderTargetIndex, RenderTarget2D renderTarget) { }
    }

    public class PresentationParameters
    {
        public MultiSampleType MultiSampleType { get; set; }
        public int MultiSampleQuality { get; set; }
    }

    public class DepthStencilBuffer
    {
        public DepthStencilBuffer(GraphicsDevice graphicsDevice, int width, int height, DepthFormat format)
        {
            Format = format;
        }

        public DepthFormat Format { get; private set; }
    }

    public class Texture2D
    {
        internal readonly string Name;

        internal Texture2D(string name) { Name = name; }

        /// <summary>
        /// Takes the size from the PNG header: width and height are the big-endian words at bytes
        /// 16 and 20.
        /// </summary>
        internal Texture2D(string name, string file)
        {
            Name = name;
            byte[] header = new byte[24];
            // Reads only the header, so no pixel data is kept, unlike an XNA texture.
            using (FileStream stream = File.OpenRead(file)) stream.ReadExactly(header);
            Width = BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(16));
            Height = BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(20));
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
    }

    public class RenderTarget2D
    {
        readonly Texture2D texture;

        public RenderTarget2D(GraphicsDevice graphicsDevice, int width, int height, int numberLevels,
            SurfaceFormat format, MultiSampleType multiSampleType, int multiSampleQuality)
        {
            texture = new Texture2D("target " + width + "x" + height);
        }

        public Texture2D GetTexture() { return texture; }
    }

    public class SpriteFont
    {
        internal SpriteFont(string name, string file) { }
    }

    public class SpriteBatch
    {
        readonly GraphicsDevice graphicsDevice;

        public SpriteBatch(GraphicsDevice graphicsDevice) { this.graphicsDevice = graphicsDevice; }

        public void Begin() { }
        public void Begin(SpriteBlendMode blendMode) { }
        public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode) { }
        public void End() { }

        public void Draw(Texture2D texture, Rectangle destinationRectangle, Color color)
        {
            graphicsDevice.Drawn.Add(texture.Name + " " + destinationRectangle + " " + color);
        }

        /// <summary>
        /// Ignores the source rectangle, which XNA uses to draw only that part of the texture.
        /// </summary>
        public void Draw(Texture2D texture, Rectangle destinationRectangle, Rectangle? sourceRectangle, Color color)
        {
            Draw(texture, destinationRectangle, color);
        }

        public void Draw(Texture2D texture, Vector2 position, Color color)
        {
            graphicsDevice.Drawn.Add(texture.Name + " " + position + " " + color);
        }

        /// <summary>
        /// Ignores the source rectangle, rotation, origin, scale, effects and layer depth, all of
        /// which XNA applies.
        /// </summary>
        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color,
            float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
        {
            Draw(texture, position, color);
        }

        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color)
        {
            graphicsDevice.Drawn.Add("\"" + text + "\" " + position + " " + color);
        }
    }

    public class Effect
    {
        /// <summary>
        /// Reads the .fx file: each uniform declared outside any block becomes a parameter, and the
        /// pass blocks of the first technique become its passes.
        /// </summary>
        internal Effect(string name, string file)
        {
            string source = Regex.Replace(File.ReadAllText(file), @"//[^\n]*|/\*.*?\*/", " ", RegexOptions.Singleline);
            Parameters = new EffectParameterCollection();
            string statement = "";
            int depth = 0, start = 0;
            for (int i = 0; i < source.Length; i++)
            {
                char c = source[i];
                if (c == '{' && depth++ == 0) start = i + 1;
                else if (c == '}') depth--;
                if (depth == 0 && (c == ';' || c == '}'))
                {
                    if (Regex.IsMatch(statement, @"^\s*technique"))
                    {
                        if (CurrentTechnique == null)
                            CurrentTechnique = new EffectTechnique(Regex.Matches(source.Substring(start, i - start), @"\bpass\s+\w+").Count);
                    }
                    else Parameters.Add(statement);
                    statement = "";
                }
                else if (depth == 0) statement += c;
            }
        }

        public EffectParameterCollection Parameters { get; private set; }
        public EffectTechnique CurrentTechnique { get; private set; }

        /// <summary>
        /// These, like EffectPass.Begin and End, apply no shader state, unlike XNA.
        /// </summary>
        public void Begin() { }
        public void End() { }
    }

    public class EffectParameterCollection
    {
        readonly Dictionary<string, EffectParameter> parameters = new Dictionary<string, EffectParameter>();

        /// <summary>
        /// Keeps a declaration such as "uniform float alpha = 0.5" or "sampler s : register(s0)"
        /// under its name; a function header or a struct is not one.
        /// </summary>
        internal void Add(string declaration)
        {
            Match match = Regex.Match(declaration, @"^\s*(?:uniform\s+)?(?!struct\b)\w+\s+(\w+)\s*(?:[:=].*)?$", RegexOptions.Singleline);
            if (match.Success) parameters[match.Groups[1].Value] = new EffectParameter();
        }

        /// <summary>
        /// Null for a name that the effect does not declare.
        /// </summary>
        public EffectParameter this[string name]
        {
            get
            {
                EffectParameter parameter;
                parameters.TryGetValue(name, out parameter);
                return parameter;
            }
        }
    }

    public class EffectParameter
    {
        internal object Value;

        public void SetValue(object value) { Value = value; }
    }

    public class EffectTechnique
    {
        internal EffectTechnique(int passes)
        {
            Passes = new EffectPass[passes];
            for (int i = 0; i < passes; i++) Passes[i] = new EffectPass();
        }

        public EffectPass[] Passes { get; private set; }
    }

    public class EffectPass
    {
        public void Begin() { }
        public void End() { }
    }
}
