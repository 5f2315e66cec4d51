using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace Flow.Tests
{
    /// <summary>
    /// Each test runs Game1 as Program does, with pad lines on standard input, and reads what the
    /// XNA stand-in prints. They share Console, so they all stay in this one class.
    /// </summary>
    public class GameTests
    {
        /// <summary>
        /// Runs the game on the pad lines, after setting the named private fields of Game1 where a
        /// test starts near a job that lies behind a long stretch of play; returns what it printed.
        /// </summary>
        static string Play(string input, params (string Field, object Value)[] fields)
        {
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            using (Game1 game = new Game1())
            {
                foreach ((string field, object value) in fields)
                    typeof(Game1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(game, value);
                game.Run();
            }
            return output.ToString();
        }

        static string Idle(int ticks) { return new string('\n', ticks); }

        /// <summary>
        /// The frame on screen at a tick: the last one printed at or before it.
        /// </summary>
        static string Frame(string output, int tick)
        {
            return output.Split('\n').Last(line => Regex.IsMatch(line, @"^\d+: ") && int.Parse(line.Split(':')[0]) <= tick);
        }

        static int Count(string output, string line) { return output.Split('\n').Count(l => l == line); }

        static string BallTint(string frame) { return Regex.Match(frame, @"Ball\\Ball\d+ \S+ (\w+)").Groups[1].Value; }

        static float BallY(string frame) { return float.Parse(Regex.Match(frame, @"Ball\\Ball\d+ [\d.]+,(-?[\d.]+)").Groups[1].Value); }

        [Fact]
        public void StartOnAPad_OpensTheMenu_AndOnlyThatPadControls()
        {
            string output = Play("\nTwo Start\nA\n\nTwo A\n");

            Assert.Contains(@"MainMenu\Splash 0,0,1280,768 White", Frame(output, 1));
            Assert.Contains(@"MainMenu\newgame 150,300 Yellow", Frame(output, 2));
            Assert.Contains(@"MainMenu\newgame 150,300 Yellow", Frame(output, 4));
            Assert.Contains("\"SPEED\"", Frame(output, 5));
            Assert.Equal(1, Count(output, @"sound Sound\VoxGo"));
        }
    }
}
