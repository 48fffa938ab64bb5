namespace FenmeTec.ExeServis.Properties {
    /// <summary>
    ///   Trieda prostriedku so silným typom na vyhľadávanie lokalizovaných reťazcov atď.
    /// </summary>
    // Táto trieda bola automaticky vygenerovaná triedou StronglyTypedResourceBuilder
    // pomocou nástroja ako ResGen alebo Visual Studio.
    // Ak chcete pridať alebo odstrániť člena, upravte svoj súbor .ResX a znova spustite položku ResGen
    // s parametrom /str alebo znova vytvorte projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Vráti incializovanú inštanciu triedy ResourceManager použitú touto triedou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FenmeTec.ExeServis.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Prepíše vlastnosť CurrentUICulture aktuálneho vlákna pre všetky
        ///   vyhľadávania prostriedkov pomocou tejto triedy so silným typom.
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
        
        internal static string _233_2019_CREVymazanieSpisov {
            get {
                return ResourceManager.GetString("_233_2019_CREVymazanieSpisov", resourceCulture);
            }
        }
        
        internal static string _233_2019_PridatSudNaVedomie {
            get {
                return ResourceManager.GetString("_233_2019_PridatSudNaVedomie", resourceCulture);
            }
        }
        
        internal static string _233_2019_UpozornitNaOdblokovanie {
            get {
                return ResourceManager.GetString("_233_2019_UpozornitNaOdblokovanie", resourceCulture);
            }
        }
        
        internal static string _233_2019_UpozornitNaUhraduTrov {
            get {
                return ResourceManager.GetString("_233_2019_UpozornitNaUhraduTrov", resourceCulture);
            }
        }
        
        internal static string _233_2019_ZoznamNedorucenychUpovedomeni {
            get {
                return ResourceManager.GetString("_233_2019_ZoznamNedorucenychUpovedomeni", resourceCulture);
            }
        }
        
        internal static string _233_2019_ZoznamSpisovBezOznameniaOUkonceniStarejExekucie {
            get {
                return ResourceManager.GetString("_233_2019_ZoznamSpisovBezOznameniaOUkonceniStarejExekucie", resourceCulture);
            }
        }
        
        internal static string _233_2019_ZoznamSpisovOpravnenyZanikolBezPN {
            get {
                return ResourceManager.GetString("_233_2019_ZoznamSpisovOpravnenyZanikolBezPN", resourceCulture);
            }
        }
        
        internal static string _233_2019_ZoznamSpisovPismenoA {
            get {
                return ResourceManager.GetString("_233_2019_ZoznamSpisovPismenoA", resourceCulture);
            }
        }
        
        internal static string _233_2019_ZoznamSpisovPismenoAPredpoklad {
            get {
                return ResourceManager.GetString("_233_2019_ZoznamSpisovPismenoAPredpoklad", resourceCulture);
            }
        }
        
        internal static string _233_2019_ZoznamSpisovPovinnyZanikolBezPN {
            get {
                return ResourceManager.GetString("_233_2019_ZoznamSpisovPovinnyZanikolBezPN", resourceCulture);
            }
        }
        
        internal static string _233_2019_ZoznamSudovNaVedomie {
            get {
                return ResourceManager.GetString("_233_2019_ZoznamSudovNaVedomie", resourceCulture);
            }
        }
        
        internal static string EPZastavenieExekucieExekutorom233_1995_par61n_1cd {
            get {
                return ResourceManager.GetString("EPZastavenieExekucieExekutorom233_1995_par61n_1cd", resourceCulture);
            }
        }
        
        internal static string Mantis2997 {
            get {
                return ResourceManager.GetString("Mantis2997", resourceCulture);
            }
        }
        
        internal static string Mantis3169 {
            get {
                return ResourceManager.GetString("Mantis3169", resourceCulture);
            }
        }
        
        internal static string Mantis3170 {
            get {
                return ResourceManager.GetString("Mantis3170", resourceCulture);
            }
        }
        
        internal static string Mantis3177 {
            get {
                return ResourceManager.GetString("Mantis3177", resourceCulture);
            }
        }
        
        internal static string UkonyPrehladArchiv {
            get {
                return ResourceManager.GetString("UkonyPrehladArchiv", resourceCulture);
            }
        }
        
        internal static string UPVSKontrolaDatumuDorucenia {
            get {
                return ResourceManager.GetString("UPVSKontrolaDatumuDorucenia", resourceCulture);
            }
        }
    }
}
