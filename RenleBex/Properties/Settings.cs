/*
 * Holds the program's per-user options as typed properties over ApplicationSettingsBase. Each
 * property reads and writes the base indexer under a key equal to its own name, and falls back to
 * its attribute's default text when nothing is stored. All code reaches one shared synchronized
 * instance through Default: GenelAyarlar shows that instance in a PropertyGrid, and LangSelector
 * writes Lang on it. Save first reassigns every property to itself and then hands off to the base
 * class, which persists the user-scoped values.
 */
namespace RenleBex.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// The static initializer builds a single instance and wraps it with Synchronized, so gets
        /// and sets made from different threads go through one lock rather than racing on the
        /// underlying value collection.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Every caller shares this one object. GenelAyarlar hands it to its PropertyGrid, so edits
        /// there change live values at once; closing that form without Kaydet keeps them in memory
        /// for the session but does not persist them.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// UserScopedSetting makes the property writable and stored per user. When nothing is
        /// stored, the DefaultSettingValue text is converted to the property's type, so "False"
        /// becomes false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoQuality {
            get {
                // The indexer returns object, and the cast assumes the stored value already has
                // the property's type. The key must match a declared setting name exactly, or the
                // lookup throws SettingsPropertyNotFoundException.
                return ((bool)(this["AutoQuality"]));
            }
            set {
                // Setting through the indexer raises SettingChanging, which a handler can cancel,
                // and then PropertyChanged. Nothing is written to disk until Save runs.
                this["AutoQuality"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoSave {
            get {
                return ((bool)(this["AutoSave"]));
            }
            set {
                this["AutoSave"] = value;
            }
        }
        
        /// <summary>
        /// The BosSayfaPercent values default to 0, and nothing here checks their range, so the
        /// PropertyGrid can store any int, negative numbers included.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BosSayfaPercentHeight {
            get {
                return ((int)(this["BosSayfaPercentHeight"]));
            }
            set {
                this["BosSayfaPercentHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BosSayfaPercentLeft {
            get {
                return ((int)(this["BosSayfaPercentLeft"]));
            }
            set {
                this["BosSayfaPercentLeft"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BosSayfaPercentTop {
            get {
                return ((int)(this["BosSayfaPercentTop"]));
            }
            set {
                this["BosSayfaPercentTop"] = value;
            }
        }
        
        /// <summary>
        /// The key string repeats the property name letter for letter. Renaming one without the
        /// other breaks the lookup, and values saved under the old key no longer load.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BosSayfaPercentWidht {
            get {
                return ((int)(this["BosSayfaPercentWidht"]));
            }
            set {
                this["BosSayfaPercentWidht"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DrawingPercent {
            get {
                return ((int)(this["DrawingPercent"]));
            }
            set {
                this["DrawingPercent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsTwain {
            get {
                return ((bool)(this["IsTwain"]));
            }
            set {
                this["IsTwain"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool KaydetDosyaAdiOtomatik {
            get {
                return ((bool)(this["KaydetDosyaAdiOtomatik"]));
            }
            set {
                this["KaydetDosyaAdiOtomatik"] = value;
            }
        }
        
        /// <summary>
        /// KayitKonumu has no default text beyond an empty string, so code reading it sees "" until
        /// a location is assigned.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string KayitKonumu {
            get {
                return ((string)(this["KayitKonumu"]));
            }
            set {
                this["KayitKonumu"] = value;
            }
        }
        
        /// <summary>
        /// LangSelector preselects the list item whose traineddata file name, without extension,
        /// equals this value, and Tamam stores the text before the first " - " back here. With the
        /// default "tur" and no tur.traineddata file present, nothing is preselected.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("tur")]
        public string Lang {
            get {
                return ((string)(this["Lang"]));
            }
            set {
                this["Lang"] = value;
            }
        }
        
        /// <summary>
        /// MouseIndex defaults to 1 and QualityIndex to 5. Neither is checked against any list
        /// length here, so an out-of-range number set in the grid is stored as is.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int MouseIndex {
            get {
                return ((int)(this["MouseIndex"]));
            }
            set {
                this["MouseIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\0")]
        public char OCRWords {
            get {
                return ((char)(this["OCRWords"]));
            }
            set {
                this["OCRWords"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Orientation1 {
            // Orientation1 is a plain int with default 0, and no allowed set of values is enforced
            // in this class.
            get {
                return ((int)(this["Orientation1"]));
            }
            set {
                this["Orientation1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PDFKayitOcrSorma {
            get {
                return ((bool)(this["PDFKayitOcrSorma"]));
            }
            set {
                this["PDFKayitOcrSorma"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int QualityIndex {
            get {
                return ((int)(this["QualityIndex"]));
            }
            set {
                this["QualityIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TaramaAutoDeskew {
            get {
                return ((bool)(this["TaramaAutoDeskew"]));
            }
            set {
                this["TaramaAutoDeskew"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TaramaAutoFeeder {
            get {
                return ((bool)(this["TaramaAutoFeeder"]));
            }
            set {
                this["TaramaAutoFeeder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TaramaBosSayfaSil {
            get {
                return ((bool)(this["TaramaBosSayfaSil"]));
            }
            set {
                this["TaramaBosSayfaSil"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TaramaOnluArkali {
            get {
                return ((bool)(this["TaramaOnluArkali"]));
            }
            set {
                this["TaramaOnluArkali"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TaramaRemoveBorders {
            get {
                return ((bool)(this["TaramaRemoveBorders"]));
            }
            set {
                this["TaramaRemoveBorders"] = value;
            }
        }
        
        /// <summary>
        /// TaramaSablonID defaults to 1. It is only a stored number; nothing here ties it to a row
        /// of the template table edited on GenelAyarlar's second tab.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int TaramaSablonID {
            get {
                return ((int)(this["TaramaSablonID"]));
            }
            set {
                this["TaramaSablonID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TaramaShowProgressIndicatorUI {
            get {
                return ((bool)(this["TaramaShowProgressIndicatorUI"]));
            }
            set {
                this["TaramaShowProgressIndicatorUI"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TaramaShowTwainUI {
            get {
                return ((bool)(this["TaramaShowTwainUI"]));
            }
            set {
                this["TaramaShowTwainUI"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TaramaSonrasiKaydet {
            get {
                return ((bool)(this["TaramaSonrasiKaydet"]));
            }
            set {
                this["TaramaSonrasiKaydet"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TaramaUseDocumentFeeder {
            get {
                return ((bool)(this["TaramaUseDocumentFeeder"]));
            }
            set {
                this["TaramaUseDocumentFeeder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseMarginForBlank {
            get {
                return ((bool)(this["UseMarginForBlank"]));
            }
            set {
                this["UseMarginForBlank"] = value;
            }
        }
        
        // Mono writes a setting still at its default as an empty value, which reads back as "" for a
        // string; a value set in code is written as it is.
        public override void Save() {
            // Properties enumerates every setting property declared on this class, so a newly
            // added property is covered by this loop without further changes.
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                // Reading returns the loaded value, or the default when none was loaded, and
                // writing it back counts as a set in code, so the round trip changes no value but
                // marks every property as assigned. Each assignment also raises SettingChanging
                // and PropertyChanged.
                this[property.Name] = this[property.Name];
            }
            // The base call has to come after the loop, because calling it first would persist the
            // settings before every property had been marked as assigned. GenelAyarlar reaches
            // this method through its Kaydet button.
            base.Save();
        }
    }
}
