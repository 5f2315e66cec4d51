/*
 * Drives whole runs of the game through the console and checks the printed log of numbered frames,
 * sound, music and rumble lines. Play redirects Console input and output, optionally presets
 * private Game1 fields by reflection, and runs the game to its end. The tests treat each input
 * line as one tick's pad state and build the input from literal lines plus Idle padding. Frame,
 * Count, BallTint and BallY then pull frames, line counts, the ball's tint and its height out of
 * the captured text, so tests can compare state at chosen ticks.
 */
using System;
using System.Globalization;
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
            // The whole run is buffered here and returned as one string only after Run has
            // finished.
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            using (Game1 game = new Game1())
            {
                // Fields are set after construction but before Run, so the game's first update
                // already sees them. A misspelt name makes GetField return null and the SetValue
                // call then throws, failing the test.
                foreach ((string field, object value) in fields)
                    typeof(Game1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(game, value);
                // Run blocks until the game stops. The tests expect it to stop when input runs out
                // or, as in the quit and game-over cases, earlier by itself.
                game.Run();
            }
            return output.ToString();
        }

        /// <summary>
        /// Idle(3) gives three empty lines, that is three ticks with no button held.
        /// </summary>
        static string Idle(int ticks) { return new string('\n', ticks); }

        /// <summary>
        /// The frame on screen at a tick: the last one printed at or before it.
        /// </summary>
        static string Frame(string output, int tick)
        {
            // A frame line starts with its tick number and a colon. Taking the last one at or
            // below tick means a tick without a printed frame reads as the frame before it: with
            // frames at 1, 2 and 5, tick 4 returns the frame of 2. If no frame qualifies, Last
            // throws.
            return output.Split('\n').Last(line => Regex.IsMatch(line, @"^\d+: ") && int.Parse(line.Split(':')[0]) <= tick);
        }

        /// <summary>
        /// Only whole lines that match exactly are counted, so a line carrying extra text after the
        /// sound name is not counted.
        /// </summary>
        static int Count(string output, string line) { return output.Split('\n').Count(l => l == line); }

        /// <summary>
        /// Takes the word after the ball sprite and its position, so "Ball\Ball3 200,200 Orange"
        /// gives "Orange".
        /// </summary>
        static string BallTint(string frame) { return Regex.Match(frame, @"Ball\\Ball\d+ \S+ (\w+)").Groups[1].Value; }

        /// <summary>
        /// Reads the second coordinate with the invariant culture, so "Ball\Ball3 200,180.5 Orange"
        /// gives 180.5 on any machine. The jump tests treat a smaller value as higher on screen.
        /// </summary>
        static float BallY(string frame) { return float.Parse(Regex.Match(frame, @"Ball\\Ball\d+ [\d.]+,(-?[\d.]+)").Groups[1].Value, CultureInfo.InvariantCulture); }

        [Fact]
        public void StartOnAPad_OpensTheMenu_AndOnlyThatPadControls()
        {
            // Tick 2 opens the menu from pad Two. The A from the other pad at tick 3 is ignored,
            // so the menu is unchanged at tick 4, and Two's A at tick 5 starts play.
            string output = Play("\nTwo Start\nA\n\nTwo A\n");

            Assert.Contains(@"MainMenu\Splash 0,0,1280,768 White", Frame(output, 1));
            Assert.Contains(@"MainMenu\newgame 150,300 Yellow", Frame(output, 2));
            Assert.Contains(@"MainMenu\newgame 150,300 Yellow", Frame(output, 4));
            Assert.Contains("\"SPEED\"", Frame(output, 5));
            Assert.Equal(1, Count(output, @"sound Sound\VoxGo"));
        }

        [Fact]
        public void Menu_DPadMovesTheHighlightWithWrapAround_AndBeeps()
        {
            // Up from the first entry wraps to quit. The empty tick 3 releases the pad, so Down at
            // tick 4 is a fresh press and wraps back to new game.
            string output = Play("Start\nDPadUp\n\nDPadDown\n");

            Assert.Contains(@"MainMenu\quitgame 150,525 Yellow", Frame(output, 2));
            Assert.Contains(@"MainMenu\newgame 150,300 Yellow", Frame(output, 4));
            Assert.Equal(3, Count(output, @"sound Sound\blip-1"));
        }

        [Fact]
        public void NewGame_StartsLevel1_WhileContinueAndBDoNothingBeforeAGame()
        {
            // Down highlights continue. With no game in progress, A at tick 4 leaves it shown in
            // red, and B at tick 6 changes nothing.
            string menu = Play("Start\nDPadDown\n\nA\n\nB\n");

            Assert.Contains(@"MainMenu\continuegame 150,375 Red", Frame(menu, 6));
            Assert.DoesNotContain("VoxGo", menu);
            Assert.Equal(3, Count(menu, @"sound Sound\blip-1"));

            string play = Play("Start\nA\n");

            Assert.Equal(1, Count(play, @"sound Sound\VoxGo"));
            Assert.Equal(@"music Music\Track2-Mixdown2", play.Split('\n').Last(line => line.StartsWith("music")));
            foreach (string label in new[] { "\"SPEED\"", "\"PROGRESS\"", "\"ATTEMPTS: 0\"", "\"SCORE: 0\"" })
                Assert.Contains(label, Frame(play, 2));
        }

        [Fact]
        public void Options_ATogglesBloomOnceAPress_AndBGoesBack()
        {
            // Ticks 2 and 4 reach options and A at 6 opens it with bloom on. A is held across 8
            // and 9 but toggles only once, so bloom is off at 9. It is on again after the fresh
            // press at 11, B at 13 returns to the menu, and Up at 15 highlights quit.
            string output = Play("Start\nDPadDown\n\nDPadDown\n\nA\n\nA\nA\n\nA\n\nB\n\nDPadUp\n");

            Assert.Contains(@"MainMenu\bloomeffect 150,300 Yellow | MainMenu\on 450,300 Yellow", Frame(output, 6));
            Assert.Contains("target", Frame(output, 6));
            Assert.Contains(@"MainMenu\off 450,300 Yellow", Frame(output, 9));
            Assert.DoesNotContain("target", Frame(output, 9));
            Assert.Contains(@"MainMenu\on 450,300 Yellow", Frame(output, 11));
            Assert.Contains("target", Frame(output, 11));
            Assert.Contains(@"MainMenu\newgame 150,300 Yellow", Frame(output, 13));
            Assert.Contains(@"MainMenu\quitgame 150,525 Yellow", Frame(output, 15));
            Assert.Equal(2, Count(output, @"sound Sound\Clickloud"));
        }

        [Fact]
        public void Quit_EndsTheRunBeforeTheInputDoes()
        {
            string output = Play("Start\nDPadUp\n\nA\nDPadDown\n");

            Assert.Equal(1, Count(output, @"sound Sound\Clickloud"));
            Assert.DoesNotContain("\n5: ", output);
        }

        [Fact]
        public void Play_JumpLandRumble_OrangeLedge_ScoreAndHint()
        {
            // A new game starts at tick 2. After 58 idle ticks the jump is pressed at tick 61,
            // once the score has begun counting.
            string output = Play("Start\nA\n" + Idle(58) + "A\n" + Idle(80));

            Assert.Contains("\"Tap 'A' to Jump\" 530,150 White", Frame(output, 2));
            Assert.Contains("\"SCORE: 0\"", Frame(output, 40));
            Assert.Matches(@"SnowPlatformLong \S+ Orange", Frame(output, 50));
            Assert.DoesNotContain("\"SCORE: 0\"", Frame(output, 59));
            Assert.Contains(@"sound Sound\coin-drop-5", output);
            // IndexOf returns -1 for a missing line, so the chain below starting at 0 also
            // requires every one of the four lines to appear.
            int jump = output.IndexOf(@"sound Sound\jump");
            int rumble = output.IndexOf("rumble 50 50");
            int land = output.IndexOf(@"sound Sound\CLICKloud");
            int still = output.IndexOf("rumble 0 0");
            Assert.True(0 < jump && jump < rumble && rumble < land && land < still);
        }

        [Fact]
        public void GravityModes_TriggerReleasesStepTheModeWithWrapAround_OnceSwitchedOn()
        {
            // With the modes off, releasing either trigger leaves the ball orange.
            string off = Play("Start\nA\nRightTrigger\n\nLeftTrigger\n\n");

            Assert.Equal("Orange", BallTint(Frame(off, 6)));
            Assert.Equal(1, Count(off, @"sound Sound\blip-1"));

            // Level 1 switches the modes on at a ledge far into the level; start with them on.
            string on = Play("Start\nA\nRightTrigger\n\nRightTrigger\n\nLeftTrigger\n\nLeftTrigger\n\n", ("GravityMode", true));

            // The mode steps when the trigger is released, not when it is pressed. So tick 3, with
            // the right trigger held, is still orange and tick 4 is lime. Right steps forward to
            // red, and left steps back through lime to orange.
            Assert.Equal("Orange", BallTint(Frame(on, 3)));
            Assert.Equal("Lime", BallTint(Frame(on, 4)));
            Assert.Equal("Red", BallTint(Frame(on, 6)));
            Assert.Equal("Lime", BallTint(Frame(on, 8)));
            Assert.Equal("Orange", BallTint(Frame(on, 10)));
            Assert.Equal(5, Count(on, @"sound Sound\blip-1"));
        }

        [Fact]
        public void FallingIntoTheVoid_CountsAnAttempt_TeleportsBack_AndRestartsTheLevel()
        {
            // The ball runs off the level between ticks 280 and 300. Then the attempt count rises,
            // the score resets, and the progress bar is back to its full 200 width. The jump at
            // tick 443 comes well after the respawn.
            string output = Play("Start\nA\n" + Idle(440) + "A\n" + Idle(20));

            Assert.Contains("\"ATTEMPTS: 0\"", Frame(output, 280));
            Assert.DoesNotContain("\"SCORE: 0\"", Frame(output, 280));
            Assert.DoesNotContain("Bar3 970,60,200,30", Frame(output, 280));
            Assert.Contains("\"ATTEMPTS: 1\"", Frame(output, 300));
            Assert.Contains("\"SCORE: 0\"", Frame(output, 300));
            Assert.Contains("Bar3 970,60,200,30", Frame(output, 300));
            Assert.Equal(1, Count(output, @"sound Sound\teleport"));
            Assert.Matches(@"Ball\\Ball\d+ 200,200 Orange", output);
            // The first jump after the respawn rises as high as any other.
            Assert.True(BallY(Frame(output, 460)) < BallY(Frame(output, 440)) - 100);
        }

        [Fact]
        public void Pause_BReturnsToTheMenuOnContinue_AAndBResumeWhereItWas()
        {
            // B at tick 13 pauses into the menu with continue highlighted. New game shows red at
            // 17 while a game is paused. A on continue at 21 resumes with the ball lower than at
            // 12, which shows play carried on from the paused state. B at 23 pauses again and B at
            // 25 resumes.
            string output = Play("Start\nA\n" + Idle(10) + "B\n\nDPadUp\n\nA\n\nDPadDown\n\nA\n\nB\n\nB\n");

            Assert.Contains(@"MainMenu\newgame 150,300 Gray | MainMenu\continuegame 150,375 Yellow", Frame(output, 13));
            Assert.Equal(3, Count(output, @"music Music\ThemeSong"));
            Assert.Contains(@"MainMenu\newgame 150,300 Red", Frame(output, 17));
            Assert.Contains("\"SPEED\"", Frame(output, 21));
            Assert.True(BallY(Frame(output, 21)) > BallY(Frame(output, 12)));
            Assert.Contains("continuegame 150,375 Yellow", Frame(output, 23));
            Assert.Contains("\"SPEED\"", Frame(output, 25));
            Assert.Equal(1, Count(output, @"sound Sound\VoxGo"));
            Assert.Equal(4, Count(output, @"music Music\Track2-Mixdown2"));
        }

        [Fact]
        public void LevelComplete_ResultsCountUpWithCoins_ThenALeadsToLevel2()
        {
            // Starts one unit of progress before the end of level 1, with a score of 3 and two
            // attempts made.
            string output = Play("Start\nA\n" + Idle(120) + "A\n" + Idle(2), ("Progress", 1), ("score", 3), ("attempts", 2));

            // After the last progress step the results screen counts the highest speed up from 1
            // to 50 by tick 122, playing a coin sound along the way.
            Assert.Contains("\"LEVEL 1 COMPLETE\"", Frame(output, 60));
            Assert.Contains("\"Highest Speed: 1\"", output);
            Assert.Contains("\"Total Score: 3\" 510,300 White | \"Attempts: 2\" 510,400 White | \"Highest Speed: 50\"", Frame(output, 122));
            Assert.Equal(55, Count(output, @"sound Sound\coin-drop-5"));
            // A at tick 123 leads to level 2, whose frame at 124 uses the volcano platform and
            // sun, and replays the start voice.
            Assert.Contains(@"Sprites\VolcanoPlatform", Frame(output, 124));
            Assert.Contains(@"Sprites\Sun", Frame(output, 124));
            Assert.Equal(2, Count(output, @"sound Sound\VoxGo"));
        }

        [Fact]
        public void GameOver_AfterLevel3_ShowsTheImage_AndTheGameEndsByItself()
        {
            // Starts one unit of progress before the end of level 3.
            string output = Play("Start\nA\n" + Idle(120) + "A\n" + Idle(3), ("level", 3), ("Progress", 1));

            // A at tick 123 shows the game-over image, and no frame 125 is printed although input
            // remains.
            Assert.Contains("\"LEVEL 3 COMPLETE\"", Frame(output, 122));
            Assert.Contains(@"Sprites\GameOver 0,0,1280,768 White", Frame(output, 123));
            Assert.DoesNotContain("\n125: ", output);
        }

        [Theory]
        [InlineData(1, "Sky1 0,0,1280,768 AliceBlue", 50, 42)]
        [InlineData(2, "Sky2 0,0,1280,768 White", 60, 32)]
        [InlineData(3, "Sky1 0,0,1280,768 Indigo", 70, 25)]
        public void EachLevel_HasItsOwnSpeed_AndProgressStep(int level, string sky, int speed, int firstStep)
        {
            // Each level sets the sky, a speed-bar width equal to its speed, and how soon progress
            // first drops. For level 1 the bar stays 200 wide through tick 41 and is 199 at tick
            // 42.
            string output = Play("Start\nA\n" + Idle(firstStep), ("level", level));

            Assert.Contains(sky, Frame(output, 2));
            Assert.Contains("Bar2 170,60," + speed + ",30", Frame(output, 2));
            Assert.Contains("Bar3 970,60,200,30", Frame(output, firstStep - 1));
            Assert.Contains("Bar3 970,60,199,30", Frame(output, firstStep));
        }

        [Fact]
        public void Score_OnePointForEveryFourUpdatesResting_NotWhileFalling()
        {
            // The ball meets the first ledge at tick 43 and drops onto it until tick 44.
            string output = Play("Start\nA\n" + Idle(60));

            // Resting begins at tick 44, and a point is added every fourth update after that: 1 at
            // tick 48 and 2 at tick 52.
            Assert.Matches(@"SnowPlatformLong \S+ Orange", Frame(output, 43));
            Assert.Contains("\"SCORE: 0\"", Frame(output, 47));
            Assert.Contains("\"SCORE: 1\"", Frame(output, 48));
            Assert.Contains("\"SCORE: 1\"", Frame(output, 51));
            Assert.Contains("\"SCORE: 2\"", Frame(output, 52));
        }

        [Fact]
        public void Jump_HoldingA_RisesHigherThanATap()
        {
            string tap = Play("Start\nA\n" + Idle(58) + "A\n" + Idle(60));
            // The tap presses A for tick 61 only, while the hold keeps it down for ticks 61 to
            // 120.
            string hold = Play("Start\nA\n" + Idle(58) + string.Concat(Enumerable.Repeat("A\n", 60)));

            // The highest point reached is the smallest Y over ticks 60 to 119.
            float tapTop = Enumerable.Range(60, 60).Min(tick => BallY(Frame(tap, tick)));
            float holdTop = Enumerable.Range(60, 60).Min(tick => BallY(Frame(hold, tick)));
            Assert.True(holdTop < tapTop - 100, holdTop + " vs " + tapTop);
        }
    }
}
