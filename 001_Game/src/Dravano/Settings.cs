/*
 * Holds the game's tunable numbers, colours, strings and on/off flags as per-user settings on top
 * of ApplicationSettingsBase, all reached through one shared instance returned by Default. Each
 * property reads and writes the base indexer under a key spelled exactly like its own name. A read
 * returns the user's stored value when one exists; otherwise it returns the DefaultSettingValue
 * string, converted to the property's type. Game objects read these values where they need them:
 * Poacher copies some in its constructor and its field initializer, and reads others on every
 * move. A setter changes only the in-memory value until the base class's Save is called.
 */
namespace Dravano {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator"
, "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// The static initializer builds this object once, on first use of the type. Synchronized
        /// marks that same instance so indexer reads and writes are serialized across threads, and
        /// it returns the instance, which is why the cast back to Settings succeeds.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Every caller goes through this getter, so all code shares one set of values. A setter
        /// called anywhere is seen by every later read, and no copies of this class are made
        /// elsewhere.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Gravity defaults to 60. With no stored user value, the double converter parses this
        /// string on the first read. The indexer key must match the property name letter for
        /// letter; a mismatched key makes the base class throw on lookup instead of falling back to
        /// the default.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double Gravity {
            get {
                // The unboxing cast must match the declared type. A double stored under this key
                // and unboxed as int would throw InvalidCastException, so the attribute string,
                // the property type and both casts must change together.
                return ((double)(this["Gravity"]));
            }
            // Assigning through the indexer raises the base class's SettingChanging event before
            // the value is stored and PropertyChanged after it. The new value stays in memory
            // until Save writes it to the user-scoped configuration.
            set {
                this["Gravity"] = value;
            }
        }
        
        /// <summary>
        /// Default 100. Poacher's constructor copies this into the poacher's own Friction field, so
        /// a runtime change affects only poachers created after it; existing ones keep their copied
        /// double.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double Friction {
            get {
                return ((double)(this["Friction"]));
            }
            set {
                this["Friction"] = value;
            }
        }

        /// <summary>
        /// The player's horizontal cap defaults to 10, the same number as DefaultVMaxY and
        /// StoneVelX. The poacher counterpart, PoacherVMaxX, defaults to 3.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double PlayerVMaxX {
            get {
                return ((double)(this["PlayerVMaxX"]));
            }
            set {
                this["PlayerVMaxX"] = value;
            }
        }
        
        /// <summary>
        /// Default 120, against PoacherAccX at 100 and FoxAccX at 200. Poacher passes its own
        /// counterpart as the second argument of Move_Jump, which Move calls after base.Move.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double PlayerAccX {
            get {
                return ((double)(this["PlayerAccX"]));
            }
            set {
                this["PlayerAccX"] = value;
            }
        }

        /// <summary>
        /// The default is negative, -7.66, and the sign is stored exactly as written. Poacher
        /// passes its own negative counterpart, PoacherJumpVelX at -6.5, unchanged to Move_Jump, so
        /// the meaning of the sign is decided inside that method.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("-7.66")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double PlayerJumpVelX {
            get {
                return ((double)(this["PlayerJumpVelX"]));
            }
            set {
                this["PlayerJumpVelX"] = value;
            }
        }

        /// <summary>
        /// Default 6. The other lifetimes are ArrowLifeTime at 3 and ParticleLifeTime at 0.5. All
        /// are doubles with no unit of their own; they take whatever unit the consuming timer
        /// counts in, in the same way PoacherShotInterval is handed straight to a Timer.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double StoneLifeTime {
            get {
                return ((double)(this["StoneLifeTime"]));
            }
            set {
                this["StoneLifeTime"] = value;
            }
        }
        
        /// <summary>
        /// Default 10, the same number as ArrowVelX. StoneVelY below defaults to -1, so the pair
        /// reads as (10, -1) together.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double StoneVelX {
            get {
                return ((double)(this["StoneVelX"]));
            }
            set {
                this["StoneVelX"] = value;
            }
        }
        
        /// <summary>
        /// This is the only negative velocity default apart from the two jump values. The double
        /// converter parses "-1" with its sign intact.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double StoneVelY {
            get {
                return ((double)(this["StoneVelY"]));
            }
            set {
                this["StoneVelY"] = value;
            }
        }

        /// <summary>
        /// Poacher builds its VMax as the vector (PoacherVMaxX, DefaultVMaxY), which is (3, 10)
        /// with the defaults. Changing this value therefore also changes the poacher's vertical
        /// cap, for poachers constructed after the change.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double DefaultVMaxY {
            get {
                return ((double)(this["DefaultVMaxY"]));
            }
            set {
                this["DefaultVMaxY"] = value;
            }
        }
        
        /// <summary>
        /// Default 5, a single acceleration with no axis suffix. The caps that follow are split by
        /// axis: HawkVMaxX at 2 and HawkVMaxY at 1.5.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double HawkAcc {
            get {
                return ((double)(this["HawkAcc"]));
            }
            set {
                this["HawkAcc"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double HawkVMaxX {
            get {
                return ((double)(this["HawkVMaxX"]));
            }
            set {
                this["HawkVMaxX"] = value;
            }
        }
        
        /// <summary>
        /// Default 1.5, lower than HawkVMaxX at 2. Both hawk caps are well below the player's
        /// horizontal cap of 10.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double HawkVMaxY {
            get {
                return ((double)(this["HawkVMaxY"]));
            }
            set {
                this["HawkVMaxY"] = value;
            }
        }

        /// <summary>
        /// Default 200, the largest acceleration here, while FoxVMaxX is only 4. If velocity grows
        /// by acceleration times elapsed time, a fox reaches its cap after 4/200 = 0.02 units of
        /// time, against the player's 10/120 ≈ 0.083.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double FoxAccX {
            get {
                return ((double)(this["FoxAccX"]));
            }
            set {
                this["FoxAccX"] = value;
            }
        }

        /// <summary>
        /// Default 4, between the poacher's cap of 3 and the player's cap of 10.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double FoxVMaxX {
            get {
                return ((double)(this["FoxVMaxX"]));
            }
            set {
                this["FoxVMaxX"] = value;
            }
        }
        
        /// <summary>
        /// Default 10. Poacher's Shot gives Arrow only a direction sign: -1 when facing left, +1
        /// for any other facing. The shot starts at the front position, raised by 0.4 of the
        /// poacher's rectangle height.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double ArrowVelX {
            get {
                return ((double)(this["ArrowVelX"]));
            }
            set {
                this["ArrowVelX"] = value;
            }
        }
        
        /// <summary>
        /// Read once, in Poacher's constructor, into the x part of VMax. Poachers that already
        /// exist keep the VMax they were built with.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double PoacherVMaxX {
            get {
                return ((double)(this["PoacherVMaxX"]));
            }
            set {
                this["PoacherVMaxX"] = value;
            }
        }
        
        /// <summary>
        /// Poacher.Move reads this fresh on every call, unlike VMax and Friction, which are copied
        /// at construction. A change therefore reaches running poachers on their next move.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double PoacherAccX {
            get {
                return ((double)(this["PoacherAccX"]));
            }
            set {
                this["PoacherAccX"] = value;
            }
        }
        
        /// <summary>
        /// Also read on every Move call and passed together with PoacherAccX to Move_Jump. The
        /// default of -6.5 is smaller in magnitude than the player's -7.66.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("-6.5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double PoacherJumpVelX {
            get {
                return ((double)(this["PoacherJumpVelX"]));
            }
            set {
                this["PoacherJumpVelX"] = value;
            }
        }

        /// <summary>
        /// Default 15, positive, unlike the jump values. The per-difficulty PlayerFlyInterval
        /// values further down are separate durations, not accelerations.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double PlayerFlyAcc {
            get {
                return ((double)(this["PlayerFlyAcc"]));
            }
            set {
                this["PlayerFlyAcc"] = value;
            }
        }
        
        /// <summary>
        /// Default 2. It sits next to ParticleLifeTime (0.5) and ParticleCount (24), which together
        /// describe one burst.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double ParticleVel {
            get {
                return ((double)(this["ParticleVel"]));
            }
            set {
                this["ParticleVel"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double ParticleLifeTime {
            get {
                return ((double)(this["ParticleLifeTime"]));
            }
            set {
                this["ParticleLifeTime"] = value;
            }
        }
        
        /// <summary>
        /// Declared int, so the stored value must convert as a whole number. The default "24" goes
        /// through the int converter, and a value such as 24.5 in the user config would fail
        /// conversion.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("24")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int ParticleCount {
            get {
                return ((int)(this["ParticleCount"]));
            }
            set {
                this["ParticleCount"] = value;
            }
        }

        /// <summary>
        /// Default 3, half the stone lifetime of 6.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double ArrowLifeTime {
            get {
                return ((double)(this["ArrowLifeTime"]));
            }
            set {
                this["ArrowLifeTime"] = value;
            }
        }
        
        /// <summary>
        /// Default 1, shorter than PoacherShotInterval at 1.5.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double PlayerShotInterval {
            get {
                return ((double)(this["PlayerShotInterval"]));
            }
            set {
                this["PlayerShotInterval"] = value;
            }
        }

        /// <summary>
        /// Read only when a Poacher's field initializer creates its shot Timer, so each poacher
        /// keeps the value it had at creation. Shot fires only when that timer reports IsFinished.
        /// Update_Hard calls Step on the timer on each update and fires only when the map row of
        /// the poacher's front position equals the row of the followed position.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double PoacherShotInterval {
            get {
                return ((double)(this["PoacherShotInterval"]));
            }
            set {
                this["PoacherShotInterval"] = value;
            }
        }

        /// <summary>
        /// Declared int, default 50. It is the tallest of the strip dimensions; HealthStripHeight
        /// is 30.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int InfoStripHeight {
            get {
                return ((int)(this["InfoStripHeight"]));
            }
            set {
                this["InfoStripHeight"] = value;
            }
        }
        
        /// <summary>
        /// Declared int, default 180, the same number as HealthStripPosX.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("180")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int HealthStripWidth {
            get {
                return ((int)(this["HealthStripWidth"]));
            }
            set {
                this["HealthStripWidth"] = value;
            }
        }
        
        /// <summary>
        /// Default 30, which is 20 less than InfoStripHeight at 50.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int HealthStripHeight {
            get {
                return ((int)(this["HealthStripHeight"]));
            }
            set {
                this["HealthStripHeight"] = value;
            }
        }
        
        /// <summary>
        /// Named colours such as Black are resolved by name through the Color converter. The
        /// property returns a System.Drawing.Color struct, so callers get a copy of the value.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color HealthStripColor {
            get {
                return ((global::System.Drawing.Color)(this["HealthStripColor"]));
            }
            set {
                this["HealthStripColor"] = value;
            }
        }
        
        /// <summary>
        /// The string "255, 128, 0" has three parts, so the converter reads it as red 255, green
        /// 128, blue 0 with full alpha. This default is the only colour given as numbers rather
        /// than a name, apart from InfoStripColor.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("255, 128, 0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color HealthStripLColor {
            get {
                return ((global::System.Drawing.Color)(this["HealthStripLColor"]));
            }
            set {
                this["HealthStripLColor"] = value;
            }
        }
        
        /// <summary>
        /// Yellow, a named colour. It is paired with HealthStripLColor, which defaults to 255, 128,
        /// 0.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color HealthStripRColor {
            get {
                return ((global::System.Drawing.Color)(this["HealthStripRColor"]));
            }
            set {
                this["HealthStripRColor"] = value;
            }
        }

        /// <summary>
        /// Declared int, default 6. It is a separate number from the strip's width and height.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int HealthStripMargin {
            get {
                return ((int)(this["HealthStripMargin"]));
            }
            set {
                this["HealthStripMargin"] = value;
            }
        }
        
        /// <summary>
        /// The horizontal positions in the info strip default to 4 for the name, 120 for the
        /// avatar, 180 for health, 400 for ToFly, 510 for stones and 830 for TimeToEnd. They rise
        /// in that order, so moving one of them can change the order.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("180")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int HealthStripPosX {
            get {
                return ((int)(this["HealthStripPosX"]));
            }
            set {
                this["HealthStripPosX"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int ToFlyInfoPosX {
            get {
                return ((int)(this["ToFlyInfoPosX"]));
            }
            set {
                this["ToFlyInfoPosX"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("510")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int StonesInfoPosX {
            get {
                return ((int)(this["StonesInfoPosX"]));
            }
            set {
                this["StonesInfoPosX"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int NameInfoPosX {
            get {
                return ((int)(this["NameInfoPosX"]));
            }
            set {
                this["NameInfoPosX"] = value;
            }
        }
        
        /// <summary>
        /// Only a family name is stored here, "Courier New". The attributes appear in a different
        /// order than on the other properties, which makes no difference to how they are read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Courier New")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string TextFont {
            get {
                return ((string)(this["TextFont"]));
            }
            set {
                this["TextFont"] = value;
            }
        }
        
        /// <summary>
        /// The damage defaults rise as 1, 2.5 and 5 for snare, spikes and swamp. EnemyDamage,
        /// further down, defaults to 0.5.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double SnareDamage {
            get {
                return ((double)(this["SnareDamage"]));
            }
            set {
                this["SnareDamage"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("2.5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double SpikesDamage {
            get {
                return ((double)(this["SpikesDamage"]));
            }
            set {
                this["SpikesDamage"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double SwampDamage {
            get {
                return ((double)(this["SwampDamage"]));
            }
            set {
                this["SwampDamage"] = value;
            }
        }
        
        /// <summary>
        /// Declared int, default 10. It is a separate setting from StonesInBag, below, which
        /// defaults to 5.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int StonesBagPts {
            get {
                return ((int)(this["StonesBagPts"]));
            }
            set {
                this["StonesBagPts"] = value;
            }
        }
        
        /// <summary>
        /// The string has four parts, so the converter reads them as alpha 192, red 255, green 224,
        /// blue 192. That makes this default partly transparent, unlike the opaque named colours.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("192, 255, 224, 192")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color InfoStripColor {
            get {
                return ((global::System.Drawing.Color)(this["InfoStripColor"]));
            }
            set {
                this["InfoStripColor"] = value;
            }
        }
        
        /// <summary>
        /// Declared int, default 5. It is a count, not a points value.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int StonesInBag {
            get {
                return ((int)(this["StonesInBag"]));
            }
            set {
                this["StonesInBag"] = value;
            }
        }
        
        /// <summary>
        /// Default 400, the same as HawkPts.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int AlgaePts {
            get {
                return ((int)(this["AlgaePts"]));
            }
            set {
                this["AlgaePts"] = value;
            }
        }
        
        /// <summary>
        /// Default 0.3, a double like the other durations in this class.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("0.3")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double HawkChangePosTime {
            get {
                return ((double)(this["HawkChangePosTime"]));
            }
            set {
                this["HawkChangePosTime"] = value;
            }
        }
        
        /// <summary>
        /// Declared int, default 5. It is stored independently of DefaultPlayerName; nothing in
        /// this class links the two.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int PlayerNameMaxLen {
            get {
                return ((int)(this["PlayerNameMaxLen"]));
            }
            set {
                this["PlayerNameMaxLen"] = value;
            }
        }
        
        /// <summary>
        /// Default 1.5, the same as HawkVMaxY and below the fox's 4.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double DuckVMaxX {
            get {
                return ((double)(this["DuckVMaxX"]));
            }
            set {
                this["DuckVMaxX"] = value;
            }
        }
        
        /// <summary>
        /// Default 0.1, a fifth of DuckMoveDelayMin at 0.5.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double BabyDuckMoveDelay {
            get {
                return ((double)(this["BabyDuckMoveDelay"]));
            }
            set {
                this["BabyDuckMoveDelay"] = value;
            }
        }
        
        /// <summary>
        /// Default 0.5. It is a double distance, not an integer count.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double DistToCatchBabyDuck {
            get {
                return ((double)(this["DistToCatchBabyDuck"]));
            }
            set {
                this["DistToCatchBabyDuck"] = value;
            }
        }
        
        /// <summary>
        /// DuckMoveDelayMin (0.5) and DuckMoveDelayMax (3) are a pair of bounds. With the defaults,
        /// the span between them is 2.5.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double DuckMoveDelayMin {
            get {
                return ((double)(this["DuckMoveDelayMin"]));
            }
            set {
                this["DuckMoveDelayMin"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double DuckMoveDelayMax {
            get {
                return ((double)(this["DuckMoveDelayMax"]));
            }
            set {
                this["DuckMoveDelayMax"] = value;
            }
        }
        
        /// <summary>
        /// Declared int, default 3, so it converts only from a whole number.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int TypesOfClouds {
            get {
                return ((int)(this["TypesOfClouds"]));
            }
            set {
                this["TypesOfClouds"] = value;
            }
        }
        
        /// <summary>
        /// CloudAlphaMin (0.5) and CloudAlphaMax (1) lie on a 0 to 1 scale. Scaled to 8-bit alpha,
        /// they would be 127.5 and 255.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double CloudAlphaMin {
            get {
                return ((double)(this["CloudAlphaMin"]));
            }
            set {
                this["CloudAlphaMin"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double CloudAlphaMax {
            get {
                return ((double)(this["CloudAlphaMax"]));
            }
            set {
                this["CloudAlphaMax"] = value;
            }
        }
        
        /// <summary>
        /// The fade durations default to 1 for a map change, 2 for a new game, 2 for exit and 4 for
        /// the end of the game.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double ChangeMapFadeTime {
            get {
                return ((double)(this["ChangeMapFadeTime"]));
            }
            set {
                this["ChangeMapFadeTime"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double EndGameFadeTime {
            get {
                return ((double)(this["EndGameFadeTime"]));
            }
            set {
                this["EndGameFadeTime"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double NewGameFadeTime {
            get {
                return ((double)(this["NewGameFadeTime"]));
            }
            set {
                this["NewGameFadeTime"] = value;
            }
        }
        
        /// <summary>
        /// The points defaults are fox 100, poacher 200, hawk 400, algae 400, collecting a baby
        /// duck 700 and finishing a level 1500. Poacher passes PoacherPts to the EnemyObj
        /// constructor.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int FoxPts {
            get {
                return ((int)(this["FoxPts"]));
            }
            set {
                this["FoxPts"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int PoacherPts {
            get {
                return ((int)(this["PoacherPts"]));
            }
            set {
                this["PoacherPts"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int HawkPts {
            get {
                return ((int)(this["HawkPts"]));
            }
            set {
                this["HawkPts"] = value;
            }
        }
        
        /// <summary>
        /// StoneReboundCX (0.9) and StoneReboundCY (0.45) are coefficients. Read as multipliers, a
        /// horizontal speed of 10 becomes 9 after one rebound, and a vertical speed of 10 becomes
        /// 4.5.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("0.9")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double StoneReboundCX {
            get {
                return ((double)(this["StoneReboundCX"]));
            }
            set {
                this["StoneReboundCX"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0.45")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double StoneReboundCY {
            get {
                return ((double)(this["StoneReboundCY"]));
            }
            set {
                this["StoneReboundCY"] = value;
            }
        }
        
        /// <summary>
        /// Default 2, the same as NewGameFadeTime.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double ExitGameFadeTime {
            get {
                return ((double)(this["ExitGameFadeTime"]));
            }
            set {
                this["ExitGameFadeTime"] = value;
            }
        }
        
        /// <summary>
        /// Declared int, default 120. It lies between the name position at 4 and the health
        /// position at 180.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int PlayerAvatarInfoPosX {
            get {
                return ((int)(this["PlayerAvatarInfoPosX"]));
            }
            set {
                this["PlayerAvatarInfoPosX"] = value;
            }
        }
        
        /// <summary>
        /// Fuchsia, a named colour. Both the property and its key use the spelling
        /// PicTranparentColor, and any code that reads it must use that same spelling.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("Fuchsia")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color PicTranparentColor {
            get {
                return ((global::System.Drawing.Color)(this["PicTranparentColor"]));
            }
            set {
                this["PicTranparentColor"] = value;
            }
        }
        
        /// <summary>
        /// The Boolean converter parses "True". A stored user value overrides this default in the
        /// same way as for every other setting.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool FullScreen {
            get {
                return ((bool)(this["FullScreen"]));
            }
            set {
                this["FullScreen"] = value;
            }
        }
        
        /// <summary>
        /// Default 830, the largest of the info-strip positions.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("830")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int TimeToEndInfoPosX {
            get {
                return ((int)(this["TimeToEndInfoPosX"]));
            }
            set {
                this["TimeToEndInfoPosX"] = value;
            }
        }
        
        /// <summary>
        /// The two info-strip text colours default to Black and Red.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color InfoStripTextColor1 {
            get {
                return ((global::System.Drawing.Color)(this["InfoStripTextColor1"]));
            }
            set {
                this["InfoStripTextColor1"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color InfoStripTextColor2 {
            get {
                return ((global::System.Drawing.Color)(this["InfoStripTextColor2"]));
            }
            set {
                this["InfoStripTextColor2"] = value;
            }
        }
        
        /// <summary>
        /// Default 0.75, a plain double. Its name carries no Time suffix, unlike the fade durations
        /// above.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("0.75")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double PauseFade {
            get {
                return ((double)(this["PauseFade"]));
            }
            set {
                this["PauseFade"] = value;
            }
        }
        
        /// <summary>
        /// The per-difficulty values default to 1.5, 5 and 20 for easy, medium and hard. The hard
        /// key is spelled PlayerFlyIntervaHard, and the key and the property name must stay
        /// identical.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double PlayerFlyIntervalEasy {
            get {
                return ((double)(this["PlayerFlyIntervalEasy"]));
            }
            set {
                this["PlayerFlyIntervalEasy"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double PlayerFlyIntervalMedium {
            get {
                return ((double)(this["PlayerFlyIntervalMedium"]));
            }
            set {
                this["PlayerFlyIntervalMedium"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double PlayerFlyIntervaHard {
            get {
                return ((double)(this["PlayerFlyIntervaHard"]));
            }
            set {
                this["PlayerFlyIntervaHard"] = value;
            }
        }
        
        /// <summary>
        /// The menu text colours default to White and Blue.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color MenuTextColor1 {
            get {
                return ((global::System.Drawing.Color)(this["MenuTextColor1"]));
            }
            set {
                this["MenuTextColor1"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Blue")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color MenuTextColor2 {
            get {
                return ((global::System.Drawing.Color)(this["MenuTextColor2"]));
            }
            set {
                this["MenuTextColor2"] = value;
            }
        }
        
        /// <summary>
        /// The default is six zero placeholders. As a .NET custom numeric format, it pads numbers
        /// to six digits, so 1500 formats as 001500 and 400 as 000400.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("000000")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string PointsFormat {
            get {
                return ((string)(this["PointsFormat"]));
            }
            set {
                this["PointsFormat"] = value;
            }
        }
        
        /// <summary>
        /// Black, the same default as HealthStripColor and InfoStripTextColor1.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color BackGroundColor {
            get {
                return ((global::System.Drawing.Color)(this["BackGroundColor"]));
            }
            set {
                this["BackGroundColor"] = value;
            }
        }
        
        /// <summary>
        /// Default 700, less than FinishLevelPts at 1500.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("700")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int CollectBabyDuckPts {
            get {
                return ((int)(this["CollectBabyDuckPts"]));
            }
            set {
                this["CollectBabyDuckPts"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("1500")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int FinishLevelPts {
            get {
                return ((int)(this["FinishLevelPts"]));
            }
            set {
                this["FinishLevelPts"] = value;
            }
        }
        
        /// <summary>
        /// The seed points default to 1, 4 and 20 for yellow, red and brown. With the defaults, one
        /// seed of each colour adds up to 25.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int YellowSeedPts {
            get {
                return ((int)(this["YellowSeedPts"]));
            }
            set {
                this["YellowSeedPts"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int RedSeedPts {
            get {
                return ((int)(this["RedSeedPts"]));
            }
            set {
                this["RedSeedPts"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int BrownSeedPts {
            get {
                return ((int)(this["BrownSeedPts"]));
            }
            set {
                this["BrownSeedPts"] = value;
            }
        }

        /// <summary>
        /// Default 0.5, half of SnareDamage, so at the defaults two enemy hits equal one snare hit.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public double EnemyDamage {
            get {
                return ((double)(this["EnemyDamage"]));
            }
            set {
                this["EnemyDamage"] = value;
            }
        }
        
        /// <summary>
        /// Both this flag and AdultVersion default to "False" and are read through the Boolean
        /// converter.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool CheatsOn {
            get {
                return ((bool)(this["CheatsOn"]));
            }
            set {
                this["CheatsOn"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool AdultVersion {
            get {
                return ((bool)(this["AdultVersion"]));
            }
            set {
                this["AdultVersion"] = value;
            }
        }
        
        /// <summary>
        /// A plain string default, "Duckiy". It is returned exactly as stored, without any length
        /// check in this class.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("Duckiy")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DefaultPlayerName {
            get {
                return ((string)(this["DefaultPlayerName"]));
            }
            set {
                this["DefaultPlayerName"] = value;
            }
        }
        
        /// <summary>
        /// A bool default of True. This class does not say which value stands for which gender.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool DefaultPlayerGender {
            get {
                return ((bool)(this["DefaultPlayerGender"]));
            }
            set {
                this["DefaultPlayerGender"] = value;
            }
        }
        
        /// <summary>
        /// Declared int, and the only int setting whose default is zero.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int DefaultLevel {
            get {
                return ((int)(this["DefaultLevel"]));
            }
            set {
                this["DefaultLevel"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to True, like FullScreen.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool DrawFps {
            get {
                return ((bool)(this["DrawFps"]));
            }
            set {
                this["DrawFps"] = value;
            }
        }
    }
}
