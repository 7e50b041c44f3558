namespace LanteRa.DORLEBEXConfiguration.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("LanteRa.DORLEBEXConfiguration.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string NONE {
            get {
                return ResourceManager.GetString("NONE", resourceCulture);
            }
        }

        internal static string ENABLED {
            get {
                return ResourceManager.GetString("ENABLED", resourceCulture);
            }
        }

        internal static string DISABLED {
            get {
                return ResourceManager.GetString("DISABLED", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap IpConfigNewEnabled16 {
            get {
                object obj = ResourceManager.GetObject("IpConfigNewEnabled16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap IpConfigNewDisabled16 {
            get {
                object obj = ResourceManager.GetObject("IpConfigNewDisabled16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap IpConfigRescanEnabled16 {
            get {
                object obj = ResourceManager.GetObject("IpConfigRescanEnabled16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap IpConfigRescanDisabled16 {
            get {
                object obj = ResourceManager.GetObject("IpConfigRescanDisabled16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap IpConfigEditEnabled16 {
            get {
                object obj = ResourceManager.GetObject("IpConfigEditEnabled16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap IpConfigEditDisabled16 {
            get {
                object obj = ResourceManager.GetObject("IpConfigEditDisabled16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap IpConfigNewAnimation {
            get {
                object obj = ResourceManager.GetObject("IpConfigNewAnimation", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
