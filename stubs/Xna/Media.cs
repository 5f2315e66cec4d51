// Stand-in for the Microsoft XNA Framework 3.1: plays no music and decodes no video; it prints
// "music NAME", and a video frame is drawn as the video's name.
using System;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Media
{
    public enum MediaState { Stopped, Playing }

    public class Song
    {
        internal readonly string Name;

        internal Song(string name, string file) { Name = name; }
    }

    public static class MediaPlayer
    {
        public static bool IsRepeating { get; set; }

        public static void Play(Song song) { Console.WriteLine("music " + song.Name); }
    }

    public class Video
    {
        internal readonly string Name;

        internal Video(string name, string file) { Name = name; }
    }

    public class VideoPlayer
    {
        Video video;

        public MediaState State { get; private set; }

        public void Play(Video video)
        {
            this.video = video;
            State = MediaState.Playing;
        }

        public Texture2D GetTexture() { return new Texture2D(video.Name); }
    }
}
