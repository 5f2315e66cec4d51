// Stand-in for the Microsoft XNA Framework 3.1: the game loop, driven by pad lines on standard
// input. It opens no window and draws nothing; each changed frame is printed as a line of text.
using System;
using System.Globalization;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework
{
    public class Game : IDisposable
    {
        bool exiting;

        public Game()
        {
            Content = new ContentManager();
        }

        public ContentManager Content { get; private set; }
        public GraphicsDevice GraphicsDevice { get; internal set; }

        protected virtual void Initialize() { LoadContent(); }
        protected virtual void LoadContent() { }
        protected virtual void UnloadContent() { }
        protected virtual void Update(GameTime gameTime) { }
        protected virtual void Draw(GameTime gameTime) { }

        /// <summary>
        /// Ends Run once the current tick is over.
        /// </summary>
        public void Exit() { exiting = true; }

        /// <summary>
        /// One tick per line of standard input: the line sets the pads, Update and Draw run, and
        /// the frame is printed as "TICK: draw | draw | ..." when it differs from the last one
        /// printed.
        /// </summary>
        public void Run()
        {
            Initialize();
            GameTime gameTime = new GameTime();
            string line, lastFrame = null;
            for (int tick = 1; !exiting && (line = Console.ReadLine()) != null; tick++)
            {
                GamePad.Read(line);
                Update(gameTime);
                GraphicsDevice.Drawn.Clear();
                Draw(gameTime);
                string frame = string.Join(" | ", GraphicsDevice.Drawn);
                if (frame != lastFrame) Console.WriteLine(tick + ": " + frame);
                lastFrame = frame;
            }
            UnloadContent();
        }

        public void Dispose() { }
    }

    public class GameTime { }

    public class GraphicsDeviceManager
    {
        public GraphicsDeviceManager(Game game)
        {
            game.GraphicsDevice = new GraphicsDevice();
        }

        public int PreferredBackBufferWidth { get; set; }
        public int PreferredBackBufferHeight { get; set; }
        public bool IsFullScreen { get; set; }

        public void ApplyChanges() { }
    }

    public enum PlayerIndex { One, Two, Three, Four }

    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y) { X = x; Y = y; }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1}", X, Y); }
    }

    public struct Rectangle
    {
        readonly int x, y, width, height;

        public Rectangle(int x, int y, int width, int height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", x, y, width, height); }
    }
}
