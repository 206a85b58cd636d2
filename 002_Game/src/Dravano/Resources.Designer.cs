namespace Dravano {
    /// <summary>
    ///   Klasa zasobu wymuszanego (itp.) na podstawie narzędzia takiego jak StronglyTypedResourceBuilder
    ///   klasa za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    ///   Aby dodać lub usunąć składową należy edytować plik .ResX i uruchomić narzędzie ResGen
    ///   ponownie, lub przebudować projekt VS.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Zwraca buforowaną wystąpienie klasy ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DravanoEd.Dravano.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Zastępuje bieżącą właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobów przy użyciu tej wymuszonej klasy zasobów.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków z informacją o programie.
        /// </summary>
        internal static string AboutMI {
            get {
                return ResourceManager.GetString("AboutMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Pewnego poranka Ranomir postanowił zabrać swoje pisklaki w wyjątkową podróż ... 
        ///wszyscy mieli trochę problemów, zwłaszcza podczas przeprawy przez rzekę 
        ///na swoje drzwi.
        /// </summary>
        internal static string AboutText {
            get {
                return ResourceManager.GetString("AboutText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaKamienie/Algae50.bmp.
        /// </summary>
        internal static string AlgaePic {
            get {
                return ResourceManager.GetString("AlgaePic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaBonusy/Arrow100.bmp.
        /// </summary>
        internal static string ArrowPic {
            get {
                return ResourceManager.GetString("ArrowPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaPtaki/kaczor0010.bmp.
        /// </summary>
        internal static string BabyDuckPic {
            get {
                return ResourceManager.GetString("BabyDuckPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Graj dalej ...
        /// </summary>
        internal static string BackMI {
            get {
                return ResourceManager.GetString("BackMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaKamienie/cegla50.bmp.
        /// </summary>
        internal static string BrickPic {
            get {
                return ResourceManager.GetString("BrickPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaBonusy/seed.bmp.
        /// </summary>
        internal static string BrownSeedPic {
            get {
                return ResourceManager.GetString("BrownSeedPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do cloudT.
        /// </summary>
        internal static string CloudPicPreffix {
            get {
                return ResourceManager.GetString("CloudPicPreffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do gro.
        /// </summary>
        internal static string DefaultLevelExt {
            get {
                return ResourceManager.GetString("DefaultLevelExt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Map/level0.
        /// </summary>
        internal static string DefaultLevelPreffix {
            get {
                return ResourceManager.GetString("DefaultLevelPreffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do .bmp.
        /// </summary>
        internal static string DefaultPicExt {
            get {
                return ResourceManager.GetString("DefaultPicExt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nowa gra: Poziom Słupek.
        /// </summary>
        internal static string EasyMI {
            get {
                return ResourceManager.GetString("EasyMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Gra jest wciąż w fazie testowej i jest wyścigiem bez zasad ...
        ///Mimo all inclusive jej twórcy przypominają, że służy ci twoja percepcja, celność, refleks, spostrzegawczość itp. cechy oraz miejmy nadzieję szczęście,
        ///jako że system zawiera, uprawdu niewielki, element losowosci.
        /// </summary>
        internal static string EscapeGameText {
            get {
                return ResourceManager.GetString("EscapeGameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaPtaki/kaczor0030.bmp.
        /// </summary>
        internal static string FemaleDuckPic {
            get {
                return ResourceManager.GetString("FemaleDuckPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaKamienie/kwiatek.bmp.
        /// </summary>
        internal static string FlowerPic {
            get {
                return ResourceManager.GetString("FlowerPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaKamienie/fox.bmp.
        /// </summary>
        internal static string FoxPic {
            get {
                return ResourceManager.GetString("FoxPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Game Over   :(.
        /// </summary>
        internal static string GameOverText {
            get {
                return ResourceManager.GetString("GameOverText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Game/data.gsv.
        /// </summary>
        internal static string GameSaveFileName {
            get {
                return ResourceManager.GetString("GameSaveFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dravano 1.1.0.0.
        /// </summary>
        internal static string GameTitle {
            get {
                return ResourceManager.GetString("GameTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaKamienie/Gress.bmp.
        /// </summary>
        internal static string GrassPic {
            get {
                return ResourceManager.GetString("GrassPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaKamienie/ziemia100.bmp.
        /// </summary>
        internal static string GroundPic {
            get {
                return ResourceManager.GetString("GroundPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nowa gra: Poziom Deszczyk.
        /// </summary>
        internal static string HardMI {
            get {
                return ResourceManager.GetString("HardMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaPtaki/jastrzab600.bmp.
        /// </summary>
        internal static string HawkPic {
            get {
                return ResourceManager.GetString("HawkPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zasób typu System.Drawing.Icon podobny do (Ikona).
        /// </summary>
        internal static System.Drawing.Icon Icon {
            get {
                object obj = ResourceManager.GetObject("Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Brak informacji o poziomie!!!.
        /// </summary>
        internal static string LevelNoInfo {
            get {
                return ResourceManager.GetString("LevelNoInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wczytaj.
        /// </summary>
        internal static string LoadMI {
            get {
                return ResourceManager.GetString("LoadMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Menu główne.
        /// </summary>
        internal static string MainMenuMI {
            get {
                return ResourceManager.GetString("MainMenuMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaPtaki/kaczor0020.bmp.
        /// </summary>
        internal static string MaleDuckPic {
            get {
                return ResourceManager.GetString("MaleDuckPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nowa gra: Poziom Schodki.
        /// </summary>
        internal static string MediumMI {
            get {
                return ResourceManager.GetString("MediumMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nowa gra.
        /// </summary>
        internal static string NewGameMI {
            get {
                return ResourceManager.GetString("NewGameMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Opcje.
        /// </summary>
        internal static string OptionsMI {
            get {
                return ResourceManager.GetString("OptionsMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaBonusy/particle.bmp.
        /// </summary>
        internal static string ParticlePic {
            get {
                return ResourceManager.GetString("ParticlePic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Puste ...przerwa.
        /// </summary>
        internal static string PauseText {
            get {
                return ResourceManager.GetString("PauseText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaKamienie/platforma50.bmp.
        /// </summary>
        internal static string PlatformPic {
            get {
                return ResourceManager.GetString("PlatformPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaPtaki/poacher0010.bmp.
        /// </summary>
        internal static string PoacherPic {
            get {
                return ResourceManager.GetString("PoacherPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zakończ.
        /// </summary>
        internal static string QuitMI {
            get {
                return ResourceManager.GetString("QuitMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaBonusy/oseed.bmp.
        /// </summary>
        internal static string RedSeedPic {
            get {
                return ResourceManager.GetString("RedSeedPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaKamienie/Rock3.bmp.
        /// </summary>
        internal static string RocksPic {
            get {
                return ResourceManager.GetString("RocksPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaBonusy/jslimak.bmp.
        /// </summary>
        internal static string SnarePic {
            get {
                return ResourceManager.GetString("SnarePic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaKamienie/cierniestary.bmp.
        /// </summary>
        internal static string SpikesPic {
            get {
                return ResourceManager.GetString("SpikesPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaBonusy/kamienielicz.bmp.
        /// </summary>
        internal static string StoneInfoPic {
            get {
                return ResourceManager.GetString("StoneInfoPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaKamienie/stone0010.bmp.
        /// </summary>
        internal static string StonePic {
            get {
                return ResourceManager.GetString("StonePic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaBonusy/kamiene.bmp.
        /// </summary>
        internal static string StonesBagPic {
            get {
                return ResourceManager.GetString("StonesBagPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaKamienie/trzcina80.bmp.
        /// </summary>
        internal static string SwampPic {
            get {
                return ResourceManager.GetString("SwampPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Liga ludzi nieźle strzelających w kaczki ...
        ///    DRAVANO: 
        ///        50 punktów  
        ///        1 życie -1000 punktów
        /// 
        ///    KAMIEŃ: 
        ///        100 punktów
        /// 
        ///    BRĄZOWE KORALIKI: 
        ///        30 punktów 
        /// 
        ///    KAMIENIE: 
        ///        30 punktów 
        /// 
        ///    ŻÓŁTE KORALIKI: 
        ///        600 punktów 
        /// 
        ///    MŁODE: 
        ///        200 punktów +30 koralików brązowych 
        /// 
        ///    LUB SAMICE ...
        /// </summary>
        internal static string Top10DownText {
            get {
                return ResourceManager.GetString("Top10DownText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Game/top10.gsv.
        /// </summary>
        internal static string Top10FileName {
            get {
                return ResourceManager.GetString("Top10FileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Najlepsi strzelcy.
        /// </summary>
        internal static string Top10MI {
            get {
                return ResourceManager.GetString("Top10MI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaKamienie/trawa80.bmp.
        /// </summary>
        internal static string UpGrassPic {
            get {
                return ResourceManager.GetString("UpGrassPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaKamienie/Nest.bmp.
        /// </summary>
        internal static string UpNestPic {
            get {
                return ResourceManager.GetString("UpNestPic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do MapaBonusy/yseed.bmp.
        /// </summary>
        internal static string YellowSeedPic {
            get {
                return ResourceManager.GetString("YellowSeedPic", resourceCulture);
            }
        }
    }
}
