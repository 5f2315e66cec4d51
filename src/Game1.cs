/*
 * Runs a one-button platform runner on XNA. A splash screen waits for Start on any pad. A menu
 * offers a new game, continue, a bloom option or quit. During play, ten recycled platform slots
 * scroll left past a ball that jumps, falls and respawns. Update and Draw both branch on the
 * GameState string and share every field of the class, so Update sets positions, frames and flags
 * that Draw reads in the same tick. Each platform slot is placed from a per-level table keyed by
 * its own area counter, which advances every time the slot scrolls off the left edge. Progress
 * counts down with distance travelled; at zero the level's statistics roll up, A starts the next
 * level, and after the third the game-over image shows and the program exits.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Flow
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        /// <summary>
        /// Menu label textures. Draw never swaps these; it shows selection (yellow) and
        /// availability (gray or red) only through the tint it passes with each one.
        /// </summary>
        Texture2D flow;
        Texture2D newgame;
        Texture2D continuegame;
        Texture2D options;
        Texture2D quitgame;
        Texture2D screensize;
        Texture2D bloomeffect;
        Texture2D off;
        Texture2D on;

        /// <summary>
        /// Becomes true on the first gameplay Update and is not cleared anywhere in this class. In
        /// the main menu it decides which of New Game and Continue is accepted, how they are
        /// tinted, and whether B resumes play.
        /// </summary>
        bool GameStarted = false;
        /// <summary>
        /// Screen selector compared by exact string in both Update and Draw: "splashScreen",
        /// "mainMenu" or "gameStarted". A value matching none of these leaves both methods doing
        /// nothing but their base calls.
        /// </summary>
        string GameState = "splashScreen";
        /// <summary>
        /// Selected row, counted from 1. After a D-pad move Update wraps it into 1..menusize, so
        /// pressing up on row 1 of the four-row main page lands on row 4.
        /// </summary>
        int menuitem = 1;
        /// <summary>
        /// Menu page: 1 is the main list and 2 is the options page. The value 10 exists only while
        /// one A press is being handled, as a marker that stops the later bloom checks from
        /// toggling again.
        /// </summary>
        int menu = 1;
        /// <summary>
        /// Row count of the current page, used only for wrapping menuitem: 4 on the main page and 1
        /// on options, set each time the page changes.
        /// </summary>
        int menusize = 4;
        int screenitem = 1;
        /// <summary>
        /// When true, a fall into the void also rewinds the level layout, Progress, score and hint
        /// captions. When false, only the ball is respawned and the platforms keep the areas they
        /// had reached.
        /// </summary>
        bool levelreset = true;

        /// <summary>
        /// Back-buffer size. It is also the width of the scene render target and the size of every
        /// full-screen rectangle in Draw, so changing it here changes all of them together.
        /// </summary>
        int screenWidth = 1280;
        int screenHeight = 768;

        Texture2D splashScreen;

        /// <summary>
        /// On every Update the ball sits in a platform's box, currentscore gains scoremultiplier
        /// and the multiplier grows by one. Reaching 10 converts into one point of score. Any
        /// free-fall step resets the multiplier to 1.
        /// </summary>
        int currentscore = 0;
        int scoremultiplier = 1;
        int score = 0;
        int pausecounter = 100;
        /// <summary>
        /// Gravity mode, wrapped into 1..3. Mode 1 is heavy (both accelerations 0.4, larger lime
        /// ball). Mode 2 is normal (0.2 rising, 0.3 falling, orange ball with speed glow). Mode 3
        /// is light (0.1, smaller red ball). It is reset to 2 on each new level.
        /// </summary>
        int PowerMode = 2;
        /// <summary>
        /// Current draw scale and sprite origin of the ball. Each Update moves them a small step
        /// toward the target of the active PowerMode rather than jumping to it.
        /// </summary>
        float ballscale = 1f;
        float balloffset = 40f;

        /// <summary>
        /// Set when the player continues past level 3. Draw then overlays the game-over image, and
        /// the next gameplay Update blocks and exits.
        /// </summary>
        bool gameoverstatus = false;
        /// <summary>
        /// On-screen hint flags. Rows of the level 1 spawn table turn them on and off as particular
        /// slots appear. A void fall with levelreset set, or a new level, clears them all.
        /// </summary>
        bool Help1 = false;
        bool Help2 = false;
        bool Help3 = false;
        bool Help4 = false;
        bool Help5 = false;
        bool Help6 = false;
        /// <summary>
        /// Shows the "GOOD!" caption between two spawn events of the level 1 table.
        /// </summary>
        bool Good = false;
        /// <summary>
        /// Allows the triggers to change PowerMode. It starts false and is set true by one level 1
        /// spawn row and by every level change; nothing in this class sets it back to false.
        /// </summary>
        bool GravityMode = false;

        /// <summary>
        /// HUD fill textures at indices 1..3, with index 0 left empty. Bar[1] is for high speed,
        /// Bar[2] for low speed or low progress, and Bar[3] for normal progress.
        /// </summary>
        Texture2D[] Bar = new Texture2D[4];
        /// <summary>
        /// Remaining distance, counting down from 200 by one each time relativeProgress crosses the
        /// level threshold. It doubles as the progress bar width in pixels, and reaching 0 ends the
        /// level.
        /// </summary>
        int Progress = 200;
        /// <summary>
        /// Falls into the void during this level. The HUD shows it, and the completion screen
        /// tallies it; a void-fall reset does not clear it.
        /// </summary>
        int attempts = 0;
        /// <summary>
        /// Levels 1 to 3 select platform textures, speeds and tints. Incrementing past 3 takes the
        /// game-over path.
        /// </summary>
        int level = 1;
        /// <summary>
        /// Makes the first gameplay Update of a level play the start sound, restart the track and
        /// load that level's speeds, then clears itself.
        /// </summary>
        bool InitLevel = true;
        bool levelcomplete = false;
        bool GameOver = false;
        /// <summary>
        /// Values shown on the level-complete screen. Each counts up by one per Update toward
        /// score, attempts and highestspeed in turn, so the numbers roll up with a coin sound.
        /// </summary>
        int chartscore = 0;
        int chartattempts = 0;
        int charthighestspeed = 0;
        /// <summary>
        /// Which tally is rolling: 1 score, 2 attempts, 3 highest speed, 4 waiting for A to
        /// continue.
        /// </summary>
        int scoreitem = 1;
        Texture2D gameover;
        Texture2D SpeedBar;
        /// <summary>
        /// Largest relativeSpeed reached this level, shown on the completion screen.
        /// </summary>
        int highestspeed;
        /// <summary>
        /// GameSpeed rounded to a whole number and multiplied by ten. It sets the speed bar width,
        /// feeds distance into relativeProgress, and decides when acceleration stops.
        /// </summary>
        int relativeSpeed;
        /// <summary>
        /// Distance accumulator in relativeSpeed units. It is reset to 0 each time it pays out one
        /// Progress step, so any overshoot past the threshold is dropped.
        /// </summary>
        int relativeProgress;
        /// <summary>
        /// GlobalGameSpeed keeps the level's starting speed so a respawn can restore it. GameSpeed
        /// is the live scroll speed in pixels per Update, raised by GameAcceleration each Update.
        /// </summary>
        float GlobalGameSpeed;
        float GameSpeed;
        float GameAcceleration;
        /// <summary>
        /// Sun position for level 2. It drifts left 0.1 pixel per Update and is put back to its
        /// start on each new level.
        /// </summary>
        Vector2 sunPos = new Vector2(500, 50);
        Texture2D sun;

        /// <summary>
        /// Foreground snow frames are stored at indices 100..199 to match their asset numbers;
        /// other indices stay empty. backgroundframe1 advances once every two Updates within that
        /// range.
        /// </summary>
        Texture2D[] background1 = new Texture2D[201];
        int backgroundtimer1 = 0;
        int backgroundframe1 = 100;

        Texture2D[] background2 = new Texture2D[301];
        int backgroundtimer2 = 0;
        int backgroundframe2 = 200;

        /// <summary>
        /// Teleport frames are loaded at 10..129. teleportframe counts up from 10 while teleporting
        /// and is reset on reaching 130 within the same Update, so Draw only shows indices 11..129.
        /// </summary>
        Texture2D[] teleport = new Texture2D[131];
        Vector2 teleportPos = new Vector2(150, 100);
        int teleportframe = 10;
        bool teleporting = false;

        /// <summary>
        /// Rolling-ball frames at 10..59, advanced one per Update and wrapped back to 10 on
        /// reaching 60. ballglow uses indices 1..6, one per speed band.
        /// </summary>
        Texture2D[] ball = new Texture2D[61];
        int ballframe = 10;
        Texture2D[] ballglow = new Texture2D[7];

        /// <summary>
        /// Power-up animation indexed 60..119 by PowerUp1frame. It is drawn only while
        /// PowerUp1Present is true.
        /// </summary>
        Texture2D[] PowerUp1 = new Texture2D[121];
        Vector2 PowerUp1Pos = new Vector2(800, 500);
        int PowerUp1frame = 60;
        bool PowerUp1Present = false;
        /// <summary>
        /// Name of the last platform slot the ball touched, "Obstacle1" to "Obstacle10", or "Void"
        /// after a fall or a new level. Draw tints the matching platform orange. It is not cleared
        /// when the ball leaves that platform.
        /// </summary>
        string Contact = "Void";
        bool PowerUpActive = false;

        /// <summary>
        /// Background video for the menu and level-complete screens; Draw copies its current frame
        /// into the scene.
        /// </summary>
        VideoPlayer videoPlayer;
        Video mainMenu;

        /// <summary>
        /// Bloom resources. rTarg holds the whole scene at screenWidth by 1024, bloomTarg a 256 by
        /// 256 shrunken copy filtered by the bloomatic effect. Each target has its own depth
        /// buffer, swapped in together with it.
        /// </summary>
        Effect bloomatic;
        DepthStencilBuffer rTargDepth;
        DepthStencilBuffer bloomDepth;
        RenderTarget2D rTarg;
        RenderTarget2D bloomTarg;
        /// <summary>
        /// Feeds the effect's alpha as cos(alphaFrame)*0.3+0.3, which spans 0..0.6. Nothing in this
        /// class changes it from 0, so the alpha sent is 0.6.
        /// </summary>
        double alphaFrame = 0;
        /// <summary>
        /// Toggled from the options page. When false, Draw renders straight to the back buffer and
        /// skips both effect passes.
        /// </summary>
        bool bloom = true;
        bool Additive = false;
        bool HiRange = false;

        SpriteFont spriteFont;
        SpriteFont spriteFont2;
        SpriteFont spriteFont3;

        /// <summary>
        /// Only Y is used: the height at which the ball counts as grounded. Each gameplay Update
        /// resets it to 1000, below the screen. A platform whose box holds the ball then raises it
        /// to that platform's top minus the ball sprite height.
        /// </summary>
        Vector2 GroundLevel = new Vector2(500, 500);

        /// <summary>
        /// Jump state. playerJump marks a jump in progress. JumpDirection switches from "Up" to
        /// "Down" when JumpSpeed runs out. JumpComplete flags the landing so that the next Update
        /// resets all three.
        /// </summary>
        string JumpDirection = "Up";
        bool JumpComplete = false;
        bool playerJump = false;

        /// <summary>
        /// JumpSpeed is the vertical step per Update during a jump, starting at 10. FallSpeed is
        /// the step while falling outside a jump. Both accelerations are overwritten every Update
        /// from PowerMode.
        /// </summary>
        float JumpSpeed = 10;
        float FallSpeed = 3;
        float FallAcceleration = 0.4f;
        float JumpAcceleration = 0.3f;
        /// <summary>
        /// Only index 1 is loaded. Gameplay plays it, and the menu plays themeSong.
        /// </summary>
        Song[] musicLibrary = new Song[4];

        /// <summary>
        /// player[1] is only measured: its Width and Height size the collision box and the resting
        /// height. The ball drawn on screen comes from ball[].
        /// </summary>
        Texture2D[] player = new Texture2D[10];
        Vector2 playerPos = new Vector2(200, 200);
        /// <summary>
        /// Only sky[1] and sky[2] are loaded; level 3 reuses sky[1] with an indigo tint.
        /// </summary>
        Texture2D[] sky = new Texture2D[5];
        Texture2D[] clouds = new Texture2D[4];
        Texture2D[] surfaces = new Texture2D[4];
        /// <summary>
        /// Texture currently assigned to each of the ten platform slots, indices 1..10. The spawn
        /// table copies into it one of the themed arrays, where 1..4 are long, medium, short and
        /// tiny.
        /// </summary>
        Texture2D[] obstacles = new Texture2D[11];
        Texture2D[] snowplatform = new Texture2D[5];
        Texture2D[] volcanoplatform = new Texture2D[5];
        Texture2D[] waterplatform = new Texture2D[5];
        

        /// <summary>
        /// X that a slot is moved to when it scrolls off. The next spawn for the slot's new area
        /// overwrites it. If the table has no row for that area, the slot stays parked there and
        /// absent.
        /// </summary>
        Vector2 ObstacleReset = new Vector2(1024, 500);

        /// <summary>
        /// Slot lifecycle. An absent slot whose area counter matches a table row is placed and
        /// marked present. Present slots scroll left by GameSpeed. Once a slot passes x &lt;=
        /// -width, it is cleared and its area counter advances, so the next Update places it at the
        /// next row.
        /// </summary>
        bool Obstacle1Present = false;
        bool Obstacle2Present = false;
        bool Obstacle3Present = false;
        bool Obstacle4Present = false;
        bool Obstacle5Present = false;
        bool Obstacle6Present = false;
        bool Obstacle7Present = false;
        bool Obstacle8Present = false;
        bool Obstacle9Present = false;
        bool Obstacle10Present = false;

        /// <summary>
        /// Top-left of each slot's texture in screen pixels. Many table entries lie beyond the
        /// 1280-pixel screen width, so those platforms scroll into view from the right.
        /// </summary>
        Vector2 Obstacle1Pos;
        Vector2 Obstacle2Pos;
        Vector2 Obstacle3Pos;
        Vector2 Obstacle4Pos;
        Vector2 Obstacle5Pos;
        Vector2 Obstacle6Pos;
        Vector2 Obstacle7Pos;
        Vector2 Obstacle8Pos;
        Vector2 Obstacle9Pos;
        Vector2 Obstacle10Pos;

        /// <summary>
        /// Each slot's row number in the level's spawn table, starting at 1. Reset on a level
        /// change, and on a void fall when levelreset is set.
        /// </summary>
        int areaobstacle1 = 1;
        int areaobstacle2 = 1;
        int areaobstacle3 = 1;
        int areaobstacle4 = 1;
        int areaobstacle5 = 1;
        int areaobstacle6 = 1;
        int areaobstacle7 = 1;
        int areaobstacle8 = 1;
        int areaobstacle9 = 1;
        int areaobstacle10 = 1;

        SoundEffect FXbeep;
        SoundEffect FXselect;
        SoundEffect FXteleport;
        SoundEffect FXjump;
        SoundEffect FXland;
        SoundEffect FXgo;
        SoundEffect FXblip;
        SoundEffect FXcoin;
        Song themeSong;

        /// <summary>
        /// Pad that pressed Start on the splash screen. Every later input read and every vibration
        /// call uses it.
        /// </summary>
        PlayerIndex ControllingPlayer;

        /// <summary>
        /// Pad state from the previous Update. Presses are detected as up-to-down changes and
        /// trigger releases as down-to-up changes. Each state branch stores it at the end of its
        /// own input handling.
        /// </summary>
        GamePadState lastpadState;

        /// <summary>
        /// Landing rumble counter. A landing sets it to 0, and the pad vibrates while it is below
        /// 10, counting up once per Update, so each landing rumbles for ten Updates. The starting
        /// value of 50 means no rumble before the first landing.
        /// </summary>
        int vibrationTimer = 50;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // Every asset path loaded later is relative to this folder, so "Sprites\Sun" resolves
            // under Content.
            Content.RootDirectory = "Content";
            videoPlayer = new VideoPlayer();
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // The display mode is applied before base.Initialize, which leads on into LoadContent,
            // so the device is already at 1280 by 768 full screen when the render targets are
            // created.
            graphics.PreferredBackBufferWidth = screenWidth;
            graphics.PreferredBackBufferHeight = screenHeight;
            graphics.IsFullScreen = true;
            graphics.ApplyChanges();
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {

            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            spriteBatch = new SpriteBatch(GraphicsDevice);

            // The menu video serves both the main menu and the level-complete screen.
            mainMenu = Content.Load<Video>(@"MainMenu\MainMenu3");
            splashScreen = Content.Load<Texture2D>(@"MainMenu\Splash");
            flow = Content.Load<Texture2D>(@"MainMenu\flowtitle");
            newgame = Content.Load<Texture2D>(@"MainMenu\newgame");
            continuegame = Content.Load<Texture2D>(@"MainMenu\continuegame");
            options = Content.Load<Texture2D>(@"MainMenu\options");
            quitgame = Content.Load<Texture2D>(@"MainMenu\quitgame");
            bloomeffect = Content.Load<Texture2D>(@"MainMenu\bloomeffect");
            on = Content.Load<Texture2D>(@"MainMenu\on");
            off = Content.Load<Texture2D>(@"MainMenu\off");

            FXselect = Content.Load<SoundEffect>(@"Sound\Clickloud");
            FXbeep = Content.Load<SoundEffect>(@"Sound\blip-1");

            themeSong = Content.Load<Song>(@"Music\ThemeSong");

            spriteFont = Content.Load<SpriteFont>(@"Text\SpriteFont");
            spriteFont2 = Content.Load<SpriteFont>(@"Text\SpriteFont2");
            spriteFont3 = Content.Load<SpriteFont>(@"Text\SpriteFont3");

            mainMenu = Content.Load<Video>(@"MainMenu\MainMenu3");

            gameover = Content.Load<Texture2D>(@"Sprites\GameOver");

            FXteleport = Content.Load<SoundEffect>(@"Sound\teleport");

            FXjump = Content.Load<SoundEffect>(@"Sound\jump");
            FXland = Content.Load<SoundEffect>(@"Sound\CLICKloud");
            FXgo = Content.Load<SoundEffect>(@"Sound\VoxGo");
            FXblip = Content.Load<SoundEffect>(@"Sound\blip-1");
            FXcoin = Content.Load<SoundEffect>(@"Sound\coin-drop-5");

            sun = Content.Load<Texture2D>(@"Sprites\Sun");
            sky[1] = Content.Load<Texture2D>(@"Sprites\Sky1");
            sky[2] = Content.Load<Texture2D>(@"Sprites\Sky2");

            // Only player[1] is loaded; it serves purely as the size reference for collision.
            player[1] = Content.Load<Texture2D>(@"Sprites\Ball");
            ballglow[1] = Content.Load<Texture2D>(@"Sprites\Glow\Glow1");
            ballglow[2] = Content.Load<Texture2D>(@"Sprites\Glow\Glow2");
            ballglow[3] = Content.Load<Texture2D>(@"Sprites\Glow\Glow3");
            ballglow[4] = Content.Load<Texture2D>(@"Sprites\Glow\Glow4");
            ballglow[5] = Content.Load<Texture2D>(@"Sprites\Glow\Glow5");
            ballglow[6] = Content.Load<Texture2D>(@"Sprites\Glow\Glow6");

            // Platform textures by length: 1 long, 2 medium, 3 short, 4 tiny. Index 0 is left
            // empty, and the spawn tables only use 1..4.
            snowplatform[1] = Content.Load<Texture2D>(@"Sprites\SnowPlatformLong");
            snowplatform[2] = Content.Load<Texture2D>(@"Sprites\SnowPlatformMedium");
            snowplatform[3] = Content.Load<Texture2D>(@"Sprites\SnowPlatformShort");
            snowplatform[4] = Content.Load<Texture2D>(@"Sprites\SnowPlatformTiny");


            volcanoplatform[1] = Content.Load<Texture2D>(@"Sprites\VolcanoPlatformLong");
            volcanoplatform[2] = Content.Load<Texture2D>(@"Sprites\VolcanoPlatformMedium");
            volcanoplatform[3] = Content.Load<Texture2D>(@"Sprites\VolcanoPlatformShort");
            volcanoplatform[4] = Content.Load<Texture2D>(@"Sprites\VolcanoPlatformTiny");

            waterplatform[1] = Content.Load<Texture2D>(@"Sprites\WaterPlatformLong");
            waterplatform[2] = Content.Load<Texture2D>(@"Sprites\WaterPlatformMedium");
            waterplatform[3] = Content.Load<Texture2D>(@"Sprites\WaterPlatformShort");
            waterplatform[4] = Content.Load<Texture2D>(@"Sprites\WaterPlatformTiny");

            SpeedBar = Content.Load<Texture2D>(@"Sprites\HUD\SpeedStrip");
            Bar[1] = Content.Load<Texture2D>(@"Sprites\HUD\Bar1");
            Bar[2] = Content.Load<Texture2D>(@"Sprites\HUD\Bar2");
            Bar[3] = Content.Load<Texture2D>(@"Sprites\HUD\Bar3");

            //Loads animation frames

            for (int i = 100; i < 200; i++)
                background1[i] = Content.Load<Texture2D>(@"Sprites\Snow\Snow0" + i);

            // Asset names come from plain string concatenation. The snow loop above loads
            // "Snow0100" to "Snow0199". Here i = 10 gives "Teleport0010" and i = 129 gives
            // "Teleport00129". The content project must hold exactly those names, or Load throws.
            for (int i = 10; i < 130; i++)
                teleport[i] = Content.Load<Texture2D>(@"Sprites\Teleport\Teleport00" + i);

            // Loads ball frames 10..59, the same range that Update cycles ballframe through.
            for (int i = 10; i < 60; i++)
                ball[i] = Content.Load<Texture2D>(@"Sprites\Ball\Ball00" + i);

            //The Bloom Mirage effect render targets
            rTarg = new RenderTarget2D(GraphicsDevice, screenWidth, 1024, 0,
                SurfaceFormat.Color, GraphicsDevice.PresentationParameters.MultiSampleType,
                GraphicsDevice.PresentationParameters.MultiSampleQuality);
            // The scene target is 1024 rows tall, but only the top 768 are drawn into. Draw reads
            // it back through a source rectangle of screenWidth by screenHeight. Its depth buffer
            // has the same size and is bound whenever this target is.
            rTargDepth = new DepthStencilBuffer(GraphicsDevice, screenWidth, 1024,
                GraphicsDevice.DepthStencilBuffer.Format);

            // The small target holds the filtered copy. Stretching it back up to full screen in
            // Draw is what spreads the glow.
            bloomTarg = new RenderTarget2D(GraphicsDevice, 256, 256, 0, SurfaceFormat.Color,
                GraphicsDevice.PresentationParameters.MultiSampleType,
                GraphicsDevice.PresentationParameters.MultiSampleQuality);
            bloomDepth = new DepthStencilBuffer(GraphicsDevice, 256, 256, GraphicsDevice.DepthStencilBuffer.Format);

            // The effect must define parameters named mag, alpha and hirange. Draw sets them by
            // name every frame, and a missing name would fail there.
            bloomatic = Content.Load<Effect>("bloomatic");

            musicLibrary[1] = Content.Load<Song>(@"Music\Track2-Mixdown2");
            
            // Repeat is a MediaPlayer-wide setting, so both the theme and the gameplay track loop.
            MediaPlayer.IsRepeating = true;
            MediaPlayer.Play(themeSong);
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            if (GameState == "splashScreen")
            {
                // Any of the four pads can claim control by pressing Start. The loop does not stop
                // at the first match, so if several press together the highest-numbered pad ends
                // up in ControllingPlayer.
                for (PlayerIndex playerIndex = PlayerIndex.One;
                    playerIndex <= PlayerIndex.Four; playerIndex++)
                {
                    if (GamePad.GetState(playerIndex).Buttons.Start == ButtonState.Pressed)
                    {
                        ControllingPlayer = playerIndex;
                        FXbeep.Play();
                        // The state checks are separate ifs, not else-ifs, so the menu branch
                        // below runs in this same Update.
                        GameState = "mainMenu";
                    }
                }
            }

            if (GameState == "mainMenu")
            {
                videoPlayer.Play(mainMenu);

                GamePadState padState = GamePad.GetState(ControllingPlayer);

                // A move needs the button down now and up in the previous Update, so holding the
                // D-pad moves exactly one row.
                if (padState.IsButtonDown(Buttons.DPadUp) && lastpadState.IsButtonUp(Buttons.DPadUp))
                {
                    menuitem--;
                    FXbeep.Play();
                }

                if (padState.IsButtonDown(Buttons.DPadDown) && lastpadState.IsButtonUp(Buttons.DPadDown))
                {
                    menuitem++;
                    FXbeep.Play();
                }

                // The options toggle is handled before the main-page A handling further down. The
                // press that opens options sets menu to 2 only after this block has run, so it
                // does not also flip bloom.
                if (padState.IsButtonDown(Buttons.A) && lastpadState.IsButtonUp(Buttons.A))
                {
                    // Setting menu to 10 right after flipping stops the following checks, which
                    // test the flipped value, from flipping it straight back. Trace with bloom
                    // true: bloom becomes false and menu 10, the next two checks fail on menu, and
                    // the final step sets menu back to 2.
                    if (menu == 2 && menuitem == 1 && bloom) { bloom = false; menu = 10; FXbeep.Play(); }
                    if (menu == 2 && menuitem == 1 && bloom == false) { bloom = true; menu = 10; FXbeep.Play(); }
                    if (menu == 2 && menuitem == 1 && bloom == false) { bloom = true; menu = 10; FXbeep.Play(); }
                    // Restores the options page once the marker value has kept the later checks
                    // from firing.
                    if (menu == 10)
                        menu = 2;
                }


                // Wrap example: menuitem 5 on a four-row page becomes 1, and 0 becomes 4. On the
                // one-row options page every move lands back on 1.
                if (menuitem > menusize) menuitem = 1;
                if (menuitem < 1) menuitem = menusize;

                if (padState.IsButtonDown(Buttons.A) && lastpadState.IsButtonUp(Buttons.A))
                {
                    // New Game is accepted only before the first play, and Continue only after it.
                    // Both switch to gameplay and the gameplay track. No level state is reset
                    // here, so Continue resumes exactly where play stopped.
                    if (menu == 1 && menuitem == 1 && GameStarted == false) { GameState = "gameStarted"; MediaPlayer.Play(musicLibrary[1]); }
                    if (menu == 1 && menuitem == 2 && GameStarted == true) { GameState = "gameStarted"; MediaPlayer.Play(musicLibrary[1]); }
                    // Opening options also shrinks menusize to 1 and puts the cursor on the bloom
                    // row.
                    if (menu == 1 && menuitem == 3) { menu = 2; menusize = 1; menuitem = 1; FXselect.Play(); }
                    // Exit asks the game loop to close.
                    if (menu == 1 && menuitem == 4) { FXselect.Play(); this.Exit(); }
                }

                // On the main page, B resumes a started game or only plays a blip. On the options
                // page it returns to the main page with four rows and the cursor on row 1.
                if (padState.IsButtonDown(Buttons.B) && lastpadState.IsButtonUp(Buttons.B))
                {
                    if (menu == 1 && GameStarted == false)
                        FXblip.Play();
                    if (menu == 1 && GameStarted == true)
                    {
                        MediaPlayer.Play(musicLibrary[1]);
                        GameState = "gameStarted";
                    }
                    if (menu == 2) { FXselect.Play(); menu = 1; menusize = 4; menuitem = 1; }
                }
                // Stored before the gameplay branch runs. If this Update has just switched to
                // gameplay, that branch sees the same A or B as already held, so the B that
                // resumed play cannot bounce straight back to the menu.
                lastpadState = padState;

            }

            if (GameState == "gameStarted")
            {
                GameStarted = true;

                // Progress reaching 0 switches to the completion screen in this Update. The
                // running-level code further down is skipped while levelcomplete is set.
                if (levelcomplete == false && Progress == 0)
                {
                    levelcomplete = true;
                }

                if (gameoverstatus == true)
                {
                    // Sleeps the game thread for 20 seconds before exiting. The frame presented
                    // last had the game-over image drawn over it, so that image stays on screen
                    // meanwhile.
                    System.Threading.Thread.Sleep(20000);
                    this.Exit();
                }

                if (levelcomplete == true)
                {
                    // The completion screen draws the menu video behind the tallies.
                    videoPlayer.Play(mainMenu);

                    // The tallies cascade within one Update: when one finishes, scoreitem advances
                    // and the next block starts at once. Example: score 3 takes three Updates of
                    // counting, each with a coin sound, and the third also starts on attempts. A
                    // tally of 0 is skipped in the same Update.
                    if (scoreitem == 1)
                    {
                        if (chartscore < score) { chartscore += 1; FXcoin.Play(); }
                        if (chartscore >= score) { scoreitem++; }
                    }
                    if (scoreitem == 2)
                    {
                        if (chartattempts < attempts) { chartattempts += 1; FXcoin.Play(); }
                        if (chartattempts >= attempts) { scoreitem++; }
                    }
                    if (scoreitem == 3)
                    {
                        if (charthighestspeed < highestspeed) { charthighestspeed += 1; FXcoin.Play(); }
                        if (charthighestspeed >= highestspeed) { scoreitem++; }
                    }
                    if (scoreitem == 4)
                    {
                        //Continue to the next level
                        GamePadState padState = GamePad.GetState(ControllingPlayer);
                        // A is read as held, not as a fresh press, so an A held since play
                        // advances as soon as the tallies finish.
                        if (padState.IsButtonDown(Buttons.A))
                        {

                            levelcomplete = false;
                            // level is raised only here, so during the tallies the screen still
                            // shows the number of the level just finished. Going past 3 sets
                            // gameoverstatus; Draw shows it in this frame, and the next Update
                            // acts on it.
                            level++;

                            if (level == 4)
                            {
                                gameoverstatus = true;
                            }

                            // Everything a level touches goes back to its starting value so the
                            // next level begins fresh. GravityMode is set true here, so trigger
                            // switching is open from level 2 onward.
                            currentscore = 0;
                            scoremultiplier = 1;
                            score = 0;
                            highestspeed = 0;
                            PowerMode = 2;
                            ballscale = 1f;
                            balloffset = 40f;
                            GravityMode = true;
                            highestspeed = 0;
                            relativeSpeed = 0;
                            relativeProgress = 0;
                            sunPos = new Vector2(500, 50);

                            Progress = 200;
                            attempts = 0;
                            InitLevel = true;
                            chartscore = 0;
                            chartattempts = 0;
                            charthighestspeed = 0;
                            scoreitem = 1;
                            GlobalGameSpeed = 0;
                            GameSpeed = 0;
                            GameAcceleration = 0;
                            Contact = "Void";

                            backgroundtimer1 = 0;
                            backgroundframe1 = 100;

                            backgroundtimer2 = 0;
                            backgroundframe2 = 200;

                            teleportframe = 10;
                            teleporting = false;

                            ballframe = 10;

                            PowerUp1frame = 60;
                            PowerUp1Present = false;
                            PowerUpActive = false;

                            JumpDirection = "Up";
                            JumpComplete = false;
                            playerJump = false;

                            JumpSpeed = 10;
                            FallSpeed = 3;
                            FallAcceleration = 0.4f;
                            JumpAcceleration = 0.3f;

                            Obstacle1Present = false;
                            Obstacle2Present = false;
                            Obstacle3Present = false;
                            Obstacle4Present = false;
                            Obstacle5Present = false;
                            Obstacle6Present = false;
                            Obstacle7Present = false;
                            Obstacle8Present = false;
                            Obstacle9Present = false;
                            Obstacle10Present = false;

                            areaobstacle1 = 1;
                            areaobstacle2 = 1;
                            areaobstacle3 = 1;
                            areaobstacle4 = 1;
                            areaobstacle5 = 1;
                            areaobstacle6 = 1;
                            areaobstacle7 = 1;
                            areaobstacle8 = 1;
                            areaobstacle9 = 1;
                            areaobstacle10 = 1;

                            //Help Section

                            Help1 = false;
                            Help2 = false;
                            Help3 = false;
                            Help4 = false;
                            Help5 = false;
                            Help6 = false;

                            Good = false;

                        }

                    }
                }

                if (levelcomplete == false)
                {
                    if (InitLevel == true)
                    {
                        FXgo.Play();
                        // Restarts the gameplay track on every level start, including the first
                        // one after a completion screen.
                        MediaPlayer.Play(musicLibrary[1]);
                        // Each level starts faster and accelerates more: level 1 at 5 pixels per
                        // Update gaining 0.001 each Update, level 3 at 7 gaining 0.003. Level 4
                        // matches no line, so the speeds stay at the zeros set during the
                        // transition.
                        if (level == 1) { GlobalGameSpeed = 5; GameSpeed = 5; GameAcceleration = 0.001f; }
                        if (level == 2) { GlobalGameSpeed = 6; GameSpeed = 6; GameAcceleration = 0.002f; }
                        if (level == 3) { GlobalGameSpeed = 7; GameSpeed = 7; GameAcceleration = 0.003f; }

                        InitLevel = false;
                    }

                    if (level == 1)
                    {
                        // Level 1 spawn table. Each row requires the slot to be absent and its
                        // area counter to match, so a slot is placed once per area and then left
                        // to scroll. Some rows also switch hint captions or play a blip, which
                        // ties the tutorial text to a slot reaching that area.
                        if (Obstacle1Present == false && areaobstacle1 == 1) { Obstacle1Pos = new Vector2(300, 650); obstacles[1] = snowplatform[1]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 1) { Obstacle2Pos = new Vector2(900, 650); obstacles[2] = snowplatform[1]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 1) { Obstacle3Pos = new Vector2(1500, 600); obstacles[3] = snowplatform[1]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 1) { Obstacle4Pos = new Vector2(2100, 600); obstacles[4] = snowplatform[1]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 1) { Obstacle5Pos = new Vector2(2700, 500); obstacles[5] = snowplatform[1]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 1) { Obstacle6Pos = new Vector2(3300, 500); obstacles[6] = snowplatform[1]; Obstacle6Present = true; }
                        if (Obstacle7Present == false && areaobstacle7 == 1) { Obstacle7Pos = new Vector2(3900, 400); obstacles[7] = snowplatform[1]; Obstacle7Present = true; }
                        if (Obstacle8Present == false && areaobstacle8 == 1) { Obstacle8Pos = new Vector2(4500, 400); obstacles[8] = snowplatform[1]; Obstacle8Present = true; }
                        // Help1 turns on when slot 9 first appears. It turns off again when slot 2
                        // is placed in its second area.
                        if (Obstacle9Present == false && areaobstacle9 == 1) { Obstacle9Pos = new Vector2(5100, 300); obstacles[9] = snowplatform[1]; Obstacle9Present = true; Help1 = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 1) { Obstacle10Pos = new Vector2(5700, 300); obstacles[10] = snowplatform[1]; Obstacle10Present = true; }

                        if (Obstacle1Present == false && areaobstacle1 == 2) { Obstacle1Pos = new Vector2(6100, 650); obstacles[1] = snowplatform[1]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 2) { Obstacle2Pos = new Vector2(6300, 640); obstacles[2] = snowplatform[1]; Obstacle2Present = true; Help1 = false; }
                        // Good and the blip mark a stretch of the course. Slot 5 entering area 2
                        // clears Good again.
                        if (Obstacle3Present == false && areaobstacle3 == 2) { Obstacle3Pos = new Vector2(6500, 580); obstacles[3] = snowplatform[1]; Obstacle3Present = true; Good = true; FXblip.Play(); }
                        if (Obstacle4Present == false && areaobstacle4 == 2) { Obstacle4Pos = new Vector2(6700, 520); obstacles[4] = snowplatform[1]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 2) { Obstacle5Pos = new Vector2(6900, 460); obstacles[5] = snowplatform[1]; Obstacle5Present = true; Good = false; }
                        if (Obstacle6Present == false && areaobstacle6 == 2) { Obstacle6Pos = new Vector2(7100, 400); obstacles[6] = snowplatform[1]; Obstacle6Present = true; }
                        if (Obstacle7Present == false && areaobstacle7 == 2) { Obstacle7Pos = new Vector2(7300, 340); obstacles[7] = snowplatform[1]; Obstacle7Present = true; Help2 = true; FXblip.Play(); }
                        if (Obstacle8Present == false && areaobstacle8 == 2) { Obstacle8Pos = new Vector2(7500, 280); obstacles[8] = snowplatform[1]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 2) { Obstacle9Pos = new Vector2(7700, 220); obstacles[9] = snowplatform[1]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 2) { Obstacle10Pos = new Vector2(7900, 700); obstacles[10] = snowplatform[1]; Obstacle10Present = true; }

                        if (Obstacle1Present == false && areaobstacle1 == 3) { Obstacle1Pos = new Vector2(7700, 600); obstacles[1] = snowplatform[1]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 3) { Obstacle2Pos = new Vector2(7800, 400); obstacles[2] = snowplatform[2]; Obstacle2Present = true; Help2 = false; }
                        if (Obstacle3Present == false && areaobstacle3 == 3) { Obstacle3Pos = new Vector2(7800, 650); obstacles[3] = snowplatform[1]; Obstacle3Present = true; Good = true; FXblip.Play(); }
                        if (Obstacle4Present == false && areaobstacle4 == 3) { Obstacle4Pos = new Vector2(7900, 450); obstacles[4] = snowplatform[2]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 3) { Obstacle5Pos = new Vector2(7950, 500); obstacles[5] = snowplatform[1]; Obstacle5Present = true; Good = false; }
                        if (Obstacle6Present == false && areaobstacle6 == 3) { Obstacle6Pos = new Vector2(8000, 400); obstacles[6] = snowplatform[2]; Obstacle6Present = true; }
                        if (Obstacle7Present == false && areaobstacle7 == 3) { Obstacle7Pos = new Vector2(8050, 350); obstacles[7] = snowplatform[1]; Obstacle7Present = true; Help3 = true; FXblip.Play(); }
                        if (Obstacle8Present == false && areaobstacle8 == 3) { Obstacle8Pos = new Vector2(8100, 600); obstacles[8] = snowplatform[2]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 3) { Obstacle9Pos = new Vector2(8150, 450); obstacles[9] = snowplatform[1]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 3) { Obstacle10Pos = new Vector2(8200, 500); obstacles[10] = snowplatform[2]; Obstacle10Present = true; }

                        if (Obstacle1Present == false && areaobstacle1 == 4) { Obstacle1Pos = new Vector2(8150, 600); obstacles[1] = snowplatform[1]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 4) { Obstacle2Pos = new Vector2(7900, 500); obstacles[2] = snowplatform[2]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 4) { Obstacle3Pos = new Vector2(7400, 400); obstacles[3] = snowplatform[2]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 4) { Obstacle4Pos = new Vector2(7100, 300); obstacles[4] = snowplatform[2]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 4) { Obstacle5Pos = new Vector2(6700, 200); obstacles[5] = snowplatform[3]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 4) { Obstacle6Pos = new Vector2(6400, 300); obstacles[6] = snowplatform[2]; Obstacle6Present = true; Help3 = false; }
                        if (Obstacle7Present == false && areaobstacle7 == 4) { Obstacle7Pos = new Vector2(6100, 400); obstacles[7] = snowplatform[2]; Obstacle7Present = true; Good = true; FXblip.Play(); }
                        if (Obstacle8Present == false && areaobstacle8 == 4) { Obstacle8Pos = new Vector2(5600, 500); obstacles[8] = snowplatform[2]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 4) { Obstacle9Pos = new Vector2(5300, 600); obstacles[9] = snowplatform[2]; Obstacle9Present = true; Good = false; }
                        if (Obstacle10Present == false && areaobstacle10 == 4) { Obstacle10Pos = new Vector2(5100, 500); obstacles[10] = snowplatform[1]; Obstacle10Present = true; }

                        if (Obstacle1Present == false && areaobstacle1 == 5) { Obstacle1Pos = new Vector2(4700, 300); obstacles[1] = snowplatform[1]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 5) { Obstacle2Pos = new Vector2(4900, 400); obstacles[2] = snowplatform[2]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 5) { Obstacle3Pos = new Vector2(4900, 450); obstacles[3] = snowplatform[1]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 5) { Obstacle4Pos = new Vector2(5100, 300); obstacles[4] = snowplatform[2]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 5) { Obstacle5Pos = new Vector2(5000, 450); obstacles[5] = snowplatform[1]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 5) { Obstacle6Pos = new Vector2(5300, 200); obstacles[6] = snowplatform[2]; Obstacle6Present = true; Help4 = true; FXblip.Play(); }
                        if (Obstacle7Present == false && areaobstacle7 == 5) { Obstacle7Pos = new Vector2(5100, 400); obstacles[7] = snowplatform[3]; Obstacle7Present = true; }
                        if (Obstacle8Present == false && areaobstacle8 == 5) { Obstacle8Pos = new Vector2(5200, 650); obstacles[8] = snowplatform[3]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 5) { Obstacle9Pos = new Vector2(5000, 525); obstacles[9] = snowplatform[2]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 5) { Obstacle10Pos = new Vector2(4800, 300); obstacles[10] = snowplatform[1]; Obstacle10Present = true; }

                        if (Obstacle1Present == false && areaobstacle1 == 6) { Obstacle1Pos = new Vector2(4700, 250); obstacles[1] = snowplatform[1]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 6) { Obstacle2Pos = new Vector2(4950, 350); obstacles[2] = snowplatform[2]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 6) { Obstacle3Pos = new Vector2(4950, 400); obstacles[3] = snowplatform[1]; Obstacle3Present = true; Help4 = false; }
                        if (Obstacle4Present == false && areaobstacle4 == 6) { Obstacle4Pos = new Vector2(5050, 450); obstacles[4] = snowplatform[1]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 6) { Obstacle5Pos = new Vector2(5050, 500); obstacles[5] = snowplatform[2]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 6) { Obstacle6Pos = new Vector2(4800, 550); obstacles[6] = snowplatform[1]; Obstacle6Present = true; }
                        // Placing this row turns on GravityMode, so from this point in level 1 the
                        // triggers change PowerMode.
                        if (Obstacle7Present == false && areaobstacle7 == 6) { Obstacle7Pos = new Vector2(5000, 600); obstacles[7] = snowplatform[1]; Obstacle7Present = true; Help5 = true; FXblip.Play(); GravityMode = true; }
                        if (Obstacle8Present == false && areaobstacle8 == 6) { Obstacle8Pos = new Vector2(5300, 625); obstacles[8] = snowplatform[2]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 6) { Obstacle9Pos = new Vector2(5200, 650); obstacles[9] = snowplatform[1]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 6) { Obstacle10Pos = new Vector2(4900, 600); obstacles[10] = snowplatform[1]; Obstacle10Present = true; }

                        // Area 7 has rows only for slots 1 to 5, and no area goes beyond 7. So
                        // slots 6 to 10 stop after area 6, and slots 1 to 5 stop after area 7.
                        if (Obstacle1Present == false && areaobstacle1 == 7) { Obstacle1Pos = new Vector2(5000, 300); obstacles[1] = snowplatform[1]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 7) { Obstacle2Pos = new Vector2(5000, 500); obstacles[2] = snowplatform[1]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 7) { Obstacle3Pos = new Vector2(5000, 650); obstacles[3] = snowplatform[1]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 7) { Obstacle4Pos = new Vector2(5000, 550); obstacles[4] = snowplatform[1]; Obstacle4Present = true; Help5 = false; }
                        if (Obstacle5Present == false && areaobstacle5 == 7) { Obstacle5Pos = new Vector2(5000, 650); obstacles[5] = snowplatform[1]; Obstacle5Present = true; }
                    }

                    if (level == 2)
                    {
                        // Level 2 uses volcano platforms over ten areas per slot. Without a row
                        // for area 11, each slot stops being placed after its tenth pass.
                        if (Obstacle1Present == false && areaobstacle1 == 1) { Obstacle1Pos = new Vector2(300, 650); obstacles[1] = volcanoplatform[1]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 1) { Obstacle2Pos = new Vector2(1000, 575); obstacles[2] = volcanoplatform[2]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 1) { Obstacle3Pos = new Vector2(1400, 650); obstacles[3] = volcanoplatform[3]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 1) { Obstacle4Pos = new Vector2(1800, 600); obstacles[4] = volcanoplatform[2]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 1) { Obstacle5Pos = new Vector2(2000, 500); obstacles[5] = volcanoplatform[2]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 1) { Obstacle6Pos = new Vector2(2400, 650); obstacles[6] = volcanoplatform[3]; Obstacle6Present = true; }
                        if (Obstacle7Present == false && areaobstacle7 == 1) { Obstacle7Pos = new Vector2(2600, 500); obstacles[7] = volcanoplatform[2]; Obstacle7Present = true; }
                        if (Obstacle8Present == false && areaobstacle8 == 1) { Obstacle8Pos = new Vector2(3000, 400); obstacles[8] = volcanoplatform[2]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 1) { Obstacle9Pos = new Vector2(3400, 300); obstacles[9] = volcanoplatform[3]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 1) { Obstacle10Pos = new Vector2(3700, 650); obstacles[10] = volcanoplatform[2]; Obstacle10Present = true; }

                        if (Obstacle1Present == false && areaobstacle1 == 2) { Obstacle1Pos = new Vector2(3000, 600); obstacles[1] = volcanoplatform[2]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 2) { Obstacle2Pos = new Vector2(3100, 400); obstacles[2] = volcanoplatform[1]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 2) { Obstacle3Pos = new Vector2(3200, 600); obstacles[3] = volcanoplatform[3]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 2) { Obstacle4Pos = new Vector2(3300, 400); obstacles[4] = volcanoplatform[2]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 2) { Obstacle5Pos = new Vector2(3400, 500); obstacles[5] = volcanoplatform[1]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 2) { Obstacle6Pos = new Vector2(3500, 300); obstacles[6] = volcanoplatform[2]; Obstacle6Present = true; }
                        if (Obstacle7Present == false && areaobstacle7 == 2) { Obstacle7Pos = new Vector2(3600, 650); obstacles[7] = volcanoplatform[3]; Obstacle7Present = true; }
                        if (Obstacle8Present == false && areaobstacle8 == 2) { Obstacle8Pos = new Vector2(3700, 575); obstacles[8] = volcanoplatform[2]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 2) { Obstacle9Pos = new Vector2(3800, 500); obstacles[9] = volcanoplatform[2]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 2) { Obstacle10Pos = new Vector2(3900, 650); obstacles[10] = volcanoplatform[1]; Obstacle10Present = true; }

                        if (Obstacle1Present == false && areaobstacle1 == 3) { Obstacle1Pos = new Vector2(4100, 600); obstacles[1] = volcanoplatform[2]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 3) { Obstacle2Pos = new Vector2(4000, 400); obstacles[2] = volcanoplatform[2]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 3) { Obstacle3Pos = new Vector2(4200, 625); obstacles[3] = volcanoplatform[3]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 3) { Obstacle4Pos = new Vector2(4100, 400); obstacles[4] = volcanoplatform[3]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 3) { Obstacle5Pos = new Vector2(4250, 425); obstacles[5] = volcanoplatform[1]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 3) { Obstacle6Pos = new Vector2(4500, 500); obstacles[6] = volcanoplatform[1]; Obstacle6Present = true; }
                        if (Obstacle7Present == false && areaobstacle7 == 3) { Obstacle7Pos = new Vector2(4600, 300); obstacles[7] = volcanoplatform[3]; Obstacle7Present = true; }
                        if (Obstacle8Present == false && areaobstacle8 == 3) { Obstacle8Pos = new Vector2(4700, 500); obstacles[8] = volcanoplatform[2]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 3) { Obstacle9Pos = new Vector2(4600, 650); obstacles[9] = volcanoplatform[2]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 3) { Obstacle10Pos = new Vector2(4700, 300); obstacles[10] = volcanoplatform[1]; Obstacle10Present = true; }

                        if (Obstacle1Present == false && areaobstacle1 == 4) { Obstacle1Pos = new Vector2(4600, 600); obstacles[1] = volcanoplatform[3]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 4) { Obstacle2Pos = new Vector2(4600, 400); obstacles[2] = volcanoplatform[3]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 4) { Obstacle3Pos = new Vector2(4650, 625); obstacles[3] = volcanoplatform[3]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 4) { Obstacle4Pos = new Vector2(4600, 400); obstacles[4] = volcanoplatform[3]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 4) { Obstacle5Pos = new Vector2(4450, 425); obstacles[5] = volcanoplatform[2]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 4) { Obstacle6Pos = new Vector2(4450, 500); obstacles[6] = volcanoplatform[2]; Obstacle6Present = true; }
                        if (Obstacle7Present == false && areaobstacle7 == 4) { Obstacle7Pos = new Vector2(4450, 300); obstacles[7] = volcanoplatform[3]; Obstacle7Present = true; }
                        if (Obstacle8Present == false && areaobstacle8 == 4) { Obstacle8Pos = new Vector2(4300, 500); obstacles[8] = volcanoplatform[3]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 4) { Obstacle9Pos = new Vector2(4300, 650); obstacles[9] = volcanoplatform[3]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 4) { Obstacle10Pos = new Vector2(4000, 500); obstacles[10] = volcanoplatform[3]; Obstacle10Present = true; }

                        if (Obstacle1Present == false && areaobstacle1 == 5) { Obstacle1Pos = new Vector2(4600, 300); obstacles[1] = volcanoplatform[3]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 5) { Obstacle2Pos = new Vector2(4600, 500); obstacles[2] = volcanoplatform[2]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 5) { Obstacle3Pos = new Vector2(4650, 325); obstacles[3] = volcanoplatform[3]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 5) { Obstacle4Pos = new Vector2(4500, 400); obstacles[4] = volcanoplatform[4]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 5) { Obstacle5Pos = new Vector2(4450, 650); obstacles[5] = volcanoplatform[2]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 5) { Obstacle6Pos = new Vector2(4350, 400); obstacles[6] = volcanoplatform[3]; Obstacle6Present = true; }
                        if (Obstacle7Present == false && areaobstacle7 == 5) { Obstacle7Pos = new Vector2(4350, 400); obstacles[7] = volcanoplatform[3]; Obstacle7Present = true; }
                        if (Obstacle8Present == false && areaobstacle8 == 5) { Obstacle8Pos = new Vector2(4200, 600); obstacles[8] = volcanoplatform[2]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 5) { Obstacle9Pos = new Vector2(4200, 500); obstacles[9] = volcanoplatform[3]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 5) { Obstacle10Pos = new Vector2(4000, 500); obstacles[10] = volcanoplatform[3]; Obstacle10Present = true; }

                        if (Obstacle1Present == false && areaobstacle1 == 6) { Obstacle1Pos = new Vector2(4000, 500); obstacles[1] = volcanoplatform[2]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 6) { Obstacle2Pos = new Vector2(4000, 500); obstacles[2] = volcanoplatform[2]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 6) { Obstacle3Pos = new Vector2(4000, 450); obstacles[3] = volcanoplatform[3]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 6) { Obstacle4Pos = new Vector2(4000, 500); obstacles[4] = volcanoplatform[2]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 6) { Obstacle5Pos = new Vector2(4000, 500); obstacles[5] = volcanoplatform[2]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 6) { Obstacle6Pos = new Vector2(4000, 500); obstacles[6] = volcanoplatform[2]; Obstacle6Present = true; }
                        if (Obstacle7Present == false && areaobstacle7 == 6) { Obstacle7Pos = new Vector2(4000, 500); obstacles[7] = volcanoplatform[2]; Obstacle7Present = true; }
                        if (Obstacle8Present == false && areaobstacle8 == 6) { Obstacle8Pos = new Vector2(3800, 450); obstacles[8] = volcanoplatform[3]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 6) { Obstacle9Pos = new Vector2(4000, 500); obstacles[9] = volcanoplatform[2]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 6) { Obstacle10Pos = new Vector2(4000, 500); obstacles[10] = volcanoplatform[2]; Obstacle10Present = true; }

                        if (Obstacle1Present == false && areaobstacle1 == 7) { Obstacle1Pos = new Vector2(3200, 650); obstacles[1] = volcanoplatform[2]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 7) { Obstacle2Pos = new Vector2(3500, 500); obstacles[2] = volcanoplatform[2]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 7) { Obstacle3Pos = new Vector2(3600, 300); obstacles[3] = volcanoplatform[3]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 7) { Obstacle4Pos = new Vector2(3600, 400); obstacles[4] = volcanoplatform[2]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 7) { Obstacle5Pos = new Vector2(3400, 600); obstacles[5] = volcanoplatform[2]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 7) { Obstacle6Pos = new Vector2(3400, 400); obstacles[6] = volcanoplatform[2]; Obstacle6Present = true; }
                        if (Obstacle7Present == false && areaobstacle7 == 7) { Obstacle7Pos = new Vector2(3200, 575); obstacles[7] = volcanoplatform[2]; Obstacle7Present = true; }
                        if (Obstacle8Present == false && areaobstacle8 == 7) { Obstacle8Pos = new Vector2(3200, 650); obstacles[8] = volcanoplatform[3]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 7) { Obstacle9Pos = new Vector2(3000, 300); obstacles[9] = volcanoplatform[2]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 7) { Obstacle10Pos = new Vector2(2800, 200); obstacles[10] = volcanoplatform[1]; Obstacle10Present = true; }

                        if (Obstacle1Present == false && areaobstacle1 == 8) { Obstacle1Pos = new Vector2(3800, 650); obstacles[1] = volcanoplatform[2]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 8) { Obstacle2Pos = new Vector2(3800, 500); obstacles[2] = volcanoplatform[2]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 8) { Obstacle3Pos = new Vector2(3600, 300); obstacles[3] = volcanoplatform[3]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 8) { Obstacle4Pos = new Vector2(3600, 400); obstacles[4] = volcanoplatform[2]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 8) { Obstacle5Pos = new Vector2(3400, 600); obstacles[5] = volcanoplatform[2]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 8) { Obstacle6Pos = new Vector2(3400, 400); obstacles[6] = volcanoplatform[2]; Obstacle6Present = true; }
                        if (Obstacle7Present == false && areaobstacle7 == 8) { Obstacle7Pos = new Vector2(3200, 575); obstacles[7] = volcanoplatform[2]; Obstacle7Present = true; }
                        if (Obstacle8Present == false && areaobstacle8 == 8) { Obstacle8Pos = new Vector2(3200, 650); obstacles[8] = volcanoplatform[3]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 8) { Obstacle9Pos = new Vector2(3000, 300); obstacles[9] = volcanoplatform[2]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 8) { Obstacle10Pos = new Vector2(2800, 200); obstacles[10] = volcanoplatform[2]; Obstacle10Present = true; }

                        if (Obstacle1Present == false && areaobstacle1 == 9) { Obstacle1Pos = new Vector2(3200, 650); obstacles[1] = volcanoplatform[1]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 9) { Obstacle2Pos = new Vector2(3300, 500); obstacles[2] = volcanoplatform[2]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 9) { Obstacle3Pos = new Vector2(3400, 300); obstacles[3] = volcanoplatform[3]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 9) { Obstacle4Pos = new Vector2(3400, 400); obstacles[4] = volcanoplatform[2]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 9) { Obstacle5Pos = new Vector2(3200, 600); obstacles[5] = volcanoplatform[3]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 9) { Obstacle6Pos = new Vector2(3200, 400); obstacles[6] = volcanoplatform[4]; Obstacle6Present = true; }
                        if (Obstacle7Present == false && areaobstacle7 == 9) { Obstacle7Pos = new Vector2(3000, 575); obstacles[7] = volcanoplatform[1]; Obstacle7Present = true; }
                        if (Obstacle8Present == false && areaobstacle8 == 9) { Obstacle8Pos = new Vector2(3100, 650); obstacles[8] = volcanoplatform[2]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 9) { Obstacle9Pos = new Vector2(2900, 300); obstacles[9] = volcanoplatform[2]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 9) { Obstacle10Pos = new Vector2(2800, 200); obstacles[10] = volcanoplatform[1]; Obstacle10Present = true; }

                        if (Obstacle1Present == false && areaobstacle1 == 10) { Obstacle1Pos = new Vector2(2800, 650); obstacles[1] = volcanoplatform[1]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 10) { Obstacle2Pos = new Vector2(2900, 500); obstacles[2] = volcanoplatform[2]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 10) { Obstacle3Pos = new Vector2(3100, 300); obstacles[3] = volcanoplatform[3]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 10) { Obstacle4Pos = new Vector2(3100, 400); obstacles[4] = volcanoplatform[2]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 10) { Obstacle5Pos = new Vector2(2700, 600); obstacles[5] = volcanoplatform[1]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 10) { Obstacle6Pos = new Vector2(2700, 400); obstacles[6] = volcanoplatform[3]; Obstacle6Present = true; }
                        if (Obstacle7Present == false && areaobstacle7 == 10) { Obstacle7Pos = new Vector2(2500, 575); obstacles[7] = volcanoplatform[4]; Obstacle7Present = true; }
                        if (Obstacle8Present == false && areaobstacle8 == 10) { Obstacle8Pos = new Vector2(2600, 650); obstacles[8] = volcanoplatform[2]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 10) { Obstacle9Pos = new Vector2(2400, 300); obstacles[9] = volcanoplatform[1]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 10) { Obstacle10Pos = new Vector2(2300, 200); obstacles[10] = volcanoplatform[1]; Obstacle10Present = true; }
                    }

                    if (level == 3)
                    {
                        videoPlayer.Play(mainMenu);

                        // Level 3 uses water platforms over four areas per slot. Several X values
                        // lie far off screen. At a steady speed of 7, a slot placed at 12000 needs
                        // about 1530 Updates to reach the right edge at 1280.
                        if (Obstacle1Present == false && areaobstacle1 == 1) { Obstacle1Pos = new Vector2(500, 650); obstacles[1] = waterplatform[2]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 1) { Obstacle2Pos = new Vector2(1000, 500); obstacles[2] = waterplatform[2]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 1) { Obstacle3Pos = new Vector2(1400, 300); obstacles[3] = waterplatform[3]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 1) { Obstacle4Pos = new Vector2(1800, 400); obstacles[4] = waterplatform[2]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 1) { Obstacle5Pos = new Vector2(2000, 575); obstacles[5] = waterplatform[2]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 1) { Obstacle6Pos = new Vector2(2400, 650); obstacles[6] = waterplatform[3]; Obstacle6Present = true; }
                        if (Obstacle7Present == false && areaobstacle7 == 1) { Obstacle7Pos = new Vector2(2600, 500); obstacles[7] = waterplatform[2]; Obstacle7Present = true; }
                        if (Obstacle8Present == false && areaobstacle8 == 1) { Obstacle8Pos = new Vector2(3000, 300); obstacles[8] = waterplatform[2]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 1) { Obstacle9Pos = new Vector2(3400, 400); obstacles[9] = waterplatform[3]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 1) { Obstacle10Pos = new Vector2(3700, 600); obstacles[10] = waterplatform[2]; Obstacle10Present = true; }

                        if (Obstacle1Present == false && areaobstacle1 == 2) { Obstacle1Pos = new Vector2(3300, 650); obstacles[1] = waterplatform[2]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 2) { Obstacle2Pos = new Vector2(3500, 600); obstacles[2] = waterplatform[2]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 2) { Obstacle3Pos = new Vector2(4000, 500); obstacles[3] = waterplatform[3]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 2) { Obstacle4Pos = new Vector2(4300, 400); obstacles[4] = waterplatform[2]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 2) { Obstacle5Pos = new Vector2(5000, 300); obstacles[5] = waterplatform[2]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 2) { Obstacle6Pos = new Vector2(5500, 300); obstacles[6] = waterplatform[3]; Obstacle6Present = true; }
                        if (Obstacle7Present == false && areaobstacle7 == 2) { Obstacle7Pos = new Vector2(6000, 300); obstacles[7] = waterplatform[2]; Obstacle7Present = true; }
                        if (Obstacle8Present == false && areaobstacle8 == 2) { Obstacle8Pos = new Vector2(6500, 300); obstacles[8] = waterplatform[2]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 2) { Obstacle9Pos = new Vector2(7000, 300); obstacles[9] = waterplatform[3]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 2) { Obstacle10Pos = new Vector2(7500, 300); obstacles[10] = waterplatform[2]; Obstacle10Present = true; }
                        
                        if (Obstacle1Present == false && areaobstacle1 == 3) { Obstacle1Pos = new Vector2(7300, 400); obstacles[1] = waterplatform[1]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 3) { Obstacle2Pos = new Vector2(7500, 650); obstacles[2] = waterplatform[1]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 3) { Obstacle3Pos = new Vector2(8000, 450); obstacles[3] = waterplatform[1]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 3) { Obstacle4Pos = new Vector2(8300, 650); obstacles[4] = waterplatform[1]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 3) { Obstacle5Pos = new Vector2(8500, 400); obstacles[5] = waterplatform[1]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 3) { Obstacle6Pos = new Vector2(8800, 650); obstacles[6] = waterplatform[1]; Obstacle6Present = true; }
                        if (Obstacle7Present == false && areaobstacle7 == 3) { Obstacle7Pos = new Vector2(8500, 550); obstacles[7] = waterplatform[1]; Obstacle7Present = true; }
                        if (Obstacle8Present == false && areaobstacle8 == 3) { Obstacle8Pos = new Vector2(9000, 650); obstacles[8] = waterplatform[1]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 3) { Obstacle9Pos = new Vector2(9300, 450); obstacles[9] = waterplatform[1]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 3) { Obstacle10Pos = new Vector2(9500, 400); obstacles[10] = waterplatform[1]; Obstacle10Present = true; }
                    
                        if (Obstacle1Present == false && areaobstacle1 == 4) { Obstacle1Pos = new Vector2(10000, 400); obstacles[1] = waterplatform[2]; Obstacle1Present = true; }
                        if (Obstacle2Present == false && areaobstacle2 == 4) { Obstacle2Pos = new Vector2(9500, 400); obstacles[2] = waterplatform[1]; Obstacle2Present = true; }
                        if (Obstacle3Present == false && areaobstacle3 == 4) { Obstacle3Pos = new Vector2(10500, 500); obstacles[3] = waterplatform[2]; Obstacle3Present = true; }
                        if (Obstacle4Present == false && areaobstacle4 == 4) { Obstacle4Pos = new Vector2(10000, 500); obstacles[4] = waterplatform[1]; Obstacle4Present = true; }
                        if (Obstacle5Present == false && areaobstacle5 == 4) { Obstacle5Pos = new Vector2(11000, 600); obstacles[5] = waterplatform[2]; Obstacle5Present = true; }
                        if (Obstacle6Present == false && areaobstacle6 == 4) { Obstacle6Pos = new Vector2(11500, 600); obstacles[6] = waterplatform[1]; Obstacle6Present = true; }
                        if (Obstacle7Present == false && areaobstacle7 == 4) { Obstacle7Pos = new Vector2(12000, 450); obstacles[7] = waterplatform[2]; Obstacle7Present = true; }
                        if (Obstacle8Present == false && areaobstacle8 == 4) { Obstacle8Pos = new Vector2(12000, 400); obstacles[8] = waterplatform[1]; Obstacle8Present = true; }
                        if (Obstacle9Present == false && areaobstacle9 == 4) { Obstacle9Pos = new Vector2(12000, 500); obstacles[9] = waterplatform[2]; Obstacle9Present = true; }
                        if (Obstacle10Present == false && areaobstacle10 == 4) { Obstacle10Pos = new Vector2(12000, 500); obstacles[10] = waterplatform[1]; Obstacle10Present = true; }
                    }
                

                    // Acceleration continues while the previous Update's relativeSpeed is 200 or
                    // less. GameSpeed therefore grows until it rounds to 21 (relativeSpeed 210)
                    // and then holds there.
                    if (relativeSpeed <= 200) GameSpeed += GameAcceleration;

                    // Convert.ToInt16 rounds to the nearest whole number, so a GameSpeed of 5.4
                    // gives 5 and a relativeSpeed of 50.
                    relativeSpeed = Convert.ToInt16(GameSpeed);
                    relativeSpeed *= 10;
                    relativeProgress += relativeSpeed;

                    if (relativeSpeed > highestspeed) highestspeed = relativeSpeed;

                    if (level == 1)
                    {
                        // At relativeSpeed 50, 41 Updates add up to exactly 2050 and cost one unit
                        // of Progress. On level 2 at 60, passing 1850 takes 31 Updates, and the
                        // extra 10 is discarded by the reset. Higher speed means fewer Updates per
                        // unit.
                        if (relativeProgress >= 2050) { Progress--; relativeProgress = 0; }
                    }

                    if (level == 2)
                    {
                        if (relativeProgress >= 1850) { Progress--; relativeProgress = 0; }
                    }

                    if (level == 3)
                    {
                        if (relativeProgress >= 1670) { Progress--; relativeProgress = 0; }                       
                    }

                    // The sun only moves here and is only drawn on level 2.
                    sunPos.X -= 0.1f;

                    // Cycles the power-up animation through 60..119.
                    PowerUp1frame++;
                    if (PowerUp1frame == 120)
                        PowerUp1frame = 60;

                    // The snow overlay advances one frame every second Update, looping over
                    // 100..199, so a full loop lasts 200 Updates.
                    backgroundtimer1++;
                    if (backgroundtimer1 == 2)
                    {
                        backgroundframe1++;
                        if (backgroundframe1 == 200)
                            backgroundframe1 = 100;
                        backgroundtimer1 = 0;
                    }

                    ballframe++;
                    if (ballframe == 60)
                        ballframe = 10;

                    if (teleporting == true)
                    {
                        // Sound at frame 12, respawn at 90, end at 130. The world is frozen
                        // (GameSpeed 0) from the fall until the respawn, 80 Updates, and the
                        // animation runs 40 more after that.
                        teleportframe++;
                        if (teleportframe == 12)
                            FXteleport.Play();
                        if (teleportframe == 90)
                        {
                            playerPos = new Vector2(200, 200);
                            // Zeroing FallSpeed lets the respawned ball drop gently instead of
                            // carrying its old velocity; JumpSpeed goes back to its starting 10.
                            FallSpeed = 0;
                            JumpSpeed = 10;
                            // Restores the level's starting speed, so any acceleration gained
                            // before the fall is lost.
                            GameSpeed = GlobalGameSpeed;
                        }
                        if (teleportframe == 130)
                        {
                            teleportframe = 10;
                            teleporting = false;
                        }
                    }

                    // Only present slots move; an absent slot stays where it was parked.
                    if (Obstacle1Present == true) Obstacle1Pos.X -= GameSpeed;
                    if (Obstacle2Present == true) Obstacle2Pos.X -= GameSpeed;
                    if (Obstacle3Present == true) Obstacle3Pos.X -= GameSpeed;
                    if (Obstacle4Present == true) Obstacle4Pos.X -= GameSpeed;
                    if (Obstacle5Present == true) Obstacle5Pos.X -= GameSpeed;
                    if (Obstacle6Present == true) Obstacle6Pos.X -= GameSpeed;
                    if (Obstacle7Present == true) Obstacle7Pos.X -= GameSpeed;
                    if (Obstacle8Present == true) Obstacle8Pos.X -= GameSpeed;
                    if (Obstacle9Present == true) Obstacle9Pos.X -= GameSpeed;
                    if (Obstacle10Present == true) Obstacle10Pos.X -= GameSpeed;

                    // A slot that has moved its full width past the left edge is parked at
                    // ObstacleReset and advanced to its next area. The spawn table places it again
                    // on the next Update. Example: a platform 400 pixels wide is recycled once its
                    // X reaches -400.
                    if (Obstacle1Pos.X <= -obstacles[1].Width)
                    {
                        Obstacle1Pos.X = ObstacleReset.X;
                        Obstacle1Present = false;
                        areaobstacle1++;
                    };

                    if (Obstacle2Pos.X <= -obstacles[2].Width)
                    {
                        Obstacle2Pos.X = ObstacleReset.X;
                        Obstacle2Present = false;
                        areaobstacle2++;
                    };

                    if (Obstacle3Pos.X <= -obstacles[3].Width)
                    {
                        Obstacle3Pos.X = ObstacleReset.X;
                        Obstacle3Present = false;
                        areaobstacle3++;
                    };

                    if (Obstacle4Pos.X <= -obstacles[4].Width)
                    {
                        Obstacle4Pos.X = ObstacleReset.X;
                        Obstacle4Present = false;
                        areaobstacle4++;
                    };

                    if (Obstacle5Pos.X <= -obstacles[5].Width)
                    {
                        Obstacle5Pos.X = ObstacleReset.X;
                        Obstacle5Present = false;
                        areaobstacle5++;
                    };

                    if (Obstacle6Pos.X <= -obstacles[6].Width)
                    {
                        Obstacle6Pos.X = ObstacleReset.X;
                        Obstacle6Present = false;
                        areaobstacle6++;
                    };

                    if (Obstacle7Pos.X <= -obstacles[7].Width)
                    {
                        Obstacle7Pos.X = ObstacleReset.X;
                        Obstacle7Present = false;
                        areaobstacle7++;
                    };

                    if (Obstacle8Pos.X <= -obstacles[8].Width)
                    {
                        Obstacle8Pos.X = ObstacleReset.X;
                        Obstacle8Present = false;
                        areaobstacle8++;
                    };

                    if (Obstacle9Pos.X <= -obstacles[9].Width)
                    {
                        Obstacle9Pos.X = ObstacleReset.X;
                        Obstacle9Present = false;
                        areaobstacle9++;
                    };

                    if (Obstacle10Pos.X <= -obstacles[10].Width)
                    {
                        Obstacle10Pos.X = ObstacleReset.X;
                        Obstacle10Present = false;
                        areaobstacle10++;
                    };

                    // Rumble is switched off once the timer passes 9 and on while it is below 10.
                    // So the pad only rumbles for the ten Updates after a landing has reset the
                    // timer.
                    if (vibrationTimer > 9)
                        GamePad.SetVibration(ControllingPlayer, 0f, 0f);

                    if (vibrationTimer < 10)
                    {
                        GamePad.SetVibration(ControllingPlayer, 50, 50);
                        vibrationTimer++;
                    }

                    GamePadState padState = GamePad.GetState(ControllingPlayer);

                    // B during play returns to the menu with Continue preselected and the theme
                    // playing. The menu branch has already run in this Update, so the menu takes
                    // over on the next one.
                    if (padState.IsButtonDown(Buttons.B) && lastpadState.IsButtonUp(Buttons.B))
                    {
                        GameState = "mainMenu"; menuitem = 2; MediaPlayer.Play(themeSong);
                    }

                    // Starting a jump needs A held, not a fresh press, and the ball at or below
                    // its ground level. Holding A through a landing therefore starts the next jump
                    // on a following Update.
                    if (padState.IsButtonDown(Buttons.A) && playerJump == false && playerPos.Y >= GroundLevel.Y) { playerJump = true; FXjump.Play(); }

                    if (GravityMode == true)
                    {
                        // The mode changes on trigger release (up now, down last Update), one step
                        // per pull. The right trigger counts down and the left counts up, wrapping
                        // within 1..3.
                        if (padState.IsButtonUp(Buttons.RightTrigger) && lastpadState.IsButtonDown(Buttons.RightTrigger))
                        {
                            FXbeep.Play();
                            PowerMode--;
                        }

                        if (padState.IsButtonUp(Buttons.LeftTrigger) && lastpadState.IsButtonDown(Buttons.LeftTrigger))
                        {
                            FXbeep.Play();
                            PowerMode++;
                        }
                    }

                    // Wrap example: mode 3 plus one becomes 1, and mode 1 minus one becomes 3.
                    if (PowerMode < 1) PowerMode = 3;
                    if (PowerMode > 3) PowerMode = 1;

                    if (PowerMode == 1)
                    {
                        JumpAcceleration = 0.4f;
                        FallAcceleration = 0.4f;

                        if (ballscale < 1.25f)
                            ballscale += 0.01f;

                        // balloffset moves only 0.005 per Update toward 80, so going from 40 to 80
                        // takes 8000 Updates. ballscale moves 0.01 per Update, reaching 1.25 from
                        // 1 in 25.
                        if (balloffset > 80)
                            balloffset -= 0.005f;
                        if (balloffset < 80)
                            balloffset += 0.005f;
                    }
                    if (PowerMode == 2)
                    {
                        JumpAcceleration = 0.2f;
                        FallAcceleration = 0.3f;

                        if (ballscale < 1f)
                            ballscale += 0.01f;
                        if (ballscale > 1f)
                            ballscale -= 0.01f;

                        if (balloffset > 40)
                            balloffset -= 0.005f;
                        if (balloffset < 40)
                            balloffset += 0.005f;
                    }
                    if (PowerMode == 3)
                    {
                        JumpAcceleration = 0.1f;
                        FallAcceleration = 0.1f;

                        if (ballscale > 0.75f)
                            ballscale -= 0.01f;

                        if (balloffset > 0)
                            balloffset -= 0.005f;
                        if (balloffset < 0)
                            balloffset += 0.005f;
                    }

                    // Rising: JumpSpeed shrinks by JumpAcceleration each Update, twice as fast
                    // once A is released, so holding A gives a higher jump. In mode 2 (0.2) with A
                    // held, the ball rises for about 50 Updates and about 255 pixels. Releasing at
                    // once gives about 25 Updates and about 130 pixels.
                    if (playerJump == true)
                    {
                        if (JumpDirection == "Up")
                        {
                            playerPos.Y -= JumpSpeed;
                            JumpSpeed -= JumpAcceleration;
                            if (JumpSpeed <= 0)
                                JumpDirection = "Down";
                            if (padState.IsButtonUp(Buttons.A))
                                JumpSpeed -= JumpAcceleration;
                        }

                        // Runs on the Update after the landing. Resetting JumpDirection to "Up"
                        // here also keeps the Down block below from running again in the same
                        // Update.
                        if (JumpComplete == true)
                        {
                            JumpDirection = "Up";
                            playerJump = false;
                            JumpSpeed = 10;
                            JumpComplete = false;
                            FXland.Play();
                        }


                        // Coming down, speed builds by JumpAcceleration each Update and doubles
                        // that when A is up, so holding A glides down more slowly.
                        if (JumpDirection == "Down")
                        {
                            playerPos.Y += JumpSpeed;
                            JumpSpeed += JumpAcceleration;
                            if (padState.IsButtonUp(Buttons.A))
                                JumpSpeed += JumpAcceleration;

                            // Landing is tested against the GroundLevel left by the previous
                            // Update's collision pass, because this runs before the platform
                            // checks below. The ball is not snapped to that height.
                            if (playerPos.Y >= GroundLevel.Y)
                            {
                                JumpComplete = true;
                                vibrationTimer = 0;
                            }

                        }
                    }

                    //Falling off void

                    if (playerPos.Y >= 1000)
                    {
                        // Y 1000 is below the 768-pixel screen. The fall counts an attempt, parks
                        // the ball far above at -10000, freezes the scroll and starts the
                        // teleport, which later puts the ball back at (200, 200).
                        attempts++;
                        FallSpeed = 0;
                        playerPos.Y = -10000;
                        teleporting = true;
                        Contact = "Void";
                        GameSpeed = 0;

                        // Clearing every slot and area counter makes the next Update rebuild the
                        // level from its first areas. Progress and score return to their starts,
                        // while attempts keeps counting.
                        if (levelreset)
                        {
                            areaobstacle1 = 1;
                            areaobstacle2 = 1;
                            areaobstacle3 = 1;
                            areaobstacle4 = 1;
                            areaobstacle5 = 1;
                            areaobstacle6 = 1;
                            areaobstacle7 = 1;
                            areaobstacle8 = 1;
                            areaobstacle9 = 1;
                            areaobstacle10 = 1;

                            Obstacle1Present = false;
                            Obstacle2Present = false;
                            Obstacle3Present = false;
                            Obstacle4Present = false;
                            Obstacle5Present = false;
                            Obstacle6Present = false;
                            Obstacle7Present = false;
                            Obstacle8Present = false;
                            Obstacle9Present = false;
                            Obstacle10Present = false;

                            Progress = 200;
                            score = 0;

                            Help1 = false;
                            Help2 = false;
                            Help3 = false;
                            Help4 = false;
                            Help5 = false;
                            Help6 = false;

                            Good = false;
                        }
                    }

                    // Saved before the collision pass; nothing after this point reads input.
                    lastpadState = padState;

                //General Obstacle Management

                GroundLevel.Y = 1000;

                //Obstacle 1

                if (playerPos.X > Obstacle1Pos.X - player[1].Width && playerPos.X < Obstacle1Pos.X + obstacles[1].Width
                    && playerPos.Y > Obstacle1Pos.Y - 94 && playerPos.Y < Obstacle1Pos.Y + -29)
                {
                    // GroundLevel was just reset to 1000, so with no platform box around it the
                    // ball falls out. The box spans from one ball width left of the platform to
                    // its right end, and from 94 to 29 pixels above its top. A fast step can skip
                    // the box: falling from 610 to 630 past a platform at 650 leaves it (upper
                    // limit 621), and the ball keeps falling.
                    GroundLevel.Y = Obstacle1Pos.Y - player[1].Height;
                    Contact = "Obstacle1";
                    // Every Update spent inside a box adds the multiplier and then raises it. If
                    // several slots' boxes hold the ball, each adds in turn, and the slot checked
                    // last sets GroundLevel and Contact.
                    currentscore += scoremultiplier;
                    scoremultiplier++;
                }

                //Obstacle 2   
                if (playerPos.X > Obstacle2Pos.X - player[1].Width && playerPos.X < Obstacle2Pos.X + obstacles[2].Width
                   && playerPos.Y > Obstacle2Pos.Y - 94 && playerPos.Y < Obstacle2Pos.Y + -29)
                {
                    GroundLevel.Y = Obstacle2Pos.Y - player[1].Height;
                    Contact = "Obstacle2";
                    currentscore += scoremultiplier;
                    scoremultiplier++;
                }

                //Obstacle 3
                if (playerPos.X > Obstacle3Pos.X - player[1].Width && playerPos.X < Obstacle3Pos.X + obstacles[3].Width
                && playerPos.Y > Obstacle3Pos.Y - 94 && playerPos.Y < Obstacle3Pos.Y + -29)
                {
                    GroundLevel.Y = Obstacle3Pos.Y - player[1].Height;
                    Contact = "Obstacle3";
                    currentscore += scoremultiplier;
                    scoremultiplier++;
                }

                //Obstacle 4
                if (playerPos.X > Obstacle4Pos.X - player[1].Width && playerPos.X < Obstacle4Pos.X + obstacles[4].Width
                   && playerPos.Y > Obstacle4Pos.Y - 94 && playerPos.Y < Obstacle4Pos.Y + -29)
                {
                    GroundLevel.Y = Obstacle4Pos.Y - player[1].Height;
                    Contact = "Obstacle4";
                    currentscore += scoremultiplier;
                    scoremultiplier++;
                }

                //Obstacle 5
                if (playerPos.X > Obstacle5Pos.X - player[1].Width && playerPos.X < Obstacle5Pos.X + obstacles[5].Width
                   && playerPos.Y > Obstacle5Pos.Y - 94 && playerPos.Y < Obstacle5Pos.Y + -29)
                {
                    GroundLevel.Y = Obstacle5Pos.Y - player[1].Height;
                    Contact = "Obstacle5";
                    currentscore += scoremultiplier;
                    scoremultiplier++;
                }

                //Obstacle 6
                if (playerPos.X > Obstacle6Pos.X - player[1].Width && playerPos.X < Obstacle6Pos.X + obstacles[6].Width
                   && playerPos.Y > Obstacle6Pos.Y - 94 && playerPos.Y < Obstacle6Pos.Y + -29)
                {
                    GroundLevel.Y = Obstacle6Pos.Y - player[1].Height;
                    Contact = "Obstacle6";
                    currentscore += scoremultiplier;
                    scoremultiplier++;
                }

                //Obstacle 7
                if (playerPos.X > Obstacle7Pos.X - player[1].Width && playerPos.X < Obstacle7Pos.X + obstacles[7].Width
                   && playerPos.Y > Obstacle7Pos.Y - 94 && playerPos.Y < Obstacle7Pos.Y + -29)
                {
                    GroundLevel.Y = Obstacle7Pos.Y - player[1].Height;
                    Contact = "Obstacle7";
                    currentscore += scoremultiplier;
                    scoremultiplier++;
                }

                // Obstacle 8
                if (playerPos.X > Obstacle8Pos.X - player[1].Width && playerPos.X < Obstacle8Pos.X + obstacles[8].Width
                   && playerPos.Y > Obstacle8Pos.Y - 94 && playerPos.Y < Obstacle8Pos.Y + -29)
                {
                    GroundLevel.Y = Obstacle8Pos.Y - player[1].Height;
                    Contact = "Obstacle8";
                    currentscore += scoremultiplier;
                    scoremultiplier++;
                }

                //Obstacle 9
                if (playerPos.X > Obstacle9Pos.X - player[1].Width && playerPos.X < Obstacle9Pos.X + obstacles[9].Width
                   && playerPos.Y > Obstacle9Pos.Y - 94 && playerPos.Y < Obstacle9Pos.Y + -29)
                {
                    GroundLevel.Y = Obstacle9Pos.Y - player[1].Height;
                    Contact = "Obstacle9";
                    currentscore += scoremultiplier;
                    scoremultiplier++;
                }

                //Obstacle 10
                if (playerPos.X > Obstacle10Pos.X - player[1].Width && playerPos.X < Obstacle10Pos.X + obstacles[10].Width
                   && playerPos.Y > Obstacle10Pos.Y - 94 && playerPos.Y < Obstacle10Pos.Y + -29)
                {
                    // Slot 10 is checked last, so its ground level wins whenever its box overlaps
                    // another slot's.
                    GroundLevel.Y = Obstacle10Pos.Y - player[1].Height;
                    Contact = "Obstacle10";
                    currentscore += scoremultiplier;
                    scoremultiplier++;
                }



                // Example: a ball resting just below its ground level keeps the multiplier
                // growing, adding 1, 2, 3 and 4 over four Updates to reach 10 and one point. A
                // ball exactly at ground level has its multiplier reset by the fall step each
                // Update, so it adds 1 per Update and scores every tenth.
                if (currentscore >= 10) {
                    score++;
                    currentscore = 0;
                    scoremultiplier = 1;
                    FXcoin.Play();
                }

                //Core: End Jump Box
                if (playerPos.Y <= GroundLevel.Y & playerJump == false)
                {
                    // Outside a jump the ball moves first and then speeds up, so each Update falls
                    // FallAcceleration further than the last. Any fall step resets the score
                    // multiplier.
                    playerPos.Y += FallSpeed;
                    FallSpeed += FallAcceleration;
                    scoremultiplier = 1;
                }

                // Zeroing FallSpeed at or below ground makes the next fall start from rest. The
                // ball keeps any overshoot, so it may rest slightly below its ground level.
                if (playerPos.Y >= GroundLevel.Y)
                    FallSpeed = 0;

                }
            }

            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            if (GameState == "splashScreen")
            {
                spriteBatch.Begin();

                // The splash image is stretched to the full screen size.
                spriteBatch.Draw(splashScreen, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);

                spriteBatch.End();
            }

            if (GameState == "mainMenu")
            {
                // The device's own depth buffer is saved so it can be restored after drawing
                // through the bloom targets.
                DepthStencilBuffer temp = GraphicsDevice.DepthStencilBuffer;
                if (bloom)
                {
                    // With bloom on, the menu is drawn into rTarg instead of the back buffer, and
                    // the bloom step below builds the final image from it.
                    GraphicsDevice.DepthStencilBuffer = rTargDepth;
                    GraphicsDevice.SetRenderTarget(0, rTarg);
                }

                spriteBatch.Begin();

                if (videoPlayer.State == MediaState.Playing)
                {
                    spriteBatch.Draw(videoPlayer.GetTexture(), new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                }

                spriteBatch.Draw(flow, new Vector2(100, 200), Color.White);

                // Row tints: yellow marks the cursor. Once the game has started, New Game is drawn
                // red under the cursor and gray otherwise, since it is no longer accepted. Before
                // that, Continue is gray, or red under the cursor.
                if (menu == 1) 
                { 

                    if (menuitem == 1) 
                    {
                        if (GameStarted == false) spriteBatch.Draw(newgame, new Vector2(150, 300), Color.Yellow);
                        if (GameStarted == true) spriteBatch.Draw(newgame, new Vector2(150, 300), Color.Red);
                        if (GameStarted == true) spriteBatch.Draw(continuegame, new Vector2(150, 375), Color.White);
                        if (GameStarted == false) spriteBatch.Draw(continuegame, new Vector2(150, 375), Color.Gray);
                        spriteBatch.Draw(options, new Vector2(150, 450), Color.White);                        
                        spriteBatch.Draw(quitgame, new Vector2(150, 525), Color.White);

                            
                    }
                    if (menuitem == 2) 
                    {
                        if (GameStarted == false) spriteBatch.Draw(newgame, new Vector2(150, 300), Color.White);
                        if (GameStarted == true) spriteBatch.Draw(newgame, new Vector2(150, 300), Color.Gray);
                        if (GameStarted == true) spriteBatch.Draw(continuegame, new Vector2(150, 375), Color.Yellow);
                        if (GameStarted == false) spriteBatch.Draw(continuegame, new Vector2(150, 375), Color.Red);
                        spriteBatch.Draw(options, new Vector2(150, 450), Color.White);                        
                        spriteBatch.Draw(quitgame, new Vector2(150, 525), Color.White);
     
                    }
                    if (menuitem == 3) 
                    { 
                        if (GameStarted == false) spriteBatch.Draw(newgame, new Vector2(150, 300), Color.White);
                        if (GameStarted == true) spriteBatch.Draw(newgame, new Vector2(150, 300), Color.Gray);
                        if (GameStarted == true) spriteBatch.Draw(continuegame, new Vector2(150, 375), Color.White);
                        if (GameStarted == false) spriteBatch.Draw(continuegame, new Vector2(150, 375), Color.Gray);
                        spriteBatch.Draw(options, new Vector2(150, 450), Color.Yellow);                        
                        spriteBatch.Draw(quitgame, new Vector2(150, 525), Color.White);
                    }

                    if (menuitem == 4) 
                    {
                        if (GameStarted == false) spriteBatch.Draw(newgame, new Vector2(150, 300), Color.White);
                        if (GameStarted == true) spriteBatch.Draw(newgame, new Vector2(150, 300), Color.Gray);
                        if (GameStarted == true) spriteBatch.Draw(continuegame, new Vector2(150, 375), Color.White);
                        if (GameStarted == false) spriteBatch.Draw(continuegame, new Vector2(150, 375), Color.Gray);
                        spriteBatch.Draw(options, new Vector2(150, 450), Color.White);                        
                        spriteBatch.Draw(quitgame, new Vector2(150, 525), Color.Yellow);      
                    }
                }

                if (menu == 2)
                {
                        // The options page has one row: the bloom label with on or off beside it,
                        // both yellow since the cursor is always on that row.
                        if (menuitem == 1)
                        {
                            spriteBatch.Draw(bloomeffect, new Vector2(150, 300), Color.Yellow);
                            if (bloom) spriteBatch.Draw(on, new Vector2(450, 300), Color.Yellow);
                            if (bloom == false) spriteBatch.Draw(off, new Vector2(450, 300), Color.Yellow);

                        }
                   
                }



                spriteBatch.End();

                // Bloom step: the scene in rTarg is drawn shrunk into the 256 by 256 target
                // through the first pass of the bloomatic effect. Then both go to the back buffer,
                // the sharp scene first and the small filtered copy stretched over it additively.
                if (bloom)
                {
                    GraphicsDevice.DepthStencilBuffer = bloomDepth;
                    GraphicsDevice.SetRenderTarget(0, bloomTarg);
                    GraphicsDevice.Clear(Color.Black);

                    // alpha is cos(alphaFrame)*0.3+0.3, which is 0.6 while alphaFrame is 0.
                    bloomatic.Parameters["mag"].SetValue(0.008f);
                    bloomatic.Parameters["alpha"].SetValue(
                        (float)(Math.Cos(alphaFrame) * 0.3 + 0.3));
                    bloomatic.Parameters["hirange"].SetValue(HiRange);
                    bloomatic.Begin();
                    // SpriteBlendMode.None writes source pixels straight into the small target
                    // without blending. SaveStateMode.SaveState restores the device state the
                    // batch changed once it ends.
                    spriteBatch.Begin(SpriteBlendMode.None, SpriteSortMode.Deferred, SaveStateMode.SaveState);
                    EffectPass pass = bloomatic.CurrentTechnique.Passes[0];
                    pass.Begin();
                    // The source rectangle takes only the 1280 by 768 region of the 1024-row
                    // target and scales it to 256 by 256, five times smaller across and three
                    // times smaller down.
                    spriteBatch.Draw(rTarg.GetTexture(), new Rectangle(0, 0, 256, 256),
                        new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                    pass.End();
                    spriteBatch.End();
                    bloomatic.End();

                    // Putting back the saved depth buffer and a null target returns drawing to the
                    // back buffer before the two final passes.
                    GraphicsDevice.DepthStencilBuffer = temp;
                    GraphicsDevice.SetRenderTarget(0, null);
                    spriteBatch.Begin();
                    spriteBatch.Draw(rTarg.GetTexture(), new Rectangle(0, 0, screenWidth, screenHeight),
                        new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                    spriteBatch.End();
                    // Additive blending adds the stretched glow onto the sharp scene, so it only
                    // ever brightens pixels.
                    spriteBatch.Begin(SpriteBlendMode.Additive);
                    spriteBatch.Draw(bloomTarg.GetTexture(), new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                    spriteBatch.End();
                }

            }

            if (GameState == "gameStarted")
            {

                // Cleared before any target switch, so this colour fills the back buffer rather
                // than rTarg.
                GraphicsDevice.Clear(Color.CornflowerBlue);

                // Draw the background   
                DepthStencilBuffer temp = GraphicsDevice.DepthStencilBuffer;
                if (bloom)
                {
                    GraphicsDevice.DepthStencilBuffer = rTargDepth;
                    GraphicsDevice.SetRenderTarget(0, rTarg);
                }

                spriteBatch.Begin();

                if (levelcomplete == false)
                {

                    // Level 3 reuses the first sky with an indigo tint.
                    if (level == 1) spriteBatch.Draw(sky[1], new Rectangle(0, 0, screenWidth, screenHeight), Color.AliceBlue);
                    if (level == 2) spriteBatch.Draw(sky[2], new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                    if (level == 3) spriteBatch.Draw(sky[1], new Rectangle(0, 0, screenWidth, screenHeight), Color.Indigo);

                    if (level == 2) spriteBatch.Draw(sun, sunPos, Color.White);

                    // A present slot draws orange when Contact names it as the last one touched,
                    // otherwise white. Slot 10's untouched tint is yellow instead.
                    if (Obstacle1Present == true && Contact == "Obstacle1") spriteBatch.Draw(obstacles[1], Obstacle1Pos, Color.Orange);
                    else if (Obstacle1Present == true) spriteBatch.Draw(obstacles[1], Obstacle1Pos, Color.White);

                    if (Obstacle2Present == true && Contact == "Obstacle2") spriteBatch.Draw(obstacles[2], Obstacle2Pos, Color.Orange);
                    else if (Obstacle2Present == true) spriteBatch.Draw(obstacles[2], Obstacle2Pos, Color.White);

                    if (Obstacle3Present == true && Contact == "Obstacle3") spriteBatch.Draw(obstacles[3], Obstacle3Pos, Color.Orange);
                    else if (Obstacle3Present == true) spriteBatch.Draw(obstacles[3], Obstacle3Pos, Color.White);

                    if (Obstacle4Present == true && Contact == "Obstacle4") spriteBatch.Draw(obstacles[4], Obstacle4Pos, Color.Orange);
                    else if (Obstacle4Present == true) spriteBatch.Draw(obstacles[4], Obstacle4Pos, Color.White);

                    if (Obstacle5Present == true && Contact == "Obstacle5") spriteBatch.Draw(obstacles[5], Obstacle5Pos, Color.Orange);
                    else if (Obstacle5Present == true) spriteBatch.Draw(obstacles[5], Obstacle5Pos, Color.White);

                    if (Obstacle6Present == true && Contact == "Obstacle6") spriteBatch.Draw(obstacles[6], Obstacle6Pos, Color.Orange);
                    else if (Obstacle6Present == true) spriteBatch.Draw(obstacles[6], Obstacle6Pos, Color.White);

                    if (Obstacle7Present == true && Contact == "Obstacle7") spriteBatch.Draw(obstacles[7], Obstacle7Pos, Color.Orange);
                    else if (Obstacle7Present == true) spriteBatch.Draw(obstacles[7], Obstacle7Pos, Color.White);

                    if (Obstacle8Present == true && Contact == "Obstacle8") spriteBatch.Draw(obstacles[8], Obstacle8Pos, Color.Orange);
                    else if (Obstacle8Present == true) spriteBatch.Draw(obstacles[8], Obstacle8Pos, Color.White);

                    if (Obstacle9Present == true && Contact == "Obstacle9") spriteBatch.Draw(obstacles[9], Obstacle9Pos, Color.Orange);
                    else if (Obstacle9Present == true) spriteBatch.Draw(obstacles[9], Obstacle9Pos, Color.White);

                    if (Obstacle10Present == true && Contact == "Obstacle10") spriteBatch.Draw(obstacles[10], Obstacle10Pos, Color.Orange);
                    else if (Obstacle10Present == true) spriteBatch.Draw(obstacles[10], Obstacle10Pos, Color.Yellow);

                    // Glow follows GameSpeed in bands of one from 12 to 18: a speed of 14.5
                    // selects ballglow[3], and below 12 or from 18 up no glow is drawn. Only
                    // PowerMode 2 shows glow.
                    if (PowerMode == 2)
                    {
                        // balloffset is the sprite origin, so it shifts where the ball image sits
                        // relative to playerPos and is the point the scale is applied about.
                        spriteBatch.Draw(ball[ballframe], new Vector2(playerPos.X, playerPos.Y), null, Color.Orange, 0f, new Vector2(balloffset, balloffset), ballscale, SpriteEffects.None, 0);

                        if (GameSpeed >= 12 & GameSpeed < 13)
                            spriteBatch.Draw(ballglow[1], new Vector2(playerPos.X, playerPos.Y), null, Color.Red, 0f, new Vector2(balloffset, balloffset), ballscale, SpriteEffects.None, 0);
                        if (GameSpeed >= 13 & GameSpeed < 14)
                            spriteBatch.Draw(ballglow[2], new Vector2(playerPos.X, playerPos.Y), null, Color.Red, 0f, new Vector2(balloffset, balloffset), ballscale, SpriteEffects.None, 0);
                        if (GameSpeed >= 14 & GameSpeed < 15)
                            spriteBatch.Draw(ballglow[3], new Vector2(playerPos.X, playerPos.Y), null, Color.Red, 0f, new Vector2(balloffset, balloffset), ballscale, SpriteEffects.None, 0);
                        if (GameSpeed >= 15 & GameSpeed < 16)
                            spriteBatch.Draw(ballglow[4], new Vector2(playerPos.X, playerPos.Y), null, Color.Red, 0f, new Vector2(balloffset, balloffset), ballscale, SpriteEffects.None, 0);
                        if (GameSpeed >= 16 & GameSpeed < 17)
                            spriteBatch.Draw(ballglow[5], new Vector2(playerPos.X, playerPos.Y), null, Color.Red, 0f, new Vector2(balloffset, balloffset), ballscale, SpriteEffects.None, 0);
                        if (GameSpeed >= 17 & GameSpeed < 18)
                            spriteBatch.Draw(ballglow[6], new Vector2(playerPos.X, playerPos.Y), null, Color.Red, 0f, new Vector2(balloffset, balloffset), ballscale, SpriteEffects.None, 0);
                    }
                    // Modes 1 and 3 draw the ball 8 pixels higher and 10 pixels lower than mode 2,
                    // with lime and red tints and no glow.
                    if (PowerMode == 1)
                        spriteBatch.Draw(ball[ballframe], new Vector2(playerPos.X, playerPos.Y - 8), null, Color.Lime, 0f, new Vector2(balloffset, balloffset), ballscale, SpriteEffects.None, 0);
                    if (PowerMode == 3)
                        spriteBatch.Draw(ball[ballframe], new Vector2(playerPos.X, playerPos.Y + 10), null, Color.Red, 0f, new Vector2(balloffset, balloffset), ballscale, SpriteEffects.None, 0);

                    if (PowerUp1Present == true)
                        spriteBatch.Draw(PowerUp1[PowerUp1frame], PowerUp1Pos, null, Color.Violet, 0f, new Vector2(100, 100), 0.7f, SpriteEffects.None, 0);

                    if (teleporting == true)
                        spriteBatch.Draw(teleport[teleportframe], new Vector2(teleportPos.X, teleportPos.Y), Color.Yellow);

                    // The snow overlay is drawn after the ball and platforms, so it lies in front
                    // of them, and it is 50 pixels wider than the screen. Levels 2 and 3 reuse it
                    // tinted red and indigo.
                    if (level == 1) spriteBatch.Draw(background1[backgroundframe1], new Rectangle(0, 0, screenWidth + 50, screenHeight), Color.White);
                    if (level == 2) spriteBatch.Draw(background1[backgroundframe1], new Rectangle(0, 0, screenWidth + 50, screenHeight), Color.Red);
                    if (level == 3) spriteBatch.Draw(background1[backgroundframe1], new Rectangle(0, 0, screenWidth + 50, screenHeight), Color.Indigo);

                    //DRAW SPEED BAR
                    spriteBatch.Draw(SpeedBar, new Rectangle(170, 60, 200, 30), Color.White);

                    // The fill width is relativeSpeed in pixels inside a 200-wide frame. At 120 it
                    // fills 120 pixels with Bar[2]; from 150 it switches to Bar[1].
                    if (relativeSpeed < 150) spriteBatch.Draw(Bar[2], new Rectangle(170, 60, relativeSpeed, 30), Color.White);
                    if (relativeSpeed >= 150) spriteBatch.Draw(Bar[1], new Rectangle(170, 60, relativeSpeed, 30), Color.White);

                    spriteBatch.DrawString(spriteFont2, "SPEED", new Vector2(90, 57), Color.White);

                    //DRAW PROGRESS BAR
                    spriteBatch.Draw(SpeedBar, new Rectangle(970, 60, 200, 30), Color.White);

                    // The progress fill shrinks as Progress counts down from 200 and switches to
                    // Bar[2] below 30.
                    if (Progress < 30) spriteBatch.Draw(Bar[2], new Rectangle(970, 60, Progress, 30), Color.White);
                    if (Progress >= 30) spriteBatch.Draw(Bar[3], new Rectangle(970, 60, Progress, 30), Color.White);

                    spriteBatch.DrawString(spriteFont2, "PROGRESS", new Vector2(850, 57), Color.White);

                    spriteBatch.DrawString(spriteFont, "ATTEMPTS: " + attempts, new Vector2(500, 50), Color.White);

                    spriteBatch.DrawString(spriteFont3, "SCORE: " + score, new Vector2(70, 760-90), Color.White);

                    //HELP SECTION
                    if (Help1 == true)
                        spriteBatch.DrawString(spriteFont2, "Tap 'A' to Jump", new Vector2(530, 150), Color.White);

                    if (Help2 == true)
                        spriteBatch.DrawString(spriteFont2, "Press and Hold 'A' to Jump Further", new Vector2(445, 150), Color.White);

                    if (Help3 == true)
                        spriteBatch.DrawString(spriteFont2, "Hold 'A' for the Duration of these Jumps", new Vector2(410, 150), Color.White);

                    if (Help4 == true)
                        spriteBatch.DrawString(spriteFont2, "Falling too hard onto ledges may cause you to slip off", new Vector2(310, 150), Color.White);

                    if (Help5 == true)
                        spriteBatch.DrawString(spriteFont2, "Use 'Left Trigger' and 'Right Trigger' to Switch Between Gravity Modes", new Vector2(250, 150), Color.White);

                    if (Good == true)
                        spriteBatch.DrawString(spriteFont2, "GOOD!", new Vector2(580, 150), Color.White);

                }

                // Shown while the tallies roll. level still holds the finished level's number,
                // because it is only raised when A is pressed.
                if (levelcomplete == true)
                {
                    spriteBatch.Draw(videoPlayer.GetTexture(), new Rectangle(0, 0, screenWidth, screenHeight), Color.White);

                    if (level == 1) spriteBatch.DrawString(spriteFont, "LEVEL 1 COMPLETE", new Vector2(450, 100), Color.White);
                    if (level == 2) spriteBatch.DrawString(spriteFont, "LEVEL 2 COMPLETE", new Vector2(450, 100), Color.White);
                    if (level == 3) spriteBatch.DrawString(spriteFont, "LEVEL 3 COMPLETE", new Vector2(450, 100), Color.White);

                    spriteBatch.DrawString(spriteFont2, "Total Score: " + chartscore, new Vector2(510, 300), Color.White);
                    spriteBatch.DrawString(spriteFont2, "Attempts: " + chartattempts, new Vector2(510, 400), Color.White);
                    spriteBatch.DrawString(spriteFont2, "Highest Speed: " + charthighestspeed, new Vector2(510, 500), Color.White);
                    spriteBatch.DrawString(spriteFont2, "PRESS 'A' TO CONTINUE TO NEXT LEVEL", new Vector2(410, 700), Color.White);

                }

                // Drawn last within the batch, so the game-over image covers the whole scene.
                if (gameoverstatus == true)
                {
                      spriteBatch.Draw(gameover, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                   
                }

                spriteBatch.End();

                // Same bloom step as the menu: shrink the scene through the effect into bloomTarg,
                // then draw the sharp scene and the stretched glow additively to the back buffer.
                if (bloom)
                {
                    GraphicsDevice.DepthStencilBuffer = bloomDepth;
                    GraphicsDevice.SetRenderTarget(0, bloomTarg);
                    GraphicsDevice.Clear(Color.Black);

                    bloomatic.Parameters["mag"].SetValue(0.008f);
                    bloomatic.Parameters["alpha"].SetValue(
                        (float)(Math.Cos(alphaFrame) * 0.3 + 0.3));
                    bloomatic.Parameters["hirange"].SetValue(HiRange);
                    bloomatic.Begin();
                    spriteBatch.Begin(SpriteBlendMode.None, SpriteSortMode.Deferred, SaveStateMode.SaveState);
                    EffectPass pass = bloomatic.CurrentTechnique.Passes[0];
                    pass.Begin();
                    spriteBatch.Draw(rTarg.GetTexture(), new Rectangle(0, 0, 256, 256),
                        new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                    pass.End();
                    spriteBatch.End();
                    bloomatic.End();

                    GraphicsDevice.DepthStencilBuffer = temp;
                    GraphicsDevice.SetRenderTarget(0, null);
                    spriteBatch.Begin();
                    spriteBatch.Draw(rTarg.GetTexture(), new Rectangle(0, 0, screenWidth, screenHeight),
                        new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                    spriteBatch.End();
                    spriteBatch.Begin(SpriteBlendMode.Additive);
                    spriteBatch.Draw(bloomTarg.GetTexture(), new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                    spriteBatch.End();
                }
            }
            base.Draw(gameTime);
        }
    }
}
