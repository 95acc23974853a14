namespace valsaNo.Properties {
    /// <summary>
    /// Provides settings functionality for the specified class.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));
        /// <summary>
        /// Gets the default instance.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Settings" /> class.
        /// </summary>
        public Settings() {
        }
        /// <summary>
        /// Fires if the setting is changing.
        /// </summary>
        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e) {
        }
        /// <summary>
        /// Fires after the setting is changed.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
        [global::System.Configuration.DefaultSettingValueAttribute("250")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftWand {
            get {
                return ((int)(this["StiftWand"]));
            }
            set {
                this["StiftWand"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftBG {
            get {
                return ((int)(this["StiftBG"]));
            }
            set {
                this["StiftBG"] = value;
            }
        }
        [global::System.Configuration.DefaultSettingValueAttribute("253")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftSchnittPfeil {
            get {
                return ((int)(this["StiftSchnittPfeil"]));
            }
            set {
                this["StiftSchnittPfeil"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("150")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftVermassung {
            get {
                return ((int)(this["StiftVermassung"]));
            }
            set {
                this["StiftVermassung"] = value;
            }
        }
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftXAchse {
            get {
                return ((int)(this["StiftXAchse"]));
            }
            set {
                this["StiftXAchse"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftYAchse {
            get {
                return ((int)(this["StiftYAchse"]));
            }
            set {
                this["StiftYAchse"] = value;
            }
        }
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int LineTypeGepunktet {
            get {
                return ((int)(this["LineTypeGepunktet"]));
            }
        }
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int LineTypeDurchgehend {
            get {
                return ((int)(this["LineTypeDurchgehend"]));
            }
        }
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int LineTypeGestrichelt {
            get {
                return ((int)(this["LineTypeGestrichelt"]));
            }
        }
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftMatte {
            get {
                return ((int)(this["StiftMatte"]));
            }
            set {
                this["StiftMatte"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("257")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftMatteSchnitt {
            get {
                return ((int)(this["StiftMatteSchnitt"]));
            }
            set {
                this["StiftMatteSchnitt"] = value;
            }
        }
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int LineTypeStrichPunkt {
            get {
                return ((int)(this["LineTypeStrichPunkt"]));
            }
            set {
                this["LineTypeStrichPunkt"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftBiegePosition {
            get {
                return ((int)(this["StiftBiegePosition"]));
            }
            set {
                this["StiftBiegePosition"] = value;
            }
        }
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int LineTypeBetonFuge {
            get {
                return ((int)(this["LineTypeBetonFuge"]));
            }
            set {
                this["LineTypeBetonFuge"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double MattenTextSize {
            get {
                return ((double)(this["MattenTextSize"]));
            }
            set {
                this["MattenTextSize"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.08")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double MattenBezTextSize {
            get {
                return ((double)(this["MattenBezTextSize"]));
            }
            set {
                this["MattenBezTextSize"] = value;
            }
        }
        [global::System.Configuration.DefaultSettingValueAttribute("250")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftWandSchnitt {
            get {
                return ((int)(this["StiftWandSchnitt"]));
            }
            set {
                this["StiftWandSchnitt"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("150")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftSelection {
            get {
                return ((int)(this["StiftSelection"]));
            }
            set {
                this["StiftSelection"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftZAchse {
            get {
                return ((int)(this["StiftZAchse"]));
            }
            set {
                this["StiftZAchse"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("406")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftEFP {
            get {
                return ((int)(this["StiftEFP"]));
            }
            set {
                this["StiftEFP"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ShowCoordSystems {
            get {
                return ((bool)(this["ShowCoordSystems"]));
            }
            set {
                this["ShowCoordSystems"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("338")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftBewSystem {
            get {
                return ((int)(this["StiftBewSystem"]));
            }
            set {
                this["StiftBewSystem"] = value;
            }
        }
        [global::System.Configuration.DefaultSettingValueAttribute("250")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftBewSystemTextLinie {
            get {
                return ((int)(this["StiftBewSystemTextLinie"]));
            }
            set {
                this["StiftBewSystemTextLinie"] = value;
            }
        }
        [global::System.Configuration.DefaultSettingValueAttribute("42")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftDeckenMatte {
            get {
                return ((int)(this["StiftDeckenMatte"]));
            }
            set {
                this["StiftDeckenMatte"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("42")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftDeckenMatteSchnitt {
            get {
                return ((int)(this["StiftDeckenMatteSchnitt"]));
            }
            set {
                this["StiftDeckenMatteSchnitt"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ShowMattenEfp {
            get {
                return ((bool)(this["ShowMattenEfp"]));
            }
            set {
                this["ShowMattenEfp"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("153")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftLagermatte {
            get {
                return ((int)(this["StiftLagermatte"]));
            }
            set {
                this["StiftLagermatte"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("409")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftLagermatteSchnitt {
            get {
                return ((int)(this["StiftLagermatteSchnitt"]));
            }
            set {
                this["StiftLagermatteSchnitt"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("94")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftSpezialmatteDefiniert {
            get {
                return ((int)(this["StiftSpezialmatteDefiniert"]));
            }
            set {
                this["StiftSpezialmatteDefiniert"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("350")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftSpezialmatteDefiniertSchnitt {
            get {
                return ((int)(this["StiftSpezialmatteDefiniertSchnitt"]));
            }
            set {
                this["StiftSpezialmatteDefiniertSchnitt"] = value;
            }
        }
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>\"\"</string>\r\n</ArrayOfString>")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection LastOpenedProjects {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["LastOpenedProjects"]));
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("254")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StiftBetondeckungHilfe {
            get {
                return ((int)(this["StiftBetondeckungHilfe"]));
            }
            set {
                this["StiftBetondeckungHilfe"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ShowBetondeckung {
            get {
                return ((bool)(this["ShowBetondeckung"]));
            }
            set {
                this["ShowBetondeckung"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.04")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double MattenFaktorenTextSize {
            get {
                return ((double)(this["MattenFaktorenTextSize"]));
            }
            set {
                this["MattenFaktorenTextSize"] = value;
            }
        }
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DruckerName {
            get {
                return ((string)(this["DruckerName"]));
            }
            set {
                this["DruckerName"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool MattenSkizze {
            get {
                return ((bool)(this["MattenSkizze"]));
            }
            set {
                this["MattenSkizze"] = value;
            }
        }
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool LineareBemassung {
            get {
                return ((bool)(this["LineareBemassung"]));
            }
            set {
                this["LineareBemassung"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool LageBemassung {
            get {
                return ((bool)(this["LageBemassung"]));
            }
            set {
                this["LageBemassung"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool MattenTabelle {
            get {
                return ((bool)(this["MattenTabelle"]));
            }
            set {
                this["MattenTabelle"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool GesamtGewicht {
            get {
                return ((bool)(this["GesamtGewicht"]));
            }
            set {
                this["GesamtGewicht"] = value;
            }
        }
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool AnschlussSysteme {
            get {
                return ((bool)(this["AnschlussSysteme"]));
            }
            set {
                this["AnschlussSysteme"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool UnternehmerListe {
            get {
                return ((bool)(this["UnternehmerListe"]));
            }
            set {
                this["UnternehmerListe"] = value;
            }
        }
    }
}
