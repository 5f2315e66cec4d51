// Stand-in for the Microsoft XNA Framework 3.1: plays no sound, prints "sound NAME" instead.
using System;

namespace Microsoft.Xna.Framework.Audio
{
    public class SoundEffect
    {
        readonly string name;

        internal SoundEffect(string name, string file) { this.name = name; }

        public void Play() { Console.WriteLine("sound " + name); }
    }
}
